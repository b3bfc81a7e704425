/*
 * Stores one string per caption and message as a plain mutable holder: each public property reads
 * and writes its own private field with nothing in between, so a caller fills the object by
 * assigning properties and later reads the same values back. No member depends on another, so the
 * texts can be assigned in any order. Nothing in the class initialises the fields, so every
 * property returns null until it is first assigned. The class declares no constructor, so
 * instances come only from the implicit parameterless one.
 */
using Repository;

///<summary>
/// 指纹采集
///</summary>
namespace ModelForUI.Finger
{
    /// <summary>
    /// 指纹采集UI数据Model
    /// </summary>
    [UIModelAttribute]
    public class m_fmFingerMng
    {
        /// <summary>
        /// The fields hold texts only, and nothing checks their content, so empty strings, null and
        /// very long texts are all stored unchanged.
        /// </summary>
        private string m_strbtnBegin;           //函数名称  btnBegin
        private string m_strchkShowImg;         //函数名称  chkShowImg
        private string m_strColl_start_ex;      //函数名称  Coll_start_ex
        private string m_strColl_stopAuto;      //函数名称  Coll_stopAuto
        /// <summary>
        /// The padding spaces in these lines are layout only; the field names themselves contain no
        /// spaces.
        /// </summary>
        private string m_strColl_Auto_OK ;      //函数名称  Coll_Auto_OK 
        private string m_strColl_waiting ;      //函数名称  Coll_waiting 
        private string m_strIdValid      ;      //函数名称  IdValid      
        private string m_strInit_F       ;      //函数名称  Init_F       
        private string m_strInit_S       ;      //函数名称  Init_S       
        private string m_strInputNull    ;      //函数名称  InputNull    
        private string m_strlblID        ;      //函数名称  lblID        
        private string m_strlblname      ;      //函数名称  lblname      
        /// <summary>
        /// Model1, Model2, ModelSave and ModelT each have an _F and an _S field, but each is
        /// independent, so setting one member of a pair never changes the other.
        /// </summary>
        private string m_strModel1_F     ;      //函数名称  Model1_F     
        private string m_strModel1_S     ;      //函数名称  Model1_S     
        private string m_strModel2_F     ;      //函数名称  Model2_F     
        private string m_strModel2_S     ;      //函数名称  Model2_S     
        private string m_strModelSave_F  ;      //函数名称  ModelSave_F  
        private string m_strModelSave_S  ;      //函数名称  ModelSave_S  
        private string m_strModelT_F     ;      //函数名称  ModelT_F     
        private string m_strModelT_S     ;      //函数名称  ModelT_S     
        /// <summary>
        /// Pic_Creating has its own field, separate from the Pic_F and Pic_S pair.
        /// </summary>
        private string m_strPic_Creating ;      //函数名称  Pic_Creating 
        private string m_strPic_F        ;      //函数名称  Pic_F        
        private string m_strPic_S        ;      //函数名称  Pic_S        
        private string m_strtitle        ;      //函数名称  title        
        /// <summary>
        /// To add a new text, add both a field here and a matching property in the region below,
        /// because the properties are the only public way to reach these private fields.
        /// </summary>
        private string m_strValid_Match_F;      //函数名称  Valid_Match_F
        #region 属性成员


        /// <summary>
        /// 函数名称:btnBegin
        /// </summary>
        public string btnBegin
        {
            // Returns whatever was last assigned, or null if nothing has been assigned yet.
            get { return this.m_strbtnBegin; }
            // Stores the reference as given. Strings are immutable, so the caller cannot change
            // the stored text afterwards except by assigning the property again.
            set { this.m_strbtnBegin = value; }
        }
        /// <summary>
        /// 函数名称:chkShowImg
        /// </summary>
        public string chkShowImg
        {
            get { return this.m_strchkShowImg; }
            set { this.m_strchkShowImg = value; }
        }
        /// <summary>
        /// 函数名称:Coll_start_ex
        /// </summary>
        public string Coll_start_ex
        {
            get { return this.m_strColl_start_ex; }
            set { this.m_strColl_start_ex = value; }
        }
        /// <summary>
        /// 函数名称:Coll_stopAuto
        /// </summary>
        public string Coll_stopAuto
        {
            get { return this.m_strColl_stopAuto; }
            set { this.m_strColl_stopAuto = value; }
        }
        /// <summary>
        /// 函数名称:Coll_Auto_OK
        /// </summary>
        public string Coll_Auto_OK
        {
            get { return this.m_strColl_Auto_OK; }
            set { this.m_strColl_Auto_OK = value; }
        }
        /// <summary>
        /// 函数名称:Coll_waiting
        /// </summary>
        public string Coll_waiting
        {
            get { return this.m_strColl_waiting; }
            set { this.m_strColl_waiting = value; }
        }
        /// <summary>
        /// 函数名称:IdValid
        /// </summary>
        public string IdValid
        {
            // IdValid follows the same pattern: a read before any assignment yields null, not an
            // empty string.
            get { return this.m_strIdValid; }
            set { this.m_strIdValid = value; }
        }
        /// <summary>
        /// 函数名称:Init_F
        /// </summary>
        public string Init_F
        {
            get { return this.m_strInit_F; }
            set { this.m_strInit_F = value; }
        }
        /// <summary>
        /// 函数名称:Init_S
        /// </summary>
        public string Init_S
        {
            get { return this.m_strInit_S; }
            set { this.m_strInit_S = value; }
        }
        /// <summary>
        /// 函数名称:InputNull
        /// </summary>
        public string InputNull
        {
            // Despite its name, InputNull behaves like every other property: it is null only until
            // a value is assigned.
            get { return this.m_strInputNull; }
            set { this.m_strInputNull = value; }
        }
        /// <summary>
        /// 函数名称:lblID
        /// </summary>
        public string lblID
        {
            // lblID and lblname differ in letter case from names such as Coll_Auto_OK. C# is
            // case-sensitive, so callers must spell each property exactly as declared.
            get { return this.m_strlblID; }
            set { this.m_strlblID = value; }
        }
        /// <summary>
        /// 函数名称:lblname
        /// </summary>
        public string lblname
        {
            get { return this.m_strlblname; }
            set { this.m_strlblname = value; }
        }
        /// <summary>
        /// 函数名称:Model1_F
        /// </summary>
        public string Model1_F
        {
            get { return this.m_strModel1_F; }
            set { this.m_strModel1_F = value; }
        }
        /// <summary>
        /// 函数名称:Model1_S
        /// </summary>
        public string Model1_S
        {
            get { return this.m_strModel1_S; }
            set { this.m_strModel1_S = value; }
        }
        /// <summary>
        /// 函数名称:Model2_F
        /// </summary>
        public string Model2_F
        {
            get { return this.m_strModel2_F; }
            set { this.m_strModel2_F = value; }
        }
        /// <summary>
        /// 函数名称:Model2_S
        /// </summary>
        public string Model2_S
        {
            get { return this.m_strModel2_S; }
            set { this.m_strModel2_S = value; }
        }
        /// <summary>
        /// 函数名称:ModelSave_F
        /// </summary>
        public string ModelSave_F
        {
            get { return this.m_strModelSave_F; }
            set { this.m_strModelSave_F = value; }
        }
        /// <summary>
        /// 函数名称:ModelSave_S
        /// </summary>
        public string ModelSave_S
        {
            get { return this.m_strModelSave_S; }
            set { this.m_strModelSave_S = value; }
        }
        /// <summary>
        /// 函数名称:ModelT_F
        /// </summary>
        public string ModelT_F
        {
            get { return this.m_strModelT_F; }
            set { this.m_strModelT_F = value; }
        }
        /// <summary>
        /// 函数名称:ModelT_S
        /// </summary>
        public string ModelT_S
        {
            get { return this.m_strModelT_S; }
            set { this.m_strModelT_S = value; }
        }
        /// <summary>
        /// 函数名称:Pic_Creating
        /// </summary>
        public string Pic_Creating
        {
            // The value is returned exactly as stored. The getter does not format or substitute
            // anything, so any placeholders in the text stay as written.
            get { return this.m_strPic_Creating; }
            set { this.m_strPic_Creating = value; }
        }
        /// <summary>
        /// 函数名称:Pic_F
        /// </summary>
        public string Pic_F
        {
            get { return this.m_strPic_F; }
            set { this.m_strPic_F = value; }
        }
        /// <summary>
        /// 函数名称:Pic_S
        /// </summary>
        public string Pic_S
        {
            get { return this.m_strPic_S; }
            set { this.m_strPic_S = value; }
        }
        /// <summary>
        /// 函数名称:title
        /// </summary>
        public string title
        {
            // The title property is lower-case, unlike most properties here, so code that looks
            // members up by name must use this exact spelling.
            get { return this.m_strtitle; }
            set { this.m_strtitle = value; }
        }
        /// <summary>
        /// 函数名称:Valid_Match_F
        /// </summary>
        public string Valid_Match_F
        {
            // Valid_Match_F has no _S counterpart in this class, unlike the Model1, Model2,
            // ModelSave, ModelT, Init and Pic groups.
            get { return this.m_strValid_Match_F; }
            // Like every setter here, it raises no notification, so nothing is told about the new
            // text through this class; a reader sees the change only when it next reads the
            // property.
            set { this.m_strValid_Match_F = value; }
        }

        #endregion
    }
}
