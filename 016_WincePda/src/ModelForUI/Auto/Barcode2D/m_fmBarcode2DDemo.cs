/*
 * Holds five string values as plain get/set properties, each backed by its own private field, with
 * no checks or defaults, so any value not yet set reads as null; the class is tagged with the
 * Repository.UIModel attribute.
 */
namespace ModelForUI.Auto.Barcode2D
{
    [Repository.UIModel()]
    public class m_fmBarcode2DDemo
    {
        private string _FormText;
        //窗体上控件的显示文字

        public string FormText


        {
            get { return _FormText; }
            set { _FormText = value; }
        }

        private string _lblCount;//根据自己程序的需求命名

        public string lblCount

        {
            get { return _lblCount; }
            set { _lblCount = value; }
        }
        private string _lblScan;

        public string lblScan
        {
            get { return _lblScan; }
            set { _lblScan = value; }
        }
        private string _lblSuccess;

        public string lblSuccess
        {
            get { return _lblSuccess; }
            set { _lblSuccess = value; }
        }
        private string _lable_Stop;

        public string lable_Stop
        {
            get { return _lable_Stop; }
            set { _lable_Stop = value; }
        }
    }
}
