namespace ModelForUI.barcode_2D
{
    /// <summary>
    ///  m_fmPhotoForm
    /// </summary>
    [Repository.UIModelAttribute]
    public class m_fmPhotoForm
    {
        /// <summary>
        /// 左上角标题
        /// </summary>
        private string _FormText;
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

        private string _btnBack;
        /// <summary>
        /// 返回
        /// </summary>
        public string btnBack
        {
            get { return _btnBack; }
            set { _btnBack = value; }
        }

        private string _btnRecord;
        /// <summary>
        /// 记录
        /// </summary>
        public string btnRecord
        {
            get { return _btnRecord; }
            set { _btnRecord = value; }
        }

        private string _btnPhoto;
        /// <summary>
        /// 拍照
        /// </summary>
        public string btnPhoto
        {
            get { return _btnPhoto; }
            set { _btnPhoto = value; }
        }

        /// <summary>
        /// Backing text for the label under the screen that shows the path.
        /// </summary>
        private string _lblPath;
        /// <summary>
        /// 下方文字
        /// </summary>
        public string lblPath
        {
            get { return _lblPath; }
            set { _lblPath = value; }
        }

        private string _Msg_FailedPhoto;
        /// <summary>
        /// 显示信息
        /// </summary>
        public string Msg_FailedPhoto
        {
            get { return _Msg_FailedPhoto; }
            set { _Msg_FailedPhoto = value; }
        }

        private string _Msg_SuccessPhoto;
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
