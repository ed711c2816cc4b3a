/*
 * Shows a borderless, always-on-top window with a title and two status lines, and the user can
 * drag it with the mouse. Its background colour matches its TransparencyKey, so only the label
 * text shows on screen. A timer finds the first open MainForm2 and reads its check boxes and
 * static flags. It then sets each status label to one of two strings returned by Compressor
 * methods. The form's mouse handlers and the title label's mouse handlers share isDragging and
 * dragStart, so a drag that starts on either one moves the whole window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValriRio
{
    public class OverlayForm2 : Form
    {
        /// <summary>
        /// MouseDown on the form or the title label sets this to true, and MouseUp clears it.
        /// MouseMove moves the window only while it is true.
        /// </summary>
        private bool isDragging;

        /// <summary>
        /// The pointer's position, relative to the control that got the MouseDown, when the drag
        /// began. It is not updated while dragging, because the window moves with the pointer and
        /// the grab point stays fixed under it.
        /// </summary>
        private Point dragStart;

        private IContainer components;

        private Label titleLabel;

        private Label firstStatusLabel;

        private Label secondStatusLabel;

        private Timer refreshTimer;

        public static int SessionCount;

        public OverlayForm2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The label covers the top of the form and takes mouse events there, so it needs its own
        /// copy of the drag logic for a drag to work over the title.
        /// </summary>
        private void TitleLabel_MouseDown(object sender, MouseEventArgs e)
        {
            dragStart = GetMouseLocation(e);
            isDragging = true;
        }

        private void TitleLabel_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }

        /// <summary>
        /// For example, press at (10,10) and move to (15,12): deltaX is -5 and deltaY is -2, so the
        /// window moves 5 right and 2 down. The pointer is then back at (10,10) relative to the
        /// window.
        /// </summary>
        private void OverlayForm2_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                int deltaX = dragStart.X - GetMouseLocation(e).X;
                int deltaY = dragStart.Y - GetMouseLocation(e).Y;
                Point point = GetFormLocation(this);
                int newX = point.X - deltaX;
                point = GetFormLocation(this);
                int newY = point.Y - deltaY;
                SetFormLocation(this, new Point(newX, newY));
            }
        }

        private void OverlayForm2_MouseDown(object sender, MouseEventArgs e)
        {
            dragStart = GetMouseLocation(e);
            isDragging = true;
        }

        private void OverlayForm2_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }

        private void TitleLabel_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                int deltaX = dragStart.X - GetMouseLocation(e).X;
                int deltaY = dragStart.Y - GetMouseLocation(e).Y;
                Point point = GetFormLocation(this);
                int newX = point.X - deltaX;
                point = GetFormLocation(this);
                int newY = point.Y - deltaY;
                SetFormLocation(this, new Point(newX, newY));
            }
        }

        /// <summary>
        /// Runs on each timer tick. If no MainForm2 is open, mainForm is null and the exception is
        /// swallowed by the empty catch, so that tick changes nothing. When AutoStartCheck is
        /// unchecked, the method returns early and both labels keep their last text.
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MainForm2 mainForm = GetOpenForms().OfType<MainForm2>().FirstOrDefault();
                if (!IsChecked(mainForm.AutoStartCheck))
                {
                    return;
                }

                // The && chain short-circuits, so CheckTextBoxValue and IsWaitCursor run only
                // after every earlier flag is true. The last term makes a pattern match block
                // readiness only while SoundCheck is checked.
                bool firstReady = IsChecked(mainForm.ConfirmCheck)
                    && MainForm2.IsBusy
                    && MainForm2.ColumnDone
                    && MainForm2.IsEnabled
                    && (MainForm2.CheckTextBoxValue(Compressor.cw<string>(3209740502u))
                        || MainForm2.CheckTextBoxValue(Compressor.cv<string>(1470747341u))
                        || MainForm2.CheckTextBoxValue(Compressor.dd("")))
                    && IsChecked(mainForm.EnableCheck)
                    && (!MainForm2.IsWaitCursor() || !IsChecked(mainForm.SoundCheck));
                // The label's text switches between two fixed values, one for each result of the
                // chain above.
                SetText(firstStatusLabel, firstReady ? Compressor.cu<string>(1081095505u) : Compressor.ct<string>(1040398498u));

                // This has the same shape as the first check but needs PauseCheck, Enabled and
                // FinalDone instead. It also shares the IsEnabled, EnableCheck and
                // wait-cursor/SoundCheck terms, so those terms affect both labels.
                bool secondReady = IsChecked(mainForm.PauseCheck)
                    && MainForm2.Enabled
                    && MainForm2.FinalDone
                    && MainForm2.IsEnabled
                    && (MainForm2.CheckTextBoxValue(Compressor.ct<string>(2873769702u))
                        || MainForm2.CheckTextBoxValue(Compressor.dd("")))
                    && IsChecked(mainForm.EnableCheck)
                    && (!MainForm2.IsWaitCursor() || !IsChecked(mainForm.SoundCheck));
                // Only this label changes here. The title label keeps the text it was given at
                // setup.
                SetText(secondStatusLabel, secondReady ? Compressor.cs<string>(2638545417u) : Compressor.cw<string>(3068588332u));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// components owns the refresh timer, so disposing it also releases the timer. The timer
        /// then stops calling RefreshTimer_Tick on a form that is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeItem(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the mouse and tick handlers, so it must run before the
        /// form is shown. Layout is suspended while properties are set, then resumed without an
        /// immediate pass, and PerformLayout does a single layout at the end. The form's back
        /// colour is set to the same value as TransparencyKey, which makes the background
        /// transparent. The title label has a Transparent back colour, so it does not draw a box
        /// over that background.
        /// </summary>
        private void InitializeComponent()
        {
            components = CreateContainer();
            titleLabel = CreateLabel();
            firstStatusLabel = CreateLabel();
            secondStatusLabel = CreateLabel();
            refreshTimer = CreateTimer(components);
            SuspendControlLayout(this);

            SetAutoSize(titleLabel, true);
            SetBackColor(titleLabel, Color.Transparent);
            SetFont(titleLabel, CreateFont(Compressor.cv<string>(246348043u), 27.75f, FontStyle.Bold, GraphicsUnit.Point, 238));
            SetForeColor(titleLabel, Color.White);
            SetLocation(titleLabel, new Point(1, -2));
            SetName(titleLabel, Compressor.ct<string>(3727083288u));
            SetSize(titleLabel, new Size(353, 44));
            SetTabIndex(titleLabel, 0);
            SetText(titleLabel, Compressor.cv<string>(2299344729u));
            AddMouseDownHandler(titleLabel, TitleLabel_MouseDown);
            AddMouseMoveHandler(titleLabel, TitleLabel_MouseMove);
            AddMouseUpHandler(titleLabel, TitleLabel_MouseUp);

            SetAutoSize(firstStatusLabel, true);
            SetFont(firstStatusLabel, CreateFont(Compressor.cw<string>(4078768578u), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 238));
            SetForeColor(firstStatusLabel, Color.White);
            SetLocation(firstStatusLabel, new Point(5, 42));
            SetName(firstStatusLabel, Compressor.cs<string>(2787720208u));
            SetSize(firstStatusLabel, new Size(200, 22));
            SetTabIndex(firstStatusLabel, 1);
            SetText(firstStatusLabel, Compressor.cu<string>(1817442799u));

            SetAutoSize(secondStatusLabel, true);
            SetFont(secondStatusLabel, CreateFont(Compressor.cw<string>(4078768578u), 14.25f, FontStyle.Regular, GraphicsUnit.Point, 238));
            SetForeColor(secondStatusLabel, Color.White);
            SetLocation(secondStatusLabel, new Point(5, 64));
            SetName(secondStatusLabel, Compressor.cu<string>(1007695927u));
            SetSize(secondStatusLabel, new Size(202, 22));
            SetTabIndex(secondStatusLabel, 2);
            SetText(secondStatusLabel, Compressor.cs<string>(1743496671u));

            SetTimerEnabled(refreshTimer, true);
            AddTickHandler(refreshTimer, RefreshTimer_Tick);

            SetAutoScaleDimensions(this, new SizeF(6f, 13f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetBackColor(this, Color.FromArgb(254, 254, 254));
            SetClientSize(this, new Size(800, 450));
            AddControl(GetControls(this), secondStatusLabel);
            AddControl(GetControls(this), firstStatusLabel);
            AddControl(GetControls(this), titleLabel);
            SetBorderStyle(this, FormBorderStyle.None);
            SetControlName(this, Compressor.cu<string>(2652048116u));
            SetShowIcon(this, false);
            SetShowInTaskbar(this, false);
            SetText(this, Compressor.cs<string>(4279468118u));
            SetTopMost(this, true);
            SetTransparencyKey(this, Color.FromArgb(254, 254, 254));
            AddFormMouseDownHandler(this, OverlayForm2_MouseDown);
            AddFormMouseMoveHandler(this, OverlayForm2_MouseMove);
            AddFormMouseUpHandler(this, OverlayForm2_MouseUp);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        internal static Point GetMouseLocation(MouseEventArgs s)
        {
            return s.Location;
        }

        internal static Point GetFormLocation(Form s)
        {
            return s.Location;
        }

        internal static void SetFormLocation(Form s, Point v)
        {
            s.Location = v;
        }

        /// <summary>
        /// Returns the application's list of open forms. The tick searches this list by type, so it
        /// uses only the first MainForm2 it finds.
        /// </summary>
        internal static FormCollection GetOpenForms()
        {
            return Application.OpenForms;
        }

        internal static bool IsChecked(CheckBox s)
        {
            return s.Checked;
        }

        internal static void SetText(Control s, string v)
        {
            s.Text = v;
        }

        internal static void DisposeItem(IDisposable s)
        {
            s.Dispose();
        }

        internal static Container CreateContainer()
        {
            return new Container();
        }

        internal static Label CreateLabel()
        {
            return new Label();
        }

        /// <summary>
        /// Passing the container registers the timer with it, which is what lets Dispose release
        /// the timer.
        /// </summary>
        internal static Timer CreateTimer(IContainer s)
        {
            return new Timer(s);
        }

        internal static void SuspendControlLayout(Control s)
        {
            s.SuspendLayout();
        }

        internal static void SetAutoSize(Control s, bool v)
        {
            s.AutoSize = v;
        }

        internal static void SetBackColor(Control s, Color v)
        {
            s.BackColor = v;
        }

        internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte gdiCharSet)
        {
            return new Font(familyName, emSize, style, unit, gdiCharSet);
        }

        internal static void SetFont(Control s, Font v)
        {
            s.Font = v;
        }

        internal static void SetForeColor(Control s, Color v)
        {
            s.ForeColor = v;
        }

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

        internal static void AddMouseDownHandler(Control s, MouseEventHandler v)
        {
            s.MouseDown += v;
        }

        internal static void AddMouseMoveHandler(Control s, MouseEventHandler v)
        {
            s.MouseMove += v;
        }

        internal static void AddMouseUpHandler(Control s, MouseEventHandler v)
        {
            s.MouseUp += v;
        }

        internal static void SetTimerEnabled(Timer s, bool v)
        {
            s.Enabled = v;
        }

        internal static void AddTickHandler(Timer s, EventHandler v)
        {
            s.Tick += v;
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

        internal static Control.ControlCollection GetControls(Control s)
        {
            return s.Controls;
        }

        /// <summary>
        /// Each Add appends the control to the form's collection. The three labels are added here
        /// in the order given.
        /// </summary>
        internal static void AddControl(Control.ControlCollection s, Control v)
        {
            s.Add(v);
        }

        internal static void SetBorderStyle(Form s, FormBorderStyle v)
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

        internal static void SetTopMost(Form s, bool v)
        {
            s.TopMost = v;
        }

        internal static void SetTransparencyKey(Form s, Color v)
        {
            s.TransparencyKey = v;
        }

        internal static void AddFormMouseDownHandler(Control s, MouseEventHandler v)
        {
            s.MouseDown += v;
        }

        internal static void AddFormMouseMoveHandler(Control s, MouseEventHandler v)
        {
            s.MouseMove += v;
        }

        internal static void AddFormMouseUpHandler(Control s, MouseEventHandler v)
        {
            s.MouseUp += v;
        }

        /// <summary>
        /// Passing false only lifts the suspension and does not lay out the controls.
        /// PerformControlLayout must follow for the layout to happen.
        /// </summary>
        internal static void ResumeControlLayout(Control s, bool v)
        {
            s.ResumeLayout(v);
        }

        /// <summary>
        /// Forces the single layout pass deferred by ResumeControlLayout(this, false) at the end of
        /// InitializeComponent.
        /// </summary>
        internal static void PerformControlLayout(Control s)
        {
            s.PerformLayout();
        }
    }
}
