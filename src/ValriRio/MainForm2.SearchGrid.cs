/*
 * Handles a key release across four rows of key cells in shared static state: for each row that is
 * recording, the matching cells in HeldKeys are cleared and that row's button is refreshed on the
 * first open MainForm2. The row then stops recording if NextSlot is positive and any of its cells
 * is no longer held.
 */
using System.Linq;
using System.Windows.Forms;

namespace ValriRio
{
    public partial class MainForm2 : Form
    {
        public static void SearchGrid(int key)
        {
            for (int row = 0; row < 4; row++)
            {
                // Rows not recording are skipped; if none records, a release changes nothing.
                if (!Recording[row])
                {
                    continue;
                }

                for (int column = 0; column < 4; column++)
                {
                    if (key == RowKeys[row, column])
                    {
                        // Every matching cell of the row is cleared, including duplicates.
                        HeldKeys[row, column] = false;
                    }
                }

                MainForm2 form = GetOpenForms().OfType<MainForm2>().FirstOrDefault();

                // Rows 2 and 3 refresh FourthButton and ThirdButton respectively.
                if (row == 0)
                {
                    RefreshButton(form.ApplyButton, RowKeys, HeldKeys, row);
                }

                if (row == 1)
                {
                    RefreshButton(form.SecondButton, RowKeys, HeldKeys, row);
                }

                if (row == 2)
                {
                    RefreshButton(form.FourthButton, RowKeys, HeldKeys, row);
                }

                if (row == 3)
                {
                    RefreshButton(form.ThirdButton, RowKeys, HeldKeys, row);
                }

                for (int mark = 0; mark < 4; mark++)
                {
                    // Once NextSlot is reset to 0, the check fails for the rest of the call. So if
                    // row 0 stops recording, later recording rows keep recording even with unheld
                    // cells.
                    if (NextSlot > 0 && !HeldKeys[row, mark])
                    {
                        NextSlot = 0;
                        Recording[row] = false;
                    }
                }
            }
        }
    }
}
