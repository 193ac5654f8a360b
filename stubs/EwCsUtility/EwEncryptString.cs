// Replacement of the maker's utility library (string protection): protects text for the current
// user and returns it as base64.
using System;
using System.Security.Cryptography;
using System.Text;

namespace EwCsUtility
{
    public static class EwEncryptString
    {
        public static string encrypt(string strClear)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(strClear), null, DataProtectionScope.CurrentUser));
        }

        public static string decrypt(string strEncrypted)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(strEncrypted), null, DataProtectionScope.CurrentUser));
        }
    }
}
