/*
 * Holds a help form's title and note text as two plain string properties, with no logic, marked
 * with the UI model attribute.
 */
namespace ModelForUI.LF
{
    [Repository.UIModelAttribute]
    public class m_fmFmLF_Help
    {
        private string formText;
        private string txtH;

        #region 属性定义
        public string FormText
        {
            get { return formText; }
            set { formText = value; }
        }
        public string txtNote
        {
            get { return this.txtH; }
            set { this.txtH = value; }
        }


        #endregion
    }
}
