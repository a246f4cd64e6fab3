/*
 * Reusable tool strip control that screens embed for Close, New, Edit, Save, Print, List, Pin,
 * Delete, Refresh and Audit Trail commands. Each public event forwards directly to one strip
 * item's Click, and each Show/Hide or Enable/Disable method toggles Visible or Enabled on a single
 * item, leaving its subscribers in place. Hiding removes an item from the strip, while disabling
 * keeps it in place, greyed and not clickable.
 */
using ValviNor.UI.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValviNor.UI.Shared.Views
{
    public class ListToolbarView : UserControl, Infrastructure.Shared.Interfaces.IListToolbarView
    {
        #region events

        /// <summary>
        /// Adding a handler attaches it to CloseButton.Click directly, so it fires with the strip
        /// item as sender, not this control.
        /// </summary>
        public event EventHandler CloseClicked
        {
            add => CloseButton.Click += value;
            remove => CloseButton.Click -= value;
        }

        public event EventHandler NewClicked
        {
            add => NewButton.Click += value;
            remove => NewButton.Click -= value;
        }

        public event EventHandler EditClicked
        {
            add => EditButton.Click += value;
            remove => EditButton.Click -= value;
        }

        public event EventHandler SaveClicked
        {
            add => SaveButton.Click += value;
            remove => SaveButton.Click -= value;
        }

        public event EventHandler PrintClicked
        {
            add => PrintButton.Click += value;
            remove => PrintButton.Click -= value;
        }

        /// <summary>
        /// Belongs to the plain List button; the List drop-down raises only its two menu item
        /// events.
        /// </summary>
        public event EventHandler ListClicked
        {
            add => ListButton.Click += value;
            remove => ListButton.Click -= value;
        }

        /// <summary>
        /// Fires from an item inside the List drop-down, not from the drop-down button itself,
        /// which has no Click forwarding here.
        /// </summary>
        public event EventHandler ListWorkingPeriodClicked
        {
            add => ListWorkingPeriod.Click += value;
            remove => ListWorkingPeriod.Click -= value;
        }

        public event EventHandler ListWorkingYearClicked
        {
            add => ListWorkingYear.Click += value;
            remove => ListWorkingYear.Click -= value;
        }

        public event EventHandler RefreshClicked
        {
            add => RefreshButton.Click += value;
            remove => RefreshButton.Click -= value;
        }

        public event EventHandler DeleteClicked
        {
            add => DeleteButton.Click += value;
            remove => DeleteButton.Click -= value;
        }

        public event EventHandler AuditTrailClicked
        {
            add => AuditTrailButton.Click += value;
            remove => AuditTrailButton.Click -= value;
        }

        /// <summary>
        /// Date and Variety sit inside the Pin drop-down, which starts hidden until ShowPinButton
        /// is called.
        /// </summary>
        public event EventHandler DateDropDownItemClicked
        {
            add => DateToolStripMenuItem.Click += value;
            remove => DateToolStripMenuItem.Click -= value;
        }

        public event EventHandler VarietyDropDownItemClicked
        {
            add => VarietyToolStripMenuItem.Click += value;
            remove => VarietyToolStripMenuItem.Click -= value;
        }

        #endregion events


        public ListToolbarView()
        {
            InitializeComponent();
        }

        #region hide/display buttons

        public void ShowCloseButton()
        {
            CloseButton.Visible = true;
        }

        public void HideCloseButton()
        {
            CloseButton.Visible = false;
        }

        public void ShowNewButton()
        {
            NewButton.Visible = true;
        }

        public void HideNewButton()
        {
            NewButton.Visible = false;
        }

        public void ShowRefreshButton()
        {
            RefreshButton.Visible = true;
        }

        public void HideRefreshButton()
        {
            RefreshButton.Visible = false;
        }

        public void ShowSaveButton()
        {
            SaveButton.Visible = true;
        }

        public void HideSaveButton()
        {
            SaveButton.Visible = false;
        }

        public void ShowPrintButton()
        {
            PrintButton.Visible = true;
        }

        public void HidePrintButton()
        {
            PrintButton.Visible = false;
        }

        public void ShowListButton()
        {
            ListButton.Visible = true;
        }

        public void HideListButton()
        {
            ListButton.Visible = false;
        }

        public void ShowDeleteButton()
        {
            DeleteButton.Visible = true;
        }

        public void HideDeleteButton()
        {
            DeleteButton.Visible = false;
        }

        public void ShowAuditTrailButton()
        {
            AuditTrailButton.Visible = true;
        }

        public void HideAuditTrailButton()
        {
            AuditTrailButton.Visible = false;
        }

        public void ShowEditButton()
        {
            EditButton.Visible = true;
        }

        public void HideEditButton()
        {
            EditButton.Visible = false;
        }

        /// <summary>
        /// Both List items start visible, so a screen that wants only one of them must hide the
        /// other.
        /// </summary>
        public void ShowListDropDownButton()
        {
            ListDropDownButton.Visible = true;
        }

        public void HideListDropDownButton()
        {
            ListDropDownButton.Visible = false;
        }

        /// <summary>
        /// Disabling keeps Save in view but greyed, unlike HideSaveButton, which removes it from
        /// the strip.
        /// </summary>
        public void DisableSaveButton()
        {
            SaveButton.Enabled = false;
        }

        public void EnableSaveButton()
        {
            SaveButton.Enabled = true;
        }

        public void HidePinButton()
        {
            PinToolStripDropDownButton.Visible = false;
        }

        public void ShowPinButton()
        {
            PinToolStripDropDownButton.Visible = true;
        }

        public void DisableEditButton()
        {
            EditButton.Enabled = false;
        }

        public void EnableEditButton()
        {
            EditButton.Enabled = true;
        }

        /// <summary>
        /// Delete starts disabled, so a screen must call EnableDeleteButton before Delete can be
        /// clicked.
        /// </summary>
        public void DisableDeleteButton()
        {
            DeleteButton.Enabled = false;
        }

        public void EnableDeleteButton()
        {
            DeleteButton.Enabled = true;
        }


        #endregion hide/display buttons

        #region Init Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Items appear left to right in AddRange order, Close first and Audit Trail last. At start
        /// Pin is hidden and Delete and Audit Trail are disabled; every other item is visible and
        /// enabled. The List drop-down hides its arrow and shares the plain List icon and text, so
        /// the two look alike.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            SaveButton = new ToolStripButton();
            PrintButton = new ToolStripButton();
            ListButton = new ToolStripButton();
            ListDropDownButton = new ToolStripDropDownButton();
            ListWorkingPeriod = new ToolStripMenuItem();            
            ListWorkingYear = new ToolStripMenuItem();
            PinToolStripDropDownButton = new ToolStripDropDownButton();
            DateToolStripMenuItem= new ToolStripMenuItem();
            VarietyToolStripMenuItem = new ToolStripMenuItem();
            DeleteButton = new ToolStripButton();
            RefreshButton = new ToolStripButton();
            AuditTrailButton = new ToolStripButton();
            CloseButton = new ToolStripButton();
            NewButton = new ToolStripButton();
            EditButton = new ToolStripButton();
            toolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.GripMargin = new Padding(0);
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new ToolStripItem[] { CloseButton, NewButton, EditButton, SaveButton, PrintButton, ListButton, ListDropDownButton, PinToolStripDropDownButton, DeleteButton, RefreshButton, AuditTrailButton });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new Size(452, 38);
            toolStrip.TabIndex = 0;
            toolStrip.Text = "toolStrip1";
            // 
            // SaveButton
            // 
            SaveButton.Image = Resources._3floppy_unmount;
            SaveButton.ImageTransparentColor = Color.Magenta;
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new System.Drawing.Size(35, 35);
            SaveButton.Text = "Save";
            SaveButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // PrintButton
            // 
            PrintButton.Image = Resources.printmgr;
            PrintButton.ImageTransparentColor = Color.Magenta;
            PrintButton.Name = "PrintButton";
            PrintButton.Size = new System.Drawing.Size(36, 35);
            PrintButton.Text = "Print";
            PrintButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ListButton
            // 
            ListButton.Image = Resources._7;
            ListButton.ImageTransparentColor = Color.Magenta;
            ListButton.Name = "ListButton";
            ListButton.Size = new System.Drawing.Size(29, 35);
            ListButton.Text = "List";
            ListButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ListDropDownButton
            // 
            ListDropDownButton.DropDownItems.AddRange(new ToolStripItem[] { ListWorkingPeriod, ListWorkingYear });
            ListDropDownButton.Image = Resources._7;
            ListDropDownButton.ImageTransparentColor = Color.Magenta;
            ListDropDownButton.Name = "ListDropDownButton";
            ListDropDownButton.ShowDropDownArrow = false;
            ListDropDownButton.Size = new System.Drawing.Size(29, 35);
            ListDropDownButton.Text = "List";
            ListDropDownButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ListWorkingPeriod
            // 
            ListWorkingPeriod.Name = "ListWorkingPeriod";
            ListWorkingPeriod.Size = new System.Drawing.Size(180, 22);
            ListWorkingPeriod.Tag = "100431";
            ListWorkingPeriod.Text = "Working Period";
            // 
            // ListWorkingYear
            // 
            ListWorkingYear.Name = "ListWorkingYear";
            ListWorkingYear.Size = new System.Drawing.Size(180, 22);
            ListWorkingYear.Tag = "100431";
            ListWorkingYear.Text = "Working Year";
            // 
            // PinToolStripDropDownButton
            // 
            PinToolStripDropDownButton.DropDownItems.AddRange(new ToolStripItem[] { DateToolStripMenuItem , VarietyToolStripMenuItem });
            PinToolStripDropDownButton.Image = global::ValviNor.UI.Properties.Resources.pin;
            PinToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            PinToolStripDropDownButton.Name = "PinToolStripDropDownButton";
            PinToolStripDropDownButton.Size = new System.Drawing.Size(37, 35);
            PinToolStripDropDownButton.Text = "Pin";
            PinToolStripDropDownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            PinToolStripDropDownButton.Visible = false;
            // 
            // DateToolStripMenuItem
            // 
            DateToolStripMenuItem.Name = "DateToolStripMenuItem";
            DateToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            DateToolStripMenuItem.Text = "Date";
            // 
            // VarietyToolStripMenuItem
            // 
            VarietyToolStripMenuItem.Name = "VarietyToolStripMenuItem";
            VarietyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            VarietyToolStripMenuItem.Text = "Variety";
            // 
            // DeleteButton
            // 
            DeleteButton.Enabled = false;
            DeleteButton.Image = Resources.MERCURY_TRASH__EMPTY_;
            DeleteButton.ImageTransparentColor = Color.Magenta;
            DeleteButton.Name = "DeleteButton";
            DeleteButton.Size = new System.Drawing.Size(44, 35);
            DeleteButton.Tag = "100435";
            DeleteButton.Text = "Delete";
            DeleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // RefreshButton
            // 
            RefreshButton.Image = Resources.refresh;
            RefreshButton.ImageTransparentColor = Color.Magenta;
            RefreshButton.Name = "RefreshButton";
            RefreshButton.Size = new System.Drawing.Size(50, 35);
            RefreshButton.Text = "Refersh";
            RefreshButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // AuditTrailButton
            // 
            AuditTrailButton.Enabled = false;
            AuditTrailButton.Image = Resources.audit_trail;
            AuditTrailButton.ImageTransparentColor = Color.Magenta;
            AuditTrailButton.Name = "AuditTrailButton";
            AuditTrailButton.Size = new System.Drawing.Size(64, 35);
            AuditTrailButton.Text = "Audit Trail";
            AuditTrailButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // CloseButton
            // 
            CloseButton.Image = Resources.button_cancel;
            CloseButton.ImageTransparentColor = Color.Magenta;
            CloseButton.Name = "CloseButton";
            CloseButton.Size = new System.Drawing.Size(40, 35);
            CloseButton.Text = "Close";
            CloseButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // NewButton
            // 
            NewButton.Image = Resources.filenew;
            NewButton.ImageTransparentColor = Color.Magenta;
            NewButton.Name = "NewButton";
            NewButton.Size = new System.Drawing.Size(35, 35);
            NewButton.Text = "New";
            NewButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // EditButton
            // 
            EditButton.Image = Resources.Files_text;
            EditButton.ImageTransparentColor = Color.Magenta;
            EditButton.Name = "EditButton";
            EditButton.Size = new System.Drawing.Size(31, 35);
            EditButton.Text = "Edit";
            EditButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // ListToolbarView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(toolStrip);
            Name = "ListToolbarView";
            Size = new System.Drawing.Size(452, 39);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }


        /// <summary>
        /// These fields are assigned only in InitializeComponent; every event and toggle above
        /// dereferences them, so none may be used before the constructor runs.
        /// </summary>
        private ToolStrip toolStrip;
        private ToolStripButton CloseButton;
        private ToolStripButton NewButton;
        private ToolStripButton RefreshButton;
        private ToolStripButton SaveButton;
        private ToolStripButton PrintButton;
        private ToolStripDropDownButton ListDropDownButton;
        private ToolStripMenuItem ListWorkingPeriod;
        private ToolStripMenuItem ListWorkingYear;
        private ToolStripButton DeleteButton;
        private ToolStripButton AuditTrailButton;
        private ToolStripButton EditButton;
        private ToolStripButton ListButton;
        private ToolStripDropDownButton PinToolStripDropDownButton;
        private ToolStripMenuItem DateToolStripMenuItem;
        private ToolStripMenuItem VarietyToolStripMenuItem;
        private IContainer components = null;
    }

    #endregion Init Members
}
