namespace ValviNor.UI.BananaManagement.Harvesting.Views
{
    partial class MaintainHarvestingView
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out the controls that the other partial files declare and joins each of their handlers
        /// to its control. The form's own fields are declared in MaintainHarvestingView.cs; only
        /// the captions are declared here. Each binding writes to the record as its control
        /// changes, so a save never misses the field still being edited; a value that does not
        /// read as the field's type is left out, and an emptied nullable field writes null.
        /// FormattingEnabled and DataSourceNullValue are set after each binding is made, since
        /// Mono's Binding ignores the constructor's formattingEnabled and writes DBNull by
        /// default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ClosetoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.NewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SaveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ListToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PinToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.DateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VarietyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HarvestingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.HarvestingItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.VarietyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BananaEntityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ActivityBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.OperatorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.EquipmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.TrailerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.PlantationTeamBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.HarvestingBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.harvestingApiResourceBindingNavigatorSaveItem = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.LoaderPanel = new System.Windows.Forms.Panel();
            this.Headerlabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TotalLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LoaderLabel = new System.Windows.Forms.Label();
            this.harvestingDateLabel = new System.Windows.Forms.Label();
            this.harvestingIdLabel = new System.Windows.Forms.Label();
            this.plantationNameLabel = new System.Windows.Forms.Label();
            this.bananaDocumentNameLabel = new System.Windows.Forms.Label();
            this.varietyLabel = new System.Windows.Forms.Label();
            this.tripIdLabel = new System.Windows.Forms.Label();
            this.teamLabel = new System.Windows.Forms.Label();
            this.tripNoLabel = new System.Windows.Forms.Label();
            this.equipmentLabel = new System.Windows.Forms.Label();
            this.trailerLabel = new System.Windows.Forms.Label();
            this.manCountLabel = new System.Windows.Forms.Label();
            this.formalinQtyLabel = new System.Windows.Forms.Label();
            this.dowecideQtyLabel = new System.Windows.Forms.Label();
            this.plantationOutLabel = new System.Windows.Forms.Label();
            this.farmInLabel = new System.Windows.Forms.Label();
            this.firstPadLoadLabel = new System.Windows.Forms.Label();
            this.lastPadLoadLabel = new System.Windows.Forms.Label();
            this.farmOutLabel = new System.Windows.Forms.Label();
            this.plantationInLabel = new System.Windows.Forms.Label();
            this.firstPadUnloadLabel = new System.Windows.Forms.Label();
            this.lastPadUnloadLabel = new System.Windows.Forms.Label();
            this.breakTimeStartLabel = new System.Windows.Forms.Label();
            this.breakTimeEndLabel = new System.Windows.Forms.Label();
            this.breakDownStartLabel = new System.Windows.Forms.Label();
            this.breakDownEndLabel = new System.Windows.Forms.Label();
            this.otherAdjustmentStartLabel = new System.Windows.Forms.Label();
            this.otherAdjustmentEndLabel = new System.Windows.Forms.Label();
            this.timeInLabel = new System.Windows.Forms.Label();
            this.activityLabel = new System.Windows.Forms.Label();
            this.guardInLabel = new System.Windows.Forms.Label();
            this.guardOutLabel = new System.Windows.Forms.Label();
            this.memoLabel = new System.Windows.Forms.Label();
            this.operatorLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.HarvestingDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.harvestingIdTextBox = new System.Windows.Forms.TextBox();
            this.plantationNameTextBox = new System.Windows.Forms.TextBox();
            this.bananaDocumentNameTextBox = new System.Windows.Forms.TextBox();
            this.VarietyLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tripIdTextBox = new System.Windows.Forms.TextBox();
            this.BananaEntityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.Age16TextBox = new System.Windows.Forms.TextBox();
            this.Age15TextBox = new System.Windows.Forms.TextBox();
            this.Age14TextBox = new System.Windows.Forms.TextBox();
            this.Age13TextBox = new System.Windows.Forms.TextBox();
            this.Age12TextBox = new System.Windows.Forms.TextBox();
            this.Age11TextBox = new System.Windows.Forms.TextBox();
            this.Age10TextBox = new System.Windows.Forms.TextBox();
            this.Age9TextBox = new System.Windows.Forms.TextBox();
            this.Age8TextBox = new System.Windows.Forms.TextBox();
            this.Age7TextBox = new System.Windows.Forms.TextBox();
            this.NoTagTextBox = new System.Windows.Forms.TextBox();
            this.RejectedTextBox = new System.Windows.Forms.TextBox();
            this.Age16TotalTextBox = new System.Windows.Forms.TextBox();
            this.Age15TotalTextBox = new System.Windows.Forms.TextBox();
            this.Age14TotalTextBox = new System.Windows.Forms.TextBox();
            this.Age13TotalTextBox = new System.Windows.Forms.TextBox();
            this.Age12TotalTextBox = new System.Windows.Forms.TextBox();
            this.Age11TotalTextBox = new System.Windows.Forms.TextBox();
            this.Age10TotalTextBox = new System.Windows.Forms.TextBox();
            this.Age9TotalTextBox = new System.Windows.Forms.TextBox();
            this.Age8TotalTextBox = new System.Windows.Forms.TextBox();
            this.Age7TotalTextBox = new System.Windows.Forms.TextBox();
            this.NoTagTotalTextBox = new System.Windows.Forms.TextBox();
            this.RejectedTotalTextBox = new System.Windows.Forms.TextBox();
            this.TotalBunchTextBox = new System.Windows.Forms.TextBox();
            this.TeamLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tripNoTextBox = new System.Windows.Forms.TextBox();
            this.EquipmentLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.TrailerLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.manCountTextBox = new System.Windows.Forms.TextBox();
            this.formalinQtyTextBox = new System.Windows.Forms.TextBox();
            this.dowecideQtyTextBox = new System.Windows.Forms.TextBox();
            this.plantationOutTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.farmInTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.firstPadLoadTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.lastPadLoadTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.farmOutTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.plantationInTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.firstPadUnloadTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.lastPadUnloadTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.breakTimeStartTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.breakTimeEndTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.breakDownStartTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.breakDownEndTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.otherAdjustmentStartTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.otherAdjustmentEndTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.TimeInTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.ActivityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.GuardInTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.GuardOutTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.MemoTextBox = new System.Windows.Forms.TextBox();
            this.OperatorLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.HarvestingItemsDataGridView = new System.Windows.Forms.DataGridView();
            this.SequenceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BananaEntityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BananaEntityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age16Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age15Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age14Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age13Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age12Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age11Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age10Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age9Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age8Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Age7Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoTagQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RejectedQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YearBag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WeekBag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingBindingNavigator)).BeginInit();
            this.HarvestingBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VarietyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BananaEntityBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivityBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EquipmentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrailerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlantationTeamBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingItemsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.LoaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ClosetoolStripButton,
            this.NewToolStripButton,
            this.SaveToolStripButton,
            this.ListToolStripButton,
            this.DeleteToolStripButton,
            this.PinToolStripDropDownButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1200, 38);
            this.toolStrip1.TabIndex = 40;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // ClosetoolStripButton
            // 
            this.ClosetoolStripButton.Image = global::ValviNor.UI.Properties.Resources.button_cancel;
            this.ClosetoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ClosetoolStripButton.Name = "ClosetoolStripButton";
            this.ClosetoolStripButton.Size = new System.Drawing.Size(44, 35);
            this.ClosetoolStripButton.Text = "Close";
            this.ClosetoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ClosetoolStripButton.Click += new System.EventHandler(this.ClosetoolStripButton_Click);
            // 
            // NewToolStripButton
            // 
            this.NewToolStripButton.Image = global::ValviNor.UI.Properties.Resources.filenew;
            this.NewToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewToolStripButton.Name = "NewToolStripButton";
            this.NewToolStripButton.Size = new System.Drawing.Size(44, 35);
            this.NewToolStripButton.Text = "New";
            this.NewToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.NewToolStripButton.Click += new System.EventHandler(this.NewToolStripButton_Click);
            // 
            // SaveToolStripButton
            // 
            this.SaveToolStripButton.Image = global::ValviNor.UI.Properties.Resources._3floppy_unmount;
            this.SaveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveToolStripButton.Name = "SaveToolStripButton";
            this.SaveToolStripButton.Size = new System.Drawing.Size(44, 35);
            this.SaveToolStripButton.Text = "Save";
            this.SaveToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SaveToolStripButton.Click += new System.EventHandler(this.SaveToolStripButton_Click);
            // 
            // ListToolStripButton
            // 
            this.ListToolStripButton.Image = global::ValviNor.UI.Properties.Resources._7;
            this.ListToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ListToolStripButton.Name = "ListToolStripButton";
            this.ListToolStripButton.Size = new System.Drawing.Size(44, 35);
            this.ListToolStripButton.Text = "List";
            this.ListToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ListToolStripButton.Click += new System.EventHandler(this.ListToolStripButton_Click);
            // 
            // DeleteToolStripButton
            // 
            this.DeleteToolStripButton.Image = global::ValviNor.UI.Properties.Resources.MERCURY_TRASH__EMPTY_;
            this.DeleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteToolStripButton.Name = "DeleteToolStripButton";
            this.DeleteToolStripButton.Size = new System.Drawing.Size(44, 35);
            this.DeleteToolStripButton.Text = "Delete";
            this.DeleteToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DeleteToolStripButton.Click += new System.EventHandler(this.DeleteToolStripButton_Click);
            // 
            // PinToolStripDropDownButton
            // 
            this.PinToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DateToolStripMenuItem,
            this.VarietyToolStripMenuItem});
            this.PinToolStripDropDownButton.Image = global::ValviNor.UI.Properties.Resources.pin;
            this.PinToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PinToolStripDropDownButton.Name = "PinToolStripDropDownButton";
            this.PinToolStripDropDownButton.Size = new System.Drawing.Size(37, 35);
            this.PinToolStripDropDownButton.Text = "Pin";
            this.PinToolStripDropDownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // DateToolStripMenuItem
            // 
            this.DateToolStripMenuItem.CheckOnClick = true;
            this.DateToolStripMenuItem.Name = "DateToolStripMenuItem";
            this.DateToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.DateToolStripMenuItem.Text = "Date";
            this.DateToolStripMenuItem.Click += new System.EventHandler(this.DateToolStripMenuItem_Click);
            // 
            // VarietyToolStripMenuItem
            // 
            this.VarietyToolStripMenuItem.CheckOnClick = true;
            this.VarietyToolStripMenuItem.Name = "VarietyToolStripMenuItem";
            this.VarietyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.VarietyToolStripMenuItem.Text = "Variety";
            this.VarietyToolStripMenuItem.Click += new System.EventHandler(this.VarietyToolStripMenuItem_Click);
            // 
            // HarvestingBindingSource
            // 
            this.HarvestingBindingSource.DataSource = typeof(ValviNor.Core.BananaManagement.Harvesting.Dtos.HarvestingDto);
            this.HarvestingBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.HarvestingBindingSource_ListChanged);
            // 
            // HarvestingItemsBindingSource
            // 
            this.HarvestingItemsBindingSource.DataSource = typeof(ValviNor.Core.BananaManagement.Harvesting.Dtos.HarvestingItemDto);
            // 
            // VarietyBindingSource
            // 
            this.VarietyBindingSource.DataSource = typeof(ValviNor.Core.BananaManagement.Dtos.VarietyDto);
            // 
            // BananaEntityBindingSource
            // 
            this.BananaEntityBindingSource.DataSource = typeof(ValviNor.Core.BananaManagement.Dtos.PlantationScopeItemDto);
            // 
            // ActivityBindingSource
            // 
            this.ActivityBindingSource.DataSource = typeof(ValviNor.Core.BananaManagement.Dtos.ActivityDto);
            // 
            // OperatorBindingSource
            // 
            this.OperatorBindingSource.DataSource = typeof(ValviNor.Core.LogisticsManagement.Dtos.OperatorDto);
            // 
            // EquipmentBindingSource
            // 
            this.EquipmentBindingSource.DataSource = typeof(ValviNor.Core.LogisticsManagement.Dtos.TransportationEquipmentDto);
            // 
            // TrailerBindingSource
            // 
            this.TrailerBindingSource.DataSource = typeof(ValviNor.Core.LogisticsManagement.Dtos.TrailerDto);
            // 
            // PlantationTeamBindingSource
            // 
            this.PlantationTeamBindingSource.DataSource = typeof(ValviNor.Core.BananaManagement.Dtos.PlantationTeamDto);
            // 
            // HarvestingBindingNavigator
            // 
            this.HarvestingBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.HarvestingBindingNavigator.BindingSource = this.HarvestingBindingSource;
            this.HarvestingBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.HarvestingBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.HarvestingBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.harvestingApiResourceBindingNavigatorSaveItem});
            this.HarvestingBindingNavigator.Location = new System.Drawing.Point(0, 38);
            this.HarvestingBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.HarvestingBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.HarvestingBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.HarvestingBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.HarvestingBindingNavigator.Name = "HarvestingBindingNavigator";
            this.HarvestingBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.HarvestingBindingNavigator.Size = new System.Drawing.Size(1200, 25);
            this.HarvestingBindingNavigator.TabIndex = 41;
            this.HarvestingBindingNavigator.Visible = false;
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
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Text = "Position";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Text = "of {0}";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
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
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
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
            // harvestingApiResourceBindingNavigatorSaveItem
            // 
            this.harvestingApiResourceBindingNavigatorSaveItem.Name = "harvestingApiResourceBindingNavigatorSaveItem";
            this.harvestingApiResourceBindingNavigatorSaveItem.Text = "Save Data";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.Headerlabel);
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 40);
            this.panel1.TabIndex = 30;
            // 
            // Headerlabel
            // 
            this.Headerlabel.AutoSize = true;
            this.Headerlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.Headerlabel.ForeColor = System.Drawing.Color.White;
            this.Headerlabel.Location = new System.Drawing.Point(10, 8);
            this.Headerlabel.Name = "Headerlabel";
            this.Headerlabel.Text = "Harvesting";
            // 
            // harvestingDateLabel
            // 
            this.harvestingDateLabel.AutoSize = true;
            this.harvestingDateLabel.Location = new System.Drawing.Point(12, 95);
            this.harvestingDateLabel.Name = "harvestingDateLabel";
            this.harvestingDateLabel.Text = "Date";
            // 
            // HarvestingDateEdit
            // 
            this.HarvestingDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "HarvestingDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HarvestingDateEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.HarvestingDateEdit.Location = new System.Drawing.Point(90, 92);
            this.HarvestingDateEdit.Name = "HarvestingDateEdit";
            this.HarvestingDateEdit.Size = new System.Drawing.Size(110, 20);
            this.HarvestingDateEdit.TabIndex = 0;
            this.HarvestingDateEdit.EditValueChanged += new System.EventHandler(this.HarvestingDateEdit_EditValueChanged);
            this.HarvestingDateEdit.Enter += new System.EventHandler(this.HarvestingDateEdit_Enter);
            this.HarvestingDateEdit.Leave += new System.EventHandler(this.HarvestingDateEdit_Leave);
            // 
            // harvestingIdLabel
            // 
            this.harvestingIdLabel.AutoSize = true;
            this.harvestingIdLabel.Location = new System.Drawing.Point(215, 95);
            this.harvestingIdLabel.Name = "harvestingIdLabel";
            this.harvestingIdLabel.Text = "Harvesting no.";
            // 
            // harvestingIdTextBox
            // 
            this.harvestingIdTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestingBindingSource, "HarvestingId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.harvestingIdTextBox.DataBindings["Text"].FormattingEnabled = true;
            this.harvestingIdTextBox.Location = new System.Drawing.Point(305, 92);
            this.harvestingIdTextBox.Name = "harvestingIdTextBox";
            this.harvestingIdTextBox.ReadOnly = true;
            this.harvestingIdTextBox.Size = new System.Drawing.Size(80, 20);
            this.harvestingIdTextBox.TabIndex = 26;
            this.harvestingIdTextBox.TabStop = false;
            // 
            // plantationNameLabel
            // 
            this.plantationNameLabel.AutoSize = true;
            this.plantationNameLabel.Location = new System.Drawing.Point(400, 95);
            this.plantationNameLabel.Name = "plantationNameLabel";
            this.plantationNameLabel.Text = "Plantation";
            // 
            // plantationNameTextBox
            // 
            this.plantationNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestingBindingSource, "PlantationName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.plantationNameTextBox.DataBindings["Text"].FormattingEnabled = true;
            this.plantationNameTextBox.Location = new System.Drawing.Point(470, 92);
            this.plantationNameTextBox.Name = "plantationNameTextBox";
            this.plantationNameTextBox.ReadOnly = true;
            this.plantationNameTextBox.Size = new System.Drawing.Size(180, 20);
            this.plantationNameTextBox.TabIndex = 27;
            this.plantationNameTextBox.TabStop = false;
            // 
            // bananaDocumentNameLabel
            // 
            this.bananaDocumentNameLabel.AutoSize = true;
            this.bananaDocumentNameLabel.Location = new System.Drawing.Point(665, 95);
            this.bananaDocumentNameLabel.Name = "bananaDocumentNameLabel";
            this.bananaDocumentNameLabel.Text = "Document";
            // 
            // bananaDocumentNameTextBox
            // 
            this.bananaDocumentNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestingBindingSource, "BananaDocumentName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.bananaDocumentNameTextBox.DataBindings["Text"].FormattingEnabled = true;
            this.bananaDocumentNameTextBox.Location = new System.Drawing.Point(735, 92);
            this.bananaDocumentNameTextBox.Name = "bananaDocumentNameTextBox";
            this.bananaDocumentNameTextBox.ReadOnly = true;
            this.bananaDocumentNameTextBox.Size = new System.Drawing.Size(217, 20);
            this.bananaDocumentNameTextBox.TabIndex = 28;
            this.bananaDocumentNameTextBox.TabStop = false;
            // 
            // varietyLabel
            // 
            this.varietyLabel.AutoSize = true;
            this.varietyLabel.Location = new System.Drawing.Point(12, 123);
            this.varietyLabel.Name = "varietyLabel";
            this.varietyLabel.Text = "Variety";
            // 
            // VarietyLookUpEdit
            // 
            this.VarietyLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "VarietyId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.VarietyLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.VarietyLookUpEdit.Location = new System.Drawing.Point(90, 120);
            this.VarietyLookUpEdit.Name = "VarietyLookUpEdit";
            this.VarietyLookUpEdit.Properties.DataSource = this.VarietyBindingSource;
            this.VarietyLookUpEdit.Properties.DisplayMember = "Name";
            this.VarietyLookUpEdit.Properties.ValueMember = "VarietyId";
            this.VarietyLookUpEdit.Size = new System.Drawing.Size(110, 20);
            this.VarietyLookUpEdit.TabIndex = 1;
            this.VarietyLookUpEdit.Enter += new System.EventHandler(this.VarietyLookUpEdit_Enter);
            this.VarietyLookUpEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VarietyLookUpEdit_KeyPress);
            this.VarietyLookUpEdit.Leave += new System.EventHandler(this.VarietyLookUpEdit_Leave);
            this.VarietyLookUpEdit.TextChanged += new System.EventHandler(this.VarietyLookUpEdit_TextChanged);
            // 
            // tripIdLabel
            // 
            this.tripIdLabel.AutoSize = true;
            this.tripIdLabel.Location = new System.Drawing.Point(215, 123);
            this.tripIdLabel.Name = "tripIdLabel";
            this.tripIdLabel.Text = "Trip id";
            // 
            // tripIdTextBox
            // 
            this.tripIdTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestingBindingSource, "TripId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tripIdTextBox.DataBindings["Text"].FormattingEnabled = true;
            this.tripIdTextBox.Location = new System.Drawing.Point(305, 120);
            this.tripIdTextBox.Name = "tripIdTextBox";
            this.tripIdTextBox.Size = new System.Drawing.Size(80, 20);
            this.tripIdTextBox.TabIndex = 2;
            this.tripIdTextBox.Enter += new System.EventHandler(this.tripIdTextBox_Enter);
            this.tripIdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tripIdTextBox_KeyDown);
            this.tripIdTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tripIdTextBox_KeyPress);
            this.tripIdTextBox.Leave += new System.EventHandler(this.tripIdTextBox_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(965, 95);
            this.label4.Name = "label4";
            this.label4.Text = "Trip";
            // 
            // teamLabel
            // 
            this.teamLabel.AutoSize = true;
            this.teamLabel.Location = new System.Drawing.Point(965, 123);
            this.teamLabel.Name = "teamLabel";
            this.teamLabel.Text = "Team";
            // 
            // TeamLookUpEdit
            // 
            this.TeamLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "TeamId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TeamLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.TeamLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.TeamLookUpEdit.Location = new System.Drawing.Point(1050, 120);
            this.TeamLookUpEdit.Name = "TeamLookUpEdit";
            this.TeamLookUpEdit.Properties.DataSource = this.PlantationTeamBindingSource;
            this.TeamLookUpEdit.Properties.DisplayMember = "TeamName";
            this.TeamLookUpEdit.Properties.ValueMember = "TeamId";
            this.TeamLookUpEdit.Size = new System.Drawing.Size(140, 20);
            this.TeamLookUpEdit.TabIndex = 16;
            this.TeamLookUpEdit.Enter += new System.EventHandler(this.TeamLookUpEdit_Enter);
            this.TeamLookUpEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TeamLookUpEdit_KeyPress);
            this.TeamLookUpEdit.Leave += new System.EventHandler(this.TeamLookUpEdit_Leave);
            // 
            // tripNoLabel
            // 
            this.tripNoLabel.AutoSize = true;
            this.tripNoLabel.Location = new System.Drawing.Point(965, 150);
            this.tripNoLabel.Name = "tripNoLabel";
            this.tripNoLabel.Text = "Trip no";
            // 
            // tripNoTextBox
            // 
            this.tripNoTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestingBindingSource, "TripNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tripNoTextBox.DataBindings["Text"].FormattingEnabled = true;
            this.tripNoTextBox.DataBindings["Text"].DataSourceNullValue = null;
            this.tripNoTextBox.Location = new System.Drawing.Point(1050, 147);
            this.tripNoTextBox.Name = "tripNoTextBox";
            this.tripNoTextBox.Size = new System.Drawing.Size(140, 20);
            this.tripNoTextBox.TabIndex = 17;
            this.tripNoTextBox.Enter += new System.EventHandler(this.tripNoTextBox_Enter);
            this.tripNoTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tripNoTextBox_KeyDown);
            this.tripNoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tripNoTextBox_KeyPress);
            this.tripNoTextBox.Leave += new System.EventHandler(this.tripNoTextBox_Leave);
            // 
            // equipmentLabel
            // 
            this.equipmentLabel.AutoSize = true;
            this.equipmentLabel.Location = new System.Drawing.Point(965, 177);
            this.equipmentLabel.Name = "equipmentLabel";
            this.equipmentLabel.Text = "Equipment";
            // 
            // EquipmentLookUpEdit
            // 
            this.EquipmentLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "EquipmentId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.EquipmentLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.EquipmentLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.EquipmentLookUpEdit.Location = new System.Drawing.Point(1050, 174);
            this.EquipmentLookUpEdit.Name = "EquipmentLookUpEdit";
            this.EquipmentLookUpEdit.Properties.DataSource = this.EquipmentBindingSource;
            this.EquipmentLookUpEdit.Properties.DisplayMember = "Name";
            this.EquipmentLookUpEdit.Properties.ValueMember = "EquipmentId";
            this.EquipmentLookUpEdit.Size = new System.Drawing.Size(140, 20);
            this.EquipmentLookUpEdit.TabIndex = 18;
            this.EquipmentLookUpEdit.Enter += new System.EventHandler(this.EquipmentLookUpEdit_Enter);
            this.EquipmentLookUpEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EquipmentLookUpEdit_KeyPress);
            this.EquipmentLookUpEdit.Leave += new System.EventHandler(this.EquipmentLookUpEdit_Leave);
            // 
            // trailerLabel
            // 
            this.trailerLabel.AutoSize = true;
            this.trailerLabel.Location = new System.Drawing.Point(965, 204);
            this.trailerLabel.Name = "trailerLabel";
            this.trailerLabel.Text = "Trailer";
            // 
            // TrailerLookUpEdit
            // 
            this.TrailerLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "TrailerId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TrailerLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.TrailerLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.TrailerLookUpEdit.Location = new System.Drawing.Point(1050, 201);
            this.TrailerLookUpEdit.Name = "TrailerLookUpEdit";
            this.TrailerLookUpEdit.Properties.DataSource = this.TrailerBindingSource;
            this.TrailerLookUpEdit.Properties.DisplayMember = "Name";
            this.TrailerLookUpEdit.Properties.ValueMember = "TrailerId";
            this.TrailerLookUpEdit.Size = new System.Drawing.Size(140, 20);
            this.TrailerLookUpEdit.TabIndex = 19;
            this.TrailerLookUpEdit.Enter += new System.EventHandler(this.TrailerLookUpEdit_Enter);
            this.TrailerLookUpEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TrailerLookUpEdit_KeyPress);
            this.TrailerLookUpEdit.Leave += new System.EventHandler(this.TrailerLookUpEdit_Leave);
            // 
            // manCountLabel
            // 
            this.manCountLabel.AutoSize = true;
            this.manCountLabel.Location = new System.Drawing.Point(965, 231);
            this.manCountLabel.Name = "manCountLabel";
            this.manCountLabel.Text = "Man count";
            // 
            // manCountTextBox
            // 
            this.manCountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestingBindingSource, "ManCount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.manCountTextBox.DataBindings["Text"].FormattingEnabled = true;
            this.manCountTextBox.Location = new System.Drawing.Point(1050, 228);
            this.manCountTextBox.Name = "manCountTextBox";
            this.manCountTextBox.Size = new System.Drawing.Size(140, 20);
            this.manCountTextBox.TabIndex = 20;
            this.manCountTextBox.Enter += new System.EventHandler(this.manCountTextBox_Enter);
            this.manCountTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.manCountTextBox_KeyDown);
            this.manCountTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.manCountTextBox_KeyPress);
            this.manCountTextBox.Leave += new System.EventHandler(this.manCountTextBox_Leave);
            // 
            // formalinQtyLabel
            // 
            this.formalinQtyLabel.AutoSize = true;
            this.formalinQtyLabel.Location = new System.Drawing.Point(965, 258);
            this.formalinQtyLabel.Name = "formalinQtyLabel";
            this.formalinQtyLabel.Text = "Formalin";
            // 
            // formalinQtyTextBox
            // 
            this.formalinQtyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestingBindingSource, "FormalinQty", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.formalinQtyTextBox.DataBindings["Text"].FormattingEnabled = true;
            this.formalinQtyTextBox.Location = new System.Drawing.Point(1050, 255);
            this.formalinQtyTextBox.Name = "formalinQtyTextBox";
            this.formalinQtyTextBox.Size = new System.Drawing.Size(140, 20);
            this.formalinQtyTextBox.TabIndex = 21;
            this.formalinQtyTextBox.Enter += new System.EventHandler(this.formalinQtyTextBox_Enter);
            this.formalinQtyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formalinQtyTextBox_KeyDown);
            this.formalinQtyTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.formalinQtyTextBox_KeyPress);
            this.formalinQtyTextBox.Leave += new System.EventHandler(this.formalinQtyTextBox_Leave);
            // 
            // dowecideQtyLabel
            // 
            this.dowecideQtyLabel.AutoSize = true;
            this.dowecideQtyLabel.Location = new System.Drawing.Point(965, 285);
            this.dowecideQtyLabel.Name = "dowecideQtyLabel";
            this.dowecideQtyLabel.Text = "Dowecide";
            // 
            // dowecideQtyTextBox
            // 
            this.dowecideQtyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestingBindingSource, "DowecideQty", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dowecideQtyTextBox.DataBindings["Text"].FormattingEnabled = true;
            this.dowecideQtyTextBox.Location = new System.Drawing.Point(1050, 282);
            this.dowecideQtyTextBox.Name = "dowecideQtyTextBox";
            this.dowecideQtyTextBox.Size = new System.Drawing.Size(140, 20);
            this.dowecideQtyTextBox.TabIndex = 22;
            this.dowecideQtyTextBox.Enter += new System.EventHandler(this.dowecideQtyTextBox_Enter);
            this.dowecideQtyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dowecideQtyTextBox_KeyDown);
            this.dowecideQtyTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dowecideQtyTextBox_KeyPress);
            this.dowecideQtyTextBox.Leave += new System.EventHandler(this.dowecideQtyTextBox_Leave);
            // 
            // HarvestingItemsDataGridView
            // 
            this.HarvestingItemsDataGridView.AllowUserToAddRows = false;
            this.HarvestingItemsDataGridView.AllowUserToDeleteRows = false;
            this.HarvestingItemsDataGridView.AutoGenerateColumns = false;
            this.HarvestingItemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.HarvestingItemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.HarvestingItemsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SequenceId,
            this.dataGridViewTextBoxColumn1,
            this.BananaEntityId,
            this.BananaEntityName,
            this.Age16Qty,
            this.Age15Qty,
            this.Age14Qty,
            this.Age13Qty,
            this.Age12Qty,
            this.Age11Qty,
            this.Age10Qty,
            this.Age9Qty,
            this.Age8Qty,
            this.Age7Qty,
            this.NoTagQty,
            this.RejectedQty,
            this.YearBag,
            this.WeekBag,
            this.dataGridViewTextBoxColumn3,
            this.LineTotal});
            this.HarvestingItemsDataGridView.DataSource = this.HarvestingItemsBindingSource;
            this.HarvestingItemsDataGridView.Location = new System.Drawing.Point(12, 150);
            this.HarvestingItemsDataGridView.Name = "HarvestingItemsDataGridView";
            this.HarvestingItemsDataGridView.RowHeadersVisible = false;
            this.HarvestingItemsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.HarvestingItemsDataGridView.Size = new System.Drawing.Size(940, 230);
            this.HarvestingItemsDataGridView.TabIndex = 24;
            this.HarvestingItemsDataGridView.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.HarvestingItemsDataGridView_CellValidated);
            this.HarvestingItemsDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HarvestingItemsDataGridView_KeyDown);
            // 
            // SequenceId
            // 
            this.SequenceId.DataPropertyName = "SequenceId";
            this.SequenceId.HeaderText = "No.";
            this.SequenceId.Name = "SequenceId";
            this.SequenceId.ReadOnly = true;
            this.SequenceId.FillWeight = 40F;
            this.SequenceId.Width = 40;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "HarvestingId";
            this.dataGridViewTextBoxColumn1.HeaderText = "Harvesting id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // BananaEntityId
            // 
            this.BananaEntityId.DataPropertyName = "BananaEntityId";
            this.BananaEntityId.HeaderText = "Entity id";
            this.BananaEntityId.Name = "BananaEntityId";
            this.BananaEntityId.Visible = false;
            this.BananaEntityId.Width = 60;
            // 
            // BananaEntityName
            // 
            this.BananaEntityName.DataPropertyName = "BananaEntityName";
            this.BananaEntityName.HeaderText = "Banana entity";
            this.BananaEntityName.Name = "BananaEntityName";
            this.BananaEntityName.ReadOnly = true;
            this.BananaEntityName.FillWeight = 200F;
            this.BananaEntityName.Width = 200;
            // 
            // Age16Qty
            // 
            this.Age16Qty.DataPropertyName = "Age16Qty";
            this.Age16Qty.HeaderText = "Age 16";
            this.Age16Qty.Name = "Age16Qty";
            this.Age16Qty.FillWeight = 50F;
            this.Age16Qty.Width = 50;
            // 
            // Age15Qty
            // 
            this.Age15Qty.DataPropertyName = "Age15Qty";
            this.Age15Qty.HeaderText = "Age 15";
            this.Age15Qty.Name = "Age15Qty";
            this.Age15Qty.FillWeight = 50F;
            this.Age15Qty.Width = 50;
            // 
            // Age14Qty
            // 
            this.Age14Qty.DataPropertyName = "Age14Qty";
            this.Age14Qty.HeaderText = "Age 14";
            this.Age14Qty.Name = "Age14Qty";
            this.Age14Qty.FillWeight = 50F;
            this.Age14Qty.Width = 50;
            // 
            // Age13Qty
            // 
            this.Age13Qty.DataPropertyName = "Age13Qty";
            this.Age13Qty.HeaderText = "Age 13";
            this.Age13Qty.Name = "Age13Qty";
            this.Age13Qty.FillWeight = 50F;
            this.Age13Qty.Width = 50;
            // 
            // Age12Qty
            // 
            this.Age12Qty.DataPropertyName = "Age12Qty";
            this.Age12Qty.HeaderText = "Age 12";
            this.Age12Qty.Name = "Age12Qty";
            this.Age12Qty.FillWeight = 50F;
            this.Age12Qty.Width = 50;
            // 
            // Age11Qty
            // 
            this.Age11Qty.DataPropertyName = "Age11Qty";
            this.Age11Qty.HeaderText = "Age 11";
            this.Age11Qty.Name = "Age11Qty";
            this.Age11Qty.FillWeight = 50F;
            this.Age11Qty.Width = 50;
            // 
            // Age10Qty
            // 
            this.Age10Qty.DataPropertyName = "Age10Qty";
            this.Age10Qty.HeaderText = "Age 10";
            this.Age10Qty.Name = "Age10Qty";
            this.Age10Qty.FillWeight = 50F;
            this.Age10Qty.Width = 50;
            // 
            // Age9Qty
            // 
            this.Age9Qty.DataPropertyName = "Age9Qty";
            this.Age9Qty.HeaderText = "Age 9";
            this.Age9Qty.Name = "Age9Qty";
            this.Age9Qty.FillWeight = 50F;
            this.Age9Qty.Width = 50;
            // 
            // Age8Qty
            // 
            this.Age8Qty.DataPropertyName = "Age8Qty";
            this.Age8Qty.HeaderText = "Age 8";
            this.Age8Qty.Name = "Age8Qty";
            this.Age8Qty.FillWeight = 50F;
            this.Age8Qty.Width = 50;
            // 
            // Age7Qty
            // 
            this.Age7Qty.DataPropertyName = "Age7Qty";
            this.Age7Qty.HeaderText = "Age 7";
            this.Age7Qty.Name = "Age7Qty";
            this.Age7Qty.FillWeight = 50F;
            this.Age7Qty.Width = 50;
            // 
            // NoTagQty
            // 
            this.NoTagQty.DataPropertyName = "NoTagQty";
            this.NoTagQty.HeaderText = "No tag";
            this.NoTagQty.Name = "NoTagQty";
            this.NoTagQty.FillWeight = 60F;
            this.NoTagQty.Width = 60;
            // 
            // RejectedQty
            // 
            this.RejectedQty.DataPropertyName = "RejectedQty";
            this.RejectedQty.HeaderText = "Rejected";
            this.RejectedQty.Name = "RejectedQty";
            this.RejectedQty.FillWeight = 65F;
            this.RejectedQty.Width = 65;
            // 
            // YearBag
            // 
            this.YearBag.HeaderText = "Year bag";
            this.YearBag.Name = "YearBag";
            this.YearBag.Visible = false;
            this.YearBag.Width = 60;
            // 
            // WeekBag
            // 
            this.WeekBag.HeaderText = "Week bag";
            this.WeekBag.Name = "WeekBag";
            this.WeekBag.Visible = false;
            this.WeekBag.Width = 60;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "PlantationId";
            this.dataGridViewTextBoxColumn3.HeaderText = "Plantation id";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            this.dataGridViewTextBoxColumn3.Width = 60;
            // 
            // LineTotal
            // 
            this.LineTotal.HeaderText = "Total";
            this.LineTotal.Name = "LineTotal";
            this.LineTotal.ReadOnly = true;
            this.LineTotal.FillWeight = 73F;
            this.LineTotal.Width = 73;
            // 
            // BananaEntityLookUpEdit
            // 
            this.BananaEntityLookUpEdit.Location = new System.Drawing.Point(13, 384);
            this.BananaEntityLookUpEdit.Name = "BananaEntityLookUpEdit";
            this.BananaEntityLookUpEdit.Properties.DataSource = this.BananaEntityBindingSource;
            this.BananaEntityLookUpEdit.Properties.DisplayMember = "BananaEntityName";
            this.BananaEntityLookUpEdit.Properties.ValueMember = "BananaEntityId";
            this.BananaEntityLookUpEdit.Size = new System.Drawing.Size(240, 20);
            this.BananaEntityLookUpEdit.TabIndex = 3;
            this.BananaEntityLookUpEdit.Enter += new System.EventHandler(this.BananaEntityLookUpEdit_Enter);
            this.BananaEntityLookUpEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BananaEntityLookUpEdit_KeyDown);
            this.BananaEntityLookUpEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BananaEntityLookUpEdit_KeyPress);
            this.BananaEntityLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BananaEntityLookUpEdit_KeyUp);
            this.BananaEntityLookUpEdit.Leave += new System.EventHandler(this.BananaEntityLookUpEdit_Leave);
            // 
            // Age16TextBox
            // 
            this.Age16TextBox.Location = new System.Drawing.Point(253, 384);
            this.Age16TextBox.Name = "Age16TextBox";
            this.Age16TextBox.Size = new System.Drawing.Size(50, 20);
            this.Age16TextBox.TabIndex = 4;
            this.Age16TextBox.Enter += new System.EventHandler(this.Age16TextBox_Enter);
            this.Age16TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Age16TextBox_KeyDown);
            this.Age16TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Age16TextBox_KeyPress);
            this.Age16TextBox.Leave += new System.EventHandler(this.Age16TextBox_Leave);
            // 
            // Age15TextBox
            // 
            this.Age15TextBox.Location = new System.Drawing.Point(303, 384);
            this.Age15TextBox.Name = "Age15TextBox";
            this.Age15TextBox.Size = new System.Drawing.Size(50, 20);
            this.Age15TextBox.TabIndex = 5;
            this.Age15TextBox.Enter += new System.EventHandler(this.Age15TextBox_Enter);
            this.Age15TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Age15TextBox_KeyDown);
            this.Age15TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Age15TextBox_KeyPress);
            this.Age15TextBox.Leave += new System.EventHandler(this.Age15TextBox_Leave);
            // 
            // Age14TextBox
            // 
            this.Age14TextBox.Location = new System.Drawing.Point(353, 384);
            this.Age14TextBox.Name = "Age14TextBox";
            this.Age14TextBox.Size = new System.Drawing.Size(50, 20);
            this.Age14TextBox.TabIndex = 6;
            this.Age14TextBox.Enter += new System.EventHandler(this.Age14TextBox_Enter);
            this.Age14TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Age14TextBox_KeyDown);
            this.Age14TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Age14TextBox_KeyPress);
            this.Age14TextBox.Leave += new System.EventHandler(this.Age14TextBox_Leave);
            // 
            // Age13TextBox
            // 
            this.Age13TextBox.Location = new System.Drawing.Point(403, 384);
            this.Age13TextBox.Name = "Age13TextBox";
            this.Age13TextBox.Size = new System.Drawing.Size(50, 20);
            this.Age13TextBox.TabIndex = 7;
            this.Age13TextBox.Enter += new System.EventHandler(this.Age13TextBox_Enter);
            this.Age13TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Age13TextBox_KeyDown);
            this.Age13TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Age13TextBox_KeyPress);
            this.Age13TextBox.Leave += new System.EventHandler(this.Age13TextBox_Leave);
            // 
            // Age12TextBox
            // 
            this.Age12TextBox.Location = new System.Drawing.Point(453, 384);
            this.Age12TextBox.Name = "Age12TextBox";
            this.Age12TextBox.Size = new System.Drawing.Size(50, 20);
            this.Age12TextBox.TabIndex = 8;
            this.Age12TextBox.Enter += new System.EventHandler(this.Age12TextBox_Enter);
            this.Age12TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Age12TextBox_KeyDown);
            this.Age12TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Age12TextBox_KeyPress);
            this.Age12TextBox.Leave += new System.EventHandler(this.Age12TextBox_Leave);
            // 
            // Age11TextBox
            // 
            this.Age11TextBox.Location = new System.Drawing.Point(503, 384);
            this.Age11TextBox.Name = "Age11TextBox";
            this.Age11TextBox.Size = new System.Drawing.Size(50, 20);
            this.Age11TextBox.TabIndex = 9;
            this.Age11TextBox.Enter += new System.EventHandler(this.Age11TextBox_Enter);
            this.Age11TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Age11TextBox_KeyDown);
            this.Age11TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Age11TextBox_KeyPress);
            this.Age11TextBox.Leave += new System.EventHandler(this.Age11TextBox_Leave);
            // 
            // Age10TextBox
            // 
            this.Age10TextBox.Location = new System.Drawing.Point(553, 384);
            this.Age10TextBox.Name = "Age10TextBox";
            this.Age10TextBox.Size = new System.Drawing.Size(50, 20);
            this.Age10TextBox.TabIndex = 10;
            this.Age10TextBox.Enter += new System.EventHandler(this.Age10TextBox_Enter);
            this.Age10TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Age10TextBox_KeyDown);
            this.Age10TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Age10TextBox_KeyPress);
            this.Age10TextBox.Leave += new System.EventHandler(this.Age10TextBox_Leave);
            // 
            // Age9TextBox
            // 
            this.Age9TextBox.Location = new System.Drawing.Point(603, 384);
            this.Age9TextBox.Name = "Age9TextBox";
            this.Age9TextBox.Size = new System.Drawing.Size(50, 20);
            this.Age9TextBox.TabIndex = 11;
            this.Age9TextBox.Enter += new System.EventHandler(this.Age9TextBox_Enter);
            this.Age9TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Age9TextBox_KeyDown);
            this.Age9TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Age9TextBox_KeyPress);
            this.Age9TextBox.Leave += new System.EventHandler(this.Age9TextBox_Leave);
            // 
            // Age8TextBox
            // 
            this.Age8TextBox.Location = new System.Drawing.Point(653, 384);
            this.Age8TextBox.Name = "Age8TextBox";
            this.Age8TextBox.Size = new System.Drawing.Size(50, 20);
            this.Age8TextBox.TabIndex = 12;
            this.Age8TextBox.Enter += new System.EventHandler(this.Age8TextBox_Enter);
            this.Age8TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Age8TextBox_KeyDown);
            this.Age8TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Age8TextBox_KeyPress);
            this.Age8TextBox.Leave += new System.EventHandler(this.Age8TextBox_Leave);
            // 
            // Age7TextBox
            // 
            this.Age7TextBox.Location = new System.Drawing.Point(703, 384);
            this.Age7TextBox.Name = "Age7TextBox";
            this.Age7TextBox.Size = new System.Drawing.Size(50, 20);
            this.Age7TextBox.TabIndex = 13;
            this.Age7TextBox.Enter += new System.EventHandler(this.Age7TextBox_Enter);
            this.Age7TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Age7TextBox_KeyDown);
            this.Age7TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Age7TextBox_KeyPress);
            this.Age7TextBox.Leave += new System.EventHandler(this.Age7TextBox_Leave);
            // 
            // NoTagTextBox
            // 
            this.NoTagTextBox.Location = new System.Drawing.Point(753, 384);
            this.NoTagTextBox.Name = "NoTagTextBox";
            this.NoTagTextBox.Size = new System.Drawing.Size(60, 20);
            this.NoTagTextBox.TabIndex = 14;
            this.NoTagTextBox.Enter += new System.EventHandler(this.NoTagTextBox_Enter);
            this.NoTagTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NoTagTextBox_KeyDown);
            this.NoTagTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoTagTextBox_KeyPress);
            this.NoTagTextBox.Leave += new System.EventHandler(this.NoTagTextBox_Leave);
            // 
            // RejectedTextBox
            // 
            this.RejectedTextBox.Location = new System.Drawing.Point(813, 384);
            this.RejectedTextBox.Name = "RejectedTextBox";
            this.RejectedTextBox.Size = new System.Drawing.Size(65, 20);
            this.RejectedTextBox.TabIndex = 15;
            this.RejectedTextBox.Enter += new System.EventHandler(this.RejectedTextBox_Enter);
            this.RejectedTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RejectedTextBox_KeyDown);
            this.RejectedTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RejectedTextBox_KeyPress);
            this.RejectedTextBox.Leave += new System.EventHandler(this.RejectedTextBox_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(880, 387);
            this.label6.Name = "label6";
            this.label6.Text = "Bunches";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.TotalLabel);
            this.panel2.Controls.Add(this.Age16TotalTextBox);
            this.panel2.Controls.Add(this.Age15TotalTextBox);
            this.panel2.Controls.Add(this.Age14TotalTextBox);
            this.panel2.Controls.Add(this.Age13TotalTextBox);
            this.panel2.Controls.Add(this.Age12TotalTextBox);
            this.panel2.Controls.Add(this.Age11TotalTextBox);
            this.panel2.Controls.Add(this.Age10TotalTextBox);
            this.panel2.Controls.Add(this.Age9TotalTextBox);
            this.panel2.Controls.Add(this.Age8TotalTextBox);
            this.panel2.Controls.Add(this.Age7TotalTextBox);
            this.panel2.Controls.Add(this.NoTagTotalTextBox);
            this.panel2.Controls.Add(this.RejectedTotalTextBox);
            this.panel2.Controls.Add(this.TotalBunchTextBox);
            this.panel2.Location = new System.Drawing.Point(12, 410);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(940, 28);
            this.panel2.TabIndex = 25;
            // 
            // TotalLabel
            // 
            this.TotalLabel.AutoSize = true;
            this.TotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.TotalLabel.Location = new System.Drawing.Point(4, 7);
            this.TotalLabel.Name = "TotalLabel";
            this.TotalLabel.Text = "Total";
            // 
            // Age16TotalTextBox
            // 
            this.Age16TotalTextBox.Location = new System.Drawing.Point(241, 4);
            this.Age16TotalTextBox.Name = "Age16TotalTextBox";
            this.Age16TotalTextBox.ReadOnly = true;
            this.Age16TotalTextBox.Size = new System.Drawing.Size(50, 20);
            this.Age16TotalTextBox.TabIndex = 0;
            this.Age16TotalTextBox.TabStop = false;
            this.Age16TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Age15TotalTextBox
            // 
            this.Age15TotalTextBox.Location = new System.Drawing.Point(291, 4);
            this.Age15TotalTextBox.Name = "Age15TotalTextBox";
            this.Age15TotalTextBox.ReadOnly = true;
            this.Age15TotalTextBox.Size = new System.Drawing.Size(50, 20);
            this.Age15TotalTextBox.TabIndex = 1;
            this.Age15TotalTextBox.TabStop = false;
            this.Age15TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Age14TotalTextBox
            // 
            this.Age14TotalTextBox.Location = new System.Drawing.Point(341, 4);
            this.Age14TotalTextBox.Name = "Age14TotalTextBox";
            this.Age14TotalTextBox.ReadOnly = true;
            this.Age14TotalTextBox.Size = new System.Drawing.Size(50, 20);
            this.Age14TotalTextBox.TabIndex = 2;
            this.Age14TotalTextBox.TabStop = false;
            this.Age14TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Age13TotalTextBox
            // 
            this.Age13TotalTextBox.Location = new System.Drawing.Point(391, 4);
            this.Age13TotalTextBox.Name = "Age13TotalTextBox";
            this.Age13TotalTextBox.ReadOnly = true;
            this.Age13TotalTextBox.Size = new System.Drawing.Size(50, 20);
            this.Age13TotalTextBox.TabIndex = 3;
            this.Age13TotalTextBox.TabStop = false;
            this.Age13TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Age12TotalTextBox
            // 
            this.Age12TotalTextBox.Location = new System.Drawing.Point(441, 4);
            this.Age12TotalTextBox.Name = "Age12TotalTextBox";
            this.Age12TotalTextBox.ReadOnly = true;
            this.Age12TotalTextBox.Size = new System.Drawing.Size(50, 20);
            this.Age12TotalTextBox.TabIndex = 4;
            this.Age12TotalTextBox.TabStop = false;
            this.Age12TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Age11TotalTextBox
            // 
            this.Age11TotalTextBox.Location = new System.Drawing.Point(491, 4);
            this.Age11TotalTextBox.Name = "Age11TotalTextBox";
            this.Age11TotalTextBox.ReadOnly = true;
            this.Age11TotalTextBox.Size = new System.Drawing.Size(50, 20);
            this.Age11TotalTextBox.TabIndex = 5;
            this.Age11TotalTextBox.TabStop = false;
            this.Age11TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Age10TotalTextBox
            // 
            this.Age10TotalTextBox.Location = new System.Drawing.Point(541, 4);
            this.Age10TotalTextBox.Name = "Age10TotalTextBox";
            this.Age10TotalTextBox.ReadOnly = true;
            this.Age10TotalTextBox.Size = new System.Drawing.Size(50, 20);
            this.Age10TotalTextBox.TabIndex = 6;
            this.Age10TotalTextBox.TabStop = false;
            this.Age10TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Age9TotalTextBox
            // 
            this.Age9TotalTextBox.Location = new System.Drawing.Point(591, 4);
            this.Age9TotalTextBox.Name = "Age9TotalTextBox";
            this.Age9TotalTextBox.ReadOnly = true;
            this.Age9TotalTextBox.Size = new System.Drawing.Size(50, 20);
            this.Age9TotalTextBox.TabIndex = 7;
            this.Age9TotalTextBox.TabStop = false;
            this.Age9TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Age8TotalTextBox
            // 
            this.Age8TotalTextBox.Location = new System.Drawing.Point(641, 4);
            this.Age8TotalTextBox.Name = "Age8TotalTextBox";
            this.Age8TotalTextBox.ReadOnly = true;
            this.Age8TotalTextBox.Size = new System.Drawing.Size(50, 20);
            this.Age8TotalTextBox.TabIndex = 8;
            this.Age8TotalTextBox.TabStop = false;
            this.Age8TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Age7TotalTextBox
            // 
            this.Age7TotalTextBox.Location = new System.Drawing.Point(691, 4);
            this.Age7TotalTextBox.Name = "Age7TotalTextBox";
            this.Age7TotalTextBox.ReadOnly = true;
            this.Age7TotalTextBox.Size = new System.Drawing.Size(50, 20);
            this.Age7TotalTextBox.TabIndex = 9;
            this.Age7TotalTextBox.TabStop = false;
            this.Age7TotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // NoTagTotalTextBox
            // 
            this.NoTagTotalTextBox.Location = new System.Drawing.Point(741, 4);
            this.NoTagTotalTextBox.Name = "NoTagTotalTextBox";
            this.NoTagTotalTextBox.ReadOnly = true;
            this.NoTagTotalTextBox.Size = new System.Drawing.Size(60, 20);
            this.NoTagTotalTextBox.TabIndex = 10;
            this.NoTagTotalTextBox.TabStop = false;
            this.NoTagTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // RejectedTotalTextBox
            // 
            this.RejectedTotalTextBox.Location = new System.Drawing.Point(801, 4);
            this.RejectedTotalTextBox.Name = "RejectedTotalTextBox";
            this.RejectedTotalTextBox.ReadOnly = true;
            this.RejectedTotalTextBox.Size = new System.Drawing.Size(65, 20);
            this.RejectedTotalTextBox.TabIndex = 11;
            this.RejectedTotalTextBox.TabStop = false;
            this.RejectedTotalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TotalBunchTextBox
            // 
            this.TotalBunchTextBox.Location = new System.Drawing.Point(866, 4);
            this.TotalBunchTextBox.Name = "TotalBunchTextBox";
            this.TotalBunchTextBox.ReadOnly = true;
            this.TotalBunchTextBox.Size = new System.Drawing.Size(73, 20);
            this.TotalBunchTextBox.TabIndex = 12;
            this.TotalBunchTextBox.TabStop = false;
            this.TotalBunchTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.plantationOutLabel);
            this.panel3.Controls.Add(this.plantationOutTimeEdit);
            this.panel3.Controls.Add(this.farmInLabel);
            this.panel3.Controls.Add(this.farmInTimeEdit);
            this.panel3.Controls.Add(this.firstPadLoadLabel);
            this.panel3.Controls.Add(this.firstPadLoadTimeEdit);
            this.panel3.Controls.Add(this.lastPadLoadLabel);
            this.panel3.Controls.Add(this.lastPadLoadTimeEdit);
            this.panel3.Controls.Add(this.farmOutLabel);
            this.panel3.Controls.Add(this.farmOutTimeEdit);
            this.panel3.Controls.Add(this.plantationInLabel);
            this.panel3.Controls.Add(this.plantationInTimeEdit);
            this.panel3.Controls.Add(this.firstPadUnloadLabel);
            this.panel3.Controls.Add(this.firstPadUnloadTimeEdit);
            this.panel3.Controls.Add(this.lastPadUnloadLabel);
            this.panel3.Controls.Add(this.lastPadUnloadTimeEdit);
            this.panel3.Controls.Add(this.breakTimeStartLabel);
            this.panel3.Controls.Add(this.breakTimeStartTimeEdit);
            this.panel3.Controls.Add(this.breakTimeEndLabel);
            this.panel3.Controls.Add(this.breakTimeEndTimeEdit);
            this.panel3.Controls.Add(this.breakDownStartLabel);
            this.panel3.Controls.Add(this.breakDownStartTimeEdit);
            this.panel3.Controls.Add(this.breakDownEndLabel);
            this.panel3.Controls.Add(this.breakDownEndTimeEdit);
            this.panel3.Controls.Add(this.otherAdjustmentStartLabel);
            this.panel3.Controls.Add(this.otherAdjustmentStartTimeEdit);
            this.panel3.Controls.Add(this.otherAdjustmentEndLabel);
            this.panel3.Controls.Add(this.otherAdjustmentEndTimeEdit);
            this.panel3.Controls.Add(this.timeInLabel);
            this.panel3.Controls.Add(this.TimeInTimeEdit);
            this.panel3.Controls.Add(this.activityLabel);
            this.panel3.Controls.Add(this.ActivityLookUpEdit);
            this.panel3.Controls.Add(this.guardInLabel);
            this.panel3.Controls.Add(this.GuardInTimeEdit);
            this.panel3.Controls.Add(this.guardOutLabel);
            this.panel3.Controls.Add(this.GuardOutTimeEdit);
            this.panel3.Controls.Add(this.memoLabel);
            this.panel3.Controls.Add(this.MemoTextBox);
            this.panel3.Controls.Add(this.operatorLabel);
            this.panel3.Controls.Add(this.OperatorLookUpEdit);
            this.panel3.Location = new System.Drawing.Point(12, 450);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(940, 170);
            this.panel3.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Name = "label2";
            this.label2.Text = "Trip times";
            // 
            // plantationOutLabel
            // 
            this.plantationOutLabel.AutoSize = true;
            this.plantationOutLabel.Location = new System.Drawing.Point(10, 33);
            this.plantationOutLabel.Name = "plantationOutLabel";
            this.plantationOutLabel.Text = "Plantation out";
            // 
            // plantationOutTimeEdit
            // 
            this.plantationOutTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "PlantationOut", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.plantationOutTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.plantationOutTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.plantationOutTimeEdit.Location = new System.Drawing.Point(125, 30);
            this.plantationOutTimeEdit.Name = "plantationOutTimeEdit";
            this.plantationOutTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.plantationOutTimeEdit.TabIndex = 0;
            this.plantationOutTimeEdit.Enter += new System.EventHandler(this.plantationOutTimeEdit_Enter);
            this.plantationOutTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.plantationOutTimeEdit_KeyPress);
            this.plantationOutTimeEdit.Leave += new System.EventHandler(this.plantationOutTimeEdit_Leave);
            // 
            // farmInLabel
            // 
            this.farmInLabel.AutoSize = true;
            this.farmInLabel.Location = new System.Drawing.Point(10, 60);
            this.farmInLabel.Name = "farmInLabel";
            this.farmInLabel.Text = "Farm in";
            // 
            // farmInTimeEdit
            // 
            this.farmInTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "FarmIn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.farmInTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.farmInTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.farmInTimeEdit.Location = new System.Drawing.Point(125, 57);
            this.farmInTimeEdit.Name = "farmInTimeEdit";
            this.farmInTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.farmInTimeEdit.TabIndex = 1;
            this.farmInTimeEdit.Enter += new System.EventHandler(this.farmInTimeEdit_Enter);
            this.farmInTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.farmInTimeEdit_KeyPress);
            this.farmInTimeEdit.Leave += new System.EventHandler(this.farmInTimeEdit_Leave);
            // 
            // firstPadLoadLabel
            // 
            this.firstPadLoadLabel.AutoSize = true;
            this.firstPadLoadLabel.Location = new System.Drawing.Point(10, 87);
            this.firstPadLoadLabel.Name = "firstPadLoadLabel";
            this.firstPadLoadLabel.Text = "First pad load";
            // 
            // firstPadLoadTimeEdit
            // 
            this.firstPadLoadTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "FirstPadLoad", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.firstPadLoadTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.firstPadLoadTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.firstPadLoadTimeEdit.Location = new System.Drawing.Point(125, 84);
            this.firstPadLoadTimeEdit.Name = "firstPadLoadTimeEdit";
            this.firstPadLoadTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.firstPadLoadTimeEdit.TabIndex = 2;
            this.firstPadLoadTimeEdit.Enter += new System.EventHandler(this.firstPadLoadTimeEdit_Enter);
            this.firstPadLoadTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.firstPadLoadTimeEdit_KeyPress);
            this.firstPadLoadTimeEdit.Leave += new System.EventHandler(this.firstPadLoadTimeEdit_Leave);
            // 
            // lastPadLoadLabel
            // 
            this.lastPadLoadLabel.AutoSize = true;
            this.lastPadLoadLabel.Location = new System.Drawing.Point(10, 114);
            this.lastPadLoadLabel.Name = "lastPadLoadLabel";
            this.lastPadLoadLabel.Text = "Last pad load";
            // 
            // lastPadLoadTimeEdit
            // 
            this.lastPadLoadTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "LastPadLoad", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lastPadLoadTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.lastPadLoadTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.lastPadLoadTimeEdit.Location = new System.Drawing.Point(125, 111);
            this.lastPadLoadTimeEdit.Name = "lastPadLoadTimeEdit";
            this.lastPadLoadTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.lastPadLoadTimeEdit.TabIndex = 3;
            this.lastPadLoadTimeEdit.Enter += new System.EventHandler(this.lastPadLoadTimeEdit_Enter);
            this.lastPadLoadTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lastPadLoadTimeEdit_KeyPress);
            this.lastPadLoadTimeEdit.Leave += new System.EventHandler(this.lastPadLoadTimeEdit_Leave);
            // 
            // farmOutLabel
            // 
            this.farmOutLabel.AutoSize = true;
            this.farmOutLabel.Location = new System.Drawing.Point(10, 141);
            this.farmOutLabel.Name = "farmOutLabel";
            this.farmOutLabel.Text = "Farm out";
            // 
            // farmOutTimeEdit
            // 
            this.farmOutTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "FarmOut", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.farmOutTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.farmOutTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.farmOutTimeEdit.Location = new System.Drawing.Point(125, 138);
            this.farmOutTimeEdit.Name = "farmOutTimeEdit";
            this.farmOutTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.farmOutTimeEdit.TabIndex = 4;
            this.farmOutTimeEdit.Enter += new System.EventHandler(this.farmOutTimeEdit_Enter);
            this.farmOutTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.farmOutTimeEdit_KeyPress);
            this.farmOutTimeEdit.Leave += new System.EventHandler(this.farmOutTimeEdit_Leave);
            // 
            // plantationInLabel
            // 
            this.plantationInLabel.AutoSize = true;
            this.plantationInLabel.Location = new System.Drawing.Point(225, 33);
            this.plantationInLabel.Name = "plantationInLabel";
            this.plantationInLabel.Text = "Plantation in";
            // 
            // plantationInTimeEdit
            // 
            this.plantationInTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "PlantationIn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.plantationInTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.plantationInTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.plantationInTimeEdit.Location = new System.Drawing.Point(340, 30);
            this.plantationInTimeEdit.Name = "plantationInTimeEdit";
            this.plantationInTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.plantationInTimeEdit.TabIndex = 5;
            this.plantationInTimeEdit.Enter += new System.EventHandler(this.plantationInTimeEdit_Enter);
            this.plantationInTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.plantationInTimeEdit_KeyPress);
            this.plantationInTimeEdit.Leave += new System.EventHandler(this.plantationInTimeEdit_Leave);
            // 
            // firstPadUnloadLabel
            // 
            this.firstPadUnloadLabel.AutoSize = true;
            this.firstPadUnloadLabel.Location = new System.Drawing.Point(225, 60);
            this.firstPadUnloadLabel.Name = "firstPadUnloadLabel";
            this.firstPadUnloadLabel.Text = "First pad unload";
            // 
            // firstPadUnloadTimeEdit
            // 
            this.firstPadUnloadTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "FirstPadUnload", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.firstPadUnloadTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.firstPadUnloadTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.firstPadUnloadTimeEdit.Location = new System.Drawing.Point(340, 57);
            this.firstPadUnloadTimeEdit.Name = "firstPadUnloadTimeEdit";
            this.firstPadUnloadTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.firstPadUnloadTimeEdit.TabIndex = 6;
            this.firstPadUnloadTimeEdit.Enter += new System.EventHandler(this.firstPadUnloadTimeEdit_Enter);
            this.firstPadUnloadTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.firstPadUnloadTimeEdit_KeyPress);
            this.firstPadUnloadTimeEdit.Leave += new System.EventHandler(this.firstPadUnloadTimeEdit_Leave);
            // 
            // lastPadUnloadLabel
            // 
            this.lastPadUnloadLabel.AutoSize = true;
            this.lastPadUnloadLabel.Location = new System.Drawing.Point(225, 87);
            this.lastPadUnloadLabel.Name = "lastPadUnloadLabel";
            this.lastPadUnloadLabel.Text = "Last pad unload";
            // 
            // lastPadUnloadTimeEdit
            // 
            this.lastPadUnloadTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "LastPadUnload", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lastPadUnloadTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.lastPadUnloadTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.lastPadUnloadTimeEdit.Location = new System.Drawing.Point(340, 84);
            this.lastPadUnloadTimeEdit.Name = "lastPadUnloadTimeEdit";
            this.lastPadUnloadTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.lastPadUnloadTimeEdit.TabIndex = 7;
            this.lastPadUnloadTimeEdit.Enter += new System.EventHandler(this.lastPadUnloadTimeEdit_Enter);
            this.lastPadUnloadTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lastPadUnloadTimeEdit_KeyPress);
            this.lastPadUnloadTimeEdit.Leave += new System.EventHandler(this.lastPadUnloadTimeEdit_Leave);
            // 
            // breakTimeStartLabel
            // 
            this.breakTimeStartLabel.AutoSize = true;
            this.breakTimeStartLabel.Location = new System.Drawing.Point(225, 114);
            this.breakTimeStartLabel.Name = "breakTimeStartLabel";
            this.breakTimeStartLabel.Text = "Break start";
            // 
            // breakTimeStartTimeEdit
            // 
            this.breakTimeStartTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "BreakTimeStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.breakTimeStartTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.breakTimeStartTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.breakTimeStartTimeEdit.Location = new System.Drawing.Point(340, 111);
            this.breakTimeStartTimeEdit.Name = "breakTimeStartTimeEdit";
            this.breakTimeStartTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.breakTimeStartTimeEdit.TabIndex = 8;
            this.breakTimeStartTimeEdit.Enter += new System.EventHandler(this.breakTimeStartTimeEdit_Enter);
            this.breakTimeStartTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.breakTimeStartTimeEdit_KeyPress);
            this.breakTimeStartTimeEdit.Leave += new System.EventHandler(this.breakTimeStartTimeEdit_Leave);
            // 
            // breakTimeEndLabel
            // 
            this.breakTimeEndLabel.AutoSize = true;
            this.breakTimeEndLabel.Location = new System.Drawing.Point(225, 141);
            this.breakTimeEndLabel.Name = "breakTimeEndLabel";
            this.breakTimeEndLabel.Text = "Break end";
            // 
            // breakTimeEndTimeEdit
            // 
            this.breakTimeEndTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "BreakTimeEnd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.breakTimeEndTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.breakTimeEndTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.breakTimeEndTimeEdit.Location = new System.Drawing.Point(340, 138);
            this.breakTimeEndTimeEdit.Name = "breakTimeEndTimeEdit";
            this.breakTimeEndTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.breakTimeEndTimeEdit.TabIndex = 9;
            this.breakTimeEndTimeEdit.Enter += new System.EventHandler(this.breakTimeEndTimeEdit_Enter);
            this.breakTimeEndTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.breakTimeEndTimeEdit_KeyPress);
            this.breakTimeEndTimeEdit.Leave += new System.EventHandler(this.breakTimeEndTimeEdit_Leave);
            // 
            // breakDownStartLabel
            // 
            this.breakDownStartLabel.AutoSize = true;
            this.breakDownStartLabel.Location = new System.Drawing.Point(440, 33);
            this.breakDownStartLabel.Name = "breakDownStartLabel";
            this.breakDownStartLabel.Text = "Breakdown start";
            // 
            // breakDownStartTimeEdit
            // 
            this.breakDownStartTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "BreakDownStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.breakDownStartTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.breakDownStartTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.breakDownStartTimeEdit.Location = new System.Drawing.Point(555, 30);
            this.breakDownStartTimeEdit.Name = "breakDownStartTimeEdit";
            this.breakDownStartTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.breakDownStartTimeEdit.TabIndex = 10;
            this.breakDownStartTimeEdit.Enter += new System.EventHandler(this.breakDownStartTimeEdit_Enter);
            this.breakDownStartTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.breakDownStartTimeEdit_KeyPress);
            this.breakDownStartTimeEdit.Leave += new System.EventHandler(this.breakDownStartTimeEdit_Leave);
            // 
            // breakDownEndLabel
            // 
            this.breakDownEndLabel.AutoSize = true;
            this.breakDownEndLabel.Location = new System.Drawing.Point(440, 60);
            this.breakDownEndLabel.Name = "breakDownEndLabel";
            this.breakDownEndLabel.Text = "Breakdown end";
            // 
            // breakDownEndTimeEdit
            // 
            this.breakDownEndTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "BreakDownEnd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.breakDownEndTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.breakDownEndTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.breakDownEndTimeEdit.Location = new System.Drawing.Point(555, 57);
            this.breakDownEndTimeEdit.Name = "breakDownEndTimeEdit";
            this.breakDownEndTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.breakDownEndTimeEdit.TabIndex = 11;
            this.breakDownEndTimeEdit.Enter += new System.EventHandler(this.breakDownEndTimeEdit_Enter);
            this.breakDownEndTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.breakDownEndTimeEdit_KeyPress);
            this.breakDownEndTimeEdit.Leave += new System.EventHandler(this.breakDownEndTimeEdit_Leave);
            // 
            // otherAdjustmentStartLabel
            // 
            this.otherAdjustmentStartLabel.AutoSize = true;
            this.otherAdjustmentStartLabel.Location = new System.Drawing.Point(440, 87);
            this.otherAdjustmentStartLabel.Name = "otherAdjustmentStartLabel";
            this.otherAdjustmentStartLabel.Text = "Other adj. start";
            // 
            // otherAdjustmentStartTimeEdit
            // 
            this.otherAdjustmentStartTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "OtherAdjustmentStart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.otherAdjustmentStartTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.otherAdjustmentStartTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.otherAdjustmentStartTimeEdit.Location = new System.Drawing.Point(555, 84);
            this.otherAdjustmentStartTimeEdit.Name = "otherAdjustmentStartTimeEdit";
            this.otherAdjustmentStartTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.otherAdjustmentStartTimeEdit.TabIndex = 12;
            this.otherAdjustmentStartTimeEdit.Enter += new System.EventHandler(this.otherAdjustmentStartTimeEdit_Enter);
            this.otherAdjustmentStartTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.otherAdjustmentStartTimeEdit_KeyPress);
            this.otherAdjustmentStartTimeEdit.Leave += new System.EventHandler(this.otherAdjustmentStartTimeEdit_Leave);
            // 
            // otherAdjustmentEndLabel
            // 
            this.otherAdjustmentEndLabel.AutoSize = true;
            this.otherAdjustmentEndLabel.Location = new System.Drawing.Point(440, 114);
            this.otherAdjustmentEndLabel.Name = "otherAdjustmentEndLabel";
            this.otherAdjustmentEndLabel.Text = "Other adj. end";
            // 
            // otherAdjustmentEndTimeEdit
            // 
            this.otherAdjustmentEndTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "OtherAdjustmentEnd", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.otherAdjustmentEndTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.otherAdjustmentEndTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.otherAdjustmentEndTimeEdit.Location = new System.Drawing.Point(555, 111);
            this.otherAdjustmentEndTimeEdit.Name = "otherAdjustmentEndTimeEdit";
            this.otherAdjustmentEndTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.otherAdjustmentEndTimeEdit.TabIndex = 13;
            this.otherAdjustmentEndTimeEdit.Enter += new System.EventHandler(this.otherAdjustmentEndTimeEdit_Enter);
            this.otherAdjustmentEndTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.otherAdjustmentEndTimeEdit_KeyPress);
            this.otherAdjustmentEndTimeEdit.Leave += new System.EventHandler(this.otherAdjustmentEndTimeEdit_Leave);
            // 
            // timeInLabel
            // 
            this.timeInLabel.AutoSize = true;
            this.timeInLabel.Location = new System.Drawing.Point(440, 141);
            this.timeInLabel.Name = "timeInLabel";
            this.timeInLabel.Text = "Time in";
            // 
            // TimeInTimeEdit
            // 
            this.TimeInTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "TimeIn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.TimeInTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.TimeInTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.TimeInTimeEdit.Location = new System.Drawing.Point(555, 138);
            this.TimeInTimeEdit.Name = "TimeInTimeEdit";
            this.TimeInTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.TimeInTimeEdit.TabIndex = 14;
            this.TimeInTimeEdit.Enter += new System.EventHandler(this.TimeInTimeEdit_Enter);
            this.TimeInTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TimeInTimeEdit_KeyPress);
            this.TimeInTimeEdit.Leave += new System.EventHandler(this.TimeInTimeEdit_Leave);
            // 
            // activityLabel
            // 
            this.activityLabel.AutoSize = true;
            this.activityLabel.Location = new System.Drawing.Point(655, 33);
            this.activityLabel.Name = "activityLabel";
            this.activityLabel.Text = "Activity";
            // 
            // ActivityLookUpEdit
            // 
            this.ActivityLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "ActivityId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ActivityLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.ActivityLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.ActivityLookUpEdit.Location = new System.Drawing.Point(770, 30);
            this.ActivityLookUpEdit.Name = "ActivityLookUpEdit";
            this.ActivityLookUpEdit.Properties.DataSource = this.ActivityBindingSource;
            this.ActivityLookUpEdit.Properties.DisplayMember = "Name";
            this.ActivityLookUpEdit.Properties.ValueMember = "ActivityId";
            this.ActivityLookUpEdit.Size = new System.Drawing.Size(160, 20);
            this.ActivityLookUpEdit.TabIndex = 15;
            this.ActivityLookUpEdit.Enter += new System.EventHandler(this.ActivityLookUpEdit_Enter);
            this.ActivityLookUpEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ActivityLookUpEdit_KeyPress);
            this.ActivityLookUpEdit.Leave += new System.EventHandler(this.ActivityLookUpEdit_Leave);
            // 
            // guardInLabel
            // 
            this.guardInLabel.AutoSize = true;
            this.guardInLabel.Location = new System.Drawing.Point(655, 60);
            this.guardInLabel.Name = "guardInLabel";
            this.guardInLabel.Text = "Guard in";
            // 
            // GuardInTimeEdit
            // 
            this.GuardInTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "GuardIn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.GuardInTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.GuardInTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.GuardInTimeEdit.Location = new System.Drawing.Point(770, 57);
            this.GuardInTimeEdit.Name = "GuardInTimeEdit";
            this.GuardInTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.GuardInTimeEdit.TabIndex = 16;
            this.GuardInTimeEdit.Enter += new System.EventHandler(this.GuardInTimeEdit_Enter);
            this.GuardInTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GuardInTimeEdit_KeyPress);
            this.GuardInTimeEdit.Leave += new System.EventHandler(this.GuardInTimeEdit_Leave);
            // 
            // guardOutLabel
            // 
            this.guardOutLabel.AutoSize = true;
            this.guardOutLabel.Location = new System.Drawing.Point(655, 87);
            this.guardOutLabel.Name = "guardOutLabel";
            this.guardOutLabel.Text = "Guard out";
            // 
            // GuardOutTimeEdit
            // 
            this.GuardOutTimeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "GuardOut", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.GuardOutTimeEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.GuardOutTimeEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.GuardOutTimeEdit.Location = new System.Drawing.Point(770, 84);
            this.GuardOutTimeEdit.Name = "GuardOutTimeEdit";
            this.GuardOutTimeEdit.Size = new System.Drawing.Size(70, 20);
            this.GuardOutTimeEdit.TabIndex = 17;
            this.GuardOutTimeEdit.Enter += new System.EventHandler(this.GuardOutTimeEdit_Enter);
            this.GuardOutTimeEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GuardOutTimeEdit_KeyPress);
            this.GuardOutTimeEdit.Leave += new System.EventHandler(this.GuardOutTimeEdit_Leave);
            // 
            // memoLabel
            // 
            this.memoLabel.AutoSize = true;
            this.memoLabel.Location = new System.Drawing.Point(655, 114);
            this.memoLabel.Name = "memoLabel";
            this.memoLabel.Text = "Memo";
            // 
            // MemoTextBox
            // 
            this.MemoTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.HarvestingBindingSource, "Memo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.MemoTextBox.DataBindings["Text"].FormattingEnabled = true;
            this.MemoTextBox.Location = new System.Drawing.Point(770, 111);
            this.MemoTextBox.Name = "MemoTextBox";
            this.MemoTextBox.Size = new System.Drawing.Size(160, 20);
            this.MemoTextBox.TabIndex = 18;
            this.MemoTextBox.Enter += new System.EventHandler(this.memoTextBox_Enter);
            this.MemoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.memoTextBox_KeyPress);
            this.MemoTextBox.Leave += new System.EventHandler(this.memoTextBox_Leave);
            // 
            // operatorLabel
            // 
            this.operatorLabel.AutoSize = true;
            this.operatorLabel.Location = new System.Drawing.Point(655, 141);
            this.operatorLabel.Name = "operatorLabel";
            this.operatorLabel.Text = "Operator";
            // 
            // OperatorLookUpEdit
            // 
            this.OperatorLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.HarvestingBindingSource, "OperatorId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.OperatorLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.OperatorLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.OperatorLookUpEdit.Location = new System.Drawing.Point(770, 138);
            this.OperatorLookUpEdit.Name = "OperatorLookUpEdit";
            this.OperatorLookUpEdit.Properties.DataSource = this.OperatorBindingSource;
            this.OperatorLookUpEdit.Properties.DisplayMember = "Name";
            this.OperatorLookUpEdit.Properties.ValueMember = "OperatorId";
            this.OperatorLookUpEdit.Size = new System.Drawing.Size(160, 20);
            this.OperatorLookUpEdit.TabIndex = 19;
            this.OperatorLookUpEdit.Enter += new System.EventHandler(this.OperatorLookUpEdit_Enter);
            this.OperatorLookUpEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OperatorLookUpEdit_KeyPress);
            this.OperatorLookUpEdit.Leave += new System.EventHandler(this.OperatorLookUpEdit_Leave);
            // 
            // LoaderPanel
            // 
            this.LoaderPanel.BackColor = System.Drawing.Color.White;
            this.LoaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoaderPanel.Controls.Add(this.pictureBox1);
            this.LoaderPanel.Controls.Add(this.LoaderLabel);
            this.LoaderPanel.Location = new System.Drawing.Point(330, 250);
            this.LoaderPanel.Name = "LoaderPanel";
            this.LoaderPanel.Size = new System.Drawing.Size(300, 90);
            this.LoaderPanel.TabIndex = 31;
            this.LoaderPanel.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ValviNor.UI.Properties.Resources.loader2;
            this.pictureBox1.Location = new System.Drawing.Point(12, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(56, 56);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // LoaderLabel
            // 
            this.LoaderLabel.AutoSize = true;
            this.LoaderLabel.Location = new System.Drawing.Point(80, 37);
            this.LoaderLabel.Name = "LoaderLabel";
            this.LoaderLabel.Text = "Loading data ...";
            // 
            // MaintainHarvestingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 632);
            this.Controls.Add(this.LoaderPanel);
            this.Controls.Add(this.HarvestingDateEdit);
            this.Controls.Add(this.harvestingIdTextBox);
            this.Controls.Add(this.plantationNameTextBox);
            this.Controls.Add(this.bananaDocumentNameTextBox);
            this.Controls.Add(this.VarietyLookUpEdit);
            this.Controls.Add(this.tripIdTextBox);
            this.Controls.Add(this.harvestingDateLabel);
            this.Controls.Add(this.harvestingIdLabel);
            this.Controls.Add(this.plantationNameLabel);
            this.Controls.Add(this.bananaDocumentNameLabel);
            this.Controls.Add(this.varietyLabel);
            this.Controls.Add(this.tripIdLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TeamLookUpEdit);
            this.Controls.Add(this.tripNoTextBox);
            this.Controls.Add(this.EquipmentLookUpEdit);
            this.Controls.Add(this.TrailerLookUpEdit);
            this.Controls.Add(this.manCountTextBox);
            this.Controls.Add(this.formalinQtyTextBox);
            this.Controls.Add(this.dowecideQtyTextBox);
            this.Controls.Add(this.teamLabel);
            this.Controls.Add(this.tripNoLabel);
            this.Controls.Add(this.equipmentLabel);
            this.Controls.Add(this.trailerLabel);
            this.Controls.Add(this.manCountLabel);
            this.Controls.Add(this.formalinQtyLabel);
            this.Controls.Add(this.dowecideQtyLabel);
            this.Controls.Add(this.BananaEntityLookUpEdit);
            this.Controls.Add(this.Age16TextBox);
            this.Controls.Add(this.Age15TextBox);
            this.Controls.Add(this.Age14TextBox);
            this.Controls.Add(this.Age13TextBox);
            this.Controls.Add(this.Age12TextBox);
            this.Controls.Add(this.Age11TextBox);
            this.Controls.Add(this.Age10TextBox);
            this.Controls.Add(this.Age9TextBox);
            this.Controls.Add(this.Age8TextBox);
            this.Controls.Add(this.Age7TextBox);
            this.Controls.Add(this.NoTagTextBox);
            this.Controls.Add(this.RejectedTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.HarvestingItemsDataGridView);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.HarvestingBindingNavigator);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "MaintainHarvestingView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Maintain Harvesting";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MaintainHarvestingForm_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingBindingNavigator)).EndInit();
            this.HarvestingBindingNavigator.ResumeLayout(false);
            this.HarvestingBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VarietyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BananaEntityBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivityBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EquipmentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrailerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlantationTeamBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HarvestingItemsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.LoaderPanel.ResumeLayout(false);
            this.LoaderPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label harvestingDateLabel;
        private System.Windows.Forms.Label harvestingIdLabel;
        private System.Windows.Forms.Label plantationNameLabel;
        private System.Windows.Forms.Label bananaDocumentNameLabel;
        private System.Windows.Forms.Label varietyLabel;
        private System.Windows.Forms.Label tripIdLabel;
        private System.Windows.Forms.Label teamLabel;
        private System.Windows.Forms.Label tripNoLabel;
        private System.Windows.Forms.Label equipmentLabel;
        private System.Windows.Forms.Label trailerLabel;
        private System.Windows.Forms.Label manCountLabel;
        private System.Windows.Forms.Label formalinQtyLabel;
        private System.Windows.Forms.Label dowecideQtyLabel;
        private System.Windows.Forms.Label plantationOutLabel;
        private System.Windows.Forms.Label farmInLabel;
        private System.Windows.Forms.Label firstPadLoadLabel;
        private System.Windows.Forms.Label lastPadLoadLabel;
        private System.Windows.Forms.Label farmOutLabel;
        private System.Windows.Forms.Label plantationInLabel;
        private System.Windows.Forms.Label firstPadUnloadLabel;
        private System.Windows.Forms.Label lastPadUnloadLabel;
        private System.Windows.Forms.Label breakTimeStartLabel;
        private System.Windows.Forms.Label breakTimeEndLabel;
        private System.Windows.Forms.Label breakDownStartLabel;
        private System.Windows.Forms.Label breakDownEndLabel;
        private System.Windows.Forms.Label otherAdjustmentStartLabel;
        private System.Windows.Forms.Label otherAdjustmentEndLabel;
        private System.Windows.Forms.Label timeInLabel;
        private System.Windows.Forms.Label activityLabel;
        private System.Windows.Forms.Label guardInLabel;
        private System.Windows.Forms.Label guardOutLabel;
        private System.Windows.Forms.Label memoLabel;
        private System.Windows.Forms.Label operatorLabel;
    }
}
