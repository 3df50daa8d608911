/*
 * ISerializer over protobuf-net that logs most failures instead of throwing: serialization errors
 * and unknown or unreadable data all come back as null, so callers must check for null.
 * DeserializeObject chooses the target from dataType, the short type name such as "Quote" or
 * "Int32".
 */
using Common.Logger;
using ProtoBuf;
using System;
using System.IO;
using System.Linq;

namespace QMSData.Serilizer
{
    public class ProtoBufSerializer : ISerializer
    {
        /// <summary>
        /// One logger per serializer instance, under the name ProtobufSerializer.
        /// </summary>
        private readonly LoggerCenter m_pLogger = new LoggerCenter("ProtobufSerializer");
        public byte[] SerializeObject(object o)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    Serializer.Serialize(ms, o);
                    return ms.ToArray();
                }
                catch (Exception ex)
                {
                    // Logs the runtime type name and the message only; the stack trace is not
                    // kept.
                    m_pLogger.Error($"Protobuf serilaize exception: ({o.GetType().Name}){ex.Message}");
                    return null;
                }
            }
        }
        public object DeserializeObject(string dataType, byte[] bytes, int index, int count)
        {
            // The stream covers only count bytes from index; an out-of-range index or count throws
            // here, before the try, so that error reaches the caller.
            using (MemoryStream ms = new MemoryStream(bytes, index, count))
            {
                try
                {
                    // Names are exact and case-sensitive and must match the type written: an int
                    // serialized here is read back with "Int32".
                    switch (dataType)
                    {
                        case nameof(Quote):
                            return Serializer.Deserialize<Quote>(ms);
                        case nameof(Bar):
                            return Serializer.Deserialize<Bar>(ms);
                        case nameof(Transaction):
                            return Serializer.Deserialize<Transaction>(ms);
                        case nameof(OrderBook):
                            return Serializer.Deserialize<OrderBook>(ms);
                        case nameof(Boolean):
                            return Serializer.Deserialize<bool>(ms);
                        case nameof(Int16):
                            return Serializer.Deserialize<Int16>(ms);
                        case nameof(Int32):
                            return Serializer.Deserialize<int>(ms);
                        case nameof(Int64):
                            return Serializer.Deserialize<long>(ms);
                        case nameof(Decimal):
                            return Serializer.Deserialize<decimal>(ms);
                        case nameof(Single):
                            return Serializer.Deserialize<float>(ms);
                        case nameof(Double):
                            return Serializer.Deserialize<double>(ms);
                        case nameof(Byte):
                            return Serializer.Deserialize<byte>(ms);
                        case nameof(Char):
                            return Serializer.Deserialize<char>(ms);
                        case nameof(String):
                            return Serializer.Deserialize<string>(ms);
                        default:
                            {
                                // An unknown name is logged and yields null, the same result as
                                // corrupt data.
                                m_pLogger.Error($"Unknown deserialize type {dataType}");
                                return null;
                            }
                    }
                }
                catch (Exception ex)
                {
                    // Malformed or truncated input ends here; only the message is logged.
                    m_pLogger.Error($"Protobuf deserialize exception: {ex.Message}");
                    return null;
                }
            }
        }
    }
}
