/*
 * The server stand-ins' process (not the real servers):
 *   mono Servers.exe [--port 9099] [--agps-port 46434] [--data DIR]
 * serves, on 127.0.0.1 only, the SOAP services /pdadanju/pda_test_log.asmx,
 * /Services/pdaYanShi.asmx, /Services/pdaService.asmx, /Services/pdafiledownload.asmx and the
 * handlers /SSCC/checkip.ashx, /Down/DemoDown.ashx through Mono's ASP.NET (System.Web) behind an
 * HttpListener, and the A-GPS server (Agps.cs). What they are sent and answer from is kept in
 * DIR (Store.cs; default ./servers-data). The ASP.NET site is laid out in DIR/.site: the page
 * files name the classes of this assembly, which is copied into its bin/ (as a .dll, where ASP.NET looks).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

public class Host : MarshalByRefObject
{
    static readonly string[][] Pages = {
        new string[] { "pdadanju/pda_test_log.asmx", "WebService", "pda_test_log" },
        new string[] { "Services/pdaYanShi.asmx", "WebService", "pdaYanShi" },
        new string[] { "Services/pdaService.asmx", "WebService", "pdaService" },
        new string[] { "Services/pdafiledownload.asmx", "WebService", "pdafiledownload" },
        new string[] { "SSCC/checkip.ashx", "WebHandler", "checkip" },
        new string[] { "Down/DemoDown.ashx", "WebHandler", "DemoDown" },
        new string[] { "glm/mmap.ashx", "WebHandler", "mmap" },
    };

    static void Main(string[] args)
    {
        int port = 9099, agpsPort = 46434;
        string data = "servers-data";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            else if (args[i] == "--agps-port") agpsPort = int.Parse(args[i + 1]);
            else if (args[i] == "--data") data = args[i + 1];
        }
        data = Path.GetFullPath(data);
        Environment.SetEnvironmentVariable("SERVERS_DATA", data);
        string site = Path.Combine(data, ".site");
        Directory.CreateDirectory(Path.Combine(site, "bin"));
        foreach (string[] p in Pages)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(site, p[0])));
            File.WriteAllText(Path.Combine(site, p[0]), "<%@ " + p[1] + " Language=\"C#\" Class=\"" + p[2] + "\" %>\n");
        }
        string self = typeof(Host).Assembly.Location;
        File.Copy(self, Path.Combine(site, "bin/Servers.dll"), true);

        Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", site);
        host.Start(port, agpsPort);
        Console.WriteLine("servers on 127.0.0.1:" + port + " and A-GPS on 127.0.0.1:" + agpsPort + ", data in " + data);
        Thread.Sleep(Timeout.Infinite);
    }

    public override object InitializeLifetimeService()
    {
        return null;
    }

    /// <summary>Runs in the ASP.NET domain: hands every request on 127.0.0.1:port to ASP.NET.</summary>
    public void Start(int port, int agpsPort)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        new Thread(delegate()
        {
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { HttpRuntime.ProcessRequest(new Request(c)); });
            }
        }).Start();
        Agps.Start(agpsPort);
    }
}

/// <summary>One HttpListener request as ASP.NET sees it; the reply is sent when ASP.NET ends it.</summary>
class Request : SimpleWorkerRequest
{
    HttpListenerContext c;
    byte[] body;
    MemoryStream reply = new MemoryStream();
    bool sent;

    public Request(HttpListenerContext c)
        : base(c.Request.Url.AbsolutePath.TrimStart('/'), c.Request.Url.Query.TrimStart('?'), TextWriter.Null)
    {
        this.c = c;
        MemoryStream m = new MemoryStream();
        c.Request.InputStream.CopyTo(m);
        body = m.ToArray();
    }

    public override string GetHttpVerbName() { return c.Request.HttpMethod; }
    public override string GetRawUrl() { return c.Request.RawUrl; }
    public override string GetUriPath() { return c.Request.Url.AbsolutePath; }
    public override string GetFilePath() { return c.Request.Url.AbsolutePath; }
    public override string GetPathInfo() { return ""; }
    public override string GetFilePathTranslated() { return Path.Combine(HttpRuntime.AppDomainAppPath, c.Request.Url.AbsolutePath.TrimStart('/')); }
    public override string GetRemoteAddress() { return c.Request.RemoteEndPoint.Address.ToString(); }
    public override int GetRemotePort() { return c.Request.RemoteEndPoint.Port; }
    public override int GetLocalPort() { return c.Request.LocalEndPoint.Port; }
    public override string GetKnownRequestHeader(int index) { return c.Request.Headers[GetKnownRequestHeaderName(index)]; }
    public override string GetUnknownRequestHeader(string name) { return c.Request.Headers[name]; }

    public override string[][] GetUnknownRequestHeaders()
    {
        List<string[]> h = new List<string[]>();
        foreach (string name in c.Request.Headers.AllKeys)
            if (GetKnownRequestHeaderIndex(name) < 0)
                h.Add(new string[] { name, c.Request.Headers[name] });
        return h.ToArray();
    }

    /// <summary>
    /// The whole body is read into memory in the constructor, so ASP.NET takes it all from here and
    /// ReadEntityBody has nothing left to return.
    /// </summary>
    public override byte[] GetPreloadedEntityBody() { return body; }
    public override bool IsEntireEntityBodyIsPreloaded() { return true; }
    public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

    public override void SendStatus(int statusCode, string statusDescription) { c.Response.StatusCode = statusCode; }
    public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }

    public override void SendUnknownResponseHeader(string name, string value)
    {
        // Content-Length and the connection, server and date headers are left to HttpListener.
        // EndOfRequest sets the length from the buffered reply.
        if (name == "Content-Type") c.Response.ContentType = value;
        else if (name != "Content-Length" && name != "Transfer-Encoding" && name != "Connection" && name != "Server" && name != "Date" && name != "Keep-Alive")
            c.Response.AddHeader(name, value);
    }

    /// <summary>
    /// Output is gathered in memory and written only in EndOfRequest, so nothing reaches the client
    /// before ASP.NET ends the request.
    /// </summary>
    public override void SendResponseFromMemory(byte[] data, int length) { reply.Write(data, 0, length); }

    public override void SendResponseFromFile(string filename, long offset, long length)
    {
        using (FileStream f = File.OpenRead(filename))
        {
            f.Seek(offset, SeekOrigin.Begin);
            byte[] b = new byte[length < 0 ? f.Length - offset : length];
            int n = f.Read(b, 0, b.Length);
            reply.Write(b, 0, n);
        }
    }

    public override void SendResponseFromFile(IntPtr handle, long offset, long length) { throw new NotSupportedException(); }

    public override void FlushResponse(bool finalFlush)
    {
        if (finalFlush) EndOfRequest();
    }

    public override void EndOfRequest()
    {
        // The lock and flag ensure that only the first of FlushResponse(true) and EndOfRequest
        // writes the reply and closes the response.
        lock (this)
        {
            if (sent) return;
            sent = true;
        }
        c.Response.ContentLength64 = reply.Length;
        c.Response.OutputStream.Write(reply.GetBuffer(), 0, (int)reply.Length);
        c.Response.Close();
    }
}
