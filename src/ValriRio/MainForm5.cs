/*
 * Builds a dark-themed MetroFramework layout in code on top of the designer-generated form: two
 * side-by-side columns of six text boxes, a 36-cell grid of narrow text boxes, a 10-by-3 grid of
 * purple check boxes, and a column of ten labels. The constructor allocates the control arrays,
 * runs InitializeComponent, and passes false to SetControlVisible for the form itself. It then
 * creates, positions and styles each control and adds it to the form's control collection. Every
 * grid box, check box and label is passed false through SetVisibleState as it is created.
 */
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace ValriRio
{
    public partial class MainForm5 : Form
    {
        public MainForm5()
        {
            // The array sizes must match the loops below: 6 and 6 for the two columns, 36 for the
            // 27-cell grid plus its extra row of 9, 30 for ten rows of three check boxes, and 10
            // labels.
            CodeBoxes = new MetroTextBox[6];
            ValueBoxes = new MetroTextBox[6];
            NameBoxes = new MetroTextBox[36];
            OptionCheckBoxes = new MetroCheckBox[30];
            InfoLabels = new MetroLabel[10];

            InitializeComponent();
            SetControlVisible(this, false);

            for (int i = 0; i < 6; i++)
            {
                CodeBoxes[i] = CreateTextBox();
                // Rows start at y 243 and are 26 pixels apart, so box 5 sits at y 373. The value
                // boxes use the same rows at x 236, which puts ValueBoxes[i] 3 pixels to the right
                // of the 220-wide CodeBoxes[i].
                SetControlLocation(CodeBoxes[i], new Point(13, 243 + i * 26));
                SetControlName(CodeBoxes[i], Compressor.cv<string>(2347426105u));
                SetControlSize(CodeBoxes[i], new Size(220, 23));
                SetControlTabIndex(CodeBoxes[i], 9);
                SetControlText(CodeBoxes[i], Compressor.dd(""));
                SetControlTheme(CodeBoxes[i], MetroThemeStyle.Dark);
                AddControlToCollection(GetControlCollection(this), CodeBoxes[i]);
            }

            for (int i = 0; i < 6; i++)
            {
                ValueBoxes[i] = CreateTextBox();
                SetControlLocation(ValueBoxes[i], new Point(236, 243 + i * 26));
                SetControlName(ValueBoxes[i], Compressor.cs<string>(2483037202u));
                SetControlSize(ValueBoxes[i], new Size(75, 23));
                SetControlTabIndex(ValueBoxes[i], 9);
                SetControlText(ValueBoxes[i], Compressor.dd(""));
                SetControlTheme(ValueBoxes[i], MetroThemeStyle.Dark);
                AddControlToCollection(GetControlCollection(this), ValueBoxes[i]);
            }

            int x = 378;
            int y = 279;

            for (int row = 0; row < 3; row++)
            {
                for (int col = 0; col < 9; col++)
                {
                    // The index is row-major, so row 2, column 8 gives 26, the last of the first
                    // 27 cells. Cells are 15 pixels wide on an 18-pixel step.
                    int index = row * 9 + col;
                    NameBoxes[index] = CreateTextBox();
                    SetControlLocation(NameBoxes[index], new Point(x + col * 18, y + row * 26));
                    SetControlName(NameBoxes[index], Compressor.cs<string>(3825610321u));
                    SetControlSize(NameBoxes[index], new Size(15, 23));
                    SetControlTabIndex(NameBoxes[index], 9);
                    SetControlText(NameBoxes[index], Compressor.dd(""));
                    SetControlTheme(NameBoxes[index], MetroThemeStyle.Dark);
                    SetVisibleState(NameBoxes[index], false);
                    AddControlToCollection(GetControlCollection(this), NameBoxes[index]);
                }
            }

            for (int col = 0; col < 9; col++)
            {
                // This row fills indices 27 to 35. It is placed at y 279 + 84 = 363, six pixels
                // lower than a fourth row on the 26-pixel step would be (357).
                int index = col + 27;
                NameBoxes[index] = CreateTextBox();
                SetControlLocation(NameBoxes[index], new Point(x + col * 18, y + 84));
                SetControlName(NameBoxes[index], Compressor.cw<string>(1589031018u));
                SetControlSize(NameBoxes[index], new Size(15, 23));
                SetControlTabIndex(NameBoxes[index], 9);
                SetControlText(NameBoxes[index], Compressor.dd(""));
                SetControlTheme(NameBoxes[index], MetroThemeStyle.Dark);
                SetVisibleState(NameBoxes[index], false);
                AddControlToCollection(GetControlCollection(this), NameBoxes[index]);
            }

            // x and y are reassigned for the check box grid and are reused unchanged for the label
            // column below.
            x = 450;
            y = 296;

            for (int row = 0; row < 10; row++)
            {
                for (int col = 0; col < 3; col++)
                {
                    int index = row * 3 + col;
                    OptionCheckBoxes[index] = CreateCheckBox();
                    // Columns are 43 pixels apart and rows 15 pixels apart. For example, index 13
                    // (row 4, column 1) lands at (493, 356).
                    SetControlLocation(OptionCheckBoxes[index], new Point(x + col * 43, y + row * 15));
                    SetControlName(OptionCheckBoxes[index], Compressor.cw<string>(4004789992u));
                    SetControlSize(OptionCheckBoxes[index], new Size(15, 15));
                    SetControlTabIndex(OptionCheckBoxes[index], 9);
                    // Each check box's text is its own array index, 0 through 29.
                    SetControlText(OptionCheckBoxes[index], index.ToString());
                    SetCheckBoxTheme(OptionCheckBoxes[index], MetroThemeStyle.Dark);
                    SetVisibleState(OptionCheckBoxes[index], false);
                    SetCheckBoxStyle(OptionCheckBoxes[index], MetroColorStyle.Purple);
                    AddControlToCollection(GetControlCollection(this), OptionCheckBoxes[index]);
                }
            }

            // This covers columns 1 and 2 of rows 4 to 9, which are indices 13, 14, 16, 17 and so
            // on up to 29, the last element. These boxes get false from SetVisibleState a second
            // time.
            for (int col = 1; col < 3; col++)
            {
                for (int row = 4; row < 10; row++)
                {
                    SetVisibleState(OptionCheckBoxes[row * 3 + col], false);
                }
            }

            for (int i = 0; i < 10; i++)
            {
                InfoLabels[i] = CreateLabel();
                SetControlAutoSize(InfoLabels[i], true);
                // Labels sit at x 383 with the same 15-pixel row step as the check boxes, so
                // InfoLabels[i] lines up with check box row i.
                SetControlLocation(InfoLabels[i], new Point(x - 67, y + i * 15));
                SetControlName(InfoLabels[i], Compressor.cw<string>(1003159708u));
                SetControlSize(InfoLabels[i], new Size(54, 15));
                SetLabelFontSize(InfoLabels[i], MetroLabelSize.Small);
                SetLabelTheme(InfoLabels[i], MetroThemeStyle.Dark);
                SetControlTabIndex(InfoLabels[i], 30);
                // This concatenated text is only the loop's initial value for each label.
                SetControlText(InfoLabels[i], ConcatenateStrings(Compressor.cu<string>(1797454930u), i.ToString(), Compressor.ct<string>(670129431u)));
                SetVisibleState(InfoLabels[i], false);
                AddControlToCollection(GetControlCollection(this), InfoLabels[i]);
            }

            // These ten calls replace the text set in the loop, giving each of the ten labels its
            // own fixed text by index.
            SetControlText(InfoLabels[0], Compressor.cu<string>(4079896390u));
            SetControlText(InfoLabels[1], Compressor.cw<string>(1563520664u));
            SetControlText(InfoLabels[2], Compressor.cv<string>(3326939234u));
            SetControlText(InfoLabels[3], Compressor.cs<string>(1803438049u));
            SetControlText(InfoLabels[4], Compressor.cs<string>(1206738885u));
            SetControlText(InfoLabels[5], Compressor.cv<string>(1792782944u));
            SetControlText(InfoLabels[6], Compressor.cv<string>(2559861089u));
            SetControlText(InfoLabels[7], Compressor.cu<string>(4276412436u));
            SetControlText(InfoLabels[8], Compressor.cw<string>(14237290u));
            SetControlText(InfoLabels[9], Compressor.cs<string>(3742710332u));
        }
    }
}
