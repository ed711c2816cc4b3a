using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Xunit;

namespace ValriRio.Tests
{
    public class FormTests
    {
        [Fact]
        public void MainFormButtonsOpenEachWindow()
        {
            using (var main = new MainForm())
            {
                main.Show();
                string[] windows = { "MainForm2", "MainForm5", "MainForm7", "HelperForm", "OverlayForm2" };
                foreach (string window in windows)
                {
                    ((Button)main.Controls[window + "Button"]).PerformClick();
                }
                Form[] opened = Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray();
                Assert.Equal(windows, opened.Select(f => f.GetType().Name));
                Assert.All(opened, f => Assert.True(f.Visible));
                foreach (Form form in opened)
                {
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void MainForm7ButtonTakesTheNextKeyAndEscapeClearsIt()
        {
            using (var form = new MainForm7())
            {
                form.Show();
                Control folderLabel = form.Controls["TS"], filterLabel = form.Controls["Fileresult"];
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\ValriRio\\autopisacz.txt", form.FolderBox.Text);
                Assert.Equal(Color.FromArgb(0, 255, 0), folderLabel.ForeColor);
                form.FolderBox.Text = "";
                Assert.Equal(Color.FromArgb(170, 170, 170), folderLabel.ForeColor);
                form.FilterBox.Text = "x";
                Assert.Equal(Color.FromArgb(0, 255, 0), filterLabel.ForeColor);

                form.Buttons[2].PerformClick();
                Assert.Equal("---", form.Buttons[2].Text);
                MainForm7.ApplyKey(65);
                Assert.Equal("Napisz A", form.Buttons[2].Text);
                Assert.Equal('A', MainForm7.Symbols[2]);
                Assert.Equal(Color.FromArgb(0, 255, 0), form.Labels[2].ForeColor);
                // A second key goes nowhere: the entry no longer waits.
                MainForm7.ApplyKey(66);
                Assert.Equal("Napisz A", form.Buttons[2].Text);

                form.Buttons[2].PerformClick();
                MainForm7.ApplyKey(27);
                Assert.Equal((char)0, MainForm7.Symbols[2]);
                Assert.NotEqual(Color.FromArgb(0, 255, 0), form.Labels[2].ForeColor);
            }
        }

        [Fact]
        public void MainForm5RadiosAndToggleShowTheirGroups()
        {
            using (var form = new MainForm5())
            {
                form.Show();
                form.SecondRadio.Checked = true;
                Assert.False(form.NameBoxes[0].Visible);
                form.FirstRadio.Checked = true;
                Assert.True(form.NameBoxes[35].Visible);
                Assert.True(form.StatusLabel.Visible);
                Assert.False(form.OptionCheckBoxes[0].Visible);

                form.SecondRadio.Checked = true;
                Assert.False(form.NameBoxes[35].Visible);
                Assert.False(form.StatusLabel.Visible);
                Assert.True(form.OptionCheckBoxes[12].Visible);
                Assert.False(form.OptionCheckBoxes[13].Visible);
                Assert.True(form.InfoLabels[9].Visible);

                Assert.False(form.DelayBox.Visible);
                Assert.Equal(MetroLabelWeight.Bold, form.HeaderLabel.FontWeight);
                form.AutoToggle.Checked = true;
                Assert.True(form.DelayBox.Visible);
                Assert.Equal(MetroLabelWeight.Light, form.HeaderLabel.FontWeight);
                Assert.Equal(MetroLabelWeight.Bold, form.SubtitleLabel.FontWeight);
                form.AutoToggle.Checked = false;
                Assert.False(form.DelayBox.Visible);
                Assert.Equal(MetroLabelWeight.Bold, form.HeaderLabel.FontWeight);
            }
        }

        [Fact]
        public void HelperFormModeOneShowsTheFirstColumnAndModeTwoHidesIt()
        {
            using (var form = new HelperForm())
            {
                form.Show();
                form.ModeTwoRadio.Checked = true;
                Assert.False(form.CheckBoxes[0].Visible);
                form.ModeOneRadio.Checked = true;
                Assert.True(form.CheckBoxes[27].Visible);
                Assert.False(form.CheckBoxes[28].Visible);
                Assert.True(form.ValueLabels[9].Visible);
                Assert.True(form.InputTextBox2.Visible);

                form.ModeTwoRadio.Checked = true;
                Assert.False(form.CheckBoxes[27].Visible);
                Assert.False(form.ValueLabels[9].Visible);
                Assert.False(form.InputTextBox2.Visible);
            }
        }

        [Fact]
        public void MessageFormSitsOverMainFormAndOkRunsTheAction()
        {
            using (var main = new MainForm())
            {
                main.StartPosition = FormStartPosition.Manual;
                main.Location = new Point(100, 100);
                main.Show();
                bool ran = false;
                using (var message = new MessageForm("text", "title", () => ran = true))
                {
                    Assert.Equal(new Point(100 + main.Width / 2 - message.Width / 2, 100 + main.Height / 2 - message.Height / 2), message.Location);
                    message.Show();
                    message.Controls.OfType<MetroButton>().Single().PerformClick();
                    Assert.True(ran);
                    Assert.False(message.Visible);
                }
                using (var message = new MessageForm("text", "title"))
                {
                    message.Show();
                    message.Controls.OfType<MetroButton>().Single().PerformClick();
                    Assert.False(message.Visible);
                }
            }
        }

        [Fact]
        public void OverlayForm2MovesWithADrag()
        {
            using (var overlay = new OverlayForm2())
            {
                overlay.Show();
                overlay.Location = new Point(50, 50);
                Desktop.Raise(overlay, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Desktop.Raise(overlay, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 15, 12, 0));
                Assert.Equal(new Point(55, 52), overlay.Location);
                Desktop.Raise(overlay, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 15, 12, 0));
                Desktop.Raise(overlay, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 30, 30, 0));
                Assert.Equal(new Point(55, 52), overlay.Location);
            }
        }
    }
}
