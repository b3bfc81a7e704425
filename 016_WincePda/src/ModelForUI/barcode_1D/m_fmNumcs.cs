/*
 * Carries a window title and the text of a rule-modifying button as plain strings; the setters
 * store whatever they receive, null or empty included, and the getters return it unchanged.
 */
using System;
using Repository;

namespace ModelForUI.barcode_1D
{
    [UIModel]
    public class m_fmNumcs
    {
        /// <summary>
        /// 窗体标题
        /// </summary>
        private String _formText;
        public String FormText { 
            get { return this._formText; }
            set { this._formText = value; }
        }
        /// <summary>
        /// 按钮修改规则
        /// </summary>
        private String _btnModify;

        public String btnModify
        {
            get { return this._btnModify; }
            set { this._btnModify = value; }
        }
    }

}
