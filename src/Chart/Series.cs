using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Chart
{
    /// <summary>
    /// 時系列データの折れ線 (データは通信スレッドから渡されるためコピーを保持する)
    /// </summary>
    class Series
    {
        Canvas mCanvas;
        ChartParam mChartParam;
        List<SeriesData> mSeriesList = new List<SeriesData>();
        object lockObj = new object();

        public Series(Canvas canvas, ChartParam param)
        {
            mCanvas = canvas;
            mChartParam = param;
        }

        //呼び出し側は増えていくリスト全体を渡す
        public void AddData(List<SeriesData> seriesData)
        {
            // The copy is made outside the lock and only the reference is swapped. The caller can
            // keep appending to its own list without affecting drawing.
            var list = new List<SeriesData>(seriesData);
            lock (lockObj)
            {
                mSeriesList = list;
            }
        }

        public void reset()
        {
            lock (lockObj)
            {
                mSeriesList = new List<SeriesData>();
            }
        }

        /// <summary>
        /// Returns the current reference without copying. AddData and reset replace the list rather
        /// than changing it, so readers need no lock afterwards.
        /// </summary>
        List<SeriesData> getList()
        {
            lock (lockObj)
            {
                return mSeriesList;
            }
        }

        /// <summary>
        /// 表示範囲のデータを thinning 点おきに折れ線で描く
        /// </summary>
        public void drawSeries(int thinning)
        {
            var list = getList();
            // Zero or negative thinning draws every point.
            int step = Math.Max(1, thinning);

            Polyline line = new Polyline();
            line.StrokeThickness = 1;
            line.Stroke = new SolidColorBrush(mChartParam.SeriesColor);

            for (int i = 0; i < list.Count; i += step)
            {
                //範囲の左外は1点だけ残して線を端まで伸ばす
                if (i + step < list.Count && list[i + step].time < mChartParam.HorizontalShowRangeMin)
                {
                    continue;
                }
                line.Points.Add(new Point(mChartParam.TimeToX(list[i].time), mChartParam.ValueToY(list[i].value)));
                // The first point past the range is added before stopping, so the line reaches the
                // right edge.
                if (list[i].time > mChartParam.HorizontalShowRangeMax)
                {
                    break;
                }
            }
            mCanvas.Children.Add(line);
        }

        //時間に一番近いデータ
        SeriesData getNearest(List<SeriesData> list, double time)
        {
            int low = 0;
            int high = list.Count - 1;
            while (low < high)
            {
                int mid = (low + high) / 2;
                if (list[mid].time < time)
                {
                    low = mid + 1;
                }
                else
                {
                    high = mid;
                }
            }
            if (low > 0 && time - list[low - 1].time < list[low].time - time)
            {
                low--;
            }
            return list[low];
        }

        /// <summary>
        /// マウス位置の時間 (一番近いデータの時間)
        /// </summary>
        public double getSeriesTimeToXPos(Point point)
        {
            var list = getList();
            double time = mChartParam.XToTime(point.X);
            if (list.Count == 0)
            {
                return time;
            }
            return getNearest(list, time).time;
        }

        /// <summary>
        /// 時間のデータと座標 (データなしは -1)
        /// </summary>
        public SeriesData getSeriesDataToTime(double mTime, double px)
        {
            var list = getList();
            if (list.Count == 0)
            {
                // -1 for time, value and coordinates means no data.
                return new SeriesData(-1, -1) { pX = -1, pY = -1 };
            }
            SeriesData data = getNearest(list, mTime);
            return new SeriesData(data.time, data.value) { pX = mChartParam.TimeToX(data.time), pY = mChartParam.ValueToY(data.value) };
        }
    }
}
