/*
 * Deep-copies an object by serializing it with BinaryFormatter into a MemoryStream and
 * deserializing it back, so the copy shares no references with the source. A non-serializable T
 * throws ArgumentException, even for a null source. A null source otherwise gives default(T).
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using Analog.StringObfusactor;

namespace A2B.Utility
{
    /// <summary>
    /// This Class is used to duplicate the objects
    /// </summary>
    public static class DeepCopier
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Duplicate<T>(T src)
        {
            var f = new BinaryFormatter();
            Stream ms = new MemoryStream();
            // serialize
            if (!typeof (T).IsSerializable)
            {
                throw new ArgumentException((string)(object)ClearString.Clear(309270), (string)(object)ClearString.Clear(309306));
            }
            if (ReferenceEquals(src, null))
            {
                return default(T);
            }
            try
            {
                f.Serialize(ms, src);
                // The stream must be rewound to 0 so Deserialize reads the data just written.
                ms.Seek(0, SeekOrigin.Begin);
                return (T)f.Deserialize(ms);
            }
            catch
            {
                var copiedVar = default(T);
                return copiedVar;
            }
        }
    }
}
