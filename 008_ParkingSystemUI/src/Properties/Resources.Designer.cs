namespace ParkingSystemUI.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// 程序资源：电池电量图标 Batteries0-4（Resources.resx）
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ParkingSystemUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap Batteries0
        {
            get { return (Bitmap)ResourceManager.GetObject("Batteries0"); }
        }

        internal static Bitmap Batteries1
        {
            get { return (Bitmap)ResourceManager.GetObject("Batteries1"); }
        }

        internal static Bitmap Batteries2
        {
            get { return (Bitmap)ResourceManager.GetObject("Batteries2"); }
        }

        internal static Bitmap Batteries3
        {
            get { return (Bitmap)ResourceManager.GetObject("Batteries3"); }
        }

        internal static Bitmap Batteries4
        {
            get { return (Bitmap)ResourceManager.GetObject("Batteries4"); }
        }
    }
}
