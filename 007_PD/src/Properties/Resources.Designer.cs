using System.IO;

namespace PD.Properties
{
    /// <summary>
    /// 程序首次运行时写出的文件: DeviceAPI.dll, SQLite.Interop.DLL, DataBase.db, 各以原样嵌入程序
    /// </summary>
    internal class Resources
    {
        internal static byte[] DeviceAPI
        {
            get { return Get("PD.Resources.DeviceAPI.dll"); }
        }

        internal static byte[] SQLite_Interop
        {
            get { return Get("PD.Resources.SQLite.Interop.DLL"); }
        }

        internal static byte[] Database
        {
            get { return Get("PD.Resources.DataBase.db"); }
        }

        static byte[] Get(string name)
        {
            using (Stream s = typeof(Resources).Assembly.GetManifestResourceStream(name))
            {
                byte[] b = new byte[s.Length];
                s.Read(b, 0, b.Length);
                return b;
            }
        }
    }
}
