using System;
using System.Windows.Forms;

namespace WincePda.Chinese
{
    public class baseWebSer
    {
        /// <summary>
        /// One proxy is shared by all baseWebSer instances, so setUrl changes the endpoint for
        /// every caller.
        /// </summary>
        static imeiSer.pda_test_log mySer = new imeiSer.pda_test_log();

        public baseWebSer()
        {
        }

        public string getSysTime()
        {
            try
            {
                // Any failure, including a network fault, returns an empty string.
                return mySer.getSysTime("gprstime");
            }
            catch (Exception)
            {
                return "";
            }
        }

        public void setUrl(string url)
        {
            mySer.Url = url;
        }

        public bool bangdingpda(string imei)
        {
            try
            {
                // Sends an empty sysinfo.
                return mySer.bangdingpda(imei, "");
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool bangdingpda(string imei, string sysinfo)
        {
            try
            {
                return mySer.bangdingpda(imei, sysinfo);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool addlog(string mac, string log, string type)
        {
            try
            {
                string b = mySer.add_log_auto(mac, log, type);
                // Only the exact text "true" counts as success. Any other reply is shown to the
                // user and gives false.
                if (b == "true")
                {
                    return true;
                }
                else
                {
                    MessageBox.Show(b);
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
