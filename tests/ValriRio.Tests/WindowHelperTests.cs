using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValriRio.Tests
{
    public class WindowHelperTests
    {
        [Fact]
        public void CollectWindowTitlesReleasesEveryMatchAndRenumbersTheRest()
        {
            Form[] forms = { new Form { Text = "one" }, new Form { Text = "two" }, new Form { Text = "two" }, new Form { Text = "three" } };
            try
            {
                foreach (Form form in forms)
                {
                    form.Show();
                }
                WindowHelper.WindowHandles = new IntPtr[16];
                for (int i = 0; i < 4; i++)
                {
                    WindowHelper.WindowHandles[i] = forms[i].Handle;
                }
                WindowHelper.HandleCount = 4;

                Assert.Equal(new[] { "one0", "three1" }, WindowHelper.CollectWindowTitles("two"));
                Assert.Equal(2, WindowHelper.HandleCount);
                Assert.Equal(new[] { forms[0].Handle, forms[3].Handle, IntPtr.Zero, IntPtr.Zero }, WindowHelper.WindowHandles.Take(4));
            }
            finally
            {
                foreach (Form form in forms)
                {
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void PlaceWindowGivesTheClientSizeAtTheOrigin()
        {
            using (var form = new Form())
            {
                form.Show();
                form.Location = new System.Drawing.Point(40, 30);
                // Lets Mono settle the new window first.
                Desktop.RunUntil(() => false, 0.3);
                WindowHelper.PlaceWindow(form.Handle, 300, 200);
                Desktop.RunUntil(() => form.ClientSize.Width == 300 && form.Location.X == 0);
                Assert.Equal(new System.Drawing.Size(300, 200), form.ClientSize);
                Assert.Equal(System.Drawing.Point.Empty, form.Location);
            }
        }
    }
}
