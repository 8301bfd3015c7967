using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace Common.HelperClass
{
    /// <summary>
    /// 对象序列化到文件
    /// </summary>
    public class BinarySerialize<T>
    {
        private string filePath;

        /// <summary>
        /// 序列化对象到文件
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="strFilePath"></param>
        public void Serialize(T obj, string strFilePath)
        {
            // Stores obj as Json.NET text. Encoding.UTF8 writes a BOM, and the existing file is
            // replaced whole.
            filePath = strFilePath;
            File.WriteAllText(strFilePath, JsonConvert.SerializeObject(obj), Encoding.UTF8);
        }

        /// <summary>
        /// 从文件反序列化对象
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public T DeSerialize(string filePath)
        {
            this.filePath = filePath;
            // A missing file gives default(T), which is null for a class. Malformed JSON throws
            // from Json.NET.
            if (!File.Exists(filePath))
                return default(T);

            return JsonConvert.DeserializeObject<T>(File.ReadAllText(filePath, Encoding.UTF8));
        }

        /// <summary>
        /// 获取文件md5
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string GetMD5HashFromFile(string fileName)
        {
            // Opens for reading only, so a read-only file, or one another reader holds, can be hashed.
            FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }

            return sb.ToString();
        }
    }
}
