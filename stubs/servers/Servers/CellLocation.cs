/*
 * Stand-in for the cell-location service that the A-GPS screen asks (GPS_AGPS.GMM; not the real
 * service): /glm/mmap.ashx?mcc=&mnc=&lac=&cid= answers "latitude,longitude" of that cell from the
 * data folder's cells.txt (lines "mcc,mnc,lac,cid=latitude,longitude"), 404 for a cell not listed.
 * Each question is kept in the store (table cell).
 */
using System;
using System.Collections.Generic;
using System.Web;

public class mmap : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        string cell = string.Join(",", new string[] { context.Request.QueryString["mcc"], context.Request.QueryString["mnc"],
            context.Request.QueryString["lac"], context.Request.QueryString["cid"] });
        Store.Add("cell", "cell", cell, "riqi", DateTime.Now);
        List<string> pos = Store.Lines("cells.txt", cell);
        if (pos.Count > 0)
        {
            context.Response.ContentType = "text/plain";
            context.Response.Write(pos[0].Trim());
            return;
        }
        context.Response.StatusCode = 404;
    }
}
