/*
 * Returns a fresh camera form model, with each of its ten texts read from the "fmFrmCamera"
 * language group.
 */
using ModelForUI.Camera;
using Repository;

namespace WincePda.Chinese
{
    public class Chinese_fmFrmCamera
    {
        public static m_fmFrmCamera GetModelOfUIForChinese()
        {
            m_fmFrmCamera m = new m_fmFrmCamera();

            // Lookups use the instance overload with no format arguments, so the current contents
            // of LngCommon.cfg decide the language.
            LngCommon lngCommon = new LngCommon("fmFrmCamera");
            m.FormText = lngCommon.GetInfo("FormText");
            m.pagePhoto = lngCommon.GetInfo("pagePhoto");
            m.pageHistory = lngCommon.GetInfo("pageHistory");
            m.btnOpen = lngCommon.GetInfo("btnOpen");
            m.lblResolution = lngCommon.GetInfo("lblResolution");
            m.btnPreview = lngCommon.GetInfo("btnPreview");
            m.llbSet = lngCommon.GetInfo("llbSet");
            m.Msg_CameraEnable = lngCommon.GetInfo("Msg_CameraEnable");
            m.menuLight = lngCommon.GetInfo("menuLight");
            m.menuFocus = lngCommon.GetInfo("menuFocus");
            return m;
        }
    }
}
