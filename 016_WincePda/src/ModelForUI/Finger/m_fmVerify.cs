/*
 * Keeps the caption and message strings for one verification screen as plain read/write
 * properties, each backed by its own private field. No value is set in this class, so every
 * property reads null until some caller assigns it. The properties share no state and need no
 * order of calls. Each setter stores whatever it is given and each getter returns it unchanged,
 * with no checking, trimming or formatting.
 */
using Repository;

namespace ModelForUI.Finger
{
    /// <summary>
    /// Each property holds one caption or message for the fingerprint verification screen; all are
    /// plain strings with no validation, so any of them stays null until the repository assigns it
    /// and a null caption reaches the screen unchanged.
    /// </summary>
    /// <summary>
    /// The marker attribute is resolved through the Repository namespace imported above. The class
    /// body itself never reads it.
    /// </summary>
    [Repository.UIModelAttribute]
    public class m_fmVerify
    {
        /// <summary>
        /// Every property here pairs with a private field of the same name after a leading
        /// underscore. An empty string or null passes through unchanged.
        /// </summary>
        /// <summary>
        /// 测试
        /// </summary>
        private string _btnBegin;
        /// <summary>
        /// The existing summary above the backing field describes this property; the remaining
        /// summaries in this class also sit on fields rather than on the public properties.
        /// </summary>
        public string btnBegin
        {
            get { return this._btnBegin; }
            set { this._btnBegin = value; }
        }

        private string _btnStop;
        public string btnStop
        {
            get { return this._btnStop; }
            set { this._btnStop = value; }
        }

        /// <summary>
        /// 连续验证
        /// </summary>
        private string _chkMulti;
        public string chkMulti
        {
            get { return this._chkMulti; }
            set { this._chkMulti = value; }
        }

        /// <summary>
        /// 显示图片
        /// </summary>
        private string _chkShowImg;
        public string chkShowImg
        {
            get { return this._chkShowImg; }
            set { this._chkShowImg = value; }
        }

        /// <summary>
        /// 停止采集后才能修改
        /// </summary>
        private string _Coll_stopAuto;
        /// <summary>
        /// Message shown when a setting is changed while collection is running; the existing note
        /// says changes are allowed only after collection stops.
        /// </summary>
        public string Coll_stopAuto
        {
            get { return this._Coll_stopAuto; }
            set { this._Coll_stopAuto = value; }
        }

        /// <summary>
        /// Init_F and Init_S are two separate fields, as are Pic_F and Pic_S, and Valid_Match_F and
        /// Valid_Match_S. Setting one member of a pair never changes the other.
        /// </summary>
        private string _Init_F;
        public string Init_F
        {
            get { return this._Init_F; }
            set { this._Init_F = value; }
        }

        /// <summary>
        /// 初始化成功，等待手指录入
        /// </summary>
        private string _Init_S;
        public string Init_S
        {
            get { return this._Init_S; }
            set { this._Init_S = value; }
        }

        /// <summary>
        /// 编号：
        /// </summary>
        private string _lblID;
        /// <summary>
        /// Like lblname, this label text ends with a colon and the value follows it on the screen.
        /// </summary>
        public string lblID
        {
            get { return this._lblID; }
            set { this._lblID = value; }
        }

        /// <summary>
        /// 姓名：
        /// </summary>
        private string _lblname;
        public string lblname
        {
            get { return this._lblname; }
            set { this._lblname = value; }
        }

        /// <summary>
        /// 采集
        /// </summary>
        private string _menuCollect;
        public string menuCollect
        {
            get { return this._menuCollect; }
            set { this._menuCollect = value; }
        }



        /// <summary>
        /// 帮助
        /// </summary>
        private string _menuHelp;
        public string menuHelp
        {
            get { return this._menuHelp; }
            set { this._menuHelp = value; }
        }

        /// <summary>
        /// 导入
        /// </summary>
        private string _menuImport;
        public string menuImport
        {
            get { return this._menuImport; }
            set { this._menuImport = value; }
        }

        /// <summary>
        /// The property name keeps the spelling OpenFaild. Renaming it would break any code that
        /// refers to the property by this exact name.
        /// </summary>
        /// <summary>
        /// 设备打开失败
        /// </summary>
        private string _OpenFaild;
        /// <summary>
        /// The property name is spelled OpenFaild; code that looks captions up by member name must
        /// use this exact spelling.
        /// </summary>
        public string OpenFaild
        {
            get { return this._OpenFaild; }
            set { this._OpenFaild = value; }
        }

        /// <summary>
        /// 正在生成手指特征
        /// </summary>
        private string _Pic_Creating;
        public string Pic_Creating
        {
            get { return this._Pic_Creating; }
            set { this._Pic_Creating = value; }
        }

        /// <summary>
        /// 提取特征失败
        /// </summary>
        private string _Pic_F;
        public string Pic_F
        {
            get { return this._Pic_F; }
            set { this._Pic_F = value; }
        }

        /// <summary>
        /// 提取特征成功
        /// </summary>
        private string _Pic_S;
        public string Pic_S
        {
            get { return this._Pic_S; }
            set { this._Pic_S = value; }
        }

        /// <summary>
        /// 1.N比1验证
        /// </summary>
        private string _title_valid;
        /// <summary>
        /// The property name mixes lower case and an underscore like the other members; any lookup
        /// by name must match the casing exactly.
        /// </summary>
        public string title_valid
        {
            get { return this._title_valid; }
            set { this._title_valid = value; }
        }

        /// <summary>
        /// 获取验证用户列表失败，错误码：
        /// </summary>
        private string _Valid_GetInfo_F;
        /// <summary>
        /// The text ends with a colon after "error code", so callers are expected to append the
        /// code after it.
        /// </summary>
        public string Valid_GetInfo_F
        {
            get { return this._Valid_GetInfo_F; }
            set { this._Valid_GetInfo_F = value; }
        }

        /// <summary>
        /// 获取指纹图像文件失败，请重试
        /// </summary>
        private string _Valid_GetPic_F;
        public string Valid_GetPic_F
        {
            get { return this._Valid_GetPic_F; }
            set { this._Valid_GetPic_F = value; }
        }

        /// <summary>
        /// 验证失败
        /// </summary>
        private string _Valid_Match_F;
        public string Valid_Match_F
        {
            get { return this._Valid_Match_F; }
            set { this._Valid_Match_F = value; }
        }

        /// <summary>
        /// 验证成功
        /// </summary>
        private string _Valid_Match_S;
        public string Valid_Match_S
        {
            get { return this._Valid_Match_S; }
            set { this._Valid_Match_S = value; }
        }

        /// <summary>
        /// Valid_Matching, Valid_Waiting and the other Valid_ texts are independent fields.
        /// Assigning one leaves the others as they were, including null if they were never set.
        /// </summary>
        /// <summary>
        /// 正在验证...
        /// </summary>
        private string _Valid_Matching;
        /// <summary>
        /// Shown while matching is in progress; Valid_Match_S or Valid_Match_F replaces it once a
        /// result is known.
        /// </summary>
        public string Valid_Matching
        {
            get { return this._Valid_Matching; }
            set { this._Valid_Matching = value; }
        }

        /// <summary>
        /// Valid_score holds only a text. The class stores no score number and does no number
        /// formatting.
        /// </summary>
        /// <summary>
        /// 分数：
        /// </summary>
        private string _Valid_score;
        /// <summary>
        /// The text ends with a colon, so the match score is expected to be appended after this
        /// label.
        /// </summary>
        public string Valid_score
        {
            get { return this._Valid_score; }
            set { this._Valid_score = value; }
        }

        /// <summary>
        /// 等待指纹录入
        /// </summary>
        private string _Valid_Waiting;
        public string Valid_Waiting
        {
            get { return this._Valid_Waiting; }
            set { this._Valid_Waiting = value; }
        }

        /// <summary>
        /// The last property follows the same pass-through pattern. A new caption would need
        /// another field and property pair written in this form.
        /// </summary>
        private string _Stu_StopFingerprintMatching;
        /// <summary>
        /// This caption and btnStop are separate strings, so the stop button text and the status
        /// after matching stops can be translated independently.
        /// </summary>
        public string Stu_StopFingerprintMatching
        {
            get { return this._Stu_StopFingerprintMatching; }
            set { this._Stu_StopFingerprintMatching = value; }
        }
    }
}
