/*
 * Picks a serializer from the first command-line argument and round-trips sample market-data
 * objects and two primitives through it. Each result is printed as JSON. It then shows a cloned
 * Bar through the IOhlcv interface and prints property-change events from two status objects. It
 * also builds a server status holding one subscribe channel.
 */
using System;
using System.Text;
using QMSData;
using QMSData.Convertor;
using QMSData.Enums;
using QMSData.Monitor;
using QMSData.Serilizer;
using StackExchange.Redis;
using Trady.Core.Infrastructure;

namespace QMSData.Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            EQMSDataType eDataType;
            try
            {
                // With no argument the format falls back to "JSON"; an unknown name throws, and
                // the message is printed before exiting with code 1.
                eDataType = QMSEnumParser.ToQMSDataType(args.Length > 0 ? args[0] : "JSON");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }
            ISerializer pSerializer;
            switch (eDataType)
            {
                case EQMSDataType.BINARY:
                    pSerializer = new BinarySerializer();
                    break;
                case EQMSDataType.PROTOBUF:
                    pSerializer = new ProtoBufSerializer();
                    break;
                // Covers JSON and any other enum value not matched above.
                default:
                    pSerializer = new JsonSerializer();
                    break;
            }
            // A separate JSON serializer turns every round-tripped object into readable text,
            // since binary and protobuf output is not printable as UTF-8.
            JsonSerializer pPrinter = new JsonSerializer();
            DateTime dtNow = new DateTime(2026, 12, 10, 9, 30, 0);
            Quote pQuote = new Quote { Symbol = "IF2612", Exchange = "CFFEX", BestBid = 3950.2m, BestAsk = 3950.4m, Bid = new decimal[] { 3950.2m }, Ask = new decimal[] { 3950.4m }, Last = 3950.2m, Time = dtNow };
            Bar pBar = new Bar { Symbol = "IF2612", Exchange = "CFFEX", Open = 3948m, High = 3952m, Low = 3947.6m, Close = 3950.2m, Volume = 1200m, Timestamp = dtNow };
            Transaction pTransaction = new Transaction { Symbol = "IF2612", Exchange = "CFFEX", Price = 3950.2m, Qty = 2m, Money = 7900.4m, Seqno = 1m, Time = dtNow };
            // Only index 0 of Bid and Ask is filled below.
            OrderBook pOrderBook = new OrderBook(2, 2) { Symbol = "IF2612", Exchange = "CFFEX", Last = 3950.2m, Time = dtNow };
            pOrderBook.Bid[0] = 3950.2m;
            pOrderBook.Ask[0] = 3950.4m;
            Console.WriteLine($"Data type: {eDataType}");
            // The boxed int and string check that primitive values survive the same path as the
            // data classes.
            foreach (object o in new object[] { pQuote, pBar, pTransaction, pOrderBook, 42, "hello" })
            {
                byte[] bytes = pSerializer.SerializeObject(o);
                // The runtime type name selects the target type, for example "Int32" for 42 and
                // "String" for "hello".
                object pBack = pSerializer.DeserializeObject(o.GetType().Name, bytes, 0, bytes.Length);
                // A failed round trip that yields null prints the word "null" instead of being
                // passed to the printer.
                string szBack = pBack == null ? "null" : Encoding.UTF8.GetString(pPrinter.SerializeObject(pBack));
                Console.WriteLine($"{o.GetType().Name}: {szBack}");
            }
            // Clone returns object, so it is cast to Bar before being viewed as IOhlcv.
            IOhlcv pOhlcv = (Bar)pBar.Clone();
            Console.WriteLine($"Bar clone as IOhlcv: DateTime {pOhlcv.DateTime:O}, Timestamp {pBar.Timestamp:O}, Close {pOhlcv.Close}");
            MDProviderStatus pProviderStatus = new MDProviderStatus { Provider = "CTP" };
            MDInstrumentStatus pInstrumentStatus = new MDInstrumentStatus { Symbol = "IF2612" };
            // Handlers are attached before the Status assignments below, so each assignment prints
            // one line.
            pProviderStatus.PropertyChanged += (s, e) => Console.WriteLine($"MDProviderStatus changed: {e.PropertyName}");
            pInstrumentStatus.PropertyChanged += (s, e) => Console.WriteLine($"MDInstrumentStatus changed: {e.PropertyName}");
            pProviderStatus.Status = EProviderStatus.RUNNING;
            pInstrumentStatus.Status = EInstrumentStatus.RUNNING;
            // The channel name is the enum member's name produced by ToString.
            MDServerStatus pServerStatus = new MDServerStatus { SubscribeChannels = new RedisChannel[] { RedisChannel.Literal(ERedisDB.PubQuote.ToString()) } };
            Console.WriteLine($"MDServerStatus channels: {string.Join(",", pServerStatus.SubscribeChannels)}");
            return 0;
        }
    }
}
