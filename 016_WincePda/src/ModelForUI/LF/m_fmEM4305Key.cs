using Repository;

namespace ModelForUI.LF
{
    /// <summary>
    /// The attribute marks this class as a text model; property names match the control names, and
    /// the values come from the repository the way FingerMng loads its m_fmFingerMng.
    /// </summary>
    [UIModel]
    public class m_fmEM4305Key
    {
        #region fmEM4305Key
        /// <summary>
        /// 标题
        /// </summary>
        public string FormText { get; set; }
        /// <summary>
        /// 当前密钥
        /// </summary>
        public string lblKey { get; set; }
        /// <summary>
        /// 新密钥
        /// </summary>
        public string lblNewKey { get; set; }
        /// <summary>
        /// 验证密钥
        /// </summary>
        public string btnCheck { get; set; }
        /// <summary>
        /// 更新密钥
        /// </summary>
        public string btnUpdate { get; set; }
        /// <summary>
        /// 启用退出密钥
        /// </summary>
        public string btnEnableKey { get; set; }
        /// <summary>
        /// 禁用退出密钥
        /// </summary>
        public string btnDisableKey { get; set; }
        /// <summary>
        /// 读写144字节
        /// </summary>
        public string btnRWData { get; set; }
        /// <summary>
        /// 密钥验证失败
        /// </summary>
        public string MsgKeyFailure { get; set; }
        /// <summary>
        /// 十六进制
        /// </summary>
        public string MsgHex { get; set; }
        /// <summary>
        /// 更新密钥成功
        /// </summary>
        public string MsgUpdateS { get; set; }
        /// <summary>
        /// 更新密钥失败
        /// </summary>
        public string MsgUpdateF { get; set; }
        /// <summary>
        /// 退出密钥禁用失败
        /// </summary>
        public string MsgDisableF { get; set; }
        /// <summary>
        /// 退出密钥禁用成功
        /// </summary>
        public string MsgDisableS { get; set; }
        /// <summary>
        /// 退出密钥启动失败
        /// </summary>
        public string MsgEnableF { get; set; }
        /// <summary>
        /// 退出密钥启动成功
        /// </summary>
        public string MsgEnableS { get; set; }
        
        #endregion 




        //End fmEM4305Key
    }

}
