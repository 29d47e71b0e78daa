/*
 * Checks DorderixMessageBox from outside: the button captions and result of every mode, Cancel
 * when closed with no button, the check box mode, wrapping of long text and the self-closing tool
 * tip. Most tests set up the box and hand FormsHelper.WhenShown a callback that inspects and
 * clicks the open box. They assert only after ShowDialog has returned.
 */
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using updateSoldemex;
using Xunit;

namespace updateSoldemex.Tests
{
    public class DorderixMessageBoxTests
    {
        /// <summary>
        /// Each row gives a mode, the name of the button to click, the expected result, and the
        /// captions of the visible buttons from left to right.
        /// </summary>
        [Theory]
        [InlineData(DorderixMessageBoxButtons.OK, "dorderixBtnOK", DorderixDialogResult.OK, "确定")]
        [InlineData(DorderixMessageBoxButtons.OKCancel, "BtnOK", DorderixDialogResult.OK, "确定", "取消")]
        [InlineData(DorderixMessageBoxButtons.OKCancel, "BtnCancel", DorderixDialogResult.Cancel, "确定", "取消")]
        [InlineData(DorderixMessageBoxButtons.RetryCancel, "BtnRetry", DorderixDialogResult.Retry, "重试", "取消")]
        [InlineData(DorderixMessageBoxButtons.RetryCancel, "BtnCancel", DorderixDialogResult.Cancel, "重试", "取消")]
        [InlineData(DorderixMessageBoxButtons.YesNo, "BtnNo", DorderixDialogResult.No, "是", "否")]
        [InlineData(DorderixMessageBoxButtons.YesNoCheckBox, "BtnYes", DorderixDialogResult.Yes, "是", "否")]
        [InlineData(DorderixMessageBoxButtons.CoverRetainSkip, "BtnCover", DorderixDialogResult.Cover, "覆盖", "保留", "跳过")]
        [InlineData(DorderixMessageBoxButtons.CoverRetainSkip, "BtnRetain", DorderixDialogResult.Retain, "覆盖", "保留", "跳过")]
        [InlineData(DorderixMessageBoxButtons.CoverRetainSkip, "BtnSkip", DorderixDialogResult.Skip, "覆盖", "保留", "跳过")]
        [InlineData(DorderixMessageBoxButtons.CoverCombineSkip, "BtnCombine", DorderixDialogResult.Combine, "覆盖", "合并", "跳过")]
        [InlineData(DorderixMessageBoxButtons.CoverRetainSkipCheckBox, "BtnRetain", DorderixDialogResult.Retain, "覆盖", "保留", "跳过")]
        [InlineData(DorderixMessageBoxButtons.CoverCombineSkipCheckBox, "BtnSkip", DorderixDialogResult.Skip, "覆盖", "合并", "跳过")]
        [InlineData(DorderixMessageBoxButtons.RetrySkipCancelCheckBox, "BtnSkip", DorderixDialogResult.Skip, "跳过", "重试", "取消")]
        [InlineData(DorderixMessageBoxButtons.RetrySkipCancelCheckBox, "BtnCancel", DorderixDialogResult.Cancel, "跳过", "重试", "取消")]
        public void EachModeShowsItsCaptionsAndEachButtonGivesItsResult(DorderixMessageBoxButtons mode, string buttonName, DorderixDialogResult expected, params string[] captions)
        {
            DorderixMessageBox box = new DorderixMessageBox();
            // The OK mode is set through the two-argument overload. Its button is named
            // dorderixBtnOK, not BtnOK as in OKCancel.
            if (mode == DorderixMessageBoxButtons.OK)
            {
                box.SetMessageBox("文件已下载", "提示");
            }
            else
            {
                box.SetMessageBox("文件已下载", "提示", mode);
            }

            string[] shown = null;
            FormsHelper.WhenShown(open =>
            {
                // Hidden buttons are filtered out and the rest ordered by Left, so the captions
                // compare in on-screen order.
                shown = open.Controls.OfType<DorderixButton>().Where(b => b.Visible).OrderBy(b => b.Left).Select(b => b.ForText).ToArray();
                FormsHelper.Click(FormsHelper.Button(open, buttonName));
            });

            box.ShowDialog();

            Assert.Equal(captions, shown);
            Assert.Equal(expected, box.GetMessageBoxResult());
        }

        [Fact]
        public void ClosingWithoutAButtonGivesCancel()
        {
            // The box is closed with Close, not through a button, and the static
            // ShowWarningMessageBox still returns Cancel.
            FormsHelper.WhenShown(open => open.Close());

            Assert.Equal(DorderixDialogResult.Cancel, DorderixMessageBox.ShowWarningMessageBox("是否覆盖？", "提示", DorderixMessageBoxButtons.YesNo));
        }

        [Fact]
        public void CheckBoxModeShowsTheTextAndReportsTheTick()
        {
            DorderixMessageBox box = new DorderixMessageBox();
            box.SetMessageBox("文件下载失败，是否重试？", "提示", "以后不再提示", DorderixMessageBoxButtons.RetrySkipCancelCheckBox, null);
            CheckBox checkBox = null;
            bool visible = false;
            FormsHelper.WhenShown(open =>
            {
                checkBox = open.Controls.OfType<CheckBox>().Single();
                visible = checkBox.Visible;
                // The check box is clicked before the button so that its tick is set when the box
                // closes.
                FormsHelper.Click(checkBox);
                FormsHelper.Click(FormsHelper.Button(open, "BtnRetry"));
            });

            box.ShowDialog();

            Assert.Equal("以后不再提示", checkBox.Text);
            Assert.True(visible);
            // The check box sits 20 pixels from the left with its top 25 pixels above the box's
            // bottom edge, and is 144 by 21.
            Assert.Equal(new Rectangle(20, box.Height - 25, 144, 21), checkBox.Bounds);
            Assert.Equal(DorderixDialogResult.Retry, box.GetMessageBoxResult());
            Assert.True(box.GetCheckBoxResult());
        }

        [Fact]
        public void TextWiderThan300PixelsWrapsAndWidensTheBox()
        {
            DorderixMessageBox box = new DorderixMessageBox();
            box.SetMessageBox("更新程序正在下载新版本的全部文件，下载完成后将自动安装并重新启动应用程序，请不要关闭电脑。", "提示");
            int lineHeight = 0;
            Rectangle button = Rectangle.Empty;
            FormsHelper.WhenShown(open =>
            {
                using (Graphics graphics = open.CreateGraphics())
                {
                    // The height of one line of 9-point 微软雅黑, measured on the open box.
                    lineHeight = (int)graphics.MeasureString("确", new Font("微软雅黑", 9F)).Height;
                }

                button = FormsHelper.Button(open, "dorderixBtnOK").Bounds;
            });

            box.ShowDialog();

            // The box widens to 427 pixels. The OK button's top lies at least two line heights
            // below 100 pixels, so the text has been wrapped onto two or more lines.
            Assert.Equal(427, box.Width);
            Assert.True(button.Top - (45 + 25 + 30) >= 2 * lineHeight);
        }

        [Fact]
        public void ToolTipShowsNoButtonsAndClosesItselfAfterItsTimeout()
        {
            DorderixMessageBox box = new DorderixMessageBox();
            Stopwatch watch = Stopwatch.StartNew();

            // Given 1 as its last argument, the tool tip shows without buttons. It must be
            // disposed between 1 and 1.9 seconds after the stopwatch started.
            box.ShowToolTipMessageBox("更新已完成", "提示", 1);
            box.Refresh();

            Assert.True(box.Visible);
            Assert.Empty(box.Controls.OfType<DorderixButton>());
            Assert.True(FormsHelper.PumpUntil(() => box.IsDisposed, 5));
            Assert.InRange(watch.Elapsed.TotalSeconds, 1, 1.9);
        }
    }
}
