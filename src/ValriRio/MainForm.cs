using MetroFramework;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValriRio
{
    /// <summary>
    /// The main window: one button for each of the program's windows. Its timer reads the keys
    /// and hands each change on to the windows that wait for keys.
    /// </summary>
    public class MainForm : Form
    {
        private IContainer components;

        private MetroButton mainForm2Button;

        private MetroButton mainForm5Button;

        private MetroButton mainForm7Button;

        private MetroButton helperFormButton;

        private MetroButton overlayForm2Button;

        private Timer keyTimer;

        /// <summary>
        /// The last state read for each virtual key, true while it is held.
        /// </summary>
        private readonly bool[] keysDown = new bool[255];

        public MainForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Keys 8 to 254, so the mouse buttons are left out. Each handler runs in its own try, as
        /// OverlayForm2's timer does, so one failing handler stops neither the others nor the
        /// program.
        /// </summary>
        private void KeyTimer_Tick(object sender, EventArgs e)
        {
            for (int key = 8; key < 255; key++)
            {
                bool down = MainForm2.GetAsyncKeyState(key) != 0;
                if (down == this.keysDown[key])
                {
                    continue;
                }
                this.keysDown[key] = down;
                if (down)
                {
                    try { MainForm7.ApplyKey(key); } catch (Exception) { }
                    try { MainForm2.RecordKey(key); } catch (Exception) { }
                    try { MainForm2.RunStateMachine(key); } catch (Exception) { }
                }
                else
                {
                    try { MainForm2.SearchGrid(key); } catch (Exception) { }
                }
            }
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
            this.components = new Container();
            this.mainForm2Button = new MetroButton();
            this.mainForm5Button = new MetroButton();
            this.mainForm7Button = new MetroButton();
            this.helperFormButton = new MetroButton();
            this.overlayForm2Button = new MetroButton();
            this.keyTimer = new Timer(this.components);
            this.SuspendLayout();
            // 
            // the buttons, one for each window
            // 
            MetroButton[] buttons = { this.mainForm2Button, this.mainForm5Button, this.mainForm7Button, this.helperFormButton, this.overlayForm2Button };
            string[] names = { "MainForm2", "MainForm5", "MainForm7", "HelperForm", "OverlayForm2" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Location = new Point(13, 13 + i * 29);
                buttons[i].Name = names[i] + "Button";
                buttons[i].Size = new Size(200, 23);
                buttons[i].Style = MetroColorStyle.Purple;
                buttons[i].TabIndex = i;
                buttons[i].Text = names[i];
                buttons[i].Theme = MetroThemeStyle.Dark;
                this.Controls.Add(buttons[i]);
            }
            this.mainForm2Button.Click += (sender, e) => new MainForm2().Show();
            this.mainForm5Button.Click += (sender, e) => new MainForm5().Show();
            this.mainForm7Button.Click += (sender, e) => new MainForm7().Show();
            this.helperFormButton.Click += (sender, e) => new HelperForm().Show();
            this.overlayForm2Button.Click += (sender, e) => new OverlayForm2().Show();
            // 
            // keyTimer
            // 
            this.keyTimer.Interval = 20;
            this.keyTimer.Tick += this.KeyTimer_Tick;
            this.keyTimer.Enabled = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 17, 17);
            this.ClientSize = new Size(226, 170);
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ValriRio";
            this.ResumeLayout(false);
        }
    }
}
