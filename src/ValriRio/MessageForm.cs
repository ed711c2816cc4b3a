/*
 * Shows a borderless, dark-themed dialog with a title, a message and an OK button, placed over the
 * centre of the open MainForm. Each constructor builds the controls, centres the dialog using its
 * own size, and fills in the text. Clicking OK runs an optional callback and then hides the
 * dialog.
 */
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValriRio
{
    public class MessageForm : Form
    {
        /// <summary>
        /// Callback run on OK; it stays null when the two-argument constructor is used.
        /// </summary>
        private Action closeAction;

        private IContainer components;

        private MetroButton okButton;

        private MetroLabel titleLabel;

        private MetroLabel messageLabel;

        public static int ActiveDialogCount;

        public MessageForm(string message, string title, Action closeAction)
        {
            // Requires an open MainForm; otherwise mainForm is null and reading its Location throws.
            MainForm mainForm = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
            // InitializeComponent sets ClientSize, so it must run before Width and Height are read
            // for centring.
            this.InitializeComponent();
            Point location = mainForm.Location;
            int centerX = location.X + mainForm.Width / 2;
            int centerY = location.Y + mainForm.Height / 2;
            // Example: a main form at (100,100) sized 800x600 has centre (500,400); a 453x274
            // dialog goes to (274,263), since 453/2 truncates to 226.
            this.Location = new Point(centerX - this.Width / 2, centerY - this.Height / 2);
            this.messageLabel.Text = message;
            this.titleLabel.Text = title;
            this.closeAction = closeAction;
        }

        public MessageForm(string message, string title)
        {
            // Same centring as the three-argument constructor, but with no callback, and it also
            // needs an open MainForm.
            MainForm mainForm = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
            this.InitializeComponent();
            Point location = mainForm.Location;
            int centerX = location.X + mainForm.Width / 2;
            int centerY = location.Y + mainForm.Height / 2;
            this.Location = new Point(centerX - this.Width / 2, centerY - this.Height / 2);
            this.messageLabel.Text = message;
            this.titleLabel.Text = title;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (this.closeAction != null)
            {
                this.closeAction();
            }
            // Hide leaves the form undisposed, so the same instance can be shown again.
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageForm));
            this.okButton = new MetroButton();
            this.titleLabel = new MetroLabel();
            this.messageLabel = new MetroLabel();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new Point(181, 239);
            this.okButton.Name = Compressor.cv<string>(unchecked((uint)-1515936516));
            this.okButton.Size = new Size(88, 23);
            this.okButton.Style = MetroColorStyle.Purple;
            this.okButton.TabIndex = 1;
            this.okButton.Text = Compressor.cs<string>(630736424u);
            this.okButton.Theme = MetroThemeStyle.Dark;
            this.okButton.Click += this.OkButton_Click;
            // 
            // titleLabel
            // 
            this.titleLabel.BackColor = Color.FromArgb(9, 9, 9);
            this.titleLabel.CustomBackground = true;
            this.titleLabel.FontSize = MetroLabelSize.Tall;
            this.titleLabel.Location = new Point(0, 0);
            this.titleLabel.Name = Compressor.cu<string>(156630012u);
            this.titleLabel.Size = new Size(453, 57);
            this.titleLabel.Style = MetroColorStyle.Purple;
            this.titleLabel.TabIndex = 2;
            this.titleLabel.Text = Compressor.cu<string>(unchecked((uint)-885240712));
            this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.titleLabel.Theme = MetroThemeStyle.Dark;
            // 
            // messageLabel
            // 
            this.messageLabel.BackColor = Color.FromArgb(14, 14, 14);
            this.messageLabel.CustomBackground = true;
            this.messageLabel.Location = new Point(12, 71);
            this.messageLabel.MaximumSize = new Size(429, 151);
            this.messageLabel.Name = Compressor.cs<string>(unchecked((uint)-887476136));
            this.messageLabel.Size = new Size(429, 151);
            this.messageLabel.Style = MetroColorStyle.Purple;
            this.messageLabel.TabIndex = 3;
            this.messageLabel.Text = Compressor.cv<string>(unchecked((uint)-1228544422));
            this.messageLabel.Theme = MetroThemeStyle.Dark;
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(14, 14, 14);
            this.ClientSize = new Size(453, 274);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject(Compressor.cv<string>(1461820310u));
            this.Name = Compressor.cw<string>(1205111475u);
            this.StartPosition = FormStartPosition.Manual;
            this.Text = Compressor.cs<string>(661838067u);
            this.ResumeLayout(false);
        }
    }
}
