using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Chart
{
    /// <summary>
    /// Chartの描画パラメータ (通信スレッドからも書き込むため DependencyObject にしない)
    /// </summary>
    public class ChartParam
    {
        //左余白 (目盛文字と縦軸タイトルの幅)
        private const double ChartAreaLeftMargin = 90;

        /// <summary>
        /// These area values are set only by ChartAdjust and stay zero until it has run.
        /// </summary>
        public double ChartAreaLeftPosition { get; set; }
        public double ChartAreaTopPosition { get; set; }
        public double ChartAreaWidthSize { get; set; }
        public double ChartAreaHeightSize { get; set; }
        /// <summary>
        /// Only ChartAdjust keeps this equal to top plus height. Setting the other values directly
        /// does not update it.
        /// </summary>
        public double ChartAreaBottomPosition { get; set; }
        public double ChartAreaTopMargin { get; set; } = 20;
        public double ChartAreaBottomMargin { get; set; } = 25;
        public double ChartAreaRightMargin { get; set; } = 10;
        public double ChartAreaRightTextWidthSize { get; set; } = 20;

        public double FontSize { get; set; } = 12;
        public Color BackGroundColor { get; set; } = Colors.White;
        public Color FontColor { get; set; } = Colors.Black;
        public Color FrameColor { get; set; } = Colors.Black;
        public Color GridColor { get; set; } = Colors.Gray;
        public Color SeriesColor { get; set; } = Colors.Blue;
        public Color Setpoint1Color { get; set; } = Colors.Red;
        public Color Setpoint2Color { get; set; } = Colors.Orange;
        public Color Setpoint3Color { get; set; } = Colors.Green;
        public int GridType { get; set; }

        public int HorizontalAxisScaleNum { get; set; } = 3;
        public int VerticalAxisScaleNum { get; set; } = 2;
        public bool HorizontalAxisTextShow { get; set; } = true;
        public bool HorizontalAxisTitleShow { get; set; }
        public string HorizontalAxisTitle { get; set; } = "";
        public bool VerticalAxisTitleShow { get; set; }
        public string VerticalAxisTitle { get; set; } = "";
        public string LeftAxisScaleTextFormat { get; set; } = "";

        public double HorizontalRangeMin { get; set; }
        public double HorizontalRangeMax { get; set; }
        public double HorizontalShowRangeMin { get; set; }
        public double HorizontalShowRangeMax { get; set; } = 60000;
        public double VerticalShowRangeMin { get; set; } = 1;
        public double VerticalShowRangeMax { get; set; } = 1000;

        //0:log 1:linear
        public int SeriesScaleType { get; set; }
        public int SeriesDrawType { get; set; }
        public bool UseTimeScale { get; set; } = true;
        public int TimeScale { get; set; }

        public bool MouseAssistFlag { get; set; }
        public bool IsMouseEnter { get; set; }
        public Point MousePosition { get; set; }
        public bool IsSubTextShow { get; set; }
        public string SubText { get; set; } = "";

        public bool IsSetpoint1Show { get; set; }
        public bool IsSetpoint2Show { get; set; }
        public bool IsSetpoint3Show { get; set; }
        public double Setpoint1Value { get; set; }
        public double Setpoint2Value { get; set; }
        public double Setpoint3Value { get; set; }

        public bool IsMarker1Add { get; set; }
        public bool IsMarker2Add { get; set; }
        public bool IsMarker3Add { get; set; }
        public bool IsMarker4Add { get; set; }
        public bool IsMarker1Remove { get; set; }
        public bool IsMarker2Remove { get; set; }
        public bool IsMarker3Remove { get; set; }
        public bool IsMarker4Remove { get; set; }

        /// <summary>
        /// Canvasの大きさからChartエリアの位置と大きさを決める
        /// </summary>
        public void ChartAdjust(Canvas canvas)
        {
            ChartAreaLeftPosition = ChartAreaLeftMargin;
            ChartAreaTopPosition = ChartAreaTopMargin;
            // Example: a 640 x 480 canvas gives a width of 640 - 90 - 10 - 20 = 520 and a height
            // of 480 - 20 - 25 = 435. Before layout, ActualWidth and ActualHeight are 0, so both
            // sizes clamp to 0.
            ChartAreaWidthSize = Math.Max(0, canvas.ActualWidth - ChartAreaLeftMargin - ChartAreaRightMargin - ChartAreaRightTextWidthSize);
            ChartAreaHeightSize = Math.Max(0, canvas.ActualHeight - ChartAreaTopMargin - ChartAreaBottomMargin);
            ChartAreaBottomPosition = ChartAreaTopPosition + ChartAreaHeightSize;
        }

        /// <summary>
        /// 時間(ms)をX座標へ
        /// </summary>
        internal double TimeToX(double time)
        {
            // Unlike ValueToY this is not clamped, so times outside the shown range land outside
            // the area. Example: left 90, width 520 and range 0 to 60000 put 30000 ms at x = 350.
            // Equal min and max divide by zero.
            return ChartAreaLeftPosition + ChartAreaWidthSize * (time - HorizontalShowRangeMin) / (HorizontalShowRangeMax - HorizontalShowRangeMin);
        }

        /// <summary>
        /// X座標を時間(ms)へ
        /// </summary>
        internal double XToTime(double x)
        {
            // Inverse of TimeToX. A zero area width divides by zero.
            return HorizontalShowRangeMin + (x - ChartAreaLeftPosition) * (HorizontalShowRangeMax - HorizontalShowRangeMin) / ChartAreaWidthSize;
        }

        /// <summary>
        /// 値をY座標へ (表示範囲の外は端に寄せる)
        /// </summary>
        internal double ValueToY(double value)
        {
            double min = VerticalShowRangeMin;
            double max = VerticalShowRangeMax;
            // Out-of-range values are pinned to the nearest edge before scaling. Y is inverted, so
            // the maximum maps to the top.
            value = Math.Min(Math.Max(value, min), max);
            if (SeriesScaleType == Marker.TYPE_LINEAR)
            {
                return ChartAreaTopPosition + ChartAreaHeightSize * (1 - (value - min) / (max - min));
            }
            // Any scale type other than TYPE_LINEAR takes the log path. Example: top 20, height
            // 300 and range 1 to 1000 put 10 at 20 + 300 x (1 - 1/3) = 220. A minimum of zero or
            // below gives no finite result.
            return ChartAreaTopPosition + ChartAreaHeightSize * (1 - (Math.Log10(value) - Math.Log10(min)) / (Math.Log10(max) - Math.Log10(min)));
        }
    }
}
