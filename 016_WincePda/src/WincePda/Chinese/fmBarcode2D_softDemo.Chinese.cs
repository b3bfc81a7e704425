/*
 * Builds a model whose seven texts come from the "fmBarcode2D_softDemo" group in the current
 * language.
 */
using ModelForUI.Auto.Barcode2D;
using Repository;

namespace WincePda.Chinese
{
    public class Chinese_fmBarcode2D_softDemo
    {
        public static m_fmBarcode2D_softDemo GetModelOfUIForChinese()
        {
            m_fmBarcode2D_softDemo m = new m_fmBarcode2D_softDemo();

            // Each GetInfo call below passes no format arguments and uses the instance overload,
            // which relies on LngCommon.cfg having been loaded earlier.
            LngCommon lngCommon = new LngCommon("fmBarcode2D_softDemo");
            m.FormText = lngCommon.GetInfo("FormText");
            m.lblCount = lngCommon.GetInfo("lblCount");
            m.lblScan = lngCommon.GetInfo("lblScan");
            m.lblSuccess = lngCommon.GetInfo("lblSuccess");
            m.txt_barcode_ScanFailed = lngCommon.GetInfo("txt_barcode_ScanFailed");
            m.lblFormat = lngCommon.GetInfo("lblFormat");
            m.lable_Stop = lngCommon.GetInfo("lable_Stop");
            return m;
        }
    }
}
