/*
 * Address settings (not part of the product): every fixed server address that the code names is
 * looked up here where it is named, in servers.ini beside the programs. Each line there is
 * "address as the code names it=address to use"; lines starting with # are comments. An address
 * that the file does not name gives 127.0.0.1, so no run reaches another machine.
 */
using System.IO;

public static class ServerAddress
{
    public static string Get(string address)
    {
        string file = Path.Combine(Path.GetDirectoryName(typeof(ServerAddress).Assembly.Location), "servers.ini");
        if (File.Exists(file))
        {
            foreach (string line in File.ReadAllLines(file))
            {
                int i = line.IndexOf('=');
                if (i > 0 && !line.StartsWith("#") && line.Substring(0, i).Trim() == address)
                    return line.Substring(i + 1).Trim();
            }
        }
        return "127.0.0.1";
    }
}
