/*
 * Stand-ins for the HTTP handlers (not the real server): /SSCC/checkip.ashx answers "1" (the
 * caller is on the local network), /Down/DemoDown.ashx?fileName= sends a file from the data
 * folder's Down/ ("user/name" one from a user's folder there).
 */
using System.IO;
using System.Web;

public class checkip : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        context.Response.ContentType = "text/plain";
        context.Response.Write("1");
    }
}

public class DemoDown : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        string name = context.Request.QueryString["fileName"] ?? "";
        string user = Path.GetFileName(Path.GetDirectoryName(name) ?? "").Trim('.');
        string file = Path.Combine(Path.Combine(Store.DownDir, user), Path.GetFileName(name));
        if (!File.Exists(file))
        {
            context.Response.StatusCode = 404;
            return;
        }
        context.Response.ContentType = "application/octet-stream";
        context.Response.AddHeader("Content-Disposition", "attachment; filename=" + Path.GetFileName(file));
        context.Response.WriteFile(file);
    }
}
