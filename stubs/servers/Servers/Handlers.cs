/*
 * Stand-ins for the HTTP handlers (not the real server): /SSCC/checkip.ashx answers "1" (the
 * caller is on the local network), /Down/DemoDown.ashx?fileName= sends a file from the data
 * folder's Down/.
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
        string file = Path.Combine(Store.DownDir, Path.GetFileName(context.Request.QueryString["fileName"] ?? ""));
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
