/*
 * Checks MainBaseForm's three header buttons and their WinBtnClick event, its hit-test codes, and
 * the top padding when the header is hidden.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using updateSoldemex;
using Xunit;

namespace updateSoldemex.Tests
{
    public class MainBaseFormTests
    {
        [Fact]
        public void FirstActivationLaysOutButtonsAndSettingRaisesWinBtnClick()
        {
            using (MainBaseForm form = new MainBaseForm())
            {
                object clicked = null;
                form.WinBtnClick += (sender, e) => clicked = sender;
                form.Show();

                // A single activation is enough to lay out the buttons.
                FormsHelper.Activate(form);

                Button[] buttons = form.Controls.OfType<Button>().OrderByDescending(b => b.Left).ToArray();
                // From the right, the buttons read r, 0 and 6. The first starts 30 pixels in from
                // the client's right edge, and each of the others sits 25 pixels left of the one
                // before.
                Assert.Equal(new[] { "r", "0", "6" }, buttons.Select(b => b.Text));
                int right = form.ClientSize.Width - 30;
                Assert.Equal(new[] { right, right - 25, right - 50 }, buttons.Select(b => b.Left));
                // Clicking the leftmost button raises WinBtnClick with that button as sender and
                // leaves the form undisposed.
                FormsHelper.Click(buttons[2]);
                Assert.Same(buttons[2], clicked);
                Assert.False(form.IsDisposed);
            }
        }

        [Fact]
        public void SettingWithoutASubscriberDoesNothing()
        {
            using (MainBaseForm form = new MainBaseForm())
            {
                form.Show();
                FormsHelper.Activate(form);

                // With no handler on WinBtnClick, the click must neither throw nor close the form.
                FormsHelper.Click(form.Controls.OfType<Button>().Single(b => b.Text == "6"));

                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void HitTestGivesCaptionInTheHeader()
        {
            using (MainBaseForm form = new MainBaseForm())
            {
                form.Show();

                // Here the header point (100, 20) gives 2, where BaseLoginForm gives 1. The body
                // and the bottom-right corner give 1 and 17, as they do there.
                Assert.Equal(2, FormsHelper.HitTest(form, new Point(100, 20)));
                Assert.Equal(1, FormsHelper.HitTest(form, new Point(100, 100)));
                Assert.Equal(17, FormsHelper.HitTest(form, new Point(form.ClientSize.Width - 5, form.ClientSize.Height - 5)));
            }
        }

        [Fact]
        public void HidingTheHeaderSetsTheTopPaddingTo30()
        {
            MainBaseForm form = new MainBaseForm();

            // Hiding the header leaves a top padding of exactly 30.
            form.DisplayHeader = false;

            Assert.Equal(30, form.Padding.Top);
        }
    }
}
