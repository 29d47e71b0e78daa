/*
 * Builds a borderless WinForms base window with a painted gradient header, stepped corners and its
 * own close and minimize buttons. The constructor forces no system border and a header-sized top
 * padding. OnPaint repaints the background, reassigns the window Region on each paint, and draws
 * the header and title. Hit-test messages are answered so that only the lower-right padding square
 * acts as a resize grip, and a left press on the form starts a system move. Caption buttons are
 * created on first activation, kept in a dictionary keyed by role and laid out right to left from
 * the top-right corner, and the system menu's last two items are removed on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace updateSoldemex
{
    public class BaseLoginForm : Form
    {
        /// <summary>
        /// Created lazily by AddWindowButton and holds at most one button per WindowButtons value.
        /// Its Count decides which layout branch UpdateWindowButtonPosition takes.
        /// </summary>
        private Dictionary<WindowButtons, FormButton> windowButtonList;

        /// <summary>
        /// Hidden from the designer. The getter always reports None, and the setter ignores its
        /// value and forces None on the base form.
        /// </summary>
        [DefaultValue(FormBorderStyle.None)]
        [Browsable(false)]
        public new FormBorderStyle FormBorderStyle
        {
            get
            {
                return FormBorderStyle.None;
            }

            set
            {
                base.FormBorderStyle = FormBorderStyle.None;
            }
        }

        public new Padding Padding
        {
            get
            {
                return base.Padding;
            }

            set
            {
                // The minimum top padding depends on the header: 60 when it is shown and 30 when
                // it is not, which keeps hosted controls below the painted band. For example,
                // setting Padding(10, 5, 10, 10) while the header is shown stores Padding(10, 60,
                // 10, 10).
                if (!displayHeader)
                {
                    if (value.Top < 30)
                    {
                        value.Top = 30;
                    }
                }
                else
                {
                    if (value.Top < 60)
                    {
                        value.Top = 60;
                    }
                }

                base.Padding = value;
            }
        }

        [Category("窗口Size是否可调")]
        public bool ReSizable
        {
            get
            {
                return isResizable;
            }

            set
            {
                // Only a real change triggers a repaint. HitTestNCA reads the flag on every
                // hit-test, so turning it off removes the lower-right grip at once.
                if (isResizable != value)
                {
                    isResizable = value;
                    Invalidate();
                }
            }
        }

        // Set by DorderixMessageBox for its own instances.
        public bool IsMessageBox { get; set; }

        /// <summary>
        /// Set on the first OnActivated, after the caption buttons are created. Until then
        /// OnDeactivate skips its Refresh.
        /// </summary>
        private bool isInitialized = false;
        /// <summary>
        /// Checked in OnMouseDown before a window drag is started.
        /// </summary>
        private bool isMovable = true;
        private bool isResizable = true;
        /// <summary>
        /// Drives the Padding top minimum and whether OnPaint draws the title text.
        /// </summary>
        private bool displayHeader = true;
        /// <summary>
        /// Height in pixels of the gradient header band drawn by OnPaint. The one-pixel separator
        /// is drawn at this y.
        /// </summary>
        protected int borderWidth = 45;

        public BaseLoginForm()
        {
            // Turns on user painting with double buffering. ResizeRedraw makes the header and the
            // corner Region, which both depend on Width and Height, repaint on every resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Limits maximizing to the primary screen's working area, so a maximized borderless
            // window leaves the taskbar visible.
            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;

            // 设置窗体主体
            Padding = new Padding(20, 60, 20, 20);

            // 主窗体初始化大小
            Size = new Size(360, 405);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // 窗体整体底色
            e.Graphics.Clear(Color.White);

            // 整体窗体描边
            using (Pen borderPen = new Pen(Color.FromArgb(255, 232, 232, 232)))
            {
                // Width - 1 and Height - 1 keep the one-pixel outline inside the window, because
                // DrawRectangle strokes one pixel past the given size.
                e.Graphics.DrawRectangle(borderPen, 0, 0, Width - 1, Height - 1);
            }

            // 字体颜色
            Color fontForeColor = Color.FromArgb(255, 255, 255);

            // 标题底色范围
            Color titleGradientColor1 = Color.FromArgb(73, 119, 240);
            Color titleGradientColor2 = Color.FromArgb(102, 146, 255);

            // 设置窗体边框为圆角 -------------------------------------------------------------
            var lines = new List<Point>();
            int intW = Width;
            int intH = Height;

            // The window shape follows the edges but swaps each corner for a small staircase that
            // trims a few pixels. The top-left corner climbs from (0,5) through (1,3), (2,2) and
            // (3,1) to (5,0). On a 360 px wide form the top edge then runs to (355,0) before the
            // mirrored top-right staircase.
            lines.Add(new Point(0, 5));
            lines.Add(new Point(1, 5));
            lines.Add(new Point(1, 3));
            lines.Add(new Point(2, 3));
            lines.Add(new Point(2, 2));
            lines.Add(new Point(3, 2));
            lines.Add(new Point(3, 1));
            lines.Add(new Point(5, 1));
            lines.Add(new Point(5, 0));

            lines.Add(new Point(intW - 5, 0));
            lines.Add(new Point(intW - 5, 1));
            lines.Add(new Point(intW - 3, 1));
            lines.Add(new Point(intW - 3, 2));
            lines.Add(new Point(intW - 2, 2));
            lines.Add(new Point(intW - 2, 3));
            lines.Add(new Point(intW - 1, 3));
            lines.Add(new Point(intW - 1, 5));
            lines.Add(new Point(intW, 5));

            lines.Add(new Point(intW, intH - 5));
            lines.Add(new Point(intW - 1, intH - 5));
            lines.Add(new Point(intW - 1, intH - 3));
            lines.Add(new Point(intW - 2, intH - 3));
            lines.Add(new Point(intW - 2, intH - 2));
            lines.Add(new Point(intW - 3, intH - 2));
            lines.Add(new Point(intW - 3, intH - 1));
            lines.Add(new Point(intW - 5, intH - 1));
            lines.Add(new Point(intW - 5, intH));

            lines.Add(new Point(5, intH));
            lines.Add(new Point(5, intH - 1));
            lines.Add(new Point(3, intH - 1));
            lines.Add(new Point(3, intH - 2));
            lines.Add(new Point(2, intH - 2));
            lines.Add(new Point(2, intH - 3));
            lines.Add(new Point(1, intH - 3));
            lines.Add(new Point(1, intH - 5));
            lines.Add(new Point(0, intH - 5));

            var points = lines.ToArray();
            var gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddPolygon(points);
            // The previous Region is disposed only after the new one is assigned, so each repaint
            // releases the Region it replaces.
            Region oldRegion = Region;
            Region = new Region(gp);
            oldRegion?.Dispose();
            gp.Dispose();

            // 3px圆弧用
            lines.Clear();
            // A second staircase polygon, one pixel further in on the right and bottom edges, is
            // stroked in light grey so the trimmed corners get a visible edge inside the clipped
            // Region.
            lines.Add(new Point(0, 5));
            lines.Add(new Point(1, 5));
            lines.Add(new Point(1, 3));
            lines.Add(new Point(2, 3));
            lines.Add(new Point(2, 2));
            lines.Add(new Point(3, 2));
            lines.Add(new Point(3, 1));
            lines.Add(new Point(5, 1));
            lines.Add(new Point(5, 0));

            lines.Add(new Point(intW - 6, 0));
            lines.Add(new Point(intW - 6, 1));
            lines.Add(new Point(intW - 5, 1));
            lines.Add(new Point(intW - 4, 2));
            lines.Add(new Point(intW - 3, 2));
            lines.Add(new Point(intW - 3, 3));
            lines.Add(new Point(intW - 2, 3));
            lines.Add(new Point(intW - 2, 5));
            lines.Add(new Point(intW - 1, 5));

            lines.Add(new Point(intW - 1, intH - 6));
            lines.Add(new Point(intW - 2, intH - 6));
            lines.Add(new Point(intW - 2, intH - 4));
            lines.Add(new Point(intW - 3, intH - 4));
            lines.Add(new Point(intW - 3, intH - 3));
            lines.Add(new Point(intW - 4, intH - 3));
            lines.Add(new Point(intW - 4, intH - 2));
            lines.Add(new Point(intW - 6, intH - 2));
            lines.Add(new Point(intW - 6, intH - 1));

            lines.Add(new Point(5, intH - 1));
            lines.Add(new Point(5, intH - 2));
            lines.Add(new Point(3, intH - 2));
            lines.Add(new Point(3, intH - 3));
            lines.Add(new Point(2, intH - 3));
            lines.Add(new Point(2, intH - 4));
            lines.Add(new Point(1, intH - 4));
            lines.Add(new Point(1, intH - 6));
            lines.Add(new Point(0, intH - 6));

            points = lines.ToArray();
            var gp2 = new System.Drawing.Drawing2D.GraphicsPath();
            gp2.AddPolygon(points);
            using (Pen outlinePen = new Pen(Color.FromArgb(255, 230, 230, 230)))
            {
                e.Graphics.DrawPath(outlinePen, gp2);
            }

            gp2.Dispose();

            // 主窗体Header的背景颜色
            Rectangle headerRect = new Rectangle(0, 0, Width, borderWidth);
            // A horizontal gradient across the full width, borderWidth px tall from the top edge.
            // It paints over the top part of the outline drawn just before.
            using (Brush headerBrush = new System.Drawing.Drawing2D.LinearGradientBrush(headerRect, titleGradientColor1, titleGradientColor2, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(headerBrush, headerRect);
            }

            // 绘制分割线
            using (SolidBrush splitBrush = new SolidBrush(Color.FromArgb(149, 188, 217)))
            {
                // A one-pixel line directly under the header band, at y = borderWidth (45 by
                // default).
                headerRect = new Rectangle(0, borderWidth, Width, 1);
                e.Graphics.FillRectangle(splitBrush, headerRect);
            }

            if (displayHeader)
            {
                // 绘制窗口标签
                using (Font titleFont = new Font("微软雅黑", 17, FontStyle.Bold, GraphicsUnit.Pixel, 134))
                {
                    // The form's Text is drawn in white as the title, at a fixed offset inside the
                    // header in a 17 px bold font.
                    TextRenderer.DrawText(e.Graphics, Text, titleFont, new Point(15, 11), fontForeColor);
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            // Once the form is initialized, losing activation forces an immediate repaint instead
            // of waiting for an invalidation.
            base.OnDeactivate(e);

            if (isInitialized)
            {
                Refresh();
            }
        }

        public bool FocusMe()
        {
            return WinApi.SetForegroundWindow(Handle);
        }

        protected override void OnLoad(EventArgs e)
        {
            // 移除默认关闭按钮
            RemoveCloseButton();

            // RemoveCloseButton runs before base.OnLoad, so the system menu is already trimmed
            // when Load handlers run.
            base.OnLoad(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Buttons are created only on the first activation. Close is added whenever ControlBox
            // is true, while Minimize needs both MaximizeBox and MinimizeBox.
            if (!isInitialized)
            {
                if (ControlBox)
                {
                    AddWindowButton(WindowButtons.Close);

                    if (MaximizeBox)
                    {
                        if (MinimizeBox)
                        {
                            AddWindowButton(WindowButtons.Minimize);
                        }
                    }

                    UpdateWindowButtonPosition();
                }

                isInitialized = true;
            }

            // In the designer the first-activation setup still runs, but no repaint is forced.
            if (DesignMode)
            {
                return;
            }

            Refresh();
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            // Re-lays out the caption buttons after a user resize.
            UpdateWindowButtonPosition();
        }

        protected override void WndProc(ref Message m)
        {
            // Default handling runs first, so its WM_NCHITTEST (0x84) result can be replaced
            // outside the designer.
            base.WndProc(ref m);

            if (!DesignMode)
            {
                if (m.Msg == 0x84)
                {
                    m.Result = HitTestNCA(m.HWnd, m.WParam, m.LParam);
                }
            }
        }

        private IntPtr HitTestNCA(IntPtr hwnd, IntPtr wparam, IntPtr lparam)
        {
            // WM_NCHITTEST packs the cursor's screen position into lParam, with x in the low 16
            // bits and y in the high 16 bits, both signed, since a monitor left of or above the
            // primary one has negative coordinates. It is converted to client coordinates so it
            // can be tested against ClientRectangle.
            Point point = PointToClient(new Point((short)((int)lparam & 0xFFFF), (short)(((int)lparam >> 16) & 0xFFFF)));
            // The grip size comes from the larger of the right and bottom padding, so the default
            // Padding(20, 60, 20, 20) gives a 20x20 px grip in the lower-right corner.
            int gripSize = Math.Max(Padding.Right, Padding.Bottom);
            // Inside the grip the method returns 17 (HTBOTTOMRIGHT), so Windows runs its
            // corner-resize loop. Everywhere else it returns 1 (HTCLIENT), so there is no caption
            // or edge sizing and mouse input reaches the form. On the default 360x405 form the
            // grip is the rectangle (340, 385, 20, 20).
            if (isResizable)
            {
                Rectangle rightBottom = new Rectangle(ClientRectangle.Width - gripSize, ClientRectangle.Height - gripSize, gripSize, gripSize);
                if (rightBottom.Contains(point))
                {
                    return (IntPtr)17;
                }
            }

            return (IntPtr)1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Hit-testing reports the whole window as client area, so a left press on the form
            // itself, not on a child control, is what starts a move.
            if (e.Button == MouseButtons.Left && isMovable)
            {
                // if maximized , then do nothing
                if (WindowState == FormWindowState.Maximized)
                {
                    return;
                }

                MoveControl();
            }
        }

        private void MoveControl()
        {
            // The mouse capture from the press is released, and WM_NCLBUTTONDOWN (0xA1) with
            // HTCAPTION (2) is sent so Windows runs its standard move loop as if the title bar
            // were dragged. MaximizedBounds is refreshed to the current working area first.
            WinApi.ReleaseCapture();
            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            WinApi.SendMessage(Handle, 0xA1, 2, 0);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        private void AddWindowButton(WindowButtons button)
        {
            if (windowButtonList == null)
            {
                windowButtonList = new Dictionary<WindowButtons, FormButton>();
            }

            // A second request for the same role is ignored, so repeated calls never create
            // duplicate buttons.
            if (windowButtonList.ContainsKey(button))
            {
                return;
            }

            FormButton windowButton = new FormButton();
            if (button == WindowButtons.Close)
            {
                // The single-character texts are drawn with the Webdings font in
                // FormButton.OnPaint.
                windowButton.Text = "r";
            }
            else if (button == WindowButtons.Minimize)
            {
                windowButton.Text = "0";
            }

            // Tag carries the role so the shared Click handler can tell the buttons apart. The
            // Top|Right anchor keeps each 25x20 button at a fixed distance from the right edge
            // when the form resizes.
            windowButton.Tag = button;
            windowButton.Size = new Size(25, 20);
            windowButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            windowButton.Click += WindowButton_Click;
            Controls.Add(windowButton);

            windowButtonList.Add(button, windowButton);
        }

        private void WindowButton_Click(object sender, EventArgs e)
        {
            FormButton button = sender as FormButton;
            if (button != null)
            {
                // Tag holds a WindowButtons value here, because AddWindowButton sets it on every
                // FormButton it wires to this handler.
                WindowButtons buttonValue = (WindowButtons)button.Tag;
                if (buttonValue == WindowButtons.Close)
                {
                    Close();
                }
                else if (buttonValue == WindowButtons.Minimize)
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
        }

        private void UpdateWindowButtonPosition()
        {
            if (!ControlBox)
            {
                return;
            }

            // Fixed right-to-left order: Close is placed first at the far right, then Minimize to
            // its left.
            Dictionary<int, WindowButtons> buttonsSort = new Dictionary<int, WindowButtons>(2)
            {
                { 0, WindowButtons.Close },
                { 1, WindowButtons.Minimize }
            };

            // drawing start location
            Point startPoint = new Point(ClientRectangle.Width - 30, 5);

            // subsequent Buttons starting point
            int nextStartX = startPoint.X - 25;

            FormButton lastButton = null;
            // A single button goes straight to the start point, whatever its role. Otherwise the
            // first present role in buttonsSort takes the start point, and each later present role
            // sits 25 px further left. On a 360 px wide form, Close goes to (330, 5) and Minimize
            // to (305, 5), touching because each button is 25 px wide.
            if (windowButtonList.Count == 1)
            {
                foreach (KeyValuePair<WindowButtons, FormButton> pair in windowButtonList)
                {
                    pair.Value.Location = startPoint;
                }
            }
            else
            {
                foreach (KeyValuePair<int, WindowButtons> buttonPair in buttonsSort)
                {
                    bool exists = windowButtonList.ContainsKey(buttonPair.Value);

                    // this is the first button to add
                    if (lastButton == null && exists)
                    {
                        lastButton = windowButtonList[buttonPair.Value];
                        lastButton.Location = startPoint;
                    }
                    else
                    {
                        // Roles with no button are skipped without using up a position.
                        if (lastButton == null || !exists)
                        {
                            continue;
                        }

                        windowButtonList[buttonPair.Value].Location = new Point(nextStartX, 5);
                        nextStartX -= 25;
                    }
                }
            }

            Refresh();
        }

        public void RemoveCloseButton()
        {
            // Reading Handle creates the window handle if it does not exist yet. The method
            // returns quietly when the system menu or its items cannot be obtained.
            IntPtr sysMenu = WinApi.GetSystemMenu(Handle, false);
            if (sysMenu == IntPtr.Zero)
            {
                return;
            }

            int itemCount = WinApi.GetMenuItemCount(sysMenu);
            if (itemCount <= 0)
            {
                return;
            }

            // 0x1400 is MF_BYPOSITION | MF_REMOVE. The last item is removed first so that index
            // itemCount - 2 still refers to the same entry for the second call.
            WinApi.RemoveMenu(sysMenu, (uint)(itemCount - 1), 0x1400U);
            WinApi.RemoveMenu(sysMenu, (uint)(itemCount - 2), 0x1400U);
            WinApi.DrawMenuBar(Handle);
        }

        private Rectangle MeasureText(Graphics g, Rectangle clientRectangle, Font font, string text, TextFormatFlags flags)
        {
            // A width of int.MaxValue leaves the measurement effectively unbounded horizontally.
            // The returned rectangle keeps clientRectangle's top-left corner and takes only the
            // measured width and height.
            Size proposedSize = new Size(int.MaxValue, int.MinValue);
            Size size = TextRenderer.MeasureText(g, text, font, proposedSize, flags);

            // top align
            return new Rectangle(clientRectangle.X, clientRectangle.Y, size.Width, size.Height);
        }

        /// <summary>
        /// Designer-style setup: a 356x451 client size, font-based autoscaling and an icon loaded
        /// from this form's resources. FormBorderStyle again goes through the hidden property.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseLoginForm));
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(356, 451);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "BaseLoginForm";
            ResumeLayout(false);
        }

        // enum for windowbutton
        private enum WindowButtons
        {
            Minimize,
            Maximize,
            Close
        }

        /// <summary>
        /// Flat caption button that paints its Text on a solid background and tracks hover and
        /// left-press state to pick the text colour.
        /// </summary>
        private class FormButton : Button
        {
            // mouse hover Flag
            private bool isHovered = false;

            // mouse down Flag
            private bool isPressed = false;

            public FormButton()
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                // 窗体主体颜色
                Color titleGradientColor = Color.FromArgb(102, 145, 255);

                Color fontForeColor;
                // An enabled, hovered button gets white text whether or not it is pressed. Any
                // other state gets a pale cyan.
                if (isHovered && !isPressed && Enabled)
                {
                    fontForeColor = Color.FromArgb(255, 255, 255);
                }
                else if (isHovered && isPressed && Enabled)
                {
                    fontForeColor = Color.FromArgb(255, 255, 255);
                }
                else if (!Enabled)
                {
                    fontForeColor = Color.FromArgb(194, 245, 255);
                }
                else
                {
                    fontForeColor = Color.FromArgb(194, 245, 255);
                }

                // The whole button is filled with one colour close to the right end of the header
                // gradient, so it blends into the header behind it.
                e.Graphics.Clear(titleGradientColor);

                // set Close and Minimize's Button font
                Font font = new Font("Webdings", 9.25F);

                TextRenderer.DrawText(e.Graphics, Text, font, ClientRectangle, fontForeColor, titleGradientColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                // The font is created on each paint and disposed right after drawing.
                font.Dispose();
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                isHovered = true;
                Invalidate();
                base.OnMouseEnter(e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    isPressed = true;
                    Invalidate();
                }

                base.OnMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                // Cleared on any button release, not only the left one, so a pressed look does not
                // outlast the mouse-up.
                isPressed = false;
                Invalidate();
                base.OnMouseUp(e);
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                // Leaving clears only the hover flag. isPressed stays set until the next mouse-up.
                isHovered = false;
                Invalidate();
                base.OnMouseLeave(e);
            }
        }
    }
}
