/*
 * Depth snapshot of one instrument with parallel price and quantity arrays per side;
 * SkipConstructor lets protobuf-net build it without the two-argument constructor, so the arrays
 * come only from the stream.
 */
using QMSData.Enums;
using System;
using ProtoBuf;
namespace QMSData
{
    [ProtoContract(Name = "OrderBook", SkipConstructor = true), Serializable]
    public class OrderBook:ICloneable
    {
        [ProtoMember(1)]
        public string Symbol { get; set; }
        [ProtoMember(2)]
        public string Exchange { get; set; }
        [ProtoMember(3)]
        public int QueueCount { get; set; }
        [ProtoMember(4)]
        public decimal[] Bid { get; set; }
        [ProtoMember(5)]
        public decimal[] BidQty { get; set; }
        [ProtoMember(6)]
        public decimal[] Ask { get; set; }
        [ProtoMember(7)]
        public decimal[] AskQty { get; set; }
        [ProtoMember(8)]
        public decimal Last { get; set; }
        [ProtoMember(9)]
        public decimal Volume { get; set; }
        [ProtoMember(10)]
        public decimal Turnover { get; set; }
        [ProtoMember(11)]
        public DateTime Time { get; set; }
        /// <summary>
        /// Argument order is ask then bid: new OrderBook(5, 10) gives 10 bid levels and 5 ask
        /// levels.
        /// </summary>
        public OrderBook(int askCount,int bidCount)
        {
            Bid = new decimal[bidCount];
            BidQty = new decimal[bidCount];
            Ask = new decimal[askCount];
            AskQty = new decimal[askCount];
        }
        public object Clone()
        {
            // Shallow: the clone shares the four arrays, so writing clone.Bid[0] also changes the
            // original.
            return this.MemberwiseClone();//浅拷贝
        }
    }
}
