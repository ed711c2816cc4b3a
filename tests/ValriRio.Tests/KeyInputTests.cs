using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValriRio.Tests
{
    /// <summary>
    /// Keys pressed for real on the X server reach the forms through MainForm's key input.
    /// </summary>
    public class KeyInputTests : IDisposable
    {
        /// <summary>
        /// Releases every key a test may still hold, so a failing test does not hold keys down
        /// for the next.
        /// </summary>
        public void Dispose()
        {
            Desktop.Key(Desktop.ControlKey, false);
            Desktop.Key(Desktop.KeyA, false);
            Desktop.Key(Desktop.KeyH, false);
            Array.Clear(MainForm2.Recording, 0, 4);
        }

        [Fact]
        public void KeyReachesMainForm7()
        {
            using (var main = new MainForm())
            using (var form = new MainForm7())
            {
                main.Show();
                form.Show();
                form.Buttons[0].PerformClick();
                Desktop.Key(Desktop.KeyA, true);
                Desktop.RunUntil(() => form.Buttons[0].Text == "Napisz A");
                Assert.Equal("Napisz A", form.Buttons[0].Text);
            }
        }

        [Fact]
        public void HotkeyButtonRecordsHeldKeysUntilTheFirstRelease()
        {
            using (var main = new MainForm())
            using (var form = new MainForm2())
            {
                main.Show();
                form.Show();
                form.ApplyButton.PerformClick();
                form.SecondButton.PerformClick();
                Assert.True(MainForm2.Recording[1]);
                Desktop.Key(Desktop.ControlKey, true);
                Desktop.Key(Desktop.KeyA, true);
                Desktop.RunUntil(() => MainForm2.NextSlot == 3);
                int[] row = Enumerable.Range(0, 4).Select(i => MainForm2.RowKeys[1, i]).ToArray();
                Assert.Equal(new[] { (int)Keys.ControlKey, (int)Keys.A, (int)Keys.LControlKey, -1 }, row);
                Assert.True(MainForm2.HeldKeys[1, 1]);
                string shown = form.SecondButton.Text;
                MainForm2.RefreshButton(form.ThirdButton, MainForm2.RowKeys, MainForm2.HeldKeys, 1);
                Assert.Equal(form.ThirdButton.Text, shown);
                Assert.StartsWith("ControlKey", shown);

                Desktop.Key(Desktop.KeyA, false);
                Desktop.RunUntil(() => !MainForm2.Recording[1]);
                Assert.False(MainForm2.Recording[1]);
                Assert.False(MainForm2.HeldKeys[1, 1]);
                Assert.True(MainForm2.HeldKeys[1, 0]);
            }
        }

        [Fact]
        public void KeyUpClearsTheKeyOnEveryRecordingRow()
        {
            using (var form = new MainForm2())
            {
                form.Show();
                MainForm2.Recording[0] = MainForm2.Recording[1] = true;
                MainForm2.RowKeys[0, 0] = MainForm2.RowKeys[1, 1] = (int)Keys.A;
                MainForm2.HeldKeys[0, 0] = MainForm2.HeldKeys[1, 1] = true;
                MainForm2.SearchGrid((int)Keys.A);
                Assert.False(MainForm2.HeldKeys[1, 1]);
            }
        }

        [Fact]
        public void KeyHStoresThePointerIntoTheNextSlot()
        {
            MainForm2.CapturePending = new[] { true, true, true };
            using (var main = new MainForm())
            {
                main.Show();
                Desktop.MovePointer(123, 45);
                Desktop.Key(Desktop.KeyH, true);
                Desktop.RunUntil(() => !MainForm2.CapturePending[0]);
                Assert.Equal(new[] { 123, 45 }, MainForm2.FirstPoint);
                Assert.True(MainForm2.CapturePending[1]);
            }
        }

        [Fact]
        public void CheckKeyStateFlipsOnlyWhenTheWholeCombinationIsHeld()
        {
            int[] hotkey = { (int)Keys.ControlKey, (int)Keys.A, -1, -1 };
            Desktop.Key(Desktop.ControlKey, true);
            Desktop.Key(Desktop.KeyA, true);
            Assert.True(MainForm2.CheckKeyState((int)Keys.A, hotkey, false));
            Assert.False(MainForm2.CheckKeyState((int)Keys.B, hotkey, false));
            Desktop.Key(Desktop.KeyA, false);
            Assert.False(MainForm2.CheckKeyState((int)Keys.ControlKey, hotkey, false));
        }
    }
}
