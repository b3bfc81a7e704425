/*
 * Holds a flat set of string values for the m_fmLF_Demo model, one per public property, with no
 * logic of its own. Each property only reads or writes its own private backing field, with no
 * validation, default or change notification, so every value stays null until a caller assigns it.
 * The class has no constructor or methods, so whatever fills or reads these strings works only
 * through the property getters and setters. Its only marker is the Repository.UIModelAttribute
 * tag.
 */
using System;

namespace ModelForUI.LF
{
    /// <summary>
    /// The attribute takes no arguments here, so the class passes no settings of its own to it.
    /// </summary>
    [Repository.UIModelAttribute]
    public class m_fmLF_Demo
    {
        /// <summary>
        /// Every property below follows one pattern: a private field with a leading underscore, and
        /// a public property with the same name minus the underscore. A new entry needs both
        /// halves, or the property will read and write the wrong field.
        /// </summary>
        private String _chkContinuous;
        public String chkContinuous
        {
              get { return _chkContinuous; }
              set { _chkContinuous = value; }
        }

        private String _lblInterval;
        public String lblInterval
        {
              get { return _lblInterval; }
              set { _lblInterval = value; }
        }

        private String _lblMs;
        public String lblMs
        {
              get { return _lblMs; }
              set { _lblMs = value; }
        }

        private String _lblTotal;
        public String lblTotal
        {
              get { return _lblTotal; }
              set { _lblTotal = value; }
        }

        private String _lblSuccess;
        public String lblSuccess
        {
              get { return _lblSuccess; }
              set { _lblSuccess = value; }
        }

        private String _llbHelp;
        public String llbHelp
        {
              get { return _llbHelp; }
              set { _llbHelp = value; }
        }

        private String _llbSet;
        public String llbSet
        {
              get { return _llbSet; }
              set { _llbSet = value; }
        }

        /// <summary>
        /// FormText sits among the control-named entries but, like every other member, is just a
        /// string slot with no tie to any control in this class.
        /// </summary>
        private String _FormText;
        public String FormText
        {
              get { return _FormText; }
              set { _FormText = value; }
        }

        /// <summary>
        /// The menu_ entries run from here to menu_Clear, and menuSave at 114 breaks the underscore
        /// naming. Callers must use the exact spelling, because the names differ only in
        /// underscores and case.
        /// </summary>
        private String _menu_ID;
        public String menu_ID
        {
              get { return _menu_ID; }
              set { _menu_ID = value; }
        }

        private String _menu_Animal;
        public String menu_Animal
        {
              get { return _menu_Animal; }
              set { _menu_Animal = value; }
        }

        private String _menu_Hitag;
        public String menu_Hitag
        {
              get { return _menu_Hitag; }
              set { _menu_Hitag = value; }
        }

        private String _menu_HDX;
        public String menu_HDX
        {
              get { return _menu_HDX; }
              set { _menu_HDX = value; }
        }

        private String _menu_Id_Set;
        public String menu_Id_Set
        {
              get { return _menu_Id_Set; }
              set { _menu_Id_Set = value; }
        }

        private String _menu_Hitags_R_W;
        public String menu_Hitags_R_W
        {
              get { return _menu_Hitags_R_W; }
              set { _menu_Hitags_R_W = value; }
        }

        private String _menu_Em4305;
        public String menu_Em4305
        {
              get { return _menu_Em4305; }
              set { _menu_Em4305 = value; }
        }

        private String _menuSave;
        public String menuSave
        {
              get { return _menuSave; }
              set { _menuSave = value; }
        }

        private String _menu_Clear;
        public String menu_Clear
        {
              get { return _menu_Clear; }
              set { _menu_Clear = value; }
        }

        /// <summary>
        /// The Msg_ entries hold message texts as plain strings. Nothing here checks that a Msg_
        /// value and its matching menu_ value are both set.
        /// </summary>
        private String _Msg_Failed;
        public String Msg_Failed
        {
              get { return _Msg_Failed; }
              set { _Msg_Failed = value; }
        }

        private String _Msg_Success;
        public String Msg_Success
        {
              get { return _Msg_Success; }
              set { _Msg_Success = value; }
        }

        private String _Msg_DataNull;
        public String Msg_DataNull
        {
              get { return _Msg_DataNull; }
              set { _Msg_DataNull = value; }
        }

        private String _Msg_Continuous;
        public String Msg_Continuous
        {
              get { return _Msg_Continuous; }
              set { _Msg_Continuous = value; }
        }

        private String _Msg_Tips;
        public String Msg_Tips
        {
              get { return _Msg_Tips; }
              set { _Msg_Tips = value; }
        }

        private String _Msg_Note;
        public String Msg_Note
        {
              get { return _Msg_Note; }
              set { _Msg_Note = value; }
        }

        private String _Msg_IDCard;
        public String Msg_IDCard
        {
              get { return _Msg_IDCard; }
              set { _Msg_IDCard = value; }
        }

        private String _Msg_Animals;
        public String Msg_Animals
        {
              get { return _Msg_Animals; }
              set { _Msg_Animals = value; }
        }

        private String _Msg_Hitag;
        public String Msg_Hitag
        {
              get { return _Msg_Hitag; }
              set { _Msg_Hitag = value; }
        }

        private String _Msg_HDX;
        public String Msg_HDX
        {
              get { return _Msg_HDX; }
              set { _Msg_HDX = value; }
        }

        /// <summary>
        /// menuEM4405 is a separate property from menu_Em4305 at 107. The two differ in digits,
        /// case and underscore, so setting one leaves the other unchanged.
        /// </summary>
        private String _menuEM4405;
        public String menuEM4405
        {
              get { return _menuEM4405; }
              set { _menuEM4405 = value; }
        }

        private String _Msg_EM4405;
        public String Msg_EM4405
        {
             get { return _Msg_EM4405; }
             set { _Msg_EM4405 = value; }
        }

        /// <summary>
        /// Msg_HID and menu_HID at 219 form a pair like the other Msg_/menu_ entries, but they are
        /// declared in reverse order.
        /// </summary>
        private String _Msg_HID;
        public String Msg_HID
        {
            get { return _Msg_HID; }
            set { _Msg_HID = value; }
        }

        private String _menu_HID;
        public String menu_HID
        {
            get { return _menu_HID; }
            set { _menu_HID = value; }
        }
    }
}
