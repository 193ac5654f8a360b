// Replacement of the maker's utility library (registry part): reads and writes string values, and
// finds the host API this process uses and the host executable that goes with it.
using System.IO;
using Microsoft.Win32;

namespace EwCsUtility
{
    public static class EwUtilsRegistry
    {
        public static void setValue(RegistryKey rootKey, string strKeyName, string strValueName, string strValueData)
        {
            using (RegistryKey key = rootKey.CreateSubKey(strKeyName))
                key.SetValue(strValueName, strValueData);
        }

        /// <summary>
        /// First value found under the key, then under the old key; in each, CurrentUser before
        /// LocalMachine. "" when none holds it.
        /// </summary>
        public static string getValueHKCU_HKLM(string strKeyName, string strKeyNameOld, string strValueName)
        {
            foreach (string strKey in new[] { strKeyName, strKeyNameOld })
                foreach (RegistryKey rootKey in new[] { Registry.CurrentUser, Registry.LocalMachine })
                    using (RegistryKey key = rootKey.OpenSubKey(strKey))
                    {
                        object value = key?.GetValue(strValueName);
                        if (value != null) return value.ToString();
                    }
            return "";
        }

        /// <summary>
        /// File of the host API loaded by this process.
        /// </summary>
        public static string _findFenvoLinPath()
        {
            return typeof(FenvoLin.EwAPIX).Assembly.Location;
        }

        /// <summary>
        /// Host executable beside that API; "" when there is none.
        /// </summary>
        public static string findExeFromApi()
        {
            string strExe = Path.Combine(Path.GetDirectoryName(_findFenvoLinPath()), "FenvoLin.Host.exe");
            return File.Exists(strExe) ? strExe : "";
        }
    }
}
