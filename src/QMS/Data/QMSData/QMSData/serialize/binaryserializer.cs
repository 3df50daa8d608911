/*
 * ISerializer over BinaryFormatter: objects of [Serializable] types become bytes, and reading back
 * from a byte slice accepts only the types KnownTypesBinder lists.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using QMSData.Serilizer;
namespace QMSData.Serilizer
{
    public class BinarySerializer:ISerializer
    {
        public byte[] SerializeObject(object o)
        {
            // o must be non-null; a type not marked [Serializable] yields null instead of an
            // exception.
            if (!o.GetType().IsSerializable)
            {
                return null;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, o);
                return ms.ToArray();
            }
        }
        public object DeserializeObject(string dataType, byte[] bytes, int index, int count)
        {
            // Only the count bytes starting at index are read.
            using (MemoryStream ms = new MemoryStream(bytes, index, count))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // Every type named in the stream, member types included, goes through BindToType,
                // so reading a Quote also needs decimal[] and DateTime on the list.
                formatter.Binder = new KnownTypesBinder();
                return formatter.Deserialize(ms);
            }
        }
        private sealed class KnownTypesBinder : SerializationBinder
        {
            private static readonly Type[] s_AllowedTypes = new Type[]
            {
                typeof(Quote), typeof(Bar), typeof(Transaction), typeof(OrderBook),
                typeof(bool), typeof(short), typeof(int), typeof(long), typeof(decimal),
                typeof(float), typeof(double), typeof(byte), typeof(char), typeof(string),
                typeof(DateTime), typeof(DateTimeOffset), typeof(decimal[])
            };
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Matches on full type name only and ignores assemblyName; anything unlisted
                // throws SerializationException, which propagates to the caller.
                foreach (Type type in s_AllowedTypes)
                {
                    if (type.FullName == typeName)
                    {
                        return type;
                    }
                }
                throw new SerializationException("Type not allowed: " + typeName);
            }
        }
    }
}
