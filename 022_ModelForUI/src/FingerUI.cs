/*
 * Holds the text values for FingerUI as independent string properties. Each property has its own
 * private backing field and a get/set pair with no logic between them. The class has no
 * constructor, so every value is null until assigned. Whatever a setter receives, including null
 * or an empty string, its getter returns unchanged. Because no member reads another, the order in
 * which callers set them does not matter.
 */
namespace ModelForUI
{
    /// <summary>
    /// All state is per instance and none is static, so two FingerUI objects never see each other's
    /// values.
    /// </summary>
    public class FingerUI
    {
        private string _title;

        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// title_valid is kept apart from title. Changing title leaves title_valid as it was.
        /// </summary>
        private string _title_valid;

        public string title_valid
        {
            get { return _title_valid; }
            set { _title_valid = value; }
        }

        private string _btnBegin;

        public string btnBegin
        {
            get { return _btnBegin; }
            set { _btnBegin = value; }
        }

        /// <summary>
        /// btnBegin and btnStop are independent strings. Nothing here ties one to the other or
        /// checks that both are set.
        /// </summary>
        private string _btnStop;

        public string btnStop
        {
            get { return _btnStop; }
            set { _btnStop = value; }
        }

        private string _menuCollect;

        public string menuCollect
        {
            get { return _menuCollect; }
            set { _menuCollect = value; }
        }

        private string _menuImport;

        public string menuImport
        {
            get { return _menuImport; }
            set { _menuImport = value; }
        }

        private string _menuHelp;

        public string menuHelp
        {
            get { return _menuHelp; }
            set { _menuHelp = value; }
        }

        private string _lblname;

        public string lblname
        {
            get { return _lblname; }
            set { _lblname = value; }
        }

        private string _lblID;

        public string lblID
        {
            get { return _lblID; }
            set { _lblID = value; }
        }

        /// <summary>
        /// chkAuto and chkMulti, like chkShowImg further down, hold text only. Nothing in this
        /// class records a checked or unchecked state.
        /// </summary>
        private string _chkAuto;

        public string chkAuto
        {
            get { return _chkAuto; }
            set { _chkAuto = value; }
        }

        private string _chkMulti;

        public string chkMulti
        {
            get { return _chkMulti; }
            set { _chkMulti = value; }
        }

        private string _groupPanel1;

        public string groupPanel1
        {
            get { return _groupPanel1; }
            set { _groupPanel1 = value; }
        }

        /// <summary>
        /// rbCollect and rbValid are separate stored strings. This class does nothing to make them
        /// exclusive.
        /// </summary>
        private string _rbCollect;

        public string rbCollect
        {
            get { return _rbCollect; }
            set { _rbCollect = value; }
        }

        private string _rbValid;

        public string rbValid
        {
            get { return _rbValid; }
            set { _rbValid = value; }
        }

        private string _chkShowImg;

        public string chkShowImg
        {
            get { return _chkShowImg; }
            set { _chkShowImg = value; }
        }

        private string _btnClear;

        public string btnClear
        {
            get { return _btnClear; }
            set { _btnClear = value; }
        }

        /// <summary>
        /// OpenFaild is used by this name as it stands, and callers must spell it the same way to
        /// reach this value.
        /// </summary>
        private string _OpenFaild;

        public string OpenFaild
        {
            get { return _OpenFaild; }
            set { _OpenFaild = value; }
        }

        private string _Init_S;

        public string Init_S
        {
            get { return _Init_S; }
            set { _Init_S = value; }
        }

        private string _Init_F;

        public string Init_F
        {
            get { return _Init_F; }
            set { _Init_F = value; }
        }

        private string _InputNull;

        public string InputNull
        {
            get { return _InputNull; }
            set { _InputNull = value; }
        }

        private string _IdValid;

        public string IdValid
        {
            get { return _IdValid; }
            set { _IdValid = value; }
        }

        /// <summary>
        /// Coll_start_ex, Coll_startAuto, Coll_waiting, Coll_stopAuto and Coll_continu each have
        /// their own field. None is built from another, so each must be assigned on its own.
        /// </summary>
        private string _Coll_start_ex;

        public string Coll_start_ex
        {
            get { return _Coll_start_ex; }
            set { _Coll_start_ex = value; }
        }

        private string _Coll_startAuto;

        public string Coll_startAuto
        {
            get { return _Coll_startAuto; }
            set { _Coll_startAuto = value; }
        }
        private string _Coll_waiting;

        public string Coll_waiting
        {
            get { return _Coll_waiting; }
            set { _Coll_waiting = value; }
        }
        private string _Coll_stopAuto;

        public string Coll_stopAuto
        {
            get { return _Coll_stopAuto; }
            set { _Coll_stopAuto = value; }
        }
        private string _Coll_continu;

        public string Coll_continu
        {
            get { return _Coll_continu; }
            set { _Coll_continu = value; }
        }

        /// <summary>
        /// Pic_Creating, Pic_F and Pic_S are three unrelated fields. The _S and _F suffixes are
        /// part of the names only, and no code here selects between them.
        /// </summary>
        private string _Pic_Creating;

        public string Pic_Creating
        {
            get { return _Pic_Creating; }
            set { _Pic_Creating = value; }
        }
        private string _Pic_F;

        public string Pic_F
        {
            get { return _Pic_F; }
            set { _Pic_F = value; }
        }
        private string _Pic_S;

        public string Pic_S
        {
            get { return _Pic_S; }
            set { _Pic_S = value; }
        }

        /// <summary>
        /// The Model1, Model2, ModelT and ModelSave properties form four _S/_F pairs, eight strings
        /// in all. Each pair is stored separately with no shared logic.
        /// </summary>
        private string _Model1_S;

        public string Model1_S
        {
            get { return _Model1_S; }
            set { _Model1_S = value; }
        }

        private string _Model1_F;

        public string Model1_F
        {
            get { return _Model1_F; }
            set { _Model1_F = value; }
        }

        private string _Model2_S;
        public string Model2_S
        {
            get { return _Model2_S; }
            set { _Model2_S = value; }
        }

        private string _Model2_F;

        public string Model2_F
        {
            get { return _Model2_F; }
            set { _Model2_F = value; }
        }

        private string _ModelT_S;

        public string ModelT_S
        {
            get { return _ModelT_S; }
            set { _ModelT_S = value; }
        }

        private string _ModelT_F;

        public string ModelT_F
        {
            get { return _ModelT_F; }
            set { _ModelT_F = value; }
        }

        private string _ModelSave_S;

        public string ModelSave_S
        {
            get { return _ModelSave_S; }
            set { _ModelSave_S = value; }
        }

        private string _ModelSave_F;

        public string ModelSave_F
        {
            get { return _ModelSave_F; }
            set { _ModelSave_F = value; }
        }

        /// <summary>
        /// The Valid_ properties that follow are independent strings as well. Valid_score is text,
        /// not a number, so any score must be converted to a string before it is assigned.
        /// </summary>
        private string _Valid_Waiting;

        public string Valid_Waiting
        {
            get { return _Valid_Waiting; }
            set { _Valid_Waiting = value; }
        }


        private string _Valid_Matching;

        public string Valid_Matching
        {
            get { return _Valid_Matching; }
            set { _Valid_Matching = value; }
        }

        private string _Valid_Match_S;

        public string Valid_Match_S
        {
            get { return _Valid_Match_S; }
            set { _Valid_Match_S = value; }
        }

        private string _Valid_score;

        public string Valid_score
        {
            get { return _Valid_score; }
            set { _Valid_score = value; }
        }

        private string _Valid_GetInfo_F;

        public string Valid_GetInfo_F
        {
            get { return _Valid_GetInfo_F; }
            set { _Valid_GetInfo_F = value; }
        }

        private string _Valid_Match_F;

        public string Valid_Match_F
        {
            get { return _Valid_Match_F; }
            set { _Valid_Match_F = value; }
        }

        private string _Valid_GetPic_F;

        public string Valid_GetPic_F
        {
            get { return _Valid_GetPic_F; }
            set { _Valid_GetPic_F = value; }
        }
    }
}
