/*
 * Shows a window where the user edits one value that must fit a format string, and reports
 * accepted input through an event. SetCustomText turns the format into an anchored regex, a
 * display mask and a starting value, and must run before the enter button is pressed, since
 * btEnter_Click reads mFormat. On enter, valid text is raised as tag and value to
 * BtEnterClickEvent subscribers, and the window stays open.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;

namespace AlraNex
{
    /// <summary>
    /// CustomInputWindow.xaml の相互作用ロジック
    /// 書式 % は使える文字1つ、{±} は符号1つ、それ以外はそのままの文字
    /// </summary>
    public partial class CustomInputWindow : Window
    {
        /// <summary>
        /// Prefix of every message raised on enter, set once by the constructor.
        /// </summary>
        private string mTag;
        /// <summary>
        /// Null until SetCustomText builds it.
        /// </summary>
        private Regex mFormat;

        #region delegate
        public delegate void MEventHandler(object sender, MEventArgs e);
        public event MEventHandler BtEnterClickEvent;
        #endregion

        #region event
        public class MEventArgs : EventArgs
        {
            public string Message = null;
        }

        protected virtual void OnBtEnterClick(MEventArgs e)
        {
            // Copying to a local first keeps a handler removed after the null check from causing a
            // null call.
            MEventHandler handler = BtEnterClickEvent;
            if (handler != null)
                handler(this, e);
        }
        #endregion

        public CustomInputWindow(string tag, string title)
        {
            InitializeComponent();

            mTag = tag;
            this.Title = title;
            this.tbTitle.Text = title;
        }

        /// <summary>
        /// 書式と現在値を設定 (書式に合わない値は書式どおりの0から始める)
        /// </summary>
        public void SetCustomText(string format, List<char> chars, string value)
        {
            var pattern = new StringBuilder("^");
            var mask = new StringBuilder();
            var initial = new StringBuilder();
            for (int i = 0; i < format.Length; i++)
            {
                if (format[i] == '%')
                {
                    // chars must be non-empty because chars[0] seeds the starting value: format
                    // "%%{±}" with chars 0-9 gives mask "##±" and start "00+".
                    pattern.Append("[" + Regex.Escape(new string(chars.ToArray())) + "]");
                    mask.Append('#');
                    initial.Append(chars[0]);
                }
                else if (string.CompareOrdinal(format, i, "{±}", 0, 3) == 0)
                {
                    pattern.Append("[+-]");
                    mask.Append('±');
                    initial.Append('+');
                    // With the loop's own i++, this skips all three characters of "{±}".
                    i += 2;
                }
                else
                {
                    pattern.Append(Regex.Escape(format[i].ToString()));
                    mask.Append(format[i]);
                    initial.Append(format[i]);
                }
            }
            mFormat = new Regex(pattern.Append("$").ToString());

            this.tbFormat.Text = mask.ToString();
            // A null or non-matching value is replaced by the format's starting value.
            this.tbValue.Text = value != null && mFormat.IsMatch(value) ? value : initial.ToString();
            this.tbValue.Focus();
            this.tbValue.SelectAll();
        }

        /// <summary>
        /// btEnter Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btEnter_Click(object sender, RoutedEventArgs e)
        {
            // 日付の書式 (yyyy/MM/dd) はある日付だけ
            if (!mFormat.IsMatch(this.tbValue.Text)
                || (this.tbFormat.Text == "####/##/##" && !DateTime.TryParseExact(this.tbValue.Text, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _)))
            {
                // The date check keys on the mask text alone, so "####/##/##" also rejects a
                // nonexistent day such as month 13.
                MessageBox.Show("Please input in the format " + this.tbFormat.Text, this.Title);
                return;
            }
            var args = new MEventArgs();
            // For example, tag "speed" and text "00+" give "speed,00+".
            args.Message = this.mTag + "," + this.tbValue.Text;

            this.OnBtEnterClick(args);
        }

        /// <summary>
        /// btCancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without raising BtEnterClickEvent.
            this.Close();
        }
    }
}
