/*
 * Attaches recording handlers to an instrument status and a provider status, then sets five
 * properties. It asserts that the names raised arrive in exactly that order, one event per
 * assignment.
 */
using System.Collections.Generic;
using QMSData.Enums;
using QMSData.Monitor;
using Xunit;

namespace QMSData.Tests
{
    public class MonitorTests
    {
        [Fact]
        public void StatusObjectsRaisePropertyChanged()
        {
            List<string> pChanged = new List<string>();
            MDInstrumentStatus pInstrumentStatus = new MDInstrumentStatus();
            MDProviderStatus pProviderStatus = new MDProviderStatus();
            pInstrumentStatus.PropertyChanged += (s, e) => pChanged.Add(e.PropertyName);
            pProviderStatus.PropertyChanged += (s, e) => pChanged.Add(e.PropertyName);
            pInstrumentStatus.Status = EInstrumentStatus.WARNING;
            pInstrumentStatus.LastUpdateTime = System.DateTime.Now;
            pProviderStatus.Status = EProviderStatus.RECONNECTING;
            pProviderStatus.ProcessingCount = 3;
            pProviderStatus.LastErrorMsg = "timeout";
            // "Status" appears twice because both objects raise it. The exact sequence also fails
            // if a setter raises an extra or missing event.
            Assert.Equal(new[] { "Status", "LastUpdateTime", "Status", "ProcessingCount", "LastErrorMsg" }, pChanged);
        }
    }
}
