/*
 * Draws the interior grid lines of the chart area onto a WPF Canvas, one direction per instance.
 * Spacing comes from the scale counts and chart area rectangle in the shared ChartParam, matching
 * the divisions the axes use. Lines are only added when the show flag is set.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Chart
{
    class ChartGrid
    {
        Canvas mCanvas;
        ChartParam mChartParam;

        /// <summary>
        /// HORIZONTAL divides the horizontal axis and so draws vertical lines; VERTICAL divides the
        /// vertical axis and draws horizontal lines.
        /// </summary>
        public const int HORIZONTAL = 0;
        public const int VERTICAL = 1;

        /// <summary>
        /// Compared against ChartParam.GridType; only DASH changes the stroke, and any other value
        /// gives a solid line.
        /// </summary>
        public const int SOLID = 0;
        public const int DASH = 1;

        public const int INNER = 0;
        public const int OUTER = 1;

        public const int LINEAR = 0;
        public const int LOG = 1;

        const int LABEL_TYPE_NUME = 0;
        const int LABEL_TYPE_TIME = 1;

        int gridDir;

        double gridThickness = 0.5;

        /// <summary>
        /// Set to true by the constructor and changed only through SetGridShow; it is read when
        /// drawGrid runs, so lines already on the canvas stay.
        /// </summary>
        bool isShow = true;

        public ChartGrid(Canvas canvas, ChartParam param, int dir)
        {
            mCanvas = canvas;
            mChartParam = param;
            gridDir = dir;
            isShow = true;
        }

        public void SetGridShow(bool show)
        {
            isShow = show;
        }

        public void drawGrid()
        {
            if (isShow)
            {
                switch (gridDir)
                {
                    case HORIZONTAL:
                        // Only interior divisions are drawn (j runs from 1 to the count), so the
                        // edges are left to the axis lines; e.g. a count of 3 over width 400 gives
                        // lines at 100, 200 and 300.
                        for (int j = 1; j <= mChartParam.HorizontalAxisScaleNum; j++)
                        {
                            //折線を作成する
                            Line myLine = new Line();

                            //線の太さを設定する
                            myLine.StrokeThickness = gridThickness;
                            //線の色を設定する
                            myLine.Stroke = new SolidColorBrush(mChartParam.GridColor);
                            myLine.Opacity = 0.5;

                            double scale_width;
                            scale_width = mChartParam.ChartAreaWidthSize / (mChartParam.HorizontalAxisScaleNum + 1);
                            myLine.X1 = mChartParam.ChartAreaLeftPosition + scale_width * j;
                            myLine.X2 = mChartParam.ChartAreaLeftPosition + scale_width * j;
                            myLine.Y1 = mChartParam.ChartAreaTopPosition;
                            myLine.Y2 = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize;
                            // WPF measures dash lengths in multiples of StrokeThickness, so with
                            // thickness 0.5 the pattern is a 5-unit dash followed by a 2.5-unit
                            // gap.
                            if (mChartParam.GridType == DASH)
                            {
                                DoubleCollection doubleCollection = new DoubleCollection();
                                doubleCollection.Add(10);
                                doubleCollection.Add(5);
                                myLine.StrokeDashArray = doubleCollection;
                            }
                            mCanvas.Children.Add(myLine);
                        }
                        break;
                    case VERTICAL:
                        for (int j = 1; j <= mChartParam.VerticalAxisScaleNum; j++)
                        {
                            //折線を作成する
                            Line myLine = new Line();

                            //線の太さを設定する
                            myLine.StrokeThickness = gridThickness;
                            //線の色を設定する
                            myLine.Stroke = new SolidColorBrush(mChartParam.GridColor);
                            myLine.Opacity = 0.5;

                            double scale_width;
                            // Divides the height into count + 1 bands, measured from the top.
                            scale_width = mChartParam.ChartAreaHeightSize / (mChartParam.VerticalAxisScaleNum + 1);
                            myLine.X1 = mChartParam.ChartAreaLeftPosition;
                            myLine.X2 = mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize;
                            myLine.Y1 = mChartParam.ChartAreaTopPosition + scale_width * j;
                            myLine.Y2 = mChartParam.ChartAreaTopPosition + scale_width * j;

                            if (mChartParam.GridType == DASH)
                            {
                                DoubleCollection doubleCollection = new DoubleCollection();
                                doubleCollection.Add(10);
                                doubleCollection.Add(5);
                                myLine.StrokeDashArray = doubleCollection;
                            }
                            mCanvas.Children.Add(myLine);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
