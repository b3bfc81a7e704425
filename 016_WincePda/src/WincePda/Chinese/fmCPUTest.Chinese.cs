/*
 * Creates a new m_fmCPUTest on every call and fills all sixteen of its properties by looking up
 * each item code in the "fmCPUTest" group.
 */
using ModelForUI.RFID_14443A;
using Repository;

namespace WincePda.Chinese
{
    public class Chinese_fmCPUTest
    {
        public static m_fmCPUTest GetModelOfUIForChinese()
        {
            m_fmCPUTest m = new m_fmCPUTest();

            // The instance overload does not trigger the configuration load, so the language comes
            // from whatever LngCommon.cfg holds at this moment.
            LngCommon lngCommon = new LngCommon("fmCPUTest");
            m.FormText = lngCommon.GetInfo("FormText");
            m.chbC     = lngCommon.GetInfo("chbC");
            m.lblInterval  = lngCommon.GetInfo("lblInterval");
            m.lblMs  = lngCommon.GetInfo("lblMs");
            m.lblSend  = lngCommon.GetInfo("lblSend");
            m.lbllReceive  = lngCommon.GetInfo("lbllReceive");
            m.btn_Send = lngCommon.GetInfo("btn_Send");
            m.btn_Send_Stop = lngCommon.GetInfo("btn_Send_Stop");
            m.txtMsg_GetCPUAFailed  = lngCommon.GetInfo("txtMsg_GetCPUAFailed");
            m.txtMsg_RATSError  = lngCommon.GetInfo("txtMsg_RATSError");
            m.txtMsg_CPU_B_initialize_F  = lngCommon.GetInfo("txtMsg_CPU_B_initialize_F");
            m.txtMsg_Cammand_Error  = lngCommon.GetInfo("txtMsg_Cammand_Error");
            // Each item code equals its property name, so a new property needs both a line here
            // and a matching template item.
            m.Msg_SendNotNull = lngCommon.GetInfo("Msg_SendNotNull");
            m.Msg_Hex  = lngCommon.GetInfo("Msg_Hex");
            m.btnCardWake = lngCommon.GetInfo("btnCardWake");
            m.CPU_CardID = lngCommon.GetInfo("CPU_CardID");
            return m;
        }
    }
}
