/*
 * Static one-line wrappers on the MainForm5 partial class around WinForms and MetroFramework
 * property setters, control factories, event subscriptions and process queries, plus two static
 * arrays set up by the type initializer. Each wrapper performs a single member access or call on
 * its first argument and returns any result unchanged. Exceptions, events raised by setters and
 * null handling are therefore those of the wrapped member. Layout suspension through
 * SuspendControlLayout must be balanced by ResumeControlLayout on the same control, because
 * WinForms counts nested suspensions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using MetroFramework.Controls;
using MetroFramework;

namespace ValriRio
{
	public partial class MainForm5 : Form
	{
		/// <summary>
		/// Static, so one array is shared by every MainForm5 instance; the type initializer gives
		/// it two entries, both false.
		/// </summary>
		public static bool[] FlagBuffer;
		/// <summary>
		/// Public and mutable, so any code can change or replace its contents; after type
		/// initialization it holds '1' at index 0 and '2' at index 1.
		/// </summary>
		public static char[] CharBuffer;
		internal static void SetControlVisible(Control s, bool v) { s.Visible = v; }
		internal static MetroTextBox CreateTextBox() { return new MetroTextBox(); }
		internal static void SetControlLocation(Control s, Point v) { s.Location = v; }
		internal static void SetControlName(Control s, string v) { s.Name = v; }
		internal static void SetControlSize(Control s, Size v) { s.Size = v; }
		internal static void SetControlTabIndex(Control s, int v) { s.TabIndex = v; }
		internal static void SetControlText(Control s, string v) { s.Text = v; }
		internal static void SetControlTheme(MetroControlBase s, MetroThemeStyle v) { s.Theme = v; }
		/// <summary>
		/// Returns the control's live collection, not a snapshot, so controls added through
		/// AddControlToCollection appear at once as children of that control.
		/// </summary>
		internal static Control.ControlCollection GetControlCollection(Control s) { return s.Controls; }
		internal static void AddControlToCollection(Control.ControlCollection s, Control v) { s.Add(v); }
		/// <summary>
		/// Sets Visible exactly as SetControlVisible does; the two are interchangeable.
		/// </summary>
		internal static void SetVisibleState(Control s, bool v) { s.Visible = v; }
		internal static MetroCheckBox CreateCheckBox() { return new MetroCheckBox(); }
		internal static MetroLabel CreateLabel() { return new MetroLabel(); }
		internal static void SetCheckBoxTheme(MetroCheckBoxBase s, MetroThemeStyle v) { s.Theme = v; }
		internal static void SetCheckBoxStyle(MetroCheckBoxBase s, MetroColorStyle v) { s.Style = v; }
		internal static void SetControlAutoSize(Control s, bool v) { s.AutoSize = v; }
		internal static void SetLabelFontSize(MetroLabel s, MetroLabelSize v) { s.FontSize = v; }
		/// <summary>
		/// C# concatenation treats null operands as empty, so this never throws; for example "a",
		/// null, "c" gives "ac".
		/// </summary>
		internal static string ConcatenateStrings(string s, string v, string a) { return s + v + a; }
		internal static void SetLabelTheme(MetroLabelBase s, MetroThemeStyle v) { s.Theme = v; }
		internal static bool IsRadioButtonChecked(RadioButton s) { return s.Checked; }
		internal static bool IsCheckBoxChecked(CheckBox s) { return s.Checked; }
		internal static void SetLabelFontWeight(MetroLabel s, MetroLabelWeight v) { s.FontWeight = v; }
		/// <summary>
		/// Application.OpenForms is a live collection, so forms opening or closing while a caller
		/// iterates it can change its contents.
		/// </summary>
		internal static FormCollection GetOpenForms() { return Application.OpenForms; }
		internal static void SetLabelCustomForeColor(MetroLabel s, bool v) { s.CustomForeColor = v; }
		internal static void SetControlForeColor(Control s, Color v) { s.ForeColor = v; }
		/// <summary>
		/// Each returned Process holds operating-system resources; DisposeObject can release them
		/// once their titles or handles have been read.
		/// </summary>
		internal static Process[] GetProcesses() { return Process.GetProcesses(); }
		internal static string GetProcessWindowTitle(Process s) { return s.MainWindowTitle; }
		/// <summary>
		/// string.Replace replaces every occurrence of the second argument and throws if it is
		/// null.
		/// </summary>
		internal static string ReplaceText(string s, string v, string a) { return s.Replace(v, a); }
		internal static string GetControlText(Control s) { return s.Text; }
		/// <summary>
		/// String == compares contents ordinally, and two nulls compare equal, so no null check is
		/// needed here.
		/// </summary>
		internal static bool AreStringsEqual(string s, string v) { return s == v; }
		/// <summary>
		/// Yields IntPtr.Zero for a process that has no main window.
		/// </summary>
		internal static IntPtr GetProcessWindowHandle(Process s) { return s.MainWindowHandle; }
		internal static void DisposeObject(IDisposable s) { s.Dispose(); }
		internal static MetroToggle CreateToggle() { return new MetroToggle(); }
		internal static MetroRadioButton CreateRadioButton() { return new MetroRadioButton(); }
		internal static PictureBox CreatePictureBox() { return new PictureBox(); }
		internal static MetroButton CreateButton() { return new MetroButton(); }
		internal static void BeginInitialize(ISupportInitialize s) { s.BeginInit(); }
		internal static void SuspendControlLayout(Control s) { s.SuspendLayout(); }
		internal static void SetToggleDisplayStatus(MetroToggle s, bool v) { s.DisplayStatus = v; }
		internal static void SetButtonFlatStyle(ButtonBase s, FlatStyle v) { s.FlatStyle = v; }
		internal static void SetButtonVisualStyle(ButtonBase s, bool v) { s.UseVisualStyleBackColor = v; }
		/// <summary>
		/// Each call adds another subscription, so registering the same handler twice makes it run
		/// twice per CheckedChanged.
		/// </summary>
		internal static void AddCheckBoxCheckedHandler(CheckBox s, EventHandler v) { s.CheckedChanged += v; }
		internal static void SetLabelTextAlign(Label s, ContentAlignment v) { s.TextAlign = v; }
		internal static void SetLabelStyle(MetroLabelBase s, MetroColorStyle v) { s.Style = v; }
		internal static void SetCheckBoxFontSize(MetroCheckBox s, MetroLinkSize v) { s.FontSize = v; }
		internal static void SetCheckBoxFontWeight(MetroCheckBox s, MetroLinkWeight v) { s.FontWeight = v; }
		internal static void SetRadioButtonChecked(RadioButton s, bool v) { s.Checked = v; }
		internal static void SetRadioButtonStyle(MetroRadioButtonBase s, MetroColorStyle v) { s.Style = v; }
		internal static void SetRadioButtonTabStop(RadioButton s, bool v) { s.TabStop = v; }
		internal static void SetRadioButtonTheme(MetroRadioButtonBase s, MetroThemeStyle v) { s.Theme = v; }
		internal static void AddRadioButtonCheckedHandler(RadioButton s, EventHandler v) { s.CheckedChanged += v; }
		internal static void SetControlBackColor(Control s, Color v) { s.BackColor = v; }
		internal static void SetPictureBoxTabIndex(PictureBox s, int v) { s.TabIndex = v; }
		internal static void SetPictureBoxTabStop(PictureBox s, bool v) { s.TabStop = v; }
		internal static void SetMetroButtonStyle(MetroButtonBase s, MetroColorStyle v) { s.Style = v; }
		internal static void SetMetroButtonTheme(MetroButtonBase s, MetroThemeStyle v) { s.Theme = v; }
		internal static void AddControlClickHandler(Control s, EventHandler v) { s.Click += v; }
		internal static void SetAutoScaleDimensions(ContainerControl s, SizeF v) { s.AutoScaleDimensions = v; }
		internal static void SetAutoScaleMode(ContainerControl s, AutoScaleMode v) { s.AutoScaleMode = v; }
		internal static void SetFormClientSize(Form s, Size v) { s.ClientSize = v; }
		internal static void SetFormBorderStyle(Form s, FormBorderStyle v) { s.FormBorderStyle = v; }
		/// <summary>
		/// Sets Name exactly as SetControlName does.
		/// </summary>
		internal static void SetControlNameText(Control s, string v) { s.Name = v; }
		internal static void SetFormShowIcon(Form s, bool v) { s.ShowIcon = v; }
		internal static void SetFormShowInTaskbar(Form s, bool v) { s.ShowInTaskbar = v; }
		internal static void AddFormLoadHandler(Form s, EventHandler v) { s.Load += v; }
		/// <summary>
		/// Passing true runs any layout that was pending when the suspension ends; false only lifts
		/// the suspension, leaving PerformControlLayout to lay out explicitly.
		/// </summary>
		internal static void ResumeControlLayout(Control s, bool v) { s.ResumeLayout(v); }
		internal static void PerformControlLayout(Control s) { s.PerformLayout(); }
		/// <summary>
		/// Runs once, before the first use of any static member or the creation of the first
		/// instance, so both arrays exist before any caller can read them.
		/// </summary>
		static MainForm5()
		{
			FlagBuffer = new bool[2];
			char[] array = new char[2];
			array[0] = '1';
			array[1] = '2';
			CharBuffer = array;
		}
	}
}
