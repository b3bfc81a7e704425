/*
 * Carries the caption strings for the dialog where the device's hardware features are chosen.
 * These are a window title, headings for the barcode, network, other, fingerprint and keyboard
 * sections, a caption for each feature option, and confirm and cancel texts. Every property is a
 * plain pass-through to its own private string field, with no checks or change notification.
 * Whatever reads these values sees only what was last assigned, and null for anything never set.
 */
namespace ModelForUI.Main
{
    [Repository.UIModel]
    public class m_fmFormSet
    {
        /// <summary>
        /// 窗体
        /// </summary>
        private string m_FormText;
        /// <summary>
        /// This is null until assigned, and an empty string is stored as it is, so a blank caption
        /// is possible.
        /// </summary>
        public string FormText
        {
            get { return m_FormText; }
            set { m_FormText = value; }
        }
        /// <summary>
        /// 条码模块
        /// </summary>
        private string m_lblBarcode;
        public string lblBarcode
        {
            get { return m_lblBarcode; }
            set { m_lblBarcode = value; }
        }
        /// <summary>
        /// 1D
        /// </summary>
        private string m_chb_1D;
        /// <summary>
        /// The 1D, 2D and soft-decode 2D captions are independent strings, and nothing here keeps
        /// them consistent or records which options are selected.
        /// </summary>
        public string chb_1D
        {
            get { return m_chb_1D; }
            set { m_chb_1D = value; }
        }
        /// <summary>
        /// 2D
        /// </summary>
        private string m_chb_2D;
        public string chb_2D
        {
            get { return m_chb_2D; }
            set { m_chb_2D = value; }
        }
        /// <summary>
        /// 2D软解
        /// </summary>
        private string m_chb_2D_soft;
        public string chb_2D_soft
        {
            get { return m_chb_2D_soft; }
            set { m_chb_2D_soft = value; }
        }
        /// <summary>
        /// 网络
        /// </summary>
        private string m_lblNetWork;
        /// <summary>
        /// This is heading text only, and the Bluetooth, LF and UHF captions below are separate
        /// properties with no link to this one in code.
        /// </summary>
        public string lblNetWork
        {
            get { return m_lblNetWork; }
            set { m_lblNetWork = value; }
        }
        /// <summary>
        /// Bluetooth
        /// </summary>
        private string m_chb_Bluetooth;
        public string chb_Bluetooth
        {
            get { return m_chb_Bluetooth; }
            set { m_chb_Bluetooth = value; }
        }
        /// <summary>
        /// LF
        /// </summary>
        private string m_chb_LF;
        public string chb_LF
        {
            get { return m_chb_LF; }
            set { m_chb_LF = value; }
        }
        /// <summary>
        /// UHF
        /// </summary>
        private string m_chb_UHF;
        public string chb_UHF
        {
            get { return m_chb_UHF; }
            set { m_chb_UHF = value; }
        }
        /// <summary>
        /// 其他
        /// </summary>
        private string m_lblOther;
        /// <summary>
        /// This heads the camera, flash and print captions that follow. The infrared caption is
        /// declared further down, after the button texts, but it is an ordinary property like the
        /// rest.
        /// </summary>
        public string lblOther
        {
            get { return m_lblOther; }
            set { m_lblOther = value; }
        }
        /// <summary>
        /// 相机
        /// </summary>
        private string m_chb_Came;
        public string chb_Came
        {
            get { return m_chb_Came; }
            set { m_chb_Came = value; }
        }
        /// <summary>
        /// 闪光灯
        /// </summary>
        private string m_chb_Light;
        public string chb_Light
        {
            get { return m_chb_Light; }
            set { m_chb_Light = value; }
        }
        /// <summary>
        /// 打印
        /// </summary>
        private string m_chb_Print;
        public string chb_Print
        {
            get { return m_chb_Print; }
            set { m_chb_Print = value; }
        }
        /// <summary>
        /// 指纹
        /// </summary>
        private string m_lblFingerprint;
        /// <summary>
        /// The fingerprint heading and the chb_Finger caption are separate values, so setting one
        /// does not change the other.
        /// </summary>
        public string lblFingerprint
        {
            get { return m_lblFingerprint; }
            set { m_lblFingerprint = value; }
        }
        /// <summary>
        /// 指纹识别
        /// </summary>
        private string m_chb_Finger;
        public string chb_Finger
        {
            get { return m_chb_Finger; }
            set { m_chb_Finger = value; }
        }
        /// <summary>
        /// 确认按钮
        /// </summary>
        private string m_btnOK;
        /// <summary>
        /// These confirm and cancel captions are distinct from the same-named properties on
        /// m_fmFormAdd, so each dialog's text is set on its own.
        /// </summary>
        public string btnOK
        {
            get { return m_btnOK; }
            set { m_btnOK = value; }
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        private string m_btnCancel;
        public string btnCancel
        {
            get { return m_btnCancel; }
            set { m_btnCancel = value; }
        }
        /// <summary>
        /// 红外
        /// </summary>
        private string m_chb_Infrared;
        public string chb_Infrared
        {
            get { return m_chb_Infrared; }
            set { m_chb_Infrared = value; }
        }
        /// <summary>
        /// 键盘
        /// </summary>
        private string m_lblKeyboard;
        /// <summary>
        /// The keyboard heading has no caption properties of its own in this class.
        /// </summary>
        public string lblKeyboard
        {
            get { return m_lblKeyboard; }
            set { m_lblKeyboard = value; }
        }
    }
}
