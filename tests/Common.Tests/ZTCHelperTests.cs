/*
 * Runs the cookie save and read helpers against a private application-data folder. It expects an
 * empty read before any write, a second write that replaces the first, and a stored JSON file that
 * records the machine name.
 */
using System;
using System.IO;
using Common.HelperClass;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Common.Tests
{
    public class ZTCHelperTests
    {
        [Fact]
        public void CookieIsSavedReadBackAndReplaced()
        {
            // Under Mono the application-data folder is XDG_CONFIG_HOME: point it at a folder
            // that does not exist yet, so the user's own file is left alone.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            try
            {
                // With no file saved yet, the read gives an empty string, not null.
                Assert.Equal("", ZTCHelper.GetZTCCookieStr());

                ZTCHelper.SetZTCCookieStr("a=1; b=2");
                Assert.Equal("a=1; b=2", ZTCHelper.GetZTCCookieStr());
                ZTCHelper.SetZTCCookieStr("c=3");
                Assert.Equal("c=3", ZTCHelper.GetZTCCookieStr());

                // Reads the file at the path KeyHelper builds from the key "ztcCookiePath" inside
                // the redirected folder.
                JObject stored = JObject.Parse(File.ReadAllText(KeyHelper.GetCookiePath("ztcCookiePath")));
                Assert.Equal(Environment.MachineName, (string)stored["hostname"]);
            }
            finally
            {
                // Setting the variable to null removes it when it was not set before.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }
    }
}
