/*
 * Holds twenty-six independent string values behind read-write properties, and the class is marked
 * with the UIModel attribute from the Repository namespace. Each property reads or writes only its
 * own private backing field. No property affects another, and nothing is checked or converted.
 * Every value is null until something assigns it. The class has no methods and needs no call
 * order, so whoever fills an instance and whoever reads it share it only as plain state.
 */
namespace ModelForUI.Finger
{
    using Repository;

    [UIModel]
    public class m_fmDataImport
    {
        /// <summary>
        /// Backing fields, one for each public property of the same name without the leading
        /// underscore. They start as null because no constructor or initializer sets them.
        /// </summary>
        private string _btnClear;
        private string _btnDelete;
        private string _btnImportAll;
        private string _btnImportAllStop;
        private string _btnImportSingle;
        private string _btnScan;
        private string _Clear_ask;
        private string _Clear_ask_title;
        private string _Clear_F;
        private string _Clear_S;
        private string _Del_ask;
        private string _Del_ask_title;
        private string _Del_F;
        private string _Del_notExist;
        private string _Del_S;
        private string _Del_select;
        /// <summary>
        /// _ExistCount is kept as a string like every other field. Any count held in it is text
        /// already formatted by whoever sets it, not a number this class can compute with.
        /// </summary>
        private string _ExistCount;
        private string _Import_complete;
        private string _Import_F;
        private string _Import_S;
        private string _Importing;
        private string _lbSource;
        /// <summary>
        /// _Log_Path is stored as plain text, and nothing here checks that it names an existing
        /// path or file.
        /// </summary>
        private string _Log_Path;
        private string _NoneRecord;
        private string _SelectFile;
        private string _title;

        /// <summary>
        /// Every property below has the same shape: the getter returns its field, and the setter
        /// stores the value exactly as given, null and empty strings included. No change
        /// notification is raised.
        /// </summary>
        public string btnClear
        {
            get
            {
                return this._btnClear;
            }
            set
            {
                this._btnClear = value;
            }
        }

        public string btnDelete
        {
            get
            {
                return this._btnDelete;
            }
            set
            {
                this._btnDelete = value;
            }
        }

        public string btnImportAll
        {
            get
            {
                return this._btnImportAll;
            }
            set
            {
                this._btnImportAll = value;
            }
        }

        /// <summary>
        /// This is a separate value from btnImportAll, so setting one never changes the other.
        /// </summary>
        public string btnImportAllStop
        {
            get
            {
                return this._btnImportAllStop;
            }
            set
            {
                this._btnImportAllStop = value;
            }
        }

        public string btnImportSingle
        {
            get
            {
                return this._btnImportSingle;
            }
            set
            {
                this._btnImportSingle = value;
            }
        }

        public string btnScan
        {
            get
            {
                return this._btnScan;
            }
            set
            {
                this._btnScan = value;
            }
        }

        /// <summary>
        /// Clear_ask and Clear_ask_title are two unrelated slots. Filling one leaves the other null
        /// unless it is set as well.
        /// </summary>
        public string Clear_ask
        {
            get
            {
                return this._Clear_ask;
            }
            set
            {
                this._Clear_ask = value;
            }
        }

        public string Clear_ask_title
        {
            get
            {
                return this._Clear_ask_title;
            }
            set
            {
                this._Clear_ask_title = value;
            }
        }

        public string Clear_F
        {
            get
            {
                return this._Clear_F;
            }
            set
            {
                this._Clear_F = value;
            }
        }

        public string Clear_S
        {
            get
            {
                return this._Clear_S;
            }
            set
            {
                this._Clear_S = value;
            }
        }

        /// <summary>
        /// The Del_ group keeps six separate strings. None is derived from another, so each one has
        /// to be assigned on its own.
        /// </summary>
        public string Del_ask
        {
            get
            {
                return this._Del_ask;
            }
            set
            {
                this._Del_ask = value;
            }
        }

        public string Del_ask_title
        {
            get
            {
                return this._Del_ask_title;
            }
            set
            {
                this._Del_ask_title = value;
            }
        }

        public string Del_F
        {
            get
            {
                return this._Del_F;
            }
            set
            {
                this._Del_F = value;
            }
        }

        public string Del_notExist
        {
            get
            {
                return this._Del_notExist;
            }
            set
            {
                this._Del_notExist = value;
            }
        }

        public string Del_S
        {
            get
            {
                return this._Del_S;
            }
            set
            {
                this._Del_S = value;
            }
        }

        public string Del_select
        {
            get
            {
                return this._Del_select;
            }
            set
            {
                this._Del_select = value;
            }
        }

        public string ExistCount
        {
            get
            {
                return this._ExistCount;
            }
            set
            {
                this._ExistCount = value;
            }
        }

        /// <summary>
        /// Import_complete, Import_F, Import_S and Importing are four independent values. Nothing
        /// here derives one from another or keeps them consistent.
        /// </summary>
        public string Import_complete
        {
            get
            {
                return this._Import_complete;
            }
            set
            {
                this._Import_complete = value;
            }
        }

        public string Import_F
        {
            get
            {
                return this._Import_F;
            }
            set
            {
                this._Import_F = value;
            }
        }

        public string Import_S
        {
            get
            {
                return this._Import_S;
            }
            set
            {
                this._Import_S = value;
            }
        }

        public string Importing
        {
            get
            {
                return this._Importing;
            }
            set
            {
                this._Importing = value;
            }
        }

        public string lbSource
        {
            get
            {
                return this._lbSource;
            }
            set
            {
                this._lbSource = value;
            }
        }

        public string Log_Path
        {
            get
            {
                return this._Log_Path;
            }
            set
            {
                this._Log_Path = value;
            }
        }

        public string NoneRecord
        {
            get
            {
                return this._NoneRecord;
            }
            set
            {
                this._NoneRecord = value;
            }
        }

        public string SelectFile
        {
            get
            {
                return this._SelectFile;
            }
            set
            {
                this._SelectFile = value;
            }
        }

        /// <summary>
        /// This shares its name with the title property in m_fmHelps, but the two classes keep
        /// separate fields. Setting one never updates the other.
        /// </summary>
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
    }
}
