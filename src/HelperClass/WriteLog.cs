/*
 * Logging and error-report entry points take a type flag and a message, or exception text and a
 * remark, and return without writing or sending anything. Private helpers build operating-system
 * description strings from ComputerInfo, and the nested ErrorInfo holds the three report fields.
 */
using System;
using System.Web;

namespace Common.HelperClass
{
    public class WriteLog
    {

        public static void WriteLogToLocal(string flg, string msg)
        {
        }

        #region 写v2日志
        /// <summary> 
        /// 写v2日志
        /// </summary>
        /// <param name="flg">日志类型</param> 
        /// <param name="msg">具体信息</param> 
        public static void WriteLogs(string flg, string msg)
        {

        }
        #endregion 写v2日志

        #region 上报错误信息

        /// <summary>
        /// 上报服务器
        /// </summary>
        /// <param name="ExMessage"></param>
        /// <param name="ExStackTrace"></param>
        /// <param name="Remark"></param>
        public static void ReportError(string ExMessage, string ExStackTrace, string Remark)
        {
        }
        /// <summary>
        /// 获取操作系统
        /// </summary>
        /// <returns></returns>
        private static string GetOSName()
        {
            return ComputerInfo.OSFriendlyName();
        }
        /// <summary>
        /// 操作系统类型
        /// </summary>
        /// <returns></returns>
        private static string GetOSType()
        {
            return ComputerInfo.GetOSArchitecture();
        }
        private static string GetSystemVersion()
        {
            // The trimmed caption gets a "Microsoft " prefix and the version is appended with no
            // separator, so caption " X " and version "Y" give "Microsoft XY".
            string operatingSystemName = "Microsoft " + ComputerInfo.GetCaption().Trim();
            string osVersion = ComputerInfo.GetVersion();
            return operatingSystemName + osVersion;
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        private sealed class ErrorInfo
        {
            /// <summary>
            /// Field names match ReportError's three parameters.
            /// </summary>
            public string ExMessage;
            public string ExStackTrace;
            public string Remark;

            public void Report()
            {
            }
        }
        #endregion

    }
}
