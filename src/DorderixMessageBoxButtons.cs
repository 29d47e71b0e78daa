namespace updateSoldemex
{
    /// <summary>
    /// 消息框的按钮模式. OK comes first, so a box whose mode was never set shows the OK button.
    /// </summary>
    public enum DorderixMessageBoxButtons
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        RetryCancel,
        YesNo,
        YesNoCheckBox,
        CoverRetainSkip,
        CoverCombineSkip,
        CoverRetainSkipCheckBox,
        CoverCombineSkipCheckBox,
        RetrySkipCancelCheckBox,
        ToolTip
    }
}
