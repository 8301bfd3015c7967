using System;

namespace Common.HelperClass
{
    /// <summary>
    /// 操作系统信息
    /// </summary>
    public class ComputerInfo
    {
        /// <summary>
        /// 操作系统名称
        /// </summary>
        /// <returns></returns>
        public static string OSFriendlyName()
        {
            return Environment.OSVersion.VersionString;
        }

        /// <summary>
        /// 操作系统位数
        /// </summary>
        /// <returns>"64-bit" 或 "32-bit"</returns>
        public static string GetOSArchitecture()
        {
            return Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit";
        }

        /// <summary>
        /// 操作系统标题
        /// </summary>
        /// <returns></returns>
        public static string GetCaption()
        {
            return Environment.OSVersion.Platform.ToString();
        }

        /// <summary>
        /// 操作系统版本号
        /// </summary>
        /// <returns></returns>
        public static string GetVersion()
        {
            return Environment.OSVersion.Version.ToString();
        }
    }
}
