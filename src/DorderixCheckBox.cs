/*
 * Paints a custom Windows Forms check box: a caption, a small square that shows a tick when
 * selected, and two optional text lines under the caption. Each paint picks colours from the
 * hover, pressed and Enabled flags. It then measures the caption with Drawtext, wrapping at
 * m_nTextMaxWidth, lays out the square and caption rectangles with SetRectPosion, and draws. The
 * mouse handlers hit-test against the rectangles from the last paint, update the hover and pressed
 * flags, and repaint at once; a left-button release over them toggles the selection. SetCheck and
 * GetCheckState let callers read and set the state, which is kept in step with m_bSelected.
 */
namespace updateSoldemex
{
    #region 命名空间

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.ComponentModel;

    #endregion

    /// <summary>
    /// Layout and interaction state live in the fields below. The rectangles are rewritten on every
    /// paint and read by the mouse handlers, so hit testing follows whatever layout the last paint
    /// computed.
    /// </summary>
    public class DorderixCheckBox : UserControl
    {
        /// <summary>
        /// Caption text, read and written through ForText. Drawtext wraps it in most layouts, but
        /// the TextAboveRect layout draws it on a single line.
        /// </summary>
        public string m_text = "";
        /// <summary>
        /// Optional line drawn centred under the caption in 9.5-point Arial, 5 pixels below the
        /// caption rectangle, in every layout except TextAboveRect. It is empty by default.
        /// </summary>
        public string m_textNo = "";
        /// <summary>
        /// Optional second line drawn centred under m_textNo, in the control's own font and a fixed
        /// blue. It sits 10 pixels below where m_textNo's measured height ends.
        /// </summary>
        public string m_textAct = "";
        /// <summary>
        /// The check square, rebuilt by SetRectPosion on each paint. The tick is drawn in it, and
        /// together with m_rectText it is the only area the mouse handlers treat as part of the
        /// control.
        /// </summary>
        public Rectangle m_rectSelect;

        /// <summary>
        /// 获得文本区矩形 / 设置文本区矩形
        /// </summary>
        public Rectangle m_rectText;

        /// <summary>
        /// 获得断开文字矩形 / 设置断开文字矩形
        /// </summary>
        public Rectangle m_rectTextNo;
        /// <summary>
        /// 获得连接文字矩形 / 设置连接文字矩形
        /// </summary>
        public Rectangle m_rectTextAct;

        /// <summary>
        /// 获得方框的宽度
        /// </summary>
        public int m_nRectWidth = 13;

        /// <summary>
        /// 获得文字的允许宽度
        /// </summary>
        private int m_nTextMaxWidth = 120;

        /// <summary>
        /// 获得文字的高度
        /// </summary>
        private int m_nTextHeight = 0;

        /// <summary>
        /// 获得文字的宽度
        /// </summary>
        private int m_nTextWidth = 0;

        /// <summary>
        /// 是否处于鼠标在控件中
        /// </summary>
        public bool m_bMouseMove = false;

        /// <summary>
        /// 是否处于鼠标按下在控件中
        /// </summary>
        public bool m_bMouseDown = false;

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool m_bSelected = false;

        /// <summary>
        /// 文字与方框的位置
        /// </summary>
        public TextAndRectRelation m_textAndRectRelation;

        /// <summary>
        /// Dispose disposes this only when it is not null. InitializeComponent never assigns it, so
        /// it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 当鼠标经过控件时.文字的位置 / 设置当鼠标经过控件时.文字的位置
        /// </summary>
        [Category("文字的位置")]
        public TextAndRectRelation TextRectRelation
        {
            get
            {
                return this.m_textAndRectRelation;
            }

            set
            {
                // Only the enum value is stored here. The rectangles are rebuilt by the next
                // OnPaint, so until that paint runs, hit testing still uses the old layout.
                m_textAndRectRelation = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的文字
        /// </summary>
        [Category("文字")]
        [Description("获得或设置当鼠标经过控件时控件的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public string ForText
        {
            get
            {
                return this.m_text;
            }

            set
            {
                // The new caption is remeasured and rewrapped on the next paint, which can also
                // move both rectangles.
                m_text = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置控件的背景颜色
        /// </summary>
        [Category("文字颜色")]
        [Description("获得或设置控件的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public Color TextBackColor
        {
            get
            {
                return this._textBackColor;
            }

            set
            {
                // Like every colour setter in this class, this stores the value and calls
                // Invalidate, which queues a repaint instead of drawing at once.
                this._textBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时文字框的背景颜色
        /// </summary>
        [Category("文字背景颜色")]
        [Description("获得或设置当鼠标经过控件时文字框的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]

        public Color TextBackMouseOverColor
        {
            get
            {
                return this._textBackMouseOverColor;
            }

            set
            {
                this._textBackMouseOverColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时文字框的背景颜色
        /// </summary>
        [Category("文字背景颜色")]
        [Description("获得或设置当鼠标经过控件时文字框的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public Color TextBackMouseDownColor
        {
            get
            {
                return this._textBackMouseDownColor;
            }

            set
            {
                this._textBackMouseDownColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的背景颜色
        /// </summary>
        [Category("边框背景颜色")]
        [Description("获得或设置当鼠标经过控件时控件的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public Color TextMouseDownColor
        {
            get
            {
                return this._textMouseDownColor;
            }

            set
            {
                this._textMouseDownColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的背景颜色
        /// </summary>
        [Category("边框背景颜色")]
        [Description("获得或设置当鼠标经过控件时控件的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public Color TextMouseOverColor
        {
            get
            {
                return this._textMouseOverColor;
            }

            set
            {
                this._textMouseOverColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置控件的背景颜色
        /// </summary>
        [Category("边框背景颜色")]
        [Description("获得或设置控件的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public Color RectBorderBackColor
        {
            get
            {
                return this._rectBorderBackColor;
            }

            set
            {
                this._rectBorderBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的背景颜色
        /// </summary>
        [Category("边框背景颜色")]
        [Description("获得或设置当鼠标经过控件时控件的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public Color RectBorderMouseOverBackColor
        {
            get
            {
                return this._rectBorderMouseOverBackColor;
            }

            set
            {
                this._rectBorderMouseOverBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的背景颜色
        /// </summary>
        [Category("边框背景颜色")]
        [Description("获得或设置当鼠标经过控件时控件的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public Color RectBorderMouseDownBackColor
        {
            get
            {
                return this._rectBorderMouseDownBackColor;
            }

            set
            {
                this._rectBorderMouseDownBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置控件背景颜色
        /// </summary>
        [Category("方框背景颜色")]
        [Description("获得或设置控件的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public Color RectBackColor
        {
            get
            {
                return this._rectBackColor;
            }

            set
            {
                this._rectBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的背景颜色
        /// </summary>
        [Category("方框背景颜色")]
        [Description("获得或设置当鼠标经过控件时控件的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public Color RectMouseOverBackColor
        {
            get
            {
                return this._rectMouseOverBackColor;
            }

            set
            {
                this._rectMouseOverBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的背景颜色
        /// </summary>
        [Category("方框背景颜色")]
        [Description("获得或设置当鼠标经过控件时控件的背景颜色")]
        [DefaultValue(typeof(Color), "#335EA8")]
        public Color RectMouseDownBackColor
        {
            get
            {
                return this._rectMouseDownBackColor;
            }

            set
            {
                this._rectMouseDownBackColor = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的背景颜色
        /// </summary>
        private Color _rectBorderBackColor = Color.FromArgb(75, 75, 75);

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的背景颜色
        /// </summary>
        private Color _rectBorderMouseDownBackColor = Color.FromArgb(111, 176, 253);

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的背景颜色
        /// </summary>
        private Color _rectBorderMouseOverBackColor = Color.FromArgb(111, 176, 253);

        /// <summary>
        /// 获得或设置控件的背景颜色
        /// </summary>
        private Color _rectBackColor = Color.FromArgb(75, 75, 75);

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的背景颜色
        /// </summary>
        private Color _rectMouseDownBackColor = Color.FromArgb(31, 111, 190);

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的背景颜色.
        /// </summary>
        private Color _rectMouseOverBackColor = Color.FromArgb(31, 111, 190);

        /// <summary>
        /// 获得或设置控件的文字颜色
        /// </summary>
        private Color _textBackColor = Color.FromArgb(75, 75, 75);

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的文字颜色
        /// </summary>
        private Color _textMouseDownColor = Color.FromArgb(75, 75, 75);

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的文字颜色
        /// </summary>
        private Color _textMouseOverColor = Color.FromArgb(75, 75, 75);

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的文字框颜色
        /// </summary>
        private Color _textBackMouseOverColor = Color.White;

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的文字框颜色
        /// </summary>
        private Color _textBackMouseDownColor = Color.FromArgb(75, 75, 75);

        /// <summary>
        /// 构造函数
        /// </summary>
        public DorderixCheckBox()
        {
            // Double buffering and painting only in WM_PAINT keep the many separate draw calls
            // from flickering. ResizeRedraw matters because SetRectPosion centres everything on
            // the current Width, so a resize must repaint to relayout.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        /// <summary>
        /// 范围枚举文字与方框的位置
        /// </summary>
        public enum TextAndRectRelation
        {
            /// <summary>
            /// 方框在文字上方
            /// </summary>
            RectAboveText,

            /// <summary>
            /// 文字在方框上方
            /// </summary>
            TextAboveRect,

            /// <summary>
            /// 方框在文字左方
            /// </summary>
            RectBeforeText,

            /// <summary>
            /// 文字在方框左方
            /// </summary>
            TextBeforeRect
        }

        /// <summary>
        /// 设置矩形的位置
        /// </summary>
        /// <param name="textRectRelation">文字与方框的位置</param>
        /// <param name="textWidth">文框宽度</param>
        /// <param name="textHeight">文字高度</param>
        public void SetRectPosion(TextAndRectRelation textRectRelation, int textWidth, int textHeight)
        {
            // With the default 126-pixel width and m_nRectWidth 13, the square is (63 - 6, 3, 13,
            // 13) = (57, 3, 13, 13). The text rectangle starts 10 pixels under the square at Y =
            // 26. A 120-pixel-wide caption gets X = 63 - 60 = 3.
            if (textRectRelation == TextAndRectRelation.RectAboveText)
            {
                this.m_rectSelect = new Rectangle(this.Width / 2 - m_nRectWidth / 2, 3, m_nRectWidth, m_nRectWidth);
                this.m_rectText = new Rectangle(this.Width / 2 - textWidth / 2, 3 + this.m_nRectWidth + 10, textWidth, textHeight);
            }
            else if (textRectRelation == TextAndRectRelation.TextAboveRect)
            {
                // No square exists in this layout. The text rectangle covers the whole control
                // minus one pixel so its drawn border stays visible; at 126 by 87 it is (0, 0,
                // 125, 86).
                this.m_rectSelect = new Rectangle();
                this.m_rectText = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            }
            else if (textRectRelation == TextAndRectRelation.TextBeforeRect)
            {
                // Both rectangles stay empty, with zero size at the origin, so Contains returns
                // false for every point in these two layouts.
                this.m_rectSelect = new Rectangle();
                this.m_rectText = new Rectangle();
            }
            else if (textRectRelation == TextAndRectRelation.RectBeforeText)
            {
                this.m_rectSelect = new Rectangle();
                this.m_rectText = new Rectangle();
            }
        }

        /// <summary>
        /// 控件载入事件处理程序
        /// </summary>
        /// <param name="sender">事件的源</param>
        /// <param name="e">参数</param>
        private void OnLoad(object sender, EventArgs e)
        {
            // Empties both rectangles and keeps a check state set before loading. Until the first
            // paint calls SetRectPosion, no point counts as inside the control.
            this.m_rectSelect = new Rectangle();
            this.m_rectText = new Rectangle();
        }

        /// <summary>
        /// 控件绘制事件处理程序
        /// </summary>
        /// <param name="sender">事件的源</param>
        /// <param name="e">参数</param>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            Color borderColor;
            Color rectColor;
            Color textColor = Color.FromArgb(255, 255, 255);
            Color textBackColor = this.TextBackColor;
            Color textBackRectColor = _rectBorderBackColor;
            Color textBackRectWhiteColor = Color.White;

            // Four colour states are checked in order: hovering without a press, hovering with a
            // press, disabled, and otherwise the normal colours. A press whose pointer has moved
            // off both rectangles lands in the normal case, because OnMouseMove has then cleared
            // m_bMouseMove.
            if (this.m_bMouseMove == true && this.m_bMouseDown == false && this.Enabled == true)
            {
                borderColor = this.RectBorderMouseOverBackColor;
                rectColor = this.RectMouseOverBackColor;
                textBackColor = Color.Black;
                textBackRectWhiteColor = this._textBackMouseOverColor;
            }
            else if (this.m_bMouseMove == true && this.m_bMouseDown == true && this.Enabled == true)
            {
                borderColor = this.RectBorderMouseDownBackColor;
                rectColor = this.RectMouseDownBackColor;
                textBackColor = Color.Black;
            }
            else if (this.Enabled == false)
            {
                borderColor = Color.Gray;
                rectColor = Color.Gray;
                textBackColor = Color.Gray;
            }
            else
            {
                borderColor = this.RectBorderBackColor;
                rectColor = this.RectBackColor;
                textBackColor = this.TextBackColor;
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // This is a measuring pass only: bDraw is false, so the colour is ignored. It returns
            // the wrapped caption height and sets m_nTextWidth, both of which SetRectPosion needs.
            // It must come before SetRectPosion, and the drawing pass at 543 after it, because
            // drawn lines are placed at m_rectText.Y.
            this.m_nTextHeight = Drawtext(e, this.ForText, borderColor, false);

            // This single-line measurement is used only by the TextAboveRect branch to centre the
            // unwrapped caption.
            SizeF stringSize = TextRenderer.MeasureText(this.ForText, this.Font);
            this.SetRectPosion(this.TextRectRelation, m_nTextWidth, m_nTextHeight);

            if (m_textAndRectRelation == TextAndRectRelation.TextAboveRect)
            {
                // The cast applies to the difference, so the halving is integer division. For
                // example, a 125-pixel rectangle and a 60-pixel caption give X = 65 / 2 = 32.
                TextRenderer.DrawText(e.Graphics, this.ForText, this.Font, new Point((int)(m_rectText.Width - stringSize.Width) / 2, (int)(m_rectText.Height - stringSize.Height) / 2), textBackColor);
                e.Graphics.DrawRectangle(new Pen(textBackRectColor), this.m_rectText);

                if (this.m_bMouseMove == true)
                {
                    // When hovered, the light fill paints over the first text pass, and the
                    // caption is drawn again in blue on top of it.
                    SolidBrush myBrush = new SolidBrush(Color.FromArgb(227, 234, 253));
                    e.Graphics.FillRectangle(myBrush, this.m_rectText);
                    TextRenderer.DrawText(e.Graphics, this.ForText, this.Font, new Point((int)(m_rectText.Width - stringSize.Width) / 2, (int)(m_rectText.Height - stringSize.Height) / 2), Color.FromArgb(87,132,248));
                }
            }
            else
            {
                // Second Drawtext call: this one draws the wrapped lines now that m_rectText.Y is
                // known, centring each line on the control's width.
                Drawtext(e, this.ForText, textBackColor, true);
                // The Arial font is created on each paint and disposed at 551. fontAct is the
                // control's own Font, which the control owns, so it is not disposed here.
                Font fontNo = new Font("Arial", 9.5f);
                Font fontAct = this.Font;
                Size sizeno = TextRenderer.MeasureText(m_textNo, fontNo);
                Size sizeact = TextRenderer.MeasureText(m_textAct, fontAct);

                // Both lines are placed from the bottom of the caption rectangle, which
                // SetRectPosion sized from Drawtext's measured height. The second line is offset
                // by the first line's measured height plus 10.
                e.Graphics.DrawString(m_textNo, fontNo, new SolidBrush(textBackColor), new Point(this.Width / 2 - sizeno.Width / 2, m_rectText.Y + m_rectText.Height + 5));
                e.Graphics.DrawString(m_textAct, fontAct, new SolidBrush(Color.FromArgb(101, 146, 255)), new Point(this.Width / 2 - sizeact.Width / 2, m_rectText.Y + m_rectText.Height + sizeno.Height + 10));
                fontNo.Dispose();

                // The square's border is drawn in both states, in the current state's border
                // colour.
                e.Graphics.DrawRectangle(new Pen(borderColor), m_rectSelect);
                // The tick is two joined segments: left-middle to bottom-centre, then up to the
                // top-right. With the square at (57, 3, 13, 13), the points are (60, 9), (63, 12)
                // and (67, 6).
                Point[] arrowPoint = new Point[6];
                arrowPoint[0] = new Point(this.m_rectSelect.X + 3, this.m_rectSelect.Y + this.m_rectSelect.Height / 2);
                arrowPoint[1] = new Point(this.m_rectSelect.X + this.m_rectSelect.Width / 2, this.m_rectSelect.Y + this.m_rectSelect.Height * 3 / 4);
                arrowPoint[2] = new Point(this.m_rectSelect.X + this.m_rectSelect.Width - 3, this.m_rectSelect.Y + this.m_rectSelect.Height / 4);

                // A second copy of the tick, one pixel lower, doubles the stroke. With the same
                // square it gives (60, 9), (63, 13) and (67, 7).
                arrowPoint[3] = new Point(this.m_rectSelect.X + 3, this.m_rectSelect.Y + this.m_rectSelect.Height / 2);
                arrowPoint[4] = new Point(this.m_rectSelect.X + this.m_rectSelect.Width / 2, this.m_rectSelect.Y + this.m_rectSelect.Height * 3 / 4 + 1);
                arrowPoint[5] = new Point(this.m_rectSelect.X + this.m_rectSelect.Width - 3, this.m_rectSelect.Y + this.m_rectSelect.Height / 4 + 1);

                // When selected, the square is filled blue and the tick is drawn in the white held
                // in textColor.
                if (this.m_bSelected == true)
                {
                    e.Graphics.DrawRectangle(new Pen(borderColor), m_rectSelect);
                    SolidBrush myBrush = new SolidBrush(Color.FromArgb(111, 176, 253));
                    e.Graphics.FillRectangle(myBrush, m_rectSelect);
                    e.Graphics.DrawLine(new Pen(textColor), arrowPoint[0], arrowPoint[1]);
                    e.Graphics.DrawLine(new Pen(textColor), arrowPoint[1], arrowPoint[2]);
                    e.Graphics.DrawLine(new Pen(textColor), arrowPoint[3], arrowPoint[4]);
                    e.Graphics.DrawLine(new Pen(textColor), arrowPoint[4], arrowPoint[5]);
                }
                else
                {
                    // When not selected, the square is not filled, and the tick lines are drawn in
                    // the control's BackColor over where the tick would sit.
                    e.Graphics.DrawLine(new Pen(this.BackColor), arrowPoint[0], arrowPoint[1]);
                    e.Graphics.DrawLine(new Pen(this.BackColor), arrowPoint[1], arrowPoint[2]);
                    e.Graphics.DrawLine(new Pen(this.BackColor), arrowPoint[3], arrowPoint[4]);
                    e.Graphics.DrawLine(new Pen(this.BackColor), arrowPoint[4], arrowPoint[5]);
                }
            }
        }

        /// <summary>
        /// 控件单击事件处理程序
        /// </summary>
        /// <param name="sender">事件的源</param>
        /// <param name="e">参数</param>
        private void OnClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 鼠标移动事件处理程序
        /// </summary>
        /// <param name="sender">事件的源</param>
        /// <param name="e">参数</param>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Hovering counts only over the caption or the square. The test uses rectangles from
            // the last paint, so after OnLoad and before the first paint no point matches.
            if (this.m_rectText.Contains(e.Location) || this.m_rectSelect.Contains(e.Location))
            {
                this.m_bMouseMove = true;
            }
            else
            {
                this.m_bMouseMove = false;
            }

            // Refresh repaints synchronously on every move event, even when the flag has not
            // changed.
            this.Refresh();
        }

        /// <summary>
        /// 鼠标按下事件处理程序
        /// </summary>
        /// <param name="sender">事件的源</param>
        /// <param name="e">参数</param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // This is set for any mouse button. OnMouseUp then requires the left button before it
            // toggles.
            if (this.m_rectText.Contains(e.Location) || this.m_rectSelect.Contains(e.Location))
            {
                this.m_bMouseDown = true;
            }
            else
            {
                this.m_bMouseDown = false;
            }

            this.Refresh();
        }

        /// <summary>
        /// 鼠标松开事件处理
        /// </summary>
        /// <param name="sender">时间的源</param>
        /// <param name="e">参数</param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Only a left press and release on the caption or the box flips m_bSelected, which
            // draws the tick, and m_checkState follows it.
            if (m_bMouseDown && e.Button == MouseButtons.Left && (this.m_rectText.Contains(e.Location) || this.m_rectSelect.Contains(e.Location)))
            {
                // For example, an Unchecked box becomes Checked here, and a box set to
                // Indeterminate also becomes Checked, because m_bSelected was false.
                m_bSelected = !m_bSelected;
                m_checkState = m_bSelected ? CheckState.Checked : CheckState.Unchecked;
            }

            // The pressed flag is cleared on every release, whether or not it toggled, so the next
            // paint leaves the pressed colours.
            m_bMouseDown = false;
            this.Refresh();
        }

        /// <summary>
        /// 绘制文字(如果文字过长进行换行处理)
        /// </summary>
        /// <param name="e">参数</param>
        /// <param name="strText">文本内容</param>
        /// <param name="foreColor">文本的颜色</param>
        ///  /// <param name="bDraw">是否绘制</param>
        /// <returns>返回字符串的高度</returns>
        private int Drawtext(PaintEventArgs e, string strText, Color foreColor, bool bDraw)
        {
            // Returns the caption height in pixels as the sum of its line heights, and sets
            // m_nTextWidth as a side effect. OnPaint calls this twice: first only to measure, then
            // to draw.
            int nLine = 0;
            int lineHeight = 0;
            int height = 0;
            Font font = this.Font;
            SizeF size = TextRenderer.MeasureText(strText, font);

            string line = strText;
            string newLine = "";
            int j = 0;

            // Short captions stay on one line, centred on the control's width at m_rectText.Y, and
            // m_nTextWidth gets their real width. A caption exactly 120 pixels wide does not take
            // this branch.
            if (size.Width < this.m_nTextMaxWidth)
            {
                if (bDraw == true)
                {
                    e.Graphics.DrawString(line, font, new SolidBrush(foreColor), new Point(this.Width / 2 - (int)(size.Width) / 2, m_rectText.Y));
                }

                height = (int)size.Height;
                this.m_nTextWidth = (int)size.Width;
            }
            else
            {
                // Each pass grows newLine one character at a time until MeasureString reaches the
                // maximum width, then drops the character that crossed it. For example, if the
                // 15th character pushes the width to 122, j is 15 and Remove(14) keeps 14
                // characters.
                while (size.Width > this.m_nTextMaxWidth)
                {
                    // Measuring the empty newLine resets size below the limit so the inner loop
                    // starts building the next line.
                    size = e.Graphics.MeasureString(newLine, font);

                    while (size.Width < this.m_nTextMaxWidth)
                    {
                        newLine += strText[j].ToString();
                        size = e.Graphics.MeasureString(newLine, font);
                        j++;
                    }

                    newLine = newLine.Remove(j - 1);
                    size = e.Graphics.MeasureString(newLine, font);

                    if (bDraw == true)
                    {
                        // Wrapped lines stack downward from m_rectText.Y by the running height.
                        e.Graphics.DrawString(newLine, font, new SolidBrush(foreColor), new Point(this.Width / 2 - (int)(size.Width) / 2, m_rectText.Y + height));
                    }

                    lineHeight = (int)size.Height;

                    // The characters just emitted are removed from the front. The remainder is
                    // remeasured to decide whether another full line is needed.
                    strText = strText.Remove(0, newLine.Length);

                    size = e.Graphics.MeasureString(strText, font);
                    newLine = "";
                    j = 0;
                    nLine++;
                    height += lineHeight;
                }

                if (bDraw == true)
                {
                    // The leftover text becomes the last line, centred using the width measured at
                    // 704.
                    e.Graphics.DrawString(strText, font, new SolidBrush(foreColor), new Point(this.Width / 2 - (int)(size.Width) / 2, m_rectText.Y + height));
                }

                // The last line is counted at the height of the previous wrapped line rather than
                // measured separately.
                height += lineHeight;
                // A wrapped caption always reports the full 120-pixel width, so RectAboveText
                // centres a 120-wide text rectangle whatever the line lengths are.
                this.m_nTextWidth = this.m_nTextMaxWidth;
            }
            return height;
        }

        /// <summary>
        /// 鼠标移出事件
        /// </summary>
        /// <param name="sender">事件的源</param>
        /// <param name="e">参数</param>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            // Clearing both flags drops the hover and pressed colours. Because m_bMouseDown is now
            // false, a later release does not toggle the box.
            m_bMouseDown = false;
            m_bMouseMove = false;

            this.Refresh();
        }

        /// <summary>
        /// Starts as CheckState.Unchecked, the enum's zero value. It is changed only by SetCheck
        /// and by the toggle in OnMouseUp.
        /// </summary>
        private CheckState m_checkState;

        /// <summary>
        /// Returns the state that was there before. m_bSelected, which drives the tick drawing,
        /// follows the new state, and the control is repainted.
        /// </summary>
        public CheckState SetCheck(CheckState state)
        {
            // For example, SetCheck(Indeterminate) on an unchecked box returns Unchecked and
            // leaves m_bSelected false, so no tick is drawn, but GetCheckState then reports
            // Indeterminate.
            CheckState oldState = m_checkState;
            m_checkState = state;
            m_bSelected = state == CheckState.Checked;
            this.Invalidate();
            return oldState;
        }
        /// <summary>
        /// Reports the state last set by SetCheck or by a click toggle. After a click this is only
        /// ever Checked or Unchecked.
        /// </summary>
        public CheckState GetCheckState()
        {
            return m_checkState;
        }

        /// <summary>
        /// 清除资源
        /// </summary>
        ///  /// <param name="disposing">true 释放托管和非托管资源，false 只释放非托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization; the base class then releases the control itself.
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
            this.Name = "DorderixCheckBox";
            this.Size = new Size(126, 87);
            this.Load += new System.EventHandler(this.OnLoad);
            this.Click += new System.EventHandler(this.OnClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);
        }
    }
}
