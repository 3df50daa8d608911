/*
 * Runs one shared set of round-trip checks against the JSON, binary and protobuf serializers. Each
 * serializer also gets a test of its own edge case. JSON must honour an offset and length into a
 * larger buffer. Binary returns null for MDLog and refuses to deserialize a Version. Protobuf logs
 * its failures to standard error and returns null.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using QMSData.Monitor;
using QMSData.Serilizer;
using Xunit;

namespace QMSData.Tests
{
    public class SerializerTests
    {
        /// <summary>
        /// A fixed time lets the time fields be compared exactly after a round trip.
        /// </summary>
        private static readonly DateTime s_dtTime = new DateTime(2026, 12, 10, 9, 30, 0);
        /// <summary>
        /// The dataType string is the type name the serializer uses to choose what to build from
        /// the bytes.
        /// </summary>
        private static object RoundTrip(ISerializer pSerializer, object o, string dataType)
        {
            byte[] bytes = pSerializer.SerializeObject(o);
            return pSerializer.DeserializeObject(dataType, bytes, 0, bytes.Length);
        }
        private static void AssertRoundTrips(ISerializer pSerializer)
        {
            // Two Bid entries check that array contents and their order survive, not just scalar
            // fields.
            Quote pQuote = (Quote)RoundTrip(pSerializer, new Quote { Symbol = "IF2612", BestBid = 3950.2m, Bid = new decimal[] { 3950.2m, 3950m }, Time = s_dtTime }, "Quote");
            Assert.Equal("IF2612", pQuote.Symbol);
            Assert.Equal(3950.2m, pQuote.BestBid);
            Assert.Equal(new decimal[] { 3950.2m, 3950m }, pQuote.Bid);
            Assert.Equal(s_dtTime, pQuote.Time);
            Bar pBar = (Bar)RoundTrip(pSerializer, new Bar { Symbol = "IF2612", Close = 3950.2m, Timestamp = s_dtTime }, "Bar");
            Assert.Equal(3950.2m, pBar.Close);
            Assert.Equal(s_dtTime, pBar.Timestamp);
            Transaction pTransaction = (Transaction)RoundTrip(pSerializer, new Transaction { Symbol = "IF2612", Price = 3950.2m, Qty = 2m }, "Transaction");
            Assert.Equal(3950.2m, pTransaction.Price);
            Assert.Equal(2m, pTransaction.Qty);
            // Values are spread over both sides and both indexes, with AskQty[0] left unset. The
            // element-wise comparisons then catch shifted or dropped entries.
            OrderBook pOrderBook = new OrderBook(2, 2) { Symbol = "IF2612", Last = 3950.2m };
            pOrderBook.Bid[0] = 3950.2m;
            pOrderBook.BidQty[0] = 3m;
            pOrderBook.Ask[0] = 3950.4m;
            pOrderBook.AskQty[1] = 5m;
            OrderBook pBack = (OrderBook)RoundTrip(pSerializer, pOrderBook, "OrderBook");
            Assert.Equal(3950.2m, pBack.Last);
            Assert.Equal(pOrderBook.Bid, pBack.Bid);
            Assert.Equal(pOrderBook.BidQty, pBack.BidQty);
            Assert.Equal(pOrderBook.Ask, pBack.Ask);
            Assert.Equal(pOrderBook.AskQty, pBack.AskQty);
            // The primitives are keyed by their runtime type names and compared boxed, so the
            // returned object must have the same type as well as the same value.
            Assert.Equal(true, RoundTrip(pSerializer, true, "Boolean"));
            Assert.Equal(42, RoundTrip(pSerializer, 42, "Int32"));
            Assert.Equal(3950.2m, RoundTrip(pSerializer, 3950.2m, "Decimal"));
            Assert.Equal(1.5d, RoundTrip(pSerializer, 1.5d, "Double"));
            Assert.Equal('c', RoundTrip(pSerializer, 'c', "Char"));
            Assert.Equal("hello", RoundTrip(pSerializer, "hello", "String"));
        }
        [Fact]
        public void JsonSerializerRoundTripsDataObjects()
        {
            JsonSerializer pSerializer = new JsonSerializer();
            AssertRoundTrips(pSerializer);
            byte[] bytes = pSerializer.SerializeObject(new Quote { Symbol = "IF2612" });
            // The buffer holds a 4-byte "HDR:" prefix, then the payload at offset 4, then 4 spare
            // bytes. Deserialization must read exactly bytes.Length from offset 4, or the prefix
            // or trailing zeros would corrupt the JSON.
            byte[] buffer = new byte[bytes.Length + 8];
            Encoding.UTF8.GetBytes("HDR:").CopyTo(buffer, 0);
            bytes.CopyTo(buffer, 4);
            Assert.Equal("IF2612", ((Quote)pSerializer.DeserializeObject("Quote", buffer, 4, bytes.Length)).Symbol);
        }
        [Fact]
        public void BinarySerializerRoundTripsDataObjectsAndRefusesOtherTypes()
        {
            BinarySerializer pSerializer = new BinarySerializer();
            AssertRoundTrips(pSerializer);
            // MDLog is not accepted by the binary serializer, which signals this by returning null
            // rather than throwing.
            Assert.Null(pSerializer.SerializeObject(new MDLog()));
            // Version serializes without error; only the deserialize step rejects it with a
            // SerializationException.
            byte[] bytes = pSerializer.SerializeObject(new Version(1, 2));
            SerializationException ex = Assert.Throws<SerializationException>(() => pSerializer.DeserializeObject("Version", bytes, 0, bytes.Length));
            Assert.StartsWith("Type not allowed", ex.Message);
        }
        [Fact]
        public void ProtoBufSerializerRoundTripsDataObjectsAndLogsFailures()
        {
            ProtoBufSerializer pSerializer = new ProtoBufSerializer();
            AssertRoundTrips(pSerializer);
            // Standard error is swapped for a StringWriter so the logged lines can be inspected.
            TextWriter pError = Console.Error;
            StringWriter pLog = new StringWriter();
            Console.SetError(pLog);
            try
            {
                Assert.Null(pSerializer.SerializeObject(new MDLog()));
                Assert.Null(pSerializer.DeserializeObject("MDLog", new byte[0], 0, 0));
            }
            finally
            {
                // Restored in finally so that a failed assertion does not leave standard error
                // redirected for later tests.
                Console.SetError(pError);
            }
            // The expected text must match the logged message character for character, including
            // its spelling and the type name in parentheses.
            Assert.Contains("[ERROR] ProtobufSerializer: Protobuf serilaize exception: (MDLog)", pLog.ToString());
            Assert.Contains("[ERROR] ProtobufSerializer: Unknown deserialize type MDLog", pLog.ToString());
        }
    }
}
