/*
 * Builds a fixed sign-in dialog whose public members only forward. Each event accessor attaches
 * handlers straight to a control or Form event, and each method sets one control property, so the
 * object that subscribes drives every state change. The IAuthService handed to the constructor is
 * only stored and exposed through AuthApiService for that subscriber. Subscribing works only after
 * the constructor has run, because InitializeComponent creates the controls that the accessors
 * use.
 */
using ValviNor.Infrastructure.Auth.Interfaces;
using ValviNor.UI.Auth.Interfaces;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValviNor.UI.Auth.Views
{
    /// <summary>
    /// Sign-in dialog. It only raises events and shows state; LoginPresenter does the work with the
    /// IAuthService that the container hands in.
    /// </summary>
    public class LoginView : Form, ILoginView
    {
        private readonly IAuthService _authApiService;

        public IAuthService AuthApiService => _authApiService;

        /// <summary>
        /// Maps to Form.Load, so handlers run before the form is first shown.
        /// </summary>
        public event EventHandler Loaded
        {
            add => Load += value;
            remove => Load -= value;
        }

        public event EventHandler OkButtonClicked
        {
            add => OkButton.Click += value;
            remove => OkButton.Click -= value;
        }

        public event EventHandler CancelButtonClicked
        {
            add => CancelButton.Click += value;
            remove => CancelButton.Click -= value;
        }

        public event EventHandler UsernameTextBoxEntered
        {
            add => UsernameTextBox.Enter += value;
            remove => UsernameTextBox.Enter -= value;
        }

        public event EventHandler PasswordTextBoxEntered
        {
            add => PasswordTextBox.Enter += value;
            remove => PasswordTextBox.Enter -= value;
        }

        public LoginView(IAuthService authApiService)
        {
            _authApiService = authApiService;
            InitializeComponent();
        }

        public string GetUsernameTextBoxValue() => UsernameTextBox.Text;

        public string GetPasswordTextBoxValue() => PasswordTextBox.Text;

        public void HideOkButton() => OkButton.Visible = false;

        public void ShowOkButton() => OkButton.Visible = true;

        public void HideCancelButton() => CancelButton.Visible = false;

        public void ShowCancelButton() => CancelButton.Visible = true;

        public void DisableUsernameTextBox() => UsernameTextBox.Enabled = false;

        public void EnableUsernameTextBox() => UsernameTextBox.Enabled = true;

        public void DisablePasswordTextBox() => PasswordTextBox.Enabled = false;

        public void EnablePasswordTextBox() => PasswordTextBox.Enabled = true;

        public void HideAuthLabel() => AuthLabel.Visible = false;

        public void ShowAuthLabel() => AuthLabel.Visible = true;

        /// <summary>
        /// Highlights the username box and resets the password box to white, so only one box is
        /// tinted at a time; SetPasswordTextBoxColor does the mirror image.
        /// </summary>
        public void SetUsernameTextBoxColor()
        {
            UsernameTextBox.BackColor = Color.LightBlue;
            PasswordTextBox.BackColor = Color.White;
        }

        public void SetPasswordTextBoxColor()
        {
            PasswordTextBox.BackColor = Color.LightBlue;
            UsernameTextBox.BackColor = Color.White;
        }

        public void CloseThisView() => Close();

        /// <summary>
        /// Closes this form first, then tells every message loop of the application to end.
        /// </summary>
        public void ExitApplication()
        {
            Close();
            Application.Exit();
        }

        private void InitializeComponent()
        {
            UsernameLabel = new Label();
            UsernameTextBox = new TextBox();
            PasswordLabel = new Label();
            PasswordTextBox = new TextBox();
            OkButton = new Button();
            CancelButton = new Button();
            AuthLabel = new Label();
            SuspendLayout();
            // 
            // UsernameLabel
            // 
            UsernameLabel.AutoSize = true;
            UsernameLabel.Location = new Point(20, 23);
            UsernameLabel.Name = "UsernameLabel";
            UsernameLabel.Text = "User name";
            // 
            // UsernameTextBox
            // 
            UsernameTextBox.Location = new Point(100, 20);
            UsernameTextBox.Name = "UsernameTextBox";
            UsernameTextBox.Size = new Size(200, 20);
            UsernameTextBox.TabIndex = 0;
            // 
            // PasswordLabel
            // 
            PasswordLabel.AutoSize = true;
            PasswordLabel.Location = new Point(20, 55);
            PasswordLabel.Name = "PasswordLabel";
            PasswordLabel.Text = "Password";
            // 
            // PasswordTextBox
            // 
            PasswordTextBox.Location = new Point(100, 52);
            PasswordTextBox.Name = "PasswordTextBox";
            PasswordTextBox.Size = new Size(200, 20);
            PasswordTextBox.TabIndex = 1;
            PasswordTextBox.UseSystemPasswordChar = true;
            // 
            // OkButton
            // 
            OkButton.Location = new Point(144, 88);
            OkButton.Name = "OkButton";
            OkButton.Size = new Size(75, 25);
            OkButton.TabIndex = 2;
            OkButton.Text = "OK";
            OkButton.UseVisualStyleBackColor = true;
            // 
            // CancelButton
            // 
            CancelButton.Location = new Point(225, 88);
            CancelButton.Name = "CancelButton";
            CancelButton.Size = new Size(75, 25);
            CancelButton.TabIndex = 3;
            CancelButton.Text = "Cancel";
            CancelButton.UseVisualStyleBackColor = true;
            // 
            // AuthLabel
            // 
            AuthLabel.AutoSize = true;
            AuthLabel.Location = new Point(100, 94);
            AuthLabel.Name = "AuthLabel";
            AuthLabel.Text = "Signing in, please wait...";
            AuthLabel.Visible = false;
            // 
            // LoginView
            // 
            AcceptButton = OkButton;
            ClientSize = new Size(324, 130);
            Controls.Add(UsernameLabel);
            Controls.Add(UsernameTextBox);
            Controls.Add(PasswordLabel);
            Controls.Add(PasswordTextBox);
            Controls.Add(OkButton);
            Controls.Add(CancelButton);
            Controls.Add(AuthLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoginView";
            Text = "Sign in";
            ResumeLayout(false);
            PerformLayout();
        }

        private Label UsernameLabel;
        private TextBox UsernameTextBox;
        private Label PasswordLabel;
        private TextBox PasswordTextBox;
        private Button OkButton;
        /// <summary>
        /// The new modifier hides Form.CancelButton, so Escape is not bound to this button, while
        /// AcceptButton binds Enter to OkButton; AuthLabel sits in the same row as the two buttons
        /// and overlaps them when all are shown.
        /// </summary>
        private new Button CancelButton;
        private Label AuthLabel;
    }
}
