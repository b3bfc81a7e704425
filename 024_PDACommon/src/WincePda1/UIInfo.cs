/*
 * Sets a public two-way UI language flag from the registry's default locale ID, and callers must
 * call GetLanguageType before reading it.
 */
using Microsoft.Win32;

namespace WincePda1
{
    public class UIInfo
    {
        public enum LanguageType
        {
            CN,
            EN,
            Unknown
        }

        /// <summary>
        /// Stays Unknown until GetLanguageType succeeds.
        /// </summary>
        public static LanguageType languaeType = LanguageType.Unknown;

        public static void GetLanguageType()
        {
            try
            {
                int i = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\nls", "DefaultLCID", 0);
                // Only 2052 gives CN. Any other ID, including the missing-value default 0, gives
                // EN.
                if (i == 2052) languaeType = LanguageType.CN;
                else
                    languaeType = LanguageType.EN;
            }
            catch { };
        }
    }
}
