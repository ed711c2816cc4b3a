using MetroFramework;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using CheckBox = System.Windows.Forms.CheckBox;
namespace ValriRio
{
	public partial class MainForm2 : Form
	{
		internal static void SetControlVisible(Control s, bool v)
		{
			s.Visible = v;
		}

		internal static MetroButton CreateMetroButton()
		{
			return new MetroButton();
		}

		internal static void SetControlLocation(Control s, Point v)
		{
			s.Location = v;
		}

		internal static string ConcatStrings(string s, string v)
		{
			return s + v;
		}

		internal static void SetControlName(Control s, string v)
		{
			s.Name = v;
		}

		internal static void SetControlSize(Control s, Size v)
		{
			s.Size = v;
		}

		internal static void SetButtonStyle(MetroButtonBase s, MetroColorStyle v)
		{
			s.Style = v;
		}

		internal static void SetTabIndex(Control s, int v)
		{
			s.TabIndex = v;
		}

		internal static void SetControlText(Control s, string v)
		{
			s.Text = v;
		}

		internal static void SetButtonTheme(MetroButtonBase s, MetroThemeStyle v)
		{
			s.Theme = v;
		}

		internal static void AddClickHandler(Control s, EventHandler v)
		{
			s.Click += v;
		}

		internal static Control.ControlCollection GetControlCollection(Control s)
		{
			return s.Controls;
		}

		internal static void AddControl(Control.ControlCollection s, Control v)
		{
			s.Add(v);
		}

		internal static MetroTextBox CreateMetroTextBox()
		{
			return new MetroTextBox();
		}

		internal static void SetMetroControlTheme(MetroControlBase s, MetroThemeStyle v)
		{
			s.Theme = v;
		}

		internal static Thread CreateThread(ThreadStart s)
		{
			return new Thread(s);
		}

		/// <summary>
		/// Must run before StartThread, because the apartment state cannot be changed once the
		/// thread has started.
		/// </summary>
		internal static void SetApartmentState(Thread s, ApartmentState v)
		{
			s.SetApartmentState(v);
		}

		/// <summary>
		/// A background thread does not keep the process alive after the last foreground thread
		/// exits.
		/// </summary>
		internal static void SetThreadBackground(Thread s, bool v)
		{
			s.IsBackground = v;
		}

		internal static void StartThread(Thread s)
		{
			s.Start();
		}

		internal static StringBuilder CreateStringBuilder(int s)
		{
			return new StringBuilder(s);
		}

		internal static string ObjectToString(object s)
		{
			// Throws if s is null.
			return s.ToString();
		}

		internal static bool ObjectEquals(object s, object v)
		{
			// Throws if s is null.
			return s.Equals(v);
		}

		internal static FormCollection GetOpenForms()
		{
			return Application.OpenForms;
		}

		/// <summary>
		/// Returns null when no open form has that name.
		/// </summary>
		internal static Form FindOpenForm(FormCollection s, string v)
		{
			return s[v];
		}

		internal static Control.ControlCollection GetChildControlCollection(Control s)
		{
			return s.Controls;
		}

		internal static Control FindControlByName(Control.ControlCollection s, string v)
		{
			// Returns null when no child matches, and only direct children are searched.
			return s[v];
		}

		internal static Cursor GetWaitCursor()
		{
			return Cursors.WaitCursor;
		}

		internal static IntPtr GetCursorHandle(Cursor s)
		{
			return s.Handle;
		}

		internal static Type GetTypeFromHandle(RuntimeTypeHandle s)
		{
			return Type.GetTypeFromHandle(s);
		}

		/// <summary>
		/// Returns the unmanaged size, which can differ from the managed size of the same type.
		/// </summary>
		internal static int GetMarshalSize(Type s)
		{
			return Marshal.SizeOf(s);
		}

		internal static string ReplaceText(string s, string v, string a)
		{
			return s.Replace(v, a);
		}

		internal static string GetControlText(Control s)
		{
			return s.Text;
		}

		/// <summary>
		/// The comparison uses the current culture, not ordinal rules.
		/// </summary>
		internal static bool TextStartsWith(string s, string v)
		{
			return s.StartsWith(v);
		}

		/// <summary>
		/// Blocks the calling thread, so on the UI thread the window stops repainting for the whole
		/// delay.
		/// </summary>
		internal static void SleepThread(int s)
		{
			Thread.Sleep(s);
		}

		internal static bool IsCheckBoxChecked(CheckBox s)
		{
			return s.Checked;
		}

		internal static void SetLabelCustomForeColor(MetroLabel s, bool v)
		{
			s.CustomForeColor = v;
		}

		internal static Color GetSystemControlTextColor()
		{
			return SystemColors.ControlText;
		}

		internal static void SetForeColor(Control s, Color v)
		{
			s.ForeColor = v;
		}

		/// <summary>
		/// The operator form accepts null on either side.
		/// </summary>
		internal static bool AreDifferent(string s, string v)
		{
			return s != v;
		}

		/// <summary>
		/// Uses the current culture's casing rules.
		/// </summary>
		internal static string ToLowerText(string s)
		{
			return s.ToLower();
		}

		internal static bool TextEquals(string s, string v)
		{
			// Ordinal comparison that throws if s is null.
			return s.Equals(v);
		}

		/// <summary>
		/// Seeded from the clock, so instances created in quick succession can produce the same
		/// sequence.
		/// </summary>
		internal static Random CreateRandom()
		{
			return new Random();
		}

		/// <summary>
		/// The upper bound is exclusive and must not be below the lower one. For example, (1, 5)
		/// yields 1 to 4.
		/// </summary>
		internal static int NextRandom(Random s, int v, int a)
		{
			return s.Next(v, a);
		}

		/// <summary>
		/// Null elements count as empty strings.
		/// </summary>
		internal static string ConcatArray(string[] s)
		{
			return string.Concat(s);
		}

		internal static int GetStringLength(string s)
		{
			return s.Length;
		}

		/// <summary>
		/// Throws if v plus a runs past the end. For example, with "abcdef", (4, 2) gives "ef" and
		/// (4, 3) throws.
		/// </summary>
		internal static string SubstringOf(string s, int v, int a)
		{
			return s.Substring(v, a);
		}

		internal static int GetTrackBarValue(MetroTrackBar s)
		{
			return s.Value;
		}

		internal static string ConcatFour(string s, string v, string a, string b)
		{
			return s + v + a + b;
		}

		internal static void ShowControl(Control s)
		{
			s.Show();
		}

		internal static void HideControl(Control s)
		{
			s.Hide();
		}

		internal static void DisposeObject(IDisposable s)
		{
			s.Dispose();
		}

		internal static ComponentResourceManager CreateResourceManager(Type s)
		{
			return new ComponentResourceManager(s);
		}

		internal static MetroCheckBox CreateMetroCheckBox()
		{
			return new MetroCheckBox();
		}

		internal static MetroLabel CreateMetroLabel()
		{
			return new MetroLabel();
		}

		internal static MetroTrackBar CreateMetroTrackBar()
		{
			return new MetroTrackBar();
		}

		internal static void SuspendControlLayout(Control s)
		{
			s.SuspendLayout();
		}

		internal static void SetAutoSize(Control s, bool v)
		{
			s.AutoSize = v;
		}

		internal static void SetCheckBoxStyle(MetroCheckBoxBase s, MetroColorStyle v)
		{
			s.Style = v;
		}

		internal static void SetCheckBoxTheme(MetroCheckBoxBase s, MetroThemeStyle v)
		{
			s.Theme = v;
		}

		internal static void SetUseVisualStyleBackColor(ButtonBase s, bool v)
		{
			s.UseVisualStyleBackColor = v;
		}

		internal static void SetLabelTheme(MetroLabelBase s, MetroThemeStyle v)
		{
			s.Theme = v;
		}

		internal static void AddCheckedChangedHandler(CheckBox s, EventHandler v)
		{
			s.CheckedChanged += v;
		}

		internal static void SetLabelFontSize(MetroLabel s, MetroLabelSize v)
		{
			s.FontSize = v;
		}

		internal static void SetLabelTextAlign(Label s, ContentAlignment v)
		{
			s.TextAlign = v;
		}

		internal static void SetBackColor(Control s, Color v)
		{
			s.BackColor = v;
		}

		internal static void SetTrackBarMinimum(MetroTrackBar s, int v)
		{
			s.Minimum = v;
		}

		internal static void SetMouseWheelPartitions(MetroTrackBar s, int v)
		{
			s.MouseWheelBarPartitions = v;
		}

		internal static void SetControlStyle(MetroControlBase s, MetroColorStyle v)
		{
			s.Style = v;
		}

		internal static void SetTrackBarValue(MetroTrackBar s, int v)
		{
			s.Value = v;
		}

		internal static void AddValueChangedHandler(MetroTrackBar s, EventHandler v)
		{
			s.ValueChanged += v;
		}

		internal static void SetControlVisibility(Control s, bool v)
		{
			s.Visible = v;
		}

		internal static string GetResourceString(ResourceManager s, string v)
		{
			return s.GetString(v);
		}

		internal static void SetCheckBoxChecked(CheckBox s, bool v)
		{
			s.Checked = v;
		}

		internal static void SetCheckState(CheckBox s, CheckState v)
		{
			s.CheckState = v;
		}

		internal static void AddTextChangedHandler(Control s, EventHandler v)
		{
			s.TextChanged += v;
		}

		internal static void SetLinkFontSize(MetroCheckBox s, MetroLinkSize v)
		{
			s.FontSize = v;
		}

		internal static void SetLinkFontWeight(MetroCheckBox s, MetroLinkWeight v)
		{
			s.FontWeight = v;
		}

		internal static void SetAutoScaleDimensions(ContainerControl s, SizeF v)
		{
			s.AutoScaleDimensions = v;
		}

		internal static void SetAutoScaleMode(ContainerControl s, AutoScaleMode v)
		{
			s.AutoScaleMode = v;
		}

		internal static void SetClientSize(Form s, Size v)
		{
			s.ClientSize = v;
		}

		internal static void SetFormBorderStyle(Form s, FormBorderStyle v)
		{
			s.FormBorderStyle = v;
		}

		internal static void SetControlIdentifier(Control s, string v)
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

		internal static void AddLoadHandler(Form s, EventHandler v)
		{
			s.Load += v;
		}

		/// <summary>
		/// Pass false to skip the pending layout. Every suspend needs a matching resume, or layout
		/// stays off.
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
		/// The array's element type and length must match the byte size of the static data behind
		/// the field handle.
		/// </summary>
		internal static void InitializeArray(Array s, RuntimeFieldHandle v)
		{
			RuntimeHelpers.InitializeArray(s, v);
		}

		/// <summary>
		/// Sequential layout keeps the fields in declared order for native marshaling, so do not
		/// reorder or insert fields. Handle is 4 or 8 bytes depending on process bitness, which
		/// moves Position's offset and changes the total size.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct CursorInfo
		{
			public int Size;

			public int Flags;

			public IntPtr Handle;

			public CursorPoint Position;
		}
	}
}
