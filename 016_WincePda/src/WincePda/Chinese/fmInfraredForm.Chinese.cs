/*
 * Fills a new infrared form model with ten texts looked up by item code in the "fmInfraredForm"
 * group, each code matching the property it is assigned to.
 */
using ModelForUI.Infrared;
using Repository;

namespace WincePda.Chinese
{
    public class Chinese_fmInfraredForm
    {
        public static m_fmInfraredForm GetModelOfUIForChinese()
        {
            m_fmInfraredForm m = new m_fmInfraredForm();

            // One LngCommon is made per call and bound to this group, so only the item code
            // changes across the lookups below.
            LngCommon lngCommon = new LngCommon("fmInfraredForm");
            m.FormText = lngCommon.GetInfo("FormText");
            m.lblSend = lngCommon.GetInfo("lblSend");
            m.lblRecive = lngCommon.GetInfo("lblRecive");
            m.chbAuto = lngCommon.GetInfo("chbAuto");
            m.btn_ReadOnly_Receive = lngCommon.GetInfo("btn_ReadOnly_Receive");
            m.btn_ReadOnly_Send = lngCommon.GetInfo("btn_ReadOnly_Send");
            m.btn_sendReceive = lngCommon.GetInfo("btn_sendReceive");
            m.btn_Stop = lngCommon.GetInfo("btn_Stop");
            m.msg_powerFailed = lngCommon.GetInfo("msg_powerFailed");
            m.lblSendDataNotNull = lngCommon.GetInfo("lblSendDataNotNull");
            return m;
        }
    }
}
