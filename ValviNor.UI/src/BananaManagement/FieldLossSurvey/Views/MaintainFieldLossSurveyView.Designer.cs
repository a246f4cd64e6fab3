using DevExpress.XtraEditors;
using System.Windows.Forms;
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using ValviNor.UI.Shared.Views;

namespace ValviNor.UI.BananaManagement.FieldLossSurvey.Views
{
    partial class MaintainFieldLossSurveyView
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

        /// <summary>
        /// Header (number, date, plantation, unit parcela, variety) above one entry line (banana
        /// entity and twelve counts), the placed lines in the grid below, and a footer. The entry
        /// boxes sit over the grid columns they fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolStrip = new ToolStrip();
            this.CloseButton = new ToolStripButton();
            this.NewButton = new ToolStripButton();
            this.SaveButton = new ToolStripButton();
            this.ListButton = new ToolStripButton();
            this.PinDropDownButton = new ToolStripDropDownButton();
            this.DateMenuItem = new ToolStripMenuItem();
            this.VarietyMenuItem = new ToolStripMenuItem();
            this.HeaderPanel = new Panel();
            this.FieldLossSurveyIdLabel = new Label();
            this.FieldLossSurveyIdTextBox = new TextBox();
            this.SurveyDateLabel = new Label();
            this.SurveyDateEdit = new DateEdit();
            this.PlantationNameLabel = new Label();
            this.PlantationNameTextBox = new TextBox();
            this.UnitParcelaLabel = new Label();
            this.UnitParcelaLookUpEdit = new LookUpEdit();
            this.VarietyLabel = new Label();
            this.VarietyLookUpEdit = new LookUpEdit();
            this.EntryPanel = new Panel();
            this.BunchyTopLabel = new Label();
            this.MokoLabel = new Label();
            this.PanamaLabel = new Label();
            this.BananaEntityLabel = new Label();
            this.BananaEntityLookUpEdit = new LookUpEdit();
            this.EstablishedTextBox = new TextBox();
            this.EstablishedLabel = new Label();
            this.EstablishedColumn = new DataGridViewTextBoxColumn();
            this.BearingTextBox = new TextBox();
            this.BearingLabel = new Label();
            this.BearingColumn = new DataGridViewTextBoxColumn();
            this.ReplantTextBox = new TextBox();
            this.ReplantLabel = new Label();
            this.ReplantColumn = new DataGridViewTextBoxColumn();
            this.WaterSuckerTextBox = new TextBox();
            this.WaterSuckerLabel = new Label();
            this.WaterSuckerColumn = new DataGridViewTextBoxColumn();
            this.RegrowthTextBox = new TextBox();
            this.RegrowthLabel = new Label();
            this.RegrowthColumn = new DataGridViewTextBoxColumn();
            this.LessThanSixTextBox = new TextBox();
            this.LessThanSixLabel = new Label();
            this.LessThanSixColumn = new DataGridViewTextBoxColumn();
            this.BetweenSixToTwelveTextBox = new TextBox();
            this.BetweenSixToTwelveLabel = new Label();
            this.BetweenSixToTwelveColumn = new DataGridViewTextBoxColumn();
            this.MoreThanTwelveTextBox = new TextBox();
            this.MoreThanTwelveLabel = new Label();
            this.MoreThanTwelveColumn = new DataGridViewTextBoxColumn();
            this.MokoRepeatTextBox = new TextBox();
            this.RepeatLabel = new Label();
            this.RepeatColumn = new DataGridViewTextBoxColumn();
            this.PanamaOldTextBox = new TextBox();
            this.PanamaOldLabel = new Label();
            this.PanamaOldColumn = new DataGridViewTextBoxColumn();
            this.PanamaNewTextBox = new TextBox();
            this.PanamaNewLabel = new Label();
            this.PanamaNewColumn = new DataGridViewTextBoxColumn();
            this.PanamaRepeatTextBox = new TextBox();
            this.PanamaRepeatLabel = new Label();
            this.PanamaRepeatColumn = new DataGridViewTextBoxColumn();
            this.FieldLossSurveyItemsDataGridView = new DataGridView();
            this.SequenceIdColumn = new DataGridViewTextBoxColumn();
            this.BananaEntityNameColumn = new DataGridViewTextBoxColumn();
            this.FooterPanel = new Panel();
            this.FooterLabel = new Label();
            this.ResultInfoView = new QueryResultInfoView();
            this.ActionView = new QueryActionView();
            this.LoaderPanel = new Panel();
            this.LoaderLabel = new Label();
            this.UnitParcelaToolTip = new ToolTip(this.components);
            this.FieldLossSurveyBindingSource = new BindingSource(this.components);
            this.FieldLossSurveyItemsBindingSource = new BindingSource(this.components);
            this.UnitParcelaBindingSource = new BindingSource(this.components);
            this.VarietyBindingSource = new BindingSource(this.components);
            this.BananaEntityBindingSource = new BindingSource(this.components);
            this.ToolStrip.SuspendLayout();
            this.HeaderPanel.SuspendLayout();
            this.EntryPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FieldLossSurveyItemsDataGridView)).BeginInit();
            this.FooterPanel.SuspendLayout();
            this.LoaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FieldLossSurveyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldLossSurveyItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitParcelaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VarietyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BananaEntityBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolStrip
            // 
            this.ToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.ToolStrip.Items.AddRange(new ToolStripItem[] {
            this.CloseButton,
            this.NewButton,
            this.SaveButton,
            this.ListButton,
            this.PinDropDownButton});
            this.ToolStrip.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.Size = new System.Drawing.Size(1050, 25);
            this.ToolStrip.TabIndex = 0;
            // 
            // CloseButton
            // 
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Text = "Close";
            // 
            // NewButton
            // 
            this.NewButton.Name = "NewButton";
            this.NewButton.Text = "New";
            // 
            // SaveButton
            // 
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Text = "Save";
            // 
            // ListButton
            // 
            this.ListButton.Name = "ListButton";
            this.ListButton.Text = "List";
            // 
            // PinDropDownButton
            // 
            this.PinDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.DateMenuItem,
            this.VarietyMenuItem});
            this.PinDropDownButton.Name = "PinDropDownButton";
            this.PinDropDownButton.Text = "Pin";
            // 
            // DateMenuItem
            // 
            this.DateMenuItem.CheckOnClick = true;
            this.DateMenuItem.Name = "DateMenuItem";
            this.DateMenuItem.Text = "Date";
            // 
            // VarietyMenuItem
            // 
            this.VarietyMenuItem.CheckOnClick = true;
            this.VarietyMenuItem.Name = "VarietyMenuItem";
            this.VarietyMenuItem.Text = "Variety";
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.Controls.Add(this.FieldLossSurveyIdLabel);
            this.HeaderPanel.Controls.Add(this.FieldLossSurveyIdTextBox);
            this.HeaderPanel.Controls.Add(this.SurveyDateLabel);
            this.HeaderPanel.Controls.Add(this.SurveyDateEdit);
            this.HeaderPanel.Controls.Add(this.PlantationNameLabel);
            this.HeaderPanel.Controls.Add(this.PlantationNameTextBox);
            this.HeaderPanel.Controls.Add(this.UnitParcelaLabel);
            this.HeaderPanel.Controls.Add(this.UnitParcelaLookUpEdit);
            this.HeaderPanel.Controls.Add(this.VarietyLabel);
            this.HeaderPanel.Controls.Add(this.VarietyLookUpEdit);
            this.HeaderPanel.Dock = DockStyle.Top;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 25);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(1050, 62);
            this.HeaderPanel.TabIndex = 1;
            // 
            // FieldLossSurveyIdLabel
            // 
            this.FieldLossSurveyIdLabel.AutoSize = true;
            this.FieldLossSurveyIdLabel.Location = new System.Drawing.Point(6, 9);
            this.FieldLossSurveyIdLabel.Name = "FieldLossSurveyIdLabel";
            this.FieldLossSurveyIdLabel.Text = "No.";
            // 
            // FieldLossSurveyIdTextBox
            // 
            this.FieldLossSurveyIdTextBox.DataBindings.Add(new Binding("Text", this.FieldLossSurveyBindingSource, "FieldLossSurveyId", true));
            this.FieldLossSurveyIdTextBox.Location = new System.Drawing.Point(85, 6);
            this.FieldLossSurveyIdTextBox.Name = "FieldLossSurveyIdTextBox";
            this.FieldLossSurveyIdTextBox.ReadOnly = true;
            this.FieldLossSurveyIdTextBox.Size = new System.Drawing.Size(100, 20);
            this.FieldLossSurveyIdTextBox.TabStop = false;
            // 
            // SurveyDateLabel
            // 
            this.SurveyDateLabel.AutoSize = true;
            this.SurveyDateLabel.Location = new System.Drawing.Point(200, 9);
            this.SurveyDateLabel.Name = "SurveyDateLabel";
            this.SurveyDateLabel.Text = "Date";
            // 
            // SurveyDateEdit
            // 
            this.SurveyDateEdit.DataBindings.Add(new Binding("EditValue", this.FieldLossSurveyBindingSource, "FieldLossSurveyDate", true));
            this.SurveyDateEdit.Location = new System.Drawing.Point(240, 6);
            this.SurveyDateEdit.Name = "SurveyDateEdit";
            this.SurveyDateEdit.Size = new System.Drawing.Size(110, 20);
            this.SurveyDateEdit.TabIndex = 0;
            // 
            // PlantationNameLabel
            // 
            this.PlantationNameLabel.AutoSize = true;
            this.PlantationNameLabel.Location = new System.Drawing.Point(380, 9);
            this.PlantationNameLabel.Name = "PlantationNameLabel";
            this.PlantationNameLabel.Text = "Plantation";
            // 
            // PlantationNameTextBox
            // 
            this.PlantationNameTextBox.DataBindings.Add(new Binding("Text", this.FieldLossSurveyBindingSource, "PlantationName", true));
            this.PlantationNameTextBox.Location = new System.Drawing.Point(450, 6);
            this.PlantationNameTextBox.Name = "PlantationNameTextBox";
            this.PlantationNameTextBox.ReadOnly = true;
            this.PlantationNameTextBox.Size = new System.Drawing.Size(250, 20);
            this.PlantationNameTextBox.TabStop = false;
            // 
            // UnitParcelaLabel
            // 
            this.UnitParcelaLabel.AutoSize = true;
            this.UnitParcelaLabel.Location = new System.Drawing.Point(6, 37);
            this.UnitParcelaLabel.Name = "UnitParcelaLabel";
            this.UnitParcelaLabel.Text = "Unit Parcela";
            // 
            // UnitParcelaLookUpEdit
            // 
            // UnitParcelaId is an int?: an empty pick is written back as null, not DBNull.
            this.UnitParcelaLookUpEdit.DataBindings.Add(new Binding("EditValue", this.FieldLossSurveyBindingSource, "UnitParcelaId", true, DataSourceUpdateMode.OnPropertyChanged) { DataSourceNullValue = null });
            this.UnitParcelaLookUpEdit.Location = new System.Drawing.Point(85, 34);
            this.UnitParcelaLookUpEdit.Name = "UnitParcelaLookUpEdit";
            this.UnitParcelaLookUpEdit.Properties.DisplayMember = "UnitParcelaName";
            this.UnitParcelaLookUpEdit.Properties.ValueMember = "UnitParcelaId";
            this.UnitParcelaLookUpEdit.Properties.DataSource = this.UnitParcelaBindingSource;
            this.UnitParcelaLookUpEdit.Size = new System.Drawing.Size(265, 21);
            this.UnitParcelaLookUpEdit.TabIndex = 1;
            // 
            // VarietyLabel
            // 
            this.VarietyLabel.AutoSize = true;
            this.VarietyLabel.Location = new System.Drawing.Point(380, 37);
            this.VarietyLabel.Name = "VarietyLabel";
            this.VarietyLabel.Text = "Variety";
            // 
            // VarietyLookUpEdit
            // 
            this.VarietyLookUpEdit.DataBindings.Add(new Binding("EditValue", this.FieldLossSurveyBindingSource, "VarietyId", true, DataSourceUpdateMode.OnPropertyChanged));
            this.VarietyLookUpEdit.Location = new System.Drawing.Point(450, 34);
            this.VarietyLookUpEdit.Name = "VarietyLookUpEdit";
            this.VarietyLookUpEdit.Properties.DisplayMember = "Name";
            this.VarietyLookUpEdit.Properties.ValueMember = "VarietyId";
            this.VarietyLookUpEdit.Properties.DataSource = this.VarietyBindingSource;
            this.VarietyLookUpEdit.Size = new System.Drawing.Size(250, 21);
            this.VarietyLookUpEdit.TabIndex = 2;
            // 
            // EntryPanel
            // 
            this.EntryPanel.Controls.Add(this.BunchyTopLabel);
            this.EntryPanel.Controls.Add(this.MokoLabel);
            this.EntryPanel.Controls.Add(this.PanamaLabel);
            this.EntryPanel.Controls.Add(this.BananaEntityLabel);
            this.EntryPanel.Controls.Add(this.BananaEntityLookUpEdit);
            this.EntryPanel.Controls.Add(this.EstablishedLabel);
            this.EntryPanel.Controls.Add(this.EstablishedTextBox);
            this.EntryPanel.Controls.Add(this.BearingLabel);
            this.EntryPanel.Controls.Add(this.BearingTextBox);
            this.EntryPanel.Controls.Add(this.ReplantLabel);
            this.EntryPanel.Controls.Add(this.ReplantTextBox);
            this.EntryPanel.Controls.Add(this.WaterSuckerLabel);
            this.EntryPanel.Controls.Add(this.WaterSuckerTextBox);
            this.EntryPanel.Controls.Add(this.RegrowthLabel);
            this.EntryPanel.Controls.Add(this.RegrowthTextBox);
            this.EntryPanel.Controls.Add(this.LessThanSixLabel);
            this.EntryPanel.Controls.Add(this.LessThanSixTextBox);
            this.EntryPanel.Controls.Add(this.BetweenSixToTwelveLabel);
            this.EntryPanel.Controls.Add(this.BetweenSixToTwelveTextBox);
            this.EntryPanel.Controls.Add(this.MoreThanTwelveLabel);
            this.EntryPanel.Controls.Add(this.MoreThanTwelveTextBox);
            this.EntryPanel.Controls.Add(this.RepeatLabel);
            this.EntryPanel.Controls.Add(this.MokoRepeatTextBox);
            this.EntryPanel.Controls.Add(this.PanamaOldLabel);
            this.EntryPanel.Controls.Add(this.PanamaOldTextBox);
            this.EntryPanel.Controls.Add(this.PanamaNewLabel);
            this.EntryPanel.Controls.Add(this.PanamaNewTextBox);
            this.EntryPanel.Controls.Add(this.PanamaRepeatLabel);
            this.EntryPanel.Controls.Add(this.PanamaRepeatTextBox);
            this.EntryPanel.Dock = DockStyle.Top;
            this.EntryPanel.Location = new System.Drawing.Point(0, 87);
            this.EntryPanel.Name = "EntryPanel";
            this.EntryPanel.Size = new System.Drawing.Size(1050, 60);
            this.EntryPanel.TabIndex = 2;
            // 
            // BunchyTopLabel
            // 
            this.BunchyTopLabel.BorderStyle = BorderStyle.FixedSingle;
            this.BunchyTopLabel.Location = new System.Drawing.Point(191, 3);
            this.BunchyTopLabel.Name = "BunchyTopLabel";
            this.BunchyTopLabel.Size = new System.Drawing.Size(350, 16);
            this.BunchyTopLabel.Text = "Bunchy Top";
            this.BunchyTopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MokoLabel
            // 
            this.MokoLabel.BorderStyle = BorderStyle.FixedSingle;
            this.MokoLabel.Location = new System.Drawing.Point(541, 3);
            this.MokoLabel.Name = "MokoLabel";
            this.MokoLabel.Size = new System.Drawing.Size(280, 16);
            this.MokoLabel.Text = "Moko";
            this.MokoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanamaLabel
            // 
            this.PanamaLabel.BorderStyle = BorderStyle.FixedSingle;
            this.PanamaLabel.Location = new System.Drawing.Point(821, 3);
            this.PanamaLabel.Name = "PanamaLabel";
            this.PanamaLabel.Size = new System.Drawing.Size(210, 16);
            this.PanamaLabel.Text = "Panama";
            this.PanamaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BananaEntityLabel
            // 
            this.BananaEntityLabel.Location = new System.Drawing.Point(41, 20);
            this.BananaEntityLabel.Name = "BananaEntityLabel";
            this.BananaEntityLabel.Size = new System.Drawing.Size(150, 14);
            this.BananaEntityLabel.Text = "Banana Entity";
            // 
            // BananaEntityLookUpEdit
            // 
            this.BananaEntityLookUpEdit.Location = new System.Drawing.Point(41, 36);
            this.BananaEntityLookUpEdit.Name = "BananaEntityLookUpEdit";
            this.BananaEntityLookUpEdit.Properties.DisplayMember = "BananaEntityName";
            this.BananaEntityLookUpEdit.Properties.ValueMember = "BananaEntityId";
            this.BananaEntityLookUpEdit.Properties.DataSource = this.BananaEntityBindingSource;
            this.BananaEntityLookUpEdit.Size = new System.Drawing.Size(150, 21);
            this.BananaEntityLookUpEdit.TabIndex = 0;
            // 
            // EstablishedLabel
            // 
            this.EstablishedLabel.Location = new System.Drawing.Point(191, 20);
            this.EstablishedLabel.Name = "EstablishedLabel";
            this.EstablishedLabel.Size = new System.Drawing.Size(70, 14);
            this.EstablishedLabel.Text = "Established";
            this.EstablishedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EstablishedTextBox
            // 
            this.EstablishedTextBox.Location = new System.Drawing.Point(191, 36);
            this.EstablishedTextBox.Name = "EstablishedTextBox";
            this.EstablishedTextBox.Size = new System.Drawing.Size(70, 20);
            this.EstablishedTextBox.TabIndex = 1;
            this.EstablishedTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // BearingLabel
            // 
            this.BearingLabel.Location = new System.Drawing.Point(261, 20);
            this.BearingLabel.Name = "BearingLabel";
            this.BearingLabel.Size = new System.Drawing.Size(70, 14);
            this.BearingLabel.Text = "Bearing";
            this.BearingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BearingTextBox
            // 
            this.BearingTextBox.Location = new System.Drawing.Point(261, 36);
            this.BearingTextBox.Name = "BearingTextBox";
            this.BearingTextBox.Size = new System.Drawing.Size(70, 20);
            this.BearingTextBox.TabIndex = 2;
            this.BearingTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // ReplantLabel
            // 
            this.ReplantLabel.Location = new System.Drawing.Point(331, 20);
            this.ReplantLabel.Name = "ReplantLabel";
            this.ReplantLabel.Size = new System.Drawing.Size(70, 14);
            this.ReplantLabel.Text = "Replant";
            this.ReplantLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ReplantTextBox
            // 
            this.ReplantTextBox.Location = new System.Drawing.Point(331, 36);
            this.ReplantTextBox.Name = "ReplantTextBox";
            this.ReplantTextBox.Size = new System.Drawing.Size(70, 20);
            this.ReplantTextBox.TabIndex = 3;
            this.ReplantTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // WaterSuckerLabel
            // 
            this.WaterSuckerLabel.Location = new System.Drawing.Point(401, 20);
            this.WaterSuckerLabel.Name = "WaterSuckerLabel";
            this.WaterSuckerLabel.Size = new System.Drawing.Size(70, 14);
            this.WaterSuckerLabel.Text = "W. Sucker";
            this.WaterSuckerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaterSuckerTextBox
            // 
            this.WaterSuckerTextBox.Location = new System.Drawing.Point(401, 36);
            this.WaterSuckerTextBox.Name = "WaterSuckerTextBox";
            this.WaterSuckerTextBox.Size = new System.Drawing.Size(70, 20);
            this.WaterSuckerTextBox.TabIndex = 4;
            this.WaterSuckerTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // RegrowthLabel
            // 
            this.RegrowthLabel.Location = new System.Drawing.Point(471, 20);
            this.RegrowthLabel.Name = "RegrowthLabel";
            this.RegrowthLabel.Size = new System.Drawing.Size(70, 14);
            this.RegrowthLabel.Text = "Regrowth";
            this.RegrowthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RegrowthTextBox
            // 
            this.RegrowthTextBox.Location = new System.Drawing.Point(471, 36);
            this.RegrowthTextBox.Name = "RegrowthTextBox";
            this.RegrowthTextBox.Size = new System.Drawing.Size(70, 20);
            this.RegrowthTextBox.TabIndex = 5;
            this.RegrowthTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // LessThanSixLabel
            // 
            this.LessThanSixLabel.Location = new System.Drawing.Point(541, 20);
            this.LessThanSixLabel.Name = "LessThanSixLabel";
            this.LessThanSixLabel.Size = new System.Drawing.Size(70, 14);
            this.LessThanSixLabel.Text = "< 6";
            this.LessThanSixLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LessThanSixTextBox
            // 
            this.LessThanSixTextBox.Location = new System.Drawing.Point(541, 36);
            this.LessThanSixTextBox.Name = "LessThanSixTextBox";
            this.LessThanSixTextBox.Size = new System.Drawing.Size(70, 20);
            this.LessThanSixTextBox.TabIndex = 6;
            this.LessThanSixTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // BetweenSixToTwelveLabel
            // 
            this.BetweenSixToTwelveLabel.Location = new System.Drawing.Point(611, 20);
            this.BetweenSixToTwelveLabel.Name = "BetweenSixToTwelveLabel";
            this.BetweenSixToTwelveLabel.Size = new System.Drawing.Size(70, 14);
            this.BetweenSixToTwelveLabel.Text = "6 - 12";
            this.BetweenSixToTwelveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BetweenSixToTwelveTextBox
            // 
            this.BetweenSixToTwelveTextBox.Location = new System.Drawing.Point(611, 36);
            this.BetweenSixToTwelveTextBox.Name = "BetweenSixToTwelveTextBox";
            this.BetweenSixToTwelveTextBox.Size = new System.Drawing.Size(70, 20);
            this.BetweenSixToTwelveTextBox.TabIndex = 7;
            this.BetweenSixToTwelveTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // MoreThanTwelveLabel
            // 
            this.MoreThanTwelveLabel.Location = new System.Drawing.Point(681, 20);
            this.MoreThanTwelveLabel.Name = "MoreThanTwelveLabel";
            this.MoreThanTwelveLabel.Size = new System.Drawing.Size(70, 14);
            this.MoreThanTwelveLabel.Text = "> 12";
            this.MoreThanTwelveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MoreThanTwelveTextBox
            // 
            this.MoreThanTwelveTextBox.Location = new System.Drawing.Point(681, 36);
            this.MoreThanTwelveTextBox.Name = "MoreThanTwelveTextBox";
            this.MoreThanTwelveTextBox.Size = new System.Drawing.Size(70, 20);
            this.MoreThanTwelveTextBox.TabIndex = 8;
            this.MoreThanTwelveTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // RepeatLabel
            // 
            this.RepeatLabel.Location = new System.Drawing.Point(751, 20);
            this.RepeatLabel.Name = "RepeatLabel";
            this.RepeatLabel.Size = new System.Drawing.Size(70, 14);
            this.RepeatLabel.Text = "Repeat";
            this.RepeatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MokoRepeatTextBox
            // 
            this.MokoRepeatTextBox.Location = new System.Drawing.Point(751, 36);
            this.MokoRepeatTextBox.Name = "MokoRepeatTextBox";
            this.MokoRepeatTextBox.Size = new System.Drawing.Size(70, 20);
            this.MokoRepeatTextBox.TabIndex = 9;
            this.MokoRepeatTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // PanamaOldLabel
            // 
            this.PanamaOldLabel.Location = new System.Drawing.Point(821, 20);
            this.PanamaOldLabel.Name = "PanamaOldLabel";
            this.PanamaOldLabel.Size = new System.Drawing.Size(70, 14);
            this.PanamaOldLabel.Text = "Old";
            this.PanamaOldLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanamaOldTextBox
            // 
            this.PanamaOldTextBox.Location = new System.Drawing.Point(821, 36);
            this.PanamaOldTextBox.Name = "PanamaOldTextBox";
            this.PanamaOldTextBox.Size = new System.Drawing.Size(70, 20);
            this.PanamaOldTextBox.TabIndex = 10;
            this.PanamaOldTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // PanamaNewLabel
            // 
            this.PanamaNewLabel.Location = new System.Drawing.Point(891, 20);
            this.PanamaNewLabel.Name = "PanamaNewLabel";
            this.PanamaNewLabel.Size = new System.Drawing.Size(70, 14);
            this.PanamaNewLabel.Text = "New";
            this.PanamaNewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanamaNewTextBox
            // 
            this.PanamaNewTextBox.Location = new System.Drawing.Point(891, 36);
            this.PanamaNewTextBox.Name = "PanamaNewTextBox";
            this.PanamaNewTextBox.Size = new System.Drawing.Size(70, 20);
            this.PanamaNewTextBox.TabIndex = 11;
            this.PanamaNewTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // PanamaRepeatLabel
            // 
            this.PanamaRepeatLabel.Location = new System.Drawing.Point(961, 20);
            this.PanamaRepeatLabel.Name = "PanamaRepeatLabel";
            this.PanamaRepeatLabel.Size = new System.Drawing.Size(70, 14);
            this.PanamaRepeatLabel.Text = "Repeat";
            this.PanamaRepeatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanamaRepeatTextBox
            // 
            this.PanamaRepeatTextBox.Location = new System.Drawing.Point(961, 36);
            this.PanamaRepeatTextBox.Name = "PanamaRepeatTextBox";
            this.PanamaRepeatTextBox.Size = new System.Drawing.Size(70, 20);
            this.PanamaRepeatTextBox.TabIndex = 12;
            this.PanamaRepeatTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // FieldLossSurveyItemsDataGridView
            // 
            this.FieldLossSurveyItemsDataGridView.AllowUserToAddRows = false;
            this.FieldLossSurveyItemsDataGridView.AllowUserToDeleteRows = false;
            this.FieldLossSurveyItemsDataGridView.AutoGenerateColumns = false;
            this.FieldLossSurveyItemsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.FieldLossSurveyItemsDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.SequenceIdColumn,
            this.BananaEntityNameColumn,
            this.EstablishedColumn,
            this.BearingColumn,
            this.ReplantColumn,
            this.WaterSuckerColumn,
            this.RegrowthColumn,
            this.LessThanSixColumn,
            this.BetweenSixToTwelveColumn,
            this.MoreThanTwelveColumn,
            this.RepeatColumn,
            this.PanamaOldColumn,
            this.PanamaNewColumn,
            this.PanamaRepeatColumn});
            this.FieldLossSurveyItemsDataGridView.DataSource = this.FieldLossSurveyItemsBindingSource;
            this.FieldLossSurveyItemsDataGridView.Dock = DockStyle.Fill;
            this.FieldLossSurveyItemsDataGridView.Location = new System.Drawing.Point(0, 147);
            this.FieldLossSurveyItemsDataGridView.MultiSelect = false;
            this.FieldLossSurveyItemsDataGridView.Name = "FieldLossSurveyItemsDataGridView";
            this.FieldLossSurveyItemsDataGridView.ReadOnly = true;
            this.FieldLossSurveyItemsDataGridView.RowHeadersVisible = false;
            this.FieldLossSurveyItemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.FieldLossSurveyItemsDataGridView.Size = new System.Drawing.Size(1050, 347);
            this.FieldLossSurveyItemsDataGridView.TabIndex = 3;
            // 
            // SequenceIdColumn
            // 
            this.SequenceIdColumn.DataPropertyName = "SequenceId";
            this.SequenceIdColumn.HeaderText = "#";
            this.SequenceIdColumn.Name = "SequenceIdColumn";
            this.SequenceIdColumn.Width = 40;
            // 
            // BananaEntityNameColumn
            // 
            this.BananaEntityNameColumn.DataPropertyName = "BananaEntityName";
            this.BananaEntityNameColumn.HeaderText = "Banana Entity";
            this.BananaEntityNameColumn.Name = "BananaEntityNameColumn";
            this.BananaEntityNameColumn.Width = 150;
            // 
            // EstablishedColumn
            // 
            this.EstablishedColumn.DataPropertyName = "EstablishedQty";
            this.EstablishedColumn.HeaderText = "Established";
            this.EstablishedColumn.Name = "EstablishedColumn";
            this.EstablishedColumn.Width = 70;
            // 
            // BearingColumn
            // 
            this.BearingColumn.DataPropertyName = "BearingQty";
            this.BearingColumn.HeaderText = "Bearing";
            this.BearingColumn.Name = "BearingColumn";
            this.BearingColumn.Width = 70;
            // 
            // ReplantColumn
            // 
            this.ReplantColumn.DataPropertyName = "ReplantQty";
            this.ReplantColumn.HeaderText = "Replant";
            this.ReplantColumn.Name = "ReplantColumn";
            this.ReplantColumn.Width = 70;
            // 
            // WaterSuckerColumn
            // 
            this.WaterSuckerColumn.DataPropertyName = "WaterSuckerQty";
            this.WaterSuckerColumn.HeaderText = "W. Sucker";
            this.WaterSuckerColumn.Name = "WaterSuckerColumn";
            this.WaterSuckerColumn.Width = 70;
            // 
            // RegrowthColumn
            // 
            this.RegrowthColumn.DataPropertyName = "RegrowthQty";
            this.RegrowthColumn.HeaderText = "Regrowth";
            this.RegrowthColumn.Name = "RegrowthColumn";
            this.RegrowthColumn.Width = 70;
            // 
            // LessThanSixColumn
            // 
            this.LessThanSixColumn.DataPropertyName = "LessThanSixCase";
            this.LessThanSixColumn.HeaderText = "< 6";
            this.LessThanSixColumn.Name = "LessThanSixColumn";
            this.LessThanSixColumn.Width = 70;
            // 
            // BetweenSixToTwelveColumn
            // 
            this.BetweenSixToTwelveColumn.DataPropertyName = "BetweenSixToTwelveCase";
            this.BetweenSixToTwelveColumn.HeaderText = "6 - 12";
            this.BetweenSixToTwelveColumn.Name = "BetweenSixToTwelveColumn";
            this.BetweenSixToTwelveColumn.Width = 70;
            // 
            // MoreThanTwelveColumn
            // 
            this.MoreThanTwelveColumn.DataPropertyName = "MoreThanTwelveCase";
            this.MoreThanTwelveColumn.HeaderText = "> 12";
            this.MoreThanTwelveColumn.Name = "MoreThanTwelveColumn";
            this.MoreThanTwelveColumn.Width = 70;
            // 
            // RepeatColumn
            // 
            this.RepeatColumn.DataPropertyName = "RepeatCase";
            this.RepeatColumn.HeaderText = "Repeat";
            this.RepeatColumn.Name = "RepeatColumn";
            this.RepeatColumn.Width = 70;
            // 
            // PanamaOldColumn
            // 
            this.PanamaOldColumn.DataPropertyName = "OldCase";
            this.PanamaOldColumn.HeaderText = "Old";
            this.PanamaOldColumn.Name = "PanamaOldColumn";
            this.PanamaOldColumn.Width = 70;
            // 
            // PanamaNewColumn
            // 
            this.PanamaNewColumn.DataPropertyName = "NewCase";
            this.PanamaNewColumn.HeaderText = "New";
            this.PanamaNewColumn.Name = "PanamaNewColumn";
            this.PanamaNewColumn.Width = 70;
            // 
            // PanamaRepeatColumn
            // 
            this.PanamaRepeatColumn.DataPropertyName = "PanamaRepeatCase";
            this.PanamaRepeatColumn.HeaderText = "Repeat";
            this.PanamaRepeatColumn.Name = "PanamaRepeatColumn";
            this.PanamaRepeatColumn.Width = 70;
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.FooterLabel);
            this.FooterPanel.Controls.Add(this.ResultInfoView);
            this.FooterPanel.Controls.Add(this.ActionView);
            this.FooterPanel.Dock = DockStyle.Bottom;
            this.FooterPanel.Location = new System.Drawing.Point(0, 494);
            this.FooterPanel.Name = "FooterPanel";
            this.FooterPanel.Size = new System.Drawing.Size(1050, 26);
            this.FooterPanel.TabIndex = 4;
            // 
            // FooterLabel
            // 
            this.FooterLabel.Dock = DockStyle.Fill;
            this.FooterLabel.Name = "FooterLabel";
            this.FooterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ResultInfoView
            // 
            this.ResultInfoView.Dock = DockStyle.Right;
            this.ResultInfoView.Name = "ResultInfoView";
            this.ResultInfoView.Size = new System.Drawing.Size(300, 26);
            // 
            // ActionView
            // 
            // Nothing on this screen searches, so the search and clear buttons stay hidden.
            this.ActionView.Name = "ActionView";
            this.ActionView.Visible = false;
            // 
            // LoaderPanel
            // 
            this.LoaderPanel.BorderStyle = BorderStyle.FixedSingle;
            this.LoaderPanel.Controls.Add(this.LoaderLabel);
            this.LoaderPanel.Location = new System.Drawing.Point(400, 250);
            this.LoaderPanel.Name = "LoaderPanel";
            this.LoaderPanel.Size = new System.Drawing.Size(250, 60);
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
            this.FieldLossSurveyBindingSource.DataSource = typeof(FieldLossSurveyDto);
            // 
            // FieldLossSurveyItemsBindingSource
            // 
            this.FieldLossSurveyItemsBindingSource.DataSource = typeof(FieldLossSurveyItemDto);
            // 
            // MaintainFieldLossSurveyView
            // 
            // Not scaled, so the entry boxes stay over the grid columns they fill.
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1050, 520);
            // The loader is added first so it stays in front; the docked controls are laid out
            // from the last added: toolbar, header, entry line, footer, then the grid fills the
            // rest.
            this.Controls.Add(this.LoaderPanel);
            this.Controls.Add(this.FieldLossSurveyItemsDataGridView);
            this.Controls.Add(this.FooterPanel);
            this.Controls.Add(this.EntryPanel);
            this.Controls.Add(this.HeaderPanel);
            this.Controls.Add(this.ToolStrip);
            this.KeyPreview = true;
            this.Name = "MaintainFieldLossSurveyView";
            this.Text = "Maintain Field Loss Survey";
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.HeaderPanel.ResumeLayout(false);
            this.HeaderPanel.PerformLayout();
            this.EntryPanel.ResumeLayout(false);
            this.EntryPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FieldLossSurveyItemsDataGridView)).EndInit();
            this.FooterPanel.ResumeLayout(false);
            this.LoaderPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FieldLossSurveyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FieldLossSurveyItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitParcelaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VarietyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BananaEntityBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ToolStrip ToolStrip;
        private ToolStripButton CloseButton;
        private ToolStripButton NewButton;
        private ToolStripButton SaveButton;
        private ToolStripButton ListButton;
        private ToolStripDropDownButton PinDropDownButton;
        private ToolStripMenuItem DateMenuItem;
        private ToolStripMenuItem VarietyMenuItem;
        private Panel HeaderPanel;
        private Label FieldLossSurveyIdLabel;
        private TextBox FieldLossSurveyIdTextBox;
        private Label SurveyDateLabel;
        private DateEdit SurveyDateEdit;
        private Label PlantationNameLabel;
        private TextBox PlantationNameTextBox;
        private Label UnitParcelaLabel;
        private LookUpEdit UnitParcelaLookUpEdit;
        private Label VarietyLabel;
        private LookUpEdit VarietyLookUpEdit;
        private Panel EntryPanel;
        private Label BunchyTopLabel;
        private Label MokoLabel;
        private Label PanamaLabel;
        private Label BananaEntityLabel;
        private LookUpEdit BananaEntityLookUpEdit;
        private TextBox EstablishedTextBox;
        private Label EstablishedLabel;
        private DataGridViewTextBoxColumn EstablishedColumn;
        private TextBox BearingTextBox;
        private Label BearingLabel;
        private DataGridViewTextBoxColumn BearingColumn;
        private TextBox ReplantTextBox;
        private Label ReplantLabel;
        private DataGridViewTextBoxColumn ReplantColumn;
        private TextBox WaterSuckerTextBox;
        private Label WaterSuckerLabel;
        private DataGridViewTextBoxColumn WaterSuckerColumn;
        private TextBox RegrowthTextBox;
        private Label RegrowthLabel;
        private DataGridViewTextBoxColumn RegrowthColumn;
        private TextBox LessThanSixTextBox;
        private Label LessThanSixLabel;
        private DataGridViewTextBoxColumn LessThanSixColumn;
        private TextBox BetweenSixToTwelveTextBox;
        private Label BetweenSixToTwelveLabel;
        private DataGridViewTextBoxColumn BetweenSixToTwelveColumn;
        private TextBox MoreThanTwelveTextBox;
        private Label MoreThanTwelveLabel;
        private DataGridViewTextBoxColumn MoreThanTwelveColumn;
        private TextBox MokoRepeatTextBox;
        private Label RepeatLabel;
        private DataGridViewTextBoxColumn RepeatColumn;
        private TextBox PanamaOldTextBox;
        private Label PanamaOldLabel;
        private DataGridViewTextBoxColumn PanamaOldColumn;
        private TextBox PanamaNewTextBox;
        private Label PanamaNewLabel;
        private DataGridViewTextBoxColumn PanamaNewColumn;
        private TextBox PanamaRepeatTextBox;
        private Label PanamaRepeatLabel;
        private DataGridViewTextBoxColumn PanamaRepeatColumn;
        private DataGridView FieldLossSurveyItemsDataGridView;
        private DataGridViewTextBoxColumn SequenceIdColumn;
        private DataGridViewTextBoxColumn BananaEntityNameColumn;
        private Panel FooterPanel;
        private Label FooterLabel;
        private QueryResultInfoView ResultInfoView;
        private QueryActionView ActionView;
        private Panel LoaderPanel;
        private Label LoaderLabel;
        private ToolTip UnitParcelaToolTip;
        private BindingSource FieldLossSurveyBindingSource;
        private BindingSource FieldLossSurveyItemsBindingSource;
        private BindingSource UnitParcelaBindingSource;
        private BindingSource VarietyBindingSource;
        private BindingSource BananaEntityBindingSource;
    }
}
