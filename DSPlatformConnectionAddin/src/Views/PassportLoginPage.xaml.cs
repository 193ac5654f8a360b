/*
 * Shows a login window whose embedded browser opens the given URL. The window closes itself when
 * the browser is about to go to an address for which WinINet holds a cookie whose name contains
 * "castgc", in any letter case. The cookies for that address, HttpOnly ones included, are then
 * copied into Cookies for the caller to read after the window closes. If the user closes the
 * window first, Cookies stays null.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Net;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace DSPlatformConnectionAddin.Views
{
    /// <summary>
    /// Interaction logic for PassportLoginPage.xaml
    /// </summary>
    public partial class PassportLoginPage : Window
    {
        /// <summary>
        /// WinINet flag that makes InternetGetCookieEx also return HttpOnly cookies.
        /// </summary>
        private const int InternetCookieHttponly = 0x00002000;

        [DllImport("wininet.dll", SetLastError = true)]
        public static extern bool InternetGetCookieEx(string url, string cookieName, StringBuilder cookieData, ref int size, int dwFlags, IntPtr lpReserved);

        public PassportLoginPage(string passportLoginUrl)
        {
            InitializeComponent();
            browser.Navigate(new Uri(passportLoginUrl));
            browser.Navigating += Browser_Navigating;
            browser.Navigated += Browser_Navigated;
        }

        private void Browser_Navigated(object sender, NavigationEventArgs e)
        {
            HideScriptErrors();
        }

        private void Browser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // The check runs before the next page loads, so the window closes as soon as
            // navigation to the ticketed address starts.
            if (CheckCasTokenPresent(e.Uri))
            {
                Cookies = GetUriCookieContainer(e.Uri);
                Close();
            }
        }

        private bool CheckCasTokenPresent(Uri uri)
        {
            var cookieContainer = GetUriCookieContainer(uri);
            if (cookieContainer == null) return false;
            foreach (Cookie cookie in cookieContainer.GetCookies(uri))
            {
                if (cookie.Name.ToLower().Contains("castgc"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Hides a page's script error messages, if any, without
        /// suppressing the page's scripts.
        /// </summary>
        void HideScriptErrors()
        {
            // Reaches the browser's underlying ActiveX object through a private WPF field; if the
            // field or object is absent, script errors are left showing.
            var fiComWebBrowser = typeof(WebBrowser).GetField("_axIWebBrowser2", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fiComWebBrowser == null) return;
            var objComWebBrowser = fiComWebBrowser.GetValue(browser);
            if (objComWebBrowser == null) return;
            objComWebBrowser.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null, objComWebBrowser, new object[] { true });
        }

        public CookieContainer Cookies { get; private set; }

        private static CookieContainer GetUriCookieContainer(Uri uri)
        {
            CookieContainer cookies = null;
            // Determine the size of the cookie
            int datasize = 128 * 1024; // Allocate 128k
            var cookieData = new StringBuilder(datasize);
            // On a failed call with a too-small buffer, WinINet writes the required size back into
            // datasize, and the retry below uses a buffer of that size.
            if (!InternetGetCookieEx(uri.ToString(), null, cookieData, ref datasize, InternetCookieHttponly, IntPtr.Zero))
            {
                if (datasize < 0) return null;
                cookieData = new StringBuilder(datasize);
                if (!InternetGetCookieEx(uri.ToString(), null, cookieData, ref datasize, InternetCookieHttponly, IntPtr.Zero)) return null;
            }

            if (cookieData.Length > 0)
            {
                cookies = new CookieContainer();
                // WinINet returns "a=1; b=2", but SetCookies expects commas, so that becomes "a=1,
                // b=2".
                cookies.SetCookies(uri, cookieData.ToString().Replace(';', ','));
            }

            // Null when both WinINet calls fail or no cookie text is returned.
            return cookies;
        }
    }
}
