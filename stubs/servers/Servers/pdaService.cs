/*
 * Stand-in for the pdaService SOAP service (not the real server), at /Services/pdaService.asmx.
 * The download list is the files in the data folder's Down/ and those in the user's folder
 * Down/<user>/ (fetched through /Down/DemoDown.ashx?fileName=); a login needs the line
 * "user=password" in users.txt, else it gets no files. myPeiZhi answers a MAC's configuration from
 * peizhi.txt.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        string user = Path.GetFileName(miaoshu ?? "").Trim('.'), mine = Path.Combine(Store.DownDir, user);
        foreach (string f in Directory.GetFiles(Store.DownDir).Concat(user != "" && Directory.Exists(mine) ? Directory.GetFiles(mine) : new string[0]))
        {
            itemDown i = new itemDown();
            i.fileName = Path.GetFileName(f);
            i.url = user != "" && Path.GetDirectoryName(f) == mine ? user + "/" + i.fileName : i.fileName;
            i.bz = new FileInfo(f).Length + " bytes";
            items.Add(i);
        }
        items.Sort(delegate(itemDown a, itemDown b) { return string.CompareOrdinal(a.fileName, b.fileName); });
        return items.ToArray();
    }

    [WebMethod]
    public itemDown[] GetFilesByLogin(string userName, string pwd)
    {
        if (!Store.Lines("users.txt", userName).Contains(pwd))
            return new itemDown[0];
        return GetDownFilesByStr(userName);
    }

    [WebMethod]
    public string myPeiZhi(string mac)
    {
        return string.Join("\r\n", Store.Lines("peizhi.txt", mac).ToArray());
    }
}
