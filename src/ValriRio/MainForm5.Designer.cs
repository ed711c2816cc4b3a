using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace ValriRio
{
	public partial class MainForm5 : Form
	{
		public MetroTextBox[] CodeBoxes;
		public MetroTextBox[] ValueBoxes;
		public MetroTextBox[] NameBoxes;
		public MetroCheckBox[] OptionCheckBoxes;
		public MetroLabel[] InfoLabels;
		public MetroRadioButton FirstRadio;
		public MetroRadioButton SecondRadio;
		public MetroToggle AutoToggle;
		public PictureBox LogoPictureBox;
		public MetroLabel StatusLabel;
		public MetroLabel FooterLabel;
		public MetroLabel NoteLabel;
		public MetroLabel HintLabel;
		public MetroLabel CountLabel;
		public MetroLabel CaptionLabel;
		public MetroLabel DetailLabel;
		public MetroLabel HeaderLabel;
		public MetroLabel SubtitleLabel;
		public MetroTextBox InputTextBox;
		public MetroTextBox ResultTextBox;
		public MetroTextBox DelayBox;
		public MetroTextBox PathTextBox;

		/// <summary>
		/// FirstRadio, SecondRadio and AutoToggle each show their own group; the grouped controls
		/// start hidden and no radio starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			FirstRadio = CreateRadioButton();
			SecondRadio = CreateRadioButton();
			AutoToggle = CreateToggle();
			LogoPictureBox = CreatePictureBox();
			StatusLabel = CreateLabel();
			FooterLabel = CreateLabel();
			NoteLabel = CreateLabel();
			HintLabel = CreateLabel();
			CountLabel = CreateLabel();
			CaptionLabel = CreateLabel();
			DetailLabel = CreateLabel();
			HeaderLabel = CreateLabel();
			SubtitleLabel = CreateLabel();
			InputTextBox = CreateTextBox();
			ResultTextBox = CreateTextBox();
			DelayBox = CreateTextBox();
			PathTextBox = CreateTextBox();
			SuspendControlLayout(this);

			MetroRadioButton[] radios = { FirstRadio, SecondRadio };
			string[] radioNames = { "FirstRadio", "SecondRadio" };
			for (int i = 0; i < 2; i++)
			{
				SetControlAutoSize(radios[i], true);
				SetControlLocation(radios[i], new Point(13 + i * 120, 13));
				SetControlName(radios[i], radioNames[i]);
				SetControlSize(radios[i], new Size(100, 15));
				SetRadioButtonStyle(radios[i], MetroColorStyle.Purple);
				SetControlTabIndex(radios[i], i);
				SetRadioButtonTabStop(radios[i], true);
				SetControlText(radios[i], radioNames[i]);
				SetRadioButtonTheme(radios[i], MetroThemeStyle.Dark);
				AddControlToCollection(GetControlCollection(this), radios[i]);
			}
			AddRadioButtonCheckedHandler(FirstRadio, UpdateControlStates);
			AddRadioButtonCheckedHandler(SecondRadio, UpdateCheckBoxes);

			SetControlAutoSize(AutoToggle, true);
			SetControlLocation(AutoToggle, new Point(253, 13));
			SetControlName(AutoToggle, "AutoToggle");
			SetControlSize(AutoToggle, new Size(80, 17));
			SetControlTabIndex(AutoToggle, 2);
			SetToggleDisplayStatus(AutoToggle, true);
			AddCheckBoxCheckedHandler(AutoToggle, UpdateLabelWeights);
			AddControlToCollection(GetControlCollection(this), AutoToggle);

			MetroLabel[] labels = { HeaderLabel, SubtitleLabel, CaptionLabel, DetailLabel, StatusLabel, FooterLabel, NoteLabel, HintLabel, CountLabel };
			string[] labelNames = { "HeaderLabel", "SubtitleLabel", "CaptionLabel", "DetailLabel", "StatusLabel", "FooterLabel", "NoteLabel", "HintLabel", "CountLabel" };
			Point[] labelPlaces = { new Point(13, 40), new Point(13, 64), new Point(13, 88), new Point(13, 112), new Point(378, 40), new Point(378, 64), new Point(378, 88), new Point(378, 112), new Point(378, 136) };
			for (int i = 0; i < 9; i++)
			{
				SetControlAutoSize(labels[i], true);
				SetControlLocation(labels[i], labelPlaces[i]);
				SetControlName(labels[i], labelNames[i]);
				SetControlSize(labels[i], new Size(100, 19));
				SetControlTabIndex(labels[i], 10 + i);
				SetControlText(labels[i], labelNames[i]);
				SetLabelTheme(labels[i], MetroThemeStyle.Dark);
				// Only the two headings start shown.
				SetVisibleState(labels[i], i < 2);
				AddControlToCollection(GetControlCollection(this), labels[i]);
			}
			SetLabelFontWeight(HeaderLabel, MetroLabelWeight.Bold);
			SetLabelFontWeight(SubtitleLabel, MetroLabelWeight.Light);

			MetroTextBox[] boxes = { DelayBox, PathTextBox, InputTextBox, ResultTextBox };
			string[] boxNames = { "DelayBox", "PathTextBox", "InputTextBox", "ResultTextBox" };
			Point[] boxPlaces = { new Point(130, 88), new Point(130, 112), new Point(378, 160), new Point(378, 190) };
			for (int i = 0; i < 4; i++)
			{
				SetControlLocation(boxes[i], boxPlaces[i]);
				SetControlName(boxes[i], boxNames[i]);
				SetControlSize(boxes[i], new Size(180, 23));
				SetControlTabIndex(boxes[i], 20 + i);
				SetControlTheme(boxes[i], MetroThemeStyle.Dark);
				SetVisibleState(boxes[i], false);
				AddControlToCollection(GetControlCollection(this), boxes[i]);
			}

			SetControlLocation(LogoPictureBox, new Point(250, 40));
			SetControlName(LogoPictureBox, "LogoPictureBox");
			SetControlSize(LogoPictureBox, new Size(100, 100));
			SetPictureBoxTabIndex(LogoPictureBox, 30);
			SetPictureBoxTabStop(LogoPictureBox, false);
			SetVisibleState(LogoPictureBox, false);
			AddControlToCollection(GetControlCollection(this), LogoPictureBox);

			SetAutoScaleDimensions(this, new SizeF(6f, 13f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetControlBackColor(this, Color.FromArgb(17, 17, 17));
			SetFormClientSize(this, new Size(600, 460));
			SetControlNameText(this, "MainForm5");
			SetControlText(this, "MainForm5");
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}
	}
}
