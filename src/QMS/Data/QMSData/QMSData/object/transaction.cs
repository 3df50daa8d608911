/*
 * One trade print: price, quantity, money and sequence number, written by protobuf-net as fields 1
 * to 7.
 */
using QMSData.Enums;
using System;
using ProtoBuf;
namespace QMSData
{
    [ProtoContract(Name = "Transaction"), Serializable]
    public class Transaction : ICloneable
    {
        [ProtoMember(1)]
        public string Symbol { get; set; }
        [ProtoMember(2)]
        public string Exchange { get; set; }
        [ProtoMember(3)]
        public decimal Price { get; set; }
        [ProtoMember(4)]
        public decimal Qty { get; set; }
        [ProtoMember(5)]
        public decimal Money { get; set; }
        [ProtoMember(6)]
        public decimal Seqno { get; set; }
        [ProtoMember(7)]
        public DateTime Time { get; set; }
        public object Clone()
        {
            // All members are strings or value types, so this shallow copy is independent of the
            // original.
            return this.MemberwiseClone();//浅拷贝
        }
    }
}
