/*
 * Wraps one web service proxy held in a static field, so every baseweb instance uses the same
 * endpoint, and a URL change made through any instance affects all of them. add_log and set_kawei
 * record each call's outcome in Chinese.Win32.TestActivate and turn any exception into a fixed
 * error string. get_Task turns a failure into an empty array, and testStatus passes exceptions on
 * to the caller.
 */
using System;
using WincePda.pad_test_self;
namespace WincePda.Service
{
    public   class baseweb
    {
        static pda_test_log webService = new pda_test_log();
        public static string webSerIP = ServerAddress.Get("203.0.113.10");
        public static string webSerIP_in = ServerAddress.Get("192.168.100.16");
        public static string webSerPort = "9099"; 
        //设置webservice
        public   void setUrl(string strUrl)
        {
            webService.Url = strUrl;
        }
        public void setUrlByIP(string ip)
        {
            // The ip text goes directly between the scheme and the fixed path, so a port must be
            // included as host:port.
            webService.Url = "http://" + ip + "/pdadanju/pda_test_log.asmx";
        }


      

        public  string add_log(string mac, string log, string type)
        { try
            {
                string bok = webService.add_log(mac, log, type);
                Chinese.Win32.TestActivate = true;
                return bok;
            }
            catch (Exception )
            { Chinese.Win32.TestActivate = false; return "网络连接错误"; }
        }
        //设置caw
        public  string set_kawei(string mac, string kawei)
        {
            try
            {
                string bok = webService.set_kawei(mac, kawei);
                Chinese.Win32.TestActivate = true;
                return bok;
            }
            catch (Exception)
            { Chinese.Win32.TestActivate = false; return "网络连接错误"; }
        }

        public string[] get_Task(string mac)
        {
            try
            {
                return webService.get_Task(mac);
            }
            catch (Exception)
            { return new string[0]; }
        }



        public  bool testStatus(string mac,  string test_status)
        {
            bool bok = webService.set_pda_status(mac, test_status);
          return bok;
        }
    }
}
