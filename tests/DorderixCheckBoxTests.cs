using System.Windows.Forms;
using updateSoldemex;
using Xunit;

namespace updateSoldemex.Tests
{
    public class DorderixCheckBoxTests
    {
        [Fact]
        public void MouseReleaseTogglesTheTick()
        {
            using (Form form = new Form())
            {
                DorderixCheckBox checkBox = new DorderixCheckBox { ForText = "自动更新" };
                form.Controls.Add(checkBox);
                form.Show();

                FormsHelper.Click(checkBox);
                Assert.True(checkBox.m_bSelected);
                FormsHelper.Click(checkBox);
                Assert.False(checkBox.m_bSelected);
            }
        }

        [Fact]
        public void SetCheckReturnsTheEarlierState()
        {
            DorderixCheckBox checkBox = new DorderixCheckBox();

            Assert.Equal(CheckState.Unchecked, checkBox.SetCheck(CheckState.Checked));
            Assert.Equal(CheckState.Checked, checkBox.SetCheck(CheckState.Indeterminate));
            Assert.Equal(CheckState.Indeterminate, checkBox.GetCheckState());
        }
    }
}
