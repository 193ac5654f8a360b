// Replacement of the maker's utility library (language): reads the host's UI language from the
// registry and switches this thread's UI culture to it.
using System.Globalization;
using System.Threading;

namespace EwCsUtility
{
    public static class EwLanguageUtil
    {
        private const string mStrLanguageKey = @"Software\FenvoLin";

        /// <summary>
        /// Short language code the host stores (such as "fr"); "" when none is set.
        /// </summary>
        public static string GetSweLanguageFromRegistry()
        {
            return EwUtilsRegistry.getValueHKCU_HKLM(mStrLanguageKey, mStrLanguageKey, "Language");
        }

        /// <summary>
        /// An empty or unknown code keeps the user's default language.
        /// </summary>
        public static void switchUiLanguageFromShortLngCode(string strShortLngCode)
        {
            if (string.IsNullOrEmpty(strShortLngCode)) return;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(strShortLngCode);
            }
            catch (CultureNotFoundException) { }
        }
    }
}
