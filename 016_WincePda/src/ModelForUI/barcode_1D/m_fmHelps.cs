/*
 * Holds two pieces of display text, a window title and a help description, each in a private
 * string behind a get/set property with no checks, so unset values stay null.
 */
using System;
using Repository;

namespace ModelForUI.barcode_1D
{
    [UIModel]
    public class m_fmHelps
    {
        /// <summary>
        /// 窗体标题
        /// </summary>
        private String _formText;
        public String FormText
        {
            get { return this._formText; }
            set { this._formText = value; }
        }
        /// <summary>
        /// 帮助说明文本
        /// </summary>
        private String _txtDescription;

        public String txtDescription
        {
            get { return this._txtDescription; }
            set { this._txtDescription = value; }
        }
    }
}
