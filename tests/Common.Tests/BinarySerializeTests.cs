/*
 * Tests BinarySerialize<ZhiTongCheModel> and the MD5 helpers against files in a temporary folder.
 * xUnit builds a new instance of the class for each fact, so the constructor makes a folder for
 * that fact and Dispose deletes it with everything in it. The round-trip fact reads a JSON login
 * response, writes the result through Serialize and reads the stored copy back. The hash fact
 * checks that Utils and BinarySerialize give the same digest, also while another read-only handle
 * is open.
 */
using System;
using System.IO;
using Common.HelperClass;
using Xunit;

namespace Common.Tests
{
    public class BinarySerializeTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format, 32 hex digits without dashes, gives each instance its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public BinarySerializeTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LoginModelIsStoredAndReadBack()
        {
            string response = Path.Combine(folder, "response.json");
            string stored = Path.Combine(folder, "stored.json");
            File.WriteAllText(response, "{\"Code\":200,\"msg\":\"ok\",\"result\":{\"nickname\":\"小店\",\"token\":\"t1\"}}");
            BinarySerialize<ZhiTongCheModel> bs = new BinarySerialize<ZhiTongCheModel>();

            // The response spells the key Code while the model member is code, so the asserts
            // below need the reader to match those two names.
            bs.Serialize(bs.DeSerialize(response), stored);
            ZhiTongCheModel model = bs.DeSerialize(stored);

            Assert.Equal(200, model.code);
            Assert.Equal("ok", model.msg);
            Assert.Equal("小店", model.result.nickname);
            Assert.Equal("t1", model.result.token);
            // operid is absent from the JSON, so it must stay null.
            Assert.Null(model.result.operid);
            // A file that does not exist reads back as null rather than throwing.
            Assert.Null(bs.DeSerialize(Path.Combine(folder, "missing.json")));
        }

        [Fact]
        public void Md5OfAFile()
        {
            string file = Path.Combine(folder, "abc.txt");
            File.WriteAllText(file, "abc");

            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Utils.GetMD5HashFromFile(file));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", BinarySerialize<ZhiTongCheModel>.GetMD5HashFromFile(file));
            // Another reader that shares the file for reading only.
            using (File.OpenRead(file))
            {
                // File.OpenRead shares the file for reading only, so each helper must also open it
                // for reading only to get this digest.
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Utils.GetMD5HashFromFile(file));
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", BinarySerialize<ZhiTongCheModel>.GetMD5HashFromFile(file));
            }
        }
    }
}
