using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace ValriRio
{
	public partial class MainForm2 : Form
	{
		/// <summary>
		/// One flag per capture slot; repeated presses fill slots 0, 1 and 2 in order.
		/// </summary>
		public static bool[] CapturePending = { true, true, true };
		public static int[] FirstPoint = new int[2];
		public static int[] SecondPoint = new int[2];
		public static int[] ThirdPoint = new int[2];
		/// <summary>
		/// True while a hotkey row records; RowKeys holds its keys (-1 marks an empty slot) and
		/// HeldKeys the keys still held. NextSlot is the next slot of the recording row.
		/// </summary>
		public static bool[] Recording = new bool[4];
		public static int[,] RowKeys = { { -1, -1, -1, -1 }, { -1, -1, -1, -1 }, { -1, -1, -1, -1 }, { -1, -1, -1, -1 } };
		public static bool[,] HeldKeys = new bool[4, 4];
		public static int NextSlot;
		public static bool IsBusy;
		public static bool ColumnDone;
		public static bool IsEnabled;
		public static new bool Enabled;
		public static bool FinalDone;
		public MetroButton ApplyButton;
		public MetroButton SecondButton;
		public MetroButton ThirdButton;
		public MetroButton FourthButton;
		public MetroCheckBox EnableCheck;
		public MetroCheckBox SoundCheck;
		public MetroCheckBox ConfirmCheck;
		public MetroCheckBox PauseCheck;
		public MetroCheckBox AutoStartCheck;
		public MetroTextBox ValueTextBox;

		[DllImport("user32.dll")]
		internal static extern short GetAsyncKeyState(int vKey);
		[DllImport("user32.dll")]
		private static extern bool GetCursorPos(out CursorPoint point);
		[DllImport("user32.dll")]
		private static extern bool GetCursorInfo(out CursorInfo info);

		private struct CursorPoint
		{
			public int X;

			public int Y;
		}

		public MainForm2()
		{
			InitializeComponent();
			for (int row = 0; row < 4; row++)
			{
				RefreshButton(GetHotkeyButtons()[row], RowKeys, HeldKeys, row);
			}
		}

		/// <summary>
		/// True when the open MainForm2's text box holds exactly value.
		/// </summary>
		public static bool CheckTextBoxValue(string value)
		{
			MainForm2 form = GetOpenForms().OfType<MainForm2>().FirstOrDefault();
			return TextEquals(GetControlText(form.ValueTextBox), value);
		}

		/// <summary>
		/// True when the current cursor is the wait cursor.
		/// </summary>
		public static bool IsWaitCursor()
		{
			return TextEquals(ReadCursorHandle(), ObjectToString(GetCursorHandle(GetWaitCursor())));
		}

		/// <summary>
		/// Stores a pressed key into the recording row, once per row and at most four keys.
		/// </summary>
		public static void RecordKey(int key)
		{
			for (int row = 0; row < 4; row++)
			{
				if (!Recording[row])
				{
					continue;
				}
				bool held = false;
				for (int column = 0; column < 4; column++)
				{
					if (RowKeys[row, column] == key)
					{
						held = true;
					}
				}
				if (!held && NextSlot < 4)
				{
					RowKeys[row, NextSlot] = key;
					HeldKeys[row, NextSlot] = true;
					NextSlot++;
					MainForm2 form = GetOpenForms().OfType<MainForm2>().FirstOrDefault();
					RefreshButton(form.GetHotkeyButtons()[row], RowKeys, HeldKeys, row);
				}
				return;
			}
		}

		/// <summary>
		/// The buttons in row order, as SearchGrid maps them.
		/// </summary>
		private MetroButton[] GetHotkeyButtons()
		{
			return new MetroButton[] { ApplyButton, SecondButton, FourthButton, ThirdButton };
		}

		/// <summary>
		/// Starts recording the button's row anew, in place of any row still recording.
		/// </summary>
		private void OnHotkeyButtonClick(object sender, EventArgs e)
		{
			int row = Array.IndexOf(GetHotkeyButtons(), sender);
			Array.Clear(Recording, 0, 4);
			Recording[row] = true;
			NextSlot = 0;
			for (int column = 0; column < 4; column++)
			{
				RowKeys[row, column] = -1;
				HeldKeys[row, column] = false;
			}
			RefreshButton((MetroButton)sender, RowKeys, HeldKeys, row);
		}

		private void InitializeComponent()
		{
			ApplyButton = CreateMetroButton();
			SecondButton = CreateMetroButton();
			ThirdButton = CreateMetroButton();
			FourthButton = CreateMetroButton();
			EnableCheck = CreateMetroCheckBox();
			SoundCheck = CreateMetroCheckBox();
			ConfirmCheck = CreateMetroCheckBox();
			PauseCheck = CreateMetroCheckBox();
			AutoStartCheck = CreateMetroCheckBox();
			ValueTextBox = CreateMetroTextBox();
			SuspendControlLayout(this);

			MetroButton[] buttons = { ApplyButton, SecondButton, ThirdButton, FourthButton };
			string[] buttonNames = { "ApplyButton", "SecondButton", "ThirdButton", "FourthButton" };
			for (int i = 0; i < 4; i++)
			{
				SetControlLocation(buttons[i], new Point(13, 13 + i * 29));
				SetControlName(buttons[i], buttonNames[i]);
				SetControlSize(buttons[i], new Size(200, 23));
				SetButtonStyle(buttons[i], MetroColorStyle.Purple);
				SetTabIndex(buttons[i], i);
				SetButtonTheme(buttons[i], MetroThemeStyle.Dark);
				AddClickHandler(buttons[i], OnHotkeyButtonClick);
				AddControl(GetControlCollection(this), buttons[i]);
			}

			MetroCheckBox[] checks = { EnableCheck, SoundCheck, ConfirmCheck, PauseCheck, AutoStartCheck };
			string[] checkNames = { "EnableCheck", "SoundCheck", "ConfirmCheck", "PauseCheck", "AutoStartCheck" };
			string[] checkTexts = { "Enable", "Sound", "Confirm", "Pause", "Auto start" };
			for (int i = 0; i < 5; i++)
			{
				SetAutoSize(checks[i], true);
				SetControlLocation(checks[i], new Point(230, 13 + i * 21));
				SetControlName(checks[i], checkNames[i]);
				SetControlSize(checks[i], new Size(120, 15));
				SetTabIndex(checks[i], 4 + i);
				SetControlText(checks[i], checkTexts[i]);
				SetCheckBoxStyle(checks[i], MetroColorStyle.Purple);
				SetCheckBoxTheme(checks[i], MetroThemeStyle.Dark);
				AddControl(GetControlCollection(this), checks[i]);
			}

			SetControlLocation(ValueTextBox, new Point(13, 130));
			SetControlName(ValueTextBox, "ValueTextBox");
			SetControlSize(ValueTextBox, new Size(200, 23));
			SetTabIndex(ValueTextBox, 9);
			SetMetroControlTheme(ValueTextBox, MetroThemeStyle.Dark);
			AddControl(GetControlCollection(this), ValueTextBox);

			SetAutoScaleDimensions(this, new SizeF(6f, 13f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetBackColor(this, Color.FromArgb(17, 17, 17));
			SetClientSize(this, new Size(360, 170));
			SetControlIdentifier(this, "MainForm2");
			SetControlText(this, "MainForm2");
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}
	}
}
