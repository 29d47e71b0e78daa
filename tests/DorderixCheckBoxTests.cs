/*
 * Checks how DorderixCheckBox toggles, both through mouse clicks and through SetCheck, reading the
 * public m_bSelected flag and GetCheckState.
 */
using System.Drawing;
using System.Windows.Forms;
using updateSoldemex;
using Xunit;

namespace updateSoldemex.Tests
{
    public class DorderixCheckBoxTests
    {
        [Fact]
        public void OnlyALeftClickOnTheBoxTogglesTheTickAndTheCheckState()
        {
            using (Form form = new Form())
            {
                DorderixCheckBox checkBox = new DorderixCheckBox { ForText = "自动更新" };
                form.Controls.Add(checkBox);
                form.Show();
                // This point, at mid-width and 9 pixels down, toggles the tick. The click near the
                // bottom-left corner further down must not toggle it.
                Point box = new Point(checkBox.Width / 2, 9);

                FormsHelper.Click(checkBox, box, false);
                Assert.True(checkBox.m_bSelected);
                Assert.Equal(CheckState.Checked, checkBox.GetCheckState());
                // With its last argument true, this click leaves the tick as it was, as the
                // assertion after the next click shows.
                FormsHelper.Click(checkBox, box, true);
                FormsHelper.Click(checkBox, new Point(5, checkBox.Height - 5), false);
                Assert.True(checkBox.m_bSelected);
                FormsHelper.Click(checkBox, box, false);
                Assert.False(checkBox.m_bSelected);
                Assert.Equal(CheckState.Unchecked, checkBox.GetCheckState());
            }
        }

        [Fact]
        public void SetCheckReturnsTheEarlierStateSurvivesLoadingAndDrivesTheTick()
        {
            using (Form form = new Form())
            {
                DorderixCheckBox checkBox = new DorderixCheckBox();
                form.Controls.Add(checkBox);

                // SetCheck returns the state before the call, which is Unchecked for a new box.
                // The value set before Show is still there after loading.
                Assert.Equal(CheckState.Unchecked, checkBox.SetCheck(CheckState.Checked));
                form.Show();
                Assert.Equal(CheckState.Checked, checkBox.GetCheckState());
                Assert.True(checkBox.m_bSelected);
                Assert.Equal(CheckState.Checked, checkBox.SetCheck(CheckState.Indeterminate));
                Assert.Equal(CheckState.Indeterminate, checkBox.GetCheckState());
                // Indeterminate reads back as such but leaves m_bSelected false, so only Checked
                // shows the tick.
                Assert.False(checkBox.m_bSelected);
            }
        }
    }
}
