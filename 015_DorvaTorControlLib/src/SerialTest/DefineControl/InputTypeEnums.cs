namespace SerialTest.DefineControl
{
    /// <summary>
    /// HexTextBox 允许输入的类型
    /// </summary>
    enum InputTypeEnums
    {
        String,
        Hexadecimal
    }
}
