/*
 * Starts one of three mobile-data tools according to the Model value in AppConfig.xml, allowing
 * one running instance per tool. Language and device type are read first because the duplicate and
 * error messages depend on the language. Each branch then claims a named event, adjusts control
 * sizes and runs its form on this thread until the form closes. An unrecognized model only shows a
 * message before the program exits.
 */
using System;
using System.Windows.Forms;
using WincePda;
using WincePda.WCDMA;
using System.Runtime.InteropServices;
using System.Runtime;
using ProcessCom;
using System.Threading;

namespace Chinese
{
    static class Program
    {
        [DllImport("coredll.dll")]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes,[MarshalAs(UnmanagedType.Bool)]bool bManualReset,[MarshalAs(UnmanagedType.Bool)]bool bInitialState,[MarshalAs(UnmanagedType.LPWStr)]String lpName);

        [DllImport("coredll.dll", SetLastError=true)]
        public static extern int WaitForSingleObject(IntPtr Handle, int Wait); 

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [MTAThread()]
        static void Main()
        {
            // Read from the AppSettings node; the comparisons below ignore case through ToUpper.
            string strModel = WincePda.Chinese.XmlMng.Get("AppSettings", "Model", "AppConfig.xml");
            
            //get language type
            UIInfo.GetLanguageType();
            //get device type
            UIInfo.GetDeviceType();
            //运行CDMA
            IntPtr obj_CDMA;
            if (strModel.ToUpper() == "CDMA")
            {
                // Auto-reset event created signaled. The first process's zero-timeout wait returns
                // 0 and resets it, so a later process opening the same name finds it unsignaled
                // and gets a timeout result. The handle stays open while this process runs, which
                // keeps the name alive.
                obj_CDMA = CreateEvent(IntPtr.Zero, false, true, "CDMA");
                if (WaitForSingleObject(obj_CDMA, 0) != 0)
                {
                    if (UIInfo.languaeType == UIInfo.LanguageType.EN)
                        MessageBox.Show("Programs are running!");
                    else
                        MessageBox.Show("重复打开!");
                }
                else
                {
                    //change controls
                    PDA_Common.ChangeControls_Size.GetAllDeviceInfo();
                    Application.Run(new WincePda.Chinese.CDMA.CDMATOOL());
                }
            }
            //运行GPRS
            else if (strModel.ToUpper() == "GPRS")
            {
                obj_CDMA = CreateEvent(IntPtr.Zero, false, true, "GPRS");
                if (WaitForSingleObject(obj_CDMA, 0) != 0)
                {
                    if (UIInfo.languaeType == UIInfo.LanguageType.EN)
                        MessageBox.Show("Programs are running!");
                    else
                        MessageBox.Show("重复打开!");
                }
                else
                {
                    // When this other GPRS program is running, the user must agree to end it;
                    // declining exits without starting the tool.
                    if (ProcessAPI.SelectProcess("GprsTool_Mfc.exe"))
                    {
                        if (UIInfo.languaeType == UIInfo.LanguageType.EN)
                        {
                            if (MessageBox.Show("GPRS auto startup is selected,please close it before running the current GPRS program, closing it now?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                ProcessAPI.Kill("GprsTool_Mfc.exe");
                                // Waits two seconds after ending the process before the tool
                                // starts.
                                Thread.Sleep(2000);
                            }
                            else
                                return;
                        }
                        else
                        {
                            if (MessageBox.Show("GPRS自动启动已经开启，如要运行当前的GPRS程序，必须先关闭它!是否现在关闭GPRS自动启动？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                ProcessAPI.Kill("GprsTool_Mfc.exe");
                                Thread.Sleep(2000);
                            }
                            else
                                return;
                        }
                    }
                    //change controls
                    PDA_Common.ChangeControls_Size.GetAllDeviceInfo();
                    Application.Run(new WincePda.Chinese.GPRS.GPRSTOOL());
                }
            }
            //运行WCDMA
            else if (strModel.ToUpper() == "WCDMA" || strModel.ToUpper() == "CDMA2000")
            {
                // WCDMA and CDMA2000 share one event name, so only one of the two can run at a
                // time.
                obj_CDMA = CreateEvent(IntPtr.Zero, false, true, "WCDMA");
                if (WaitForSingleObject(obj_CDMA, 0) != 0)
                {
                    if (UIInfo.languaeType == UIInfo.LanguageType.EN)
                        MessageBox.Show("Programs are running!");
                    else
                        MessageBox.Show("重复打开!");
                }
                else
                {
                    string strName = string.Empty;
                    // The only difference between the WCDMA and CDMA2000 paths is the string
                    // passed to the form.
                    if (strModel.ToUpper() == "WCDMA")
                        strName = "WcdmaName";
                    else
                        strName = "CDMA2000Name";
                    //change controls
                    PDA_Common.ChangeControls_Size.GetAllDeviceInfo();
                    Application.Run(new WincePda.WCDMA.WCDMATOOL(strName));
                }
            }
            //错误的运行
            else
            {
                // Reached for any other model text, including an empty value.
                if (UIInfo.languaeType == UIInfo.LanguageType.EN)
                    MessageBox.Show("Please select 3G or GPRS!");
                else
                    MessageBox.Show("请重新选择3G或者GPRS!");
            }
        }
    }
}
