/*
 * Holds a set of text values in DataImportUI, one per property. Nothing in the class reads or
 * combines them. Each public property is a plain get and set over its own private string field.
 * Because there is no constructor and no validation, every property reads as null until set, and
 * null or empty strings are stored and returned unchanged.
 */
namespace ModelForUI
{
    /// <summary>
    /// Each instance keeps its own fields and nothing is static, so separate instances share no
    /// state and can be filled in any order.
    /// </summary>
    public class DataImportUI
    {
        private string _title;

        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// btnImportSingle and btnImportAll have separate backing fields, so setting one never
        /// changes the other.
        /// </summary>
        private string _btnImportSingle;

        public string btnImportSingle
        {
            get { return _btnImportSingle; }
            set { _btnImportSingle = value; }
        }

        private string _btnImportAll;

        public string btnImportAll
        {
            get { return _btnImportAll; }
            set { _btnImportAll = value; }
        }

        private string _btnClear;

        public string btnClear
        {
            get { return _btnClear; }
            set { _btnClear = value; }
        }

        private string _btnScan;

        public string btnScan
        {
            get { return _btnScan; }
            set { _btnScan = value; }
        }

        private string _btnDelete;

        public string btnDelete
        {
            get { return _btnDelete; }
            set { _btnDelete = value; }
        }

        /// <summary>
        /// Unlike its neighbours, this property's name starts with lb rather than btn. It is still
        /// only a stored string with no behaviour attached.
        /// </summary>
        private string _lbSource;

        public string lbSource
        {
            get { return _lbSource; }
            set { _lbSource = value; }
        }

        /// <summary>
        /// btnImportAllStop is stored apart from btnImportAll. A caller that wants both must set
        /// each one.
        /// </summary>
        private string _btnImportAllStop;

        public string btnImportAllStop
        {
            get { return _btnImportAllStop; }
            set { _btnImportAllStop = value; }
        }

        private string _SelectFile;

        public string SelectFile
        {
            get { return _SelectFile; }
            set { _SelectFile = value; }
        }
        private string _Importing;

        public string Importing
        {
            get { return _Importing; }
            set { _Importing = value; }
        }
        /// <summary>
        /// Import_S and Import_F, like the later Clear_S/Clear_F and Del_S/Del_F pairs, are two
        /// independent strings. Nothing here picks one of a pair or keeps the two consistent.
        /// </summary>
        private string _Import_S;

        public string Import_S
        {
            get { return _Import_S; }
            set { _Import_S = value; }
        }
        private string _Import_F;

        public string Import_F
        {
            get { return _Import_F; }
            set { _Import_F = value; }
        }

        private string _NoneRecord;

        public string NoneRecord
        {
            get { return _NoneRecord; }
            set { _NoneRecord = value; }
        }

        /// <summary>
        /// Clear_ask and Clear_ask_title are two separate fields, and Del_ask with Del_ask_title
        /// below is built the same way. Neither member of a pair is derived from the other.
        /// </summary>
        private string _Clear_ask;

        public string Clear_ask
        {
            get { return _Clear_ask; }
            set { _Clear_ask = value; }
        }
        private string _Clear_ask_title;

        public string Clear_ask_title
        {
            get { return _Clear_ask_title; }
            set { _Clear_ask_title = value; }
        }
        private string _Clear_S;

        public string Clear_S
        {
            get { return _Clear_S; }
            set { _Clear_S = value; }
        }
        private string _Clear_F;

        public string Clear_F
        {
            get { return _Clear_F; }
            set { _Clear_F = value; }
        }

        /// <summary>
        /// ExistCount is typed as string, not as a number. Any count a caller wants here must be
        /// turned into text before it is assigned.
        /// </summary>
        private string _ExistCount;

        public string ExistCount
        {
            get { return _ExistCount; }
            set { _ExistCount = value; }
        }

        private string _Del_select;

        public string Del_select
        {
            get { return _Del_select; }
            set { _Del_select = value; }
        }

        private string _Del_notExist;

        public string Del_notExist
        {
            get { return _Del_notExist; }
            set { _Del_notExist = value; }
        }

        private string _Del_ask;

        public string Del_ask
        {
            get { return _Del_ask; }
            set { _Del_ask = value; }
        }
        private string _Del_ask_title;

        public string Del_ask_title
        {
            get { return _Del_ask_title; }
            set { _Del_ask_title = value; }
        }
        private string _Del_S;

        public string Del_S
        {
            get { return _Del_S; }
            set { _Del_S = value; }
        }
        private string _Del_F;

        public string Del_F
        {
            get { return _Del_F; }
            set { _Del_F = value; }
        }

        private string _Import_complete;

        public string Import_complete
        {
            get { return _Import_complete; }
            set { _Import_complete = value; }
        }

        /// <summary>
        /// Log_Path is stored as given. Nothing in this class checks that the value is a valid or
        /// existing path, or normalises it.
        /// </summary>
        private string _Log_Path;

        public string Log_Path
        {
            get { return _Log_Path; }
            set { _Log_Path = value; }
        }
    }
}
