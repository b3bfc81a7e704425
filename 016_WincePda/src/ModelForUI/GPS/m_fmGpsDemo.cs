/*
 * Declares one settable string for each piece of a GPS demo form's visible text: its caption,
 * labels, buttons and a serial-port-open failure message. A form can then fill its controls from
 * one object, as CPU_A does with its own model.
 */
namespace ModelForUI.GPS
{
    [Repository.UIModel]
  public  class m_fmGpsDemo
    {
      public string FormText { get; set; }
      public string lblDate { get; set; }
      public string lblTime { get; set; }
      public string lblAll { get; set; }
      public string lblBegin { get; set; }
      public string lblUsed { get; set; }
      public string lblAccess { get; set; }
      public string lblLo { get; set; }
      public string lblLa { get; set; }
      public string lblSpend { get; set; }
      public string lblSecond { get; set; }
      public string btnGet { get; set; }
      public string btnStop { get; set; }
      public string lblCurr { get; set; }

      public string Msg_SerialOpenFialed { get; set; }
    }
}
