namespace updateSoldemex
{
    /// <summary>
    /// 消息框的返回结果, set by the button that closed the box.
    /// </summary>
    public enum DorderixDialogResult
    {
        OK,
        Cancel,
        Abort,
        Retry,
        Yes,
        No,
        Cover,
        Retain,
        Combine,
        Skip
    }
}
