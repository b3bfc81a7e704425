/*
 * Holds the display texts for a GPS demo screen as settable string properties: the form caption,
 * its labels, two buttons and one failure message. It has no logic, and each property stays null
 * until assigned.
 */
namespace ModelForUI.Auto.GPS
{
    /// <summary>
    /// fmGpsDemo 属性
    /// </summary>
    [Repository.UIModelAttribute]
    public class m_fmGpsDemo
    {
        public string FormText { get; set; }

        public string lblDate { get; set; }
         public string lblTime { get; set; }
         public string lblAll { get; set; }
         public string lblUsed { get; set; }
         public string lblBegin { get; set; }
         public string lblAccess { get; set; }
         public string lblLo { get; set; }
         public string lblLa { get; set; }

         public string lblSecond { get; set; }
         public string lblSetTime { get; set; }

         public string lblS { get; set; }
         public string btnGet { get; set; }
         public string btnStop { get; set; }
         public string lblSpend { get; set; }

         public string Msg_OpenGPSFailed { get; set; }
    }
}
