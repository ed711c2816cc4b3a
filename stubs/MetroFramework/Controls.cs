// Stand-in for the MetroFramework control library, which no package registry here serves.
// Plain WinForms controls that take their colours and fonts from MetroPaint.

using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace MetroFramework.Controls
{
    public class MetroControlBase : Control
    {
        private MetroThemeStyle theme;
        private MetroColorStyle style;

        public MetroControlBase()
        {
            ApplyTheme();
        }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                ApplyTheme();
            }
        }

        public MetroColorStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                Invalidate();
            }
        }

        private void ApplyTheme()
        {
            BackColor = MetroPaint.BackColor(theme);
            ForeColor = MetroPaint.ForeColor(theme);
            Invalidate();
        }
    }

    public class MetroTextBox : MetroControlBase
    {
        private readonly TextBox textBox = new TextBox();

        public MetroTextBox()
        {
            textBox.Dock = DockStyle.Fill;
            textBox.BackColor = BackColor;
            textBox.ForeColor = ForeColor;
            textBox.TextChanged += OnInnerTextChanged;
            Controls.Add(textBox);
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        private void OnInnerTextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            textBox.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            textBox.ForeColor = ForeColor;
        }
    }

    public class MetroTrackBar : MetroControlBase
    {
        /// <summary>
        /// Maximum is fixed at 100 in this stub, unlike MetroFramework's MetroTrackBar, where it
        /// can be set.
        /// </summary>
        private const int Maximum = 100;
        private const int ThumbWidth = 6;

        private int value;
        private int minimum;
        private int mouseWheelBarPartitions = 10;

        public MetroTrackBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
        }

        public event EventHandler ValueChanged;

        public int Value
        {
            get { return value; }
            set
            {
                int clamped = Math.Max(minimum, Math.Min(Maximum, value));
                if (clamped == this.value)
                {
                    return;
                }
                this.value = clamped;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = Math.Min(value, Maximum);
                Invalidate();
                if (this.value < minimum)
                {
                    Value = minimum;
                }
            }
        }

        public int MouseWheelBarPartitions
        {
            get { return mouseWheelBarPartitions; }
            set { mouseWheelBarPartitions = Math.Max(1, value); }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int step = Math.Max(1, (Maximum - minimum) / mouseWheelBarPartitions);
            int notches = e.Delta / SystemInformation.MouseWheelScrollDelta;
            if (notches == 0)
            {
                notches = Math.Sign(e.Delta);
            }
            Value = value + notches * step;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            int track = Math.Max(0, Width - ThumbWidth);
            int range = Maximum - minimum;
            int thumbX = range == 0 ? track : (int)((long)(value - minimum) * track / range);
            int barY = Height / 2 - 1;
            using (Brush rest = new SolidBrush(ForeColor))
            using (Brush accent = new SolidBrush(MetroPaint.AccentColor(Style)))
            {
                e.Graphics.FillRectangle(rest, 0, barY, Width, 2);
                e.Graphics.FillRectangle(accent, 0, barY, thumbX, 2);
                e.Graphics.FillRectangle(accent, thumbX, 0, ThumbWidth, Height);
            }
        }
    }

    public class MetroButtonBase : Button
    {
        private MetroThemeStyle theme;
        private MetroColorStyle style;

        public MetroButtonBase()
        {
            FlatStyle = FlatStyle.Flat;
            ApplyTheme();
            ApplyStyle();
        }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                ApplyTheme();
            }
        }

        public MetroColorStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                ApplyStyle();
            }
        }

        private void ApplyTheme()
        {
            BackColor = MetroPaint.BackColor(theme);
            ForeColor = MetroPaint.ForeColor(theme);
        }

        private void ApplyStyle()
        {
            Color accent = MetroPaint.AccentColor(style);
            FlatAppearance.BorderColor = accent;
            FlatAppearance.MouseOverBackColor = accent;
            FlatAppearance.MouseDownBackColor = accent;
        }
    }

    public class MetroButton : MetroButtonBase
    {
    }

    public class MetroLabelBase : Label
    {
        private MetroThemeStyle theme;
        private MetroColorStyle style;

        public MetroLabelBase()
        {
            ApplyTheme();
        }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                ApplyTheme();
            }
        }

        // A label shows no accent, so the style is only kept.
        public MetroColorStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        internal virtual void ApplyTheme()
        {
            BackColor = MetroPaint.BackColor(theme);
            ForeColor = MetroPaint.ForeColor(theme);
        }
    }

    public class MetroLabel : MetroLabelBase
    {
        private MetroLabelSize fontSize;
        private MetroLabelWeight fontWeight;
        private bool customForeColor;
        private bool customBackground;

        public MetroLabel()
        {
            Font = MetroPaint.GetFont(fontSize, fontWeight);
        }

        public MetroLabelSize FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                Font = MetroPaint.GetFont(fontSize, fontWeight);
            }
        }

        public MetroLabelWeight FontWeight
        {
            get { return fontWeight; }
            set
            {
                fontWeight = value;
                Font = MetroPaint.GetFont(fontSize, fontWeight);
            }
        }

        public bool CustomForeColor
        {
            get { return customForeColor; }
            set
            {
                customForeColor = value;
                OnForeColorChanged(EventArgs.Empty);
            }
        }

        public bool CustomBackground
        {
            get { return customBackground; }
            set
            {
                customBackground = value;
                OnBackColorChanged(EventArgs.Empty);
            }
        }

        // The colour that was set is always stored; it is shown only while the custom flag is on,
        // otherwise the theme colour is shown and read.
        public override Color ForeColor
        {
            get { return customForeColor ? base.ForeColor : MetroPaint.ForeColor(Theme); }
            set { base.ForeColor = value; }
        }

        public override Color BackColor
        {
            get { return customBackground ? base.BackColor : MetroPaint.BackColor(Theme); }
            set { base.BackColor = value; }
        }

        internal override void ApplyTheme()
        {
            // The getters follow the theme, so only the colours in use need announcing.
            OnForeColorChanged(EventArgs.Empty);
            OnBackColorChanged(EventArgs.Empty);
        }
    }

    public class MetroCheckBoxBase : CheckBox
    {
        private MetroThemeStyle theme;
        private MetroColorStyle style;

        public MetroCheckBoxBase()
        {
            ApplyColors();
        }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                ApplyColors();
            }
        }

        public MetroColorStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                ApplyColors();
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ApplyColors();
        }

        // A checked box shows its text in the accent colour.
        private void ApplyColors()
        {
            BackColor = MetroPaint.BackColor(theme);
            ForeColor = Checked ? MetroPaint.AccentColor(style) : MetroPaint.ForeColor(theme);
        }
    }

    public class MetroCheckBox : MetroCheckBoxBase
    {
        private MetroLinkSize fontSize;
        private MetroLinkWeight fontWeight;

        public MetroCheckBox()
        {
            Font = MetroPaint.GetFont(fontSize, fontWeight);
        }

        public MetroLinkSize FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                Font = MetroPaint.GetFont(fontSize, fontWeight);
            }
        }

        public MetroLinkWeight FontWeight
        {
            get { return fontWeight; }
            set
            {
                fontWeight = value;
                Font = MetroPaint.GetFont(fontSize, fontWeight);
            }
        }
    }

    public class MetroToggle : CheckBox
    {
        private bool displayStatus = true;

        public MetroToggle()
        {
            UpdateStatusText();
        }

        public bool DisplayStatus
        {
            get { return displayStatus; }
            set
            {
                displayStatus = value;
                UpdateStatusText();
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            UpdateStatusText();
        }

        private void UpdateStatusText()
        {
            Text = displayStatus ? (Checked ? "On" : "Off") : string.Empty;
        }
    }

    public class MetroRadioButtonBase : RadioButton
    {
        private MetroThemeStyle theme;
        private MetroColorStyle style;

        public MetroRadioButtonBase()
        {
            ApplyColors();
        }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                ApplyColors();
            }
        }

        public MetroColorStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                ApplyColors();
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ApplyColors();
        }

        // A selected radio button shows its text in the accent colour.
        private void ApplyColors()
        {
            BackColor = MetroPaint.BackColor(theme);
            ForeColor = Checked ? MetroPaint.AccentColor(style) : MetroPaint.ForeColor(theme);
        }
    }

    public class MetroRadioButton : MetroRadioButtonBase
    {
    }

    public class MetroComboBoxBase : ComboBox
    {
        private MetroThemeStyle theme;
        private MetroColorStyle style;

        public MetroComboBoxBase()
        {
            ApplyTheme();
        }

        public MetroThemeStyle Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                ApplyTheme();
            }
        }

        // A plain combo box shows no accent, so the style is only kept.
        public MetroColorStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        private void ApplyTheme()
        {
            BackColor = MetroPaint.BackColor(theme);
            ForeColor = MetroPaint.ForeColor(theme);
        }
    }

    public class MetroComboBox : MetroComboBoxBase
    {
    }
}
