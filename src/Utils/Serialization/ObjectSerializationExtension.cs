using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Utils.Serialization
{
    /// <summary>
    /// Extensions to serialize an object to a byte array and back.
    /// 
    /// Usage:
    /// Serialize an object
    /// var bytes = someObj.SerializeToByteArray();
    /// 
    /// Deserialize an object
    /// var someObj = bytes.Deserialize&lt;SomeType&gt;();
    /// 
    /// </summary>
    public static class ObjectSerializationExtension
    {
        /// <summary>
        /// Null in gives null out. obj and everything it references must be Serializable, or
        /// BinaryFormatter throws.
        /// </summary>
        public static byte[] SerializeToByteArray(this object obj)
        {
            if (obj == null)
                return null;
            BinaryFormatter bf = new BinaryFormatter();
            using (var ms = new MemoryStream())
            {
                bf.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static T Deserialize<T>(this byte[] byteArray) where T : class
        {
            if (byteArray == null)
                return null;
            // Copies the bytes into a stream and rewinds it before reading. Null in gives null
            // out. The cast throws InvalidCastException if the data holds another type.
            using (var memStream = new MemoryStream())
            {
                var binForm = new BinaryFormatter();
                memStream.Write(byteArray, 0, byteArray.Length);
                memStream.Seek(0, SeekOrigin.Begin);
                var obj = (T)binForm.Deserialize(memStream);
                return obj;
            }
        }
    }
}
