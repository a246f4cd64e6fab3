using System.Windows.Forms;
using ValviNor.UI.Shared.Views;

namespace ValviNor.UI.BananaManagement.FieldLossSurvey.Views
{
    partial class FieldLossSurveySelectView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolbarPanel = new Panel();
            this.SearchPanel = new Panel();
            this.SearchParameterView = new QuerySearchParameterView();
            this.ActionView = new QueryActionView();
            this.ResultInfoView = new QueryResultInfoView();
            this.FieldLossSurveyDataGridView = new DataGridView();
            this.FieldLossSurveyIdColumn = new DataGridViewTextBoxColumn();
            this.FieldLossSurveyDateColumn = new DataGridViewTextBoxColumn();
            this.BananaWeekColumn = new DataGridViewTextBoxColumn();
            this.PlantationNameColumn = new DataGridViewTextBoxColumn();
            this.UnitParcelaNameColumn = new DataGridViewTextBoxColumn();
            this.VarietyNameColumn = new DataGridViewTextBoxColumn();
            this.FieldLossSurveyBindingSource = new BindingSource(this.components);
            this.LoaderPanel = new Panel();
            this.LoaderLabel = new Label();
            this.SearchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FieldLossSurveyDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldLossSurveyBindingSource)).BeginInit();
            this.LoaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolbarPanel
            // 
            this.ToolbarPanel.Dock = DockStyle.Top;
            this.ToolbarPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolbarPanel.Name = "ToolbarPanel";
            this.ToolbarPanel.Size = new System.Drawing.Size(760, 40);
            this.ToolbarPanel.TabIndex = 0;
            // 
            // SearchPanel
            // 
            this.SearchPanel.Controls.Add(this.SearchParameterView);
            this.SearchPanel.Controls.Add(this.ActionView);
            this.SearchPanel.Dock = DockStyle.Top;
            this.SearchPanel.Location = new System.Drawing.Point(0, 40);
            this.SearchPanel.Name = "SearchPanel";
            this.SearchPanel.Size = new System.Drawing.Size(760, 34);
            this.SearchPanel.TabIndex = 1;
            // 
            // SearchParameterView
            // 
            this.SearchParameterView.Location = new System.Drawing.Point(3, 2);
            this.SearchParameterView.Name = "SearchParameterView";
            this.SearchParameterView.Size = new System.Drawing.Size(270, 30);
            this.SearchParameterView.TabIndex = 0;
            // 
            // ActionView
            // 
            this.ActionView.Location = new System.Drawing.Point(276, 2);
            this.ActionView.Name = "ActionView";
            this.ActionView.Size = new System.Drawing.Size(165, 30);
            this.ActionView.TabIndex = 1;
            // 
            // FieldLossSurveyDataGridView
            // 
            this.FieldLossSurveyDataGridView.AllowUserToAddRows = false;
            this.FieldLossSurveyDataGridView.AllowUserToDeleteRows = false;
            this.FieldLossSurveyDataGridView.AutoGenerateColumns = false;
            this.FieldLossSurveyDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FieldLossSurveyDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.FieldLossSurveyIdColumn,
            this.FieldLossSurveyDateColumn,
            this.BananaWeekColumn,
            this.PlantationNameColumn,
            this.UnitParcelaNameColumn,
            this.VarietyNameColumn});
            this.FieldLossSurveyDataGridView.DataSource = this.FieldLossSurveyBindingSource;
            this.FieldLossSurveyDataGridView.Dock = DockStyle.Fill;
            this.FieldLossSurveyDataGridView.Location = new System.Drawing.Point(0, 74);
            this.FieldLossSurveyDataGridView.MultiSelect = false;
            this.FieldLossSurveyDataGridView.Name = "FieldLossSurveyDataGridView";
            this.FieldLossSurveyDataGridView.ReadOnly = true;
            this.FieldLossSurveyDataGridView.RowHeadersVisible = false;
            this.FieldLossSurveyDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.FieldLossSurveyDataGridView.Size = new System.Drawing.Size(760, 362);
            this.FieldLossSurveyDataGridView.TabIndex = 2;
            // 
            // FieldLossSurveyIdColumn
            // 
            this.FieldLossSurveyIdColumn.DataPropertyName = "FieldLossSurveyId";
            this.FieldLossSurveyIdColumn.HeaderText = "No.";
            this.FieldLossSurveyIdColumn.Name = "FieldLossSurveyIdColumn";
            this.FieldLossSurveyIdColumn.Width = 70;
            // 
            // FieldLossSurveyDateColumn
            // 
            this.FieldLossSurveyDateColumn.DataPropertyName = "FieldLossSurveyDate";
            this.FieldLossSurveyDateColumn.DefaultCellStyle.Format = "d";
            this.FieldLossSurveyDateColumn.HeaderText = "Date";
            this.FieldLossSurveyDateColumn.Name = "FieldLossSurveyDateColumn";
            this.FieldLossSurveyDateColumn.Width = 90;
            // 
            // BananaWeekColumn
            // 
            this.BananaWeekColumn.DataPropertyName = "BananaWeek";
            this.BananaWeekColumn.HeaderText = "Week";
            this.BananaWeekColumn.Name = "BananaWeekColumn";
            this.BananaWeekColumn.Width = 60;
            // 
            // PlantationNameColumn
            // 
            this.PlantationNameColumn.DataPropertyName = "PlantationName";
            this.PlantationNameColumn.HeaderText = "Plantation";
            this.PlantationNameColumn.Name = "PlantationNameColumn";
            this.PlantationNameColumn.Width = 180;
            // 
            // UnitParcelaNameColumn
            // 
            this.UnitParcelaNameColumn.DataPropertyName = "UnitParcelaName";
            this.UnitParcelaNameColumn.HeaderText = "Unit Parcela";
            this.UnitParcelaNameColumn.Name = "UnitParcelaNameColumn";
            this.UnitParcelaNameColumn.Width = 180;
            // 
            // VarietyNameColumn
            // 
            this.VarietyNameColumn.DataPropertyName = "VarietyName";
            this.VarietyNameColumn.HeaderText = "Variety";
            this.VarietyNameColumn.Name = "VarietyNameColumn";
            this.VarietyNameColumn.Width = 160;
            // 
            // ResultInfoView
            // 
            this.ResultInfoView.Dock = DockStyle.Bottom;
            this.ResultInfoView.Location = new System.Drawing.Point(0, 436);
            this.ResultInfoView.Name = "ResultInfoView";
            this.ResultInfoView.Size = new System.Drawing.Size(760, 24);
            this.ResultInfoView.TabIndex = 3;
            // 
            // LoaderPanel
            // 
            this.LoaderPanel.BorderStyle = BorderStyle.FixedSingle;
            this.LoaderPanel.Controls.Add(this.LoaderLabel);
            this.LoaderPanel.Location = new System.Drawing.Point(255, 200);
            this.LoaderPanel.Name = "LoaderPanel";
            this.LoaderPanel.Size = new System.Drawing.Size(250, 60);
            this.LoaderPanel.TabIndex = 4;
            this.LoaderPanel.Visible = false;
            // 
            // LoaderLabel
            // 
            this.LoaderLabel.Dock = DockStyle.Fill;
            this.LoaderLabel.Name = "LoaderLabel";
            this.LoaderLabel.Text = "Loading ...";
            this.LoaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FieldLossSurveyBindingSource
            // 
            this.FieldLossSurveyBindingSource.DataSource = typeof(ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos.FieldLossSurveyCondenseDto);
            // 
            // FieldLossSurveySelectView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 460);
            // The loader is added first so it stays in front; the docked controls are laid out
            // from the last added: toolbar, search, result line, then the grid fills the rest.
            this.Controls.Add(this.LoaderPanel);
            this.Controls.Add(this.FieldLossSurveyDataGridView);
            this.Controls.Add(this.ResultInfoView);
            this.Controls.Add(this.SearchPanel);
            this.Controls.Add(this.ToolbarPanel);
            this.Name = "FieldLossSurveySelectView";
            this.Text = "Select Field Loss Survey";
            this.SearchPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FieldLossSurveyDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldLossSurveyBindingSource)).EndInit();
            this.LoaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel ToolbarPanel;
        private Panel SearchPanel;
        private QuerySearchParameterView SearchParameterView;
        private QueryActionView ActionView;
        private QueryResultInfoView ResultInfoView;
        private DataGridView FieldLossSurveyDataGridView;
        private DataGridViewTextBoxColumn FieldLossSurveyIdColumn;
        private DataGridViewTextBoxColumn FieldLossSurveyDateColumn;
        private DataGridViewTextBoxColumn BananaWeekColumn;
        private DataGridViewTextBoxColumn PlantationNameColumn;
        private DataGridViewTextBoxColumn UnitParcelaNameColumn;
        private DataGridViewTextBoxColumn VarietyNameColumn;
        private BindingSource FieldLossSurveyBindingSource;
        private Panel LoaderPanel;
        private Label LoaderLabel;
    }
}
