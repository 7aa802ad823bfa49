/*
 * Draws one marker on a WPF canvas: a vertical line across the chart area at the stored point's
 * time, a small triangle at its value, and a rotated text label. AddData clears the list before
 * adding, so the list holds at most one point. Draw maps time to X and value to Y through the
 * ChartParam show ranges, with linear or log-10 vertical scaling. It draws only after
 * setShow(true) and only when the point's time lies within the horizontal show range. Each Draw
 * call adds new canvas children and leaves earlier ones in place.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Chart
{
    class Marker
    {

        /// <summary>
        /// SeriesScaleType is compared with these values, but getPointYtoValue treats every value
        /// other than TYPE_LINEAR, including TYPE_TIME, as logarithmic.
        /// </summary>
        public const int TYPE_LOG = 0;
        public const int TYPE_LINEAR = 1;
        public const int TYPE_TIME = 2;
        Canvas mCanvas;
        ChartParam mChartParam;
        List<SeriesData> mMarkerList;

        /// <summary>
        /// Draw does nothing until setShow(true) has been called.
        /// </summary>
        bool IsShow = false;

        SolidColorBrush mColor = new SolidColorBrush(Colors.LightGray);
        String MarkerName = null;
        Brush MarkerColor = null;

        public Marker(Canvas canvas, ChartParam param)
        {
            mCanvas = canvas;
            mChartParam = param;
            mMarkerList = new List<SeriesData>();
        }

        public Marker(Canvas canvas, ChartParam param, SolidColorBrush color)
        {
            mCanvas = canvas;
            mChartParam = param;
            mColor = color;
            mMarkerList = new List<SeriesData>();
        }

        public List<SeriesData> getMarkerData()
        {
            return mMarkerList;
        }

        public void setShow(bool show)
        {
            IsShow = show;
        }

        public void setColor(SolidColorBrush color)
        {
            mColor = color;
        }

        /// <summary>
        /// Returns the index of the first point whose time is at least both startTime and
        /// HorizontalShowRangeMin, or -1 if there is none. Draw passes HorizontalShowRangeMin, so
        /// both tests are the same there.
        /// </summary>
        int getStartNum(double startTime)
        {
            if (mMarkerList != null)
            {
                for (int i = 0; i < mMarkerList.Count; i++)
                {
                    if (startTime <= mMarkerList[i].time && mChartParam.HorizontalShowRangeMin <= mMarkerList[i].time)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Returns an exclusive end index, or -1 for an empty list. If the last time is not past
        /// endTime, the result is Count. Otherwise the loop scans back for the last point before
        /// endTime and returns its index plus one, or 0 if there is none. For example, with one
        /// point at time 12 and a range max of 10, the result is 0, so Draw's loop runs zero times.
        /// </summary>
        int getEndNum(double endTime)
        {
            if (mMarkerList != null && mMarkerList.Count > 0)
            {
                if (mMarkerList[mMarkerList.Count - 1].time > endTime)
                {
                    for (int i = mMarkerList.Count - 1; i >= 0; i--)
                    {
                        if (mMarkerList[i].time < endTime && mMarkerList[i].time <= mChartParam.HorizontalShowRangeMax)
                        {
                            return i + 1;
                        }
                    }
                    return 0;
                }
                return mMarkerList.Count;
            }
            return -1;
        }

        /// <summary>
        /// Replaces the stored point instead of appending to the list.
        /// </summary>
        public void AddData(SeriesData data)
        {
            mMarkerList.Clear();
            mMarkerList.Add(data);
        }

        public void AddMarkerName(String mName, Brush color)
        {
            MarkerName = mName;
            MarkerColor = color;
        }

        public SeriesData GetData()
        {
            if (mMarkerList.Count > 0)
            {
                return mMarkerList[0];
            }
            return null;
        }

        /// <summary>
        /// The only guard is a non-empty list, so no must still be a valid index.
        /// </summary>
        public void RemoveData(int no)
        {
            if (mMarkerList.Count > 0)
            {
                mMarkerList.RemoveAt(no);
            }

        }

        public void ClearData()
        {
            mMarkerList.Clear();
        }

        /// <summary>
        /// Linear map from time to X. For example, with left 50, width 400, range 0..100 and value
        /// 25, X is 50 + 400 * 0.25 = 150.
        /// </summary>
        private double getPointX(double value)
        {
            return mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize * (value - mChartParam.HorizontalShowRangeMin) / (mChartParam.HorizontalShowRangeMax - mChartParam.HorizontalShowRangeMin);
        }

        /// <summary>
        /// Clamps the value to [min, max] before mapping it. In log mode a zero bound becomes 1 so
        /// that Log10 is never taken of 0.
        /// </summary>
        double getPointY(double value, double min, double max)
        {
            if (mChartParam.SeriesScaleType == Marker.TYPE_LOG)
            {
                if (max == 0)
                {
                    max = 1;
                }
                if (min == 0)
                {
                    min = 1;
                }
            }
            if (max <= value)
            {
                return getPointYtoValue(max);
            }
            else if (value < min)
            {
                return getPointYtoValue(min);
            }
            else
            {
                return getPointYtoValue(value);
            }
        }
        /// <summary>
        /// Canvas Y grows downward, so 1 minus the fraction puts higher values nearer the top. With
        /// top 20, height 200 and linear range 0..100, the value 75 gives 70. With a log range of
        /// 1..1000, the value 10 gives a fraction of 1/3, so Y is about 153.3.
        /// </summary>
        private double getPointYtoValue(double value)
        {
            if (mChartParam.SeriesScaleType == TYPE_LINEAR)
            {
                return mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize
                    * (1 - ((value - mChartParam.VerticalShowRangeMin) / (mChartParam.VerticalShowRangeMax - mChartParam.VerticalShowRangeMin)));
            }
            else
            {
                return mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize
                    * (1 - ((Math.Log10(value) - Math.Log10(mChartParam.VerticalShowRangeMin))
                    / ((Math.Log10(mChartParam.VerticalShowRangeMax)) - Math.Log10(mChartParam.VerticalShowRangeMin))));
            }
        }

        public void Draw()
        {
            if (IsShow)
            {
                int startNum = getStartNum(mChartParam.HorizontalShowRangeMin);
                int endNum = getEndNum(mChartParam.HorizontalShowRangeMax);

                // startNum is -1 when no point reaches the range minimum, and endNum is -1 only
                // for an empty list.
                if (startNum != -1 && endNum != -1)
                {
                    try
                    {
                        for (int i = startNum; i < endNum; i++)
                        {
                            // 履歴ライン
                            Line dashedLine = new Line();
                            dashedLine.StrokeThickness = 2;
                            dashedLine.Stroke = mColor;
                            // Equal X values make the line vertical across the whole plot height.
                            dashedLine.X1 = getPointX(mMarkerList[i].time);
                            dashedLine.X2 = getPointX(mMarkerList[i].time);
                            dashedLine.Y1 = mChartParam.ChartAreaTopPosition;
                            dashedLine.Y2 = mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize;

                            mCanvas.Children.Add(dashedLine);
                            // 頂点マーク
                            PointCollection myPointCollection = new PointCollection();

                            double x = getPointX(mMarkerList[i].time);
                            double y = getPointY(mMarkerList[i].value, mChartParam.VerticalShowRangeMin, mChartParam.VerticalShowRangeMax);

                            // The apex sits at the value and the 10-pixel-wide base lies 10 pixels
                            // above it, so the triangle points down at the data.
                            myPointCollection.Add(new Point(x, y));
                            myPointCollection.Add(new Point(x - 5, y - 10));
                            myPointCollection.Add(new Point(x + 5, y - 10));

                            Polygon polygon = new Polygon();
                            polygon.Points = myPointCollection;
                            polygon.Fill = mColor;

                            mCanvas.Children.Add(polygon);

                            TextBlock marker = new TextBlock();
                            RotateTransform transform = new RotateTransform();
                            // The -90 rotation makes the label read bottom to top. The margin then
                            // places it 5 pixels right of the line, at a fixed top offset of 170.
                            transform.Angle = -90;
                            marker.RenderTransform = transform;


                            if (!String.IsNullOrEmpty(MarkerName))
                            {
                                // Trims the name so that it fits in 16 Shift-JIS bytes.
                                marker.Text = GetText(MarkerName, 16);
                            }
                            marker.Foreground = MarkerColor;
                            marker.Margin = new Thickness(x + 5, 170, 0, 0);
                            marker.FontSize = mChartParam.FontSize;
                            mCanvas.Children.Add(marker);
                        }
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        /* Do Nothing */
                    }

                }
            }
        }

        /// <summary>
        /// Returns the longest prefix whose cumulative Shift-JIS byte count stays within byteCount.
        /// cutByte only grows, so once the limit is passed no later character is counted. For
        /// example, with a limit of 16, eight two-byte characters fit, or sixteen ASCII characters.
        /// </summary>
        string GetText(string target, int byteCount)
        {
            // 取得する文字数
            int length = 0;

            // 文字列から1文字ずつ取得
            var sjis = System.Text.Encoding.GetEncoding("Shift-JIS");
            int cutByte = 0;
            for (int i = 0; i < target.Length; i++)
            {
                // 1文字ずつｓｊｉｓコードに投げてバイト数をゲットする
                cutByte += sjis.GetByteCount(target.Substring(i, 1));
                // 文字数に加算
                if(cutByte <= byteCount) length++;
            }
            return target.Substring(0, length);
        }
    }
}
