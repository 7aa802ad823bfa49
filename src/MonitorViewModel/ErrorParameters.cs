using System.Collections.ObjectModel;

namespace AlraNex.MonitorViewModel
{
    /// <summary>
    /// エラー履歴 (XD8)
    /// </summary>
    public class ErrorParameters
    {
        //Galberioは作成時の参照を持ち続けるので作り直さない
        public ObservableCollection<ErrorItem> ErrorItemCollection { get; } = new ObservableCollection<ErrorItem>();

        /// <summary>
        /// The property has no setter, so emptying happens in place. ObservableCollection raises a
        /// single Reset notification, and the alias that Galberio holds sees the empty list.
        /// </summary>
        public void Clear()
        {
            ErrorItemCollection.Clear();
        }

        /// <summary>
        /// エラー履歴1件
        /// </summary>
        public class ErrorItem
        {
            public ErrorItem(string date, string time, string code, string name)
            {
                Date = date;
                Time = time;
                Code = code;
                Name = name;
            }

            public string Date { get; }
            public string Time { get; }
            public string Code { get; }
            public string Name { get; }
        }
    }
}
