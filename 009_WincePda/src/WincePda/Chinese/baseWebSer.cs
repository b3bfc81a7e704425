/*
 * Wraps calls on one shared web-service proxy so that any exception comes back as an empty string
 * or false instead of propagating.
 */
using System;
using System.Windows.Forms;

namespace WincePda.Chinese
{
    public partial class baseWebSer
    {
        /// <summary>
        /// One proxy is shared by all baseWebSer instances. (setUrl, in the other half of this
        /// class, sets the pdaYanShi endpoint; this proxy keeps the one its constructor sets.)
        /// </summary>
        static imeiSer.pda_test_log mySer = new imeiSer.pda_test_log();

        public baseWebSer()
        {
        }

        public string getSysTime()
        {
            try
            {
                // Asks the service for its time with a fixed "gprstime" argument; on failure the
                // empty string is returned, so callers must check for it.
                return mySer.getSysTime("gprstime");
            }
            catch (Exception)
            {
                return "";
            }
        }

        public bool bangdingpda(string imei)
        {
            try
            {
                // Same as the two-argument overload with an empty sysinfo.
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
                // Only the exact reply "true" counts as success. Any other reply is shown in a
                // message box and returns false, while an exception returns false without any
                // message.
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
