/*
 * Thin instance wrapper over one static pdaYanShi proxy: each method forwards its arguments to a
 * matching proxy call and returns the result unchanged. Because the proxy is static, a Url set
 * through setUrl applies to every baseWebSer instance.
 */
using System.Data;
using WincePda.pdaYanShi;


namespace WincePda.Chinese
{
    public partial class baseWebSer
    {
        private static pdaYanShi.pdaYanShi baseSer = new WincePda.pdaYanShi.pdaYanShi();

        public void setUrl(string nUrl)
        {
            baseSer.Url = nUrl;
        }

        public string getCloudId(string phone)
        {
            return baseSer.get_cloudid(phone);
        }

        public bool add_cloud_log(string cloudid, string barcode, int num)
        {
            return baseSer.add_cloudLogById(cloudid, barcode, num);
        }

        public System.Data.DataTable get_dt_cloudid(string phone)
        {
           return baseSer.get_dt_cloudid(phone);
        }

        public DataTable getLogByID(string num, string cloudid)
        {
            return baseSer.get_cloudlog(num, cloudid);
        }

    }
}
