/*
 * Stand-in for the A-GPS server (not the u-blox AssistNow server): listens on 127.0.0.1 (port
 * 46434 as the code uses). A request line "cmd=aid;user=..;pwd=..;lat=..;lon=..;pacc=..\r\n" is
 * kept in the store (table agps) and answered as the real server does, with a header naming
 * Content-Type application/ubx followed by UBX aiding data: the file agps.ubx in the data folder
 * when the tester put one there, else one UBX AID-INI message with the requested position and
 * accuracy and this machine's time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class Agps
{
    public static void Start(int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(delegate()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(delegate { Answer(client); });
            }
        }).Start();
    }

    static void Answer(TcpClient client)
    {
        using (client)
        {
            NetworkStream s = client.GetStream();
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) >= 0 && b != '\n')
                line.Append((char)b);
            string request = line.ToString().TrimEnd('\r');
            Store.Add("agps", "request", request, "riqi", DateTime.Now);

            Dictionary<string, string> f = new Dictionary<string, string>();
            foreach (string part in request.Split(';'))
            {
                int i = part.IndexOf('=');
                if (i > 0) f[part.Substring(0, i)] = part.Substring(i + 1);
            }
            string file = Path.Combine(Store.Dir, "agps.ubx");
            byte[] ubx = File.Exists(file) ? File.ReadAllBytes(file) : AidIni(Number(f, "lat"), Number(f, "lon"), Number(f, "pacc"));
            byte[] head = Encoding.ASCII.GetBytes("u-blox a-gps server (stand-in)\r\nContent-Length: " + ubx.Length + "\r\nContent-Type: application/ubx\r\n\r\n");
            byte[] reply = new byte[head.Length + ubx.Length];
            head.CopyTo(reply, 0);
            ubx.CopyTo(reply, head.Length);
            s.Write(reply, 0, reply.Length);
        }
    }

    static double Number(Dictionary<string, string> f, string key)
    {
        double d;
        return f.ContainsKey(key) && double.TryParse(f[key], NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
    }

    /// <summary>UBX AID-INI (class 0x0B, id 0x01): position as latitude/longitude, GPS time.</summary>
    static byte[] AidIni(double lat, double lon, double paccMetres)
    {
        byte[] m = new byte[8 + 48];
        m[0] = 0xB5; m[1] = 0x62; m[2] = 0x0B; m[3] = 0x01; m[4] = 48;
        long gpsSeconds = (long)(DateTime.UtcNow - new DateTime(1980, 1, 6)).TotalSeconds + 18;
        Put(m, 6, (int)Math.Round(lat * 1e7));
        Put(m, 10, (int)Math.Round(lon * 1e7));
        Put(m, 18, (int)Math.Min(paccMetres * 100, int.MaxValue));
        m[24] = (byte)(gpsSeconds / 604800); m[25] = (byte)(gpsSeconds / 604800 >> 8);
        Put(m, 26, (int)(gpsSeconds % 604800 * 1000));
        Put(m, 34, 2000);
        Put(m, 50, 0x01 | 0x02 | 0x20);
        byte a = 0, c = 0;
        for (int i = 2; i < 54; i++) { a += m[i]; c += a; }
        m[54] = a; m[55] = c;
        return m;
    }

    static void Put(byte[] m, int at, int v)
    {
        BitConverter.GetBytes(v).CopyTo(m, at);
    }
}
