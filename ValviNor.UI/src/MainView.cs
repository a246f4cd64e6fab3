/*
 * Main window whose events forward straight to its own Load and Shown events and to its buttons'
 * Click events, so a subscriber attaches to the controls themselves. The presenter reads
 * AuthService, UserMenuService and UserToken from it and toggles button visibility through the
 * Show and Hide methods; the buttons exist only after InitializeComponent runs in the constructor,
 * so subscriptions must come after construction.
 */
using ValviNor.Core.Auth.Dtos;
using ValviNor.Core.SystemManagement.Dtos;
using ValviNor.Infrastructure.Auth.Interfaces;
using ValviNor.Infrastructure.SystemManagement.UserMenu.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValviNor.UI
{
    public class MainView : Form, IMainView
    {
        private readonly IAuthService _authService;
        private readonly IUserMenuService _userMenuService;
        private List<ApplicationToken> _applicationTokens;     
        private string _path;

        #region Events


        /// <summary>
        /// Because this forwards, removing a handler here detaches it from Load itself.
        /// </summary>
        public event EventHandler Loaded
        {
            add => Load += value;
            remove => Load -= value;
        }

        public event EventHandler Showed
        {
            add => Shown += value;
            remove => Shown -= value;
        }

        public IAuthService AuthService => _authService;

        public IUserMenuService UserMenuService => _userMenuService;

        /// <summary>
        /// Settable from outside; the presenter copies it only once, in its constructor.
        /// </summary>
        public UserToken UserToken { get; set; }

        public List<ApplicationToken> ApplicationTokens => _applicationTokens;

        public event EventHandler HarvestProcessingEntryButtonClicked
        {
            add => HarvestProcessingEntryButton.Click += value;
            remove => HarvestProcessingEntryButton.Click -= value;
        }

        public event EventHandler TestClicked
        {
            add => TestButton.Click += value;
            remove => TestButton.Click -= value;
        }

        public event EventHandler DatasetButtonClicked
        {
            add => DatasetButton.Click += value;
            remove => DatasetButton.Click -= value;
        }

        public event EventHandler FieldLossSurveyEntryButtonClicked
        {
            add => FieldLossSurveyEntryButton.Click += value;
            remove => FieldLossSurveyEntryButton.Click -= value;
        }

        public event EventHandler HarvestingEntryButtonClicked
        {
            add => HarvestingEntryButton.Click += value;
            remove => HarvestingEntryButton.Click -= value;
        }

        /// <summary>
        /// Event add accessors dereference the buttons, which InitializeComponent creates here, so
        /// they work only after this constructor finishes.
        /// </summary>
        public MainView(IAuthService authService, IUserMenuService userMenuService)
        {
            _authService = authService;
            _userMenuService = userMenuService;
            InitializeComponent();
            _applicationTokens = new List<ApplicationToken>();
        }

        #region ICommonView Members

        public UserToken GetToken()
        {
            return UserToken;
        }

        /// <summary>
        /// Hiding only sets Visible; the button keeps its Click subscribers, so showing it again
        /// restores the entry.
        /// </summary>
        public void HideHarvestProcessingButton()
        {
            HarvestProcessingEntryButton.Visible = false;
        }

        public void ShowHarvestProcessingButton()
        {
            HarvestProcessingEntryButton.Visible = true;
        }

        public void ShowFieldLossSurveyButton()
        {
            FieldLossSurveyEntryButton.Visible = true;
        }

        public void ShowHarvestingButton()
        {
            HarvestingEntryButton.Visible = true;
        }

        #endregion ICommonView Members

        #endregion Events

        #region Init Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three entry buttons share the row at y 76, each 138 by 86 and 6 apart: 23 plus 138
        /// plus 6 gives 167, then 311. Test and Dataset sit lower right and start hidden, as do
        /// Field Loss Survey and Harvesting; Harvest Processing starts visible.
        /// </summary>
        private void InitializeComponent()
        {
            HarvestProcessingEntryButton = new System.Windows.Forms.Button();
            TestButton = new System.Windows.Forms.Button();
            DatasetButton = new System.Windows.Forms.Button();
            FieldLossSurveyEntryButton = new System.Windows.Forms.Button();
            HarvestingEntryButton = new System.Windows.Forms.Button();
            ofd = new OpenFileDialog();
            sfd = new SaveFileDialog();
            SuspendLayout();
            // 
            // HarvestProcessingEntryButton
            // 
            HarvestProcessingEntryButton.Location = new System.Drawing.Point(23, 76);
            HarvestProcessingEntryButton.Name = "HarvestProcessingEntryButton";
            HarvestProcessingEntryButton.Size = new System.Drawing.Size(138, 86);
            HarvestProcessingEntryButton.TabIndex = 0;
            HarvestProcessingEntryButton.Text = "Harvest Processing";
            HarvestProcessingEntryButton.UseVisualStyleBackColor = true;
            // 
            // TestButton
            // 
            TestButton.Location = new System.Drawing.Point(637, 338);
            TestButton.Name = "TestButton";
            TestButton.Size = new System.Drawing.Size(138, 86);
            TestButton.TabIndex = 1;
            TestButton.Text = "Test";
            TestButton.UseVisualStyleBackColor = true;
            TestButton.Visible = false;
            // 
            // DatasetButton
            // 
            DatasetButton.Location = new System.Drawing.Point(493, 338);
            DatasetButton.Name = "DatasetButton";
            DatasetButton.Size = new System.Drawing.Size(138, 86);
            DatasetButton.TabIndex = 2;
            DatasetButton.Text = "Dataset";
            DatasetButton.UseVisualStyleBackColor = true;
            DatasetButton.Visible = false;
            // 
            // FieldLossSurveyEntryButton
            // 
            FieldLossSurveyEntryButton.Location = new System.Drawing.Point(167, 76);
            FieldLossSurveyEntryButton.Name = "FieldLossSurveyEntryButton";
            FieldLossSurveyEntryButton.Size = new System.Drawing.Size(138, 86);
            FieldLossSurveyEntryButton.TabIndex = 3;
            FieldLossSurveyEntryButton.Text = "Field Loss Survey";
            FieldLossSurveyEntryButton.UseVisualStyleBackColor = true;
            FieldLossSurveyEntryButton.Visible = false;
            // 
            // HarvestingEntryButton
            // 
            HarvestingEntryButton.Location = new System.Drawing.Point(311, 76);
            HarvestingEntryButton.Name = "HarvestingEntryButton";
            HarvestingEntryButton.Size = new System.Drawing.Size(138, 86);
            HarvestingEntryButton.TabIndex = 4;
            HarvestingEntryButton.Text = "Harvesting";
            HarvestingEntryButton.UseVisualStyleBackColor = true;
            HarvestingEntryButton.Visible = false;
            // 
            // ofd
            // 
            ofd.FileName = "openFileDialog1";
            // 
            // MainView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(DatasetButton);
            Controls.Add(TestButton);
            Controls.Add(HarvestProcessingEntryButton);
            Controls.Add(FieldLossSurveyEntryButton);
            Controls.Add(HarvestingEntryButton);
            Name = "MainView";
            Text = "EVTEFEN Feature Review";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ResumeLayout(false);
        }

        #endregion Init Members

        private System.ComponentModel.IContainer components = null;
        private Button HarvestProcessingEntryButton;
        private Button TestButton;
        private Button DatasetButton;
        private Button FieldLossSurveyEntryButton;
        private Button HarvestingEntryButton;
        private OpenFileDialog ofd;
        private SaveFileDialog sfd;
    }
}
