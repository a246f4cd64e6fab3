/*
 * A pair of Search and Clear buttons hosted inside list screens. It exposes their clicks as events
 * and lets a presenter enable or disable each button on its own.
 */
using System;
using System.Windows.Forms;

namespace ValviNor.UI.Shared.Views
{
    /// <summary>
    /// Search and Clear buttons of the list screens.
    /// </summary>
    public class QueryActionView : UserControl, Infrastructure.Shared.Interfaces.IQueryActionView
    {
        /// <summary>
        /// Subscribing attaches the handler to the button's own Click, so the sender is the button
        /// rather than this control.
        /// </summary>
        public event EventHandler SearchButtonClicked
        {
            add => SearchButton.Click += value;
            remove => SearchButton.Click -= value;
        }

        public event EventHandler ClearSearchButtonClicked
        {
            add => ClearButton.Click += value;
            remove => ClearButton.Click -= value;
        }

        public QueryActionView()
        {
            InitializeComponent();
        }

        public void EnableSearchButton() => SearchButton.Enabled = true;

        public void DisableSearchButton() => SearchButton.Enabled = false;

        public void EnableClearButton() => ClearButton.Enabled = true;

        public void DisableClearButton() => ClearButton.Enabled = false;

        private void InitializeComponent()
        {
            SearchButton = new Button();
            ClearButton = new Button();
            SuspendLayout();
            // 
            // SearchButton
            // 
            SearchButton.Location = new System.Drawing.Point(3, 3);
            SearchButton.Name = "SearchButton";
            SearchButton.Size = new System.Drawing.Size(75, 24);
            SearchButton.TabIndex = 0;
            SearchButton.Text = "Search";
            SearchButton.UseVisualStyleBackColor = true;
            // 
            // ClearButton
            // 
            ClearButton.Location = new System.Drawing.Point(84, 3);
            ClearButton.Name = "ClearButton";
            ClearButton.Size = new System.Drawing.Size(75, 24);
            ClearButton.TabIndex = 1;
            ClearButton.Text = "Clear";
            ClearButton.UseVisualStyleBackColor = true;
            // 
            // QueryActionView
            // 
            Controls.Add(SearchButton);
            Controls.Add(ClearButton);
            Name = "QueryActionView";
            Size = new System.Drawing.Size(165, 30);
            ResumeLayout(false);
        }

        private Button SearchButton;
        private Button ClearButton;
    }
}
