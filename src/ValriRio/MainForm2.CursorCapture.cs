using MetroFramework.Controls;
using System.Windows.Forms;

namespace ValriRio
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Fills at most one slot per call. The else-if chain takes the first slot whose flag is
        /// still set, so repeated presses fill slots 0, 1 and 2 in order. Any other key, or
        /// all flags already cleared, leaves everything unchanged.
        /// </summary>
        public static void RunStateMachine(int key)
        {
            if (CapturePending[0] && key == (int)Keys.H)
            {
                CursorPoint point;
                GetCursorPos(out point);
                FirstPoint[0] = point.X;
                FirstPoint[1] = point.Y;
                // Clearing this flag sends the next press to the following slot.
                CapturePending[0] = false;
                Control.ControlCollection controls = GetChildControlCollection(FindOpenForm(GetOpenForms(), Compressor.cs<string>(unchecked((uint)-1740452822))));
                // The cast throws if the control found is not a MetroButton.
                MetroButton metroButton = (MetroButton)FindControlByName(controls, Compressor.cu<string>(unchecked((uint)-344066159)));
                SetControlText(metroButton, Compressor.cv<string>(unchecked((uint)-118193485)));
            }
            else if (CapturePending[1] && key == (int)Keys.H)
            {
                CursorPoint point2;
                GetCursorPos(out point2);
                SecondPoint[0] = point2.X;
                SecondPoint[1] = point2.Y;
                CapturePending[1] = false;
                Control.ControlCollection controls2 = GetChildControlCollection(FindOpenForm(GetOpenForms(), Compressor.ct<string>(700891027u)));
                MetroButton metroButton2 = (MetroButton)FindControlByName(controls2, Compressor.cu<string>(unchecked((uint)-613981783)));
                SetControlText(metroButton2, Compressor.cu<string>(1398544053u));
            }
            else if (CapturePending[2] && key == (int)Keys.H)
            {
                CursorPoint point3;
                GetCursorPos(out point3);
                ThirdPoint[0] = point3.X;
                ThirdPoint[1] = point3.Y;
                CapturePending[2] = false;
                Control.ControlCollection controls3 = GetChildControlCollection(FindOpenForm(GetOpenForms(), Compressor.cu<string>(833854360u)));
                MetroButton metroButton3 = (MetroButton)FindControlByName(controls3, Compressor.ct<string>(1015696780u));
                SetControlText(metroButton3, Compressor.ct<string>(unchecked((uint)-742182652)));
            }
        }

        /// <summary>
        /// Returns the handle field of the cursor info as text.
        /// </summary>
        private static string ReadCursorHandle()
        {
            GetCursorHandle(GetWaitCursor());
            CursorInfo info = default(CursorInfo);
            info.Size = GetMarshalSize(GetTypeFromHandle(typeof(CursorInfo).TypeHandle));
            GetCursorInfo(out info);
            return info.Handle.ToString();
        }
    }
}
