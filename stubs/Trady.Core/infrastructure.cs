// Stand-in for the Trady.Core package: only the interfaces that QMSData's Bar implements.
using System;

namespace Trady.Core.Infrastructure
{
    public interface ITick
    {
        DateTimeOffset DateTime { get; }
    }
    public interface IOhlcv : ITick
    {
        decimal Open { get; }
        decimal High { get; }
        decimal Low { get; }
        decimal Close { get; }
        decimal Volume { get; }
    }
}
