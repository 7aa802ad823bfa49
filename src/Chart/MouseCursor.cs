using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Chart
{
    /// <summary>
    /// マウス位置のカーソル線と点
    /// </summary>
    class MouseCursor
    {
        Canvas mCanvas;
        ChartParam mChartParam;

        public MouseCursor(Canvas canvas, ChartParam param)
        {
            mCanvas = canvas;
            mChartParam = param;
        }

        /// <summary>
        /// (-1, -1) means no point, the same -1 that SeriesData uses for no data; nothing is drawn
        /// for it.
        /// </summary>
        public void Draw(Point point)
        {
            if (point.X == -1 && point.Y == -1)
            {
                return;
            }
            Line myLine = new Line();
            myLine.StrokeThickness = 1;
            myLine.Stroke = new SolidColorBrush(mChartParam.FontColor);
            myLine.X1 = myLine.X2 = point.X;
            myLine.Y1 = mChartParam.ChartAreaTopPosition;
            myLine.Y2 = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize;
            mCanvas.Children.Add(myLine);

            Ellipse dot = new Ellipse();
            dot.Width = dot.Height = 6;
            dot.Fill = new SolidColorBrush(mChartParam.SeriesColor);
            // Offsetting by half the 6 px size centres the dot on the point.
            Canvas.SetLeft(dot, point.X - 3);
            Canvas.SetTop(dot, point.Y - 3);
            mCanvas.Children.Add(dot);
        }
    }
}
