/*
 * Stand-in for the pdaService SOAP service (not the real server), at /Services/pdaService.asmx.
 * The download list is the files in the data folder's Down/ (fetched through
 * /Down/DemoDown.ashx?fileName=); myPeiZhi answers a MAC's configuration from peizhi.txt.
 */
using System.Collections.Generic;
using System.IO;
using System.Web.Services;

public class itemDown
{
    public string fileName;
    public string url;
    public int iconIndex;
    public string bz;
}

[WebService(Namespace = "http://dorvator.org/")]
public class pdaService : WebService
{
    [WebMethod]
    public itemDown[] GetDownFilesByStr(string miaoshu)
    {
        List<itemDown> items = new List<itemDown>();
        foreach (string f in Directory.GetFiles(Store.DownDir))
        {
            itemDown i = new itemDown();
            i.fileName = i.url = Path.GetFileName(f);
            i.bz = new FileInfo(f).Length + " bytes";
            items.Add(i);
        }
        items.Sort(delegate(itemDown a, itemDown b) { return string.CompareOrdinal(a.fileName, b.fileName); });
        return items.ToArray();
    }

    [WebMethod]
    public itemDown[] GetFilesByLogin(string userName, string pwd)
    {
        return GetDownFilesByStr(userName);
    }

    [WebMethod]
    public string myPeiZhi(string mac)
    {
        return string.Join("\r\n", Store.Lines("peizhi.txt", mac).ToArray());
    }
}
