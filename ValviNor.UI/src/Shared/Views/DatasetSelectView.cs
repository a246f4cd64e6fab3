/*
 * A fixed-size dialog that a presenter drives through IDatasetSelectView. The presenter subscribes
 * to the Browse and Extract clicks, switches the date pickers and the Extract button on and off,
 * and reads back the two dates and the chosen path. The path lives in _path, which is separate
 * from the read-only text box. OpenSaveDialogue changes only _path, so the caller has to pass the
 * result to SetPathTextBoxValue to show it. The harvest processing service passed to the
 * constructor is only stored and handed back through HarvestProcessingService.
 */
using ValviNor.Infrastructure.BananaManagement.HarvestProcessing.Interfaces;
using ValviNor.Infrastructure.Shared.Interfaces;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValviNor.UI.Shared.Views
{
    /// <summary>
    /// Dataset extraction screen: a from and a to date, the save path chosen through Browse, and
    /// Extract.
    /// </summary>
    public class DatasetSelectView : Form, IDatasetSelectView
    {
        private readonly IHarvestProcessingService _harvestProcessingService;
        private string _path;

        public IHarvestProcessingService HarvestProcessingService => _harvestProcessingService;

        #region Events

        /// <summary>
        /// Handlers are attached straight to the button's Click, so the sender they receive is the
        /// button, not this form.
        /// </summary>
        public event EventHandler BrowseLocationButtonClicked
        {
            add => BrowseButton.Click += value;
            remove => BrowseButton.Click -= value;
        }

        public event EventHandler ExtractButtonClicked
        {
            add => ExtractButton.Click += value;
            remove => ExtractButton.Click -= value;
        }

        #endregion Events

        public DatasetSelectView(IHarvestProcessingService harvestProcessingService)
        {
            _harvestProcessingService = harvestProcessingService;
            InitializeComponent();
        }

        #region Public Methods

        public string GetPath() => _path;

        /// <summary>
        /// Changes only the stored path; the text box keeps showing whatever was last passed to
        /// SetPathTextBoxValue.
        /// </summary>
        public void SetPath(string path) => _path = path;

        public void SetPathTextBoxValue(string path) => PathTextBox.Text = path;

        public void SetViewTitle(string title) => Text = title;

        /// <summary>
        /// Because DefaultExt is "csv", a name typed without an extension comes back from the
        /// dialog with .csv added.
        /// </summary>
        public void SetDefaultFileName(string fileName) => PathSaveFileDialog.FileName = fileName;

        public void SetExtractButtonText(string text) => ExtractButton.Text = text;

        public void DisableFromDatePicker() => FromDatePicker.Enabled = false;

        public void EnableFromDatePicker() => FromDatePicker.Enabled = true;

        public void DisableToDatePicker() => ToDatePicker.Enabled = false;

        public void EnableToDatePicker() => ToDatePicker.Enabled = true;

        public void DisableExtractButton() => ExtractButton.Enabled = false;

        public void EnableExtractButton() => ExtractButton.Enabled = true;

        /// <summary>
        /// A chosen file becomes the stored path. Cancelling keeps the stored path, which is null
        /// until a file has been chosen.
        /// </summary>
        public string OpenSaveDialogue()
        {
            if (PathSaveFileDialog.ShowDialog(this) == DialogResult.OK)
                SetPath(PathSaveFileDialog.FileName);

            return _path;
        }

        /// <summary>
        /// The Short format shows only the date, but Value still carries a time of day, which
        /// defaults to the moment the picker was created; callers that need whole days must
        /// truncate it.
        /// </summary>
        public DateTime GetFromDate() => FromDatePicker.Value;

        public DateTime GetToDate() => ToDatePicker.Value;

        #endregion Public Methods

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
        /// PathTextBox is read-only, so the user can change the path only through Browse.
        /// </summary>
        private void InitializeComponent()
        {
            FromLabel = new Label();
            FromDatePicker = new DateTimePicker();
            ToLabel = new Label();
            ToDatePicker = new DateTimePicker();
            PathLabel = new Label();
            PathTextBox = new TextBox();
            BrowseButton = new Button();
            ExtractButton = new Button();
            PathSaveFileDialog = new SaveFileDialog();
            SuspendLayout();
            // 
            // FromLabel
            // 
            FromLabel.AutoSize = true;
            FromLabel.Location = new Point(12, 18);
            FromLabel.Name = "FromLabel";
            FromLabel.Text = "From";
            // 
            // FromDatePicker
            // 
            FromDatePicker.Format = DateTimePickerFormat.Short;
            FromDatePicker.Location = new Point(60, 14);
            FromDatePicker.Name = "FromDatePicker";
            FromDatePicker.Size = new Size(120, 20);
            FromDatePicker.TabIndex = 0;
            // 
            // ToLabel
            // 
            ToLabel.AutoSize = true;
            ToLabel.Location = new Point(12, 48);
            ToLabel.Name = "ToLabel";
            ToLabel.Text = "To";
            // 
            // ToDatePicker
            // 
            ToDatePicker.Format = DateTimePickerFormat.Short;
            ToDatePicker.Location = new Point(60, 44);
            ToDatePicker.Name = "ToDatePicker";
            ToDatePicker.Size = new Size(120, 20);
            ToDatePicker.TabIndex = 1;
            // 
            // PathLabel
            // 
            PathLabel.AutoSize = true;
            PathLabel.Location = new Point(12, 78);
            PathLabel.Name = "PathLabel";
            PathLabel.Text = "Path";
            // 
            // PathTextBox
            // 
            PathTextBox.Location = new Point(60, 74);
            PathTextBox.Name = "PathTextBox";
            PathTextBox.ReadOnly = true;
            PathTextBox.Size = new Size(280, 20);
            PathTextBox.TabIndex = 2;
            // 
            // BrowseButton
            // 
            BrowseButton.Location = new Point(346, 72);
            BrowseButton.Name = "BrowseButton";
            BrowseButton.Size = new Size(75, 24);
            BrowseButton.TabIndex = 3;
            BrowseButton.Text = "Browse...";
            BrowseButton.UseVisualStyleBackColor = true;
            // 
            // ExtractButton
            // 
            ExtractButton.Location = new Point(321, 112);
            ExtractButton.Name = "ExtractButton";
            ExtractButton.Size = new Size(100, 28);
            ExtractButton.TabIndex = 4;
            ExtractButton.Text = "Extract";
            ExtractButton.UseVisualStyleBackColor = true;
            // 
            // PathSaveFileDialog
            // 
            PathSaveFileDialog.DefaultExt = "csv";
            PathSaveFileDialog.Filter = "CSV files (*.csv)|*.csv";
            // 
            // DatasetSelectView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(434, 152);
            Controls.Add(FromLabel);
            Controls.Add(FromDatePicker);
            Controls.Add(ToLabel);
            Controls.Add(ToDatePicker);
            Controls.Add(PathLabel);
            Controls.Add(PathTextBox);
            Controls.Add(BrowseButton);
            Controls.Add(ExtractButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DatasetSelectView";
            Text = "Dataset Extraction";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Init Members

        private System.ComponentModel.IContainer components = null;
        private Label FromLabel;
        private DateTimePicker FromDatePicker;
        private Label ToLabel;
        private DateTimePicker ToDatePicker;
        private Label PathLabel;
        private TextBox PathTextBox;
        private Button BrowseButton;
        private Button ExtractButton;
        private SaveFileDialog PathSaveFileDialog;
    }
}
