/*
 * Shows one marker's name, leak rate, test-port pressure, time and comment. OK joins the caller's
 * tag with the current name and comment into one comma-separated message and raises
 * BtMarkerEnterClickEvent. The window is not closed on OK, while Cancel closes it. The font size
 * scales with the window on resize and state changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlraNex
{
    /// <summary>
    /// MarkerWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MarkerWindow : Window
    {
        //Window定数
        static readonly int DefaultFontSize = 16;
        static readonly int DefaultWidthSize = 500;
        static readonly int DefaultHeightSize = 500;

        /// <summary>
        /// Value from the caller, returned unchanged as the first field of the OK message.
        /// </summary>
        private string mTag;

        #region delegate
        public delegate void MEventHandler(object sender, MEventArgs e);
        public event MEventHandler BtMarkerEnterClickEvent;
        #endregion

        #region event
        public class MEventArgs : EventArgs
        {
            public string Message = null;
        }

        protected virtual void OnBtEnterClick(MEventArgs e)
        {
            // Copying the event to a local before the null check means a handler removed in
            // between cannot cause a null call; with no subscribers, OK does nothing.
            MEventHandler handler = BtMarkerEnterClickEvent;
            if (handler != null)
                handler(this, e);
        }
        #endregion


        public MarkerWindow(string tag, string name, string leakrate, string testport, string time, string comment)
        {
            InitializeComponent();

            mTag = tag;

            this.FontSize = DefaultFontSize;

            this.Dispatcher.Invoke(() =>
            {
                this.tbMarkerName.Text = name;
                this.tbLeakRate.Text = leakrate;
                this.tbTestportPress.Text = testport;
                this.tbTime.Text = time;
                this.tbComment.Text = comment;
            });
        }

        /// <summary>
        /// btOK Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            var args = new MEventArgs();
            // Fields are joined with commas and no escaping, so a name or comment that contains a
            // comma adds extra fields: tag "3", name "A" and comment "x,y" give "3,A,x,y".
            args.Message = this.mTag + "," + this.tbMarkerName.Text + "," + this.tbComment.Text;

            this.OnBtEnterClick(args);
        }

        /// <summary>
        /// btCancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Window_SizeChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The scale is the average of height/500 and width/500, truncated to two decimals, so
            // a 500 by 500 window keeps font size 16.
            var per = Math.Truncate((((this.ActualHeight / DefaultHeightSize) + (this.ActualWidth / DefaultWidthSize)) / 2) * 100) / 100;
            this.FontSize = (int)(DefaultFontSize * per);
        }

        /// <summary>
        /// Window_StateChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_StateChanged(object sender, EventArgs e)
        {
            var per = Math.Truncate((((this.ActualHeight / DefaultHeightSize) + (this.ActualWidth / DefaultWidthSize)) / 2) * 100) / 100;
            this.FontSize = (int)(DefaultFontSize * per);
        }

    }
}
