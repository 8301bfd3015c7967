/*
 * Checks Utils.GetCookies, CleanCookies and ClearIECookie against WinINet's in-process cookie
 * store and against the cache folder named in the registry. Each fact seeds cookies through
 * InternetSetCookieEx under its own host name, so no fact reads another fact's cookies. The last
 * fact points the current user's CachePath value at a temporary folder, then removes the key and
 * the folder in finally.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Common.HelperClass;
using Microsoft.Win32;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// WinINet's cookie jar is one per process, so these stay in one class and run one at a time.
    /// </summary>
    public class CookieCleaningTests
    {
        // Plays the browser that sets the cookies.
        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        static extern int InternetSetCookieEx(string url, string name, string data, int flags, IntPtr reserved);

        [Fact]
        public void GetCookiesReturnsTheUrlsCookies()
        {
            InternetSetCookieEx("http://get.example.com/", "sid", "42", 0, IntPtr.Zero);
            InternetSetCookieEx("http://get.example.com/login", "nick", "中文", 0, IntPtr.Zero);

            // Both cookies come back joined by "; " in the order they were set, with the non-ASCII
            // value unchanged.
            Assert.Equal("sid=42; nick=中文", Utils.GetCookies("http://get.example.com/a?b=1"));
            // A host with no cookies gives an empty string, not null.
            Assert.Equal("", Utils.GetCookies("http://none.example.com/"));
        }

        [Fact]
        public void CleanCookiesEmptiesOnlyThatUrl()
        {
            InternetSetCookieEx("http://clean.example.com/", "a", "1", 0, IntPtr.Zero);
            // The 1500-character value checks that a long cookie is emptied as well.
            InternetSetCookieEx("http://clean.example.com/", "b", new string('x', 1500), 0, IntPtr.Zero);
            InternetSetCookieEx("http://other.example.com/", "c", "3", 0, IntPtr.Zero);

            // CleanCookies returns true here because the URL had cookies to clean.
            Assert.True(Utils.CleanCookies("http://clean.example.com/", 0));

            // Cleaning keeps each cookie name with an empty value, and the other host's cookie is
            // left as it was.
            Assert.Equal("a=; b=", Utils.GetCookies("http://clean.example.com/"));
            Assert.Equal("c=3", Utils.GetCookies("http://other.example.com/"));
        }

        [Fact]
        public void CleanCookiesTellsWhetherAboutBlankHasCookies()
        {
            // The overload without arguments works on about:blank and returns false while that URL
            // has no cookies.
            Assert.False(Utils.CleanCookies());

            InternetSetCookieEx("about:blank", "a", "1", 0, IntPtr.Zero);

            Assert.True(Utils.CleanCookies());
        }

        [Fact]
        public void ClearIECookieDeletesOnlyTheSitesCacheFiles()
        {
            // ClearIECookie finds the folder to clean through the CachePath value under this key.
            const string subKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings\5.0\Cache\Content";
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Of these three files, only keep.txt must survive: the other two have the names
            // ClearIECookie deletes.
            foreach (string name in new[] { "www.dim.com.cn[1].htm", "user@cookie.txt", "keep.txt" })
                File.WriteAllText(Path.Combine(folder, name), "x");
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(subKey))
                key.SetValue("CachePath", folder);
            try
            {
                Utils.ClearIECookie();

                Assert.Equal(new[] { Path.Combine(folder, "keep.txt") }, Directory.GetFiles(folder));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(subKey);
                Directory.Delete(folder, true);
            }
        }
    }
}
