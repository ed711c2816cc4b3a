using System.Linq;
using System.Windows.Forms;

namespace ValriRio
{
    public partial class MainForm2 : Form
    {
        public static void SearchGrid(int number)
        {
            for (int row = 0; row < 4; row++)
            {
                // Inactive cards are skipped; if all four are inactive, the draw changes nothing.
                if (!Recording[row])
                {
                    continue;
                }

                for (int column = 0; column < 4; column++)
                {
                    if (number == RowKeys[row, column])
                    {
                        // Every matching cell on the card is cleared, including duplicates.
                        HeldKeys[row, column] = false;
                    }
                }

                MainForm2 form = GetOpenForms().OfType<MainForm2>().FirstOrDefault();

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
                    if (NextSlot > 0 && !HeldKeys[row, mark])
                    {
                        NextSlot = 0;
                        Recording[row] = false;
                    }
                }

                // Goes on to the next active card, so each one is searched and refreshed per draw.
                continue;
            }
        }
    }
}
