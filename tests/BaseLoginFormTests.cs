/*
 * Checks BaseLoginForm on shown forms: the buttons it adds to its header, and that painting leaves
 * its children's font and size alone. It also checks the lower limit on top padding, the hit-test
 * codes near the bottom-right corner, and the two system menu entries taken away on load.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using updateSoldemex;
using Xunit;

namespace updateSoldemex.Tests
{
    public class BaseLoginFormTests
    {
        [Fact]
        public void FirstActivationAddsCloseAndMinimizeAndCloseClosesTheForm()
        {
            BaseLoginForm form = new BaseLoginForm();
            form.Show();

            // Activating twice and still finding exactly two buttons shows that only the first
            // activation adds them.
            FormsHelper.Activate(form);
            FormsHelper.Activate(form);

            Button[] buttons = form.Controls.OfType<Button>().OrderByDescending(b => b.Left).ToArray();
            Assert.Equal(new[] { "r", "0" }, buttons.Select(b => b.Text));
            // The rightmost button, with the text r, sits 30 pixels in from the client's right
            // edge, and clicking it disposes the form.
            Assert.Equal(form.ClientSize.Width - 30, buttons[0].Left);
            FormsHelper.Click(buttons[0]);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void PaintingTheTitleLeavesTheFontOfTheChildrenAlone()
        {
            using (BaseLoginForm form = new BaseLoginForm())
            {
                DorderixCheckBox checkBox = new DorderixCheckBox();
                form.Controls.Add(checkBox);
                Font font = form.Font;
                form.Show();
                Size size = checkBox.Size;

                form.Refresh();

                Assert.Same(font, checkBox.Font);
                Assert.Equal(size, checkBox.Size);
            }
        }

        [Fact]
        public void PaddingTopIsClampedBelowTheHeader()
        {
            BaseLoginForm form = new BaseLoginForm();

            // A top padding of 10 is raised to 60, while the other sides keep the values set.
            form.Padding = new Padding(20, 10, 20, 20);

            Assert.Equal(new Padding(20, 60, 20, 20), form.Padding);
        }

        [Fact]
        public void HitTestGivesTheCornerGripOnlyWhenResizable()
        {
            using (BaseLoginForm form = new BaseLoginForm())
            {
                form.Show();
                Point corner = new Point(form.ClientSize.Width - 5, form.ClientSize.Height - 5);

                // Expects 17 five pixels in from the bottom-right corner, but 1 in the header at
                // (100, 20) and 20 pixels left of the corner. Once ReSizable is false, the corner
                // gives 1 too.
                Assert.Equal(17, FormsHelper.HitTest(form, corner));
                Assert.Equal(1, FormsHelper.HitTest(form, new Point(100, 20)));
                Assert.Equal(1, FormsHelper.HitTest(form, new Point(corner.X - 20, corner.Y)));
                form.ReSizable = false;
                Assert.Equal(1, FormsHelper.HitTest(form, corner));
            }
        }

        [Fact]
        public void LoadRemovesTwoEntriesFromTheSystemMenu()
        {
            using (BaseLoginForm form = new BaseLoginForm())
            {
                // The menu count is taken through form.Handle before Show, so it is read before
                // the form has been shown and loaded.
                int before = WinApi.GetMenuItemCount(WinApi.GetSystemMenu(form.Handle, false));
                bool loaded = false;
                form.Load += (sender, e) => loaded = true;

                form.Show();

                Assert.True(loaded);
                Assert.Equal(before - 2, WinApi.GetMenuItemCount(WinApi.GetSystemMenu(form.Handle, false)));
            }
        }
    }
}
