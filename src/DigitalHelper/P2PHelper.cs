/*
 * Turns an object into binary-formatter bytes, which are what gets stored as a card blob.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Solredex.CC.DigitalHelper
{
    /// <summary>
    /// 对象与字节数据之间的转换
    /// </summary>
    public static class P2PHelper
    {
        /// <summary>
        /// 用 BinaryFormatter 把对象序列化为字节数组
        /// </summary>
        public static byte[] GetBinaryFormatData(object data)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The object's type must be marked [Serializable], as the card models are, or
                // Serialize throws.
                new BinaryFormatter().Serialize(stream, data);
                return stream.ToArray();
            }
        }
    }
}
