/*
 * Draws the rectangular frame around the chart's plot region on a WPF canvas. Position and size
 * are read from the shared ChartParam at draw time, so the frame follows whatever layout the
 * parameters hold when drawChartArea is called. The only public entry point is drawChartArea,
 * which forwards to the private border routine. Each call adds one new Polygon to the canvas, so
 * the caller decides when the canvas is cleared.
 */
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows;
using System.Windows.Media;

namespace Chart
{
    public class ChartArea
    {
        private Canvas mCanvas;
        private ChartParam mChartParam;

        /// <summary>
        /// Left at its default of 0 until assigned, which gives the outline no visible width; the
        /// value is read at each draw, not when the object is built.
        /// </summary>
        public double borderThickness;
        /// <summary>
        /// When false the polygon is still added, but with a transparent stroke, so the frame is
        /// hidden rather than left out.
        /// </summary>
        public bool borderShowFlag = true;

        public ChartArea(Canvas canvas, ChartParam chartParam)
        {
            mCanvas = canvas;
            mChartParam = chartParam;
        }

        private void drawBorder()
        {
            Polygon area = new Polygon();
            // A transparent fill keeps the inside see-through, so content added to the canvas
            // before the frame stays visible beneath it.
            area.Fill = new SolidColorBrush(Colors.Transparent);
            if (borderShowFlag)
            {
                area.Stroke = new SolidColorBrush(mChartParam.FrameColor);
            }
            else
            {
                area.Stroke = new SolidColorBrush(Colors.Transparent);
            }
            area.StrokeThickness = borderThickness;

            PointCollection myPointCollection = new PointCollection();
            Point[] point = new Point[4];
            
            // Corners run top-left, bottom-left, bottom-right, top-right, and Polygon closes back
            // to the first. With left 50, top 10, width 400 and height 300 they are (50,10),
            // (50,310), (450,310), (450,10).
            point[0] = new Point(mChartParam.ChartAreaLeftPosition, mChartParam.ChartAreaTopPosition);
            point[1] = new Point(mChartParam.ChartAreaLeftPosition, mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize);
            point[2] = new Point(mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize, mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize);
            point[3] = new Point(mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize, mChartParam.ChartAreaTopPosition);
           
            for (int i = 0; i < point.Length; ++i)
            {
                myPointCollection.Add(point[i]);
            }
            area.Points = myPointCollection;
            // A new polygon is added on every call, so drawing again without clearing the canvas
            // stacks frames; drawChart in LineChart clears the canvas before it redraws.
            mCanvas.Children.Add(area);
        }

        public void drawChartArea()
        {
            drawBorder();
        }
    }
}
