/*
 * Holds one instrument's monitoring row for a bound view: Status and LastUpdateTime raise
 * PropertyChanged on every set, while the descriptive strings are plain auto-properties that
 * change silently.
 */
using QMSData.Enums;
using System;
using System.ComponentModel;

namespace QMSData.Monitor
{
    public class MDInstrumentStatus : INotifyPropertyChanged
    {
        private EInstrumentStatus m_eInstrumentStatus;
        private DateTime m_dtLastUpdateTime;
        /// <summary>
        /// Plain auto-properties: changing these after binding raises no PropertyChanged, so a view
        /// won't refresh them.
        /// </summary>
        public string Symbol { get; set; }
        public string Exchange { get; set; }
        public string Provider { get; set; }
        public string Type { get; set; }
        public string Subscribed { get; set; }
        public EInstrumentStatus Status
        {
            get
            {
                return m_eInstrumentStatus;
            }
            set
            {
                m_eInstrumentStatus = value;
                // Raised even when the new value equals the old one.
                OnPropertyChanged("Status");
            }
        }
        public DateTime LastUpdateTime
        {
            get
            {
                return m_dtLastUpdateTime;
            }
            set
            {
                m_dtLastUpdateTime = value;
                OnPropertyChanged("LastUpdateTime");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Without subscribers the event field is null, so nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
