/*
 * Full market snapshot of one instrument: best levels, depth arrays, session prices, limits,
 * volume and a suspension flag, written by protobuf-net as fields 1 to 25.
 */
using QMSData.Enums;
using System;
using ProtoBuf;
namespace QMSData
{
    [ProtoContract(Name = "Quote"), Serializable]
    public class Quote : ICloneable
    {
        [ProtoMember(1)]
        public string Symbol { get; set; }
        [ProtoMember(2)]
        public string Exchange { get; set; }
        /// <summary>
        /// Best levels are stored separately from the depth arrays; nothing here keeps BestBid
        /// equal to Bid[0].
        /// </summary>
        [ProtoMember(3)]
        public decimal BestBid { get; set; }
        [ProtoMember(4)]
        public decimal BestBidQty { get; set; }
        [ProtoMember(5)]
        public decimal BestAsk { get; set; }
        [ProtoMember(6)]
        public decimal BestAskQty { get; set; }
        [ProtoMember(7)]
        public int QueueCount { get; set; }
        /// <summary>
        /// The four depth arrays start null, and their lengths aren't tied to QueueCount.
        /// </summary>
        [ProtoMember(8)]
        public decimal[] Bid { get; set; }
        [ProtoMember(9)]
        public decimal[] BidQty { get; set; }
        [ProtoMember(10)]
        public decimal[] Ask { get; set; }
        [ProtoMember(11)]
        public decimal[] AskQty { get; set; }
        [ProtoMember(12)]
        public decimal Open { get; set; }
        [ProtoMember(13)]
        public decimal High { get; set; }
        [ProtoMember(14)]
        public decimal Low { get; set; }
        [ProtoMember(15)]
        public decimal Close { get; set; }
        [ProtoMember(16)]
        public decimal Settle { get; set; }
        [ProtoMember(17)]
        public decimal PreClose { get; set; }
        [ProtoMember(18)]
        public decimal PreSettle { get; set; }
        [ProtoMember(19)]
        public decimal Last { get; set; }
        [ProtoMember(20)]
        public decimal UpperLimit { get; set; }
        [ProtoMember(21)]
        public decimal LowerLimit { get; set; }
        [ProtoMember(22)]
        public decimal Volume { get; set; }
        [ProtoMember(23)]
        public decimal Turnover { get; set; }
        [ProtoMember(24)]
        public DateTime Time { get; set; }
        [ProtoMember(25)]
        public bool Suspended { get; set; }
        public object Clone()
        {
            // Shallow: the clone shares the depth arrays with the original, while the scalars and
            // immutable strings are effectively independent.
            return this.MemberwiseClone();//浅拷贝
        }
    }
}
