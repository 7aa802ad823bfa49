using System.Windows;
using System.Windows.Controls;

namespace Chart
{
    /// <summary>
    /// 文字の大きさを測る
    /// </summary>
    static class ChartUtil
    {
        /// <summary>
        /// Measures against unlimited space so DesiredSize gives the text's natural, unclipped size
        /// rather than one limited by a parent.
        /// </summary>
        public static double MeasureTextWidth(TextBlock tb)
        {
            tb.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return tb.DesiredSize.Width;
        }

        public static Size MeasureText(string text, double fontSize)
        {
            TextBlock tb = new TextBlock() { Text = text, FontSize = fontSize };
            tb.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return tb.DesiredSize;
        }
    }
}
