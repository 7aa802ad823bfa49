/*
 * A WPF user control that builds a time-series line chart out of helper drawers that all share one
 * ChartParam object. The constructor only loads the XAML; init must run before any other member,
 * because it creates the ChartParam and every helper. The setters only store values in ChartParam,
 * and nothing changes on screen until drawChart clears chartAreaCanvas and redraws everything in a
 * fixed layering order under a lock. The mouse cursor and sub text live on a second canvas,
 * chartAssistCanvas, which is cleared on its own. Mouse and key input go to the host through
 * events; the host then resolves data points and calls back into drawMouseCursor and the marker
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Chart
{
    /// <summary>
    /// LineChart.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class LineChart : UserControl
    {
        /// <summary>
        /// Null until init runs; it is also the DataContext, so XAML bindings and every helper read
        /// the same settings object.
        /// </summary>
        private ChartParam mChartParam;

        private ChartArea chartArea;
        private ChartGrid verticalGrid, horizontalGrid;
        private ChartAxis horizontalAxisTop, horizontalAxisBottom, verticalAxis1, verticalAxis2;
        private Series mSeries;
        private MouseCursor mMouseCursor;
        private Setpoint mSetpoint;
        private SubText mSubText;

        /// <summary>
        /// Four independent markers; the methods taking a marker number map 1 to 4 onto these
        /// fields and ignore, or return null for, any other number.
        /// </summary>
        private Marker mMarker1, mMarker2, mMarker3, mMarker4;
        /// <summary>
        /// MarkerPoint holds the last mouse-down position in chartAreaCanvas coordinates and is
        /// replaced by the point that the onKeyDown handler returns.
        /// </summary>
        private Point MarkerPoint, Marker1Point, Marker2Point, Marker3Point, Marker4Point;


        /// <summary>
        /// Only loads the XAML; until init is called, mChartParam is null and almost every other
        /// member throws a NullReferenceException.
        /// </summary>
        public LineChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created in init and taken only by drawChart, so two redraws cannot interleave their
        /// clearing and adding of canvas children; the setters do not take it.
        /// </summary>
        private object lockObj;
        public void init()
        {
            // Calling init again throws away all previous settings, series data and markers,
            // because each helper is rebuilt around the new ChartParam.
            this.DataContext = mChartParam = new ChartParam();
            lockObj = new object();

            // A transparent brush, unlike no background, makes the whole canvas respond to mouse
            // events, not only the points where shapes are drawn.
            chartAreaCanvas.Background = new SolidColorBrush(Colors.Transparent);

            // Every chart drawer targets chartAreaCanvas, which drawChart clears on each pass,
            // while the cursor and sub text below use chartAssistCanvas, so a chart redraw does
            // not erase the cursor and a cursor redraw does not erase the chart.
            chartArea = new ChartArea(chartAreaCanvas, mChartParam);
            horizontalGrid = new ChartGrid(chartAreaCanvas, mChartParam, ChartGrid.HORIZONTAL);
            verticalGrid = new ChartGrid(chartAreaCanvas, mChartParam, ChartGrid.VERTICAL);

            horizontalAxisTop = new ChartAxis(chartAreaCanvas, mChartParam, ChartAxis.TOP);
            horizontalAxisBottom = new ChartAxis(chartAreaCanvas, mChartParam, ChartAxis.BOTTOM);
            verticalAxis1 = new ChartAxis(chartAreaCanvas, mChartParam, ChartAxis.LEFT);
            verticalAxis2 = new ChartAxis(chartAreaCanvas, mChartParam, ChartAxis.RIGHT);

            mSeries = new Series(chartAreaCanvas,mChartParam);
            mSetpoint = new Setpoint(chartAreaCanvas,mChartParam);
            
            mMouseCursor = new MouseCursor(chartAssistCanvas, mChartParam);
            mSubText = new SubText(chartAssistCanvas, mChartParam);

            mMarker1 = new Marker(chartAreaCanvas, mChartParam);
            mMarker2 = new Marker(chartAreaCanvas, mChartParam);
            mMarker3 = new Marker(chartAreaCanvas, mChartParam);
            mMarker4 = new Marker(chartAreaCanvas, mChartParam);
        }

        public void ChartAreaAdjust()
        {
            // Recomputes from the canvas the layout values in mChartParam that every drawer reads,
            // which is why drawChart runs it before drawing anything.
            mChartParam.ChartAdjust(chartAreaCanvas);
        }
        
        /// <summary>
        /// Canvas children added later paint over earlier ones. The series goes first, then the
        /// optional white masks, setpoints, markers, grids and axes, and the frame goes last so it
        /// sits on top. The thinning value is passed unchanged to the series drawer.
        /// </summary>
        public void drawChart(int thinning)
        {
            lock (lockObj)
            {
                this.ChartAreaAdjust();

                // Without this, each redraw would stack a full copy of the chart on top of the
                // previous one.
                chartAreaCanvas.Children.Clear();

                mSeries.drawSeries(thinning);
                //영역에 배경 채우기 설정이 되어 있으면 filling
                if(mChartParam.SeriesDrawType == 0)
                {
                    Rectangle Hrect = new Rectangle();
                    Hrect.Width = mChartParam.ChartAreaWidthSize;
                    // The top strip runs from y = 0 down to one pixel past the top margin; with a
                    // top margin of 20 it is 21 high. The bottom strip starts at
                    // ChartAreaBottomPosition and is one pixel shorter than the bottom margin.
                    Hrect.Height = mChartParam.ChartAreaTopMargin+1;
                    Hrect.Fill = System.Windows.Media.Brushes.White;
                    chartAreaCanvas.Children.Add(Hrect);
                    Canvas.SetLeft(Hrect, mChartParam.ChartAreaLeftPosition);
                    Canvas.SetTop(Hrect, 0);

                    Rectangle Brect = new Rectangle();
                    Brect.Width = mChartParam.ChartAreaWidthSize;
                    Brect.Height = mChartParam.ChartAreaBottomMargin-1;
                    Brect.Fill = System.Windows.Media.Brushes.White;
                    chartAreaCanvas.Children.Add(Brect);
                    Canvas.SetLeft(Brect, mChartParam.ChartAreaLeftPosition);
                    Canvas.SetTop(Brect, mChartParam.ChartAreaBottomPosition);
                }

                // Setpoints and markers are drawn after the masks so the strips never cover them.
                mSetpoint.draw();

                mMarker1.Draw();
                mMarker2.Draw();
                mMarker3.Draw();
                mMarker4.Draw();

                horizontalGrid.drawGrid();
                verticalGrid.drawGrid();

                horizontalAxisTop.draw();
                horizontalAxisBottom.draw();
                verticalAxis1.draw();
                verticalAxis2.draw();

                chartArea.drawChartArea();
            }
            
        }

        #region Chart Attribute Set Function

        /// <summary>
        /// Like every setter in this region, this only stores values; they take effect at the next
        /// drawChart.
        /// </summary>
        public void SetAxisThickness(float thickness)
        {
            horizontalAxisTop.axisThickness = thickness;
            horizontalAxisBottom.axisThickness = thickness;
            verticalAxis1.axisThickness = thickness;
            verticalAxis2.axisThickness = thickness;
        }

        public void SetChartAreaBackgroundColor(Color color)
        {
            mChartParam.BackGroundColor = color;
        }
        public void SetFontColor(Color color)
        {
            mChartParam.FontColor = color;
        }
        public void SetChartFrameColor(Color color)
        {
            mChartParam.FrameColor = color;
        }
        public void SetChartGridColor(Color color)
        {
            mChartParam.GridColor = color;
        }
        /// <summary>
        /// Only numbers 1 to 3 are recognised; any other number is silently ignored.
        /// </summary>
        public void SetSetpointColor(int no, Color color)
        {
            switch(no)
            {
                case 1:
                    mChartParam.Setpoint1Color = color;
                    break;
                case 2:
                    mChartParam.Setpoint2Color = color;
                    break;
                case 3:
                    mChartParam.Setpoint3Color = color;
                    break;
            }
        }
        public void SetSeriesColor(Color color)
        {
            mChartParam.SeriesColor = color;
        }
        public void SetGridLineType(int type)
        {
            mChartParam.GridType = type;
        }

        public void SetHorizontalValueTextShow(bool isShow)
        {
            mChartParam.HorizontalAxisTextShow = isShow;
        }

        public void SetVerticalAxisTitleShow(bool isShow)
        {
            mChartParam.VerticalAxisTitleShow = isShow;
        }

        public void SetVerticalAxisTitle(string title)
        {
            mChartParam.VerticalAxisTitle = title;
        }

        public void SetHorizontalShowRange(double min, double max)
        {
            mChartParam.HorizontalShowRangeMin = min;
            mChartParam.HorizontalShowRangeMax = max;
        }

        /// <summary>
        /// The only setter that checks for a missing ChartParam, so before init it does nothing
        /// instead of throwing.
        /// </summary>
        public void SetVerticalShowRange(double min, double max)
        {
            if (mChartParam != null)
            {
                mChartParam.VerticalShowRangeMin = min;
                mChartParam.VerticalShowRangeMax = max;

                // On a log scale the tick count follows the range: min 1 and max 1000 give 3 - 0 -
                // 1 = 2 through getLogScaleNum.
                if (mChartParam.SeriesScaleType == Marker.TYPE_LOG)  //log타입일 경우 log축 자동계산
                {
                    mChartParam.VerticalAxisScaleNum = getLogScaleNum(min, max);
                }
            }
        }

        public void SetLeftAxisScaleTextFormat(string text)
        {
            mChartParam.LeftAxisScaleTextFormat = text;
        }

        public void SetVerticalScaleNum(int num)
        {
            mChartParam.VerticalAxisScaleNum = num;
        }

        #endregion

        #region Chart Attribute Get Function

        public double GetVerticalShowRangeMax()
        {
            return this.mChartParam.VerticalShowRangeMax;
        }

        public double GetVerticalShowRangeMin()
        {
            return this.mChartParam.VerticalShowRangeMin;
        }

        public double GetHorizontalRangeMin()
        {
            return this.mChartParam.HorizontalRangeMin;
        }

        public double GetHorizontalRangeMax()
        {
            return this.mChartParam.HorizontalRangeMax;
        }

        public double GetHorizontalShowRangeMin()
        {
            return this.mChartParam.HorizontalShowRangeMin;
        }

        public double GetHorizontalShowRangeMax()
        {
            return this.mChartParam.HorizontalShowRangeMax;
        }

        public double GetChartAreaLeftPosition()
        {
            return mChartParam.ChartAreaLeftPosition;
        }

        public double GetChartAreaRightMargin()
        {
            // Adds the margin to the width reserved for right-side text, giving the full space to
            // the right of the plot area.
            return mChartParam.ChartAreaRightMargin+mChartParam.ChartAreaRightTextWidthSize;
        }

        #endregion

        #region Assist

        public void SetMouseAssistFlag(bool flag)
        {
            mChartParam.MouseAssistFlag = flag;
        }

        /// <summary>
        /// Each flag is stored separately, so any combination of the three setpoints can be shown.
        /// </summary>
        public void SetSetpointShowFlag(bool sp1, bool sp2, bool sp3)
        {
            mChartParam.IsSetpoint1Show=sp1;
            mChartParam.IsSetpoint2Show = sp2;
            mChartParam.IsSetpoint3Show = sp3;
        }


        /// <summary>
        /// On a log scale a value of 0 is stored as 1, since log10(0) has no finite value and
        /// log10(1) is 0; any other value, negatives included, is stored as given. The other two
        /// setpoint setters follow the same rule.
        /// </summary>
        public void SetSetpoint1Value(double value)
        {
            if (mChartParam.SeriesScaleType == Marker.TYPE_LOG && value == 0)
            {
                mChartParam.Setpoint1Value = 1;
            }
            else
                mChartParam.Setpoint1Value = value;
        }
        public void SetSetpoint2Value(double value)
        {
            if (mChartParam.SeriesScaleType == Marker.TYPE_LOG && value == 0)
            {
                mChartParam.Setpoint2Value = 1;
            }
            else
                mChartParam.Setpoint2Value = value;
        }
        public void SetSetpoint3Value(double value)
        {
            if(mChartParam.SeriesScaleType == Marker.TYPE_LOG && value == 0)
            {
                mChartParam.Setpoint3Value = 1;
            }
            else
                mChartParam.Setpoint3Value = value;
        }

        /// <summary>
        /// Only stores the flag; the sub text itself is drawn by drawMouseCursor.
        /// </summary>
        public void ShowSubText(bool flag)
        {
            mChartParam.IsSubTextShow = flag;
        }

        #endregion

        #region Series관련
        /// <summary>
        /// A scale of -1 keeps the current time scale and horizontal view. Any other value sets the
        /// scale and resets the view to start at 0 with that scale's width. The series is reset in
        /// both cases.
        /// </summary>
        public void dataReset(int scale)
        {
            if (scale != -1)
            {
                mChartParam.TimeScale = scale;
                resetHorizontalAxisScale(scale);
            }
            mSeries.reset();
        }

        /// <summary>
        /// Maps a time-scale index of 0 to 11 to the view width used for that scale; any other
        /// index falls back to 60000, the same as index 0. addSeriesData uses it when it snaps the
        /// view to the start of the data.
        /// </summary>
        public double getTimeScaleValue(int timeScale)
        {
            double tvalue;

            switch (timeScale)
            {
                case 0:
                    tvalue = 60000;
                    break;
                case 1:
                    tvalue = 120000;
                    break;
                case 2:
                    tvalue = 180000;
                    break;
                case 3:
                    tvalue = 300000;
                    break;
                case 4:
                    tvalue = 600000;
                    break;
                case 5:
                    tvalue = 900000;
                    break;
                case 6:
                    tvalue = 1800000;
                    break;
                case 7:
                    tvalue = 3600000;
                    break;
                case 8:
                    tvalue = 7200000;
                    break;
                case 9:
                    tvalue = 18000000;
                    break;
                case 10:
                    tvalue = 36000000;
                    break;
                case 11:
                    tvalue = 86400000;
                    break;
                default:
                    tvalue = 60000;
                    break;
            }
            return tvalue;
        }

        /// <summary>
        /// For a scale of width W, taken from the same table as getTimeScaleValue: if the data span
        /// is shorter than W, the view starts at the data start and is W wide. Otherwise it ends
        /// W/4 past the newest data point and is still W wide. With scale 0, min 0 and max 100000,
        /// the view is 55000..115000; with max 30000 it is 0..60000.
        /// </summary>
        public void changeTimeRange(int scale)
        {
            mChartParam.TimeScale = scale;

            double HorizontalMin, HorizontalMax;
            switch (mChartParam.TimeScale)
            {
                case 0:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 60000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 60000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax+15000;
                        HorizontalMin = HorizontalMax - 60000;
                    }
                    break;
                case 1:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 120000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 120000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 30000;
                        HorizontalMin = HorizontalMax - 120000;
                    }
                    break;
                case 2:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 180000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 180000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 45000;
                        HorizontalMin = HorizontalMax - 180000;
                    }
                    break;
                case 3:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 300000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 300000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 75000;
                        HorizontalMin = HorizontalMax - 300000;
                    }
                    break;
                case 4:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 600000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 600000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 150000;
                        HorizontalMin = HorizontalMax - 600000;
                    }
                    break;
                case 5:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 900000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 900000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 225000;
                        HorizontalMin = HorizontalMax - 900000;
                    }
                    break;
                case 6:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 1800000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 1800000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 450000;
                        HorizontalMin = HorizontalMax - 1800000;
                    }
                    break;
                case 7:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 3600000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 3600000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 900000;
                        HorizontalMin = HorizontalMax - 3600000;
                    }
                    break;
                case 8:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 7200000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 7200000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 1800000;
                        HorizontalMin = HorizontalMax - 7200000;
                    }
                    break;
                case 9:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 18000000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 18000000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 4500000;
                        HorizontalMin = HorizontalMax - 18000000;
                    }
                    break;
                case 10:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 36000000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 36000000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 9000000;
                        HorizontalMin = HorizontalMax - 36000000;
                    }
                    break;
                case 11:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 86400000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 86400000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 21600000;
                        HorizontalMin = HorizontalMax - 86400000;
                    }
                    break;
                // Unknown indexes behave exactly like index 0.
                default:
                    if (mChartParam.HorizontalRangeMax < (mChartParam.HorizontalRangeMin + 60000))
                    {
                        HorizontalMin = mChartParam.HorizontalRangeMin;
                        HorizontalMax = mChartParam.HorizontalRangeMin + 60000;
                    }
                    else
                    {
                        HorizontalMax = mChartParam.HorizontalRangeMax + 15000;
                        HorizontalMin = HorizontalMax - 60000;
                    }
                    break;
            }
            // Every branch above, default included, assigns both bounds, so these writes always
            // use values computed in this call.
            mChartParam.HorizontalShowRangeMin = HorizontalMin;
            mChartParam.HorizontalShowRangeMax = HorizontalMax;
        }

        /// <summary>
        /// Lists with fewer than two entries are ignored completely and never reach the series. The
        /// data range is taken from the first and last entries, so the list must be in ascending
        /// time order.
        /// </summary>
        public void addSeriesData(List<SeriesData> seriesData, bool isEnableShift)
        {
            if (seriesData.Count > 1)
            {
                mSeries.AddData(seriesData);

                mChartParam.HorizontalRangeMin = seriesData[0].time;
                mChartParam.HorizontalRangeMax = seriesData[seriesData.Count - 1].time;

                // If the view starts before the data, for example after dataReset moved it to 0,
                // it snaps to the data start with the current scale's width. With a first time of
                // 5000 and scale 0 it becomes 5000..65000.
                if(mChartParam.HorizontalShowRangeMin < mChartParam.HorizontalRangeMin)
                {
                    mChartParam.HorizontalShowRangeMin = mChartParam.HorizontalRangeMin;
                    mChartParam.HorizontalShowRangeMax = mChartParam.HorizontalRangeMin + getTimeScaleValue(mChartParam.TimeScale);
                }
                else
                {
                    // Otherwise, when shifting is allowed and the newest data is past the right
                    // edge, the view slides right by a quarter of its width, truncated to an int,
                    // and keeps that width. With view 55000..115000 and newest data 116000 it
                    // moves to 70000..130000. It moves only one step per call.
                    if (isEnableShift && mChartParam.HorizontalRangeMax > mChartParam.HorizontalShowRangeMax)
                    {
                        int margin = (int)((mChartParam.HorizontalShowRangeMax - mChartParam.HorizontalShowRangeMin) / 4.0);
                        mChartParam.HorizontalShowRangeMax = mChartParam.HorizontalShowRangeMax + margin;
                        mChartParam.HorizontalShowRangeMin = mChartParam.HorizontalShowRangeMin + margin;
                    }
                }
            }
        }
        #endregion

        //Series Draw Type 설정
        public void SetSeriesType(int scaleType, int drawType, bool useTimeScale)
        {
            // Sets the scale type, draw type and time-scale flag together; the draw type is what
            // drawChart tests before adding its white mask strips.
            mChartParam.SeriesScaleType = scaleType;
            mChartParam.SeriesDrawType = drawType;
            mChartParam.UseTimeScale = useTimeScale;
        }
        //Log 타입일때 Series Scale타입 설정
        public void SetSeriesScaleType(int type)
        {
            // Unlike SetVerticalShowRange, this does not recompute the log tick count.
            mChartParam.SeriesScaleType = type;
        }


        /// <summary>
        /// Zeros are replaced by 1, and each bound's exponent is log10 truncated toward zero by the
        /// int cast. Min 1 and max 1000 give 3 - 0 - 1 = 2. Min 0.05 and max 100 give exponents -1
        /// and 2, and 2 + 1 - 1 = 2. The second formula gives the same value as maxlog - minlog - 1
        /// because minlog is negative.
        /// </summary>
        public int getLogScaleNum(double min, double max)
        {
            if (max == 0)
                max = 1;
            if (min == 0)
                min = 1;

            int maxlog = (int)Math.Log10(max);
            int minlog = (int)Math.Log10(min);
            if (maxlog > 0 && minlog >= 0)
                return maxlog - minlog - 1;
            else if (maxlog > 0 && minlog < 0)
                return maxlog + Math.Abs(minlog) - 1;
            else if (maxlog <= 0 && minlog < 0)
                return maxlog - minlog - 1;
            else
                return 2;
        }

        //시계열 데이터 Thinning 설정
        public void setSeriesDataThinning(int maxSize, int removeSize)
        {
            SeriesDataMaxSize = maxSize;
            SeriesDataRemoveSize = removeSize;
        }

        private int SeriesDataMaxSize = -1;
        private int SeriesDataRemoveSize = -1;

        //시계열 데이터 X축 tick값 리셋
        private void resetHorizontalAxisScale(int scale)
        {
            // dataReset has already set TimeScale before calling this; setting it again here keeps
            // the method correct on its own.
            mChartParam.TimeScale = scale;

            // The view always restarts at 0; the switch below only picks its width, using the same
            // table as getTimeScaleValue.
            mChartParam.HorizontalShowRangeMin = 0;

            switch (mChartParam.TimeScale)
            {
                case 0:
                    mChartParam.HorizontalShowRangeMax = 60000;
                    break;
                case 1:
                    mChartParam.HorizontalShowRangeMax = 120000;
                    break;
                case 2:
                    mChartParam.HorizontalShowRangeMax = 180000;
                    break;
                case 3:
                    mChartParam.HorizontalShowRangeMax = 300000;
                    break;
                case 4:
                    mChartParam.HorizontalShowRangeMax = 600000;
                    break;
                case 5:
                    mChartParam.HorizontalShowRangeMax = 900000;
                    break;
                case 6:
                    mChartParam.HorizontalShowRangeMax = 1800000;
                    break;
                case 7:
                    mChartParam.HorizontalShowRangeMax = 3600000;
                    break;
                case 8:
                    mChartParam.HorizontalShowRangeMax = 7200000;
                    break;
                case 9:
                    mChartParam.HorizontalShowRangeMax = 18000000;
                    break;
                case 10:
                    mChartParam.HorizontalShowRangeMax = 36000000;
                    break;
                case 11:
                    mChartParam.HorizontalShowRangeMax = 86400000;
                    break;
                default:
                    mChartParam.HorizontalShowRangeMax = 60000;
                    break;
            }
        }


        /// <summary>
        /// A point with pY of -1 is skipped. Otherwise the point goes to each marker whose add flag
        /// is set; SetAddMarkerFlag leaves at most one of these flags true.
        /// </summary>
        public void AddMarker(SeriesData mData)
        {
            if (mData.pY != -1)
            {
                if (mChartParam.IsMarker1Add)
                {
                    mMarker1.AddData(mData);
                }
                if (mChartParam.IsMarker2Add)
                {
                    mMarker2.AddData(mData);
                }
                if (mChartParam.IsMarker3Add)
                {
                    mMarker3.AddData(mData);
                }
                if (mChartParam.IsMarker4Add)
                {
                    mMarker4.AddData(mData);
                }
            }
        }

        /// <summary>
        /// Unlike the overload above, this adds to the chosen marker whatever its add flag, and
        /// does not check pY; numbers outside 1 to 4 are ignored.
        /// </summary>
        public void AddMarker(int no, SeriesData mData)
        {
            switch (no)
            {
                case 1:
                    mMarker1.AddData(mData);
                    break;
                case 2:
                    mMarker2.AddData(mData);
                    break;
                case 3:
                    mMarker3.AddData(mData);
                    break;
                case 4:
                    mMarker4.AddData(mData);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each marker number has its own fixed label brush; only the name comes from the caller.
        /// </summary>
        public void AddMarkerName(int no, string markerName)
        {

            switch (no)
            {
                case 1:
                    mMarker1.AddMarkerName(markerName, System.Windows.Media.Brushes.PaleTurquoise);
                    break;
                case 2:
                    mMarker2.AddMarkerName(markerName,System.Windows.Media.Brushes.Khaki);
                    break;
                case 3:
                    mMarker3.AddMarkerName(markerName,System.Windows.Media.Brushes.LightGreen);
                    break;
                case 4:
                    mMarker4.AddMarkerName(markerName,System.Windows.Media.Brushes.Plum);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns null for any number outside 1 to 4, so callers must check the result before
        /// using it.
        /// </summary>
        public SeriesData GetMarkerData(int no)
        {
            switch (no)
            {
                case 1:
                    return mMarker1.GetData();
                case 2:
                    return mMarker2.GetData();
                case 3:
                    return mMarker3.GetData();
                case 4:
                    return mMarker4.GetData();
                default:
                    return null;
            }
        }

        public void SetShowMarker(bool maker1Show, bool maker2Show, bool maker3Show, bool maker4Show)
        {
            mMarker1.setShow(maker1Show);
            mMarker2.setShow(maker2Show);
            mMarker3.setShow(maker3Show);
            mMarker4.setShow(maker4Show);
        }

        /// <summary>
        /// Selects one marker for adding and clears the add flags of the other three. Passing false
        /// for a valid number, or passing an unknown number, leaves all four flags false.
        /// </summary>
        public void SetAddMarkerFlag(int no, bool flag)
        {
            switch (no)
            {
                case 1:
                    mChartParam.IsMarker1Add = flag;
                    mChartParam.IsMarker2Add = false;
                    mChartParam.IsMarker3Add = false;
                    mChartParam.IsMarker4Add = false;
                    break;
                case 2:
                    mChartParam.IsMarker1Add = false;
                    mChartParam.IsMarker2Add = flag;
                    mChartParam.IsMarker3Add = false;
                    mChartParam.IsMarker4Add = false;
                    break;
                case 3:
                    mChartParam.IsMarker1Add = false;
                    mChartParam.IsMarker2Add = false;
                    mChartParam.IsMarker3Add = flag;
                    mChartParam.IsMarker4Add = false;
                    break;
                case 4:
                    mChartParam.IsMarker1Add = false;
                    mChartParam.IsMarker2Add = false;
                    mChartParam.IsMarker3Add = false;
                    mChartParam.IsMarker4Add = flag;
                    break;
                default:
                    mChartParam.IsMarker1Add = false;
                    mChartParam.IsMarker2Add = false;
                    mChartParam.IsMarker3Add = false;
                    mChartParam.IsMarker4Add = false;
                    break;
            }

        }

        /// <summary>
        /// Removes the last entry in that marker's list and stops adding to it. When the list is
        /// empty, the index passed is -1.
        /// </summary>
        public void RemoveMarker(int no)
        {
            switch (no)
            {
                case 1:
                    mMarker1.RemoveData(mMarker1.getMarkerData().Count - 1);
                    mChartParam.IsMarker1Add = false;
                    break;
                case 2:
                    mMarker2.RemoveData(mMarker2.getMarkerData().Count - 1);
                    mChartParam.IsMarker2Add = false;
                    break;
                case 3:
                    mMarker3.RemoveData(mMarker3.getMarkerData().Count - 1);
                    mChartParam.IsMarker3Add = false;
                    break;
                case 4:
                    mMarker4.RemoveData(mMarker4.getMarkerData().Count - 1);
                    mChartParam.IsMarker4Add = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears all four markers' data and both their add and remove flags, leaving no marker
        /// selected.
        /// </summary>
        public void ClearMarker()
        {
            mMarker1.ClearData();
            mMarker2.ClearData();
            mMarker3.ClearData();
            mMarker4.ClearData();

            mChartParam.IsMarker1Add = false;
            mChartParam.IsMarker2Add = false;
            mChartParam.IsMarker3Add = false;
            mChartParam.IsMarker4Add = false;
            mChartParam.IsMarker1Remove = false;
            mChartParam.IsMarker2Remove = false;
            mChartParam.IsMarker3Remove = false;
            mChartParam.IsMarker4Remove = false;
        }

        /// <summary>
        /// Exclusive in the same way as SetAddMarkerFlag, except that an unknown number leaves all
        /// four remove flags as they were instead of clearing them.
        /// </summary>
        public void SetRemoveMarkerFlag(int no, bool flag)
        {
            switch (no)
            {
                case 1:
                    mChartParam.IsMarker1Remove = flag;
                    mChartParam.IsMarker2Remove = false;
                    mChartParam.IsMarker3Remove = false;
                    mChartParam.IsMarker4Remove = false;
                    break;
                case 2:
                    mChartParam.IsMarker1Remove = false;
                    mChartParam.IsMarker2Remove = flag;
                    mChartParam.IsMarker3Remove = false;
                    mChartParam.IsMarker4Remove = false;
                    break;
                case 3:
                    mChartParam.IsMarker1Remove = false;
                    mChartParam.IsMarker2Remove = false;
                    mChartParam.IsMarker3Remove = flag;
                    mChartParam.IsMarker4Remove = false;
                    break;
                case 4:
                    mChartParam.IsMarker1Remove = false;
                    mChartParam.IsMarker2Remove = false;
                    mChartParam.IsMarker3Remove = false;
                    mChartParam.IsMarker4Remove = flag;
                    break;
                default:
                    break;
            }
        }

        public void SetMarkerColor(int no, SolidColorBrush color)
        {
            switch (no)
            {
                case 1:
                    mMarker1.setColor(color);
                    break;
                case 2:
                    mMarker2.setColor(color);
                    break;
                case 3:
                    mMarker3.setColor(color);
                    break;
                case 4:
                    mMarker4.setColor(color);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the list from the marker's getMarkerData, or null for any number outside 1 to 4.
        /// </summary>
        public List<SeriesData> GetMarkerList(int no)
        {
            List<SeriesData> markerList = null;
            switch (no)
            {
                case 1:
                    markerList = mMarker1.getMarkerData();
                    break;
                case 2:
                    markerList = mMarker2.getMarkerData();
                    break;
                case 3:
                    markerList = mMarker3.getMarkerData();
                    break;
                case 4:
                    markerList = mMarker4.getMarkerData();
                    break;
            }
            return markerList;
        }


        /// <summary>
        /// Positions in these events are in chartAreaCanvas coordinates. A key handler returns the
        /// point that becomes the new MarkerPoint.
        /// </summary>
        public delegate void DelegateMouseDown(Point point);
        public event DelegateMouseDown onMouseDown;

        public delegate void DelegateMouseMove(Point point, bool isEnter);
        public event DelegateMouseMove onMouseMoved;

        public delegate Point DelegateKeyDown(Key key, Point point);
        public event DelegateKeyDown onKeyDown;



        /// <summary>
        /// Each click moves keyboard focus to chartAssistCanvas and stores the position as
        /// MarkerPoint, the starting point that the next key press passes to onKeyDown.
        /// </summary>
        private void chartAreaCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Point mousePosition = e.GetPosition(this.chartAreaCanvas);

            chartAssistCanvas.Focus();

            MarkerPoint = mousePosition;

            onMouseDown?.Invoke(mousePosition);
        }
        
        /// <summary>
        /// Runs only while MouseAssistFlag is set. It toggles IsMouseEnter when the pointer crosses
        /// the plot bounds, then raises onMouseMoved on every move, including moves outside the
        /// plot.
        /// </summary>
        private void chartAreaCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (mChartParam.MouseAssistFlag)
            {
                Point mousePosition = e.GetPosition(this.chartAreaCanvas);

                if (mChartParam.IsMouseEnter)
                {
                    // The left and top edges count as inside and the right and bottom edges as
                    // outside: with left 50 and width 400, x = 449 is inside and x = 450 is
                    // outside.
                    if (mousePosition.X < mChartParam.ChartAreaLeftPosition
                        || mousePosition.X >= mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize
                        || mousePosition.Y < mChartParam.ChartAreaTopPosition
                        || mousePosition.Y >= mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize)
                    {
                        mChartParam.IsMouseEnter = false;
                    }
                }
                else
                {
                    if (mousePosition.X >= mChartParam.ChartAreaLeftPosition
                                            && mousePosition.X < mChartParam.ChartAreaLeftPosition + mChartParam.ChartAreaWidthSize
                                            && mousePosition.Y >= mChartParam.ChartAreaTopPosition
                                            && mousePosition.Y < mChartParam.ChartAreaTopPosition + mChartParam.ChartAreaHeightSize)
                    {
                        mChartParam.IsMouseEnter = true;
                    }
                }
                
                onMouseMoved?.Invoke(mousePosition, mChartParam.IsMouseEnter);
            }

        }


        /// <summary>
        /// The cursor is placed at the data point's pX and pY, not at the raw mouse position.
        /// Clearing the assist canvas first keeps only one cursor visible. The sub text shows
        /// whatever SetSubText last stored, so set it before calling this.
        /// </summary>
        public void drawMouseCursor(SeriesData sData)
        {
            mChartParam.MousePosition = new Point(sData.pX, sData.pY);

            chartAssistCanvas.Children.Clear();

            mMouseCursor.Draw(mChartParam.MousePosition);
            mSubText.drawText();

        }

        /// <summary>
        /// Removes both the cursor and the sub text, since both live on the assist canvas.
        /// </summary>
        public void MouseCursorClear()
        {
            chartAssistCanvas.Children.Clear();
        }

        public void SetSubText(string valueText)
        {
            mChartParam.SubText = valueText;
        }

        /// <summary>
        /// Passes through to the series, which turns a position on the chart into a time value;
        /// pairs with GetSeriesData to find the data point under the pointer.
        /// </summary>
        public double GetSeriesDataTime(Point mPoint)
        {
            return mSeries.getSeriesTimeToXPos(mPoint);
        }

        public SeriesData GetSeriesData(double mTime, double px)
        {
            return mSeries.getSeriesDataToTime(mTime, px);
        }

        /// <summary>
        /// With no subscriber, MarkerPoint stays unchanged. Every key is marked handled, so no key
        /// press reaching this handler travels further up the element tree, including keys the host
        /// ignores.
        /// </summary>
        private void Canvas_KeyDown(object sender, KeyEventArgs e)
        {
            Point point = onKeyDown?.Invoke(e.Key, MarkerPoint) ?? MarkerPoint;
            MarkerPoint = point;
            e.Handled = true;
        }
        


    }
}
