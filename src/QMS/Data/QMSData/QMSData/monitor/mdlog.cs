/*
 * One log entry: its severity, text and time of occurrence.
 */
using QMSData.Enums;
using System;
namespace QMSData.Monitor
{
    public class MDLog
    {
        public ELogLevel Level { get; set; }
        public string Content { get; set; }
        public DateTime OccurTime { get; set; }
    }
}
