/*
 * Stand-in for the pda_test_log SOAP service (not the real server), at
 * /pdadanju/pda_test_log.asmx. Keeps the logs, card positions, test states and IMEI bindings
 * that the handhelds send in the data folder (Store); answers the configuration and tasks of a
 * MAC from peizhi.txt and tasks.txt there, and the time from this machine's clock.
 */
using System;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class pda_test_log : WebService
{
    [WebMethod]
    public string add_log(string mac, string log, string type)
    {
        Store.Add("log", "mac", mac, "log", log, "type", type, "riqi", DateTime.Now);
        return "true";
    }

    [WebMethod]
    public string add_log_auto(string mac, string log, string type)
    {
        return add_log(mac, log, type);
    }

    [WebMethod]
    public string set_kawei(string mac, string kawei)
    {
        Store.Add("kawei", "mac", mac, "kawei", kawei);
        return "true";
    }

    [WebMethod]
    public bool set_pda_status(string mac, string test_status)
    {
        Store.Add("status", "mac", mac, "test_status", test_status, "riqi", DateTime.Now);
        return true;
    }

    [WebMethod]
    public bool bangdingpda(string imei, string sysinfo)
    {
        Store.Add("bangding", "imei", imei, "sysinfo", sysinfo);
        return true;
    }

    [WebMethod]
    public string[] get_Task(string mac)
    {
        return Store.Lines("tasks.txt", mac).ToArray();
    }

    [WebMethod]
    public string get_pz_by_mac(string mac)
    {
        return string.Join("\r\n", Store.Lines("peizhi.txt", mac).ToArray());
    }

    [WebMethod]
    public string getSysTime(string key)
    {
        return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
