/*
 * Loads and stores a cookie string in a ZhiTongCheModel kept in a file whose path
 * KeyHelper.GetCookiePath returns for the "ztcCookiePath" key. Saving writes the model, tagged
 * with the machine name, as UTF-8 JSON through BinarySerialize; loading passes the path and a
 * serializer to DESC.DeSerializeDES and returns the model's CookieStr. Both catch every exception,
 * so a failed load yields an empty string and a failed save is silent.
 */
using System;
using Common.HelperClass;

namespace Common
{
    public class ZTCHelper
    {
        /// <summary>
        /// 获取智投车cookies
        /// </summary>
        /// <returns></returns>
        public static string GetZTCCookieStr()
        {
            #region 从本地文件读取cookie
            try
            {
                string cookie = "";
                string fPath = KeyHelper.GetCookiePath("ztcCookiePath");
                BinarySerialize<ZhiTongCheModel> bs = new BinarySerialize<ZhiTongCheModel>();
                ZhiTongCheModel ztcModel = ralviTec.Tools.DESC.DeSerializeDES<ZhiTongCheModel>(fPath, bs);
                if (ztcModel != null)
                    cookie = ztcModel.CookieStr;

                return cookie;
            }
            catch
            {
            }
            #endregion

            return String.Empty;
        }

        /// <summary>
        /// 将cookie信息 写入本地文件保存
        /// </summary>
        /// <param name="cookie">智投车cookie信息</param>
        public static void SetZTCCookieStr(string cookie)
        {
            #region 保存cookie到本地文件
            try
            {
                string fPath = KeyHelper.GetCookiePath("ztcCookiePath");
                BinarySerialize<ZhiTongCheModel> bs = new BinarySerialize<ZhiTongCheModel>();
                ZhiTongCheModel obj = new ZhiTongCheModel { CookieStr = cookie };
                obj.hostname = System.Environment.MachineName;
                bs.Serialize(obj, fPath);
            }
            catch { }
            #endregion
        }
    }
}
