// Stand-in for DESC of the outside ralviTec.Tools library, which no registry serves. It only
// reads back what ZTCHelper.SetZTCCookieStr writes, BinarySerialize's plain JSON, by handing on
// to BinarySerialize.DeSerialize.
using Common.HelperClass;

namespace ralviTec.Tools
{
    public class DESC
    {
        public static T DeSerializeDES<T>(string filePath, BinarySerialize<T> bs)
        {
            return bs.DeSerialize(filePath);
        }
    }
}
