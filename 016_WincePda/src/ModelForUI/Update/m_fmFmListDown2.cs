/*
 * Holds the texts of the application update screen (FmListDown2): its caption, buttons and list
 * column, the state shown under the list while resources are fetched and downloaded, and the
 * messages. Each is a plain get/set over a private field, null until assigned.
 */
namespace ModelForUI.Update
{
    //应用程序更新
    [Repository.UIModel]
    public class m_fmFmListDown2
    {
        //窗口标题
        private string _FormText;
        /// <summary>
        /// Every property here stands alone: setting one never touches another, so the texts can be
        /// assigned in any order and any of them can be left null.
        /// </summary>
        public string FormText
        {
            get { return this._FormText; }
            set { this._FormText = value; }
        }

        //下载
        private string _btn_Down;
        public string btn_Down
        {
            get { return this._btn_Down; }
            set { this._btn_Down = value; }
        }

        //登陆F1
        private string _btnLogin;
        public string btnLogin
        {
            get { return this._btnLogin; }
            set { this._btnLogin = value; }
        }

        //资源
        private string _Resources;
        public string Resources
        {
            get { return this._Resources; }
            set { this._Resources = value; }
        }

        //选中资源可下载
        private string _lblDownLoad;
        public string lblDownLoad
        {
            get { return this._lblDownLoad; }
            set { this._lblDownLoad = value; }
        }

        //服务器无响应或没有可下载的资源
        private string _lblDownLoad_NotRespose;
        /// <summary>
        /// Of the three failure texts under the list, this one covers no answer or nothing to
        /// download; the two NotNetWork properties split no network from a failed server
        /// connection, and the trailing 2 in the name is all that tells them apart.
        /// </summary>
        public string lblDownLoad_NotRespose
        {
            get { return this._lblDownLoad_NotRespose; }
            set { this._lblDownLoad_NotRespose = value; }
        }

        //网络未连接
        private string _lblDownLoad_NotNetWork;
        public string lblDownLoad_NotNetWork
        {
            get { return this._lblDownLoad_NotNetWork; }
            set { this._lblDownLoad_NotNetWork = value; }
        }

        //连接服务器失败
        private string _lblDownLoad_NotNetWork2;
        public string lblDownLoad_NotNetWork2
        {
            get { return this._lblDownLoad_NotNetWork2; }
            set { this._lblDownLoad_NotNetWork2 = value; }
        }

        //正在下载
        private string _lblDownLoad_ing;
        public string lblDownLoad_ing
        {
            get { return this._lblDownLoad_ing; }
            set { this._lblDownLoad_ing = value; }
        }

        //下载完成
        private string _lblDownLoad_OK;
        public string lblDownLoad_OK
        {
            get { return this._lblDownLoad_OK; }
            set { this._lblDownLoad_OK = value; }
        }

        //开始下载...
        private string _DownLoading;
        /// <summary>
        /// DownLoading and Geting are the in-progress texts ending in an ellipsis, one for starting
        /// a download and one for fetching the resource list; lblDownLoad_ing is a separate,
        /// shorter in-progress text.
        /// </summary>
        public string DownLoading
        {
            get { return this._DownLoading; }
            set { this._DownLoading = value; }
        }

        //正在获取资源列表...
        private string _Geting;
        public string Geting
        {
            get { return this._Geting; }
            set { this._Geting = value; }
        }

        //登陆失败或没有资源
        private string _LoginFialed;
        public string LoginFialed
        {
            get { return this._LoginFialed; }
            set { this._LoginFialed = value; }
        }

        //请选择要下载的资源
        private string _Msg_SelectR;
        public string Msg_SelectR
        {
            get { return this._Msg_SelectR; }
            set { this._Msg_SelectR = value; }
        }

        //提示
        private string _Msg_Tips;
        /// <summary>
        /// Msg_Tips is a one-word heading text, like Msg_TipsRuning further down, unlike the
        /// full-sentence Msg_ texts around them.
        /// </summary>
        public string Msg_Tips
        {
            get { return this._Msg_Tips; }
            set { this._Msg_Tips = value; }
        }

        //文件已存在，是否删除后重新下载？
        private string _Msg_DeleteFile;
        /// <summary>
        /// Msg_DeleteFile and Msg_DownLoad_S are both phrased as yes-or-no questions: one about
        /// replacing a file that already exists, one about running the download at once.
        /// </summary>
        public string Msg_DeleteFile
        {
            get { return this._Msg_DeleteFile; }
            set { this._Msg_DeleteFile = value; }
        }

        //已取消下载
        private string _Msg_CancelDownLoad;
        public string Msg_CancelDownLoad
        {
            get { return this._Msg_CancelDownLoad; }
            set { this._Msg_CancelDownLoad = value; }
        }

        //运行
        private string _Msg_TipsRuning;
        public string Msg_TipsRuning
        {
            get { return this._Msg_TipsRuning; }
            set { this._Msg_TipsRuning = value; }
        }

        //下载成功，是否立即运行？
        private string _Msg_DownLoad_S;
        public string Msg_DownLoad_S
        {
            get { return this._Msg_DownLoad_S; }
            set { this._Msg_DownLoad_S = value; }
        }

        //下载失败
        private string _Msg_Failed;
        public string Msg_Failed
        {
            get { return this._Msg_Failed; }
            set { this._Msg_Failed = value; }
        }

        //服务器配置：
        private string _Config;
        /// <summary>
        /// Config's text ends in a colon, so it reads as a label for the server settings rather
        /// than as a message.
        /// </summary>
        public string Config
        {
            get { return this._Config; }
            set { this._Config = value; }
        }
    }
}
