/*
 * A labelled search box whose typed text a presenter reads on demand and can clear.
 */
using System.Windows.Forms;

namespace ValviNor.UI.Shared.Views
{
    /// <summary>
    /// Search box of the list screens; the host presenter reads the typed text on each key up.
    /// </summary>
    public class QuerySearchParameterView : UserControl, Infrastructure.Shared.Interfaces.IQuerySearchParameterView
    {
        /// <summary>
        /// KeyUp fires for every key that is released, including arrows, Enter and modifier keys,
        /// so handlers run even when the text has not changed.
        /// </summary>
        public event KeyEventHandler SearchTextBoxKeyUpped
        {
            add => SearchTextBox.KeyUp += value;
            remove => SearchTextBox.KeyUp -= value;
        }

        public QuerySearchParameterView()
        {
            InitializeComponent();
        }

        public string GetSearchParameter()
        {
            return SearchTextBox.Text;
        }

        public void ClearSearchParameter()
        {
            SearchTextBox.Clear();
        }

        private void InitializeComponent()
        {
            SearchLabel = new Label();
            SearchTextBox = new TextBox();
            SuspendLayout();
            // 
            // SearchLabel
            // 
            SearchLabel.AutoSize = true;
            SearchLabel.Location = new System.Drawing.Point(3, 8);
            SearchLabel.Name = "SearchLabel";
            SearchLabel.Text = "Search";
            // 
            // SearchTextBox
            // 
            SearchTextBox.Location = new System.Drawing.Point(60, 5);
            SearchTextBox.Name = "SearchTextBox";
            SearchTextBox.Size = new System.Drawing.Size(200, 20);
            SearchTextBox.TabIndex = 0;
            // 
            // QuerySearchParameterView
            // 
            Controls.Add(SearchLabel);
            Controls.Add(SearchTextBox);
            Name = "QuerySearchParameterView";
            Size = new System.Drawing.Size(270, 30);
            ResumeLayout(false);
            PerformLayout();
        }

        private Label SearchLabel;
        private TextBox SearchTextBox;
    }
}
