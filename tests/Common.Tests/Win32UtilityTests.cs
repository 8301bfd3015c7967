/*
 * Sets cue text on two TextBox controls and reads each back, so text that includes non-ASCII
 * characters must be kept for each control separately.
 */
using System.Windows.Forms;
using Xunit;

namespace Common.Tests
{
    public class Win32UtilityTests
    {
        [Fact]
        public void CueTextReadsBackPerTextBox()
        {
            using (TextBox name = new TextBox())
            using (TextBox password = new TextBox())
            {
                Win32Utility.SetCueText(name, "请输入用户名 user");
                Win32Utility.SetCueText(password, "password");

                Assert.Equal("请输入用户名 user", Win32Utility.GetCueText(name));
                Assert.Equal("password", Win32Utility.GetCueText(password));
            }
        }
    }
}
