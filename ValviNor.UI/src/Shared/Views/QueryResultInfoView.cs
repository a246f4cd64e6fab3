/*
 * A docked label that a presenter fills with whatever result text it passes to SetQueryResultInfo.
 */
using System.Windows.Forms;

namespace ValviNor.UI.Shared.Views
{
    /// <summary>
    /// One line under a list that tells how many records the query found.
    /// </summary>
    public class QueryResultInfoView : UserControl, Infrastructure.Shared.Interfaces.IQueryResultInfoView
    {
        public QueryResultInfoView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text is shown as given; this control does no counting or formatting.
        /// </summary>
        public void SetQueryResultInfo(string info)
        {
            QueryResultInfoLabel.Text = info;
        }

        private void InitializeComponent()
        {
            QueryResultInfoLabel = new Label();
            SuspendLayout();
            // 
            // QueryResultInfoLabel
            // 
            QueryResultInfoLabel.Dock = DockStyle.Fill;
            QueryResultInfoLabel.Name = "QueryResultInfoLabel";
            QueryResultInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // QueryResultInfoView
            // 
            Controls.Add(QueryResultInfoLabel);
            Name = "QueryResultInfoView";
            Size = new System.Drawing.Size(300, 24);
            ResumeLayout(false);
        }

        private Label QueryResultInfoLabel;
    }
}
