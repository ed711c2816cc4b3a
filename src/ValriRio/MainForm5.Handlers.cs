/*
 * Event handlers that show or hide groups of controls from the checked state of two radio buttons
 * and a toggle, and swap two labels' font weights. Each handler passes that state to
 * SetVisibleState for every control it owns, so the handlers touch separate controls.
 */
using System;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace ValriRio
{
	public partial class MainForm5 : Form
	{
		private void UpdateControlStates(object sender, EventArgs e)
		{
			// All 36 name boxes follow FirstRadio.
			for (int i = 0; i < 36; i++)
			{
				SetVisibleState(NameBoxes[i], IsRadioButtonChecked(FirstRadio));
			}
			SetVisibleState(LogoPictureBox, IsRadioButtonChecked(FirstRadio));
			SetVisibleState(StatusLabel, IsRadioButtonChecked(FirstRadio));
			SetVisibleState(InputTextBox, IsRadioButtonChecked(FirstRadio));
		}

		private void UpdateCheckBoxes(object sender, EventArgs e)
		{
			for (int row = 0; row < 10; row++)
			{
				for (int col = 0; col < 3; col++)
				{
					// Index row * 3 + col flattens a 10-by-3 grid into 30 entries; row 4, column 1
					// gives 13.
					SetVisibleState(OptionCheckBoxes[row * 3 + col], IsRadioButtonChecked(SecondRadio));
				}
			}
			// Runs after the grid loop so columns 1 and 2 of rows 4 to 9 stay hidden even when
			// SecondRadio is checked, leaving only column 0 there.
			for (int row = 4; row < 10; row++)
			{
				for (int col = 1; col < 3; col++)
				{
					SetVisibleState(OptionCheckBoxes[row * 3 + col], false);
				}
			}
			for (int i = 0; i < 10; i++)
			{
				SetVisibleState(InfoLabels[i], IsRadioButtonChecked(SecondRadio));
			}
			SetVisibleState(FooterLabel, IsRadioButtonChecked(SecondRadio));
			SetVisibleState(NoteLabel, IsRadioButtonChecked(SecondRadio));
			SetVisibleState(HintLabel, IsRadioButtonChecked(SecondRadio));
			SetVisibleState(CountLabel, IsRadioButtonChecked(SecondRadio));
			SetVisibleState(ResultTextBox, IsRadioButtonChecked(SecondRadio));
		}

		private void UpdateLabelWeights(object sender, EventArgs e)
		{
			SetVisibleState(CaptionLabel, IsCheckBoxChecked(AutoToggle));
			SetVisibleState(DetailLabel, IsCheckBoxChecked(AutoToggle));
			SetVisibleState(DelayBox, IsCheckBoxChecked(AutoToggle));
			SetVisibleState(PathTextBox, IsCheckBoxChecked(AutoToggle));
			// Checked makes the header light and the subtitle bold; unchecked reverses them.
			if (IsCheckBoxChecked(AutoToggle))
			{
				SetLabelFontWeight(HeaderLabel, MetroLabelWeight.Light);
				SetLabelFontWeight(SubtitleLabel, MetroLabelWeight.Bold);
			}
			else
			{
				SetLabelFontWeight(HeaderLabel, MetroLabelWeight.Bold);
				SetLabelFontWeight(SubtitleLabel, MetroLabelWeight.Light);
			}
		}
	}
}
