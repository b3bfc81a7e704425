/*
 * Keeps ten independent strings, each in a private field behind a get/set property. There is no
 * constructor or logic, so each value is null until assigned and is returned exactly as stored.
 * The UIModelAttribute marker from Repository is the only other thing the class carries.
 */
using Repository;

namespace ModelForUI.PSAM 
{
    [UIModelAttribute]
    public class m_fmPsamMain
    {
        /// <summary>
        /// _FormText starts as null and changes only through the FormText setter.
        /// </summary>
        private string _FormText;

        public string FormText
        {
            get { return _FormText; }
            set { _FormText = value; }
        }


        private string _lblVoltage;
        public string lblVoltage
        {
            get { return _lblVoltage; }

            set { _lblVoltage = value; }
        }

        private string _lblBaudRate;
        public string lblBaudRate
        {
            get { return _lblBaudRate; }

            set { _lblBaudRate = value; }
        }

        /// <summary>
        /// rdoCard1 and rdoCard2 are separate fields, and setting one has no effect on the other.
        /// </summary>
        private string _rdoCard1;
        public string rdoCard1
        {
            get { return _rdoCard1; }

            set { _rdoCard1 = value; }
        }

        private string _rdoCard2;
        public string rdoCard2
        {
            get { return _rdoCard2; }

            set { _rdoCard2 = value; }
        }

        private string _btnTest;
        public string btnTest
        {
            get { return _btnTest; }

            set { _btnTest = value; }
        }

        /// <summary>
        /// txtData_TestSuccess and txtData_TestFailed are stored separately, so either can be set
        /// alone. A reader gets null for whichever was never assigned.
        /// </summary>
        private string _txtData_TestSuccess;
        public string txtData_TestSuccess
        {
            get { return _txtData_TestSuccess; }

            set { _txtData_TestSuccess = value; }
        }


        /// <summary>
        /// statusBar1_sendSuccess and statusBar1_sendFailed form the same independent pair.
        /// </summary>
        private string _statusBar1_sendSuccess;
        public string statusBar1_sendSuccess
        {
            get { return _statusBar1_sendSuccess; }

            set { _statusBar1_sendSuccess = value; }
        }

        private string _txtData_TestFailed;
        public string txtData_TestFailed
        {
            get { return _txtData_TestFailed; }

            set { _txtData_TestFailed = value; }
        }


        private string _statusBar1_sendFailed;
        public string statusBar1_sendFailed
        {
            get { return _statusBar1_sendFailed; }

            set { _statusBar1_sendFailed = value; }
        }

        /// <summary>
        /// psamInitializeFailed is stored like the rest, and the class does not react to its value.
        /// </summary>
        private string _psamInitializeFailed;
        public string psamInitializeFailed
        {
            get { return _psamInitializeFailed; }

            set { _psamInitializeFailed = value; }
        }

    }
}
