using System.Windows.Forms;

namespace ValriRio
{
    public class MainForm4
    {
        /// <summary>
        /// Application.Exit returns to its caller, so code after a call to this still runs.
        /// </summary>
        public static void ExitApplication()
        {
            Application.Exit();
        }
    }
}
