/*
 * Shows two markers side by side together with the absolute differences of their time, leak rate
 * and test-port pressure. The constructor writes the eight given strings into the window's
 * controls, and CalcDifference then reads them back from those controls, so it has to run after
 * they are filled. The font scales with the window on resize and state changes.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace AlraNex
{
    /// <summary>
    /// MarkerDifferenceWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MarkerDifferenceWindow : Window
    {
        //Window定数
        static readonly int DefaultFontSize = 16;
        static readonly int DefaultWidthSize = 500;
        static readonly int DefaultHeightSize = 500;

        public MarkerDifferenceWindow(string name1, string time1, string leakrate1, string tp1, string name2, string time2, string leakrate2, string tp2)
        {
            InitializeComponent();

            this.FontSize = DefaultFontSize;

            // Dispatcher.Invoke runs the delegate synchronously, so the texts are in place before
            // CalcDifference reads them.
            this.Dispatcher.Invoke(() =>
            {
                this.tbMarker1Name.Text = name1;
                this.tbMarker1Time.Text = time1;
                this.tbMarker1LeakRate.Text = leakrate1;
                this.tbMarker1Pressure.Text = tp1;
                this.tbMarker2Name.Text = name2;
                this.tbMarker2Time.Text = time2;
                this.tbMarker2LeakRate.Text = leakrate2;
                this.tbMarker2Pressure.Text = tp2;
            });

            //差分計算
            this.CalcDifference();
        }

        /// <summary>
        /// 差分値計算
        /// </summary>
        private void CalcDifference()
        {
            DateTime marker1Time = new DateTime();
            DateTime marker2Time = new DateTime();

            //時間差
            var format = @"mm\:ss\.fff";
            // Times must match mm:ss.fff exactly; a text that fails to parse is not reported, and
            // that side keeps the default DateTime. Example: "01:23.456" and "00:20.000" give
            // 01:03.456.
            if (DateTime.TryParseExact(this.tbMarker1Time.Text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime results1))
            {
                marker1Time = results1;
            }

            if (DateTime.TryParseExact(this.tbMarker2Time.Text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime results2))
            {
                marker2Time = results2;
            }

            var dTime = marker1Time - marker2Time;
            // Only minutes, seconds and milliseconds are shown, so a gap of 1:05:00 appears as
            // 05:00.000.
            this.tbDifferenceTime.Text = dTime.ToString(@"mm\:ss\.fff").Replace("-", "");

            //リークレート差
            var leakRate1 = 0.0;
            var leakRate2 = 0.0;
            // Parsing uses the current culture; text that does not parse counts as 0, so the
            // difference then equals the other value.
            if (double.TryParse(this.tbMarker1LeakRate.Text, out double value1))
            {
                leakRate1 = value1;
            }
            if (double.TryParse(this.tbMarker2LeakRate.Text, out double value2))
            {
                leakRate2 = value2;
            }
            // The absolute difference is shown in scientific notation, e.g. 1.5E-08 and 5.0E-09
            // give "1.00E-08".
            this.tbDifferenceLeakRate.Text = Math.Abs(leakRate1 - leakRate2).ToString("0.00E+00");

            //Tp差
            var pTp1 = 0.0;
            var pTp2 = 0.0;
            if (double.TryParse(this.tbMarker1Pressure.Text, out double value3))
            {
                pTp1 = value3;
            }
            if (double.TryParse(this.tbMarker2Pressure.Text, out double value4))
            {
                pTp2 = value4;
            }
            this.tbDifferencePressure.Text = Math.Abs(pTp1 - pTp2).ToString("0.00E+00");
        }

        /// <summary>
        /// Window_SizeChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The scale is the mean of height/500 and width/500, truncated to two decimals: a 750
            // by 600 window gives 1.35, and the font becomes (int)(16 × 1.35) = 21.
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
