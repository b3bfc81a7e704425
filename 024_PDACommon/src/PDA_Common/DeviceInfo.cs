/*
 * Reads the handheld's product type, default locale ID and flash type from the registry and maps
 * them to enums or a string. Device and language values are cached in static fields, with Unknown
 * as the "not read yet" marker, and the public properties read the registry only while that marker
 * is still set. A failed read always falls back to C5000 for the device. For the language a failed
 * read leaves the field unchanged. The flash type falls back to an empty string.
 */
using System;
using Microsoft.Win32;

namespace PDA_Common
{
    public class DeviceInfo
    {
        public enum DeviceType
        {
            C5000,
            C3000,
            C2000,
            C5050,
            Unknown
        }
        public enum LanguageType
        {
            CN02,
            DE01,
            EN01,
            FR01,
            IT01,
            JP01,
            KR01,
            NL01,
            PT01,
            RU01,
            SE01,
            CN01,
            SP01,
            Unknown
        }

        /// <summary>
        /// Lazy cache for CurrentDeviceType. GetDeviceType always replaces Unknown, so the registry
        /// is read only once.
        /// </summary>
        private static DeviceType pdaDeviceType = DeviceType.Unknown;

        public static DeviceType CurrentDeviceType
        {
            get
            {
                if (pdaDeviceType == DeviceType.Unknown)
                {
                    GetDeviceType();
                }
                return pdaDeviceType;
            }
        }

        /// <returns>pda type</returns>
        private static DeviceType GetDeviceType()
        {
            try
            {
                // If the value is missing, the "C5" default is used. Any exception, such as a
                // non-string value, is handled by the catch.
                string str = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\ControlPanel\\SystemVersion", "ProductType", "C5");

                // The comparison ignores case, so "c55" gives C5050. "C5" or any unlisted code
                // gives C5000.
                if (str.ToUpper() == "C3")
                    pdaDeviceType = DeviceType.C3000;
                else if (str.ToUpper() == "C2")
                    pdaDeviceType = DeviceType.C2000;
                else if (str.ToUpper() == "C55")
                    pdaDeviceType = DeviceType.C5050;
                else
                    pdaDeviceType = DeviceType.C5000;
            }
            catch
            {
                pdaDeviceType = DeviceType.C5000;
            }
            return pdaDeviceType;
        }

        /// <summary>
        /// Lazy cache for CurrentLanguaeType. An unlisted or unreadable ID leaves Unknown, so every
        /// later access reads the registry again.
        /// </summary>
        private static LanguageType languaeType = LanguageType.Unknown;

        public static LanguageType CurrentLanguaeType
        {
            get
            {
                if (languaeType == LanguageType.Unknown)
                {
                    GetLanguageType();
                }
                return languaeType;
            }
        }

        private static void GetLanguageType()
        {
            try
            {
                // A missing value gives 0, which maps to Unknown. A non-integer value throws, and
                // the catch then leaves the field as it was.
                int i = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\nls", "DefaultLCID", 0);
                // For example, 2052 gives CN01 and 3082 gives SP01.
                if (i == 1028) languaeType = LanguageType.CN02;
                else if (i == 1031) languaeType = LanguageType.DE01;
                else if (i == 1033) languaeType = LanguageType.EN01;
                else if (i == 1036) languaeType = LanguageType.FR01;
                else if (i == 1040) languaeType = LanguageType.IT01;
                else if (i == 1041) languaeType = LanguageType.JP01;
                else if (i == 1042) languaeType = LanguageType.KR01;
                else if (i == 1043) languaeType = LanguageType.NL01;
                else if (i == 1046) languaeType = LanguageType.PT01;
                else if (i == 1049) languaeType = LanguageType.RU01;
                else if (i == 1053) languaeType = LanguageType.SE01;
                else if (i == 2052) languaeType = LanguageType.CN01;
                else if (i == 3082) languaeType = LanguageType.SP01;
                else languaeType = LanguageType.Unknown;
            }
            catch { };
        }

        public static string GetFlashType()
        {
            string flashType;
            try
            {
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("ControlPanel\\SystemVersion");
                try
                {
                    // Throws if the key or the value is missing. The catch turns either case into an
                    // empty string.
                    flashType = registryKey.GetValue("SLCFlash").ToString();
                }
                finally
                {
                    registryKey.Close();
                }
            }
            catch (Exception)
            {
                flashType = string.Empty;
            }
            return flashType;
        }
    }
}
