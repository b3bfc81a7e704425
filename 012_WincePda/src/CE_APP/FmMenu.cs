/*
 * Builds the app center's icon grid and opens whatever an icon stands for. ShowModules reads the
 * settings XML and adds an icon only for a module whose screen type can be loaded or whose program
 * file sits in the app's folder, then appends the system modules. It runs in the constructor,
 * after the hardware screen closes and after the Settings dialog closes. Activating an icon either
 * starts a separate program or creates the screen by type name and shows it modally, passing the
 * saved modem key to GPS when AGPS is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using PDA_Common;
using PDA_Controls;
using WincePda.setting;

namespace CE_APP
{
    /// <summary>
    /// 应用中心主菜单：每个功能模块一个图标（设置里保存的模块，加上有界面的系统模块），
    /// 点击图标打开模块界面，菜单“设置”打开 FormSet。
    /// </summary>
    public class FmMenu : Form
    {
        private ListView listView1;
        private ImageList imageList1;
        private MainMenu mainMenu1;
        private MenuItem menuSet;

        /// <summary>
        /// 功能模块 → 模块界面（类型名），界面程序集里有这个类型才显示
        /// </summary>
        static Dictionary<string, string> screens = new Dictionary<string, string>
        {
            { fm_function.barcode_1D, "WincePda.Chinese.Barcode1DDemo, WincePda" },
            { fm_function.barcode_2D, "WincePda.Chinese.Barcode2DDemo, WincePda" },
            { fm_function.barcode_2Dsoft, "WincePda.Chinese.Barcode2D_S, WincePda" },
            { fm_function.iso14443A, "WincePda.Chinese.ISO14443A.TestCardForm, WincePda" },
            { fm_function.iso15693, "WincePda.Chinese.ISO15693.FmIOS15693TestCard, WincePda" },
            { fm_function.iso125K, "WincePda.Chinese.LF.Form125K, WincePda" },
            { fm_function.gpsDemo, "WincePda.Chinese.GPS.GpsDemo_3G_AGPS, WincePda" },
            { fm_function.Infrared, "WincePda.Chinese.InfraredForm.InfraredForm, WincePda" },
            { fm_function.wifiDemo, "WincePda.InternalTest.WifiConn, WincePda" },
            { fm_function.bluetooth, "WincePda.Chinese.BluetoothManager.FrmMainBT, WincePda" },
            { fm_function.iCamera, "WincePda.Chinese.Camera.FrmCamera, WincePda" },
            { fm_function.iFinger, "FingerMng.Verify, WincePda" },
            { fm_function.iUHF, "UHFReader.fmRWData, WincePda" },
            { fm_function.Light, "Light.FormLight, WincePda" },
            { fm_function.Print, "Print.PrintForm, WincePda" },
            { fm_function.SysInfo, "WincePda.SysInfo.Fm_Device, WincePda" },
            { fm_function.iUpdate, "WincePda.Chinese.Update.FmListDown2, WincePda" },
            { fm_function.NetWork, "PingTest.FormMain, WincePda" },
            { fm_function.iComTest, "WincePda.Chinese.Serial.SerialForm, WincePda" },
            { fm_function.USBModeSwitch, "WincePda.Chinese.USBModeSwitch.USBModeSwitch, WincePda" },
            { fm_function.HardWare, "WincePda.setting.HardwareSetForm, C5000W_Test_DotNet" },
        };

        /// <summary>
        /// 功能模块 → 另一个程序（与应用中心同目录，有这个程序才显示）
        /// </summary>
        static Dictionary<string, string> programs = new Dictionary<string, string>
        {
            { fm_function.gprsDemo, "Chinese.exe" },
            { fm_function.CDMADemo, "Chinese.exe" },
            { fm_function.WCDMADemo, "Chinese.exe" },
            { fm_function.CDMA2000Demo, "Chinese.exe" },
            { fm_function.iso14443B, "_14443B.exe" },
            { fm_function.iPsam, "ISO14443A_CPU_PSAM.exe" },
        };

        /// <summary>
        /// 设置里没有选项的系统模块，有界面就显示
        /// </summary>
        static string[] always = { fm_function.SysInfo, fm_function.iUpdate, fm_function.NetWork, fm_function.iComTest, fm_function.USBModeSwitch, fm_function.HardWare };

        /// <summary>
        /// 设置了 AGPS 时的通讯模块（GPS 用 GpsDemo_3G_AGPS(通讯类型) 打开）
        /// </summary>
        private string agpsModem;

        public FmMenu()
        {
            bool chinese = DeviceInfo.CurrentLanguaeType == DeviceInfo.LanguageType.Chinese;
            imageList1 = new ImageList();
            imageList1.ImageSize = new Size(32, 32);
            // Embedded images 0 through fm_imageIndex.imagePrint are loaded in order, inclusive,
            // so an image index from the settings file or fm_imageIndex selects the matching
            // position.
            for (int i = 0; i <= fm_imageIndex.imagePrint; i++)
            {
                imageList1.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("CE_APP.Images." + i + ".png")));
            }
            listView1 = new ListView();
            listView1.Dock = DockStyle.Fill;
            listView1.LargeImageList = imageList1;
            listView1.ItemActivate += new EventHandler(listView1_ItemActivate);
            menuSet = new MenuItem();
            menuSet.Text = chinese ? "设置" : "Settings";
            menuSet.Click += new EventHandler(menuSet_Click);
            mainMenu1 = new MainMenu();
            mainMenu1.MenuItems.Add(menuSet);
            this.Menu = mainMenu1;
            this.Controls.Add(listView1);
            this.ClientSize = new Size(240, 268);
            this.Name = "FmMenu";
            this.Text = chinese ? "应用中心" : "App Center";
            this.Load += new EventHandler(FmMenu_Load);
            ChangeControls_Size.SetControl_Point_Size(this);
            // The list is filled here rather than on Load, so the items exist before the form is
            // first shown; Load only closes the loading screen.
            ShowModules();
        }

        private void FmMenu_Load(object sender, EventArgs e)
        {
            LoadingForm.CloseLoading();
        }

        /// <summary>
        /// 模块有界面（或它的程序在）才可用
        /// </summary>
        private static bool HasScreen(string function)
        {
            if (programs.ContainsKey(function))
            {
                // Program modules are checked first, so a key found in both dictionaries counts as
                // a program; for these only the file's presence is tested.
                return File.Exists(Path.Combine(SystemHelper.getCurPath(), programs[function]));
            }
            // Type.GetType returns null when the type or its assembly cannot be found, which hides
            // the icon rather than failing on activation.
            return screens.ContainsKey(function) && Type.GetType(screens[function]) != null;
        }

        private void AddModule(string caption, string function, int imageIndex)
        {
            if (HasScreen(function))
            {
                ListViewItem item = new ListViewItem(caption, imageIndex);
                item.Tag = function;
                listView1.Items.Add(item);
            }
        }

        /// <summary>
        /// 列出 clsXMl 里保存的模块和系统模块
        /// </summary>
        private void ShowModules()
        {
            listView1.Items.Clear();
            agpsModem = null;
            if (File.Exists(clsXMl.fileName))
            {
                bool agps = false;
                string modem = "";
                foreach (XmlNode node in clsXMl.GetRootNode().ChildNodes)
                {
                    if (node.Name == "Item")
                    {
                        // Each Item node is read by position: child 0 is the caption, child 1 the
                        // module key and child 2 the image index, and int.Parse throws if that
                        // index is not a number.
                        string function = node.ChildNodes[1].InnerText;
                        // An AGPS item only sets a flag and shows no icon unless a dictionary
                        // holds that key. The modem is the last Chinese.exe item in file order, so
                        // gprsDemo followed by WCDMADemo leaves WCDMADemo's key.
                        if (function == "AGPS")
                        {
                            agps = true;
                        }
                        else if (programs.ContainsKey(function) && programs[function] == "Chinese.exe")
                        {
                            modem = function;
                        }
                        AddModule(node.ChildNodes[0].InnerText, function, int.Parse(node.ChildNodes[2].InnerText));
                    }
                }
                // With no AGPS item agpsModem stays null. With AGPS but no Chinese.exe item it
                // becomes an empty string, which is not null, so GPS still gets one argument.
                if (agps)
                {
                    agpsModem = modem;
                }
            }
            foreach (string function in always)
            {
                // System modules use their key as caption and share the system-info icon;
                // duplicates are not removed, so a key also saved in the settings file shows
                // twice.
                AddModule(function, function, fm_imageIndex.imageSysInfo);
            }
        }

        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            string function = (string)listView1.SelectedItems[0].Tag;
            try
            {
                if (programs.ContainsKey(function))
                {
                    // The program starts as a separate process and the menu does not wait for it.
                    Process.Start(Path.Combine(SystemHelper.getCurPath(), programs[function]), "");
                    return;
                }
                // When args is null, CreateInstance uses the parameterless constructor; one string
                // needs a constructor that takes the modem key.
                object[] args = null;
                if (function == fm_function.gpsDemo && agpsModem != null)
                {
                    args = new object[] { agpsModem };
                }
                using (Form form = (Form)Activator.CreateInstance(Type.GetType(screens[function]), args))
                {
                    form.ShowDialog();
                }
                if (function == fm_function.HardWare)
                {
                    ShowModules();// HardwareSetForm 重写了模块列表
                }
            }
            catch (Exception ex)
            {
                FileManage.WriterPdaLog(function + ": " + ex.ToString());
                // CreateInstance wraps an exception thrown inside a constructor, so the inner
                // message is shown when there is one, while the log gets the full text.
                MessageBox.Show((ex.InnerException ?? ex).Message);
            }
        }

        private void menuSet_Click(object sender, EventArgs e)
        {
            using (FormSet form = new FormSet())
            {
                form.ShowDialog();
            }
            // The list is rebuilt after the dialog closes, so the icons follow the settings file
            // as it now stands.
            ShowModules();
        }
    }
}
