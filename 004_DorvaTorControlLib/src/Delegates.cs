namespace DorvaTor.ControlLib
{
    /// <summary>
    /// 工作过程中
    /// </summary>
    public delegate void WorkingHandler(AsyncExecuteForm form);

    /// <summary>
    /// 工作结束时
    /// </summary>
    public delegate void WorkCompleteHandler();

    /// <summary>
    /// 更新控件时
    /// </summary>
    public delegate void UpdateMessage(string txt);
}
