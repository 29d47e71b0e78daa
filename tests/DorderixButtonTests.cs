/*
 * Checks that clicking the DorderixButton named BtnYes inside a shown YesNo DorderixMessageBox
 * closes it with the Yes result. The clicked flag proves the callback ran before ShowDialog
 * returned.
 */
using System.Windows.Forms;
using updateSoldemex;
using Xunit;

namespace updateSoldemex.Tests
{
    public class DorderixButtonTests
    {
        [Fact]
        public void PressAndReleaseOnYesClosesTheBoxWithYes()
        {
            DorderixMessageBox box = new DorderixMessageBox();
            box.SetMessageBox("是否继续？", "提示", DorderixMessageBoxButtons.YesNo);
            bool clicked = false;
            FormsHelper.WhenShown(shown =>
            {
                FormsHelper.Click(FormsHelper.Button(shown, "BtnYes"));
                clicked = true;
            });

            box.ShowDialog();

            Assert.True(clicked);
            Assert.Equal(DorderixDialogResult.Yes, box.GetMessageBoxResult());
        }
    }
}
