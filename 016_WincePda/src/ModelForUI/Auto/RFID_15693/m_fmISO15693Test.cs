/*
 * Holds the display strings for the ISO15693 tag test screen, one string property per caption,
 * prompt or message fragment. Each property is a plain get/set over a private field with no
 * checks, so a value reads back exactly as written, and anything never assigned reads as null. The
 * class carries the Repository.UIModel attribute, and the class itself has no logic: the code that
 * uses these values fills them in and combines them with counts.
 */
using PDA_Common;
namespace ModelForUI.Auto.RFID_15693
{
    //ISO15693–协议测试
    [Repository.UIModel]
    public class m_fmISO15693Test
    {
        //窗口标题
        private string _FormText;
        /// <summary>
        /// Title text for the form; like every property here it stays null until something assigns
        /// it.
        /// </summary>
        public string FormText
        {
            get { return this._FormText; }
            set { this._FormText = value; }
        }
        //扫描次数
        private string _lblCount;
        /// <summary>
        /// Stored as a string like the rest; the class keeps no numeric counters, so any count
        /// shown beside this caption has to be supplied separately.
        /// </summary>
        public string lblCount
        {
            get
            {
                return _lblCount;
            }
            set
            {
                _lblCount = value;
            }
        }
        //【textBox1】在读写器的扫描工作区域成功(标签次数/扫描次数）
        private string _textBox1_Success;
        /// <summary>
        /// Success and failure texts come in pairs here (textBox1_Success/textBox1_Failed,
        /// textBox1_WriteSuccess/textBox1_WriteFailed, textBox1_LockSuccess/textBox1_LockFailed,
        /// textBox1_Lock_S/textBox1_Lock_F); each member of a pair is set on its own, so changing
        /// one wording does not touch its partner.
        /// </summary>
        public string textBox1_Success
        {
            get
            {
                return _textBox1_Success;
            }
            set
            {
                _textBox1_Success = value;
            }
        }

        //【textBox1】请将RFID标签放置于读写器的扫描工作区域内进行测试,成功次数为
        private string _textBox1_Failed;
        public string textBox1_Failed
        {
            get
            {
                return _textBox1_Failed;
            }
            set
            {
                _textBox1_Failed = value;
            }
        }

        //【textBox1】测试开始 请将RFID标签放置于读写器的扫描工作区域内进行测试
        private string _textBox1_Area;
        /// <summary>
        /// The setter stores the value without trimming, so leading or trailing spaces meant to
        /// separate this prompt from other text survive as written.
        /// </summary>
        public string textBox1_Area
        {
            get
            {
                return _textBox1_Area;
            }
            set
            {
                _textBox1_Area = value;
            }
        }

        //【textBox1】已经在读写器的扫描工作区域内进行测试(标签次数/扫描次数）
        private string _textBox1_ScanFailed;
        public string textBox1_ScanFailed
        {
            get
            {
                return _textBox1_ScanFailed;
            }
            set
            {
                _textBox1_ScanFailed = value;
            }
        }

        //【textBox1】，请重新尝试一次；
        private string _textBox1_end;
        /// <summary>
        /// The existing comment starts with a full-width comma, so this text reads as a
        /// continuation appended after another string, not as a standalone sentence.
        /// </summary>
        public string textBox1_end
        {
            get
            {
                return _textBox1_end;
            }
            set
            {
                _textBox1_end = value;
            }
        }

        //【label1】停止测试！！！
        private string _label1_Stop;
        public string label1_Stop
        {
            get
            {
                return _label1_Stop;
            }
            set
            {
                _label1_Stop = value;
            }
        }

        //AFI是多字节
        private string _Msg_AFI_1BYTE;
        /// <summary>
        /// Carries wording only; the property performs no byte-length test on any AFI value itself.
        /// </summary>
        public string Msg_AFI_1BYTE
        {
            get
            {
                return _Msg_AFI_1BYTE;
            }
            set
            {
                _Msg_AFI_1BYTE = value;
            }
        }

        //【textBox1】W次数为
        private string _textBox1_WriteSuccess;
        public string textBox1_WriteSuccess
        {
            get
            {
                return _textBox1_WriteSuccess;
            }
            set
            {
                _textBox1_WriteSuccess = value;
            }
        }

        //【textBox1】W次数为
        private string _textBox1_WriteFailed;
        public string textBox1_WriteFailed
        {
            get
            {
                return _textBox1_WriteFailed;
            }
            set
            {
                _textBox1_WriteFailed = value;
            }
        }

        //要输入16进制数
        private string _Msg_Hex;
        /// <summary>
        /// As with the other Msg_ properties, this class performs no input check of its own and
        /// only supplies the message text.
        /// </summary>
        public string Msg_Hex
        {
            get
            {
                return _Msg_Hex;
            }
            set
            {
                _Msg_Hex = value;
            }
        }

        //<10的数
        private string _Msg_1;
        /// <summary>
        /// Same pattern: a message string only, with no numeric limit stored here.
        /// </summary>
        public string Msg_1
        {
            get
            {
                return _Msg_1;
            }
            set
            {
                _Msg_1 = value;
            }
        }

        //提示
        private string _Msg_Tips;
        /// <summary>
        /// Stored apart from the message bodies, so a caller can pair it with any of the Msg_
        /// texts.
        /// </summary>
        public string Msg_Tips
        {
            get
            {
                return _Msg_Tips;
            }
            set
            {
                _Msg_Tips = value;
            }
        }

        //【textBox1】Lock 次数为 
        private string _textBox1_LockSuccess;
        public string textBox1_LockSuccess
        {
            get
            {
                return _textBox1_LockSuccess;
            }
            set
            {
                _textBox1_LockSuccess = value;
            }
        }

        //【textBox1】Lock次数为 
        private string _textBox1_LockFailed;
        public string textBox1_LockFailed
        {
            get
            {
                return _textBox1_LockFailed;
            }
            set
            {
                _textBox1_LockFailed = value;
            }
        }

        //数据存储格式标识符是多字节
        private string _Msg_DSFID;
        /// <summary>
        /// Msg_DSFID, Msg_DSFID_Tips and Msg_DSFID_1BYTE are three separate strings; setting one
        /// leaves the other two unchanged, and null if never assigned.
        /// </summary>
        public string Msg_DSFID
        {
            get
            {
                return _Msg_DSFID;
            }
            set
            {
                _Msg_DSFID = value;
            }
        }

        //DSFID(还包含命令)
        private string _Msg_DSFID_Tips;
        public string Msg_DSFID_Tips
        {
            get
            {
                return _Msg_DSFID_Tips;
            }
            set
            {
                _Msg_DSFID_Tips = value;
            }
        }

        //【textBox1】，Lock成功次数为
        private string _textBox1_Lock_S;
        public string textBox1_Lock_S
        {
            get
            {
                return _textBox1_Lock_S;
            }
            set
            {
                _textBox1_Lock_S = value;
            }
        }

        //【textBox1】，Lock失败次数为
        private string _textBox1_Lock_F;
        public string textBox1_Lock_F
        {
            get
            {
                return _textBox1_Lock_F;
            }
            set
            {
                _textBox1_Lock_F = value;
            }
        }

        //数据存储格式标识符是单字节
        private string _Msg_DSFID_1BYTE;
        public string Msg_DSFID_1BYTE
        {
            get
            {
                return _Msg_DSFID_1BYTE;
            }
            set
            {
                _Msg_DSFID_1BYTE = value;
            }
        }

        //【textBox1】，测试区域为：
        private string _textBox1_TestArea;
        /// <summary>
        /// The existing comment ends in a colon, so this fragment reads as a prefix for the area
        /// text that follows it.
        /// </summary>
        public string textBox1_TestArea
        {
            get
            {
                return _textBox1_TestArea;
            }
            set
            {
                _textBox1_TestArea = value;
            }
        }

        //【textBox1】，获取失败次数为
        private string _textBox1_GetFialed;
        public string textBox1_GetFialed
        {
            get
            {
                return _textBox1_GetFialed;
            }
            set
            {
                _textBox1_GetFialed = value;
            }
        }
    }
}
