/*
 * ISerializer over Newtonsoft.Json with UTF-8 text; DeserializeObject chooses the target from
 * dataType, the short type name such as "Quote" or "Int32", and returns null for any other name.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using QMSData;
using QMSData.Serilizer;
namespace QMSData.Serilizer
{
    public class JsonSerializer:ISerializer
    {
        private JsonSerializerSettings m_pJsonSerializeSettings;
        public JsonSerializer()
        {
            m_pJsonSerializeSettings = new JsonSerializerSettings();
            // Members holding default values, such as 0 or null, are still written.
            m_pJsonSerializeSettings.DefaultValueHandling = DefaultValueHandling.Include;
        }
        public byte[] SerializeObject(object o)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(o, Formatting.None, m_pJsonSerializeSettings));
        }
        public object DeserializeObject(string dataType, byte[] bytes, int index, int count)
        {
            string szDatas = Encoding.UTF8.GetString(bytes, index, count);
            // Matching is exact and case-sensitive: "int" or "quote" fall to the default branch.
            switch (dataType)
            {
                case nameof(Quote):
                    return JsonConvert.DeserializeObject<Quote>(szDatas);
                case nameof(Bar):
                    return JsonConvert.DeserializeObject<Bar>(szDatas);
                case nameof(Transaction):
                    return JsonConvert.DeserializeObject<Transaction>(szDatas);
                case nameof(OrderBook):
                    return JsonConvert.DeserializeObject<OrderBook>(szDatas);
                case nameof(Boolean):
                    // Numbers and booleans are parsed from the raw JSON text: 42 serializes as 42
                    // and int.Parse reads it back; a parse failure throws FormatException here
                    // rather than returning null.
                    return bool.Parse(szDatas);
                case nameof(Int16):
                    return Int16.Parse(szDatas);
                case nameof(Int32):
                    return int.Parse(szDatas);
                case nameof(Int64):
                    return long.Parse(szDatas);
                case nameof(Decimal):
                    return decimal.Parse(szDatas);
                case nameof(Single):
                    return float.Parse(szDatas);
                case nameof(Double):
                    return double.Parse(szDatas);
                case nameof(Byte):
                    return byte.Parse(szDatas);
                case nameof(Char):
                    // Chars and strings go back through JSON because they are stored quoted; JSON
                    // reading strips the quotes and escapes.
                    return JsonConvert.DeserializeObject<char>(szDatas);
                case nameof(String):
                    return JsonConvert.DeserializeObject<string>(szDatas);
                default:
                    return null;
            }
        }
    }
}
