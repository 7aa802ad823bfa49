using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AlraNex.Helpers
{
    /// <summary>
    /// 設定ViewModelの基底 (プロパティ名は呼び出し元から)
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called with no argument from a property setter, it fills in that setter's name; pass a
        /// name to notify another property.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
