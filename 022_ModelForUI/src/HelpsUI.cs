/*
 * Holds the text values for HelpsUI in separate string properties, each a plain get/set over its
 * own private field. There is no constructor and no validation. Values start as null and come back
 * exactly as stored, including null or empty strings. No member depends on another, so the class
 * carries no ordering or consistency rules.
 */
namespace ModelForUI
{
    public class HelpsUI
    {
        private string _title;

        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _tips;

        /// <summary>
        /// Tips is the only property in this class whose name differs in case from its backing
        /// field, _tips. Any code that looks the field up by name must use the lowercase spelling.
        /// </summary>
        public string Tips
        {
            get { return _tips; }
            set { _tips = value; }
        }

        private string _FP_collect;

        public string FP_collect
        {
            get { return _FP_collect; }
            set { _FP_collect = value; }
        }


        private string _FP_valid;

        public string FP_valid
        {
            get { return _FP_valid; }
            set { _FP_valid = value; }
        }

        private string _Multi;

        public string Multi
        {
            get { return _Multi; }
            set { _Multi = value; }
        }

        private string _ShowImg;

        public string ShowImg
        {
            get { return _ShowImg; }
            set { _ShowImg = value; }
        }

        private string _Start;

        public string Start
        {
            get { return _Start; }
            set { _Start = value; }
        }

        /// <summary>
        /// FP_entry is independent of FP_collect and FP_valid above. Each of the three has its own
        /// field.
        /// </summary>
        private string _FP_entry;

        public string FP_entry
        {
            get { return _FP_entry; }
            set { _FP_entry = value; }
        }

        private string _MoreInfo;

        public string MoreInfo
        {
            get { return _MoreInfo; }
            set { _MoreInfo = value; }
        }

        private string _IdAndName;

        public string IdAndName
        {
            get { return _IdAndName; }
            set { _IdAndName = value; }
        }
        private string _Auto;

        public string Auto
        {
            get { return _Auto; }
            set { _Auto = value; }
        }

        /// <summary>
        /// Hotkey is stored as text only. Nothing here parses it or registers it as a key
        /// combination.
        /// </summary>
        private string _Hotkey;

        public string Hotkey
        {
            get { return _Hotkey; }
            set { _Hotkey = value; }
        }
    }
}
