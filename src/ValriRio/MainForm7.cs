/*
 * Builds a borderless dark settings form with two text boxes and seven hotkey rows, and records a
 * key character for each row. The constructor runs InitializeComponent, then creates each row's
 * label and button, naming them by index so ApplyKey can find them later through the open form
 * named "z". Clicking a row's button marks that row as waiting in the static WaitingForKey array.
 * A later ApplyKey call then stores the key in Symbols, or clears it on Escape, and updates that
 * row's button and label. Each text box's TextChanged handler colours its status label gray when
 * the box is empty and green otherwise, and most control property writes go through small static
 * wrappers at the end of the class.
 */
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValriRio
{
    /// <summary>
    /// Settings form with seven hotkey entries. Entry i owns Labels[i], Buttons[i],
    /// WaitingForKey[i] and Symbols[i], so all four must keep the same length of seven.
    /// </summary>
    public class MainForm7 : Form
    {
        /// <summary>
        /// True while entry i waits for a key. OnKeyButtonClick sets it and ApplyKey clears it.
        /// It is static and shared by every instance of this form.
        /// </summary>
        public static bool[] WaitingForKey;
        /// <summary>
        /// Key character for entry i, shown on its button as "Napisz " plus the character; ApplyKey
        /// writes (char)0 on Escape, which is also the starting value.
        /// </summary>
        public static char[] Symbols;
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Sits at y 38; OnFormLoad fills it with a path, and OnFolderTextChanged recolours
        /// folderResultLabel from its text.
        /// </summary>
        public MetroTextBox FolderBox;
        /// <summary>
        /// Sits at y 9; OnFilterTextChanged recolours filterResultLabel from its text.
        /// </summary>
        public MetroTextBox FilterBox;
        private MetroLabel filterResultLabel;
        private MetroLabel folderResultLabel;
        public MetroLabel[] Labels;
        public MetroButton[] Buttons;
        public static int Counter;

        /// <summary>
        /// Gives WaitingForKey and Symbols their seven entries: no entry waits, none has a key.
        /// </summary>
        static MainForm7()
        {
            WaitingForKey = new bool[7];
            Symbols = new char[7];
        }

        /// <summary>
        /// InitializeComponent runs first so the text boxes and status labels exist before the rows
        /// are added below them; row i is placed at y 69 + i * 29, so row 0 is at 69 and row 6 at
        /// 243.
        /// </summary>
        public MainForm7()
        {
            // The size 7 must match the loop bounds in the constructor, ApplyKey and
            // OnKeyButtonClick.
            Labels = new MetroLabel[7];
            Buttons = new MetroButton[7];
            InitializeComponent();
            for (int i = 0; i < 7; i++)
            {
				Labels[i] = CreateLabel();
				MetroLabel label = Labels[i];
				SetAutoSize(label,true);
				SetLocation(label,new System.Drawing.Point(13, 69 + i * 29));
				// ApplyKey finds this label by the name "LabelID" + i, so changing the prefix
				// breaks that lookup.
				SetName(label,ConcatStrings("LabelID", i.ToString()));
				SetSize(label,new System.Drawing.Size(97, 19));
				SetTabIndex(label,70);
				SetText(label,"Kliknij przycisk Napisz i je¿eli siê zablokowa³o kliknij ponownie na chat.");
				SetLabelTheme(label,MetroFramework.MetroThemeStyle.Dark);
				SetCustomForeColor(label,true);
				SetForeColor(label,Color.FromArgb(0, 255, 0));
				AddControl(GetControls(this), label);
				Buttons[i] = CreateButton();

				MetroButton button = Buttons[i];
				SetLocation(button,new System.Drawing.Point(151, 69 + i * 29));
				// ApplyKey looks this button up by the name "ButtonID" + i.
				SetName(button,ConcatStrings("ButtonID", i.ToString()));
				SetSize(button,new System.Drawing.Size(104, 23));
				SetButtonStyle(button,MetroFramework.MetroColorStyle.Purple);
				SetTabIndex(button,58);
				// Reads the static Symbols, so a new instance shows keys already chosen on any
				// earlier instance; with no key set, the button text ends in character 0.
				SetText(button,ConcatStrings("Napisz ", char.ToString(Symbols[i])));
				SetButtonTheme(button,MetroFramework.MetroThemeStyle.Dark);
				AddClickHandler(Buttons[i], OnKeyButtonClick);
				AddControl(GetControls(this),Buttons[i]);
			}

			// Every label ends with empty text, replacing the instruction text set in the loop;
			// ApplyKey later changes only the label colour, never its text.
			SetText(Labels[0], "");
			SetText(Labels[1], "");
			SetText(Labels[2], "");
			SetText(Labels[3], "");
			SetText(Labels[4], "");
			SetText(Labels[5], "");
			SetText(Labels[6], "");
		}
        /// <summary>
        /// Static, so it needs no form reference; it finds the controls through
        /// Application.OpenForms. Every waiting entry takes the same key, so two rows clicked
        /// before one call both receive it.
        /// </summary>
        public static void ApplyKey(int key)
        {
            for (int i = 0; i < 7; i++)
            {
                if (!WaitingForKey[i])
                    continue;
                // If no open form is named "z", the lookup gives null and the next line throws, so
                // a form of this type must be open while any entry waits.
                Form form = GetFormByName(GetOpenForms(), "z");
                MetroButton button = (MetroButton)GetControlByName(GetControlCollection(form), ConcatStrings("ButtonID", i.ToString()));
                MetroLabel label = (MetroLabel)GetControlByName(GetControlCollection(form), ConcatStrings("LabelID", i.ToString()));
                // Cleared before the key is checked, so Escape also ends the wait.
                WaitingForKey[i] = false;
                // Keys.Escape is 27; any other code, including keys that are not characters, is
                // stored.
                if (key != (int)Keys.Escape)
                {
                    // The key code is cast straight to a char: Keys.A (65) gives 'A', but Keys.F1
                    // (112) gives 'p'.
                    char symbol = (char)key;
                    SetText(button, ConcatStrings("Napisz ", symbol.ToString()));
                    Symbols[i] = (char)key;
                    SetCustomForeColor(label, true);
                    SetForeColor(label, Color.FromArgb(0, 255, 0));
                }
                else
                {
                    // The Escape branch clears the entry: the button gets the string from
                    // Compressor.ct, the symbol returns to 0, and the label drops its custom
                    // colour so it uses ControlText.
                    SetText(button, Compressor.ct<string>(unchecked((uint)-492392236)));
                    Symbols[i] = (char)0;
                    SetCustomForeColor(label, false);
                    SetForeColor(label, GetControlTextColor());
                }
            }
        }
        /// <summary>
        /// Shows "---" and marks the matching entry as waiting until ApplyKey receives a key.
        /// Clicking again while it waits changes nothing.
        /// </summary>
        private void OnKeyButtonClick(object sender, EventArgs e)
        {
            MetroButton button = (MetroButton)sender;
            for (int i = 0; i < 7; i++)
            {
                // Equals on controls compares references, so only the button that raised Click
                // matches.
                if (AreEqual(button, Buttons[i]))
                {
                    SetText(button,"---");
                    WaitingForKey[i] = true;
                }
            }
        }
        /// <summary>
        /// Hooked to Load in InitializeComponent, so it runs once when the form is first shown.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // Replaces the designer's empty text with a path such as
            // C:\Users\x\ValriRio\autopisacz.txt. This raises OnFolderTextChanged, which turns the
            // status label green.
            SetText(FolderBox, ConcatStrings(GetSpecialFolderPath(Environment.SpecialFolder.UserProfile), "\\ValriRio\\autopisacz.txt"));
        }
        /// <summary>
        /// An empty filter box gives gray (170, 170, 170), any other text gives the same green as
        /// Color.Lime.
        /// </summary>
        private void OnFilterTextChanged(object sender, EventArgs e)
        {
            if (IsEqualText(GetText((MetroTextBox)sender), ""))
            {
                SetForeColor(filterResultLabel, Color.FromArgb(170, 170, 170));
            }
            else
            {
                SetForeColor(filterResultLabel, Color.FromArgb(0, 255, 0));
            }
        }
        /// <summary>
        /// Same rule as OnFilterTextChanged, applied to folderResultLabel; the Load handler
        /// triggers it with a non-empty path.
        /// </summary>
        private void OnFolderTextChanged(object sender, EventArgs e)
        {
            if (IsEqualText(GetText((MetroTextBox)sender), ""))
            {
                SetForeColor(folderResultLabel, Color.FromArgb(170, 170, 170));
            }
            else
            {
                SetForeColor(folderResultLabel, Color.FromArgb(0, 255, 0));
            }
        }		
        /// <summary>
        /// Releases the components container only on an explicit dispose, then lets the base Form
        /// release its own handles and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			if (disposing && components != null)
				DisposeObject(components);
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended while controls are set up and resumed at the end. The form name "z"
        /// set here is what ApplyKey relies on.
        /// </summary>
        private void InitializeComponent()
        {
            FolderBox = CreateTextBox();
            FilterBox = CreateTextBox();
            filterResultLabel = CreateLabel();
            folderResultLabel = CreateLabel();
            BeginLayout(this);

            SetLocation(FolderBox, new System.Drawing.Point(151, 38));
            SetName(FolderBox, "FileTextbox");
            SetSize(FolderBox, new System.Drawing.Size(298, 23));
            SetTabIndex(FolderBox, 8);
            SetText(FolderBox, "");
            SetControlTheme(FolderBox, MetroFramework.MetroThemeStyle.Dark);
            AddTextChangedHandler(FolderBox, OnFolderTextChanged);

            SetLocation(FilterBox, new System.Drawing.Point(151, 9));
            SetName(FilterBox, "FileTextbox");
            SetSize(FilterBox, new System.Drawing.Size(298, 23));
            SetTabIndex(FilterBox, 57);
            SetText(FilterBox, "");
            SetControlTheme(FilterBox, MetroFramework.MetroThemeStyle.Dark);
            AddTextChangedHandler(FilterBox, OnFilterTextChanged);

            SetAutoSize(filterResultLabel, true);
            SetCustomForeColor(filterResultLabel, true);
            SetForeColor(filterResultLabel, Color.Lime);
            SetLocation(filterResultLabel, new System.Drawing.Point(12, 9));
            SetName(filterResultLabel, "Fileresult");
            SetSize(filterResultLabel, new Size(83, 19));
            SetTabIndex(filterResultLabel, 56);
            SetText(filterResultLabel, "File not found");
            SetLabelTheme(filterResultLabel, MetroFramework.MetroThemeStyle.Dark);

            SetAutoSize(folderResultLabel, true);
            SetCustomForeColor(folderResultLabel, true);
            SetForeColor(folderResultLabel, Color.Lime);
            SetLocation(folderResultLabel, new System.Drawing.Point(12, 38));
            SetName(folderResultLabel, "TS");
            SetSize(folderResultLabel, new Size(133, 19));
            SetTabIndex(folderResultLabel, 58);
            SetText(folderResultLabel, "");
            SetLabelTheme(folderResultLabel, MetroFramework.MetroThemeStyle.Dark);

            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 13f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetBackColor(this, Color.FromArgb(17, 17, 17));
            SetClientSize(this, new Size(792, 488));
            AddControl(GetControls(this), folderResultLabel);
            AddControl(GetControls(this), FilterBox);
            AddControl(GetControls(this), filterResultLabel);
            AddControl(GetControls(this), FolderBox);
            SetBorderStyle(this, FormBorderStyle.None);
            SetControlName(this, "z");
            SetText(this, Compressor.cu<string>(unchecked((uint)-1117197016)));
            AddLoadHandler(this, OnFormLoad);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }
        internal static MetroLabel CreateLabel()
        {
            return new MetroLabel();
        }

        internal static void SetAutoSize(Control s,bool v)
        {
            s.AutoSize = v;
        }
        internal static void SetLocation(Control s,Point v)
        {
            s.Location = v;
        }

        internal static string ConcatStrings(string s,string v)
        {
            return s + v;
        }

        internal static void SetName(Control s,string v)
        {
            s.Name = v;
        }

        internal static void SetSize(Control s,Size v)
        {
            s.Size = v;
        }

        internal static void SetTabIndex(Control s,int v)
        {
            s.TabIndex = v;
        }

        internal static void SetText(Control s,string v)
        {
            s.Text = v;
        }

        internal static void SetLabelTheme(MetroLabelBase s,MetroThemeStyle v)
        {
            s.Theme = v;
        }

        internal static void SetCustomForeColor(MetroLabel s,bool v)
        {
            s.CustomForeColor = v;
        }

        internal static void SetForeColor(Control s,Color v)
        {
            s.ForeColor = v;
        }

        internal static Control.ControlCollection GetControls(Control s)
        {
            return s.Controls;
        }

        internal static void AddControl(Control.ControlCollection s,Control v)
        {
            s.Add(v);
        }

        internal static MetroButton CreateButton()
        {
            return new MetroButton();
        }

        internal static void SetButtonStyle(MetroButtonBase s,MetroColorStyle v)
        {
            s.Style = v;
        }

        internal static void SetButtonTheme(MetroButtonBase s,MetroThemeStyle v)
        {
            s.Theme = v;
        }

        internal static void AddClickHandler(Control s,EventHandler v)
        {
            s.Click += v;
        }

        internal static FormCollection GetOpenForms()
        {
            return Application.OpenForms;
        }

        /// <summary>
        /// FormCollection's string indexer returns null when no open form has that name.
        /// </summary>
        internal static Form GetFormByName(FormCollection s,string v)
        {
            return s[v];
        }

        internal static Control.ControlCollection GetControlCollection(Control s)
        {
            return s.Controls;
        }

        /// <summary>
        /// The key lookup returns null when no child has that name; ApplyKey's cast of null stays
        /// null, so the failure appears at the next SetText.
        /// </summary>
        internal static Control GetControlByName(Control.ControlCollection s,string v)
        {
            return s[v];
        }

        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        /// <summary>
        /// Calls Equals on s, so s must not be null.
        /// </summary>
        internal static bool AreEqual(object s,object v)
        {
            return s.Equals(v);
        }

        internal static string GetSpecialFolderPath(Environment.SpecialFolder s)
        {
            return Environment.GetFolderPath(s);
        }

        internal static string GetText(Control s)
        {
            return s.Text;
        }

        internal static bool IsEqualText(string s,string v)
        {
            // String == compares the text ordinally and is true when both are null.
            return s == v;
        }

        internal static void DisposeObject(IDisposable s)
        {
            s.Dispose();
        }

        internal static MetroTextBox CreateTextBox()
        {
            return new MetroTextBox();
        }

        internal static void BeginLayout(Control s)
        {
            s.SuspendLayout();
        }

        internal static void SetControlTheme(MetroControlBase s,MetroThemeStyle v)
        {
            s.Theme = v;
        }

        internal static void AddTextChangedHandler(Control s,EventHandler v)
        {
            s.TextChanged += v;
        }

        internal static void SetAutoScaleDimensions(ContainerControl s,SizeF v)
        {
            s.AutoScaleDimensions = v;
        }
        
        internal static void SetAutoScaleMode(ContainerControl s,AutoScaleMode v)
        {
            s.AutoScaleMode = v;
        }

        internal static void SetBackColor(Control s,Color v)
        {
            s.BackColor = v;
        }

        internal static void SetClientSize(Form s,Size v)
        {
            s.ClientSize = v;
        }

        internal static void SetBorderStyle(Form s,FormBorderStyle v)
        {
            s.FormBorderStyle = v;
        }

        internal static void SetControlName(Control s,string v)
        {
            s.Name = v;
        }

        internal static void AddLoadHandler(Form s,EventHandler v)
        {
            s.Load += v;
        }

        internal static void ResumeControlLayout(Control s,bool v)
        {
            // Passing false resumes layout without forcing it; InitializeComponent calls
            // PerformControlLayout right after to apply it once.
            s.ResumeLayout(v);
        }

        internal static void PerformControlLayout(Control s)
        {
            s.PerformLayout();
        }
        /// <summary>
        /// RuntimeHelpers.InitializeArray copies static field data into s; the array's element type
        /// and length must fit the data behind the handle.
        /// </summary>
        internal static void InitializeArrayFromHandle(Array s, RuntimeFieldHandle v)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray(s, v);
        }
    }
}
