/*
 * Carries the display texts for one form as seven string properties, each a plain pass-through to
 * its own private field with no checks or defaults. Chinese_fmBarcode2D_softDemo creates an
 * instance and fills every property from the "fmBarcode2D_softDemo" language group; a property
 * that is never assigned stays null.
 */
using Repository;

namespace ModelForUI.Auto.Barcode2D
{
    [UIModel]
    public class m_fmBarcode2D_softDemo
    {
        private string formText;
        private string lblCountText;
        private string lblScanText;
        private string lblSuccessText;
        private string lblFormatText;
        private string scanFailedText;
        private string stopText;

        public string FormText
        {
            get { return formText; }
            set { formText = value; }
        }

        public string lblCount
        {
            get { return lblCountText; }
            set { lblCountText = value; }
        }

        public string lblScan
        {
            get { return lblScanText; }
            set { lblScanText = value; }
        }

        public string lblSuccess
        {
            get { return lblSuccessText; }
            set { lblSuccessText = value; }
        }

        public string lblFormat
        {
            get { return lblFormatText; }
            set { lblFormatText = value; }
        }

        /// <summary>
        /// The filler pairs the public name, not the field name scanFailedText, with the item code
        /// "txt_barcode_ScanFailed".
        /// </summary>
        public string txt_barcode_ScanFailed
        {
            get { return scanFailedText; }
            set { scanFailedText = value; }
        }

        public string lable_Stop
        {
            get { return stopText; }
            set { stopText = value; }
        }
    }
}
