using System;
using System.IO;

namespace Common.HelperClass
{
    /// <summary>
    /// 本地保存文件的路径
    /// </summary>
    public class KeyHelper
    {
        /// <summary>
        /// 获取保存cookie的文件路径
        /// </summary>
        /// <param name="key">cookie名，也是文件名</param>
        /// <returns></returns>
        public static string GetCookiePath(string key)
        {
            // The file is named after the key, in the user's application-data folder, which is
            // created when it is missing.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, key);
        }
    }
}
