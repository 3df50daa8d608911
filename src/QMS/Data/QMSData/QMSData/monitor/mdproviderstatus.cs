/*
 * Tracks one provider's connection state, processing count and last error for a bound view; each
 * of those three setters raises PropertyChanged with its property name, while Provider changes
 * silently.
 */
using QMSData.Enums;
using System.ComponentModel;

namespace QMSData.Monitor
{
    public class MDProviderStatus : INotifyPropertyChanged
    {
        /// <summary>
        /// Auto-property, so renaming the provider raises no PropertyChanged.
        /// </summary>
        public string Provider { get; set; }
        private EProviderStatus m_eStatus;
        private int m_iProcessingCount;
        private string m_szLastErrorMsg;
        public EProviderStatus Status
        {
            get
            {
                return m_eStatus;
            }
            set
            {
                m_eStatus = value;
                OnPropertyChanged("Status");
            }
        }
        public int ProcessingCount
        {
            get
            {
                return m_iProcessingCount;
            }
            set
            {
                // Callers set the whole count; nothing here increments it, and a set raises the
                // event even if the value is unchanged.
                m_iProcessingCount = value;
                OnPropertyChanged("ProcessingCount");
            }
        }
        public string LastErrorMsg
        {
            get
            {
                return m_szLastErrorMsg;
            }
            set
            {
                m_szLastErrorMsg = value;
                OnPropertyChanged("LastErrorMsg");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so raising is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
