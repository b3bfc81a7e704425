/*
 * Carries the caption strings for the dialog that adds an application group, along with the kind
 * of group being added. Each property passes straight through to its private string field with no
 * checks or events, so values stay null until assigned.
 */
using System;

namespace ModelForUI.Main
{
    [Repository.UIModel]
    public class m_fmFormAdd
    {
        /// <summary>
        /// 窗体
        /// </summary>
        private string fmFormAdd;
        public string FormText
        {
            get { return fmFormAdd; }
            set { fmFormAdd = value; }
        }
        /// <summary>
        /// 组名称
        /// </summary>
        private string m_lblName;
        public string lblName
        {
            get { return m_lblName; }
            set { m_lblName = value; }
        }
        /// <summary>
        /// 确认按钮
        /// </summary>
        private string m_btnOK;
        public string btnOK
        {
            get { return m_btnOK; }
            set { m_btnOK = value; }
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        private string m_btnCancel;
        public string btnCancel
        {
            get { return m_btnCancel; }
            set { m_btnCancel = value; }
        }
        /// <summary>
        /// 组类别:Group：代表应用组，Grand:代表应用大组
        /// </summary>
        private string m_Type;
        /// <summary>
        /// Any string is stored unchanged, and nothing here limits it to Group or Grand.
        /// </summary>
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
    }
}
