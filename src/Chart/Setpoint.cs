using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Chart
{
    /// <summary>
    /// Setpoint1～3の横線
    /// </summary>
    class Setpoint
    {
        Canvas mCanvas;
        ChartParam mChartParam;

        public Setpoint(Canvas canvas, ChartParam param)
        {
            mCanvas = canvas;
            mChartParam = param;
        }

        /// <summary>
        /// Each line is drawn independently; with equal values, setpoint 3 is drawn last and lies
        /// on top.
        /// </summary>
        public void draw()
        {
            drawLine(mChartParam.IsSetpoint1Show, mChartParam.Setpoint1Value, mChartParam.Setpoint1Color);
            drawLine(mChartParam.IsSetpoint2Show, mChartParam.Setpoint2Value, mChartParam.Setpoint2Color);
            drawLine(mChartParam.IsSetpoint3Show, mChartParam.Setpoint3Value, mChartParam.Setpoint3Color);
        }

        void drawLine(bool isShow, double value, Color color)
        {
            // Hidden lines and values outside the vertical range are skipped, so no line is drawn
            // outside the plot; values on either bound are drawn.
            if (!isShow || value < mChartParam.VerticalShowRangeMin || value > mChartParam.VerticalShowRangeMax)
            {
                return;
            }
            Line myLine = new Line();
            myLine.StrokeThickness = 1;
            myLine.Stroke = new SolidColorBrush(color);
            // 6 on and 3 off, in multiples of the stroke thickness.
            myLine.StrokeDashArray = new DoubleCollection() { 6, 3 };
            myLine.X1 = mChartParam.ChartAreaLeftPosition;
            myLine.X2 = mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize;
            myLine.Y1 = myLine.Y2 = mChartParam.ValueToY(value);
            mCanvas.Children.Add(myLine);
        }
    }
}
