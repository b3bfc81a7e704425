/*
 * Identifies the device model and system language from registry values and caches each in a static
 * field. Each property reads the registry only while its cached value is Unknown. The model lookup
 * always resolves to a concrete model, falling back to C5000, so it runs at most once. The
 * language lookup leaves Unknown for unlisted locales or read failures, so on those devices every
 * access reads the registry again.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PDA_Common
{
    public class DeviceInfo
    {
        public enum PDADeviceType { C5000, C3000, C2000, C5050, Unknown };
        private static PDADeviceType pdaDeviceType = PDADeviceType.Unknown;

        public static PDADeviceType  CurrentPdaDeviceType
        {
            get
            {
                if (pdaDeviceType == PDADeviceType.Unknown)
                {
                    // The return value is ignored; the method stores its result in pdaDeviceType
                    // itself.
                    GetPDADeviceType();
                }
                return pdaDeviceType;
            }
        }

        private static PDADeviceType GetPDADeviceType()
        {
            try
            {
                string sHKEY_LOCAL_MACHINE = @"HKEY_LOCAL_MACHINE\ControlPanel\SystemVersion";

                // A missing value yields the default "C5", which matches no branch and maps to
                // C5000; ToUpper makes the comparisons ignore case.
                string sProductName = (string)Registry.GetValue(sHKEY_LOCAL_MACHINE, "ProductType", "C5");
                if (sProductName.ToUpper() == "C3")
                    pdaDeviceType = PDADeviceType.C3000;
                else if (sProductName.ToUpper() == "C2")
                    pdaDeviceType = PDADeviceType.C2000;
                else if (sProductName.ToUpper() == "C55")
                    pdaDeviceType = PDADeviceType.C5050;
                else
                    pdaDeviceType = PDADeviceType.C5000;
            }
            catch
            {
                // Any exception while reading or comparing, such as ToUpper on a null result, also
                // gives C5000.
                pdaDeviceType = PDADeviceType.C5000;
            }
            return pdaDeviceType;
        }

        public enum PDALanguageType { CN02, DE01, EN01, FR01, IT01, JP01, KR01, NL01, PT01, RU01, SE01, CN01, SP01, Unknown };
        /// <summary>
        /// Stays Unknown when the locale is unlisted, which makes LanguaeType retry the lookup on
        /// its next read.
        /// </summary>
        private static PDALanguageType languaeType = PDALanguageType.Unknown; 

        public static PDALanguageType LanguaeType
        {
            get
            {
                if (languaeType == PDALanguageType.Unknown)
                {
                    GetPDALanguageType();
                }
                return languaeType;
            }
        }

        /// <summary>
        /// Maps the DefaultLCID value under HKLM\nls to a PDALanguageType; for example, 1033 gives
        /// EN01 and 2052 gives CN01.
        /// </summary>
        private static void GetPDALanguageType()
        {
            try
            {
                string sHKEY_LOCAL_MACHINE = @"HKEY_LOCAL_MACHINE\nls";

                // Defaults to 0 when the value is absent; no branch matches 0, so the type becomes
                // Unknown.
                object nDefaultLCID = Registry.GetValue(sHKEY_LOCAL_MACHINE, "DefaultLCID", 0);

                // Unboxing throws if the stored value is not an int, and the catch below handles
                // it.
                int lctype = (int)nDefaultLCID;
                /*
                 3082	Spanish (Spain, Traditional Sort)
                 2052	Chinese (PRC)
                 1053	Swedish
                 1049	Russian
                 1046	Portuguese (Brazilian)
                 1043	Dutch (Netherlands)
                 1042	Korean
                 1041	Japanese
                 1040	Italian
                 1036	French (France)
                 1033	English (United States)
                 1031	German (Germany)
                 1028	Chinese (Taiwan)
                 */

                if (lctype == 1028)
                    languaeType = PDALanguageType.CN02;
                else if (lctype == 1031)
                    languaeType = PDALanguageType.DE01;
                else if (lctype == 1033)
                    languaeType = PDALanguageType.EN01;
                else if (lctype == 1036)
                    languaeType = PDALanguageType.FR01;
                else if (lctype == 1040)
                    languaeType = PDALanguageType.IT01;
                else if (lctype == 1041)
                    languaeType = PDALanguageType.JP01;
                else if (lctype == 1042)
                    languaeType = PDALanguageType.KR01;
                else if (lctype == 1043)
                    languaeType = PDALanguageType.NL01;
                else if (lctype == 1046)
                    languaeType = PDALanguageType.PT01;
                else if (lctype == 1049)
                    languaeType = PDALanguageType.RU01;
                else if (lctype == 1053)
                    languaeType = PDALanguageType.SE01;
                else if (lctype == 2052)
                    languaeType = PDALanguageType.CN01;
                else if (lctype == 3082)
                    languaeType = PDALanguageType.SP01;
                else
                    languaeType = PDALanguageType.Unknown;
            }
            catch
            {
                // Leaves languaeType unchanged, so the next LanguaeType read tries again.
                return;
            }

        }

    }
}
