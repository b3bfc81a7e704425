/*
 * Checks DeviceInfo's model and language detection from simulated registry values, and that
 * SoundFile plays its shipped wave files through the device's sound log. Uncache rewrites a
 * private static field so the language check can be repeated after the registry changes.
 */
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using PDA_Common;
using Xunit;

namespace Tests
{
    public class PdaCommonTests
    {
        /// <summary>
        /// Overwrites a private static field of DeviceInfo by reflection; the tests reset the
        /// language field to Unknown after changing DefaultLCID and before reading
        /// CurrentLanguaeType.
        /// </summary>
        static void Uncache(string field, object unknown)
        {
            typeof(DeviceInfo).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, unknown);
        }

        [Fact]
        public void DeviceInfoReadsModelAndLanguageFromTheRegistry()
        {
            Ui.Device();
            Ui.Model("C55");
            // LCID 0x0804 must map to Chinese and 0x0409 to EN01, and model C55 with no CPU name
            // must map to C5050.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 0x0804);
            Uncache("languaeType", DeviceInfo.LanguageType.Unknown);
            Assert.Equal(DeviceInfo.DeviceType.C5050, DeviceInfo.CurrentDeviceType);
            Assert.Equal(DeviceInfo.LanguageType.Chinese, DeviceInfo.CurrentLanguaeType);

            // With CpuName IMX515 the model C5 is expected as C5000_3G; CpuName is emptied at the
            // end so later tests see no CPU name.
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "CpuName", "IMX515");
            Ui.Model("C5");
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\nls", "DefaultLCID", 0x0409);
            Uncache("languaeType", DeviceInfo.LanguageType.Unknown);
            Assert.Equal(DeviceInfo.DeviceType.C5000_3G, DeviceInfo.CurrentDeviceType);
            Assert.Equal(DeviceInfo.LanguageType.EN01, DeviceInfo.CurrentLanguaeType);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion", "CpuName", "");
        }

        [Fact]
        public void SoundPlaysItsShippedFileThroughCoredll()
        {
            string dev = Ui.Device();
            // Fail and ScanSuccess must each return true and log beep1.wav and Barcodebeep.wav in
            // call order.
            Assert.True(SoundFile.PlaySound(SoundFile.SoundType.Fail));
            Assert.True(SoundFile.PlaySound(SoundFile.SoundType.ScanSuccess));
            string[] played = File.ReadAllLines(Path.Combine(dev, "sounds"));
            Assert.EndsWith("beep1.wav", played[0]);
            Assert.EndsWith("Barcodebeep.wav", played[1]);
        }
    }
}
