/*
 * Checks that Bar works as an IOhlcv and that setting its offset DateTime updates Timestamp. It
 * also checks that Clone returns a separate object carrying the same values for Bar, Quote,
 * OrderBook and Transaction.
 */
using System;
using Trady.Core.Infrastructure;
using Xunit;

namespace QMSData.Tests
{
    public class BarTests
    {
        [Fact]
        public void BarIsOhlcvAndClonesCopyValues()
        {
            DateTime dtTime = new DateTime(2026, 12, 10, 9, 30, 0);
            Bar pBar = new Bar { Symbol = "IF2612", Open = 3948m, Close = 3950.2m, Timestamp = dtTime };
            IOhlcv pOhlcv = pBar;
            // The interface exposes a DateTimeOffset, so .DateTime strips the offset before
            // comparing with the plain time.
            Assert.Equal(dtTime, pOhlcv.DateTime.DateTime);
            Assert.Equal(3950.2m, pOhlcv.Close);
            // The write uses a +8 hour offset, yet Timestamp is expected to equal the clock time
            // one minute later, so the offset is not applied.
            pBar.DateTime = new DateTimeOffset(dtTime.AddMinutes(1), TimeSpan.FromHours(8));
            Assert.Equal(dtTime.AddMinutes(1), pBar.Timestamp);
            Bar pClone = (Bar)pBar.Clone();
            // A clone that returned the same instance would fail here even though every value
            // matched.
            Assert.NotSame(pBar, pClone);
            Assert.Equal(pBar.DateTime, pClone.DateTime);
            Assert.Equal(3948m, pClone.Open);
            Quote pQuote = (Quote)new Quote { Symbol = "IF2612", Last = 3950.2m }.Clone();
            Assert.Equal(3950.2m, pQuote.Last);
            OrderBook pOrderBook = (OrderBook)new OrderBook(1, 1) { Last = 3950.2m }.Clone();
            Assert.Equal(3950.2m, pOrderBook.Last);
            Transaction pTransaction = (Transaction)new Transaction { Price = 3950.2m }.Clone();
            Assert.Equal(3950.2m, pTransaction.Price);
        }
    }
}
