/*
 * Holds the display texts of a device information and diagnostics screen as independent string
 * properties: the form title and four button captions, prompts and error messages, labels for
 * system, version and battery details, and pieces of test log lines. There is no logic, validation
 * or default value, so every text stays null until something assigns it. The battery texts come as
 * parallel main and vice sets, each with one OK text and two NOT texts, so a new battery state
 * needs a property in both sets.
 */
using Repository;

namespace ModelForUI.SysInfo
{
    /// <summary>
    /// The Repository using serves the UIModel attribute here. With no constructor, a new instance
    /// has null in every property. Joining a null text with + just drops it, so null + " 80%" gives
    /// " 80%", while calling a method such as Trim on it throws NullReferenceException.
    /// </summary>
    [UIModel]
    public class m_fmfmSysInfo
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string FormText { get; set; }
        /// <summary>
        /// 获取系统信息
        /// </summary>
        public string btnDevice { get; set; }
        /// <summary>
        /// 启动测试
        /// </summary>
        public string btnStart { get; set; }
        /// <summary>
        /// 检查网络
        /// </summary>
        public string btnPing { get; set; }
        /// <summary>
        /// 释放灰尘
        /// </summary>
        public string btnClearKaWei { get; set; }

        /// <summary>
        /// 提示——请检查网络连接。
        /// </summary>
        public string Msg_CheckNetWork { get; set; }


        /// <summary>
        /// 展示——系统信息
        /// </summary>
        public string txtSysInfo_SysInfo { get; set; }
        /// <summary>
        /// 展示——数据库路径
        /// </summary>
        public string txtSysInfo_Data { get; set; }
        /// <summary>
        /// 展示——Flash类型
        /// </summary>
        public string txtSysInfo_FlashType { get; set; }
        /// <summary>
        ///展示——内存卡
        /// </summary>
        public string txtSysInfo_main { get; set; }
        /// <summary>
        ///展示——内存大卡
        /// </summary>
        public string txtSysInfo_secondary { get; set; }
        /// <summary>
        ///展示——RFID类型
        /// </summary>
        public string txtSysInfo_RFID { get; set; }
        /// <summary>
        ///  展示——LCD类型
        /// </summary>
        public string txtSysInfo_LcdType { get; set; }

        /// <summary>
        ///  展示__GPRS开启标记
        /// </summary>
        public string txtSysInfo_GPRSFlag { get; set; }
        /// <summary>
        ///  展示__C55软件版本
        /// </summary>
        public string lblVersion_C55 { get; set; }
        /// <summary>
        ///  展示__C3软件版本
        /// </summary>
        public string lblVersion_C3 { get; set; }
        /// <summary>
        ///  展示__C2软件版本
        /// </summary>
        public string lblVersion_C2 { get; set; }
        /// <summary>
        ///  展示__C5软件版本
        /// </summary>
        public string lblVersion_C5 { get; set; }
        /// <summary>
        ///  展示__主电池OK
        /// </summary>
        public string lblBattery_mainOK { get; set; }
        /// <summary>
        ///  展示__主电池NOT_1
        /// </summary>
        public string lblBattery_mainNOT { get; set; }
        /// <summary>
        ///  展示__主电池NOT_2
        /// </summary>
        public string lblBattery_mainNot_2 { get; set; }
        /// <summary>
        ///  展示__副电池OK
        /// </summary>
        public string lblBattery_ViceOK { get; set; }
        /// <summary>
        ///  展示__副电池NOT_1
        /// </summary>
        public string lblBattery_ViceNOT { get; set; }
        /// <summary>
        ///  展示__副电池NOT_2
        /// </summary>
        public string lblBattery_ViceNot_2 { get; set; }
        /// <summary>
        ///  展示__电池查询失败！
        /// </summary>
        public string lblBattery_GetBattery_Error { get; set; }
        /// <summary>
        ///  展示__成功
        /// </summary>
        public string textBox2_Success { get; set; }
        /// <summary>
        ///  展示__正在测试请等待
        /// </summary>
        public string Msg_waitingTest { get; set; }
        /// <summary>
        ///  提示__错误
        /// </summary>
        public string Msg_Error { get; set; }
        /// <summary>
        ///  展示__GPRS标记是
        /// </summary>
        public string GPRSFlag { get; set; }
        /// <summary>
        ///  展示__任务清单
        /// </summary>
        public string textBox2_TaskList { get; set; }
        /// <summary>
        ///  提示__检查网络出错！
        /// </summary>
        public string Msg_CheckError { get; set; }
        /// <summary>
        ///  提示__项目；日志格式：日期 项目项目状态
        /// </summary>
        public string Log_TestItem { get; set; }
        /// <summary>
        ///  提示__测试；日志格式：日期 项目项目状态
        /// </summary>
        public string Log_Test { get; set; }
        /// <summary>
        ///  提示__上传成功；日志格式：日期 项目项目状态
        /// </summary>
        public string Log_UploadSuccess { get; set; }
        /// <summary>
        ///  提示__Ping不到有效IP时；提示的数据
        /// </summary>
        public string Msg_PingNotData { get; set; }
        /// <summary>
        ///  提示__Ping不到有效IP时
        /// </summary>
        public string Msg_pingNot { get; set; }
        /// <summary>
        ///  提示__上传出错
        /// </summary>
        public string Msg_UploadError { get; set; }
        /// <summary>
        ///  提示__测试结束
        /// </summary>
        public string Msg_TestOK { get; set; }
        /// <summary>
        ///  等待“请等待测试结束”
        /// </summary>
        public string WaitS { get; set; }
        /// <summary>
        ///  展示信息“获取完成！”
        /// </summary>
        public string txtSysInfo_GetSysInfo { get; set; }

        /// <summary>
        /// NetWorkError, Msg_CheckNetWork and Msg_CheckError are three separate properties, so each
        /// must be given its own text; setting one leaves the others unchanged.
        /// </summary>
        public string NetWorkError { get; set; }

        /// <summary>
        /// The App_ and Pz_ properties from here to the end are plain texts with public get and
        /// set, like the rest. They are not grouped by prefix, so App_ and Pz_ entries interleave.
        /// </summary>
        public string App_1D { get; set; }

        public string Pz_Soft { get; set; }

        public string App_2D_S { get; set; }

        public string App_2D { get; set; }

        public string Pz_DualProtocol { get; set; }

        public string App_Camera { get; set; }

        public string App_BT { get; set; }

        public string App_Serial { get; set; }

        public string App_Fingerprint { get; set; }

        /// <summary>
        /// A new text for this screen is added as another public get/set string property. Code
        /// reads these texts by exact property name, and some sibling names differ only in casing,
        /// such as lblBattery_mainNOT and lblBattery_mainNot_2, so renaming one breaks its readers.
        /// </summary>
        public string App_UHF { get; set; }
    }
}
