using System.Windows.Controls;
using System.Windows.Media;

namespace Chart
{
    /// <summary>
    /// Chartエリアの上に出す読み取り値の文字
    /// </summary>
    class SubText
    {
        Canvas mCanvas;
        ChartParam mChartParam;

        public SubText(Canvas canvas, ChartParam param)
        {
            mCanvas = canvas;
            mChartParam = param;
        }

        public void drawText()
        {
            // Nothing is drawn when the text is null or empty, even if IsSubTextShow is set.
            if (mChartParam.IsSubTextShow && !string.IsNullOrEmpty(mChartParam.SubText))
            {
                TextBlock tb = new TextBlock();
                tb.Text = mChartParam.SubText;
                tb.FontSize = mChartParam.FontSize;
                tb.Foreground = new SolidColorBrush(mChartParam.FontColor);
                Canvas.SetLeft(tb, mChartParam.ChartAreaLeftPosition);
                // Placed at the top of the canvas, aligned with the left edge of the chart area.
                Canvas.SetTop(tb, 0);
                mCanvas.Children.Add(tb);
            }
        }
    }
}
