namespace ModelForUI.Light
{
    /// <summary>
    /// 手电筒、舞台灯光
    /// </summary>
    [Repository.UIModel]
    public class m_fmLight
    {
        /// <summary>
        /// 手电筒、舞台灯光
        /// </summary>
        public string FormText { get; set; }
        /// <summary>
        /// 开灯
        /// </summary>
        public string btnOpen { get; set; }
        /// <summary>
        /// 关闭
        /// </summary>
        public string btnClose { get; set; }
        /// <summary>
        /// 挂起仍打开
        /// </summary>
        public string rdoSuspendNotClose { get; set; }
        /// <summary>
        /// 挂起则关闭
        /// </summary>
        public string rdoSuspendClose { get; set; }
        /// <summary>
        /// 操作失败
        /// </summary>
        public string Msg_failed { get; set; }
        /// <summary>
        /// 确定
        /// </summary>
        public string btnOK { get; set; }
    }
}
