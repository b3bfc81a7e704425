using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using WincePda.Chinese;
using Xunit;

namespace Tests
{
    /// <summary>The server stand-ins (out/Servers.exe) on free loopback ports with a fresh data
    /// folder, for the tests of one class.</summary>
    public class Servers : IDisposable
    {
        /// <summary>
        /// AgpsPort is set by its initializer before any constructor body runs; Port is set by the
        /// constructor.
        /// </summary>
        public readonly int Port, AgpsPort = FreePort();
        /// <summary>
        /// A unique temp folder per instance, so stored data never carries over between fixtures.
        /// </summary>
        public readonly string Data = Path.Combine(Path.GetTempPath(), "servers-" + Guid.NewGuid().ToString("N"));
        readonly Process process;

        /// <summary>
        /// The public constructor, used by the class fixture, takes a free port.
        /// </summary>
        public Servers() : this(FreePort()) { }

        /// <summary>On a given port: the code's own 9099 for screens that build their addresses.</summary>
        protected Servers(int port)
        {
            Port = port;
            string outDir = Path.GetDirectoryName(typeof(Servers).Assembly.Location);
            // Passes both ports and the data folder on the command line, with the test output
            // folder as the working directory.
            process = Process.Start(new ProcessStartInfo("mono", "Servers.exe --port " + Port + " --agps-port " + AgpsPort + " --data " + Data) { WorkingDirectory = outDir, UseShellExecute = false });
            // Polls every 200 ms for up to 300 tries, about 60 seconds, until checkip returns 1;
            // the loop ends without failing if it never does.
            for (int i = 0; i < 300 && Get("/SSCC/checkip.ashx") != "1"; i++)
                System.Threading.Thread.Sleep(200);
        }

        public string Url(string path) { return "http://127.0.0.1:" + Port + path; }

        /// <summary>
        /// Returns null on any WebException, such as an HTTP error status or a refused connection,
        /// so callers can assert on failure.
        /// </summary>
        public string Get(string path)
        {
            try { return new WebClient().DownloadString(Url(path)); }
            catch (WebException) { return null; }
        }

        /// <summary>The rows that the stand-ins stored in a table.</summary>
        public DataTable Stored(string table)
        {
            DataSet ds = new DataSet();
            // ReadSchema takes column types from the schema in store.xml; an unknown table name
            // gives null.
            ds.ReadXml(Path.Combine(Data, "store.xml"), XmlReadMode.ReadSchema);
            return ds.Tables[table];
        }

        static int FreePort()
        {
            // Binding port 0 lets the system pick a free port, which is read and then released for
            // the server.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            // Kills the server and waits up to 5 seconds before the data folder is deleted.
            process.Kill();
            process.WaitForExit(5000);
            Directory.Delete(Data, true);
        }
    }

    public class ServerTests : IClassFixture<Servers>
    {
        readonly Servers s;
        public ServerTests(Servers s) { this.s = s; }

        [Fact]
        public void SelfTestLogThroughBaseweb()
        {
            // Seeds task and configuration lines keyed by device id; get_Task must return only the
            // two tasks for 00-11, and an id with no configuration gives an empty string.
            Ui.Put(s.Data, "tasks.txt", "00-11=GPS\n00-11=GPRS\n22-33=LF\n");
            Ui.Put(s.Data, "peizhi.txt", "00-11=2D,GPS\n");
            var web = new WincePda.Service.baseweb();
            web.setUrlByIP("127.0.0.1:" + s.Port);
            Assert.Equal("true", web.add_log("00-11", "Internal: 4/4", "Ping测试"));
            // Adding a log is expected to set Win32.TestActivate as well.
            Assert.True(WincePda.Chinese.Win32.TestActivate);
            Assert.Equal("true", web.set_kawei("00-11", "A3"));
            Assert.True(web.testStatus("00-11", "GPS测试完毕"));
            Assert.Equal(new[] { "GPS", "GPRS" }, web.get_Task("00-11"));
            Assert.Equal("Internal: 4/4", s.Stored("log").Select("type='Ping测试'")[0]["log"]);
            Assert.Equal("GPS测试完毕", s.Stored("status").Rows[0]["test_status"]);

            var ws = new WincePda.pad_test_self.pda_test_log { Url = s.Url("/pdadanju/pda_test_log.asmx") };
            Assert.Equal("2D,GPS", ws.get_pz_by_mac("00-11"));
            Assert.Equal("", ws.get_pz_by_mac("99-99"));
        }

        [Fact]
        public void DialToolCallsThroughBaseWebSer()
        {
            // The static proxy field is read by reflection to check its built-in 9099 address,
            // then pointed at this fixture's port; being static, the new URL stays for the rest of
            // the process.
            var proxy = (WincePda.Chinese.imeiSer.pda_test_log)typeof(baseWebSer).GetField("mySer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.StartsWith("http://127.0.0.1:9099/", proxy.Url);
            proxy.Url = s.Url("/pdadanju/pda_test_log.asmx");
            var ser = new baseWebSer();
            // The server time must be within a minute of local time either way; Duration makes the
            // difference positive.
            Assert.True((DateTime.Parse(ser.getSysTime()) - DateTime.Now).Duration() < TimeSpan.FromMinutes(1));
            Assert.True(ser.bangdingpda("860000000000001", "CE6"));
            Assert.True(ser.addlog("00-11", "10/10", "CDMA拨号统计"));
            Assert.Equal("CE6", s.Stored("bangding").Rows[0]["sysinfo"]);
            Assert.Equal("CDMA拨号统计", s.Stored("log").Select("log='10/10'")[0]["type"]);
        }

        [Fact]
        public void CloudUploadThenDownload()
        {
            Assert.StartsWith("http://127.0.0.1:9099/", new WincePda.pdaYanShi.pdaYanShi().Url);
            var ser = new baseWebSer();
            ser.setUrl(s.Url("/Services/pdaYanShi.asmx"));
            // A cloud id for a phone number gets two barcode logs; the page from ID 0 holds both,
            // and asking after the last row's ID gives none.
            string id = ser.getCloudId("13800000000");
            Assert.True(ser.add_cloud_log(id, "6901234567892", 3));
            Assert.True(ser.add_cloud_log(id, "6901234567908", 1));
            Assert.Equal(id, ser.get_dt_cloudid("13800000000").Rows[0]["ID"].ToString());
            DataTable page = ser.getLogByID("0", id);
            Assert.Equal(2, page.Rows.Count);
            Assert.Equal("6901234567892", page.Rows[0]["barcode"]);
            Assert.Equal("3", page.Rows[0]["num"].ToString());
            Assert.Equal(0, ser.getLogByID(page.Rows[1]["ID"].ToString(), id).Rows.Count);

            Ui.Put(s.Data, "peizhi.txt", "00-11=2D,GPS\n");
            var yanshi = new WincePda.pdaYanShi.pdaYanShi { Url = s.Url("/Services/pdaYanShi.asmx") };
            Assert.Equal("2D,GPS", yanshi.get_pda_peizhi("00-11").Rows[0][1]);
        }

        [Fact]
        public void DownloadListAndFile()
        {
            Ui.Put(s.Data, "Down/update.cab", "CAB-DATA");
            Ui.Put(s.Data, "peizhi.txt", "00-11=2D,GPS\n");
            Ui.Put(s.Data, "users.txt", "123=123\n");
            var ps = new WincePda.pdaService.pdaService { Url = s.Url("/Services/pdaService.asmx") };
            WincePda.pdaService.itemDown item = ps.GetDownFilesByStr("123")[0];
            Assert.Equal("update.cab", item.fileName);
            Assert.Equal("update.cab", ps.GetFilesByLogin("123", "123")[0].url);
            Assert.Equal("2D,GPS", ps.myPeiZhi("00-11"));
            // The listed url is the name used for the download; a name with no file gives an HTTP
            // error and so null from Get.
            Assert.Equal("CAB-DATA", s.Get("/Down/DemoDown.ashx?fileName=" + item.url));
            Assert.Null(s.Get("/Down/DemoDown.ashx?fileName=none.cab"));
        }

        [Fact]
        public void AgpsAidRequestGetsUbxReply()
        {
            using (var c = new TcpClient("127.0.0.1", s.AgpsPort))
            {
                // A one-line aid request with position and accuracy; the reply is read until the
                // server closes the connection or the 1024-byte buffer is full.
                byte[] req = Encoding.ASCII.GetBytes("cmd=aid;user=u;pwd=p;lat=22.21;lon=114.11;pacc=300000\r\n");
                c.GetStream().Write(req, 0, req.Length);
                byte[] buf = new byte[1024];
                int n = 0, r;
                while ((r = c.GetStream().Read(buf, n, buf.Length - n)) > 0) n += r;
                string text = Encoding.ASCII.GetString(buf, 0, n);
                Assert.Contains("application/ubx", text);
                // The binary body starts after the blank line ending the headers; its first four
                // bytes must match the fixed prefix, and the 32-bit integer at body offset 6 must
                // be 222100000, the requested latitude 22.21 times 10^7.
                int ubx = text.IndexOf("\r\n\r\n") + 4;
                Assert.Equal(new byte[] { 0xB5, 0x62, 0x0B, 0x01 }, new[] { buf[ubx], buf[ubx + 1], buf[ubx + 2], buf[ubx + 3] });
                Assert.Equal(222100000, BitConverter.ToInt32(buf, ubx + 6));
            }
            Assert.Contains("lat=22.21", (string)s.Stored("agps").Rows[0]["request"]);
        }
    }
}
