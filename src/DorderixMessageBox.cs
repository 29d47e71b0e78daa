/*
 * Implements a custom message box that callers either show modally or let close itself as a timed
 * tooltip. A caller first stores the body text, caption, button set, optional image and checkbox
 * label with a SetMessageBox overload, then shows the form. Each paint measures the text, wraps it
 * to a 300-pixel column, resizes the form to fit, draws the text and image, and positions the
 * buttons for the chosen set. Each of the three buttons maps the current button set to a
 * DorderixDialogResult and closes the form, and the caller then reads that result and the checkbox
 * state. ShowWarningMessageBox wraps this as one blocking call, while ShowToolTipMessageBox shows
 * the box non-modally and closes it from a polling timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;


namespace updateSoldemex
{
    /// <summary>
    /// The form depends on BaseLoginForm for borderWidth, which every vertical position below is
    /// offset by, and for the IsMessageBox and ReSizable settings.
    /// </summary>
    public class DorderixMessageBox : BaseLoginForm
    {
        /// <summary>
        /// The selected button set drives the button layout in AddButton, the height rule in
        /// OnPaint, the result mapping in all three click handlers, and whether OnTimerTick may
        /// close the form. SetMessageBox overloads that omit it keep the earlier value.
        /// </summary>
        private DorderixMessageBoxButtons m_dorderixMessagebutton;
        /// <summary>
        /// The caption is copied into the form's Text on each paint.
        /// </summary>
        private string m_strCaption = "";
        /// <summary>
        /// Drawtext measures and draws this body text, and wraps it when it is 300 pixels or wider.
        /// </summary>
        private string m_strContentText = "";
        /// <summary>
        /// A non-empty checkbox label adds 20 pixels to the height in OnPaint. For OK and OKCancel
        /// it is also the only thing that adds the checkbox.
        /// </summary>
        private string m_strCheckBoxText = "";
        /// <summary>
        /// This optional image is drawn at 32×32 to the left of the text. When it is null, nothing
        /// is drawn.
        /// </summary>
        private Image m_MessageBoxImage = null;
        /// <summary>
        /// This is the wrap width in pixels, as reported by MeasureString. Text measured at or
        /// above it is broken into lines, and m_nTextWidth is then reported as exactly this value.
        /// </summary>
        private int m_nTextMaxWidth = 300;

        /// <summary>
        /// This button is handled by OnConfirmClick. It is the left button in two-button and Cover
        /// layouts, the centre one in RetrySkipCancelCheckBox, and the only one for OK.
        /// </summary>
        private DorderixButton messageButtonOKOrYesOrRetry = new DorderixButton();
        /// <summary>
        /// This button is handled by OnCancerClick. It is the right button in two-button layouts
        /// and the centre one in the Cover layouts, where it offers Retain or Combine.
        /// </summary>
        private DorderixButton messageButtonCancelOrNo = new DorderixButton();
        /// <summary>
        /// This button is handled by OnAbortClick. Only the Cover layouts and
        /// RetrySkipCancelCheckBox add it, always as Skip.
        /// </summary>
        private DorderixButton messageButtonAbort = new DorderixButton();
        /// <summary>
        /// The checkbox is placed near the lower-left corner, and callers read its state through
        /// GetCheckBoxResult.
        /// </summary>
        private CheckBox checkBox = new CheckBox();
        /// <summary>
        /// OnPaint stores the text block's height here from Drawtext's return value. It is used for
        /// the form height, the button row's y position and the image's vertical centre.
        /// </summary>
        private int m_nTextHeight = 0;
        /// <summary>
        /// Drawtext sets this width: the measured width for one line, or m_nTextMaxWidth when the
        /// text wraps. OnPaint reads it for the form width and the image position.
        /// </summary>
        private int m_nTextWidth = 0;
        /// <summary>
        /// This is true only after OnConfirmClick; the other two handlers set it false.
        /// </summary>
        private bool m_bResult = false;
        /// <summary>
        /// GetMessageBoxResult returns this value. It starts as Cancel, so a box closed without
        /// pressing any of the three buttons reports Cancel.
        /// </summary>
        private DorderixDialogResult m_dorderixDialogRet = DorderixDialogResult.Cancel;
        private bool m_bAutoHide = false;
        /// <summary>
        /// This is the reference point for the tooltip timeout, reset each time the tooltip is
        /// shown.
        /// </summary>
        private DateTime m_startTime = DateTime.Now;
        /// <summary>
        /// Each ShowToolTipMessageBox call creates this timer, and OnTimerTick is polled on every
        /// 50 ms tick.
        /// </summary>
        private System.Windows.Forms.Timer m_showTimer = null;
        /// <summary>
        /// Tooltip timeout in seconds, compared against the elapsed time in OnTimerTick.
        /// </summary>
        private double second = 1;
        /// <summary>
        /// Dispose releases this container when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Builds the shared controls once. AddButton later sets their text, names, sizes and
        /// positions, so the constructor only fixes styling and wires each button to its click
        /// handler.
        /// </summary>
        public DorderixMessageBox()
        {
            InitializeComponent();
            // This is only a starting size; OnPaint replaces it with one fitted to the text on the
            // first paint.
            this.Size = new Size(348, 153);
            IsMessageBox = true;
            ShowIcon = false;

            //确认钮
            messageButtonOKOrYesOrRetry.BackColor = SystemColors.ButtonHighlight;
            // The confirm button gets a filled style, with separate border, fill and text colours
            // for its normal, pressed and hovered states.
            messageButtonOKOrYesOrRetry.BorderBackColor = Color.FromArgb(31, 111, 190);
            messageButtonOKOrYesOrRetry.BorderMouseDownBackColor = Color.FromArgb(38, 98, 169);
            messageButtonOKOrYesOrRetry.BorderMouseOverBackColor = Color.FromArgb(41, 139, 214);
            messageButtonOKOrYesOrRetry.ButtonBackColor = Color.FromArgb(31, 111, 190);
            messageButtonOKOrYesOrRetry.ButtonMouseDownBackColor = Color.FromArgb(38, 98, 169);
            messageButtonOKOrYesOrRetry.ButtonMouseOverBackColor = Color.FromArgb(41, 139, 214);
            messageButtonOKOrYesOrRetry.Font = new System.Drawing.Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            messageButtonOKOrYesOrRetry.ForBackColor = Color.White;
            messageButtonOKOrYesOrRetry.ForMouseDownBackColor = Color.White;
            messageButtonOKOrYesOrRetry.ForMouseOverBackColor = Color.White;
            messageButtonOKOrYesOrRetry.Radius = 2;
            messageButtonOKOrYesOrRetry.HasBorder = true;
            messageButtonOKOrYesOrRetry.IsRoundRect = true;
            messageButtonOKOrYesOrRetry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            // Each handler is wired only once. AddButton changes only the label and placement, so
            // a button keeps its handler whichever set it is showing.
            messageButtonOKOrYesOrRetry.Click += new System.EventHandler(OnConfirmClick);

            //取消钮
            messageButtonCancelOrNo.BackColor = SystemColors.ButtonHighlight;
            messageButtonCancelOrNo.BorderBackColor = Color.FromArgb(31, 111, 190);
            messageButtonCancelOrNo.BorderMouseDownBackColor = Color.FromArgb(31, 111, 190);
            messageButtonCancelOrNo.BorderMouseOverBackColor = Color.FromArgb(184, 209, 234);
            // Unlike the filled confirm and skip buttons, this button has a white fill with a
            // coloured border and coloured text.
            messageButtonCancelOrNo.ButtonBackColor = Color.White;
            messageButtonCancelOrNo.ButtonbackImage = null;
            messageButtonCancelOrNo.ButtonImagePosition = new System.Drawing.Point(0, 0);
            messageButtonCancelOrNo.ButtonImageSize = new System.Drawing.Size(25, 25);
            messageButtonCancelOrNo.ButtonMouseDownBackColor = Color.FromArgb(31, 111, 190);
            messageButtonCancelOrNo.ButtonMouseDownImage = null;
            messageButtonCancelOrNo.ButtonMouseOverBackColor = Color.FromArgb(184, 209, 234);
            messageButtonCancelOrNo.ButtonMouseOverImage = null;
            messageButtonCancelOrNo.Font = new System.Drawing.Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            messageButtonCancelOrNo.ForBackColor = Color.FromArgb(84, 140, 223);
            messageButtonCancelOrNo.ForMouseDownBackColor = Color.White;
            messageButtonCancelOrNo.ForMouseOverBackColor = Color.FromArgb(84, 140, 223);
            messageButtonCancelOrNo.Radius = 2;
            messageButtonCancelOrNo.HasBorder = true;
            messageButtonCancelOrNo.IsRoundRect = true;
            messageButtonCancelOrNo.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            messageButtonCancelOrNo.Click += new System.EventHandler(OnCancerClick);

            //跳过钮
            messageButtonAbort.BackColor = SystemColors.ButtonHighlight;
            messageButtonAbort.BorderBackColor = Color.FromArgb(31, 111, 190);
            messageButtonAbort.BorderMouseDownBackColor = Color.FromArgb(38, 98, 169);
            messageButtonAbort.BorderMouseOverBackColor = Color.FromArgb(41, 139, 214);
            messageButtonAbort.ButtonBackColor = Color.FromArgb(31, 111, 190);
            messageButtonAbort.ButtonMouseDownBackColor = Color.FromArgb(38, 98, 169);
            messageButtonAbort.ButtonMouseOverBackColor = Color.FromArgb(41, 139, 214);
            messageButtonAbort.Font = new System.Drawing.Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            messageButtonAbort.ForBackColor = Color.White;
            messageButtonAbort.ForMouseDownBackColor = Color.White;
            messageButtonAbort.ForMouseOverBackColor = Color.White;
            messageButtonAbort.Radius = 2;
            messageButtonAbort.HasBorder = true;
            messageButtonAbort.IsRoundRect = true;
            messageButtonAbort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            messageButtonAbort.Click += new System.EventHandler(OnAbortClick);

            // AutoSize is off, so the fixed 144×21 size set in AddButton determines the checkbox
            // size.
            checkBox.AutoSize = false;
            checkBox.BackColor = Color.White;
            checkBox.FlatStyle = FlatStyle.Flat;
            checkBox.Font = new System.Drawing.Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            checkBox.ForeColor = Color.FromArgb(75, 75, 75);
            checkBox.TabIndex = 10;
            checkBox.UseVisualStyleBackColor = false;
            checkBox.CheckedChanged += new System.EventHandler(OnCheckedChanged);

        }

        /// <summary>
        /// A change of check state is not acted on here; callers read the state through
        /// GetCheckBoxResult once the box has closed.
        /// </summary>
        public void OnCheckedChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Maps the first button to a result by button set: OK for OKCancel and any set without its
        /// own branch, Yes for the Yes/No sets, Retry for RetryCancel and RetrySkipCancelCheckBox,
        /// and Cover for all four Cover sets. It then closes the form, which returns control from
        /// ShowDialog in ShowWarningMessageBox.
        /// </summary>
        public void OnConfirmClick(object sender, EventArgs e)
        {
            if (m_dorderixMessagebutton == DorderixMessageBoxButtons.OKCancel)
            {
                m_dorderixDialogRet = DorderixDialogResult.OK;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.YesNo)
            {
                m_dorderixDialogRet = DorderixDialogResult.Yes;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.RetryCancel)
            {
                m_dorderixDialogRet = DorderixDialogResult.Retry;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverRetainSkip)
            {
                m_dorderixDialogRet = DorderixDialogResult.Cover;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverCombineSkip)
            {
                m_dorderixDialogRet = DorderixDialogResult.Cover;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverCombineSkipCheckBox)
            {
                m_dorderixDialogRet = DorderixDialogResult.Cover;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverRetainSkipCheckBox)
            {
                m_dorderixDialogRet = DorderixDialogResult.Cover;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.RetrySkipCancelCheckBox)
            {
                m_dorderixDialogRet = DorderixDialogResult.Retry;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.YesNoCheckBox)
            {
                m_dorderixDialogRet = DorderixDialogResult.Yes;
            }
            else
            {
                m_dorderixDialogRet = DorderixDialogResult.OK;
            }
            // This flag is set only on the confirm path.
            m_bResult = true;
            this.Close();
        }

        /// <summary>
        /// Maps the second button to a result: Cancel for OKCancel, RetryCancel,
        /// RetrySkipCancelCheckBox and unlisted sets; No for the Yes/No sets; Retain for the
        /// CoverRetain sets; Combine for the CoverCombine sets. It then closes the form.
        /// </summary>
        public void OnCancerClick(object sender, EventArgs e)
        {
            if (m_dorderixMessagebutton == DorderixMessageBoxButtons.OKCancel)
            {
                m_dorderixDialogRet = DorderixDialogResult.Cancel;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.YesNo)
            {
                m_dorderixDialogRet = DorderixDialogResult.No;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.RetryCancel)
            {
                m_dorderixDialogRet = DorderixDialogResult.Cancel;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverRetainSkip)
            {
                m_dorderixDialogRet = DorderixDialogResult.Retain;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverCombineSkip)
            {
                m_dorderixDialogRet = DorderixDialogResult.Combine;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverCombineSkipCheckBox)
            {
                m_dorderixDialogRet = DorderixDialogResult.Combine;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverRetainSkipCheckBox)
            {
                m_dorderixDialogRet = DorderixDialogResult.Retain;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.RetrySkipCancelCheckBox)
            {
                m_dorderixDialogRet = DorderixDialogResult.Cancel;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.YesNoCheckBox)
            {
                m_dorderixDialogRet = DorderixDialogResult.No;
            }
            else
            {
                m_dorderixDialogRet = DorderixDialogResult.Cancel;
            }
            m_bResult = false;
            this.Close();
        }

        /// <summary>
        /// Maps the third button to a result: Skip for the four Cover sets and
        /// RetrySkipCancelCheckBox, and Abort for AbortRetryIgnore and any other set. It then
        /// closes the form.
        /// </summary>
        public void OnAbortClick(object sender, EventArgs e)
        {
            if (m_dorderixMessagebutton == DorderixMessageBoxButtons.AbortRetryIgnore)
            {
                m_dorderixDialogRet = DorderixDialogResult.Abort;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverRetainSkip)
            {
                m_dorderixDialogRet = DorderixDialogResult.Skip;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverCombineSkip)
            {
                m_dorderixDialogRet = DorderixDialogResult.Skip;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverCombineSkipCheckBox)
            {
                m_dorderixDialogRet = DorderixDialogResult.Skip;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.CoverRetainSkipCheckBox)
            {
                m_dorderixDialogRet = DorderixDialogResult.Skip;
            }
            else if (m_dorderixMessagebutton == DorderixMessageBoxButtons.RetrySkipCancelCheckBox)
            {
                m_dorderixDialogRet = DorderixDialogResult.Skip;
            }
            else
            {
                m_dorderixDialogRet = DorderixDialogResult.Abort;
            }
            m_bResult = false;
            this.Close();
        }

        /// <summary>
        /// Returns the last stored result. It is meaningful once the form has closed, and it is
        /// Cancel if no button was pressed.
        /// </summary>
        public DorderixDialogResult GetMessageBoxResult()
        {
            return m_dorderixDialogRet;
        }
        /// <summary>
        /// Reads the checkbox control directly rather than a saved copy, so the value reflects the
        /// state at the moment of the call. ShowWarningMessageBox does not return it, so only
        /// callers that create and show the box themselves can use it.
        /// </summary>
        public bool GetCheckBoxResult()
        {
            return checkBox.Checked;
        }
        /// <summary>
        /// Each SetMessageBox overload only stores fields and always returns 0. Nothing is drawn
        /// until the next paint, so call one before showing the form. This overload changes only
        /// the body text.
        /// </summary>
        public int SetMessageBox(string strText)
        {
            m_strContentText = strText;           
            return 0;
        }

        /// <summary>
        /// Stores the body text and caption; the button set, image and checkbox label keep their
        /// earlier values.
        /// </summary>
        public int SetMessageBox(string strText,string caption)
        {
            m_strContentText = strText;

            m_strCaption = caption;
            return 0;
        }

        /// <summary>
        /// Also stores the button set. Both ShowWarningMessageBox and the tooltip helpers use this
        /// overload.
        /// </summary>
        public int SetMessageBox(string strText, string caption,DorderixMessageBoxButtons buttons)
        {
            m_strContentText = strText;
            m_strCaption = caption;
            m_dorderixMessagebutton = buttons;
            return 0;
        }

        /// <summary>
        /// Also stores the image; the checkbox label is left as it was.
        /// </summary>
        public int SetMessageBox(string strText, string caption, DorderixMessageBoxButtons buttons, Image image)
        {
            m_strContentText = strText;
            m_MessageBoxImage = image;
            m_strCaption = caption;
            m_dorderixMessagebutton = buttons;

            return 0;
        }

        /// <summary>
        /// This is the only overload that sets the checkbox label. An empty label with OK or
        /// OKCancel means no checkbox, while the CheckBox sets add one regardless.
        /// </summary>
        public int SetMessageBox(string strText, string caption, string checkBoxText,DorderixMessageBoxButtons buttons, Image image)
        {
            m_strContentText = strText;
            m_strCheckBoxText = checkBoxText;
            m_MessageBoxImage = image;
            m_strCaption = caption;
            m_dorderixMessagebutton = buttons;

            return 0;
        }

        /// <summary>
        /// Lays out and draws the whole box on every paint. Drawtext runs twice: first without
        /// drawing, to learn the text's height and width so the form can be resized, then again to
        /// draw, with x positions based on the new this.Width. Buttons come last because they use
        /// both the new size and the text height.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // This is the measure-only pass. Its x positions use the old width, but nothing is
            // drawn.
            m_nTextHeight = Drawtext(e, m_strContentText, false);

            // The width is 97 pixels, plus the text width, plus 30, but never under 320. Wrapped
            // text gives 97 + 300 + 30 = 427; a 100-pixel line gives 227, so 320 is used instead.
            int nWidth = 97 + m_nTextWidth + 30 > 320 ? 97 + m_nTextWidth + 30 : 320;
            int nHeight = 0;
            // The height uses the same offsets as AddButton: borderWidth + 25 to the text top,
            // then the text, 30 down to the button row, 25 for the buttons and 20 below. With a
            // text height of 40 that is borderWidth + 140. A checkbox label adds 20 more and is
            // tested before ToolTip, so it takes precedence.
            if(!string.IsNullOrEmpty(m_strCheckBoxText))
            {
                nHeight = borderWidth + 25  + m_nTextHeight + 30 + 25 + 20 + 20;
            }
            else if(m_dorderixMessagebutton == DorderixMessageBoxButtons.ToolTip)
            {
                // A tooltip has no buttons, so it gets 40 pixels on each side of the text and 40
                // below it, with no 320 minimum. A 100-pixel line gives width 180, and a text
                // height of 40 gives borderWidth + 105.
                nWidth = 40 + m_nTextWidth + 40;
                nHeight = borderWidth + 25 + m_nTextHeight + 40;
            }
            else
            {
                nHeight = borderWidth + 25 + m_nTextHeight + 30 + 25 + 20;
            }
            this.Size = new Size(nWidth, nHeight);
            // The caption is reapplied on each paint, so a later SetMessageBox call shows on the
            // next repaint.
            Text = m_strCaption;


            // This is the drawing pass, now using the width just set.
            Drawtext(e, m_strContentText, true);

            // The 32×32 image sits with its right edge 20 pixels left of where wrapped text
            // starts, and y = borderWidth + 25 + textHeight/2 - 16 centres it vertically on the
            // text. With width 427 and text width 300, x = 213 - 150 + 15 - 52 = 26, so the image
            // spans 26 to 58 while the text begins at 78.
            if (m_MessageBoxImage != null)
            {
                e.Graphics.DrawImage(m_MessageBoxImage, new Rectangle(this.Width / 2 - m_nTextWidth / 2 + 15 - 32 - 20,
                                                     borderWidth + 25 + m_nTextHeight / 2-16 , 32, 32));
            }
            // Buttons are laid out on every paint, and AddButton sets their label, size and
            // position afresh each time.
            AddButton(m_dorderixMessagebutton);
        }



        /// <summary>
        /// Names, labels, sizes and positions the shared controls for the given set, then adds them
        /// to the form. Every button is 80×25 and sits at y = borderWidth + 25 + textHeight + 30,
        /// which matches the height formula in OnPaint. Labels are looked up by key through
        /// LanguageResx.
        /// </summary>
        private void AddButton(DorderixMessageBoxButtons buttons)
        {
            if (buttons == DorderixMessageBoxButtons.OK)
            {
                messageButtonOKOrYesOrRetry.Name = "dorderixBtnOK";
                messageButtonOKOrYesOrRetry.ForText = LanguageResx.GetLanResx("okHmb");
                messageButtonOKOrYesOrRetry.Size = new Size(80, 25);
                // A single button is centred: with width 320 it starts at 160 - 40 = 120.
                messageButtonOKOrYesOrRetry.Location = new Point(this.Width / 2 - messageButtonOKOrYesOrRetry.Width / 2,
                                                                 borderWidth + 25 + m_nTextHeight + 30
                                                                 );
                messageButtonOKOrYesOrRetry.ForTextPosition = new Point(25, 4);
                this.Controls.Add(messageButtonOKOrYesOrRetry);

                // OK and OKCancel add the checkbox only when a label was given, whereas the
                // CheckBox sets below always add it.
                if (!string.IsNullOrEmpty(m_strCheckBoxText))
                {
                    checkBox.Text = m_strCheckBoxText;
                    checkBox.Name = "checkBox";
                    checkBox.Size = new Size(144, 21);
                    // The checkbox sits 25 pixels above the bottom edge. When OnPaint has added
                    // the extra 20 pixels for a checkbox label, this puts it 15 pixels below the
                    // button row.
                    checkBox.Location = new Point(20, this.Height - 25);
                    this.Controls.Add(checkBox);
                }
            }
            else if (buttons == DorderixMessageBoxButtons.OKCancel)
            {
                messageButtonOKOrYesOrRetry.ForText = LanguageResx.GetLanResx("okHmb");
                messageButtonOKOrYesOrRetry.Name = "BtnOK";
                messageButtonOKOrYesOrRetry.Size = new Size(80, 25);
                // Two buttons sit 5 pixels either side of the centre line, 10 pixels apart. With
                // width 320 the first spans 75 to 155 and the second 165 to 245.
                messageButtonOKOrYesOrRetry.Location = new Point(this.Width / 2 - messageButtonOKOrYesOrRetry.Width - 5,
                                                                 borderWidth + 25 + m_nTextHeight + 30
                                                                 );
                messageButtonOKOrYesOrRetry.ForTextPosition = new Point(25, 4);
                this.Controls.Add(messageButtonOKOrYesOrRetry);

                messageButtonCancelOrNo.ForText = LanguageResx.GetLanResx("cancelHmb");
                messageButtonCancelOrNo.Name = "BtnCancel";
                messageButtonCancelOrNo.Size = new Size(80, 25);
                messageButtonCancelOrNo.Location = new Point(this.Width / 2 + 5,
                                                             borderWidth + 25 + m_nTextHeight + 30
                                                            );
                messageButtonCancelOrNo.ForTextPosition = new Point(25, 4);
                this.Controls.Add(messageButtonCancelOrNo);

                if (!string.IsNullOrEmpty(m_strCheckBoxText))
                {
                    checkBox.Text = m_strCheckBoxText;
                    checkBox.Name = "checkBox";
                    checkBox.Size = new Size(144, 21);
                    checkBox.Location = new Point(20, this.Height - 25);
                    this.Controls.Add(checkBox);
                }
            }
            else if (buttons == DorderixMessageBoxButtons.RetryCancel)
            {
                messageButtonOKOrYesOrRetry.ForText = LanguageResx.GetLanResx("retryHmb");
                messageButtonOKOrYesOrRetry.Name = "BtnRetry";
                messageButtonOKOrYesOrRetry.Size = new Size(80, 25);
                messageButtonOKOrYesOrRetry.Location = new Point(this.Width / 2 - messageButtonOKOrYesOrRetry.Width - 5,
                                                                 borderWidth + 25 + m_nTextHeight + 30
                                                                 );
                messageButtonOKOrYesOrRetry.ForTextPosition = new Point(25, 4);
                this.Controls.Add(messageButtonOKOrYesOrRetry);

                messageButtonCancelOrNo.ForText = LanguageResx.GetLanResx("cancelHmb");
                messageButtonCancelOrNo.Name = "BtnCancel";
                messageButtonCancelOrNo.Size = new Size(80, 25);
                messageButtonCancelOrNo.Location = new Point(this.Width / 2 + 5,
                                                                 borderWidth + 25 + m_nTextHeight + 30
                                                                 );
                messageButtonCancelOrNo.ForTextPosition = new Point(25, 4);
                this.Controls.Add(messageButtonCancelOrNo);
            }
            else if (buttons == DorderixMessageBoxButtons.YesNo)
            {
                messageButtonOKOrYesOrRetry.ForText = LanguageResx.GetLanResx("yesHmb");
                messageButtonOKOrYesOrRetry.Name = "BtnYes";
                messageButtonOKOrYesOrRetry.Size = new Size(80, 25);
                messageButtonOKOrYesOrRetry.Location = new Point(this.Width / 2 - messageButtonOKOrYesOrRetry.Width - 5,
                                                                 borderWidth + 25 + m_nTextHeight + 30
                                                                 );
                // The Yes/No labels use a text offset of 30, rather than the 25 used for OK,
                // Cancel and Retry.
                messageButtonOKOrYesOrRetry.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonOKOrYesOrRetry);

                messageButtonCancelOrNo.ForText = LanguageResx.GetLanResx("noHmb");
                messageButtonCancelOrNo.Name = "BtnNo";
                messageButtonCancelOrNo.Size = new Size(80, 25);
                messageButtonCancelOrNo.Location = new Point(this.Width / 2 + 5,
                                                                 borderWidth + 25 + m_nTextHeight + 30
                                                                 );
                messageButtonCancelOrNo.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonCancelOrNo);
            }
            else if (buttons == DorderixMessageBoxButtons.YesNoCheckBox)
            {
                messageButtonOKOrYesOrRetry.ForText = LanguageResx.GetLanResx("yesHmb");
                messageButtonOKOrYesOrRetry.Name = "BtnYes";
                messageButtonOKOrYesOrRetry.Size = new Size(80, 25);
                messageButtonOKOrYesOrRetry.Location = new Point(this.Width / 2 - messageButtonOKOrYesOrRetry.Width - 5,
                                                                 borderWidth + 25 + m_nTextHeight + 30
                                                                 );
                messageButtonOKOrYesOrRetry.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonOKOrYesOrRetry);

                messageButtonCancelOrNo.ForText = LanguageResx.GetLanResx("noHmb");
                messageButtonCancelOrNo.Name = "BtnNo";
                messageButtonCancelOrNo.Size = new Size(80, 25);
                messageButtonCancelOrNo.Location = new Point(this.Width / 2 + 5,
                                                                 borderWidth + 25 + m_nTextHeight + 30
                                                                 );
                messageButtonCancelOrNo.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonCancelOrNo);

                // The CheckBox sets add the checkbox even when the stored label is empty.
                checkBox.Text = m_strCheckBoxText;
                checkBox.Name = "checkBox";
                checkBox.Size = new Size(144, 21);
                checkBox.Location = new Point(20, this.Height - 25);
                this.Controls.Add(checkBox);
            }
            else if(buttons == DorderixMessageBoxButtons.CoverRetainSkip)
            {
                // In the Cover sets the second button is the centre one and is placed first,
                // because the left and right buttons take their positions from its Location. With
                // width 320 the centre button spans 120 to 200, Cover starts at 120 - 85 = 35, and
                // Skip starts at 205.
                messageButtonCancelOrNo.ForText = LanguageResx.GetLanResx("reserveHmb");
                messageButtonCancelOrNo.Name = "BtnRetain";
                messageButtonCancelOrNo.Size = new Size(80, 25);
                messageButtonCancelOrNo.Location = new Point(this.Width / 2 - messageButtonCancelOrNo.Width /2, 
                                                             borderWidth + 25 + m_nTextHeight + 30
                                                            );
                messageButtonCancelOrNo.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonCancelOrNo);

                // The first button becomes Cover, so clicking the left button reports Cover
                // through OnConfirmClick.
                messageButtonOKOrYesOrRetry.ForText = LanguageResx.GetLanResx("overwriteHmb");
                messageButtonOKOrYesOrRetry.Name = "BtnCover";
                messageButtonOKOrYesOrRetry.Size = new Size(80, 25);
                messageButtonOKOrYesOrRetry.Location = new Point(messageButtonCancelOrNo.Location.X - messageButtonOKOrYesOrRetry.Width - 5,
                                                                 borderWidth + 25 + m_nTextHeight + 30
                                                                 );
                messageButtonOKOrYesOrRetry.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonOKOrYesOrRetry);

                // The third button becomes Skip, which is reported through OnAbortClick.
                messageButtonAbort.ForText = LanguageResx.GetLanResx("skipHmb");
                messageButtonAbort.Name = "BtnSkip";
                messageButtonAbort.Size = new Size(80, 25);
                messageButtonAbort.Location = new Point(messageButtonCancelOrNo.Location.X + messageButtonCancelOrNo.Width + 5,
                                                        borderWidth + 25 + m_nTextHeight + 30
                                                       );
                messageButtonAbort.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonAbort);
            }
            else if(buttons == DorderixMessageBoxButtons.CoverCombineSkip)
            {
                // This uses the same three-button layout as CoverRetainSkip, but the centre button
                // shows the mergeHmb text and reports Combine.
                messageButtonCancelOrNo.ForText = LanguageResx.GetLanResx("mergeHmb");
                messageButtonCancelOrNo.Name = "BtnCombine";
                messageButtonCancelOrNo.Size = new Size(80, 25);
                messageButtonCancelOrNo.Location = new Point(this.Width / 2 - messageButtonCancelOrNo.Width / 2,
                                                          borderWidth + 25 + m_nTextHeight + 30
                                                         );
                messageButtonCancelOrNo.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonCancelOrNo);

                messageButtonOKOrYesOrRetry.ForText = LanguageResx.GetLanResx("overwriteHmb");
                messageButtonOKOrYesOrRetry.Name = "BtnCover";
                messageButtonOKOrYesOrRetry.Size = new Size(80, 25);
                messageButtonOKOrYesOrRetry.Location = new Point(messageButtonCancelOrNo.Location.X - messageButtonOKOrYesOrRetry.Width - 5,
                                                              borderWidth + 25 + m_nTextHeight + 30
                                                            );
                messageButtonOKOrYesOrRetry.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonOKOrYesOrRetry);

                messageButtonAbort.ForText = LanguageResx.GetLanResx("skipHmb");
                messageButtonAbort.Name = "BtnSkip";
                messageButtonAbort.Size = new Size(80, 25);
                messageButtonAbort.Location = new Point(messageButtonCancelOrNo.Location.X + messageButtonCancelOrNo.Width + 5,
                                                        borderWidth + 25 + m_nTextHeight + 30
                                                       );
                messageButtonAbort.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonAbort);
            }
            else if(buttons == DorderixMessageBoxButtons.CoverRetainSkipCheckBox)
            {
                // This uses the same layout as CoverRetainSkip, with the checkbox added.
                messageButtonCancelOrNo.ForText = LanguageResx.GetLanResx("reserveHmb");
                messageButtonCancelOrNo.Name = "BtnRetain";
                messageButtonCancelOrNo.Size = new Size(80, 25);
                messageButtonCancelOrNo.Location = new Point(this.Width / 2 - messageButtonCancelOrNo.Width / 2,
                                                            borderWidth + 25 + m_nTextHeight + 30
                                                           );
                messageButtonCancelOrNo.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonCancelOrNo);

                messageButtonOKOrYesOrRetry.ForText = LanguageResx.GetLanResx("overwriteHmb");
                messageButtonOKOrYesOrRetry.Name = "BtnCover";
                messageButtonOKOrYesOrRetry.Size = new Size(80, 25);
                messageButtonOKOrYesOrRetry.Location = new Point(messageButtonCancelOrNo.Location.X - messageButtonOKOrYesOrRetry.Width - 5,
                                                              borderWidth + 25 + m_nTextHeight + 30
                                                              );
                messageButtonOKOrYesOrRetry.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonOKOrYesOrRetry);

                messageButtonAbort.ForText = LanguageResx.GetLanResx("skipHmb");
                messageButtonAbort.Name = "BtnSkip";
                messageButtonAbort.Size = new Size(80, 25);
                messageButtonAbort.Location = new Point(messageButtonCancelOrNo.Location.X + messageButtonCancelOrNo.Width + 5,
                                                        borderWidth + 25 + m_nTextHeight + 30
                                                       );
                messageButtonAbort.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonAbort);

                checkBox.Text = m_strCheckBoxText;
                checkBox.Name = "checkBox";
                checkBox.Size = new Size(144, 21);
                checkBox.Location = new Point(20, this.Height - 25);
                this.Controls.Add(checkBox);
            }
            else if(buttons == DorderixMessageBoxButtons.CoverCombineSkipCheckBox)
            {
                // This uses the same layout as CoverCombineSkip, with the checkbox added.
                messageButtonCancelOrNo.ForText = LanguageResx.GetLanResx("mergeHmb");
                messageButtonCancelOrNo.Name = "BtnCombine";
                messageButtonCancelOrNo.Size = new Size(80, 25);
                messageButtonCancelOrNo.Location = new Point(this.Width / 2 - messageButtonCancelOrNo.Width / 2,
                                                               borderWidth + 25 + m_nTextHeight + 30
                                                            );
                messageButtonCancelOrNo.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonCancelOrNo);

                messageButtonOKOrYesOrRetry.ForText = LanguageResx.GetLanResx("overwriteHmb");
                messageButtonOKOrYesOrRetry.Name = "BtnCover";
                messageButtonOKOrYesOrRetry.Size = new Size(80, 25);
                messageButtonOKOrYesOrRetry.Location = new Point(messageButtonCancelOrNo.Location.X - messageButtonOKOrYesOrRetry.Width - 5,
                                                               borderWidth + 25 + m_nTextHeight + 30
                                                                 );
                messageButtonOKOrYesOrRetry.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonOKOrYesOrRetry);

                messageButtonAbort.ForText = LanguageResx.GetLanResx("skipHmb");
                messageButtonAbort.Name = "BtnSkip";
                messageButtonAbort.Size = new Size(80, 25);
                messageButtonAbort.Location = new Point(messageButtonCancelOrNo.Location.X + messageButtonCancelOrNo.Width + 5,
                                                        borderWidth + 25 + m_nTextHeight + 30
                                                        );
                messageButtonAbort.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonAbort);

                checkBox.Text = m_strCheckBoxText;
                checkBox.Name = "checkBox";
                checkBox.Size = new Size(144, 21);
                // Here the checkbox is 28 pixels above the bottom edge instead of 25.
                checkBox.Location = new Point(20, this.Height - 28);
                this.Controls.Add(checkBox);
            }
            else if(buttons == DorderixMessageBoxButtons.RetrySkipCancelCheckBox)
            {
                // Here the first button is centred as Retry, Skip goes to its left and Cancel to
                // its right. The left button therefore reports Skip and the right one Cancel.
                messageButtonOKOrYesOrRetry.ForText = LanguageResx.GetLanResx("retryHmb");
                messageButtonOKOrYesOrRetry.Name = "BtnRetry";
                messageButtonOKOrYesOrRetry.Size = new Size(80, 25);
                messageButtonOKOrYesOrRetry.Location = new Point(this.Width / 2 - messageButtonOKOrYesOrRetry.Width / 2,
                                                                 borderWidth + 25 + m_nTextHeight + 30
                                                                 );
                messageButtonOKOrYesOrRetry.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonOKOrYesOrRetry);

                messageButtonAbort.ForText = LanguageResx.GetLanResx("skipHmb");
                messageButtonAbort.Name = "BtnSkip";
                messageButtonAbort.Size = new Size(80, 25);
                messageButtonAbort.Location = new Point(messageButtonOKOrYesOrRetry.Location.X - messageButtonAbort.Width - 5,
                                                        borderWidth + 25 + m_nTextHeight + 30
                                                       );
                messageButtonAbort.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonAbort);

                messageButtonCancelOrNo.ForText = LanguageResx.GetLanResx("cancelHmb");
                messageButtonCancelOrNo.Name = "BtnCancel";
                messageButtonCancelOrNo.Size = new Size(80, 25);
                messageButtonCancelOrNo.Location = new Point(messageButtonOKOrYesOrRetry.Location.X + messageButtonOKOrYesOrRetry.Width + 5,
                                                               borderWidth + 25 + m_nTextHeight + 30
                                                            );
                messageButtonCancelOrNo.ForTextPosition = new Point(30, 4);
                this.Controls.Add(messageButtonCancelOrNo);

                checkBox.Text = m_strCheckBoxText;
                checkBox.Name = "checkBox";
                checkBox.Size = new Size(144, 21);
                checkBox.Location = new Point(20, this.Height - 25);
                this.Controls.Add(checkBox);
            }
            else if (buttons == DorderixMessageBoxButtons.ToolTip)
            {
                // A tooltip adds no controls; OnTimerTick closes it.
                ;
            }
        }


        /// <summary>
        /// Measures the body text, and draws it when bDraw is true, returning the text block's
        /// height in pixels and setting m_nTextWidth as a side effect. Text narrower than
        /// m_nTextMaxWidth stays on one line; anything else is broken greedily into lines that fit.
        /// OnPaint calls it once to measure and once to draw, so both passes must take the same
        /// path for the computed size to match what is drawn.
        /// </summary>
        private int Drawtext(PaintEventArgs e, string strText, bool bDraw)
        {
            int nLineHeight = 0;
            int nInterval = 0;
            // The same font is used to measure and to draw, so the measured widths hold when
            // drawing.
            Font titleFont = new Font("微软雅黑", 9F);
            SizeF size = e.Graphics.MeasureString(strText, titleFont);
            int nBlankKey = 0;
            string strNewLine = "";
            int nNewLineNum = 0;

            // The test uses strict <, so text measuring exactly 300 pixels is wrapped.
            if (size.Width < m_nTextMaxWidth)
            {
                if (bDraw)
                {
                    // A single line is centred horizontally and drawn at y = 57, not at the
                    // borderWidth-based offset used for wrapped lines.
                    e.Graphics.DrawString(strText, titleFont, new SolidBrush(Color.FromArgb(255, 75, 75, 75)), new Point(this.Width / 2 - (int)size.Width / 2, 57));
                }             
                // For a single line, the returned height is that line's measured height.
                nInterval = (int)size.Height;
                m_nTextWidth = (int)size.Width;
            }
            else
            {
                // Each pass builds one line from the front of the remaining text, and the loop
                // continues while what remains is still too wide.
                while (size.Width > m_nTextMaxWidth)
                {
                    // Measuring the empty line resets size so that the inner loop can start.
                    size = e.Graphics.MeasureString(strNewLine, titleFont);
                    // Appends one character at a time until the line is at least the wrap width,
                    // so the last character added is the one that overflowed. nNewLineNum ends as
                    // the count of characters taken, and nBlankKey as the index of the last space
                    // among them.
                    while (size.Width < m_nTextMaxWidth)
                    {
                        // Only a plain space counts as a break point; tabs and other whitespace do
                        // not.
                        if (strText[nNewLineNum] == ' ')
                        {
                            nBlankKey = nNewLineNum;
                        }
                        strNewLine += strText[nNewLineNum].ToString();
                        size = e.Graphics.MeasureString(strNewLine, titleFont);
                        nNewLineNum++;
                    }

                    // If the overflow happened on the text's last character, the line keeps it and
                    // the remaining text becomes empty.
                    if (nNewLineNum <= strText.Length - 1)
                    {
                        // If a space was seen in this line and the character that overflowed is
                        // ASCII and not a space, the line is cut back to that last space so a word
                        // is not split. Otherwise, as with CJK text that has no spaces, only the
                        // character that overflowed is dropped. A space at index 0 is not used as
                        // a break point, because 0 means "none seen".
                        if (nBlankKey != 0 && strText[nNewLineNum - 1] != ' ' && strText[nNewLineNum - 1] < 127)
                        {
                            // For remaining text "aaaa bbbb cccc", if adding the 'c' at index 11
                            // overflows, nNewLineNum is 12 and nBlankKey is 9. The line is cut to
                            // "aaaa bbbb", and the next pass starts at "cccc".
                            strNewLine = strNewLine.Remove(nBlankKey);
                        }
                        else
                        {
                            // This drops only the overflowing character, which then starts the
                            // next line.
                            strNewLine = strNewLine.Remove(nNewLineNum - 1);
                        }
                    }
                    size = e.Graphics.MeasureString(strNewLine, titleFont);
                    if (bDraw)
                    {
                        // Wrapped lines are left-aligned 15 pixels inside a 300-pixel column
                        // centred on the form, each one nInterval pixels below borderWidth + 25.
                        e.Graphics.DrawString(strNewLine, titleFont, new SolidBrush(Color.FromArgb(255, 75, 75, 75)), new Point(this.Width / 2 - m_nTextMaxWidth / 2 + 15, borderWidth+25 + nInterval));
                    }    
                    nLineHeight = (int)size.Height;
                    // Removing exactly the line's length keeps the split in step with the text.
                    // TrimStart then drops the space at a word break, so the next line does not
                    // begin with it.
                    strText = strText.Remove(0, strNewLine.Length);
                    strText = strText.TrimStart();
                    size = e.Graphics.MeasureString(strText, titleFont);
                    strNewLine = "";
                    nNewLineNum = 0;
                    nBlankKey = 0;
                    // nInterval accumulates line heights, giving both the next line's offset and
                    // the total height.
                    nInterval += nLineHeight;
                }
                // What remains fits within the wrap width and becomes the last line, drawn in a
                // slightly different colour from the wrapped lines.
                if (bDraw)
                {
                    e.Graphics.DrawString(strText, titleFont, new SolidBrush(Color.FromArgb(255, 76, 90, 102)), new Point(this.Width / 2 - m_nTextMaxWidth / 2 + 15, borderWidth+25 + nInterval));
                }  
                // This counts the last line, using the last wrapped line's height: three lines of
                // 20 pixels give 60.
                nInterval += nLineHeight;
                // Wrapped text is always reported as the full wrap width.
                m_nTextWidth = m_nTextMaxWidth;
            }
            return nInterval;
        }

        /// <summary>
        /// Blocking helper that shows a new box centred on screen and topmost, then copies the
        /// result before disposing the form. Only the three-argument SetMessageBox is used, so no
        /// image or checkbox label is set, and the checkbox state is not returned.
        /// </summary>
        public static DorderixDialogResult ShowWarningMessageBox(string context, string caption, DorderixMessageBoxButtons button)
        {
            DorderixMessageBox dorderixMessageBox = new DorderixMessageBox();
            dorderixMessageBox.SetMessageBox(context, caption, button);
            dorderixMessageBox.StartPosition = FormStartPosition.CenterScreen;
            dorderixMessageBox.TopMost = true;
            // ShowDialog blocks until a click handler, or the window's own close, closes the form.
            dorderixMessageBox.ShowDialog();
            DorderixDialogResult result = dorderixMessageBox.GetMessageBoxResult();
            // The result has already been copied into a local, so it is returned after the form is
            // disposed.
            dorderixMessageBox.Dispose();
            return result;
        }

        /// <summary>
        /// 弹出ToolTip样式
        /// </summary>
        /// <param name="context"></param>
        /// <param name="caption"></param>
        public void ShowToolTipMessageBox(string context, string caption)
        {
            // Non-modal: Show returns at once, and OnTimerTick closes the box after this.second
            // seconds. This overload leaves that timeout at its current value, which is 1 unless
            // the other overload changed it.
            this.SetMessageBox(context, caption, DorderixMessageBoxButtons.ToolTip);

            CenterToParent();
            base.Show();
            TopMost = true;

            // A Windows Forms timer raises Tick through the UI message loop, so no tick runs
            // before this method returns, and m_startTime is reset below before the first check.
            m_showTimer = new System.Windows.Forms.Timer();
            m_showTimer.Enabled = true;
            m_showTimer.Interval = 50;
            m_showTimer.Tick += new EventHandler(OnTimerTick);
            m_startTime = DateTime.Now;
        }

        /// <summary>
        /// Works the same as the two-argument overload, but first stores the timeout in seconds.
        /// Fractional values work because the elapsed time is compared as a double.
        /// </summary>
        public void ShowToolTipMessageBox(string context, string caption, double second)
        {
            this.SetMessageBox(context, caption, DorderixMessageBoxButtons.ToolTip);

            CenterToParent();
            base.Show();
            TopMost = true;
            this.second = second;
            m_showTimer = new System.Windows.Forms.Timer();
            m_showTimer.Enabled = true;
            m_showTimer.Interval = 50;
            m_showTimer.Tick += new EventHandler(OnTimerTick);
            m_startTime = DateTime.Now;
        }

        /// <summary>
        /// Runs on every 50 ms tick. It closes the form once more than second seconds have passed,
        /// then stops the timer so it does not call Close again.
        /// </summary>
        public void OnTimerTick(object sender, EventArgs e)
        {
            // With second = 1, the box closes on the first 50 ms tick after 1 s. Only tooltip mode
            // closes itself.
            if (DateTime.Now.Subtract(m_startTime).TotalSeconds > this.second && m_dorderixMessagebutton == DorderixMessageBoxButtons.ToolTip)
            {
                Close();
                m_showTimer.Enabled = false;
            }
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only during explicit disposal, then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorderixMessageBox));
            this.SuspendLayout();
            // 
            // DorderixMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(348, 153);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DorderixMessageBox";
            this.Padding = new System.Windows.Forms.Padding(23, 85, 23, 28);
            this.ReSizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
