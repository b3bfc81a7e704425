namespace DorvaTor.ControlLib.BasicControl
{
    /// <summary>
    /// TextBoxEx 允许输入的类型
    /// </summary>
    public enum InputTypeEnum
    {
        String,
        Integer,
        Decimal
    }

    /// <summary>
    /// ProgressBarEx 移动一步
    /// </summary>
    public delegate void ChangeProgressHandler();
}
