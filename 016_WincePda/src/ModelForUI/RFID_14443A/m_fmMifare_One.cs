namespace ModelForUI.RFID_14443A
{
    /// <summary>
    /// 此分类对应的界面名： WincePda.RFID14443A.Mifare_One
    /// </summary>
    [Repository.UIModel]
    public class m_fmMifare_One   
    {
        /// <summary>
        /// 窗体标题
        /// </summary>
        public string FormText { get; set; }

        #region 控件名，只用于界面编辑隔离测试 

        /// <summary>
        /// "密码类型:"
        /// </summary>
        public string lblPasswordType { get; set; }

        /// <summary>
        /// 标签型号:
        /// </summary>
        public string lblType { get; set; }

        /// <summary>
        /// "密码:"
        /// </summary>
        public string lblPassword { get; set; }

        /// <summary>
        /// 16进制数据:
        /// </summary>
        public string lbl16Hex { get; set; }

        /// <summary>
        /// 读取
        /// </summary>
        public string btnRead { get; set; }

        /// <summary>
        /// 块:
        /// </summary>
        public string lblBlock { get; set; }

        /// <summary>
        /// 扇区:
        /// </summary>
        public string lblArea { get; set; }

        /// <summary>
        /// 操作说明：
        /// </summary>
        public string lblTips { get; set; }

        /// <summary>
        /// 写入
        /// </summary>
        public string btnWrite { get; set; }

        #endregion

        #region 运行时显示所用

        /// <summary>
        /// '破解失败，块对应的扇区密码尚未破解'
        /// </summary>
        public string Msg_BlockNotWrite { get; set; }

        /// <summary>
        /// 不支持当前天线或密码提供程序的密码类型
        /// </summary>
        public string Msg_NotSupported { get; set; }


        /// <summary>
        /// '写入的数据不能为空'
        /// </summary>
        public string Msg_WriteContentNotNull { get; set; }

        /// <summary>
        /// "请输入16进制数据"
        /// </summary>
        public string Msg_HexData { get; set; }

        /// <summary>
        /// 读取数据成功
        /// </summary>
        public string txt_ReadSuccess { get; set; }

        /// <summary>
        /// 标签型号 ''
        /// </summary>
        public string txt_LableType { get; set; }

        /// <summary>
        /// '密码验证成功'
        /// </summary>
        public string txt_PasswordSuccess { get; set; }

        /// <summary>
        /// '数据写入成功,可以进行下一步操作'
        /// </summary>
        public string txt_DataWriteSuccess { get; set; }

        /// <summary>
        /// "写入块“
        /// </summary>
        public string txt_WriteBlock { get; set; }

        /// <summary>
        /// "写入块的数据内容是："
        /// </summary>
        public string txt_WriteDataConten { get; set; }

        /// <summary>
        /// '写数据失败'
        /// </summary>
        public string txt_WriteFailed { get; set; }

        /// <summary>
        /// 密码验证失败 + Environment.NewLine
        /// </summary>
        public string txt_PasswordFialed { get; set; }

        /// <summary>
        /// '密码共12位16进制数据'
        /// </summary>
        public string Msg_PasswordHex { get; set; }

        /// <summary>
        /// '"读ass_Status = " + 失败'
        /// </summary>
        public string txt_ReadFailed { get; set; }

        /// <summary>
        /// ' 块的数据为：
        /// </summary>
        public string txt_Data { get; set; }

        /// <summary>
        /// '读块数据失败'
        /// </summary>
        public string txt_DataReadFialed { get; set; }

        /// <summary>
        /// '密码应该为12位'
        /// </summary>
        public string Msg_PasswordLeng { get; set; }

        #endregion

    }
}
