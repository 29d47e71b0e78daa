/*
 * A borderless WinForms base form that paints its own window frame. It draws a horizontal gradient
 * header, a pale left strip with a divider, a footer line and an optional size grip. On every
 * paint it also rebuilds a stepped-corner window region. Caption buttons are created once, on the
 * first activation. They are laid out right to left from the top-right corner and laid out again
 * when a resize ends. Moving and resizing come from answering WM_NCHITTEST and from starting a
 * native caption drag on body clicks. Setting-button clicks go out through WinBtnClick, while the
 * other buttons act on the form directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
namespace updateSoldemex
{
    public class MainBaseForm : Form
    {
        #region Events
        /// <summary>
        /// Raised only from WindowButton_Click for the Setting button, with the clicked button as
        /// sender.
        /// </summary>
        public event WindowsButtonEventHandle WinBtnClick;
        #endregion
        #region Variables 
        bool m_bNeedRefresh = false;
        /// <summary>
        /// Becomes true on the first OnActivated, whether or not ControlBox is set, so the caption
        /// buttons are built once. Until then OnDeactivate skips its refresh.
        /// </summary>
        bool isInitialized = false;
        bool isMovable = true;
        /// <summary>
        /// Read by OnPaint to decide whether the title is drawn, and by the Padding setter to
        /// choose the minimum top padding.
        /// </summary>
        bool displayHeader = true;
        bool isResizable = true;
        /// <summary>
        /// Keyed by button kind. AddWindowButton creates this dictionary on first use and ignores
        /// kinds already present, so each kind has at most one button.
        /// </summary>
        private Dictionary<WindowButtons, MetroFormButton> windowButtonList;
        private IContainer components;
        /// <summary>
        /// Border Width:60
        /// </summary>
        private int borderWidth = 60;

        #endregion
        #region Properties
        /// <summary>
        /// The getter always reports None, and the setter forces the base style to None whatever is
        /// assigned, so the form never gets a system frame and OnPaint draws all of it.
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

        /// <summary>
        /// Gets or sets wether or not a user can move this form by mouse down &amp; move
        /// </summary>
        [Category("Appearance")]
        public bool Movable
        {
            get => isMovable;
            set => isMovable = value;
        }

        /// <summary>
        /// The setter clamps Top to at least 60 while the header is shown and to at least 30
        /// otherwise, so docked children stay below the header band. For example, assigning (20,
        /// 10, 20, 20) with the header on stores (20, 60, 20, 20).
        /// </summary>
        public new Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
                if (!DisplayHeader)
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

        [Category("Appearance")]
        public bool DisplayHeader
        {
            get { return displayHeader; }
            // The flag is stored before Padding is assigned because the Padding setter reads
            // DisplayHeader for its clamp. Any custom left, right or bottom padding is replaced by
            // 20 here.
            set
            {
                displayHeader = value;
                if (displayHeader) Padding = new System.Windows.Forms.Padding(20, 60, 20, 20);
                else Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
                this.Invalidate();
            }
        }

        [Category("Metro Appearance")]
        public bool Resizable
        {
            get => this.isResizable;
            set => this.isResizable = value;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// UserPaint with double buffering lets OnPaint draw the whole window without flicker.
        /// MaximizedBounds is set to the primary screen's working area, so a maximized form fills
        /// that area rather than the full screen bounds. The Padding assigned here gives the header
        /// layout, since displayHeader starts true.
        /// </summary>
        public MainBaseForm()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer,
                          true);
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.Name = "MyForm";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 20);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        }
        #endregion

        #region OnPaint
        /// <summary>
        /// Paint order matters. The footer line, left strip and grip are drawn first, then the
        /// region and border are built, and the header gradient is painted last. That lets the
        /// header cover the top of the border outline, before the split line and title go on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            Color TEXT_COLOR = Color.FromArgb(255, 255, 255);
            Color FORM_HEADER_START = Color.FromArgb(73, 119, 240);
            Color FORM_HEADER_END = Color.FromArgb(102, 146, 255);
            Rectangle r = new System.Drawing.Rectangle(0, 0, this.Width, borderWidth);
            using (SolidBrush backBrash = new SolidBrush(Color.FromArgb(232, 232, 232)))
            {
                // A 1-pixel light gray line sits 30 pixels above the client bottom and marks the
                // 30-pixel footer that the left strip also stops at.
                r = new Rectangle(0, this.ClientRectangle.Height - 30, this.Width, 1);
                e.Graphics.FillRectangle(backBrash, r);
            }
            using (SolidBrush backBrash = new SolidBrush(Color.FromArgb(242, 244, 255)))
            {
                // A 1-pixel vertical line at x 135 runs from just below the header to the footer.
                // Its height is client height minus 60 minus 30, so a 400-pixel client gives 310.
                Rectangle shadowRect = new Rectangle(135, 61, 1, this.ClientRectangle.Height - 60 - 30);
                e.Graphics.FillRectangle(backBrash, shadowRect);
            }
            using (SolidBrush backBrash = new SolidBrush(Color.FromArgb(242, 244, 255)))
            {
                // Fills the 135-pixel-wide left strip, one pixel shorter than the vertical line
                // beside it.
                Rectangle shadowRect = new Rectangle(0, 61, 135, this.ClientRectangle.Height - 60 - 30 - 1);
                e.Graphics.FillRectangle(backBrash, shadowRect);
            }
            // The grip appears only while Resizable is true and SizeGripStyle is Auto or Show. It
            // is six 2x2 dots forming a triangle whose corners lie 6, 10 and 14 pixels in from the
            // bottom-right.
            if (this.Resizable && (this.SizeGripStyle == SizeGripStyle.Auto || this.SizeGripStyle == SizeGripStyle.Show))
            {
                using (SolidBrush backBrash = new SolidBrush(Color.FromArgb(136, 136, 136)))
                {
                    Size sb = new Size(2, 2);
                    e.Graphics.FillRectangles(backBrash, new Rectangle[]
                    {
                        new Rectangle(new Point(this.ClientRectangle.Width - 6, this.ClientRectangle.Height - 6), sb),
                        new Rectangle(new Point(this.ClientRectangle.Width - 10, this.ClientRectangle.Height - 10), sb),
                        new Rectangle(new Point(this.ClientRectangle.Width - 10, this.ClientRectangle.Height - 6), sb),
                        new Rectangle(new Point(this.ClientRectangle.Width - 6, this.ClientRectangle.Height - 10), sb),
                        new Rectangle(new Point(this.ClientRectangle.Width - 14, this.ClientRectangle.Height - 6), sb),
                        new Rectangle(new Point(this.ClientRectangle.Width - 6, this.ClientRectangle.Height - 14), sb)
                    });
                }
            }
            #region Draw Round Type
            //区域的构造可以自己修改
            List<Point> pol = new List<Point>();
            // The polygon traces the form's outer bounds with stepped corners that go 5 pixels in
            // along each edge. Because it uses the current Width and Height, it is rebuilt on
            // every paint so the window shape follows resizing.
            int w = this.Width;
            int h = this.Height;
            pol.Add(new Point(0, 5));
            pol.Add(new Point(1, 5));
            pol.Add(new Point(1, 3));
            pol.Add(new Point(2, 3));
            pol.Add(new Point(2, 2));
            pol.Add(new Point(3, 2));
            pol.Add(new Point(3, 1));
            pol.Add(new Point(5, 1));
            pol.Add(new Point(5, 0));
            pol.Add(new Point(w - 5, 0));
            pol.Add(new Point(w - 5, 1));
            pol.Add(new Point(w - 3, 1));
            pol.Add(new Point(w - 3, 2));
            pol.Add(new Point(w - 2, 2));
            pol.Add(new Point(w - 2, 3));
            pol.Add(new Point(w - 1, 3));
            pol.Add(new Point(w - 1, 5));
            pol.Add(new Point(w - 0, 5));
            pol.Add(new Point(w - 0, h - 5));
            pol.Add(new Point(w - 1, h - 5));
            pol.Add(new Point(w - 1, h - 3));
            pol.Add(new Point(w - 2, h - 3));
            pol.Add(new Point(w - 2, h - 2));
            pol.Add(new Point(w - 3, h - 2));
            pol.Add(new Point(w - 3, h - 1));
            pol.Add(new Point(w - 5, h - 1));
            pol.Add(new Point(w - 5, h - 0));
            pol.Add(new Point(5, h - 0));
            pol.Add(new Point(5, h - 1));
            pol.Add(new Point(3, h - 1));
            pol.Add(new Point(3, h - 2));
            pol.Add(new Point(2, h - 2));
            pol.Add(new Point(2, h - 3));
            pol.Add(new Point(1, h - 3));
            pol.Add(new Point(1, h - 5));
            pol.Add(new Point(0, h - 5));

            Point[] p = pol.ToArray();
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(p);
            // The old region is disposed only after the new one is assigned, so the form never
            // holds a disposed region.
            Region oldRegion = this.Region;
            this.Region = new Region(path);
            oldRegion?.Dispose();
            path.Dispose();
            #endregion
            #region Draw Round Rectangle
            // This outline repeats the region polygon, except that its left-side points sit one
            // pixel further right. It is drawn in light gray as the visible border.
            pol.Clear();
            pol.Add(new Point(1, 5));
            pol.Add(new Point(2, 5));
            pol.Add(new Point(2, 3));
            pol.Add(new Point(3, 3));
            pol.Add(new Point(3, 2));
            pol.Add(new Point(4, 2));
            pol.Add(new Point(4, 1));
            pol.Add(new Point(6, 1));
            pol.Add(new Point(6, 0));
            pol.Add(new Point(w - 5, 0));
            pol.Add(new Point(w - 5, 1));
            pol.Add(new Point(w - 3, 1));
            pol.Add(new Point(w - 3, 2));
            pol.Add(new Point(w - 2, 2));
            pol.Add(new Point(w - 2, 3));
            pol.Add(new Point(w - 1, 3));
            pol.Add(new Point(w - 1, 5));
            pol.Add(new Point(w - 0, 5));
            pol.Add(new Point(w - 0, h - 5));
            pol.Add(new Point(w - 1, h - 5));
            pol.Add(new Point(w - 1, h - 3));
            pol.Add(new Point(w - 2, h - 3));
            pol.Add(new Point(w - 2, h - 2));
            pol.Add(new Point(w - 3, h - 2));
            pol.Add(new Point(w - 3, h - 1));
            pol.Add(new Point(w - 5, h - 1));
            pol.Add(new Point(w - 5, h - 0));
            pol.Add(new Point(6, h - 0));
            pol.Add(new Point(6, h - 1));
            pol.Add(new Point(4, h - 1));
            pol.Add(new Point(4, h - 2));
            pol.Add(new Point(3, h - 2));
            pol.Add(new Point(3, h - 3));
            pol.Add(new Point(2, h - 3));
            pol.Add(new Point(2, h - 5));
            pol.Add(new Point(1, h - 5));

            p = pol.ToArray();
            GraphicsPath path2 = new GraphicsPath();
            path2.AddPolygon(p);
            using (Pen borderPen = new Pen(Color.FromArgb(255, 232, 232, 232)))
            {
                e.Graphics.DrawPath(borderPen, path2);
            }

            path2.Dispose();
            #endregion

            // The gradient spans the full width and the top borderWidth pixels (60), running from
            // the darker blue on the left to the lighter blue on the right.
            r = new Rectangle(0, 0, this.Width, borderWidth);
            using (System.Drawing.Drawing2D.LinearGradientBrush bBrush = new System.Drawing.Drawing2D.LinearGradientBrush(r,
                   FORM_HEADER_START, FORM_HEADER_END, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(bBrush, r);
            }
            #region Draw WindowButton Split Line
            using (SolidBrush backBrash = new SolidBrush(Color.FromArgb(149, 188, 217)))
            {
                // A 1-pixel line directly below the header, at y equal to borderWidth.
                r = new Rectangle(0, borderWidth, this.Width, 1);
                e.Graphics.FillRectangle(backBrash, r);
            }
            #endregion

            if (displayHeader)
            {
                // The title is drawn in white at (20, 16), inside the 60-pixel header.
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(20, 16), TEXT_COLOR);
            }
            if (ShowIcon)
            {
            }
        }
        /// <summary>
        /// 触发窗体时进行图形重绘和刷新
        /// </summary>
        /// <param name="sender">控件名称</param>
        /// <param name="cornerDivisor">值越小圆角越大</param>
        /// <param name="tension">值越大边框越大</param>
        private void RoundType(Control sender, int cornerDivisor, double tension)
        {
            GraphicsPath gp = new GraphicsPath();
            // There are eight points, inset from each corner by Width / cornerDivisor and Height /
            // cornerDivisor using integer division. For a 200x100 control with cornerDivisor = 10
            // the insets are 20 and 10. cornerDivisor must not be zero.
            gp.AddClosedCurve(new Point[]{ new Point(0,sender.Height/cornerDivisor),
                   new Point(sender.Width/cornerDivisor,0),
                   new Point(sender.Width- sender.Width/cornerDivisor,0),
                   new Point(sender.Width,sender.Height/cornerDivisor),
                   new Point(sender.Width,sender.Height-sender.Height/cornerDivisor),
                   new Point(sender.Width-sender.Width/cornerDivisor,sender.Height),
                   new Point(sender.Width/cornerDivisor,sender.Height),
                   new Point(0,sender.Height-sender.Height/cornerDivisor)},(float)tension);
            sender.Region = new Region(gp);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The region, strips and grip all depend on the current size, so every size change forces
        /// a full synchronous repaint.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Refresh();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (isInitialized)
            {
                // Before the first activation the buttons do not exist yet, so the refresh is
                // skipped.
                this.Refresh();
            }
        }

        /// <summary>
        /// Returns the result of the Win32 SetForegroundWindow call on this form's handle.
        /// </summary>
        public bool FocusMe()
        {
            return WinApi.SetForegroundWindow(this.Handle);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (!isInitialized)
            {
                // Close and Setting are always added when ControlBox is true. Minimize is added
                // only when both MaximizeBox and MinimizeBox are true. Positioning runs after all
                // of them have been added, because it depends on which ones exist.
                if (this.ControlBox)
                {
                    this.AddWindowButton(WindowButtons.Close);
                    if (this.MaximizeBox) if (this.MinimizeBox) AddWindowButton(WindowButtons.Minimize);
                    AddWindowButton(WindowButtons.Setting);
                    this.UpdateWindowButtonPosition();
                }
                this.isInitialized = true;
            }
            // In the designer the method returns before the refresh.
            if (this.DesignMode) return;
            this.Refresh();
        }
        protected override void OnResizeEnd(EventArgs e)
        {
            base.OnResizeEnd(e);
            // The buttons are anchored top-right and follow the edge during a drag. Recomputing
            // their positions here snaps them back to the layout measured from the final width.
            this.UpdateWindowButtonPosition();
        }
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, so its WM_NCHITTEST answer is then overwritten by
            // HitTestNCA outside design mode.
            base.WndProc(ref m);
            if (!this.DesignMode)
            {
                // This is processed for sizing edges..
                if (m.Msg == 0x84)//WM_NCHITTEST -- -mouse有关的 
                {
                    m.Result = this.HitTestNCA(m.HWnd, m.WParam, m.LParam);
                }

            }
        }
        /// <summary>
        /// Maps the screen point in lparam (x in the low word, y in the high word, both signed) to a
        /// Win32 hit-test code. 17 is HTBOTTOMRIGHT, 2 is HTCAPTION and 1 is HTCLIENT. With the default
        /// padding (20, 60, 20, 20) the resize square is the bottom-right 20x20 pixels. The caption
        /// strip runs from y 5 to 55, inset 5 pixels from each side.
        /// </summary>
        private IntPtr HitTestNCA(IntPtr hwnd, IntPtr wparam, IntPtr lparam)
        {
            // Each 16-bit word is cast to short so that negative screen coordinates, such as on a
            // monitor left of or above the primary one, keep their sign.
            Point p = this.PointToClient(new Point((short)((int)lparam & 0xffff), (short)((int)lparam >> 16 & 0xffff)));
            int gripSize = Math.Max(Padding.Right, Padding.Bottom);
            // The grip square is tested before the caption strip, so in the bottom-right corner
            // resizing wins wherever the two overlap, for instance on a very short form.
            if (Resizable && (new Rectangle(this.ClientRectangle.Width - gripSize,
              this.ClientRectangle.Height - gripSize, gripSize, gripSize)).Contains(p))
                return (IntPtr)17;
            if ((new Rectangle(5, 5, this.ClientRectangle.Width - 10, 50)).Contains(p))
                return (IntPtr)2;
            // Everything else reports client, so child controls and OnMouseDown still receive
            // normal mouse input.
            return (IntPtr)1;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A left-button drag works only from the body area, which is farther than borderWidth
            // from both side edges and below the header. For an 800-pixel-wide form that means x
            // from 61 to 739 and y above 60. The header itself drags through the caption hit-test
            // code instead. A maximized form never moves.
            if (e.Button == MouseButtons.Left && Movable)
            {
                if (WindowState == FormWindowState.Maximized) return;
                if (this.Width - borderWidth > e.Location.X && e.Location.X > borderWidth && e.Location.Y > borderWidth)
                {
                    MoveControl();
                }
            }
        }
        private void MoveControl()
        {
            // Capture taken on mouse-down is released first, so the simulated caption press below
            // can start the system's own move loop.
            WinApi.ReleaseCapture();
            // WM_NCLBUTTONDOWN, HTCAPTION
            WinApi.SendMessage(this.Handle, 0xA1, 2, 0);
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Repaints so any appearance tied to Enabled is redrawn.
            this.Invalidate();
        }
        #endregion
        #region Window button
        /// <summary>
        /// The enum values do not fix the on-screen order. UpdateWindowButtonPosition uses its own
        /// order of Close, Maximize, Minimize, Setting.
        /// </summary>
        public enum WindowButtons
        {
            Minimize,
            Maximize,
            Close,
            Setting
        }
        /// <summary>
        /// A flat caption button. Its Text chooses the glyph, drawn with the Webdings font, except
        /// that "6" is drawn by hand. isHovered and isPressed only change the glyph color.
        /// </summary>
        private class MetroFormButton : Button
        {
            bool isHovered = false;
            bool isPressed = false;
            public MetroFormButton()
            {
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                    ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                // The background is always the same blue. Hovered buttons, pressed or not, draw
                // their glyph in white. Every other state, disabled included, uses the pale color.
                Color NormalColor = Color.FromArgb(100, 144, 254);
                Color FocusedColor;
                if (isHovered && !isPressed && this.Enabled)
                {
                    FocusedColor = Color.FromArgb(255, 255, 255);
                }
                else if (isHovered && isPressed && this.Enabled)
                {
                    FocusedColor = Color.FromArgb(255, 255, 255);
                }
                else if (!this.Enabled)
                {
                    FocusedColor = Color.FromArgb(194, 245, 255);
                }
                else
                {
                    FocusedColor = Color.FromArgb(194, 245, 255);
                }

                e.Graphics.Clear(NormalColor);
                // "6" is the text AddWindowButton gives the Setting button. It is drawn as a
                // downward triangle through (8,10), (12,14) and (16,10) in the state color, plus a
                // ForeColor line at y 7 from x 8 to 15.
                if (this.Text == "6")
                {
                    Font buttonfont = new Font("黑体", 9f);
                    //定义图形并填充
                    GraphicsPath path = new GraphicsPath();
                    Point[] pt = new Point[]
                    {
                   new Point (8, 10),
                   new Point(12, 14),
                   new Point(16, 10)
                    };
                    path.AddPolygon(pt);
                    e.Graphics.FillPath(new SolidBrush(FocusedColor), path);
                    //绘制直线
                    e.Graphics.DrawLine(new Pen(this.ForeColor), new Point(8, 7), new Point(15, 7));
                }
                else
                {
                    Font font = new Font("Webdings", 9.25f);
                    // The glyph is centered in the button on the blue background. Which glyph
                    // appears depends entirely on the Text that AddWindowButton assigned.
                    TextRenderer.DrawText(e.Graphics, this.Text, font, this.ClientRectangle,
                                                FocusedColor, NormalColor,
                                                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }

            protected override void OnMouseEnter(EventArgs e)
            {
                this.isHovered = true;
                this.Invalidate();
                base.OnMouseEnter(e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                // Only the left button sets the pressed state. Any mouse-up clears it.
                if (e.Button == MouseButtons.Left)
                {
                    isPressed = true;
                    this.Invalidate();
                }
                base.OnMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {

                this.isPressed = false;
                this.Invalidate();
                base.OnMouseUp(e);
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                // Leaving clears the hover state, so the glyph returns to the pale color even
                // while the button is still held down.
                this.isHovered = false;
                this.Invalidate();
                base.OnMouseLeave(e);
            }
        }
        public delegate void WindowsButtonEventHandle(object sender, EventArgs e);

        /// <summary>
        /// Creates one caption button of the given kind and ignores repeats. Tag stores the kind,
        /// and WindowButton_Click reads it back. Each button is 25x20 and anchored top-right so it
        /// tracks the right edge. The Maximize text depends on the WindowState at creation time.
        /// </summary>
        private void AddWindowButton(WindowButtons button)
        {
            if (this.windowButtonList == null) this.windowButtonList = new Dictionary<WindowButtons, MetroFormButton>();
            if (this.windowButtonList.ContainsKey(button)) return;
            MetroFormButton wButton = new MetroFormButton();
            if (button == WindowButtons.Close)
            {
                wButton.Text = "r";
            }
            else if (button == WindowButtons.Minimize)
            {
                wButton.Text = "0";
            }
            else if (button == WindowButtons.Maximize)
            {
                // "1" and "2" are the same two texts WindowButton_Click swaps between when it
                // toggles the window state.
                if (WindowState == FormWindowState.Normal) wButton.Text = "1";
                else wButton.Text = "2";
            }
            else if (button == WindowButtons.Setting)
            {
                wButton.Text = "6";
            }
            wButton.Tag = button;
            wButton.Size = new Size(25, 20);
            wButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            wButton.Click += WindowButton_Click;
            this.Controls.Add(wButton);
            this.windowButtonList.Add(button, wButton);
        }

        /// <summary>
        /// Dispatches on the kind stored in Tag. Close, Minimize and Maximize change the form
        /// directly, and Setting is passed on to WinBtnClick.
        /// </summary>
        private void WindowButton_Click(object sender, EventArgs e)
        {
            MetroFormButton button = sender as MetroFormButton;
            if (button != null)
            {
                WindowButtons buttonValue = (WindowButtons)button.Tag;
                if (buttonValue == WindowButtons.Close)
                {
                    this.Close();
                }
                else if (buttonValue == WindowButtons.Minimize)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
                else if (buttonValue == WindowButtons.Maximize)
                {
                    // The window state and the button's glyph text change together, so the glyph
                    // keeps matching the state.
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        this.WindowState = FormWindowState.Maximized;
                        button.Text = "2";
                    }
                    else
                    {
                        this.WindowState = FormWindowState.Normal;
                        button.Text = "1";
                    }
                }
                else if (buttonValue == WindowButtons.Setting)
                {
                    // Setting is the only button whose action is left to subscribers of
                    // WinBtnClick. With none, the click does nothing.
                    WinBtnClick?.Invoke(sender, e);
                }
            }

        }

        /// <summary>
        /// The first existing button, in the order Close, Maximize, Minimize, Setting, goes at
        /// (client width - 30, 5). Each later existing button goes 25 pixels further left. For
        /// example, a 400-pixel client with Close, Minimize and Setting gives x 370, 345 and 320.
        /// Kinds that are missing leave no gap.
        /// </summary>
        private void UpdateWindowButtonPosition()
        {
            if (!this.ControlBox) return;
            Dictionary<int, WindowButtons> dicButtonOrder = new Dictionary<int, WindowButtons>(4) { { 0, WindowButtons.Close }, { 1, WindowButtons.Maximize }, { 2, WindowButtons.Minimize }, { 3, WindowButtons.Setting } };
            Point pButtonStartLocation = new Point(this.ClientRectangle.Width - 30, 5);
            int iSubButton = pButtonStartLocation.X - 25;
            MetroFormButton lastButton = null;
            //如果只包含一个按钮，则将按钮放到特定位置
            if (this.windowButtonList.Count == 1)
            {
                foreach (KeyValuePair<WindowButtons, MetroFormButton> pair in this.windowButtonList)
                {
                    // With only one button the loop just puts it at the start location, whatever
                    // kind it is.
                    pair.Value.Location = pButtonStartLocation;
                }
            }
            else
            {
                foreach (KeyValuePair<int, WindowButtons> item in dicButtonOrder)
                {
                    bool hasButton = this.windowButtonList.ContainsKey(item.Value);
                    if (lastButton == null && hasButton)
                    {
                        lastButton = this.windowButtonList[item.Value];
                        lastButton.Location = pButtonStartLocation;
                    }
                    else
                    {
                        if (lastButton != null && hasButton)
                        {
                            this.windowButtonList[item.Value].Location = new Point(iSubButton, 5);
                            iSubButton -= 25;
                        }
                    }
                }
            }
            // Repaints after the buttons move so the header behind them is redrawn.
            this.Refresh();
        }
        #endregion
        #region 判断是否
        /// <summary>
        /// Removes the last two items of the window's system menu by position. If the menu can't be
        /// obtained or is empty, nothing changes.
        /// </summary>
        public void RemoveCloseButton()
        {
            IntPtr hMenu = WinApi.GetSystemMenu(this.Handle, false);
            if (hMenu == IntPtr.Zero) return;
            int count = WinApi.GetMenuItemCount(hMenu);
            if (count <= 0) return;
            // MF_BYPOSITION | MF_REMOVE
            WinApi.RemoveMenu(hMenu, (uint)(count - 1), 0x1400u);
            // The last item is removed first, so count - 2 still points at the original
            // second-to-last item. Removing in the other order would shift the positions.
            WinApi.RemoveMenu(hMenu, (uint)(count - 2), 0x1400u);
            WinApi.DrawMenuBar(this.Handle);
        }
        #endregion
        #region 文本的测量方式改变
        /// <summary>
        /// The width limit is set to int.MaxValue, so the text is measured without wrapping. The
        /// result is placed at the given rectangle's origin with the measured size.
        /// </summary>
        private Rectangle MeasureText(Graphics g, Rectangle clientRectangle, Font font, string text,
  TextFormatFlags flags)
        {
            Size proposedSize = new Size(int.MaxValue, int.MinValue);
            Size szText = TextRenderer.MeasureText(g, text, font, proposedSize, flags);
            return new Rectangle(clientRectangle.X, clientRectangle.Y, szText.Width, szText.Height);
        }
        #endregion

        /// <summary>
        /// Sets font-based autoscaling, a 284x262 client size and the form icon taken from the
        /// form's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(updateSoldemex.MainBaseForm));
            this.SuspendLayout();
            // 
            // MainBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainBaseForm";
            this.ResumeLayout(false);

        }
    }
}
