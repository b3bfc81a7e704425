/*
 * Keeps the caption and message strings for one verification screen as plain read/write
 * properties, each backed by its own private field. No value is set in this class, so every
 * property reads null until some caller assigns it. The properties share no state and need no
 * order of calls. Each setter stores whatever it is given and each getter returns it unchanged,
 * with no checking, trimming or formatting.
 */
using Repository;

namespace ModelForUI.Finger
{
    /// <summary>
    /// The marker attribute is resolved through the Repository namespace imported above. The class
    /// body itself never reads it.
    /// </summary>
    [UIModelAttribute]
    public class m_fmVerify
    {
        /// <summary>
        /// Every property here pairs with a private field of the same name plus a trailing
        /// underscore. An empty string or null passes through unchanged.
        /// </summary>
        private string btnBegin_; 
        public string btnBegin 
        {
            get { return btnBegin_; }
            set { btnBegin_ = value; }
        }
        private string btnStop_;
        public string btnStop
        {
            get { return btnStop_; }
            set { btnStop_ = value; }
        }
        private string chkMulti_; 
        public string chkMulti
        {
            get { return chkMulti_; }
            set { chkMulti_ = value; }
        }
        private string chkShowImg_;
        public string chkShowImg
        {
            get { return chkShowImg_; }
            set { chkShowImg_ = value; }
        }
        private string Coll_stopAuto_;
        public string Coll_stopAuto
        {
            get { return Coll_stopAuto_; }
            set { Coll_stopAuto_ = value; }
        }
        /// <summary>
        /// Init_F and Init_S are two separate fields, as are Pic_F and Pic_S, and Valid_Match_F and
        /// Valid_Match_S. Setting one member of a pair never changes the other.
        /// </summary>
        private string Init_F_;
        public string Init_F
        {
            get { return Init_F_; }
            set { Init_F_ = value; }
        }
        private string Init_S_;
        public string Init_S
        {
            get { return Init_S_; }
            set { Init_S_ = value; }
        }
        private string lblID_;
        public string lblID
        {
            get { return lblID_; }
            set { lblID_ = value; }
        }
        private string lblname_;
        public string lblname
        {
            get { return lblname_; }
            set { lblname_ = value; }
        }
        private string menuCollect_; 
        public string menuCollect
        {
            get { return menuCollect_; }
            set { menuCollect_ = value; }
        }
        private string menuHelp_;
        public string menuHelp
        {
            get { return menuHelp_; }
            set { menuHelp_ = value; }
        }
        private string menuImport_;
        public string menuImport
        {
            get { return menuImport_; }
            set { menuImport_ = value; }
        }
        /// <summary>
        /// The property name keeps the spelling OpenFaild. Renaming it would break any code that
        /// refers to the property by this exact name.
        /// </summary>
        private string OpenFaild_; 
        public string OpenFaild
        {
            get { return OpenFaild_; }
            set { OpenFaild_ = value; }
        }
        private string Pic_Creating_;
        public string Pic_Creating
        {
            get { return Pic_Creating_; }
            set { Pic_Creating_ = value; }
        }
        private string Pic_F_;
        public string Pic_F
        {
            get { return Pic_F_; }
            set { Pic_F_ = value; }
        }
        private string Pic_S_;
        public string Pic_S
        {
            get { return Pic_S_; }
            set { Pic_S_ = value; }
        }
        private string title_valid_;
        public string title_valid
        {
            get { return title_valid_; }
            set { title_valid_ = value; }
        }
        private string Valid_GetInfo_F_;
        public string Valid_GetInfo_F
        {
            get { return Valid_GetInfo_F_; }
            set { Valid_GetInfo_F_ = value; }
        }
        private string Valid_GetPic_F_;
        public string Valid_GetPic_F
        {
            get { return Valid_GetPic_F_; }
            set { Valid_GetPic_F_ = value; }
        }
        private string Valid_Match_F_;
        public string Valid_Match_F
        {
            get { return Valid_Match_F_; }
            set { Valid_Match_F_ = value; }
        }
        private string Valid_Match_S_;
        public string Valid_Match_S
        {
            get { return Valid_Match_S_; }
            set { Valid_Match_S_ = value; }
        }
        /// <summary>
        /// Valid_Matching, Valid_Waiting and the other Valid_ texts are independent fields.
        /// Assigning one leaves the others as they were, including null if they were never set.
        /// </summary>
        private string Valid_Matching_; 
        public string Valid_Matching
        {
            get { return Valid_Matching_; }
            set { Valid_Matching_ = value; }
        }
        /// <summary>
        /// Valid_score holds only a text. The class stores no score number and does no number
        /// formatting.
        /// </summary>
        private string Valid_score_; 
        public string Valid_score
        {
            get { return Valid_score_; }
            set { Valid_score_ = value; }
        }
        private string Valid_Waiting_;
        public string Valid_Waiting
        {
            get { return Valid_Waiting_; }
            set { Valid_Waiting_ = value; }
        }
        /// <summary>
        /// The last property follows the same pass-through pattern. A new caption would need
        /// another field and property pair written in this form.
        /// </summary>
        private string Stu_StopFingerprintMatching_;
        public string Stu_StopFingerprintMatching
        {
            get { return Stu_StopFingerprintMatching_; }
            set { Stu_StopFingerprintMatching_ = value; }
        }
    }
}
