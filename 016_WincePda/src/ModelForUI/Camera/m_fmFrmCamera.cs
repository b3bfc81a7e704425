/*
 * Holds the texts for the camera form's controls, pages and menus as ten get/set string properties
 * over private fields. Chinese_fmFrmCamera builds it by reading each value from the "fmFrmCamera"
 * language group, with the property name as the item code. The class does no lookup itself, so a
 * property left unset remains null.
 */
using Repository;

namespace ModelForUI.Camera
{
    /// <summary>
    /// No constructor is declared, so every field starts null.
    /// </summary>
    [UIModel]
    public class m_fmFrmCamera
    {
        private string formText;
        private string pagePhotoText;
        private string pageHistoryText;
        private string btnOpenText;
        private string lblResolutionText;
        private string btnPreviewText;
        private string llbSetText;
        private string cameraEnableText;
        private string menuLightText;
        private string menuFocusText;

        public string FormText
        {
            get { return formText; }
            set { formText = value; }
        }

        public string pagePhoto
        {
            get { return pagePhotoText; }
            set { pagePhotoText = value; }
        }

        public string pageHistory
        {
            get { return pageHistoryText; }
            set { pageHistoryText = value; }
        }

        public string btnOpen
        {
            get { return btnOpenText; }
            set { btnOpenText = value; }
        }

        public string lblResolution
        {
            get { return lblResolutionText; }
            set { lblResolutionText = value; }
        }

        public string btnPreview
        {
            get { return btnPreviewText; }
            set { btnPreviewText = value; }
        }

        public string llbSet
        {
            get { return llbSetText; }
            set { llbSetText = value; }
        }

        /// <summary>
        /// The field name cameraEnableText drops the Msg_ prefix, so a search for the item code
        /// finds only this property and the filler line.
        /// </summary>
        public string Msg_CameraEnable
        {
            get { return cameraEnableText; }
            set { cameraEnableText = value; }
        }

        public string menuLight
        {
            get { return menuLightText; }
            set { menuLightText = value; }
        }

        public string menuFocus
        {
            get { return menuFocusText; }
            set { menuFocusText = value; }
        }
    }
}
