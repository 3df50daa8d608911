/*
 * Checks that the three data-format names parse to their enum values and that any other name is
 * refused with a message naming it.
 */
using System;
using QMSData.Convertor;
using QMSData.Enums;
using Xunit;

namespace QMSData.Tests
{
    public class QMSEnumParserTests
    {
        [Fact]
        public void ParsesDataFormatNamesAndRefusesOthers()
        {
            Assert.Equal(EQMSDataType.JSON, QMSEnumParser.ToQMSDataType("JSON"));
            Assert.Equal(EQMSDataType.BINARY, QMSEnumParser.ToQMSDataType("BINARY"));
            Assert.Equal(EQMSDataType.PROTOBUF, QMSEnumParser.ToQMSDataType("PROTOBUF"));
            // Assert.Throws matches the exact type, so a subclass of Exception would fail this
            // check.
            Exception ex = Assert.Throws<Exception>(() => QMSEnumParser.ToQMSDataType("XML"));
            Assert.Equal("Invalid QMS data type [XML]", ex.Message);
        }
    }
}
