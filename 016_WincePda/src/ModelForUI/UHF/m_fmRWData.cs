/*
 * Holds a flat set of string values, one per property, each kept in its own private field and
 * returned unchanged by its getter. The type has no constructor, methods or logic, so every value
 * stays null until something outside assigns it. No property reads or changes another. Callers
 * fill the properties and later read them back. Nothing here checks content, length or the order
 * of assignment, so any string, including null or empty, is stored exactly as given.
 */
using Repository;

namespace ModelForUI.UHF 
{
    /// <summary>
    /// The UIModelAttribute marker from the Repository namespace is the only thing the type carries
    /// besides its properties. Renaming a public property changes the type's public surface, so
    /// every caller that refers to it by name must change with it.
    /// </summary>
    [UIModelAttribute]
    public class m_fmRWData
    {
        /// <summary>
        /// _Title sets the pattern every field below follows: private, typed string, null by
        /// default, and touched only through its paired property.
        /// </summary>
        private string _Title;
        public string Title
        {
            get { return _Title; }
        
            set { _Title = value; }
        }

        /// <summary>
        /// The fields are instance members, so two m_fmRWData objects keep fully separate values.
        /// </summary>
        private  string _btReadData;

        public string btReadData
        {
            get { return _btReadData; }
            set { _btReadData = value; }
        }
        
        private  string _btnReadEpc;
        public string btnReadEpc
        {
            get { return _btnReadEpc; }
        
            set { _btnReadEpc = value; }
        }
                
        private  string _button2;
        public string button2
        {
            get { return _button2; }
        
            set { _button2 = value; }
        }
                
        private  string _btWriteData;
        public string btWriteData
        {
            get { return _btWriteData; }
        
            set { _btWriteData = value; }
        }
                
        private  string _btnSetting;
        public string btnSetting
        {
            get { return _btnSetting; }
        
            set { _btnSetting = value; }
        }
                
        private  string _labwritemsg;
        public string labwritemsg
        {
            get { return _labwritemsg; }
        
            set { _labwritemsg = value; }
        }
        
        /// <summary>
        /// lbBankMemory and lbBankMemory_tip use separate fields, so assigning one leaves the other
        /// as it was. The same holds for every name/_tip pair below.
        /// </summary>
        private  string _lbBankMemory;
        public string lbBankMemory
        {
            get { return _lbBankMemory; }
        
            set { _lbBankMemory = value; }
        }
                
        private  string _lbBankMemory_tip;
        public string lbBankMemory_tip
        {
            get { return _lbBankMemory_tip; }
        
            set { _lbBankMemory_tip = value; }
        }
                
        /// <summary>
        /// lbReadMode and lbReadMode_tip are independent. A reader gets null for whichever one was
        /// never assigned, even if its partner was.
        /// </summary>
        private  string _lbReadMode;
        public string lbReadMode
        {
            get { return _lbReadMode; }
        
            set { _lbReadMode = value; }
        }
                
        private  string _lbReadMode_tip;
        public string lbReadMode_tip
        {
            get { return _lbReadMode_tip; }
        
            set { _lbReadMode_tip = value; }
        }
                
        /// <summary>
        /// lbLength holds text, not a number, so a caller that needs a numeric length must parse it
        /// and handle null or non-numeric content itself.
        /// </summary>
        private  string _lbLength;
        public string lbLength
        {
            get { return _lbLength; }
        
            set { _lbLength = value; }
        }
                
        private  string _lbLength_tip;
        public string lbLength_tip
        {
            get { return _lbLength_tip; }
        
            set { _lbLength_tip = value; }
        }
                
        /// <summary>
        /// lbAddr and lbAddr_tip follow the same independent pairing, with no link between the two
        /// values.
        /// </summary>
        private  string _lbAddr;
        public string lbAddr
        {
            get { return _lbAddr; }
        
            set { _lbAddr = value; }
        }
                
        private  string _lbAddr_tip;
        public string lbAddr_tip
        {
            get { return _lbAddr_tip; }
        
            set { _lbAddr_tip = value; }
        }
                
        /// <summary>
        /// lbPwd and lbPwd_tip are plain strings like the rest. The class applies no formatting or
        /// checking to them.
        /// </summary>
        private  string _lbPwd;
        public string lbPwd
        {
            get { return _lbPwd; }
        
            set { _lbPwd = value; }
        }
                
        private  string _lbPwd_tip;
        public string lbPwd_tip
        {
            get { return _lbPwd_tip; }
        
            set { _lbPwd_tip = value; }
        }
                
        private  string _btnHide;
        public string btnHide
        {
            get { return _btnHide; }
        
            set { _btnHide = value; }
        }
                
        private  string _btnReturn;
        public string btnReturn
        {
            get { return _btnReturn; }
        
            set { _btnReturn = value; }
        }
                
        /// <summary>
        /// CurrentLength is a string, so any arithmetic on it needs parsing by the caller. Here it
        /// is only stored and returned.
        /// </summary>
        private  string _CurrentLength;
        public string CurrentLength
        {
            get { return _CurrentLength; }
        
            set { _CurrentLength = value; }
        }
                
        /// <summary>
        /// InputPWD is kept exactly as assigned. The class neither trims nor alters it on get or
        /// set.
        /// </summary>
        private  string _InputPWD;
        public string InputPWD
        {
            get { return _InputPWD; }
        
            set { _InputPWD = value; }
        }
                
        private  string _WriteNotNull;
        public string WriteNotNull
        {
            get { return _WriteNotNull; }
        
            set { _WriteNotNull = value; }
        }
                
        /// <summary>
        /// InputDataLen is a separate field from InputReadLen further down. Setting one does not
        /// fill or clear the other.
        /// </summary>
        private  string _InputDataLen;
        public string InputDataLen
        {
            get { return _InputDataLen; }
        
            set { _InputDataLen = value; }
        }
                
        /// <summary>
        /// WriteAny_S, EPCRead_S and EPCRead_F are independent fields. Assigning a value to one
        /// never clears or fills the others.
        /// </summary>
        private  string _WriteAny_S;
        public string WriteAny_S
        {
            get { return _WriteAny_S; }
        
            set { _WriteAny_S = value; }
        }

        /// <summary>
        /// Error holds only a string. It carries no exception object and no state beyond its field.
        /// </summary>
        private  string _Error;
        public string Error
        {
            get { return _Error; }
        
            set { _Error = value; }
        }
                
        private  string _EPCRead_S;
        public string EPCRead_S
        {
            get { return _EPCRead_S; }
        
            set { _EPCRead_S = value; }
        }

        private  string _EPCRead_F;
        public string EPCRead_F
        {
            get { return _EPCRead_F; }
        
            set { _EPCRead_F = value; }
        }
                
        /// <summary>
        /// SelectBlock, like every property here, has a public setter, so any holder of the object
        /// can overwrite its value at any time.
        /// </summary>
        private  string _SelectBlock;
        public string SelectBlock
        {
            get { return _SelectBlock; }
        
            set { _SelectBlock = value; }
        }

        private  string _InputReadLen;
        public string InputReadLen
        {
            get { return _InputReadLen; }
        
            set { _InputReadLen = value; }
        }
                
        private  string _InputNotNull;
        public string InputNotNull
        {
            get { return _InputNotNull; }
        
            set { _InputNotNull = value; }
        }
                
        private  string _InputAddr;
        public string InputAddr
        {
            get { return _InputAddr; }
        
            set { _InputAddr = value; }
        }
                
        private  string _Read_S;
        public string Read_S
        {
            get { return _Read_S; }
        
            set { _Read_S = value; }
        }
                
        /// <summary>
        /// AddrNotNull and AddrNum are distinct fields. The class keeps no rule tying the two
        /// together.
        /// </summary>
        private  string _AddrNotNull;
        public string AddrNotNull
        {
            get { return _AddrNotNull; }
        
            set { _AddrNotNull = value; }
        }
                
        private  string _AddrNum;
        public string AddrNum
        {
            get { return _AddrNum; }
        
            set { _AddrNum = value; }
        }
                
        /// <summary>
        /// BlockNotNull and BlockNum behave the same way: two unrelated stored strings.
        /// </summary>
        private  string _BlockNotNull;
        public string BlockNotNull
        {
            get { return _BlockNotNull; }
        
            set { _BlockNotNull = value; }
        }
                
        private  string _BlockNum;
        public string BlockNum
        {
            get { return _BlockNum; }
        
            set { _BlockNum = value; }
        }
                
        private  string _PwdNotNull;
        public string PwdNotNull
        {
            get { return _PwdNotNull; }
        
            set { _PwdNotNull = value; }
        }
                
        /// <summary>
        /// Pwd_len_8 is only a stored string. The class itself enforces no length on this or any
        /// other value.
        /// </summary>
        private  string _Pwd_len_8;
        public string Pwd_len_8
        {
            get { return _Pwd_len_8; }
        
            set { _Pwd_len_8 = value; }
        }
                
        private  string _Pwd_Error;
        public string Pwd_Error
        {
            get { return _Pwd_Error; }
        
            set { _Pwd_Error = value; }
        }
                
        /// <summary>
        /// Msg_IsHex likewise only holds text, and no hex check happens anywhere in the class.
        /// </summary>
        private  string _Msg_IsHex;
        public string Msg_IsHex
        {
            get { return _Msg_IsHex; }
        
            set { _Msg_IsHex = value; }
        }

    }
}
