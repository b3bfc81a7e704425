/*
 * Holds the display texts of an ISO 15693 tag test screen as plain string properties with no logic
 * or defaults: captions for the scan, read, write, select and AFI/DSFID write and lock buttons,
 * result-line prefixes, and prompts for input checks. Going by their comments, several result
 * texts end in "=" and act as prefixes to a value such as a serial number or start block.
 * Msg_AFI1Byte and Msg_DSFID1Byte correspond to the one-byte size that ISO 15693 gives AFI and
 * DSFID.
 */
using Repository;

namespace ModelForUI.RFID_15693
{
    /// <summary>
    /// No constructor sets any property, so an unset text is null. Joined with +, a null prefix
    /// disappears: txtResult_WriteSuccess + "4" yields just "4" if the prefix was never assigned,
    /// and the prefix followed by 4 once it was.
    /// </summary>
    [UIModel]
    public class m_fmISO15693Test
    {
        /// <summary>
        /// 页面标题
        /// </summary>
        public string FormText { get; set; }
        /// <summary>
        /// 扫描
        /// </summary>
        public string btn_scan { get; set; }
        /// <summary>
        /// 写入
        /// </summary>
        public string btnWrite { get; set; }
        /// <summary>
        /// 读出
        /// </summary>
        public string btnRead { get; set; }
        /// <summary>
        /// 选中
        /// </summary>
        public string btn_getinfo { get; set; }
        /// <summary>
        /// 锁定AFI区
        /// </summary>
        public string btn_write_AFI { get; set; }
        /// <summary>
        /// 锁定DSFI区
        /// </summary>
        public string button_write_DSFI { get; set; }
        /// <summary>
        /// 锁定
        /// </summary>
        public string btn_lock_AFI { get; set; }
        /// <summary>
        /// 锁定
        /// </summary>
        public string btn_lock_DSFI { get; set; }
        /// <summary>
        /// 扫描失败 信息：
        /// </summary>
        public string txtResult_ScanFailed { get; set; }
        /// <summary>
        /// 扫描成功，当前卡序列号位=
        /// </summary>
        public string txtResult_Success { get; set; }
        /// <summary>
        /// 数据不能为空
        /// </summary>
        public string Msg_DataNotNull { get; set; }
        /// <summary>
        /// 写入成功，始于块位置=
        /// </summary>
        public string txtResult_WriteSuccess { get; set; }
        /// <summary>
        /// 写入失败，信息=
        /// </summary>
        public string txtResult_WriteFailed { get; set; }
        /// <summary>
        /// 选中卡失败，信息=
        /// </summary>
        public string txtResult_SelectFailed { get; set; }
        /// <summary>
        /// 16进制数据
        /// </summary>
        public string txtResult_Hex { get; set; }
        /// <summary>
        /// AFI数据只能是一个字节
        /// </summary>
        public string Msg_AFI1Byte { get; set; }
        /// <summary>
        /// 提示
        /// </summary>
        public string Msg_Tips { get; set; }
        /// <summary>
        /// 初始化AFI数据成功
        /// </summary>
        public string Msg_AFI { get; set; }
        /// <summary>
        /// 操作成功
        /// </summary>
        public string txtResult_OperationSuccess { get; set; }
        /// <summary>
        /// 操作失败
        /// </summary>
        public string txtResult_OperationFailed { get; set; }
        /// <summary>
        /// 初始化DSFID数据成功
        /// </summary>
        public string Msg_DSFID { get; set; }
        /// <summary>
        /// 返回类型=
        /// </summary>
        public string txtResult_Type { get; set; }
        /// <summary>
        /// DSFID数据只能是一个字节
        /// </summary>
        public string Msg_DSFID1Byte { get; set; }
        /// <summary>
        /// 始于块位置
        /// </summary>
        public string lblStartBlock { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public string txtLeng { get; set; }
    }
}
