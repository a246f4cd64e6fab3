namespace ValviNor.UI.BananaManagement.HarvestProcessing.Views
{
    partial class MaintainHarvestProcessingView
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls the other parts of this class declare. The form reads top to bottom:
        /// the toolbar panel (filled by the constructor), the title, the record's header fields, the
        /// table of the twelve stock item slots (lookup, net pack weight, line quantity, column
        /// total), the line entry and totals on the right, and the grid of the record's lines.
        /// TabIndex follows the Left/Right focus ring of the view.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolbarPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Headerlabel = new System.Windows.Forms.Label();
            this.HarvestProcessingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.StockKeepingItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ProductBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BananaEntityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.HarvestProcessingBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.harvestProcessingDtoBindingNavigatorSaveItem = new System.Windows.Forms.ToolStripButton();
            this.HarvestProcessingDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.harvestProcessingIdTextBox = new System.Windows.Forms.TextBox();
            this.plantationNameTextBox = new System.Windows.Forms.TextBox();
            this.bananaDocumentNameTextBox = new System.Windows.Forms.TextBox();
            this.isVoidCheckBox = new System.Windows.Forms.CheckBox();
            this.PlantationStartTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.PlantationEndTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.ManCountTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem1LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox1 = new System.Windows.Forms.TextBox();
            this.StockItemQty1TextBox = new System.Windows.Forms.TextBox();
            this.StockItem1TotalTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem2LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox2 = new System.Windows.Forms.TextBox();
            this.StockItemQty2TextBox = new System.Windows.Forms.TextBox();
            this.StockItem2TotalTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem3LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox3 = new System.Windows.Forms.TextBox();
            this.StockItemQty3TextBox = new System.Windows.Forms.TextBox();
            this.StockItem3TotalTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem4LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox4 = new System.Windows.Forms.TextBox();
            this.StockItemQty4TextBox = new System.Windows.Forms.TextBox();
            this.StockItem4TotalTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem5LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox5 = new System.Windows.Forms.TextBox();
            this.StockItemQty5TextBox = new System.Windows.Forms.TextBox();
            this.StockItem5TotalTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem6LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox6 = new System.Windows.Forms.TextBox();
            this.StockItemQty6TextBox = new System.Windows.Forms.TextBox();
            this.StockItem6TotalTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem7LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox7 = new System.Windows.Forms.TextBox();
            this.StockItemQty7TextBox = new System.Windows.Forms.TextBox();
            this.StockItem7TotalTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem8LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox8 = new System.Windows.Forms.TextBox();
            this.StockItemQty8TextBox = new System.Windows.Forms.TextBox();
            this.StockItem8TotalTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem9LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox9 = new System.Windows.Forms.TextBox();
            this.StockItemQty9TextBox = new System.Windows.Forms.TextBox();
            this.StockItem9TotalTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem10LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox10 = new System.Windows.Forms.TextBox();
            this.StockItemQty10TextBox = new System.Windows.Forms.TextBox();
            this.StockItem10TotalTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem11LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox11 = new System.Windows.Forms.TextBox();
            this.StockItemQty11TextBox = new System.Windows.Forms.TextBox();
            this.StockItem11TotalTextBox = new System.Windows.Forms.TextBox();
            this.StockKeepingItem12LookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.NetPackWeightAvgTextBox12 = new System.Windows.Forms.TextBox();
            this.StockItemQty12TextBox = new System.Windows.Forms.TextBox();
            this.StockItem12TotalTextBox = new System.Windows.Forms.TextBox();
            this.BananaEntityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ProductLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.HarvestedQtyTextBox = new System.Windows.Forms.TextBox();
            this.RejectedQtyTextBox = new System.Windows.Forms.TextBox();
            this.LineEntryHintLabel = new System.Windows.Forms.Label();
            this.TotalLabel = new System.Windows.Forms.Label();
            this.HarvestedTotalTextBox = new System.Windows.Forms.TextBox();
            this.RejectedTotalTextBox = new System.Windows.Forms.TextBox();
            this.ProcessedTotalTextBox = new System.Windows.Forms.TextBox();
            this.StockItemTotalTextBox = new System.Windows.Forms.TextBox();
            this.BoxStemTotalTextBox = new System.Windows.Forms.TextBox();
            this.HarvestProcessingItemsDataGridView = new System.Windows.Forms.DataGridView();
            this.sequenceIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.harvestProcessingIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plantationIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bananaEntityIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bananaEntityNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HarvestedQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RejectedQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProcessedQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId5DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName5DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId6DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName6DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId7DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName7DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId8DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName8DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId9DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName9DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId10DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName10DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId11DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName11DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemId12DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockKeepingItemName12DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StockKeepingItemQty12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BoxStem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoaderPanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.LoaderLabel = new System.Windows.Forms.Label();
            this.FooterLabel = new System.Windows.Forms.Label();
            this.HarvestProcessingDateLabel = new System.Windows.Forms.Label();
            this.HarvestProcessingIdLabel = new System.Windows.Forms.Label();
            this.PlantationNameLabel = new System.Windows.Forms.Label();
            this.BananaDocumentNameLabel = new System.Windows.Forms.Label();
            this.PlantationStartTimeLabel = new System.Windows.Forms.Label();
            this.PlantationEndTimeLabel = new System.Windows.Forms.Label();
            this.ManCountLabel = new System.Windows.Forms.Label();
            this.StockItemNoHeaderLabel = new System.Windows.Forms.Label();
            this.StockItemHeaderLabel = new System.Windows.Forms.Label();
            this.NetPackWeightHeaderLabel = new System.Windows.Forms.Label();
            this.StockItemQtyHeaderLabel = new System.Windows.Forms.Label();
            this.StockItemTotalHeaderLabel = new System.Windows.Forms.Label();
            this.BananaEntityLabel = new System.Windows.Forms.Label();
            this.ProductLabel = new System.Windows.Forms.Label();
            this.HarvestedQtyLabel = new System.Windows.Forms.Label();
            this.RejectedQtyLabel = new System.Windows.Forms.Label();
            this.HarvestedTotalLabel = new System.Windows.Forms.Label();
            this.RejectedTotalLabel = new System.Windows.Forms.Label();
            this.ProcessedTotalLabel = new System.Windows.Forms.Label();
            this.StockItemTotalLabel = new System.Windows.Forms.Label();
            this.BoxStemTotalLabel = new System.Windows.Forms.Label();
            this.StockItemNo1Label = new System.Windows.Forms.Label();
            this.StockItemNo2Label = new System.Windows.Forms.Label();
            this.StockItemNo3Label = new System.Windows.Forms.Label();
            this.StockItemNo4Label = new System.Windows.Forms.Label();
            this.StockItemNo5Label = new System.Windows.Forms.Label();
            this.StockItemNo6Label = new System.Windows.Forms.Label();
            this.StockItemNo7Label = new System.Windows.Forms.Label();
            this.StockItemNo8Label = new System.Windows.Forms.Label();
            this.StockItemNo9Label = new System.Windows.Forms.Label();
            this.StockItemNo10Label = new System.Windows.Forms.Label();
            this.StockItemNo11Label = new System.Windows.Forms.Label();
            this.StockItemNo12Label = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestProcessingBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StockKeepingItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BananaEntityBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestProcessingBindingNavigator)).BeginInit();
            this.HarvestProcessingBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestProcessingItemsDataGridView)).BeginInit();
            this.LoaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolbarPanel
            // 
            this.ToolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolbarPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolbarPanel.Name = "ToolbarPanel";
            this.ToolbarPanel.Size = new System.Drawing.Size(1000, 40);
            this.ToolbarPanel.TabIndex = 49;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.Headerlabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 30);
            this.panel1.TabIndex = 50;
            // 
            // Headerlabel
            // 
            this.Headerlabel.AutoSize = true;
            this.Headerlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.Headerlabel.ForeColor = System.Drawing.Color.White;
            this.Headerlabel.Location = new System.Drawing.Point(8, 6);
            this.Headerlabel.Name = "Headerlabel";
            this.Headerlabel.Size = new System.Drawing.Size(150, 18);
            this.Headerlabel.TabIndex = 0;
            this.Headerlabel.Text = "Harvest Processing";
            // 
            // HarvestProcessingBindingSource
            // 
            this.HarvestProcessingBindingSource.DataSource = typeof(ValviNor.Core.BananaManagement.HarvestProcessing.Dtos.HarvestProcessingDto);
            this.HarvestProcessingBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.HarvestProcessingBindingSource_ListChanged);
            // 
            // StockKeepingItemBindingSource
            // 
            this.StockKeepingItemBindingSource.DataSource = typeof(ValviNor.Core.SalesDistribution.Dtos.StockKeepingItemDto);
            // 
            // ProductBindingSource
            // 
            this.ProductBindingSource.DataSource = typeof(ValviNor.Core.SalesDistribution.Dtos.ProductDto);
            // 
            // BananaEntityBindingSource
            // 
            this.BananaEntityBindingSource.DataSource = typeof(ValviNor.Core.BananaManagement.Dtos.PlantationScopeItemDto);
            // 
            // HarvestProcessingBindingNavigator
            // 
            this.HarvestProcessingBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.HarvestProcessingBindingNavigator.BindingSource = this.HarvestProcessingBindingSource;
            this.HarvestProcessingBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.HarvestProcessingBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.HarvestProcessingBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem,
            this.harvestProcessingDtoBindingNavigatorSaveItem});
            this.HarvestProcessingBindingNavigator.Location = new System.Drawing.Point(0, 70);
            this.HarvestProcessingBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.HarvestProcessingBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.HarvestProcessingBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.HarvestProcessingBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.HarvestProcessingBindingNavigator.Name = "HarvestProcessingBindingNavigator";
            this.HarvestProcessingBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.HarvestProcessingBindingNavigator.Size = new System.Drawing.Size(1000, 25);
            this.HarvestProcessingBindingNavigator.TabIndex = 51;
            this.HarvestProcessingBindingNavigator.Visible = false;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
            this.bindingNavigatorAddNewItem.Text = "Add new";
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Text = "Delete";
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.Text = "Move first";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.Text = "Move previous";
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.Text = "Move next";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.Text = "Move last";
            // 
            // harvestProcessingDtoBindingNavigatorSaveItem
            // 
            this.harvestProcessingDtoBindingNavigatorSaveItem.Name = "harvestProcessingDtoBindingNavigatorSaveItem";
            this.harvestProcessingDtoBindingNavigatorSaveItem.Text = "Save Data";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Text = "of {0}";
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
            this.bindingNavigatorPositionItem.Text = "0";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            // 
            // HarvestProcessingDateEdit
            // 
            this.HarvestProcessingDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "HarvestProcessingDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HarvestProcessingDateEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.HarvestProcessingDateEdit.Location = new System.Drawing.Point(80, 80);
            this.HarvestProcessingDateEdit.Name = "HarvestProcessingDateEdit";
            this.HarvestProcessingDateEdit.Size = new System.Drawing.Size(100, 20);
            this.HarvestProcessingDateEdit.TabIndex = 0;
            // 
            // harvestProcessingIdTextBox
            // 
            this.harvestProcessingIdTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "HarvestProcessingId", true));
            this.harvestProcessingIdTextBox.Location = new System.Drawing.Point(260, 80);
            this.harvestProcessingIdTextBox.Name = "harvestProcessingIdTextBox";
            this.harvestProcessingIdTextBox.ReadOnly = true;
            this.harvestProcessingIdTextBox.Size = new System.Drawing.Size(70, 20);
            this.harvestProcessingIdTextBox.TabIndex = 45;
            this.harvestProcessingIdTextBox.TabStop = false;
            // 
            // plantationNameTextBox
            // 
            this.plantationNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "PlantationName", true));
            this.plantationNameTextBox.Location = new System.Drawing.Point(420, 80);
            this.plantationNameTextBox.Name = "plantationNameTextBox";
            this.plantationNameTextBox.ReadOnly = true;
            this.plantationNameTextBox.Size = new System.Drawing.Size(190, 20);
            this.plantationNameTextBox.TabIndex = 46;
            this.plantationNameTextBox.TabStop = false;
            // 
            // bananaDocumentNameTextBox
            // 
            this.bananaDocumentNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "BananaDocumentName", true));
            this.bananaDocumentNameTextBox.Location = new System.Drawing.Point(700, 80);
            this.bananaDocumentNameTextBox.Name = "bananaDocumentNameTextBox";
            this.bananaDocumentNameTextBox.ReadOnly = true;
            this.bananaDocumentNameTextBox.Size = new System.Drawing.Size(150, 20);
            this.bananaDocumentNameTextBox.TabIndex = 47;
            this.bananaDocumentNameTextBox.TabStop = false;
            // 
            // isVoidCheckBox
            // 
            this.isVoidCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.HarvestProcessingBindingSource, "IsVoid", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, false));
            this.isVoidCheckBox.Enabled = false;
            this.isVoidCheckBox.Location = new System.Drawing.Point(865, 80);
            this.isVoidCheckBox.Name = "isVoidCheckBox";
            this.isVoidCheckBox.Size = new System.Drawing.Size(60, 20);
            this.isVoidCheckBox.TabIndex = 48;
            this.isVoidCheckBox.TabStop = false;
            this.isVoidCheckBox.Text = "Void";
            this.isVoidCheckBox.UseVisualStyleBackColor = true;
            // 
            // PlantationStartTimeEdit
            // 
            this.PlantationStartTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "PlantationStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.PlantationStartTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.PlantationStartTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.PlantationStartTimeEdit.Location = new System.Drawing.Point(80, 108);
            this.PlantationStartTimeEdit.Name = "PlantationStartTimeEdit";
            this.PlantationStartTimeEdit.Size = new System.Drawing.Size(100, 20);
            this.PlantationStartTimeEdit.TabIndex = 41;
            // 
            // PlantationEndTimeEdit
            // 
            this.PlantationEndTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "PlantationEnd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.PlantationEndTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.PlantationEndTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.PlantationEndTimeEdit.Location = new System.Drawing.Point(260, 108);
            this.PlantationEndTimeEdit.Name = "PlantationEndTimeEdit";
            this.PlantationEndTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.PlantationEndTimeEdit.TabIndex = 42;
            // 
            // ManCountTextBox
            // 
            this.ManCountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "ManCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ManCountTextBox.DataBindings["Text"].FormattingEnabled = true;
            this.ManCountTextBox.Location = new System.Drawing.Point(420, 108);
            this.ManCountTextBox.Name = "ManCountTextBox";
            this.ManCountTextBox.Size = new System.Drawing.Size(60, 20);
            this.ManCountTextBox.TabIndex = 43;
            this.ManCountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem1LookUpEdit
            // 
            this.StockKeepingItem1LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId1", true));
            this.StockKeepingItem1LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem1LookUpEdit.Location = new System.Drawing.Point(35, 160);
            this.StockKeepingItem1LookUpEdit.Name = "StockKeepingItem1LookUpEdit";
            this.StockKeepingItem1LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem1LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem1LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem1LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem1LookUpEdit.TabIndex = 1;
            // 
            // NetPackWeightAvgTextBox1
            // 
            this.NetPackWeightAvgTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox1.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox1.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox1.Location = new System.Drawing.Point(220, 160);
            this.NetPackWeightAvgTextBox1.Name = "NetPackWeightAvgTextBox1";
            this.NetPackWeightAvgTextBox1.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox1.TabIndex = 13;
            this.NetPackWeightAvgTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty1TextBox
            // 
            this.StockItemQty1TextBox.Location = new System.Drawing.Point(295, 160);
            this.StockItemQty1TextBox.Name = "StockItemQty1TextBox";
            this.StockItemQty1TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty1TextBox.TabIndex = 29;
            this.StockItemQty1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem1TotalTextBox
            // 
            this.StockItem1TotalTextBox.Location = new System.Drawing.Point(360, 160);
            this.StockItem1TotalTextBox.Name = "StockItem1TotalTextBox";
            this.StockItem1TotalTextBox.ReadOnly = true;
            this.StockItem1TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem1TotalTextBox.TabIndex = 61;
            this.StockItem1TotalTextBox.TabStop = false;
            this.StockItem1TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem2LookUpEdit
            // 
            this.StockKeepingItem2LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId2", true));
            this.StockKeepingItem2LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem2LookUpEdit.Location = new System.Drawing.Point(35, 185);
            this.StockKeepingItem2LookUpEdit.Name = "StockKeepingItem2LookUpEdit";
            this.StockKeepingItem2LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem2LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem2LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem2LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem2LookUpEdit.TabIndex = 2;
            // 
            // NetPackWeightAvgTextBox2
            // 
            this.NetPackWeightAvgTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox2.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox2.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox2.Location = new System.Drawing.Point(220, 185);
            this.NetPackWeightAvgTextBox2.Name = "NetPackWeightAvgTextBox2";
            this.NetPackWeightAvgTextBox2.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox2.TabIndex = 14;
            this.NetPackWeightAvgTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty2TextBox
            // 
            this.StockItemQty2TextBox.Location = new System.Drawing.Point(295, 185);
            this.StockItemQty2TextBox.Name = "StockItemQty2TextBox";
            this.StockItemQty2TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty2TextBox.TabIndex = 30;
            this.StockItemQty2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem2TotalTextBox
            // 
            this.StockItem2TotalTextBox.Location = new System.Drawing.Point(360, 185);
            this.StockItem2TotalTextBox.Name = "StockItem2TotalTextBox";
            this.StockItem2TotalTextBox.ReadOnly = true;
            this.StockItem2TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem2TotalTextBox.TabIndex = 62;
            this.StockItem2TotalTextBox.TabStop = false;
            this.StockItem2TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem3LookUpEdit
            // 
            this.StockKeepingItem3LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId3", true));
            this.StockKeepingItem3LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem3LookUpEdit.Location = new System.Drawing.Point(35, 210);
            this.StockKeepingItem3LookUpEdit.Name = "StockKeepingItem3LookUpEdit";
            this.StockKeepingItem3LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem3LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem3LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem3LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem3LookUpEdit.TabIndex = 3;
            // 
            // NetPackWeightAvgTextBox3
            // 
            this.NetPackWeightAvgTextBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox3.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox3.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox3.Location = new System.Drawing.Point(220, 210);
            this.NetPackWeightAvgTextBox3.Name = "NetPackWeightAvgTextBox3";
            this.NetPackWeightAvgTextBox3.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox3.TabIndex = 15;
            this.NetPackWeightAvgTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty3TextBox
            // 
            this.StockItemQty3TextBox.Location = new System.Drawing.Point(295, 210);
            this.StockItemQty3TextBox.Name = "StockItemQty3TextBox";
            this.StockItemQty3TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty3TextBox.TabIndex = 31;
            this.StockItemQty3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem3TotalTextBox
            // 
            this.StockItem3TotalTextBox.Location = new System.Drawing.Point(360, 210);
            this.StockItem3TotalTextBox.Name = "StockItem3TotalTextBox";
            this.StockItem3TotalTextBox.ReadOnly = true;
            this.StockItem3TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem3TotalTextBox.TabIndex = 63;
            this.StockItem3TotalTextBox.TabStop = false;
            this.StockItem3TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem4LookUpEdit
            // 
            this.StockKeepingItem4LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId4", true));
            this.StockKeepingItem4LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem4LookUpEdit.Location = new System.Drawing.Point(35, 235);
            this.StockKeepingItem4LookUpEdit.Name = "StockKeepingItem4LookUpEdit";
            this.StockKeepingItem4LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem4LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem4LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem4LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem4LookUpEdit.TabIndex = 4;
            // 
            // NetPackWeightAvgTextBox4
            // 
            this.NetPackWeightAvgTextBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox4.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox4.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox4.Location = new System.Drawing.Point(220, 235);
            this.NetPackWeightAvgTextBox4.Name = "NetPackWeightAvgTextBox4";
            this.NetPackWeightAvgTextBox4.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox4.TabIndex = 16;
            this.NetPackWeightAvgTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty4TextBox
            // 
            this.StockItemQty4TextBox.Location = new System.Drawing.Point(295, 235);
            this.StockItemQty4TextBox.Name = "StockItemQty4TextBox";
            this.StockItemQty4TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty4TextBox.TabIndex = 32;
            this.StockItemQty4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem4TotalTextBox
            // 
            this.StockItem4TotalTextBox.Location = new System.Drawing.Point(360, 235);
            this.StockItem4TotalTextBox.Name = "StockItem4TotalTextBox";
            this.StockItem4TotalTextBox.ReadOnly = true;
            this.StockItem4TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem4TotalTextBox.TabIndex = 64;
            this.StockItem4TotalTextBox.TabStop = false;
            this.StockItem4TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem5LookUpEdit
            // 
            this.StockKeepingItem5LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId5", true));
            this.StockKeepingItem5LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem5LookUpEdit.Location = new System.Drawing.Point(35, 260);
            this.StockKeepingItem5LookUpEdit.Name = "StockKeepingItem5LookUpEdit";
            this.StockKeepingItem5LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem5LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem5LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem5LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem5LookUpEdit.TabIndex = 5;
            // 
            // NetPackWeightAvgTextBox5
            // 
            this.NetPackWeightAvgTextBox5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage5", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox5.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox5.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox5.Location = new System.Drawing.Point(220, 260);
            this.NetPackWeightAvgTextBox5.Name = "NetPackWeightAvgTextBox5";
            this.NetPackWeightAvgTextBox5.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox5.TabIndex = 17;
            this.NetPackWeightAvgTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty5TextBox
            // 
            this.StockItemQty5TextBox.Location = new System.Drawing.Point(295, 260);
            this.StockItemQty5TextBox.Name = "StockItemQty5TextBox";
            this.StockItemQty5TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty5TextBox.TabIndex = 33;
            this.StockItemQty5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem5TotalTextBox
            // 
            this.StockItem5TotalTextBox.Location = new System.Drawing.Point(360, 260);
            this.StockItem5TotalTextBox.Name = "StockItem5TotalTextBox";
            this.StockItem5TotalTextBox.ReadOnly = true;
            this.StockItem5TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem5TotalTextBox.TabIndex = 65;
            this.StockItem5TotalTextBox.TabStop = false;
            this.StockItem5TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem6LookUpEdit
            // 
            this.StockKeepingItem6LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId6", true));
            this.StockKeepingItem6LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem6LookUpEdit.Location = new System.Drawing.Point(35, 285);
            this.StockKeepingItem6LookUpEdit.Name = "StockKeepingItem6LookUpEdit";
            this.StockKeepingItem6LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem6LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem6LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem6LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem6LookUpEdit.TabIndex = 6;
            // 
            // NetPackWeightAvgTextBox6
            // 
            this.NetPackWeightAvgTextBox6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage6", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox6.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox6.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox6.Location = new System.Drawing.Point(220, 285);
            this.NetPackWeightAvgTextBox6.Name = "NetPackWeightAvgTextBox6";
            this.NetPackWeightAvgTextBox6.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox6.TabIndex = 18;
            this.NetPackWeightAvgTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty6TextBox
            // 
            this.StockItemQty6TextBox.Location = new System.Drawing.Point(295, 285);
            this.StockItemQty6TextBox.Name = "StockItemQty6TextBox";
            this.StockItemQty6TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty6TextBox.TabIndex = 34;
            this.StockItemQty6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem6TotalTextBox
            // 
            this.StockItem6TotalTextBox.Location = new System.Drawing.Point(360, 285);
            this.StockItem6TotalTextBox.Name = "StockItem6TotalTextBox";
            this.StockItem6TotalTextBox.ReadOnly = true;
            this.StockItem6TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem6TotalTextBox.TabIndex = 66;
            this.StockItem6TotalTextBox.TabStop = false;
            this.StockItem6TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem7LookUpEdit
            // 
            this.StockKeepingItem7LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId7", true));
            this.StockKeepingItem7LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem7LookUpEdit.Location = new System.Drawing.Point(35, 310);
            this.StockKeepingItem7LookUpEdit.Name = "StockKeepingItem7LookUpEdit";
            this.StockKeepingItem7LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem7LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem7LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem7LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem7LookUpEdit.TabIndex = 7;
            // 
            // NetPackWeightAvgTextBox7
            // 
            this.NetPackWeightAvgTextBox7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage7", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox7.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox7.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox7.Location = new System.Drawing.Point(220, 310);
            this.NetPackWeightAvgTextBox7.Name = "NetPackWeightAvgTextBox7";
            this.NetPackWeightAvgTextBox7.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox7.TabIndex = 19;
            this.NetPackWeightAvgTextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty7TextBox
            // 
            this.StockItemQty7TextBox.Location = new System.Drawing.Point(295, 310);
            this.StockItemQty7TextBox.Name = "StockItemQty7TextBox";
            this.StockItemQty7TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty7TextBox.TabIndex = 35;
            this.StockItemQty7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem7TotalTextBox
            // 
            this.StockItem7TotalTextBox.Location = new System.Drawing.Point(360, 310);
            this.StockItem7TotalTextBox.Name = "StockItem7TotalTextBox";
            this.StockItem7TotalTextBox.ReadOnly = true;
            this.StockItem7TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem7TotalTextBox.TabIndex = 67;
            this.StockItem7TotalTextBox.TabStop = false;
            this.StockItem7TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem8LookUpEdit
            // 
            this.StockKeepingItem8LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId8", true));
            this.StockKeepingItem8LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem8LookUpEdit.Location = new System.Drawing.Point(35, 335);
            this.StockKeepingItem8LookUpEdit.Name = "StockKeepingItem8LookUpEdit";
            this.StockKeepingItem8LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem8LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem8LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem8LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem8LookUpEdit.TabIndex = 8;
            // 
            // NetPackWeightAvgTextBox8
            // 
            this.NetPackWeightAvgTextBox8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage8", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox8.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox8.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox8.Location = new System.Drawing.Point(220, 335);
            this.NetPackWeightAvgTextBox8.Name = "NetPackWeightAvgTextBox8";
            this.NetPackWeightAvgTextBox8.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox8.TabIndex = 20;
            this.NetPackWeightAvgTextBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty8TextBox
            // 
            this.StockItemQty8TextBox.Location = new System.Drawing.Point(295, 335);
            this.StockItemQty8TextBox.Name = "StockItemQty8TextBox";
            this.StockItemQty8TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty8TextBox.TabIndex = 36;
            this.StockItemQty8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem8TotalTextBox
            // 
            this.StockItem8TotalTextBox.Location = new System.Drawing.Point(360, 335);
            this.StockItem8TotalTextBox.Name = "StockItem8TotalTextBox";
            this.StockItem8TotalTextBox.ReadOnly = true;
            this.StockItem8TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem8TotalTextBox.TabIndex = 68;
            this.StockItem8TotalTextBox.TabStop = false;
            this.StockItem8TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem9LookUpEdit
            // 
            this.StockKeepingItem9LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId9", true));
            this.StockKeepingItem9LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem9LookUpEdit.Location = new System.Drawing.Point(35, 360);
            this.StockKeepingItem9LookUpEdit.Name = "StockKeepingItem9LookUpEdit";
            this.StockKeepingItem9LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem9LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem9LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem9LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem9LookUpEdit.TabIndex = 9;
            // 
            // NetPackWeightAvgTextBox9
            // 
            this.NetPackWeightAvgTextBox9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage9", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox9.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox9.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox9.Location = new System.Drawing.Point(220, 360);
            this.NetPackWeightAvgTextBox9.Name = "NetPackWeightAvgTextBox9";
            this.NetPackWeightAvgTextBox9.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox9.TabIndex = 21;
            this.NetPackWeightAvgTextBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty9TextBox
            // 
            this.StockItemQty9TextBox.Location = new System.Drawing.Point(295, 360);
            this.StockItemQty9TextBox.Name = "StockItemQty9TextBox";
            this.StockItemQty9TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty9TextBox.TabIndex = 37;
            this.StockItemQty9TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem9TotalTextBox
            // 
            this.StockItem9TotalTextBox.Location = new System.Drawing.Point(360, 360);
            this.StockItem9TotalTextBox.Name = "StockItem9TotalTextBox";
            this.StockItem9TotalTextBox.ReadOnly = true;
            this.StockItem9TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem9TotalTextBox.TabIndex = 69;
            this.StockItem9TotalTextBox.TabStop = false;
            this.StockItem9TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem10LookUpEdit
            // 
            this.StockKeepingItem10LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId10", true));
            this.StockKeepingItem10LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem10LookUpEdit.Location = new System.Drawing.Point(35, 385);
            this.StockKeepingItem10LookUpEdit.Name = "StockKeepingItem10LookUpEdit";
            this.StockKeepingItem10LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem10LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem10LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem10LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem10LookUpEdit.TabIndex = 10;
            // 
            // NetPackWeightAvgTextBox10
            // 
            this.NetPackWeightAvgTextBox10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage10", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox10.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox10.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox10.Location = new System.Drawing.Point(220, 385);
            this.NetPackWeightAvgTextBox10.Name = "NetPackWeightAvgTextBox10";
            this.NetPackWeightAvgTextBox10.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox10.TabIndex = 22;
            this.NetPackWeightAvgTextBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty10TextBox
            // 
            this.StockItemQty10TextBox.Location = new System.Drawing.Point(295, 385);
            this.StockItemQty10TextBox.Name = "StockItemQty10TextBox";
            this.StockItemQty10TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty10TextBox.TabIndex = 38;
            this.StockItemQty10TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem10TotalTextBox
            // 
            this.StockItem10TotalTextBox.Location = new System.Drawing.Point(360, 385);
            this.StockItem10TotalTextBox.Name = "StockItem10TotalTextBox";
            this.StockItem10TotalTextBox.ReadOnly = true;
            this.StockItem10TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem10TotalTextBox.TabIndex = 70;
            this.StockItem10TotalTextBox.TabStop = false;
            this.StockItem10TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem11LookUpEdit
            // 
            this.StockKeepingItem11LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId11", true));
            this.StockKeepingItem11LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem11LookUpEdit.Location = new System.Drawing.Point(35, 410);
            this.StockKeepingItem11LookUpEdit.Name = "StockKeepingItem11LookUpEdit";
            this.StockKeepingItem11LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem11LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem11LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem11LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem11LookUpEdit.TabIndex = 11;
            // 
            // NetPackWeightAvgTextBox11
            // 
            this.NetPackWeightAvgTextBox11.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage11", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox11.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox11.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox11.Location = new System.Drawing.Point(220, 410);
            this.NetPackWeightAvgTextBox11.Name = "NetPackWeightAvgTextBox11";
            this.NetPackWeightAvgTextBox11.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox11.TabIndex = 23;
            this.NetPackWeightAvgTextBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty11TextBox
            // 
            this.StockItemQty11TextBox.Location = new System.Drawing.Point(295, 410);
            this.StockItemQty11TextBox.Name = "StockItemQty11TextBox";
            this.StockItemQty11TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty11TextBox.TabIndex = 39;
            this.StockItemQty11TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem11TotalTextBox
            // 
            this.StockItem11TotalTextBox.Location = new System.Drawing.Point(360, 410);
            this.StockItem11TotalTextBox.Name = "StockItem11TotalTextBox";
            this.StockItem11TotalTextBox.ReadOnly = true;
            this.StockItem11TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem11TotalTextBox.TabIndex = 71;
            this.StockItem11TotalTextBox.TabStop = false;
            this.StockItem11TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockKeepingItem12LookUpEdit
            // 
            this.StockKeepingItem12LookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestProcessingBindingSource, "StockKeepingItemId12", true));
            this.StockKeepingItem12LookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.StockKeepingItem12LookUpEdit.Location = new System.Drawing.Point(35, 435);
            this.StockKeepingItem12LookUpEdit.Name = "StockKeepingItem12LookUpEdit";
            this.StockKeepingItem12LookUpEdit.Properties.DataSource = this.StockKeepingItemBindingSource;
            this.StockKeepingItem12LookUpEdit.Properties.DisplayMember = "Name";
            this.StockKeepingItem12LookUpEdit.Properties.ValueMember = "StockKeepingItemId";
            this.StockKeepingItem12LookUpEdit.Size = new System.Drawing.Size(180, 21);
            this.StockKeepingItem12LookUpEdit.TabIndex = 12;
            // 
            // NetPackWeightAvgTextBox12
            // 
            this.NetPackWeightAvgTextBox12.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestProcessingBindingSource, "NetPackWeightAverage12", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.NetPackWeightAvgTextBox12.DataBindings["Text"].FormattingEnabled = true;
            this.NetPackWeightAvgTextBox12.DataBindings["Text"].DataSourceNullValue = null;
            this.NetPackWeightAvgTextBox12.Location = new System.Drawing.Point(220, 435);
            this.NetPackWeightAvgTextBox12.Name = "NetPackWeightAvgTextBox12";
            this.NetPackWeightAvgTextBox12.Size = new System.Drawing.Size(70, 20);
            this.NetPackWeightAvgTextBox12.TabIndex = 24;
            this.NetPackWeightAvgTextBox12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemQty12TextBox
            // 
            this.StockItemQty12TextBox.Location = new System.Drawing.Point(295, 435);
            this.StockItemQty12TextBox.Name = "StockItemQty12TextBox";
            this.StockItemQty12TextBox.Size = new System.Drawing.Size(60, 20);
            this.StockItemQty12TextBox.TabIndex = 40;
            this.StockItemQty12TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItem12TotalTextBox
            // 
            this.StockItem12TotalTextBox.Location = new System.Drawing.Point(360, 435);
            this.StockItem12TotalTextBox.Name = "StockItem12TotalTextBox";
            this.StockItem12TotalTextBox.ReadOnly = true;
            this.StockItem12TotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItem12TotalTextBox.TabIndex = 72;
            this.StockItem12TotalTextBox.TabStop = false;
            this.StockItem12TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // BananaEntityLookUpEdit
            // 
            this.BananaEntityLookUpEdit.Location = new System.Drawing.Point(550, 160);
            this.BananaEntityLookUpEdit.Name = "BananaEntityLookUpEdit";
            this.BananaEntityLookUpEdit.Properties.DataSource = this.BananaEntityBindingSource;
            this.BananaEntityLookUpEdit.Properties.DisplayMember = "BananaEntityName";
            this.BananaEntityLookUpEdit.Properties.ValueMember = "BananaEntityId";
            this.BananaEntityLookUpEdit.Size = new System.Drawing.Size(200, 21);
            this.BananaEntityLookUpEdit.TabIndex = 25;
            // 
            // ProductLookUpEdit
            // 
            this.ProductLookUpEdit.Location = new System.Drawing.Point(550, 185);
            this.ProductLookUpEdit.Name = "ProductLookUpEdit";
            this.ProductLookUpEdit.Properties.DataSource = this.ProductBindingSource;
            this.ProductLookUpEdit.Properties.DisplayMember = "Name";
            this.ProductLookUpEdit.Properties.ValueMember = "ProductId";
            this.ProductLookUpEdit.Size = new System.Drawing.Size(200, 21);
            this.ProductLookUpEdit.TabIndex = 26;
            // 
            // HarvestedQtyTextBox
            // 
            this.HarvestedQtyTextBox.Location = new System.Drawing.Point(550, 210);
            this.HarvestedQtyTextBox.Name = "HarvestedQtyTextBox";
            this.HarvestedQtyTextBox.Size = new System.Drawing.Size(70, 20);
            this.HarvestedQtyTextBox.TabIndex = 27;
            this.HarvestedQtyTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RejectedQtyTextBox
            // 
            this.RejectedQtyTextBox.Location = new System.Drawing.Point(550, 235);
            this.RejectedQtyTextBox.Name = "RejectedQtyTextBox";
            this.RejectedQtyTextBox.Size = new System.Drawing.Size(70, 20);
            this.RejectedQtyTextBox.TabIndex = 28;
            this.RejectedQtyTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LineEntryHintLabel
            // 
            this.LineEntryHintLabel.Location = new System.Drawing.Point(450, 265);
            this.LineEntryHintLabel.Name = "LineEntryHintLabel";
            this.LineEntryHintLabel.Size = new System.Drawing.Size(520, 45);
            this.LineEntryHintLabel.TabIndex = 90;
            this.LineEntryHintLabel.Text = "Pick the banana entity and product, type harvested, rejected and the quantities of the stock items (Qty column), then press Enter in Qty 12 to add the line. Ctrl+D in the grid removes the selected line.";
            // 
            // TotalLabel
            // 
            this.TotalLabel.AutoSize = true;
            this.TotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.TotalLabel.Location = new System.Drawing.Point(450, 323);
            this.TotalLabel.Name = "TotalLabel";
            this.TotalLabel.Size = new System.Drawing.Size(45, 13);
            this.TotalLabel.TabIndex = 91;
            this.TotalLabel.Text = "Totals";
            // 
            // HarvestedTotalTextBox
            // 
            this.HarvestedTotalTextBox.Location = new System.Drawing.Point(550, 345);
            this.HarvestedTotalTextBox.Name = "HarvestedTotalTextBox";
            this.HarvestedTotalTextBox.ReadOnly = true;
            this.HarvestedTotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.HarvestedTotalTextBox.TabIndex = 80;
            this.HarvestedTotalTextBox.TabStop = false;
            this.HarvestedTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RejectedTotalTextBox
            // 
            this.RejectedTotalTextBox.Location = new System.Drawing.Point(710, 345);
            this.RejectedTotalTextBox.Name = "RejectedTotalTextBox";
            this.RejectedTotalTextBox.ReadOnly = true;
            this.RejectedTotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.RejectedTotalTextBox.TabIndex = 81;
            this.RejectedTotalTextBox.TabStop = false;
            this.RejectedTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ProcessedTotalTextBox
            // 
            this.ProcessedTotalTextBox.Location = new System.Drawing.Point(880, 345);
            this.ProcessedTotalTextBox.Name = "ProcessedTotalTextBox";
            this.ProcessedTotalTextBox.ReadOnly = true;
            this.ProcessedTotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.ProcessedTotalTextBox.TabIndex = 82;
            this.ProcessedTotalTextBox.TabStop = false;
            this.ProcessedTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // StockItemTotalTextBox
            // 
            this.StockItemTotalTextBox.Location = new System.Drawing.Point(550, 372);
            this.StockItemTotalTextBox.Name = "StockItemTotalTextBox";
            this.StockItemTotalTextBox.ReadOnly = true;
            this.StockItemTotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.StockItemTotalTextBox.TabIndex = 83;
            this.StockItemTotalTextBox.TabStop = false;
            this.StockItemTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // BoxStemTotalTextBox
            // 
            this.BoxStemTotalTextBox.Location = new System.Drawing.Point(710, 372);
            this.BoxStemTotalTextBox.Name = "BoxStemTotalTextBox";
            this.BoxStemTotalTextBox.ReadOnly = true;
            this.BoxStemTotalTextBox.Size = new System.Drawing.Size(70, 20);
            this.BoxStemTotalTextBox.TabIndex = 84;
            this.BoxStemTotalTextBox.TabStop = false;
            this.BoxStemTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // HarvestProcessingDateLabel
            // 
            this.HarvestProcessingDateLabel.AutoSize = true;
            this.HarvestProcessingDateLabel.Location = new System.Drawing.Point(10, 83);
            this.HarvestProcessingDateLabel.Name = "HarvestProcessingDateLabel";
            this.HarvestProcessingDateLabel.TabIndex = 100;
            this.HarvestProcessingDateLabel.Text = "Date";
            // 
            // HarvestProcessingIdLabel
            // 
            this.HarvestProcessingIdLabel.AutoSize = true;
            this.HarvestProcessingIdLabel.Location = new System.Drawing.Point(195, 83);
            this.HarvestProcessingIdLabel.Name = "HarvestProcessingIdLabel";
            this.HarvestProcessingIdLabel.TabIndex = 101;
            this.HarvestProcessingIdLabel.Text = "No.";
            // 
            // PlantationNameLabel
            // 
            this.PlantationNameLabel.AutoSize = true;
            this.PlantationNameLabel.Location = new System.Drawing.Point(345, 83);
            this.PlantationNameLabel.Name = "PlantationNameLabel";
            this.PlantationNameLabel.TabIndex = 102;
            this.PlantationNameLabel.Text = "Plantation";
            // 
            // BananaDocumentNameLabel
            // 
            this.BananaDocumentNameLabel.AutoSize = true;
            this.BananaDocumentNameLabel.Location = new System.Drawing.Point(625, 83);
            this.BananaDocumentNameLabel.Name = "BananaDocumentNameLabel";
            this.BananaDocumentNameLabel.TabIndex = 103;
            this.BananaDocumentNameLabel.Text = "Document";
            // 
            // PlantationStartTimeLabel
            // 
            this.PlantationStartTimeLabel.AutoSize = true;
            this.PlantationStartTimeLabel.Location = new System.Drawing.Point(10, 111);
            this.PlantationStartTimeLabel.Name = "PlantationStartTimeLabel";
            this.PlantationStartTimeLabel.TabIndex = 104;
            this.PlantationStartTimeLabel.Text = "Start time";
            // 
            // PlantationEndTimeLabel
            // 
            this.PlantationEndTimeLabel.AutoSize = true;
            this.PlantationEndTimeLabel.Location = new System.Drawing.Point(195, 111);
            this.PlantationEndTimeLabel.Name = "PlantationEndTimeLabel";
            this.PlantationEndTimeLabel.TabIndex = 105;
            this.PlantationEndTimeLabel.Text = "End time";
            // 
            // ManCountLabel
            // 
            this.ManCountLabel.AutoSize = true;
            this.ManCountLabel.Location = new System.Drawing.Point(345, 111);
            this.ManCountLabel.Name = "ManCountLabel";
            this.ManCountLabel.TabIndex = 106;
            this.ManCountLabel.Text = "Man count";
            // 
            // StockItemNoHeaderLabel
            // 
            this.StockItemNoHeaderLabel.AutoSize = true;
            this.StockItemNoHeaderLabel.Location = new System.Drawing.Point(10, 143);
            this.StockItemNoHeaderLabel.Name = "StockItemNoHeaderLabel";
            this.StockItemNoHeaderLabel.TabIndex = 107;
            this.StockItemNoHeaderLabel.Text = "#";
            // 
            // StockItemHeaderLabel
            // 
            this.StockItemHeaderLabel.AutoSize = true;
            this.StockItemHeaderLabel.Location = new System.Drawing.Point(35, 143);
            this.StockItemHeaderLabel.Name = "StockItemHeaderLabel";
            this.StockItemHeaderLabel.TabIndex = 108;
            this.StockItemHeaderLabel.Text = "Stock item";
            // 
            // NetPackWeightHeaderLabel
            // 
            this.NetPackWeightHeaderLabel.AutoSize = true;
            this.NetPackWeightHeaderLabel.Location = new System.Drawing.Point(220, 143);
            this.NetPackWeightHeaderLabel.Name = "NetPackWeightHeaderLabel";
            this.NetPackWeightHeaderLabel.TabIndex = 109;
            this.NetPackWeightHeaderLabel.Text = "Net pack wt.";
            // 
            // StockItemQtyHeaderLabel
            // 
            this.StockItemQtyHeaderLabel.AutoSize = true;
            this.StockItemQtyHeaderLabel.Location = new System.Drawing.Point(295, 143);
            this.StockItemQtyHeaderLabel.Name = "StockItemQtyHeaderLabel";
            this.StockItemQtyHeaderLabel.TabIndex = 110;
            this.StockItemQtyHeaderLabel.Text = "Qty";
            // 
            // StockItemTotalHeaderLabel
            // 
            this.StockItemTotalHeaderLabel.AutoSize = true;
            this.StockItemTotalHeaderLabel.Location = new System.Drawing.Point(360, 143);
            this.StockItemTotalHeaderLabel.Name = "StockItemTotalHeaderLabel";
            this.StockItemTotalHeaderLabel.TabIndex = 111;
            this.StockItemTotalHeaderLabel.Text = "Total";
            // 
            // BananaEntityLabel
            // 
            this.BananaEntityLabel.AutoSize = true;
            this.BananaEntityLabel.Location = new System.Drawing.Point(450, 163);
            this.BananaEntityLabel.Name = "BananaEntityLabel";
            this.BananaEntityLabel.TabIndex = 112;
            this.BananaEntityLabel.Text = "Banana entity";
            // 
            // ProductLabel
            // 
            this.ProductLabel.AutoSize = true;
            this.ProductLabel.Location = new System.Drawing.Point(450, 188);
            this.ProductLabel.Name = "ProductLabel";
            this.ProductLabel.TabIndex = 113;
            this.ProductLabel.Text = "Product";
            // 
            // HarvestedQtyLabel
            // 
            this.HarvestedQtyLabel.AutoSize = true;
            this.HarvestedQtyLabel.Location = new System.Drawing.Point(450, 213);
            this.HarvestedQtyLabel.Name = "HarvestedQtyLabel";
            this.HarvestedQtyLabel.TabIndex = 114;
            this.HarvestedQtyLabel.Text = "Harvested";
            // 
            // RejectedQtyLabel
            // 
            this.RejectedQtyLabel.AutoSize = true;
            this.RejectedQtyLabel.Location = new System.Drawing.Point(450, 238);
            this.RejectedQtyLabel.Name = "RejectedQtyLabel";
            this.RejectedQtyLabel.TabIndex = 115;
            this.RejectedQtyLabel.Text = "Rejected";
            // 
            // HarvestedTotalLabel
            // 
            this.HarvestedTotalLabel.AutoSize = true;
            this.HarvestedTotalLabel.Location = new System.Drawing.Point(450, 348);
            this.HarvestedTotalLabel.Name = "HarvestedTotalLabel";
            this.HarvestedTotalLabel.TabIndex = 116;
            this.HarvestedTotalLabel.Text = "Harvested";
            // 
            // RejectedTotalLabel
            // 
            this.RejectedTotalLabel.AutoSize = true;
            this.RejectedTotalLabel.Location = new System.Drawing.Point(640, 348);
            this.RejectedTotalLabel.Name = "RejectedTotalLabel";
            this.RejectedTotalLabel.TabIndex = 117;
            this.RejectedTotalLabel.Text = "Rejected";
            // 
            // ProcessedTotalLabel
            // 
            this.ProcessedTotalLabel.AutoSize = true;
            this.ProcessedTotalLabel.Location = new System.Drawing.Point(800, 348);
            this.ProcessedTotalLabel.Name = "ProcessedTotalLabel";
            this.ProcessedTotalLabel.TabIndex = 118;
            this.ProcessedTotalLabel.Text = "Processed";
            // 
            // StockItemTotalLabel
            // 
            this.StockItemTotalLabel.AutoSize = true;
            this.StockItemTotalLabel.Location = new System.Drawing.Point(450, 375);
            this.StockItemTotalLabel.Name = "StockItemTotalLabel";
            this.StockItemTotalLabel.TabIndex = 119;
            this.StockItemTotalLabel.Text = "Boxes";
            // 
            // BoxStemTotalLabel
            // 
            this.BoxStemTotalLabel.AutoSize = true;
            this.BoxStemTotalLabel.Location = new System.Drawing.Point(640, 375);
            this.BoxStemTotalLabel.Name = "BoxStemTotalLabel";
            this.BoxStemTotalLabel.TabIndex = 120;
            this.BoxStemTotalLabel.Text = "Box/stem";
            // 
            // StockItemNo1Label
            // 
            this.StockItemNo1Label.AutoSize = true;
            this.StockItemNo1Label.Location = new System.Drawing.Point(10, 163);
            this.StockItemNo1Label.Name = "StockItemNo1Label";
            this.StockItemNo1Label.TabIndex = 121;
            this.StockItemNo1Label.Text = "1";
            // 
            // StockItemNo2Label
            // 
            this.StockItemNo2Label.AutoSize = true;
            this.StockItemNo2Label.Location = new System.Drawing.Point(10, 188);
            this.StockItemNo2Label.Name = "StockItemNo2Label";
            this.StockItemNo2Label.TabIndex = 122;
            this.StockItemNo2Label.Text = "2";
            // 
            // StockItemNo3Label
            // 
            this.StockItemNo3Label.AutoSize = true;
            this.StockItemNo3Label.Location = new System.Drawing.Point(10, 213);
            this.StockItemNo3Label.Name = "StockItemNo3Label";
            this.StockItemNo3Label.TabIndex = 123;
            this.StockItemNo3Label.Text = "3";
            // 
            // StockItemNo4Label
            // 
            this.StockItemNo4Label.AutoSize = true;
            this.StockItemNo4Label.Location = new System.Drawing.Point(10, 238);
            this.StockItemNo4Label.Name = "StockItemNo4Label";
            this.StockItemNo4Label.TabIndex = 124;
            this.StockItemNo4Label.Text = "4";
            // 
            // StockItemNo5Label
            // 
            this.StockItemNo5Label.AutoSize = true;
            this.StockItemNo5Label.Location = new System.Drawing.Point(10, 263);
            this.StockItemNo5Label.Name = "StockItemNo5Label";
            this.StockItemNo5Label.TabIndex = 125;
            this.StockItemNo5Label.Text = "5";
            // 
            // StockItemNo6Label
            // 
            this.StockItemNo6Label.AutoSize = true;
            this.StockItemNo6Label.Location = new System.Drawing.Point(10, 288);
            this.StockItemNo6Label.Name = "StockItemNo6Label";
            this.StockItemNo6Label.TabIndex = 126;
            this.StockItemNo6Label.Text = "6";
            // 
            // StockItemNo7Label
            // 
            this.StockItemNo7Label.AutoSize = true;
            this.StockItemNo7Label.Location = new System.Drawing.Point(10, 313);
            this.StockItemNo7Label.Name = "StockItemNo7Label";
            this.StockItemNo7Label.TabIndex = 127;
            this.StockItemNo7Label.Text = "7";
            // 
            // StockItemNo8Label
            // 
            this.StockItemNo8Label.AutoSize = true;
            this.StockItemNo8Label.Location = new System.Drawing.Point(10, 338);
            this.StockItemNo8Label.Name = "StockItemNo8Label";
            this.StockItemNo8Label.TabIndex = 128;
            this.StockItemNo8Label.Text = "8";
            // 
            // StockItemNo9Label
            // 
            this.StockItemNo9Label.AutoSize = true;
            this.StockItemNo9Label.Location = new System.Drawing.Point(10, 363);
            this.StockItemNo9Label.Name = "StockItemNo9Label";
            this.StockItemNo9Label.TabIndex = 129;
            this.StockItemNo9Label.Text = "9";
            // 
            // StockItemNo10Label
            // 
            this.StockItemNo10Label.AutoSize = true;
            this.StockItemNo10Label.Location = new System.Drawing.Point(10, 388);
            this.StockItemNo10Label.Name = "StockItemNo10Label";
            this.StockItemNo10Label.TabIndex = 130;
            this.StockItemNo10Label.Text = "10";
            // 
            // StockItemNo11Label
            // 
            this.StockItemNo11Label.AutoSize = true;
            this.StockItemNo11Label.Location = new System.Drawing.Point(10, 413);
            this.StockItemNo11Label.Name = "StockItemNo11Label";
            this.StockItemNo11Label.TabIndex = 131;
            this.StockItemNo11Label.Text = "11";
            // 
            // StockItemNo12Label
            // 
            this.StockItemNo12Label.AutoSize = true;
            this.StockItemNo12Label.Location = new System.Drawing.Point(10, 438);
            this.StockItemNo12Label.Name = "StockItemNo12Label";
            this.StockItemNo12Label.TabIndex = 132;
            this.StockItemNo12Label.Text = "12";
            // 
            // HarvestProcessingItemsDataGridView
            // 
            this.HarvestProcessingItemsDataGridView.AllowUserToAddRows = false;
            this.HarvestProcessingItemsDataGridView.AllowUserToDeleteRows = false;
            this.HarvestProcessingItemsDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HarvestProcessingItemsDataGridView.AutoGenerateColumns = false;
            this.HarvestProcessingItemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.HarvestProcessingItemsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sequenceIdDataGridViewTextBoxColumn,
            this.harvestProcessingIdDataGridViewTextBoxColumn,
            this.plantationIdDataGridViewTextBoxColumn,
            this.bananaEntityIdDataGridViewTextBoxColumn,
            this.bananaEntityNameDataGridViewTextBoxColumn,
            this.productIdDataGridViewTextBoxColumn,
            this.productNameDataGridViewTextBoxColumn,
            this.HarvestedQty,
            this.RejectedQty,
            this.ProcessedQty,
            this.stockKeepingItemId1DataGridViewTextBoxColumn,
            this.stockKeepingItemName1DataGridViewTextBoxColumn,
            this.StockKeepingItemQty1,
            this.stockKeepingItemId2DataGridViewTextBoxColumn,
            this.stockKeepingItemName2DataGridViewTextBoxColumn,
            this.StockKeepingItemQty2,
            this.stockKeepingItemId3DataGridViewTextBoxColumn,
            this.stockKeepingItemName3DataGridViewTextBoxColumn,
            this.StockKeepingItemQty3,
            this.stockKeepingItemId4DataGridViewTextBoxColumn,
            this.stockKeepingItemName4DataGridViewTextBoxColumn,
            this.StockKeepingItemQty4,
            this.stockKeepingItemId5DataGridViewTextBoxColumn,
            this.stockKeepingItemName5DataGridViewTextBoxColumn,
            this.StockKeepingItemQty5,
            this.stockKeepingItemId6DataGridViewTextBoxColumn,
            this.stockKeepingItemName6DataGridViewTextBoxColumn,
            this.StockKeepingItemQty6,
            this.stockKeepingItemId7DataGridViewTextBoxColumn,
            this.stockKeepingItemName7DataGridViewTextBoxColumn,
            this.StockKeepingItemQty7,
            this.stockKeepingItemId8DataGridViewTextBoxColumn,
            this.stockKeepingItemName8DataGridViewTextBoxColumn,
            this.StockKeepingItemQty8,
            this.stockKeepingItemId9DataGridViewTextBoxColumn,
            this.stockKeepingItemName9DataGridViewTextBoxColumn,
            this.StockKeepingItemQty9,
            this.stockKeepingItemId10DataGridViewTextBoxColumn,
            this.stockKeepingItemName10DataGridViewTextBoxColumn,
            this.StockKeepingItemQty10,
            this.stockKeepingItemId11DataGridViewTextBoxColumn,
            this.stockKeepingItemName11DataGridViewTextBoxColumn,
            this.StockKeepingItemQty11,
            this.stockKeepingItemId12DataGridViewTextBoxColumn,
            this.stockKeepingItemName12DataGridViewTextBoxColumn,
            this.StockKeepingItemQty12,
            this.modifiedDateDataGridViewTextBoxColumn,
            this.LineTotal,
            this.BoxStem});
            this.HarvestProcessingItemsDataGridView.Location = new System.Drawing.Point(10, 466);
            this.HarvestProcessingItemsDataGridView.MultiSelect = false;
            this.HarvestProcessingItemsDataGridView.Name = "HarvestProcessingItemsDataGridView";
            this.HarvestProcessingItemsDataGridView.ReadOnly = true;
            this.HarvestProcessingItemsDataGridView.RowHeadersWidth = 25;
            this.HarvestProcessingItemsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.HarvestProcessingItemsDataGridView.Size = new System.Drawing.Size(980, 226);
            this.HarvestProcessingItemsDataGridView.TabIndex = 44;
            // 
            // sequenceIdDataGridViewTextBoxColumn
            // 
            this.sequenceIdDataGridViewTextBoxColumn.DataPropertyName = "SequenceId";
            this.sequenceIdDataGridViewTextBoxColumn.HeaderText = "No.";
            this.sequenceIdDataGridViewTextBoxColumn.Name = "sequenceIdDataGridViewTextBoxColumn";
            this.sequenceIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.sequenceIdDataGridViewTextBoxColumn.Width = 40;
            // 
            // harvestProcessingIdDataGridViewTextBoxColumn
            // 
            this.harvestProcessingIdDataGridViewTextBoxColumn.DataPropertyName = "HarvestProcessingId";
            this.harvestProcessingIdDataGridViewTextBoxColumn.HeaderText = "HarvestProcessingId";
            this.harvestProcessingIdDataGridViewTextBoxColumn.Name = "harvestProcessingIdDataGridViewTextBoxColumn";
            this.harvestProcessingIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.harvestProcessingIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // plantationIdDataGridViewTextBoxColumn
            // 
            this.plantationIdDataGridViewTextBoxColumn.DataPropertyName = "PlantationId";
            this.plantationIdDataGridViewTextBoxColumn.HeaderText = "PlantationId";
            this.plantationIdDataGridViewTextBoxColumn.Name = "plantationIdDataGridViewTextBoxColumn";
            this.plantationIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.plantationIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // bananaEntityIdDataGridViewTextBoxColumn
            // 
            this.bananaEntityIdDataGridViewTextBoxColumn.DataPropertyName = "BananaEntityId";
            this.bananaEntityIdDataGridViewTextBoxColumn.HeaderText = "BananaEntityId";
            this.bananaEntityIdDataGridViewTextBoxColumn.Name = "bananaEntityIdDataGridViewTextBoxColumn";
            this.bananaEntityIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.bananaEntityIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // bananaEntityNameDataGridViewTextBoxColumn
            // 
            this.bananaEntityNameDataGridViewTextBoxColumn.DataPropertyName = "BananaEntityName";
            this.bananaEntityNameDataGridViewTextBoxColumn.HeaderText = "Banana entity";
            this.bananaEntityNameDataGridViewTextBoxColumn.Name = "bananaEntityNameDataGridViewTextBoxColumn";
            this.bananaEntityNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.bananaEntityNameDataGridViewTextBoxColumn.Width = 120;
            // 
            // productIdDataGridViewTextBoxColumn
            // 
            this.productIdDataGridViewTextBoxColumn.DataPropertyName = "ProductId";
            this.productIdDataGridViewTextBoxColumn.HeaderText = "ProductId";
            this.productIdDataGridViewTextBoxColumn.Name = "productIdDataGridViewTextBoxColumn";
            this.productIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.productIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // productNameDataGridViewTextBoxColumn
            // 
            this.productNameDataGridViewTextBoxColumn.DataPropertyName = "ProductName";
            this.productNameDataGridViewTextBoxColumn.HeaderText = "Product";
            this.productNameDataGridViewTextBoxColumn.Name = "productNameDataGridViewTextBoxColumn";
            this.productNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.productNameDataGridViewTextBoxColumn.Width = 120;
            // 
            // HarvestedQty
            // 
            this.HarvestedQty.DataPropertyName = "HarvestedQty";
            this.HarvestedQty.HeaderText = "Harvested";
            this.HarvestedQty.Name = "HarvestedQty";
            this.HarvestedQty.ReadOnly = true;
            this.HarvestedQty.Width = 65;
            // 
            // RejectedQty
            // 
            this.RejectedQty.DataPropertyName = "RejectedQty";
            this.RejectedQty.HeaderText = "Rejected";
            this.RejectedQty.Name = "RejectedQty";
            this.RejectedQty.ReadOnly = true;
            this.RejectedQty.Width = 65;
            // 
            // ProcessedQty
            // 
            this.ProcessedQty.HeaderText = "Processed";
            this.ProcessedQty.Name = "ProcessedQty";
            this.ProcessedQty.ReadOnly = true;
            this.ProcessedQty.Width = 65;
            // 
            // stockKeepingItemId1DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId1DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId1";
            this.stockKeepingItemId1DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId1";
            this.stockKeepingItemId1DataGridViewTextBoxColumn.Name = "stockKeepingItemId1DataGridViewTextBoxColumn";
            this.stockKeepingItemId1DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId1DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName1DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName1DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName1";
            this.stockKeepingItemName1DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName1";
            this.stockKeepingItemName1DataGridViewTextBoxColumn.Name = "stockKeepingItemName1DataGridViewTextBoxColumn";
            this.stockKeepingItemName1DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName1DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty1
            // 
            this.StockKeepingItemQty1.DataPropertyName = "StockKeepingItemQty1";
            this.StockKeepingItemQty1.HeaderText = "Qty 1";
            this.StockKeepingItemQty1.Name = "StockKeepingItemQty1";
            this.StockKeepingItemQty1.ReadOnly = true;
            this.StockKeepingItemQty1.Width = 45;
            // 
            // stockKeepingItemId2DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId2DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId2";
            this.stockKeepingItemId2DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId2";
            this.stockKeepingItemId2DataGridViewTextBoxColumn.Name = "stockKeepingItemId2DataGridViewTextBoxColumn";
            this.stockKeepingItemId2DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId2DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName2DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName2DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName2";
            this.stockKeepingItemName2DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName2";
            this.stockKeepingItemName2DataGridViewTextBoxColumn.Name = "stockKeepingItemName2DataGridViewTextBoxColumn";
            this.stockKeepingItemName2DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName2DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty2
            // 
            this.StockKeepingItemQty2.DataPropertyName = "StockKeepingItemQty2";
            this.StockKeepingItemQty2.HeaderText = "Qty 2";
            this.StockKeepingItemQty2.Name = "StockKeepingItemQty2";
            this.StockKeepingItemQty2.ReadOnly = true;
            this.StockKeepingItemQty2.Width = 45;
            // 
            // stockKeepingItemId3DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId3DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId3";
            this.stockKeepingItemId3DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId3";
            this.stockKeepingItemId3DataGridViewTextBoxColumn.Name = "stockKeepingItemId3DataGridViewTextBoxColumn";
            this.stockKeepingItemId3DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId3DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName3DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName3DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName3";
            this.stockKeepingItemName3DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName3";
            this.stockKeepingItemName3DataGridViewTextBoxColumn.Name = "stockKeepingItemName3DataGridViewTextBoxColumn";
            this.stockKeepingItemName3DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName3DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty3
            // 
            this.StockKeepingItemQty3.DataPropertyName = "StockKeepingItemQty3";
            this.StockKeepingItemQty3.HeaderText = "Qty 3";
            this.StockKeepingItemQty3.Name = "StockKeepingItemQty3";
            this.StockKeepingItemQty3.ReadOnly = true;
            this.StockKeepingItemQty3.Width = 45;
            // 
            // stockKeepingItemId4DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId4DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId4";
            this.stockKeepingItemId4DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId4";
            this.stockKeepingItemId4DataGridViewTextBoxColumn.Name = "stockKeepingItemId4DataGridViewTextBoxColumn";
            this.stockKeepingItemId4DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId4DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName4DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName4DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName4";
            this.stockKeepingItemName4DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName4";
            this.stockKeepingItemName4DataGridViewTextBoxColumn.Name = "stockKeepingItemName4DataGridViewTextBoxColumn";
            this.stockKeepingItemName4DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName4DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty4
            // 
            this.StockKeepingItemQty4.DataPropertyName = "StockKeepingItemQty4";
            this.StockKeepingItemQty4.HeaderText = "Qty 4";
            this.StockKeepingItemQty4.Name = "StockKeepingItemQty4";
            this.StockKeepingItemQty4.ReadOnly = true;
            this.StockKeepingItemQty4.Width = 45;
            // 
            // stockKeepingItemId5DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId5DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId5";
            this.stockKeepingItemId5DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId5";
            this.stockKeepingItemId5DataGridViewTextBoxColumn.Name = "stockKeepingItemId5DataGridViewTextBoxColumn";
            this.stockKeepingItemId5DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId5DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName5DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName5DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName5";
            this.stockKeepingItemName5DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName5";
            this.stockKeepingItemName5DataGridViewTextBoxColumn.Name = "stockKeepingItemName5DataGridViewTextBoxColumn";
            this.stockKeepingItemName5DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName5DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty5
            // 
            this.StockKeepingItemQty5.DataPropertyName = "StockKeepingItemQty5";
            this.StockKeepingItemQty5.HeaderText = "Qty 5";
            this.StockKeepingItemQty5.Name = "StockKeepingItemQty5";
            this.StockKeepingItemQty5.ReadOnly = true;
            this.StockKeepingItemQty5.Width = 45;
            // 
            // stockKeepingItemId6DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId6DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId6";
            this.stockKeepingItemId6DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId6";
            this.stockKeepingItemId6DataGridViewTextBoxColumn.Name = "stockKeepingItemId6DataGridViewTextBoxColumn";
            this.stockKeepingItemId6DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId6DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName6DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName6DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName6";
            this.stockKeepingItemName6DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName6";
            this.stockKeepingItemName6DataGridViewTextBoxColumn.Name = "stockKeepingItemName6DataGridViewTextBoxColumn";
            this.stockKeepingItemName6DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName6DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty6
            // 
            this.StockKeepingItemQty6.DataPropertyName = "StockKeepingItemQty6";
            this.StockKeepingItemQty6.HeaderText = "Qty 6";
            this.StockKeepingItemQty6.Name = "StockKeepingItemQty6";
            this.StockKeepingItemQty6.ReadOnly = true;
            this.StockKeepingItemQty6.Width = 45;
            // 
            // stockKeepingItemId7DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId7DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId7";
            this.stockKeepingItemId7DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId7";
            this.stockKeepingItemId7DataGridViewTextBoxColumn.Name = "stockKeepingItemId7DataGridViewTextBoxColumn";
            this.stockKeepingItemId7DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId7DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName7DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName7DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName7";
            this.stockKeepingItemName7DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName7";
            this.stockKeepingItemName7DataGridViewTextBoxColumn.Name = "stockKeepingItemName7DataGridViewTextBoxColumn";
            this.stockKeepingItemName7DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName7DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty7
            // 
            this.StockKeepingItemQty7.DataPropertyName = "StockKeepingItemQty7";
            this.StockKeepingItemQty7.HeaderText = "Qty 7";
            this.StockKeepingItemQty7.Name = "StockKeepingItemQty7";
            this.StockKeepingItemQty7.ReadOnly = true;
            this.StockKeepingItemQty7.Width = 45;
            // 
            // stockKeepingItemId8DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId8DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId8";
            this.stockKeepingItemId8DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId8";
            this.stockKeepingItemId8DataGridViewTextBoxColumn.Name = "stockKeepingItemId8DataGridViewTextBoxColumn";
            this.stockKeepingItemId8DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId8DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName8DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName8DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName8";
            this.stockKeepingItemName8DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName8";
            this.stockKeepingItemName8DataGridViewTextBoxColumn.Name = "stockKeepingItemName8DataGridViewTextBoxColumn";
            this.stockKeepingItemName8DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName8DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty8
            // 
            this.StockKeepingItemQty8.DataPropertyName = "StockKeepingItemQty8";
            this.StockKeepingItemQty8.HeaderText = "Qty 8";
            this.StockKeepingItemQty8.Name = "StockKeepingItemQty8";
            this.StockKeepingItemQty8.ReadOnly = true;
            this.StockKeepingItemQty8.Width = 45;
            // 
            // stockKeepingItemId9DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId9DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId9";
            this.stockKeepingItemId9DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId9";
            this.stockKeepingItemId9DataGridViewTextBoxColumn.Name = "stockKeepingItemId9DataGridViewTextBoxColumn";
            this.stockKeepingItemId9DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId9DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName9DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName9DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName9";
            this.stockKeepingItemName9DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName9";
            this.stockKeepingItemName9DataGridViewTextBoxColumn.Name = "stockKeepingItemName9DataGridViewTextBoxColumn";
            this.stockKeepingItemName9DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName9DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty9
            // 
            this.StockKeepingItemQty9.DataPropertyName = "StockKeepingItemQty9";
            this.StockKeepingItemQty9.HeaderText = "Qty 9";
            this.StockKeepingItemQty9.Name = "StockKeepingItemQty9";
            this.StockKeepingItemQty9.ReadOnly = true;
            this.StockKeepingItemQty9.Width = 45;
            // 
            // stockKeepingItemId10DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId10DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId10";
            this.stockKeepingItemId10DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId10";
            this.stockKeepingItemId10DataGridViewTextBoxColumn.Name = "stockKeepingItemId10DataGridViewTextBoxColumn";
            this.stockKeepingItemId10DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId10DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName10DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName10DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName10";
            this.stockKeepingItemName10DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName10";
            this.stockKeepingItemName10DataGridViewTextBoxColumn.Name = "stockKeepingItemName10DataGridViewTextBoxColumn";
            this.stockKeepingItemName10DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName10DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty10
            // 
            this.StockKeepingItemQty10.DataPropertyName = "StockKeepingItemQty10";
            this.StockKeepingItemQty10.HeaderText = "Qty 10";
            this.StockKeepingItemQty10.Name = "StockKeepingItemQty10";
            this.StockKeepingItemQty10.ReadOnly = true;
            this.StockKeepingItemQty10.Width = 45;
            // 
            // stockKeepingItemId11DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId11DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId11";
            this.stockKeepingItemId11DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId11";
            this.stockKeepingItemId11DataGridViewTextBoxColumn.Name = "stockKeepingItemId11DataGridViewTextBoxColumn";
            this.stockKeepingItemId11DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId11DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName11DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName11DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName11";
            this.stockKeepingItemName11DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName11";
            this.stockKeepingItemName11DataGridViewTextBoxColumn.Name = "stockKeepingItemName11DataGridViewTextBoxColumn";
            this.stockKeepingItemName11DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName11DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty11
            // 
            this.StockKeepingItemQty11.DataPropertyName = "StockKeepingItemQty11";
            this.StockKeepingItemQty11.HeaderText = "Qty 11";
            this.StockKeepingItemQty11.Name = "StockKeepingItemQty11";
            this.StockKeepingItemQty11.ReadOnly = true;
            this.StockKeepingItemQty11.Width = 45;
            // 
            // stockKeepingItemId12DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemId12DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemId12";
            this.stockKeepingItemId12DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemId12";
            this.stockKeepingItemId12DataGridViewTextBoxColumn.Name = "stockKeepingItemId12DataGridViewTextBoxColumn";
            this.stockKeepingItemId12DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemId12DataGridViewTextBoxColumn.Visible = false;
            // 
            // stockKeepingItemName12DataGridViewTextBoxColumn
            // 
            this.stockKeepingItemName12DataGridViewTextBoxColumn.DataPropertyName = "StockKeepingItemName12";
            this.stockKeepingItemName12DataGridViewTextBoxColumn.HeaderText = "StockKeepingItemName12";
            this.stockKeepingItemName12DataGridViewTextBoxColumn.Name = "stockKeepingItemName12DataGridViewTextBoxColumn";
            this.stockKeepingItemName12DataGridViewTextBoxColumn.ReadOnly = true;
            this.stockKeepingItemName12DataGridViewTextBoxColumn.Visible = false;
            // 
            // StockKeepingItemQty12
            // 
            this.StockKeepingItemQty12.DataPropertyName = "StockKeepingItemQty12";
            this.StockKeepingItemQty12.HeaderText = "Qty 12";
            this.StockKeepingItemQty12.Name = "StockKeepingItemQty12";
            this.StockKeepingItemQty12.ReadOnly = true;
            this.StockKeepingItemQty12.Width = 45;
            // 
            // modifiedDateDataGridViewTextBoxColumn
            // 
            this.modifiedDateDataGridViewTextBoxColumn.DataPropertyName = "ModifiedDate";
            this.modifiedDateDataGridViewTextBoxColumn.HeaderText = "ModifiedDate";
            this.modifiedDateDataGridViewTextBoxColumn.Name = "modifiedDateDataGridViewTextBoxColumn";
            this.modifiedDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.modifiedDateDataGridViewTextBoxColumn.Visible = false;
            // 
            // LineTotal
            // 
            this.LineTotal.HeaderText = "Boxes";
            this.LineTotal.Name = "LineTotal";
            this.LineTotal.ReadOnly = true;
            this.LineTotal.Width = 55;
            // 
            // BoxStem
            // 
            this.BoxStem.HeaderText = "Box/stem";
            this.BoxStem.Name = "BoxStem";
            this.BoxStem.ReadOnly = true;
            this.BoxStem.Width = 60;
            // 
            // LoaderPanel
            // 
            this.LoaderPanel.BackColor = System.Drawing.Color.White;
            this.LoaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoaderPanel.Controls.Add(this.LoaderLabel);
            this.LoaderPanel.Controls.Add(this.pictureBox1);
            this.LoaderPanel.Location = new System.Drawing.Point(350, 300);
            this.LoaderPanel.Name = "LoaderPanel";
            this.LoaderPanel.Size = new System.Drawing.Size(300, 80);
            this.LoaderPanel.TabIndex = 52;
            this.LoaderPanel.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // LoaderLabel
            // 
            this.LoaderLabel.Location = new System.Drawing.Point(70, 30);
            this.LoaderLabel.Name = "LoaderLabel";
            this.LoaderLabel.Size = new System.Drawing.Size(220, 20);
            this.LoaderLabel.TabIndex = 1;
            this.LoaderLabel.Text = "Loading data ...";
            // 
            // FooterLabel
            // 
            this.FooterLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FooterLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FooterLabel.Location = new System.Drawing.Point(0, 698);
            this.FooterLabel.Name = "FooterLabel";
            this.FooterLabel.Size = new System.Drawing.Size(1000, 22);
            this.FooterLabel.TabIndex = 53;
            this.FooterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MaintainHarvestProcessingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.LoaderPanel);
            this.Controls.Add(this.HarvestProcessingDateEdit);
            this.Controls.Add(this.harvestProcessingIdTextBox);
            this.Controls.Add(this.plantationNameTextBox);
            this.Controls.Add(this.bananaDocumentNameTextBox);
            this.Controls.Add(this.isVoidCheckBox);
            this.Controls.Add(this.PlantationStartTimeEdit);
            this.Controls.Add(this.PlantationEndTimeEdit);
            this.Controls.Add(this.ManCountTextBox);
            this.Controls.Add(this.StockKeepingItem1LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox1);
            this.Controls.Add(this.StockItemQty1TextBox);
            this.Controls.Add(this.StockItem1TotalTextBox);
            this.Controls.Add(this.StockKeepingItem2LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox2);
            this.Controls.Add(this.StockItemQty2TextBox);
            this.Controls.Add(this.StockItem2TotalTextBox);
            this.Controls.Add(this.StockKeepingItem3LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox3);
            this.Controls.Add(this.StockItemQty3TextBox);
            this.Controls.Add(this.StockItem3TotalTextBox);
            this.Controls.Add(this.StockKeepingItem4LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox4);
            this.Controls.Add(this.StockItemQty4TextBox);
            this.Controls.Add(this.StockItem4TotalTextBox);
            this.Controls.Add(this.StockKeepingItem5LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox5);
            this.Controls.Add(this.StockItemQty5TextBox);
            this.Controls.Add(this.StockItem5TotalTextBox);
            this.Controls.Add(this.StockKeepingItem6LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox6);
            this.Controls.Add(this.StockItemQty6TextBox);
            this.Controls.Add(this.StockItem6TotalTextBox);
            this.Controls.Add(this.StockKeepingItem7LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox7);
            this.Controls.Add(this.StockItemQty7TextBox);
            this.Controls.Add(this.StockItem7TotalTextBox);
            this.Controls.Add(this.StockKeepingItem8LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox8);
            this.Controls.Add(this.StockItemQty8TextBox);
            this.Controls.Add(this.StockItem8TotalTextBox);
            this.Controls.Add(this.StockKeepingItem9LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox9);
            this.Controls.Add(this.StockItemQty9TextBox);
            this.Controls.Add(this.StockItem9TotalTextBox);
            this.Controls.Add(this.StockKeepingItem10LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox10);
            this.Controls.Add(this.StockItemQty10TextBox);
            this.Controls.Add(this.StockItem10TotalTextBox);
            this.Controls.Add(this.StockKeepingItem11LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox11);
            this.Controls.Add(this.StockItemQty11TextBox);
            this.Controls.Add(this.StockItem11TotalTextBox);
            this.Controls.Add(this.StockKeepingItem12LookUpEdit);
            this.Controls.Add(this.NetPackWeightAvgTextBox12);
            this.Controls.Add(this.StockItemQty12TextBox);
            this.Controls.Add(this.StockItem12TotalTextBox);
            this.Controls.Add(this.BananaEntityLookUpEdit);
            this.Controls.Add(this.ProductLookUpEdit);
            this.Controls.Add(this.HarvestedQtyTextBox);
            this.Controls.Add(this.RejectedQtyTextBox);
            this.Controls.Add(this.LineEntryHintLabel);
            this.Controls.Add(this.TotalLabel);
            this.Controls.Add(this.HarvestedTotalTextBox);
            this.Controls.Add(this.RejectedTotalTextBox);
            this.Controls.Add(this.ProcessedTotalTextBox);
            this.Controls.Add(this.StockItemTotalTextBox);
            this.Controls.Add(this.BoxStemTotalTextBox);
            this.Controls.Add(this.HarvestProcessingDateLabel);
            this.Controls.Add(this.HarvestProcessingIdLabel);
            this.Controls.Add(this.PlantationNameLabel);
            this.Controls.Add(this.BananaDocumentNameLabel);
            this.Controls.Add(this.PlantationStartTimeLabel);
            this.Controls.Add(this.PlantationEndTimeLabel);
            this.Controls.Add(this.ManCountLabel);
            this.Controls.Add(this.StockItemNoHeaderLabel);
            this.Controls.Add(this.StockItemHeaderLabel);
            this.Controls.Add(this.NetPackWeightHeaderLabel);
            this.Controls.Add(this.StockItemQtyHeaderLabel);
            this.Controls.Add(this.StockItemTotalHeaderLabel);
            this.Controls.Add(this.BananaEntityLabel);
            this.Controls.Add(this.ProductLabel);
            this.Controls.Add(this.HarvestedQtyLabel);
            this.Controls.Add(this.RejectedQtyLabel);
            this.Controls.Add(this.HarvestedTotalLabel);
            this.Controls.Add(this.RejectedTotalLabel);
            this.Controls.Add(this.ProcessedTotalLabel);
            this.Controls.Add(this.StockItemTotalLabel);
            this.Controls.Add(this.BoxStemTotalLabel);
            this.Controls.Add(this.StockItemNo1Label);
            this.Controls.Add(this.StockItemNo2Label);
            this.Controls.Add(this.StockItemNo3Label);
            this.Controls.Add(this.StockItemNo4Label);
            this.Controls.Add(this.StockItemNo5Label);
            this.Controls.Add(this.StockItemNo6Label);
            this.Controls.Add(this.StockItemNo7Label);
            this.Controls.Add(this.StockItemNo8Label);
            this.Controls.Add(this.StockItemNo9Label);
            this.Controls.Add(this.StockItemNo10Label);
            this.Controls.Add(this.StockItemNo11Label);
            this.Controls.Add(this.StockItemNo12Label);
            this.Controls.Add(this.HarvestProcessingItemsDataGridView);
            this.Controls.Add(this.FooterLabel);
            this.Controls.Add(this.HarvestProcessingBindingNavigator);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ToolbarPanel);
            this.Name = "MaintainHarvestProcessingView";
            this.Text = "Harvest Processing";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestProcessingBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StockKeepingItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProductBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BananaEntityBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestProcessingBindingNavigator)).EndInit();
            this.HarvestProcessingBindingNavigator.ResumeLayout(false);
            this.HarvestProcessingBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestProcessingItemsDataGridView)).EndInit();
            this.LoaderPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Shows the lines of the record now in HarvestProcessingBindingSource. SetHarvestProcessing
        /// ends in a Reset, also when the same record comes back with lines added or removed, and
        /// the grid is then given that record's line list again. Mono's grid does not follow a
        /// DataMember of a BindingSource whose record is replaced, hence the direct list. Other
        /// changes, such as a bound field written back, leave the grid and its calculated cells as
        /// they are.
        /// </summary>
        private void HarvestProcessingBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType != System.ComponentModel.ListChangedType.Reset) return;
            var harvestProcessing = this.HarvestProcessingBindingSource.Current as ValviNor.Core.BananaManagement.HarvestProcessing.Dtos.HarvestProcessingDto;
            this.HarvestProcessingItemsDataGridView.DataSource = null;
            // The same list comes back after a line is removed; its position is brought inside it.
            if (harvestProcessing != null) ((System.Windows.Forms.CurrencyManager)this.BindingContext[harvestProcessing.HarvestProcessingItems]).Refresh();
            this.HarvestProcessingItemsDataGridView.DataSource = harvestProcessing?.HarvestProcessingItems;
        }

        /// <summary>
        /// Captions and the line entry hint; no code outside InitializeComponent touches them.
        /// </summary>
        private System.Windows.Forms.Label LineEntryHintLabel;
        private System.Windows.Forms.Label HarvestProcessingDateLabel;
        private System.Windows.Forms.Label HarvestProcessingIdLabel;
        private System.Windows.Forms.Label PlantationNameLabel;
        private System.Windows.Forms.Label BananaDocumentNameLabel;
        private System.Windows.Forms.Label PlantationStartTimeLabel;
        private System.Windows.Forms.Label PlantationEndTimeLabel;
        private System.Windows.Forms.Label ManCountLabel;
        private System.Windows.Forms.Label StockItemNoHeaderLabel;
        private System.Windows.Forms.Label StockItemHeaderLabel;
        private System.Windows.Forms.Label NetPackWeightHeaderLabel;
        private System.Windows.Forms.Label StockItemQtyHeaderLabel;
        private System.Windows.Forms.Label StockItemTotalHeaderLabel;
        private System.Windows.Forms.Label BananaEntityLabel;
        private System.Windows.Forms.Label ProductLabel;
        private System.Windows.Forms.Label HarvestedQtyLabel;
        private System.Windows.Forms.Label RejectedQtyLabel;
        private System.Windows.Forms.Label HarvestedTotalLabel;
        private System.Windows.Forms.Label RejectedTotalLabel;
        private System.Windows.Forms.Label ProcessedTotalLabel;
        private System.Windows.Forms.Label StockItemTotalLabel;
        private System.Windows.Forms.Label BoxStemTotalLabel;
        private System.Windows.Forms.Label StockItemNo1Label;
        private System.Windows.Forms.Label StockItemNo2Label;
        private System.Windows.Forms.Label StockItemNo3Label;
        private System.Windows.Forms.Label StockItemNo4Label;
        private System.Windows.Forms.Label StockItemNo5Label;
        private System.Windows.Forms.Label StockItemNo6Label;
        private System.Windows.Forms.Label StockItemNo7Label;
        private System.Windows.Forms.Label StockItemNo8Label;
        private System.Windows.Forms.Label StockItemNo9Label;
        private System.Windows.Forms.Label StockItemNo10Label;
        private System.Windows.Forms.Label StockItemNo11Label;
        private System.Windows.Forms.Label StockItemNo12Label;
    }
}
