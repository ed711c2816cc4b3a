/*
 * Nearly every method here wraps a single Windows Forms, MetroFramework or System.IO call: it
 * creates a control, assigns one property, adds a handler, or opens, reads, writes, truncates or
 * closes a file. Together they cover building Metro controls, setting their theme, style and
 * layout, wiring events, handling text files, and running delegates on a control's thread. The
 * static constructor fills two shared static buffers before any static member is used. Windows
 * Forms expects SuspendControlLayout before a batch of setters and AddControl calls, then
 * ResumeControlLayout and PerformControlLayout after it. The nested classes hold a MessageForm to
 * show, or a call to MainForm4.ExitApplication, as parameterless instance methods that can be
 * wrapped in delegates.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MetroFramework.Forms;
using MetroFramework;
using System.Drawing;

namespace ValriRio
{
    public partial class HelperForm : Form
    {
        /// <summary>
        /// Runs once, before the first use of any static member of HelperForm. FlagBuffer gets two
        /// entries that start as false, and CharBuffer gets the characters '1' and '2' at index 0
        /// and 1.
        /// </summary>
        static HelperForm() 
        {
            FlagBuffer = new bool[2];
            CharBuffer = new char[2];
            CharBuffer[0] = '1';
            CharBuffer[1] = '2';
        }


        internal static void SetVisible(Control s, bool v)
        {
            s.Visible = v;
        }

        internal static MetroFramework.Controls.MetroTextBox CreateMetroTextBox() =>
            new MetroFramework.Controls.MetroTextBox();

        internal static void SetLocation(Control s, Point v)
        {
            s.Location = v;
        }

        internal static void SetName(Control s, string v)
        {
            s.Name = v;
        }

        internal static void SetSize(Control s, Size v)
        {
            s.Size = v;
        }

        internal static void SetTabIndex(Control s, int v)
        {
            s.TabIndex = v;
        }

        internal static void SetText(Control s, string v)
        {
            s.Text = v;
        }

        internal static void SetControlTheme(MetroFramework.Controls.MetroControlBase s, MetroThemeStyle v)
        {
            s.Theme = v;
        }

        internal static Control.ControlCollection GetControls(Control s) =>
            s.Controls;

        internal static void AddControl(Control.ControlCollection s, Control v)
        {
            s.Add(v);
        }

        internal static MetroFramework.Controls.MetroCheckBox CreateMetroCheckBox() =>
            new MetroFramework.Controls.MetroCheckBox();

        internal static void SetCheckBoxTheme(MetroFramework.Controls.MetroCheckBoxBase s, MetroThemeStyle v)
        {
            s.Theme = v;
        }

        internal static void SetVisibleFlag(Control s, bool v)
        {
            s.Visible = v;
        }

        internal static void SetCheckBoxStyle(MetroFramework.Controls.MetroCheckBoxBase s, MetroColorStyle v)
        {
            s.Style = v;
        }

        internal static MetroFramework.Controls.MetroLabel CreateMetroLabel() =>
            new MetroFramework.Controls.MetroLabel();

        internal static void SetAutoSize(Control s, bool v)
        {
            s.AutoSize = v;
        }

        internal static void SetLabelFontSize(MetroFramework.Controls.MetroLabel s, MetroLabelSize v)
        {
            s.FontSize = v;
        }

        /// <summary>
        /// A null argument adds nothing to the result, so ConcatThree("a", null, "c") gives "ac".
        /// </summary>
        internal static string ConcatThree(string s, string v, string t)
        {
            return s + v + t;
        }

        internal static void SetLabelBaseTheme(MetroFramework.Controls.MetroLabelBase s, MetroThemeStyle v)
        {
            s.Theme = v;
        }

        /// <summary>
        /// Reads the current state only. It does not raise CheckedChanged.
        /// </summary>
        internal static bool IsRadioChecked(RadioButton s) =>
            s.Checked;

        /// <summary>
        /// Mode, access and share go straight to the FileStream constructor. For example,
        /// FileMode.Open fails with FileNotFoundException if the path does not exist.
        /// </summary>
        internal static FileStream OpenFileStream(string s, FileMode v, FileAccess t, FileShare u)
        {
            return new FileStream(s, v, t, u);
        }

        /// <summary>
        /// With no encoding given, the reader detects a byte order mark and otherwise reads UTF-8.
        /// </summary>
        internal static StreamReader CreateStreamReader(Stream s)
        {
            return new StreamReader(s);
        }

        /// <summary>
        /// Returns null once the end of the stream is reached, so read loops should stop on null
        /// rather than on an empty string. A blank line comes back as "".
        /// </summary>
        internal static string ReadLine(TextReader s) =>
            s.ReadLine();

        /// <summary>
        /// Closing a StreamReader also closes the stream it was built on, so CloseStream is not
        /// needed afterwards.
        /// </summary>
        internal static void CloseReader(TextReader s)
        {
            s.Close();
        }

        /// <summary>
        /// File.Open with only a mode opens the file with no sharing. Another open of the same path
        /// fails until this stream is closed.
        /// </summary>
        internal static FileStream OpenFile(string s, FileMode v)
        {
            return File.Open(s, v);
        }

        /// <summary>
        /// Setting the length to 0 empties the file, so later writes start from a blank file. A
        /// length shorter than the current one cuts off the tail. A longer one pads the file.
        /// </summary>
        internal static void SetStreamLength(Stream s, long v)
        {
            s.SetLength(v);
        }

        internal static void CloseStream(Stream s)
        {
            s.Close();
        }

        /// <summary>
        /// Passing true appends to the file and false overwrites it. The file is created if it is
        /// missing either way.
        /// </summary>
        internal static StreamWriter CreateStreamWriter(string s, bool v)
        {
            return new StreamWriter(s, v);
        }

        /// <summary>
        /// Consecutive separators produce empty entries, so "a,,b" split on ',' gives "a", "" and
        /// "b". An empty separator array splits on white space.
        /// </summary>
        internal static string[] SplitString(string s, char[] v) =>
            s.Split(v);

        /// <summary>
        /// Uses string equality, which is ordinal and case-sensitive. Two nulls compare equal, and
        /// a null argument does not throw.
        /// </summary>
        internal static bool AreStringsEqual(string s, string v) =>
            s == v;

        internal static void WriteLine(TextWriter s, string v)
        {
            s.WriteLine(v);
        }

        /// <summary>
        /// Pushes buffered text to the file. CloseWriter flushes as well, so this matters only when
        /// the writer stays open.
        /// </summary>
        internal static void FlushWriter(TextWriter s)
        {
            s.Flush();
        }

        internal static void CloseWriter(TextWriter s)
        {
            s.Close();
        }

        internal static string GetControlText(Control s) =>
            s.Text;

        /// <summary>
        /// Returns the live collection of open forms. Enumerating it while a form opens or closes
        /// throws InvalidOperationException.
        /// </summary>
        internal static FormCollection GetOpenForms() =>
            Application.OpenForms;

        /// <summary>
        /// Runs the delegate on the thread that owns the control's handle and blocks until it
        /// finishes, returning the delegate's return value, or null for a void delegate.
        /// </summary>
        internal static object InvokeControl(Control s, Delegate v)
        {
            return s.Invoke(v);
        }

        /// <summary>
        /// Binding a data source replaces the combo box items with the source's entries.
        /// </summary>
        internal static void SetComboBoxDataSource(ComboBox s, object v)
        {
            s.DataSource = v;
        }

        internal static bool IsCheckBoxChecked(CheckBox s) =>
            s.Checked;

        internal static string ConcatStrings(string s, string v)
        {
            return s + v;
        }

        internal static void SetControlEnabled(Control s, bool v)
        {
            s.Enabled = v;
        }

        /// <summary>
        /// Returns -1 when nothing is selected.
        /// </summary>
        internal static int GetSelectedIndex(ListControl s) =>
            s.SelectedIndex;

        /// <summary>
        /// Returns null when nothing is selected. Passing that result to ObjectToString throws
        /// NullReferenceException.
        /// </summary>
        internal static object GetSelectedItem(ComboBox s) =>
            s.SelectedItem;

        internal static string ObjectToString(object s) =>
            s.ToString();

        internal static void SetLabelFontWeight(MetroFramework.Controls.MetroLabel s, MetroLabelWeight v)
        {
            s.FontWeight = v;
        }

        /// <summary>
        /// Raises Click as if the user clicked. With AutoCheck on, that checks this button and
        /// unchecks the others in its container.
        /// </summary>
        internal static void PerformRadioClick(RadioButton s)
        {
            s.PerformClick();
        }

        internal static void SetLabelCustomForeColor(MetroFramework.Controls.MetroLabel s, bool v)
        {
            s.CustomForeColor = v;
        }

        internal static Color GetControlTextColor() =>
            SystemColors.ControlText;

        internal static void SetControlForeColor(Control s, Color v)
        {
            s.ForeColor = v;
        }

        internal static void DisposeObject(IDisposable s)
        {
            s.Dispose();
        }

        internal static MetroFramework.Controls.MetroComboBox CreateMetroComboBox() =>
            new MetroFramework.Controls.MetroComboBox();

        internal static MetroFramework.Controls.MetroButton CreateMetroButton() =>
            new MetroFramework.Controls.MetroButton();

        internal static MetroFramework.Controls.MetroToggle CreateMetroToggle() =>
            new MetroFramework.Controls.MetroToggle();

        internal static MetroFramework.Controls.MetroRadioButton CreateMetroRadioButton() =>
            new MetroFramework.Controls.MetroRadioButton();

        internal static MetroFramework.Controls.MetroTrackBar CreateMetroTrackBar() =>
            new MetroFramework.Controls.MetroTrackBar();

        /// <summary>
        /// Call before a batch of setters and AddControl calls, so the layout is not recalculated
        /// after each change.
        /// </summary>
        internal static void SuspendControlLayout(Control s)
        {
            s.SuspendLayout();
        }

        internal static void SetLabelBaseStyle(MetroFramework.Controls.MetroLabelBase s, MetroColorStyle v)
        {
            s.Style = v;
        }

        internal static void SetFormattingEnabled(ListControl s, bool v)
        {
            s.FormattingEnabled = v;
        }

        internal static void SetComboBoxItemHeight(ComboBox s, int v)
        {
            s.ItemHeight = v;
        }

        internal static void SetComboBoxStyle(MetroFramework.Controls.MetroComboBoxBase s, MetroColorStyle v)
        {
            s.Style = v;
        }

        internal static void SetComboBoxTheme(MetroFramework.Controls.MetroComboBoxBase s, MetroThemeStyle v)
        {
            s.Theme = v;
        }

        internal static void SetButtonStyle(MetroFramework.Controls.MetroButtonBase s, MetroColorStyle v)
        {
            s.Style = v;
        }

        internal static void SetButtonTheme(MetroFramework.Controls.MetroButtonBase s, MetroThemeStyle v)
        {
            s.Theme = v;
        }

        /// <summary>
        /// Each call adds another subscription, so adding the same handler twice makes it run twice
        /// per click.
        /// </summary>
        internal static void AddClickHandler(Control s, EventHandler v)
        {
            s.Click += v;
        }

        internal static void SetLabelTextAlign(Label s, ContentAlignment v)
        {
            s.TextAlign = v;
        }

        internal static void SetToggleDisplayStatus(MetroFramework.Controls.MetroToggle s, bool v)
        {
            s.DisplayStatus = v;
        }

        internal static void SetButtonFlatStyle(ButtonBase s, FlatStyle v)
        {
            s.FlatStyle = v;
        }

        internal static void SetUseVisualStyleBackColor(ButtonBase s, bool v)
        {
            s.UseVisualStyleBackColor = v;
        }

        internal static void AddCheckBoxCheckedHandler(CheckBox s, EventHandler v)
        {
            s.CheckedChanged += v;
        }

        internal static void SetCheckBoxFontSize(MetroFramework.Controls.MetroCheckBox s, MetroLinkSize v)
        {
            s.FontSize = v;
        }

        internal static void SetCheckBoxFontWeight(MetroFramework.Controls.MetroCheckBox s, MetroLinkWeight v)
        {
            s.FontWeight = v;
        }

        internal static void SetRadioButtonStyle(MetroFramework.Controls.MetroRadioButtonBase s, MetroColorStyle v)
        {
            s.Style = v;
        }

        internal static void SetRadioButtonTheme(MetroFramework.Controls.MetroRadioButtonBase s, MetroThemeStyle v)
        {
            s.Theme = v;
        }

        internal static void AddRadioCheckedHandler(RadioButton s, EventHandler v)
        {
            s.CheckedChanged += v;
        }

        /// <summary>
        /// With AutoCheck on, checking one radio button unchecks its siblings in the same
        /// container. CheckedChanged fires only when the value actually changes.
        /// </summary>
        internal static void SetRadioChecked(RadioButton s, bool v)
        {
            s.Checked = v;
        }

        internal static void SetRadioTabStop(RadioButton s, bool v)
        {
            s.TabStop = v;
        }

        internal static void SetControlBackColor(Control s, Color v)
        {
            s.BackColor = v;
        }

        internal static void SetTrackBarWheelPartitions(MetroFramework.Controls.MetroTrackBar s, int v)
        {
            s.MouseWheelBarPartitions = v;
        }

        internal static void SetControlStyle(MetroFramework.Controls.MetroControlBase s, MetroColorStyle v)
        {
            s.Style = v;
        }

        /// <summary>
        /// With AutoScaleMode.Font, these dimensions are compared against the measured font at run
        /// time. For example, a design size of 6 by 13 and a runtime size of 9 by 20 scale widths
        /// by 1.5 and heights by about 1.54.
        /// </summary>
        internal static void SetAutoScaleDimensions(ContainerControl s, SizeF v)
        {
            s.AutoScaleDimensions = v;
        }

        internal static void SetAutoScaleMode(ContainerControl s, AutoScaleMode v)
        {
            s.AutoScaleMode = v;
        }

        internal static void SetFormClientSize(Form s, Size v)
        {
            s.ClientSize = v;
        }

        internal static void SetFormBorderStyle(Form s, FormBorderStyle v)
        {
            s.FormBorderStyle = v;
        }

        internal static void SetControlName(Control s, string v)
        {
            s.Name = v;
        }

        internal static void SetShowIcon(Form s, bool v)
        {
            s.ShowIcon = v;
        }

        internal static void SetShowInTaskbar(Form s, bool v)
        {
            s.ShowInTaskbar = v;
        }

        /// <summary>
        /// Passing false leaves any pending layout for the PerformControlLayout call that follows.
        /// Passing true lays out immediately.
        /// </summary>
        internal static void ResumeControlLayout(Control s, bool v)
        {
            s.ResumeLayout(v);
        }

        internal static void PerformControlLayout(Control s)
        {
            s.PerformLayout();
        }

        /// <summary>
        /// Keeps one shared instance whose InvokeCallback calls MainForm4.ExitApplication. Because
        /// of that shared instance, a delegate built from Instance.InvokeCallback can be stored in
        /// CachedAction and reused. The attribute affects only instance state, and the class has
        /// none.
        /// </summary>
        [Serializable]
        private sealed class DelegateCache
        {
            /// <summary>
            /// Static and null until assigned, so one value is shared by every caller.
            /// </summary>
            public static Action CachedAction;
            /// <summary>
            /// Created once when the class is first used. Every delegate made from it targets the
            /// same object.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            internal void InvokeCallback()
            {
                MainForm4.ExitApplication();
            }
        }

        /// <summary>
        /// Target must be set before InvokeShow runs, or ShowControl throws NullReferenceException.
        /// InvokeShow takes no arguments and returns nothing, so it fits an Action that
        /// InvokeControl can run on the UI thread.
        /// </summary>
        private sealed class ReportJob
        {
            public MessageForm Target;

            internal void InvokeShow()
            {
                ShowControl(Target);
            }

            internal static void ShowControl(Control s)
            {
                s.Show();
            }
        }

        /// <summary>
        /// Same shape as ReportJob: it shows its Target MessageForm when InvokeShow is called, and
        /// needs Target assigned first.
        /// </summary>
        private sealed class SearchJob
        {
            public MessageForm Target;

            internal void InvokeShow()
            {
                ShowControl(Target);
            }

            internal static void ShowControl(Control s)
            {
                s.Show();
            }
        }

        /// <summary>
        /// Holds a MessageForm and shows it through InvokeShow. Show returns at once without
        /// waiting for the form to close.
        /// </summary>
        private sealed class PageLoader
        {
            public MessageForm Target;

            internal void InvokeShow()
            {
                ShowControl(Target);
            }

            internal static void ShowControl(Control s)
            {
                s.Show();
            }
        }

        /// <summary>
        /// Like the other job classes, it shows Target when InvokeShow runs. Calling it a second
        /// time on a visible form has no further effect.
        /// </summary>
        private sealed class PageSaver
        {
            public MessageForm Target;

            internal void InvokeShow()
            {
                ShowControl(Target);
            }

            internal static void ShowControl(Control s)
            {
                s.Show();
            }
        }

        /// <summary>
        /// Shows its Target MessageForm when InvokeShow runs. If InvokeShow is reached through
        /// InvokeControl, the form is created on the UI thread instead of the calling thread.
        /// </summary>
        private sealed class ProfileLoader
        {
            public MessageForm Target;

            internal void InvokeShow()
            {
                ShowControl(Target);
            }

            internal static void ShowControl(Control s)
            {
                s.Show();
            }
        }
    }
}
