/*
 * OHLCV bar that Trady can consume through IOhlcv and ITick and that protobuf-net writes as fields
 * 1 to 9.
 */
using QMSData;
using QMSData.Enums;
using System;
using ProtoBuf;
namespace QMSData
{
    [ProtoContract(Name = "Bar"), Serializable]
    public class Bar : Trady.Core.Infrastructure.IOhlcv,Trady.Core.Infrastructure.ITick,ICloneable
    {
        [ProtoMember(1)]
        public string Symbol { get; set; }
        [ProtoMember(2)]
        public string Exchange { get; set; }
        [ProtoMember(3)]
        public decimal Open { get; set; }
        [ProtoMember(4)]
        public decimal High { get; set; }
        [ProtoMember(5)]
        public decimal Low { get; set; }
        [ProtoMember(6)]
        public decimal Close { get; set; }
        [ProtoMember(7)]
        public decimal Volume { get; set; }
        [ProtoMember(8)]
        public decimal Turnover { get; set; }
        /// <summary>
        /// Not a proto member; it travels through Timestamp, field 9.
        /// </summary>
        public DateTimeOffset DateTime { get; set; }
        [ProtoMember(9)]
        public DateTime Timestamp { 
            get 
            {
                // Drops the offset: a bar at 09:30 +08:00 serializes as 09:30 with no offset
                // attached.
                return DateTime.DateTime;
            } 
            set 
            {
                // The implicit conversion gives Utc-kind values a zero offset and all others the
                // local machine's offset.
                DateTime = value;
            }
        }
        public object Clone()
        {
            return this.MemberwiseClone();//浅拷贝
        }
    }
}
