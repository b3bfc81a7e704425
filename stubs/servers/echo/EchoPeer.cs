/*
 * TCP echo peer stand-in (not the product's server): listens on 127.0.0.1 at the port given
 * (default 834, the port socket_client names; below 1024 it needs root) and sends every byte that
 * a client sends straight back to that client, until the client closes. Prints "listening <port>"
 * once it accepts. Usage: mono EchoPeer.exe [port]
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

static class EchoPeer
{
    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 834;
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening " + port);
        while (true)
        {
            Socket s = listener.AcceptSocket();
            new Thread(delegate()
            {
                byte[] buf = new byte[4096];
                try
                {
                    int n;
                    while ((n = s.Receive(buf)) > 0) s.Send(buf, 0, n, SocketFlags.None);
                }
                catch (SocketException) { }
                s.Close();
            }) { IsBackground = true }.Start();
        }
    }
}
