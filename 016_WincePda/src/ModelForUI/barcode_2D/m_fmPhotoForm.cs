/*
 * Settable string properties, each backed by its own private field, carry the texts the photo
 * screen shows, so one language's texts can be swapped for another's by assigning new values.
 */
namespace ModelForUI.barcode_2D
{
    /// <summary>
    ///  m_fmPhotoForm
    /// </summary>
    [Repository.UIModelAttribute]
    public class m_fmPhotoForm
    {
        /// <summary>
        /// Every field starts null until its property is assigned, so a reader must allow for null
        /// text.
        /// </summary>
        private string _FormText;
        private string _btnBack;
        private string _btnRecord;
        private string _btnPhoto;
        /// <summary>
        /// Backing text for the label under the screen that shows the path.
        /// </summary>
        private string _lblPath;
        private string _Msg_FailedPhoto;
        private string _Msg_SuccessPhoto;

        /// <summary>
        /// 左上角标题
        /// </summary>
        /// <summary>
        /// Caption for the window's top-left title. Like every property here it starts null and is
        /// only a plain field wrapper, so any text the screen shows comes from whatever the
        /// interface layer assigns.
        /// </summary>
        public string FormText
        {
            get { return _FormText; }
            set { _FormText = value; }
        }

        /// <summary>
        /// 返回
        /// </summary>
        /// <summary>
        /// Properties named after controls hold caption strings, not the controls, and each getter
        /// returns exactly the last string assigned, unchecked and untrimmed.
        /// </summary>
        public string btnBack
        {
            get { return _btnBack; }
            set { _btnBack = value; }
        }

        /// <summary>
        /// 记录
        /// </summary>
        public string btnRecord
        {
            get { return _btnRecord; }
            set { _btnRecord = value; }
        }

        /// <summary>
        /// 拍照
        /// </summary>
        public string btnPhoto
        {
            get { return _btnPhoto; }
            set { _btnPhoto = value; }
        }

        /// <summary>
        /// 下方文字
        /// </summary>
        public string lblPath
        {
            get { return _lblPath; }
            set { _lblPath = value; }
        }

        /// <summary>
        /// 显示信息
        /// </summary>
        /// <summary>
        /// Both message properties hold plain text, and nothing in this class chooses between
        /// failure and success.
        /// </summary>
        public string Msg_FailedPhoto
        {
            get { return _Msg_FailedPhoto; }
            set { _Msg_FailedPhoto = value; }
        }

        /// <summary>
        /// Message shown after a photo is taken successfully. It has no fallback text, so a caller
        /// that never sets it gets null.
        /// </summary>
        public string Msg_SuccessPhoto
        {
            get { return _Msg_SuccessPhoto; }
            set { _Msg_SuccessPhoto = value; }
        }


    }
}
