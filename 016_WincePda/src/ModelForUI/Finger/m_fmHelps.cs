/*
 * Holds thirteen independent string values behind read-write properties, and the class is marked
 * with the UIModel attribute from Repository. Every property reads or writes only its own backing
 * field with no checks. Values start as null and change only when assigned, and no member depends
 * on another or on any call order.
 */
namespace ModelForUI.Finger
{
    using Repository;

    [UIModel]
    public class m_fmHelps
    {
        /// <summary>
        /// Backing fields for the properties of the same name without the underscore. None is
        /// initialized, so each one reads as null until it is set.
        /// </summary>
        private string _Auto;
        private string _FP_collect;
        private string _FP_entry;
        private string _FP_valid;
        private string _Hotkey;
        private string _IdAndName;
        private string _MoreInfo;
        private string _Multi;
        private string _ShowImg;
        private string _Start;
        private string _Tips;
        private string _title;

        /// <summary>
        /// _F_Version is declared apart from the others but behaves the same way: a plain string
        /// served by its own property at the end of the class.
        /// </summary>
        private string _F_Version;

        /// <summary>
        /// Like every property here, the setter stores the value as given, including null or empty,
        /// and the getter returns it unchanged.
        /// </summary>
        public string Auto
        {
            get
            {
                return this._Auto;
            }
            set
            {
                this._Auto = value;
            }
        }

        public string FP_collect
        {
            get
            {
                return this._FP_collect;
            }
            set
            {
                this._FP_collect = value;
            }
        }

        public string FP_entry
        {
            get
            {
                return this._FP_entry;
            }
            set
            {
                this._FP_entry = value;
            }
        }

        public string FP_valid
        {
            get
            {
                return this._FP_valid;
            }
            set
            {
                this._FP_valid = value;
            }
        }

        public string Hotkey
        {
            get
            {
                return this._Hotkey;
            }
            set
            {
                this._Hotkey = value;
            }
        }

        public string IdAndName
        {
            get
            {
                return this._IdAndName;
            }
            set
            {
                this._IdAndName = value;
            }
        }

        public string MoreInfo
        {
            get
            {
                return this._MoreInfo;
            }
            set
            {
                this._MoreInfo = value;
            }
        }

        public string Multi
        {
            get
            {
                return this._Multi;
            }
            set
            {
                this._Multi = value;
            }
        }

        public string ShowImg
        {
            get
            {
                return this._ShowImg;
            }
            set
            {
                this._ShowImg = value;
            }
        }

        public string Start
        {
            get
            {
                return this._Start;
            }
            set
            {
                this._Start = value;
            }
        }

        public string Tips
        {
            get
            {
                return this._Tips;
            }
            set
            {
                this._Tips = value;
            }
        }

        public string title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
            }
        }
        /// <summary>
        /// Leaving out this. in the accessors changes nothing. F_Version reads and writes
        /// _F_Version exactly as the other properties use their fields.
        /// </summary>
        public string F_Version
        {
            get
            {
                return _F_Version;
            }
            set
            {
                _F_Version = value;
            }
        }
    }
}
