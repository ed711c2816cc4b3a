/*
 * Builds a dark-themed MetroFramework window with a hidden grid of thirty checkboxes and a hidden
 * column of ten numbered labels beside it. The constructor first runs InitializeComponent, which
 * lays out the fixed controls. It then adds the generated controls to the same form's Controls
 * collection. Every generated control starts invisible.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace ValriRio;

public partial class HelperForm : Form
{
	private IContainer components;
	/// <summary>
	/// Filled by the static constructor: two entries each.
	/// </summary>
	public static bool[] FlagBuffer;
	public static char[] CharBuffer;
	/// <summary>
	/// Row-major grid of ten rows and three columns.
	/// </summary>
	public MetroCheckBox[] CheckBoxes;
	public MetroLabel[] ValueLabels;
	public MetroLabel DetailLabel;
	public MetroLabel HintLabel;
	public MetroLabel NoteLabel;
	public MetroLabel TitleLabel;
	public MetroTextBox InputTextBox2;
	public MetroRadioButton ModeOneRadio;
	public MetroRadioButton ModeTwoRadio;

	public HelperForm()
	{
		// Both arrays are allocated before InitializeComponent runs, and the 30 slots match the
		// ten-by-three loop below.
		CheckBoxes = new MetroCheckBox[30];
		ValueLabels = new MetroLabel[10];
		InitializeComponent();
		for (int row = 0; row < 10; row++)
		{
			for (int column = 0; column < 3; column++)
			{
				// Row-major index, so row 2, column 1 gives 7, placed at (80 + 43, 90 + 30) =
				// (123, 120).
				int index = row * 3 + column;
				CheckBoxes[index] = CreateMetroCheckBox();
				SetLocation(CheckBoxes[index], new Point(80 + column * 43, 90 + row * 15));
				SetName(CheckBoxes[index], ConcatStrings("CheckBox", index.ToString()));
				SetSize(CheckBoxes[index], new Size(15, 15));
				// All thirty checkboxes share tab index 9.
				SetTabIndex(CheckBoxes[index], 9);
				SetText(CheckBoxes[index], index.ToString());
				SetCheckBoxTheme(CheckBoxes[index], MetroThemeStyle.Dark);
				SetCheckBoxStyle(CheckBoxes[index], MetroColorStyle.Purple);
				SetVisibleFlag(CheckBoxes[index], false);
				AddControl(GetControls(this), CheckBoxes[index]);
			}
		}
		for (int i = 0; i < 10; i++)
		{
			ValueLabels[i] = CreateMetroLabel();
			SetAutoSize(ValueLabels[i], true);
			// Labels use the same 90 + n * 15 vertical step as the checkbox rows, so label i sits
			// level with grid row i.
			SetLocation(ValueLabels[i], new Point(13, 90 + i * 15));
			SetName(ValueLabels[i], ConcatStrings("ValueLabel", i.ToString()));
			SetSize(ValueLabels[i], new Size(54, 15));
			SetLabelFontSize(ValueLabels[i], MetroLabelSize.Small);
			SetLabelBaseTheme(ValueLabels[i], MetroThemeStyle.Dark);
			SetTabIndex(ValueLabels[i], 30);
			SetText(ValueLabels[i], i.ToString());
			SetVisibleFlag(ValueLabels[i], false);
			AddControl(GetControls(this), ValueLabels[i]);
		}
	}

	protected override void Dispose(bool disposing)
	{
		// The container is released only on an explicit dispose and only when it was assigned.
		if (disposing && components != null)
		{
			DisposeObject(components);
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The two radio buttons switch between the modes; the grid and the labels start hidden.
	/// </summary>
	private void InitializeComponent()
	{
		ModeOneRadio = CreateMetroRadioButton();
		ModeTwoRadio = CreateMetroRadioButton();
		TitleLabel = CreateMetroLabel();
		DetailLabel = CreateMetroLabel();
		HintLabel = CreateMetroLabel();
		NoteLabel = CreateMetroLabel();
		InputTextBox2 = CreateMetroTextBox();
		SuspendControlLayout(this);

		MetroRadioButton[] radios = { ModeOneRadio, ModeTwoRadio };
		string[] radioNames = { "ModeOneRadio", "ModeTwoRadio" };
		for (int i = 0; i < 2; i++)
		{
			SetAutoSize(radios[i], true);
			SetLocation(radios[i], new Point(13 + i * 120, 13));
			SetName(radios[i], radioNames[i]);
			SetSize(radios[i], new Size(100, 15));
			SetRadioButtonStyle(radios[i], MetroColorStyle.Purple);
			SetTabIndex(radios[i], i);
			SetRadioTabStop(radios[i], true);
			SetText(radios[i], radioNames[i]);
			SetRadioButtonTheme(radios[i], MetroThemeStyle.Dark);
			AddControl(GetControls(this), radios[i]);
		}
		AddRadioCheckedHandler(ModeOneRadio, UpdateControlsForModeOne);
		AddRadioCheckedHandler(ModeTwoRadio, UpdateControlsForModeTwo);

		MetroLabel[] labels = { TitleLabel, DetailLabel, HintLabel, NoteLabel };
		string[] labelNames = { "TitleLabel", "DetailLabel", "HintLabel", "NoteLabel" };
		for (int i = 0; i < 4; i++)
		{
			SetAutoSize(labels[i], true);
			SetLocation(labels[i], new Point(13 + (i % 2) * 120, 40 + (i / 2) * 24));
			SetName(labels[i], labelNames[i]);
			SetSize(labels[i], new Size(100, 19));
			SetTabIndex(labels[i], 2 + i);
			SetText(labels[i], labelNames[i]);
			SetLabelBaseTheme(labels[i], MetroThemeStyle.Dark);
			SetVisibleFlag(labels[i], false);
			AddControl(GetControls(this), labels[i]);
		}

		SetLocation(InputTextBox2, new Point(13, 250));
		SetName(InputTextBox2, "InputTextBox2");
		SetSize(InputTextBox2, new Size(220, 23));
		SetTabIndex(InputTextBox2, 6);
		SetControlTheme(InputTextBox2, MetroThemeStyle.Dark);
		SetVisibleFlag(InputTextBox2, false);
		AddControl(GetControls(this), InputTextBox2);

		SetAutoScaleDimensions(this, new SizeF(6f, 13f));
		SetAutoScaleMode(this, AutoScaleMode.Font);
		SetControlBackColor(this, Color.FromArgb(17, 17, 17));
		SetFormClientSize(this, new Size(260, 290));
		SetControlName(this, "HelperForm");
		SetText(this, "HelperForm");
		ResumeControlLayout(this, false);
		PerformControlLayout(this);
	}
}
