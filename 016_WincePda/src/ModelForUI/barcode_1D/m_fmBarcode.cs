/*
 * Holds the localized texts for the one-dimensional barcode screen as plain string properties, one
 * per control caption or message. Forms in this program get such a model from
 * ModelAdapter.ToModel, which returns an instance with the properties filled, and then copy each
 * property into its control, as the USB screen does with its own model.
 */
using System.Windows.Forms;
using PDA_Common;
using Repository;
using PDA_Controls;

namespace ModelForUI.barcode_1D
{
    [UIModel]
    public class m_fmBarcode
    {
        public string FormText { get; set; }

        public string lblInterval { get; set; }

        public string lbltime { get; set; }

        public string columnHeader1 { get; set; }

        public string columnHeader2 { get; set; }

        /// <summary>
        /// Properties starting with menu hold captions for menu items, going by their names, while
        /// those starting with Msg_ hold message texts.
        /// </summary>
        public string menuData { get; set; }

        public string menuClear { get; set; }

        public string menuSaveData { get; set; }

        public string menuReadData { get; set; }

        public string menuMode { get; set; }

        public string menuSingle { get; set; }

        public string menuCon { get; set; }

        public string menuCloud { get; set; }

        public string menuUpload { get; set; }

        public string menuDownload { get; set; }

        public string menuCloudHelp { get; set; }

        public string menuHelp { get; set; }

        /// <summary>
        /// The stu_ properties cover single and continuous scan modes and the outcomes of scanning
        /// and uploading.
        /// </summary>
        public string stu_SingleScan { get; set; }

        public string stu_ContinuousScan { get; set; }

        public string stu_ScanSuccess { get; set; }

        public string stu_ScanFailed { get; set; }

        public string stu_Uploading { get; set; }

        public string stu_UploadSuccess { get; set; }

        /// <summary>
        /// btnScan and btnScan_Stop hold two captions that go with scanning and stopping a scan.
        /// </summary>
        public string btnScan_Stop { get; set; }

        public string btnScan { get; set; }

        public string Msg_SaveSuccess { get; set; }

        public string Msg_DataNull { get; set; }

        public string Msg_ContentFailure { get; set; }

        public string Msg_ContinuousScan { get; set; }

        public string Msg_Tips { get; set; }

        public string Msg_Help { get; set; }

        public string Msg_BarcodeNull { get; set; }

        public string Msg_ServerNotResponding { get; set; }

        public string Msg_NoNetWork { get; set; }

        public string Msg_NoNetWork_2 { get; set; }

        public string Msg_NoRecords { get; set; }

        public string Msg_DownloadSuccess { get; set; }

        public string UploadFailed { get; set; }
    }
}
