/*
 * Stand-in for the pdafiledownload SOAP service (not the real server), at
 * /Services/pdafiledownload.asmx: keeps the IMEIs that the dial tool uploads in the data folder
 * (Store, table imei).
 */
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class pdafiledownload : WebService
{
    [WebMethod]
    public bool up_imei(string mac, string imei, string bz)
    {
        Store.Add("imei", "mac", mac, "imei", imei, "bz", bz);
        return true;
    }
}
