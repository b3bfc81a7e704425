/*
 * Stand-in for the pdaYanShi SOAP service (not the real server), at /Services/pdaYanShi.asmx.
 * Cloud upload: get_cloudid opens a new cloud record for a phone number, add_cloudLogById keeps
 * scanned barcodes under it, get_dt_cloudid lists a phone's records and get_cloudlog gives a
 * record's barcodes after a given ID, all from the data folder (Store). get_pda_peizhi answers a
 * MAC's configuration from peizhi.txt there.
 */
using System;
using System.Data;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class pdaYanShi : WebService
{
    [WebMethod]
    public string get_cloudid(string phone)
    {
        return Store.Add("dt_cloud", "ID", 0, "phone", phone, "riqi", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).ToString();
    }

    [WebMethod]
    public bool add_cloudLogById(string nid, string barcode, int num)
    {
        Store.Add("cloud_log", "ID", 0, "cloud_id", nid, "barcode", barcode, "num", num);
        return true;
    }

    [WebMethod]
    public DataTable get_dt_cloudid(string phone)
    {
        return Store.Find("dt_cloud", "phone=" + Store.Q(phone), "ID", "phone", "riqi");
    }

    [WebMethod]
    public DataTable get_cloudlog(string num, string cloud_id)
    {
        return Store.Find("cloud_log", "cloud_id=" + Store.Q(cloud_id) + " AND ID>" + int.Parse(num), "ID", "barcode", "num");
    }

    [WebMethod]
    public DataTable get_pda_peizhi(string macOrCode)
    {
        DataTable t = new DataTable("peizhi");
        t.Columns.Add("mac");
        t.Columns.Add("peizhi");
        foreach (string pz in Store.Lines("peizhi.txt", macOrCode))
            t.Rows.Add(macOrCode, pz);
        return t;
    }
}
