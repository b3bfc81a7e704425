/*
 * Runs the WinCE_wifi.exe console tool under mono as a child process and checks both its console
 * output and the files it leaves in a fresh device folder. Run writes the device's address and
 * nearby-network files, the registry values and wifiConfig.ini, then starts the tool with
 * libWIFIDll.so preloaded and types the given input. The tool is stopped when it exits, when the
 * awaited file holds a complete line, or after 30 seconds. Dev reads files from the folder of the
 * latest Run, so it is valid only after Run. Dispose deletes the ini after each test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class WifiConsoleTests : IDisposable
    {
        static readonly string Out = Path.GetDirectoryName(typeof(WifiConsoleTests).Assembly.Location);
        /// <summary>
        /// The ini lives in the tool's working folder and is deleted before every run, so passing a
        /// null ini means the tool finds no file at all.
        /// </summary>
        static readonly string Ini = Path.Combine(Out, "wifiConfig.ini");
        static string dev;

        /// <summary>Runs the tool on a device whose network address is <paramref name="ip"/>, typing
        /// <paramref name="input"/>; stops it once the tester's folder has a line in <paramref name="until"/>.</summary>
        static string Run(string ip, string args, string input, string ini, string until = null, string nearby = "")
        {
            dev = Ui.Device();
            Ui.Put(dev, "wifi/ip", ip);
            Ui.Put(dev, "wifi/nearby", nearby);
            // Popup is set to 5 before each run, and the missing-ini test expects 1 afterwards;
            // Flush writes the key to Mono's registry files before the child process starts.
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"Drivers\BuiltIn\Ethman\Popup")) { k.SetValue("Popup", 5); k.Flush(); }
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey("nls")) { k.SetValue("DefaultLCID", 1033); k.Flush(); }
            File.Delete(Ini);
            if (ini != null) File.WriteAllText(Ini, ini);
            var psi = new ProcessStartInfo("mono", "WinCE_wifi.exe " + args) { WorkingDirectory = Out, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
            // LD_PRELOAD loads libWIFIDll.so into the mono process, LANG C.UTF-8 together with
            // UTF-8 output decoding keeps the Chinese messages intact, and MONO_IOMAP=all lets
            // Windows-style paths resolve.
            psi.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Out, "libWIFIDll.so");
            psi.EnvironmentVariables["LANG"] = "C.UTF-8";
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            var output = new StringBuilder();
            using (Process p = Process.Start(psi))
            {
                // Lines arrive on another thread, so the builder is locked both here and in the
                // final read.
                p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                p.BeginOutputReadLine();
                p.StandardInput.Write(input);
                DateTime end = DateTime.Now.AddSeconds(30);
                // Polls every 50 ms, and the awaited file must end with "\n" so a line still being
                // written does not end the run early.
                while (!p.WaitForExit(50) && DateTime.Now < end && !(until != null && File.Exists(Path.Combine(dev, until)) && Dev(until).EndsWith("\n"))) { }
                // A tool still waiting for input is killed; output is returned only after the
                // process has exited.
                if (!p.HasExited) { p.Kill(); p.WaitForExit(); }
                p.WaitForExit();
            }
            lock (output) return output.ToString();
        }

        static string Dev(string file) { return File.ReadAllText(Path.Combine(dev, file)); }

        public void Dispose() { File.Delete(Ini); }

        [Fact]
        public void AlreadyOnlineSaysSoAndEnds()
        {
            string o = Run("192.168.3.20", "", "", null);
            Assert.Equal("WiFi已连接成功！", o.Trim());
            Assert.False(File.Exists(Path.Combine(dev, "wifi/AddConnSSID")));
        }

        [Fact]
        public void ArgumentConnectsToThatSsidWithItsKey()
        {
            // Argument 2 selects the second SSID and the second key from the ini; the connection
            // line carries LabAP and secret99, and the driver file becomes 1.
            string o = Run("127.0.0.1", "2", "", "[SSID]\r\nnSSID1=A1\r\nnSSID2=LabAP\r\n[WEPkeys/PSKS]\r\nWepKey1=k1\r\nWepKey2=secret99\r\n", "wifi/AddConnSSID");
            Assert.Contains("正在连接到LabAP", o);
            Assert.Equal("1", Dev("wifi/driver"));
            Assert.Equal("LabAP,0,4,7,secret99\n", Dev("wifi/AddConnSSID"));
        }

        [Fact]
        public void NetworkInRangeConnectsWithItsKey()
        {
            string o = Run("127.0.0.1", "", "1\n", "[SSID]\r\nnSSID1=LabAP\r\n[WEPkeys/PSKS]\r\nWepKey1=secret99\r\n", nearby: "Other,-70\nLabAP,-56,secret99\n");
            Assert.Contains("linking...", o);
            Assert.DoesNotContain("failure", o);
            Assert.Equal("192.168.1.100\n127.0.0.1", Dev("wifi/ip"));
        }

        [Fact]
        public void MenuConnectsTheChosenNumber()
        {
            // Input 9 is outside the menu, so the tool asks again, and 3 then connects A3 with
            // WepKey3.
            string o = Run("127.0.0.1", "", "9\n3\n", "[SSID]\r\nnSSID1=A1\r\nnSSID2=A2\r\nnSSID3=A3\r\n[WEPkeys/PSKS]\r\nWepKey3=k3\r\n", "wifi/AddConnSSID");
            Assert.Contains("1.A1", o);
            Assert.Contains("3.A3", o);
            Assert.Contains("Number of errors,please input number:", o);
            Assert.Equal("A3,0,4,7,k3\n", Dev("wifi/AddConnSSID"));
        }

        [Fact]
        public void MissingIniIsWrittenWithDefaults()
        {
            // With no ini the menu lists AA three times and 4 exits; the ini is then written with
            // the default SSIDs and keys, and Popup ends as 1 although Run set it to 5.
            string o = Run("127.0.0.1", "", "4\n", null);
            Assert.Contains("1.AA\n2.AA\n3.AA\n4.exit", o.Replace("\r", ""));
            string ini = File.ReadAllText(Ini);
            foreach (string kv in new[] { "nSSID1=AA", "nSSID3=AA", "WepKey1=12341234", "WepKey2=22335566", "WepKey3=22336699" })
                Assert.Contains(kv, ini);
            Assert.Equal(1, Registry.GetValue(@"HKEY_LOCAL_MACHINE\Drivers\BuiltIn\Ethman\Popup", "Popup", null));
        }
    }
}
