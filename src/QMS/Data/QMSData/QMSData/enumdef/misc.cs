/*
 * Enumerations shared across the data layer: serialization format, the ERedisDB numbering, and the
 * states and levels shown by the monitor objects.
 */
namespace QMSData.Enums
{
    using StackExchange.Redis;
    using QMSData;
    public enum EQMSDataType
    {
        /// <summary>JSON格式</summary>
        JSON = 1, 
        /// <summary>二进制格式</summary>
        BINARY = 2, 
        /// <summary>ProtoBuf格式</summary>
        PROTOBUF = 3, 
    }
    /// <summary>
    /// Numbers are explicit and not consecutive; no member has 5 to 9 or 12.
    /// </summary>
    public enum ERedisDB
    {
        Quote = 1,
        Transaction = 2,
        OrderBook = 3,
        Bar = 4,
        PubQuote = 10,
        PubTransaction = 11,
        PubOrderBook = 13,
        PubBar = 14,
    }
    public enum EProviderStatus
    {
        INITIAL,
        RUNNING,
        RECONNECTING,
        DISCONNECTED,
        STOPPED
    }
    public enum EInstrumentStatus
    {
        INITIAL,
        RUNNING,
        WARNING,
        MISSING
    }
    public enum ELogLevel
    {
        Info,
        Warning,
        Error
    }
}
