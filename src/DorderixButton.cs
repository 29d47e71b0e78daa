/*
 * Draws a button entirely by hand and decides its look from the enabled state and two mouse flags.
 * The mouse handlers only set or clear m_bMouseMove and m_bMouseDown and then invalidate. Every
 * property setter also invalidates, so OnPaint is the single place where the look is chosen. It
 * picks the border, face and caption colours and the image, fills a plain or rounded rectangle,
 * optionally outlines it, then draws the image and the caption. Caption and image are placed at
 * fixed client coordinates taken from their properties, never derived from the button's size.
 */
namespace updateSoldemex
{
    #region 命名空间

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// Self-drawn button of the message box. The face, border, image and caption each have a
    /// colour for the normal, hovered and pressed states, and are grey while disabled. Click is
    /// the control's own.
    /// </summary>
    public class DorderixButton : UserControl
    {
        /// <summary>
        /// 是否处于鼠标在控件中
        /// </summary>
        public bool m_bMouseMove = false;

        /// <summary>
        /// 是否处于鼠标按下在控件中
        /// </summary>
        public bool m_bMouseDown = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Empty by default, so a new button shows no caption until ForText is set.
        /// </summary>
        private string m_text = "";
        /// <summary>
        /// Top-left corner of the caption in client coordinates. Nothing centres the text, so the
        /// caller must pick a point that suits the button's size and font.
        /// </summary>
        private Point m_textPosition = new Point(0, 0);
        /// <summary>
        /// Caption colours for the normal, hovered and pressed states. All three default to white,
        /// which stands out on the blue face defaults below.
        /// </summary>
        private Color _forBackColor = Color.White;
        private Color _forMouseOverBackColor = Color.White;
        private Color _forMouseDownBackColor = Color.White;
        /// <summary>
        /// Face colours per state: pressed is darker and hovered lighter than the normal blue.
        /// </summary>
        private Color _buttonBackColor = Color.FromArgb(31, 111, 190);
        private Color _buttonMouseOverBackColor = Color.FromArgb(41, 139, 214);
        private Color _buttonMouseDownBackColor = Color.FromArgb(38, 98, 169);
        /// <summary>
        /// Border colours start equal to the face colours, so a border only stands out once these
        /// are changed. None is drawn at all while HasBorder is false.
        /// </summary>
        private Color _borderBackColor = Color.FromArgb(31, 111, 190);
        private Color _borderMouseOverBackColor = Color.FromArgb(41, 139, 214);
        private Color _borderMouseDownBackColor = Color.FromArgb(38, 98, 169);
        private bool m_bHasBorder = false;
        /// <summary>
        /// Rounded corners need both this flag and a Radius above zero. With a Radius of zero or
        /// less, OnPaint falls back to a plain rectangle.
        /// </summary>
        private bool m_bRoundRect = false;
        private int m_nRadius = 0;
        /// <summary>
        /// One image per state. When the image for the current state is null, no image is drawn.
        /// While disabled, the normal image is used.
        /// </summary>
        private Image m_backImage = null;
        private Image m_mouseOverImage = null;
        private Image m_mouseDownImage = null;
        /// <summary>
        /// The image is scaled into the rectangle formed by this position and m_imageSize. With the
        /// default size of 0 by 0, that rectangle has no area.
        /// </summary>
        private Point m_imagePosition = new Point(0, 0);
        private Size m_imageSize = new Size(0, 0);

        /// <summary>
        /// 构造函数
        /// </summary>
        public DorderixButton()
        {
            // The control paints itself fully in Paint, with double buffering.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Hooks OnPaint and the mouse handlers and sets the 80 by 25 default size. Without it
            // the face is never drawn and the mouse flags never change.
            InitializeComponent();
        }

        /// <summary>
        /// 获得或设置按钮的文字
        /// </summary>
        [Category("文字")]
        [Description("获得或设置按钮的文字")]
        public string ForText
        {
            get
            {
                return this.m_text;
            }

            set
            {
                // Like every setter in this class, this only stores the value and calls
                // Invalidate, so the new look appears on the next paint. No setter checks its
                // value.
                this.m_text = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置文字的位置
        /// </summary>
        [Category("文字")]
        [Description("获得或设置文字的位置")]
        public Point ForTextPosition
        {
            get
            {
                return this.m_textPosition;
            }

            set
            {
                this.m_textPosition = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置文字的颜色
        /// </summary>
        [Category("文字颜色")]
        [Description("获得或设置文字的颜色")]
        public Color ForBackColor
        {
            get
            {
                return this._forBackColor;
            }

            set
            {
                this._forBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时文字的颜色
        /// </summary>
        [Category("文字颜色")]
        [Description("获得或设置当鼠标经过控件时文字的颜色")]
        public Color ForMouseOverBackColor
        {
            get
            {
                return this._forMouseOverBackColor;
            }

            set
            {
                this._forMouseOverBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标按下时文字的颜色
        /// </summary>
        [Category("文字颜色")]
        [Description("获得或设置当鼠标按下时文字的颜色")]
        public Color ForMouseDownBackColor
        {
            get
            {
                return this._forMouseDownBackColor;
            }

            set
            {
                this._forMouseDownBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置按钮的背景颜色
        /// </summary>
        [Category("按钮背景颜色")]
        [Description("获得或设置按钮的背景颜色")]
        public Color ButtonBackColor
        {
            get
            {
                return this._buttonBackColor;
            }

            set
            {
                this._buttonBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时按钮的背景颜色
        /// </summary>
        [Category("按钮背景颜色")]
        [Description("获得或设置当鼠标经过控件时按钮的背景颜色")]
        public Color ButtonMouseOverBackColor
        {
            get
            {
                return this._buttonMouseOverBackColor;
            }

            set
            {
                this._buttonMouseOverBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标按下时按钮的背景颜色
        /// </summary>
        [Category("按钮背景颜色")]
        [Description("获得或设置当鼠标按下时按钮的背景颜色")]
        public Color ButtonMouseDownBackColor
        {
            get
            {
                return this._buttonMouseDownBackColor;
            }

            set
            {
                this._buttonMouseDownBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置边框的颜色
        /// </summary>
        [Category("边框背景颜色")]
        [Description("获得或设置边框的颜色")]
        public Color BorderBackColor
        {
            get
            {
                return this._borderBackColor;
            }

            set
            {
                this._borderBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时边框的颜色
        /// </summary>
        [Category("边框背景颜色")]
        [Description("获得或设置当鼠标经过控件时边框的颜色")]
        public Color BorderMouseOverBackColor
        {
            get
            {
                return this._borderMouseOverBackColor;
            }

            set
            {
                this._borderMouseOverBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标按下时边框的颜色
        /// </summary>
        [Category("边框背景颜色")]
        [Description("获得或设置当鼠标按下时边框的颜色")]
        public Color BorderMouseDownBackColor
        {
            get
            {
                return this._borderMouseDownBackColor;
            }

            set
            {
                this._borderMouseDownBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 是否绘制边框
        /// </summary>
        [Category("外观")]
        [Description("是否绘制边框")]
        [DefaultValue(false)]
        public bool HasBorder
        {
            get
            {
                return this.m_bHasBorder;
            }

            set
            {
                this.m_bHasBorder = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 是否为圆角矩形
        /// </summary>
        [Category("外观")]
        [Description("是否为圆角矩形")]
        [DefaultValue(false)]
        public bool IsRoundRect
        {
            get
            {
                return this.m_bRoundRect;
            }

            set
            {
                this.m_bRoundRect = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 圆角的半径
        /// </summary>
        [Category("外观")]
        [Description("圆角的半径")]
        [DefaultValue(0)]
        public int Radius
        {
            get
            {
                return this.m_nRadius;
            }

            set
            {
                // No range is enforced. A negative value draws a plain rectangle, and a diameter
                // larger than the button's height makes the corner arcs overlap: Radius 15 on the
                // default 80 by 25 button gives arcs 30 high in a rectangle 24 high.
                this.m_nRadius = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置按钮的背景图片
        /// </summary>
        [Category("按钮图片")]
        [Description("获得或设置按钮的背景图片")]
        public Image ButtonbackImage
        {
            get
            {
                return this.m_backImage;
            }

            set
            {
                this.m_backImage = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时按钮的图片
        /// </summary>
        [Category("按钮图片")]
        [Description("获得或设置当鼠标经过控件时按钮的图片")]
        public Image ButtonMouseOverImage
        {
            get
            {
                return this.m_mouseOverImage;
            }

            set
            {
                this.m_mouseOverImage = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标按下时按钮的图片
        /// </summary>
        [Category("按钮图片")]
        [Description("获得或设置当鼠标按下时按钮的图片")]
        public Image ButtonMouseDownImage
        {
            get
            {
                return this.m_mouseDownImage;
            }

            set
            {
                this.m_mouseDownImage = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置图片的位置
        /// </summary>
        [Category("按钮图片")]
        [Description("获得或设置图片的位置")]
        public Point ButtonImagePosition
        {
            get
            {
                return this.m_imagePosition;
            }

            set
            {
                this.m_imagePosition = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置图片的大小
        /// </summary>
        [Category("按钮图片")]
        [Description("获得或设置图片的大小")]
        public Size ButtonImageSize
        {
            get
            {
                return this.m_imageSize;
            }

            set
            {
                this.m_imageSize = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 控件绘制事件处理程序
        /// </summary>
        /// <param name="sender">事件的源</param>
        /// <param name="e">参数</param>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            // Exactly one branch below fills these, so each paint uses one consistent state for
            // border, face, caption and image.
            Color borderColor;
            Color buttonColor;
            Color textColor;
            Image image;

            // Disabled comes first, then pressed (which needs the pointer over the control),
            // then hovered, then normal.
            if (this.Enabled == false)
            {
                borderColor = Color.Gray;
                buttonColor = Color.LightGray;
                textColor = Color.Gray;
                image = this.ButtonbackImage;
            }
            else if (this.m_bMouseMove == true && this.m_bMouseDown == true)
            {
                // Pressed needs both flags. Suppose m_bMouseDown is still set but OnMouseMove has
                // found the pointer outside: then the normal branch below is used. The pressed
                // look comes back if the pointer returns while the button is held.
                borderColor = this.BorderMouseDownBackColor;
                buttonColor = this.ButtonMouseDownBackColor;
                textColor = this.ForMouseDownBackColor;
                image = this.ButtonMouseDownImage;
            }
            else if (this.m_bMouseMove == true)
            {
                borderColor = this.BorderMouseOverBackColor;
                buttonColor = this.ButtonMouseOverBackColor;
                textColor = this.ForMouseOverBackColor;
                image = this.ButtonMouseOverImage;
            }
            else
            {
                borderColor = this.BorderBackColor;
                buttonColor = this.ButtonBackColor;
                textColor = this.ForBackColor;
                image = this.ButtonbackImage;
            }

            // Clearing to BackColor first fills whatever the path leaves uncovered, such as the
            // corners outside a rounded face.
            e.Graphics.Clear(this.BackColor);
            // Anti-aliasing smooths the arcs and the one-pixel border.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // One pixel is taken off the right and bottom so that the border stays inside the
            // client area.
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            GraphicsPath path = new GraphicsPath();
            if (this.IsRoundRect && this.Radius > 0)
            {
                // Each corner is a quarter circle in a square of side nDiameter. For Radius 5 on
                // an 80 by 25 button, rect is 79 by 24, so the 10 by 10 arcs sit at (0,0), (69,0),
                // (69,14) and (0,14), added clockwise from the top-left. The path joins each arc
                // to the next with a straight edge, and CloseFigure joins the last back to the
                // first.
                int nDiameter = this.Radius * 2;
                path.AddArc(rect.X, rect.Y, nDiameter, nDiameter, 180, 90);
                path.AddArc(rect.Right - nDiameter, rect.Y, nDiameter, nDiameter, 270, 90);
                path.AddArc(rect.Right - nDiameter, rect.Bottom - nDiameter, nDiameter, nDiameter, 0, 90);
                path.AddArc(rect.X, rect.Bottom - nDiameter, nDiameter, nDiameter, 90, 90);
                path.CloseFigure();
            }
            else
            {
                path.AddRectangle(rect);
            }

            // The face is filled before the border is drawn, so the outline lies on top of the
            // face's edge.
            e.Graphics.FillPath(new SolidBrush(buttonColor), path);
            if (this.HasBorder)
            {
                e.Graphics.DrawPath(new Pen(borderColor), path);
            }

            // The image goes over the face and under the caption, which is drawn last.
            if (image != null)
            {
                e.Graphics.DrawImage(image, new Rectangle(this.ButtonImagePosition, this.ButtonImageSize));
            }

            // The caption uses the control's Font and starts at ForTextPosition. Its colour
            // follows the state chosen above, grey while disabled.
            TextRenderer.DrawText(e.Graphics, this.ForText, this.Font, this.ForTextPosition, textColor);
        }

        /// <summary>
        /// 鼠标移动事件处理程序
        /// </summary>
        /// <param name="sender">事件的源</param>
        /// <param name="e">参数</param>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // While pressed the control keeps the mouse, so a move off it arrives here too.
            this.m_bMouseMove = this.ClientRectangle.Contains(e.Location);

            // Repaints on every move, even when the flag did not change.
            this.Invalidate();
        }

        /// <summary>
        /// 鼠标按下事件处理程序
        /// </summary>
        /// <param name="sender">事件的源</param>
        /// <param name="e">参数</param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button gives the pressed look. Other buttons leave both flags as they
            // are.
            if (e.Button == MouseButtons.Left)
            {
                // m_bMouseMove is set too, so a press that arrives before any move event still
                // paints as pressed.
                this.m_bMouseMove = true;
                this.m_bMouseDown = true;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 鼠标松开事件处理
        /// </summary>
        /// <param name="sender">事件的源</param>
        /// <param name="e">参数</param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // m_bMouseDown is cleared for any button while m_bMouseMove stays, so a release over
            // the button returns it to the hovered look.
            this.m_bMouseDown = false;

            this.Invalidate();
        }

        /// <summary>
        /// 鼠标移出事件
        /// </summary>
        /// <param name="sender">事件的源</param>
        /// <param name="e">参数</param>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            // Both flags are cleared, so the next paint shows the normal state.
            this.m_bMouseDown = false;
            this.m_bMouseMove = false;

            this.Invalidate();
        }

        /// <summary>
        /// 清除资源
        /// </summary>
        /// <param name="disposing">true 释放托管和非托管资源，false 只释放非托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. Images assigned through the image
            // properties stay with their owner, who must dispose them.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "DorderixButton";
            this.Size = new Size(80, 25);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);
        }
    }
}
