using System.ComponentModel;

namespace AlraNex.MonitorViewModel
{
    /// <summary>
    /// 画面へ値の変更を通知するViewModelの基底
    /// </summary>
    public class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            // With no handler attached the event is null, and nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
