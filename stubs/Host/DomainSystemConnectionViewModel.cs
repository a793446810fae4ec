// Stand-in for the host program's base view model of a connection screen.
using System.ComponentModel;
using System.Windows.Input;

namespace CloudStairsDomainSystemsCommon.Instrastructure.Wpf
{
    public class DomainSystemConnectionViewModel : INotifyPropertyChanged
    {
        protected ICommand _saveErpCommand;
        protected ICommand _refreshDataCommandDirectCall;
        private string _screenActionText;
        private string _screenStatusText;
        private bool _isScreenWarningStatus;

        public DomainSystemConnectionViewModel(string domainSystemDisplayName)
        {
            DomainSystemDisplayName = domainSystemDisplayName;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string DomainSystemDisplayName { get; }

        public string ScreenActionText
        {
            get => _screenActionText;
            set => Set(ref _screenActionText, value, nameof(ScreenActionText));
        }

        public string ScreenStatusText
        {
            get => _screenStatusText;
            set => Set(ref _screenStatusText, value, nameof(ScreenStatusText));
        }

        public bool IsScreenWarningStatus
        {
            get => _isScreenWarningStatus;
            set => Set(ref _isScreenWarningStatus, value, nameof(IsScreenWarningStatus));
        }

        public ICommand SaveErpCommand => _saveErpCommand;

        public bool ServiceAllRequiredDataEntered => true;

        internal void RefreshData()
        {
            _refreshDataCommandDirectCall.Execute(null);
        }

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Set<TValue>(ref TValue field, TValue value, string propertyName)
        {
            field = value;
            NotifyPropertyChanged(propertyName);
        }
    }
}
