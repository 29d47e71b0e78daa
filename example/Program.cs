/*
 * Builds one demo window from the library's controls and writes each outcome to the console as it
 * happens. A MainBaseForm hosts a DorderixCheckBox and four buttons placed by AddButton. Each
 * button opens the login form or one kind of DorderixMessageBox, and prints the result once that
 * dialog returns. The check box state is read only when the main window closes, and
 * Application.Run keeps the program alive until then.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using updateSoldemex;

namespace Example
{
    /// <summary>
    /// Shows the library's parts in one main window, and prints each result to standard output.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms expects its UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            MainBaseForm mainForm = new MainBaseForm();
            mainForm.Text = "updateSoldemex";
            mainForm.Size = new Size(560, 360);
            mainForm.StartPosition = FormStartPosition.CenterScreen;
            mainForm.BackColor = Color.White;
            mainForm.WinBtnClick += (sender, e) => Console.WriteLine("Setting clicked");

            DorderixCheckBox checkBox = new DorderixCheckBox();
            checkBox.ForText = "自动更新";
            checkBox.TextRectRelation = DorderixCheckBox.TextAndRectRelation.RectAboveText;
            checkBox.Location = new Point(160, 80);
            mainForm.Controls.Add(checkBox);
            // The state is read once, when the window closes, not on every toggle.
            mainForm.FormClosed += (sender, e) => Console.WriteLine("CheckBox: " + checkBox.GetCheckState());

            AddButton(mainForm, "登录窗口", 0, delegate
            {
                BaseLoginForm loginForm = new BaseLoginForm();
                loginForm.Text = "登录";
                loginForm.ShowDialog(mainForm);
            });
            AddButton(mainForm, "覆盖文件", 1, delegate
            {
                DorderixDialogResult result = DorderixMessageBox.ShowWarningMessageBox("目标文件夹中已有同名文件，是否覆盖？", "提示", DorderixMessageBoxButtons.CoverRetainSkip);
                Console.WriteLine("ShowWarningMessageBox: " + result);
            });
            AddButton(mainForm, "下载失败", 2, delegate
            {
                DorderixMessageBox messageBox = new DorderixMessageBox();
                messageBox.SetMessageBox("文件下载失败，是否重试？", "提示", "以后不再提示", DorderixMessageBoxButtons.RetrySkipCancelCheckBox, null);
                messageBox.ShowDialog(mainForm);
                // The chosen button and the tick are read back only after ShowDialog has returned,
                // when the box has closed.
                Console.WriteLine("ShowDialog: " + messageBox.GetMessageBoxResult() + ", GetCheckBoxResult: " + messageBox.GetCheckBoxResult());
            });
            AddButton(mainForm, "更新完成", 3, delegate
            {
                new DorderixMessageBox().ShowToolTipMessageBox("更新已完成", "提示");
            });

            Application.Run(mainForm);
        }

        private static void AddButton(Form form, string text, int row, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.Size = new Size(120, 30);
            // Rows stack 45 pixels apart from y 80: row 0 is at 80 and row 3 at 215, all inside
            // the 360-pixel-high window.
            button.Location = new Point(300, 80 + row * 45);
            button.Click += click;
            form.Controls.Add(button);
        }
    }
}
