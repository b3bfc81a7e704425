/*
 * Settable string properties, each backed by its own private field, carry the texts the photo
 * screen shows, so one language's texts can be swapped for another's by assigning new values.
 */
namespace ModelForUI.barcode_2D
{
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
        private string _lblPath;
        private string _Msg_FailedPhoto;
        private string _Msg_SuccessPhoto;

        public string FormText
        {
            get { return _FormText; }
            set { _FormText = value; }
        }

        /// <summary>
        /// Properties named after controls hold caption strings, not the controls, and each getter
        /// returns exactly the last string assigned, unchecked and untrimmed.
        /// </summary>
        public string btnBack
        {
            get { return _btnBack; }
            set { _btnBack = value; }
        }

        public string btnRecord
        {
            get { return _btnRecord; }
            set { _btnRecord = value; }
        }

        public string btnPhoto
        {
            get { return _btnPhoto; }
            set { _btnPhoto = value; }
        }

        public string lblPath
        {
            get { return _lblPath; }
            set { _lblPath = value; }
        }

        /// <summary>
        /// Both message properties hold plain text, and nothing in this class chooses between
        /// failure and success.
        /// </summary>
        public string Msg_FailedPhoto
        {
            get { return _Msg_FailedPhoto; }
            set { _Msg_FailedPhoto = value; }
        }

        public string Msg_SuccessPhoto
        {
            get { return _Msg_SuccessPhoto; }
            set { _Msg_SuccessPhoto = value; }
        }


    }
}
