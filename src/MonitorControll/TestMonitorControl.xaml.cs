/*
 * Hosts two charts, testPortPressChart and leakRateChart, over a shared chartScrollBar and makes
 * them work as one view. Most public setters send the same value to both charts; a few touch only
 * one chart or the scroll bar. Data arrives through AddTpSeriesData and AddLRateSeriesData, which
 * read the scroll bar position to decide whether the charts follow new data, and only leak rate
 * batches resize the scroll thumb. Chart mouse and key input and scroll bar moves go up through
 * plain delegate events, while button and combo box input is raised again as bubbling routed
 * events owned by this control. The constructor must finish InitializeComponent before init,
 * because init calls into and subscribes to the named child controls.
 */
using Chart;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace AlraNex.MonitorControll
{
    /// <summary>
    /// TestMonitorControl.xaml에 대한 상호 작용 논리
    /// </summary>

    public partial class TestMonitorControl : UserControl
    {
        /// <summary>
        /// Raised with the scroll bar's min and max values when the bar changes while enabled; see
        /// chartScrollBar_onValueChanged.
        /// </summary>
        public delegate void DelegateScrollBarMoved(int minValue, int maxValue);
        public event DelegateScrollBarMoved moveScrollBar;
        /// <summary>
        /// Raised with the point a chart reports on mouse down. Both charts feed this one event, so
        /// the arguments alone don't say which chart was clicked.
        /// </summary>
        public delegate void DelegateMouseDown(Point point);
        public event DelegateMouseDown onChartAreaMouseDown;
        /// <summary>
        /// Raised for mouse moves on either chart; isEnter is passed through unchanged from the
        /// chart.
        /// </summary>
        public delegate void DelegateMouseMoved(Point point, bool isEnter);
        public event DelegateMouseMoved moveMousePosition;

        /// <summary>
        /// Unlike the other delegates this one returns a Point, which OnKeyDown hands back to the
        /// chart that raised the key press. With several subscribers, a multicast delegate returns
        /// only the last handler's result.
        /// </summary>
        public delegate Point DelegateKeyDown(Key key, Point point);
        public event DelegateKeyDown onChartAreaKeyDown;

        /// <summary>
        /// InitializeComponent creates the named children from the XAML; init must run after it,
        /// since it dereferences them.
        /// </summary>
        public TestMonitorControl()
        {
            InitializeComponent();  
            init();
        }

        /// <summary>
        /// Initializes both charts and the scroll bar, then wires their events. Both charts get
        /// mouse assist, but only the leak rate chart shows sub text.
        /// </summary>
        private void init()
        {
            testPortPressChart.init();
            testPortPressChart.SetMouseAssistFlag(true);
            leakRateChart.init();
            leakRateChart.SetMouseAssistFlag(true);
            leakRateChart.ShowSubText(true);
            chartScrollBar.init();
            // Subscribing here, once from the constructor, routes each scroll bar change through
            // chartScrollBar_onValueChanged; running init a second time would add a second
            // subscription and forward each change twice.
            chartScrollBar.onValueChanged += chartScrollBar_onValueChanged;

            // The same three handlers serve both charts, so events from either chart reach the
            // parent through one event each.
            leakRateChart.onMouseMoved += OnMouseMoved;
            testPortPressChart.onMouseMoved += OnMouseMoved;
            leakRateChart.onMouseDown += OnMouseDown;
            testPortPressChart.onMouseDown += OnMouseDown;
            leakRateChart.onKeyDown += OnKeyDown;
            testPortPressChart.onKeyDown += OnKeyDown;
        }

        /// <summary>
        /// Shows the manual test button only when measurement is not automatic.
        /// </summary>
        public void SetDataMeasure(bool isAuto)
        {
            if(isAuto)
            {
                // Collapsed, not Hidden, so the hidden button takes no layout space.
                BtManualTest.Visibility = Visibility.Collapsed;
            }
            else
            {
                BtManualTest.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Bubbling routed event raised by btTestStart_Click; ancestors can attach handlers to it
        /// by its routed event name. Registering a second routed event with the same name on this
        /// owner type throws, so each name in this class is distinct.
        /// </summary>
        public static readonly RoutedEvent btTestStartClickEvent =
            EventManager.RegisterRoutedEvent("BtTestStartClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        /// <summary>
        /// CLR wrapper so code can use += and -= on the routed event; handlers are stored on this
        /// element through AddHandler, not in a delegate field.
        /// </summary>
        public event RoutedEventHandler BtTestStartClick
        {
            add { this.AddHandler(btTestStartClickEvent, value); }
            remove { this.RemoveHandler(btTestStartClickEvent, value); }
        }

        private void btTestStart_Click(object sender, RoutedEventArgs e)
        {
            // A new RoutedEventArgs carries only the event identity. RaiseEvent sets its Source to
            // this control, so listeners see the control, not the clicked button. Every click
            // handler below follows the same pattern.
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btTestStartClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        /// <summary>
        /// The third argument is always true for both series setters in this class.
        /// </summary>
        public void SetTestPortSeries(int scaleType, int drawType)
        {
            testPortPressChart.SetSeriesType(scaleType, drawType, true);
        }
        
        public void SetLeakRateSeries(int scaleType, int drawType)
        {
            leakRateChart.SetSeriesType(scaleType, drawType, true);
        }

        /// <summary>
        /// Recomputes both plot areas, then aligns PanelChartControl's horizontal margin with the
        /// leak rate chart's plot area.
        /// </summary>
        public void ChartAdjust()
        {
            testPortPressChart.ChartAreaAdjust();
            leakRateChart.ChartAreaAdjust();

            // Values are read after both ChartAreaAdjust calls so the margin uses the adjusted
            // layout. Top and bottom are 0, so only left and right follow the chart: a left
            // position of 60 and a right margin of 20 give a Thickness of 60, 0, 20, 0.
            Thickness thickness = new Thickness() { Left = leakRateChart.GetChartAreaLeftPosition(), Top = 0, Right = leakRateChart.GetChartAreaRightMargin(), Bottom = 0 };

            PanelChartControl.Margin = thickness;
        }

        public void SetChartAreaBackgroundColor(Color color)
        {
            testPortPressChart.SetChartAreaBackgroundColor(color);
            leakRateChart.SetChartAreaBackgroundColor(color);
        }

        /// <summary>
        /// One color sets both frame and grid on each chart; there is no separate grid color setter
        /// here.
        /// </summary>
        public void SetFrameColor(Color color)
        {
            testPortPressChart.SetChartFrameColor(color);
            testPortPressChart.SetChartGridColor(color);
            leakRateChart.SetChartFrameColor(color);
            leakRateChart.SetChartGridColor(color);
        }

        public void SetFontColor(Color color)
        {
            testPortPressChart.SetFontColor(color);
            leakRateChart.SetFontColor(color);
        }

        public void SetTpSeriesColor(Color color)
        {
            testPortPressChart.SetSeriesColor(color);
        }

        public void SetLRateSeriesColor(Color color)
        {
            leakRateChart.SetSeriesColor(color);
        }

        /// <summary>
        /// Setting a title also turns its display on; this control has no call that turns it off
        /// again.
        /// </summary>
        public void SetTpVerticalAxisTitle(String title)
        {
            testPortPressChart.SetVerticalAxisTitle(title);
            testPortPressChart.SetVerticalAxisTitleShow(true);
        }

        /// <summary>
        /// One format string is applied to the left axis scale text of both charts.
        /// </summary>
        public void SetChartLeftAxisTextFormat(String text)
        {
            leakRateChart.SetLeftAxisScaleTextFormat(text);
            testPortPressChart.SetLeftAxisScaleTextFormat(text);
        }

        public void SetLRateVerticalAxisTitle(String title)
        {
            leakRateChart.SetVerticalAxisTitle(title);
            leakRateChart.SetVerticalAxisTitleShow(true);
        }

        public void SetTpGridLineType(int type)
        {
            testPortPressChart.SetGridLineType(type);
        }

        public void SetLRateGridLineType(int type)
        {
            leakRateChart.SetGridLineType(type);
        }

        /// <summary>
        /// Only the leak rate chart's horizontal value text can be toggled from here.
        /// </summary>
        public void SetLRateChartHorizontalTextShow(bool isShow)
        {
            leakRateChart.SetHorizontalValueTextShow(isShow);
        }

        /// <summary>
        /// Both charts always get the new range; the scroll bar range is set only while the scroll
        /// bar reports a maximum of 0.
        /// </summary>
        public void SetHorizontalRange(double min, double max)
        {
            testPortPressChart.SetHorizontalShowRange(min, max);
            leakRateChart.SetHorizontalShowRange(min, max);

            // Example: if GetHorizontalRangeMax returns 0, a call with 0 and 600 passes 0 and 600
            // to the scroll bar; once it returns a nonzero maximum, later calls change only the
            // charts.
            if(chartScrollBar.GetHorizontalRangeMax() == 0)
            {
                chartScrollBar.SetHorizontalRange(min, max);
            }
        }

        /// <summary>
        /// Vertical ranges are set for each chart separately, unlike the shared horizontal range.
        /// </summary>
        public void SetTpVerticalRange(double min, double max)
        {
            testPortPressChart.SetVerticalShowRange(min, max);            
        }

        public void SetLRateVerticalRange(double min, double max)
        {
            leakRateChart.SetVerticalShowRange(min, max);
        }

        /// <summary>
        /// Both charts get the same tNum and dNum, so their thinning stays matched.
        /// </summary>
        public void SetThinningNum(int tNum, int dNum)
        {
            testPortPressChart.setSeriesDataThinning(tNum, dNum);
            leakRateChart.setSeriesDataThinning(tNum, dNum);
        }

        public void SetLeakrateChartScaleNum(int num)
        {
            leakRateChart.SetVerticalScaleNum(num);
        }

        public void SetLeakrateChartSeriesScaleType(int type)
        {
            leakRateChart.SetSeriesScaleType(type);
        }

        /// <summary>
        /// Adds test port data without touching the scroll thumb; only AddLRateSeriesData and
        /// ChangeTimeRange resize it.
        /// </summary>
        public void AddTpSeriesData(List<SeriesData> seriesData)
        {
            // The chart is told to move with the new data only when the scroll bar position equals
            // 100 exactly; at 99 or any other value isScrollMove is false.
            Boolean isScrollMove = chartScrollBar.GetScrollBarPosition() == 100;
            testPortPressChart.addSeriesData(seriesData, isScrollMove);
        }

        /// <summary>
        /// Adds leak rate data under the same position check, then sizes the scroll thumb from the
        /// batch's time span.
        /// </summary>
        public void AddLRateSeriesData(List<SeriesData> seriesData)
        {
            Boolean isScrollMove = chartScrollBar.GetScrollBarPosition() == 100;
            leakRateChart.addSeriesData(seriesData, isScrollMove);

            // Needs at least two entries so there is a first and a last time; with 0 or 1 entries
            // the thumb keeps its size. The span runs from index 0 to the last index, for example
            // times 2.0 and 12.0, so it equals the real span only when the list is ordered by
            // time.
            if(seriesData.Count > 1)
            {
                chartScrollBar.setScrollBarThumbSize(seriesData[0].time, seriesData[seriesData.Count - 1].time);
            }
        }

        //데이터 Timescale 변경
        public void ChangeTimeRange(int no, List<SeriesData> seriesData)
        {
            // The same time scale number goes to both charts and the scroll bar, putting all three
            // on one scale before the thumb is resized.
            testPortPressChart.changeTimeRange(no);
            leakRateChart.changeTimeRange(no);
            chartScrollBar.SetTimeScale(no);

            // Same two-entry guard and first-to-last time span as AddLRateSeriesData; the caller
            // supplies the list.
            if(seriesData.Count > 1)
            {
                chartScrollBar.setScrollBarThumbSize(seriesData[0].time, seriesData[seriesData.Count - 1].time);
            }
        }

        //차트 Time Scale Min
        public double GetChartTimeMin()
        {
            // Read from the test port chart only; the leak rate chart is not consulted.
            return testPortPressChart.GetHorizontalShowRangeMin();
        }

        //차트 Time Scale max
        public double GetChartTimeMax()
        {
            // Also read from the test port chart alone.
            return testPortPressChart.GetHorizontalShowRangeMax();
        }

        /// <summary>
        /// Marker lookups work on one chart each: this one reads the leak rate chart,
        /// GetTCMarkerData reads the test port chart.
        /// </summary>
        public SeriesData GetLCMarkerData(int no)
        {
            return leakRateChart.GetMarkerData(no);
        }

        public SeriesData GetTCMarkerData(int no)
        {
            return testPortPressChart.GetMarkerData(no);
        }

        /// <summary>
        /// Setpoints exist only on the leak rate chart; these flag and value setters touch nothing
        /// else.
        /// </summary>
        public void SetLRateChartSetpointShowFlag(Boolean sp1, Boolean sp2, Boolean sp3)
        {
            leakRateChart.SetSetpointShowFlag(sp1, sp2, sp3);
        }

        public void SetLRateChartSetpoint1Value(double value)
        {
            leakRateChart.SetSetpoint1Value(value);
        }

        public void SetLRateChartSetpoint2Value(double value)
        {
            leakRateChart.SetSetpoint2Value(value);
        }

        public void SetLRateChartSetpoint3Value(double value)
        {
            leakRateChart.SetSetpoint3Value(value);
        }

        /// <summary>
        /// Marker settings go to both charts with the same arguments so markers match on both;
        /// adding, removing, clearing and coloring below follow the same rule.
        /// </summary>
        public void SetMarkerShowFlag(Boolean marker1, Boolean marker2, Boolean marker3, Boolean marker4)
        {
            leakRateChart.SetShowMarker(marker1, marker2, marker3, marker4);
            testPortPressChart.SetShowMarker(marker1, marker2, marker3, marker4);
        }

        /// <summary>
        /// no selects the marker and the same flag goes to both charts.
        /// </summary>
        public void SetMarkerAddFlag(int no, Boolean flag)
        {
            leakRateChart.SetAddMarkerFlag(no, flag);
            testPortPressChart.SetAddMarkerFlag(no, flag);
        }

        public void RemoveMarker(int no)
        {
            leakRateChart.RemoveMarker(no);
            testPortPressChart.RemoveMarker(no);
        }
       
        public void SetMarkerRemoveFlag(int no, Boolean flag)
        {
            leakRateChart.SetRemoveMarkerFlag(no, flag);
            testPortPressChart.SetRemoveMarkerFlag(no, flag);
        }
        
        //marker 전체 제거
        public void MarkerClear()
        {
            leakRateChart.ClearMarker();
            testPortPressChart.ClearMarker();
        }
        
        //chart data 리셋
        public void DataReset(int no)
        {
            // Resets the scroll bar first, then both charts, all with the same no.
            chartScrollBar.dataReset(no);
            testPortPressChart.dataReset(no);
            leakRateChart.dataReset(no);
        }
        
        //no에 해당하는 TimeScale Value 출력
        public double GetTimeScaleValue(int no)
        {
            // Read from the leak rate chart only.
            return leakRateChart.getTimeScaleValue(no);
        }
        
        //radar thinning 수에 따른 chart Draw
        public void Draw(int thinning)
        {
            // Both charts redraw with the same thinning value.
            testPortPressChart.drawChart(thinning);
            leakRateChart.drawChart(thinning);
        }
        
        //Scroll이 움직이면 Drawing : 부모 view에서 받음

        private void chartScrollBar_onValueChanged(int minValue, int maxValue)
        {
        //Parameter로 min, max Time Length를 반환해줌 
            if (chartScrollBar.IsEnabled)
            {
                // Forwards the range only when the scroll bar is enabled; changes made while it is
                // disabled are dropped and the parent is not told.
                moveScrollBar.Invoke(minValue, maxValue);
            }
        }
        
        
        /// <summary>
        /// Reports the scroll bar's IsControlling state to the parent.
        /// </summary>
        public bool ScrollBarControlling()
        {
            return chartScrollBar.IsControlling();
        }
        
        //UI 버튼 Lock

        public void SetOperationLock(bool flag, bool isAll)
        {

            // flag enables or disables these seven operation controls together.
            cmbChartType.IsEnabled = flag;
            cmbTimeRange.IsEnabled = flag;
            btOutput.IsEnabled = flag;
            btAutoZero.IsEnabled = flag;
            btReCal.IsEnabled = flag;
            btCleanUp.IsEnabled = flag;
            btCalibLeak.IsEnabled = flag;

            // isAll decides whether btTestStart follows flag; otherwise it is forced enabled.
            // Example: SetOperationLock(false, false) disables the seven controls but leaves the
            // start button usable, while SetOperationLock(false, true) disables it as well.
            if(isAll)
            {
                btTestStart.IsEnabled = flag;
            }
            else
            {
                btTestStart.IsEnabled = true;
            }           
        }

        private void OnMouseDown(Point mPoint)
        {
            // Passes the chart's point straight to onChartAreaMouseDown subscribers.
            onChartAreaMouseDown.Invoke(mPoint);
        }

        private void OnMouseMoved(Point mPoint, bool isEnter)
        {
            // Forwards point and isEnter unchanged to moveMousePosition subscribers.
            moveMousePosition.Invoke(mPoint, isEnter);
        }

        private Point OnKeyDown(Key key, Point point)
        {
            // Returns whatever Point the parent's handler returns, so the chart receives a point
            // chosen by the parent.
            return onChartAreaKeyDown.Invoke(key, point);
        }

        public double GetLeakRateDataTime(Point mPoint)
        {
            // Converts a point on the leak rate chart into a time. The result is the double that
            // GetLeakRateChartSeriesData and GetTestPortChartSeriesData take, so one position can
            // query both charts.
            return leakRateChart.GetSeriesDataTime(mPoint);
        }

        public SeriesData GetLeakRateChartSeriesData(Double mTime, Double px)
        {
            // px is passed through unchanged together with the time.
            return leakRateChart.GetSeriesData(mTime, px);
        }

        public SeriesData GetTestPortChartSeriesData(Double mTime, Double px)
        {
            return testPortPressChart.GetSeriesData(mTime, px);
        }

        public void SetLeakRateSubText(String text)
        {
            leakRateChart.SetSubText(text);
        }

        //leak rate chart mouse coursor 그리기
        public void LeakRateChartDrawCursor(SeriesData mData)
        {
            // Draws the leak rate chart's cursor for the given data; the test port chart has its
            // own pair of cursor methods below.
            leakRateChart.drawMouseCursor(mData);
        }
        
        //marker cursor 지우기
        public void LeakRateChartCursorClear()
        {
            // Clears the leak rate chart's cursor only; TestPortChartCursorClear clears the other
            // chart.
            leakRateChart.MouseCursorClear();
        }

        public void TestPortChartCursorClear()
        {
            testPortPressChart.MouseCursorClear();
        }

        public void TestPortChartDrawCursor(SeriesData mData)
        {
            testPortPressChart.drawMouseCursor(mData);
        }

        private void cmbTimeRange_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Raises CmbTimeRangeChanged with no selection data; listeners have to read the new
            // selection elsewhere.
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(cmbTimeRangeChangedEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        /// <summary>
        /// Range up, range down, move up, move down, move center and marker difference are separate
        /// routed events, each raised by its own click handler with no payload.
        /// </summary>
        public static readonly RoutedEvent btRangeUpClickEvent =
            EventManager.RegisterRoutedEvent("BtRangeUpClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtRangeUpClick
        {
            add { this.AddHandler(btRangeUpClickEvent, value); }
            remove { this.RemoveHandler(btRangeUpClickEvent, value); }
        }

        private void btRangeUpClick_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btRangeUpClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btRangeDownClickEvent =
            EventManager.RegisterRoutedEvent("BtRangeDownClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtRangeDownClick
        {
            add { this.AddHandler(btRangeDownClickEvent, value); }
            remove { this.RemoveHandler(btRangeDownClickEvent, value); }
        }

        private void btRangeDownClick_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btRangeDownClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMoveUpClickEvent =
            EventManager.RegisterRoutedEvent("BtMoveUpClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMoveUpClick
        {
            add { this.AddHandler(btMoveUpClickEvent, value); }
            remove { this.RemoveHandler(btMoveUpClickEvent, value); }
        }

        private void btMoveUp_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMoveUpClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMoveDownClickEvent =
            EventManager.RegisterRoutedEvent("BtMoveDownClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMoveDownClick
        {
            add { this.AddHandler(btMoveDownClickEvent, value); }
            remove { this.RemoveHandler(btMoveDownClickEvent, value); }
        }

        private void btMoveDown_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMoveDownClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarkerDifferenceClickEvent =
            EventManager.RegisterRoutedEvent("BtMarkerDifferenceClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarkerDifferenceClick
        {
            add { this.AddHandler(btMarkerDifferenceClickEvent, value); }
            remove { this.RemoveHandler(btMarkerDifferenceClickEvent, value); }
        }

        private void btMarkerDifference_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarkerDifferenceClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMoveCenterClickEvent =
            EventManager.RegisterRoutedEvent("BtMoveCenterClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMoveCenterClick
        {
            add { this.AddHandler(btMoveCenterClickEvent, value); }
            remove { this.RemoveHandler(btMoveCenterClickEvent, value); }
        }

        private void btMoveCenter_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMoveCenterClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        /// <summary>
        /// Raised by cmbTimeRange_SelectionChanged, which sits earlier in the class; static fields
        /// are all set before any instance exists, so that order does not matter.
        /// </summary>
        public static readonly RoutedEvent cmbTimeRangeChangedEvent =
            EventManager.RegisterRoutedEvent("CmbTimeRangeChanged", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler CmbTimeRangeChanged
        {
            add { this.AddHandler(cmbTimeRangeChangedEvent, value); }
            remove { this.RemoveHandler(cmbTimeRangeChangedEvent, value); }
        }

        /// <summary>
        /// Raised from cmbChartType_SelectionChanged on each selection change, again with no
        /// selection data.
        /// </summary>
        public static readonly RoutedEvent cmbChartTypeChangedEvent =
            EventManager.RegisterRoutedEvent("CmbChartTypeChanged", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler CmbChartTypeChanged
        {
            add { this.AddHandler(cmbChartTypeChangedEvent, value); }
            remove { this.RemoveHandler(cmbChartTypeChangedEvent, value); }
        }

        private void cmbChartType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(cmbChartTypeChangedEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        private void leakRateChart_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Markers 1 to 4 each have Add, Remove and List routed events. Each click handler raises
        /// only its own event, so a listener must subscribe to all twelve to see every marker
        /// button.
        /// </summary>
        public static readonly RoutedEvent btMarker1AddClickEvent =
            EventManager.RegisterRoutedEvent("BtMarker1AddClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker1AddClick
        {
            add { this.AddHandler(btMarker1AddClickEvent, value); }
            remove { this.RemoveHandler(btMarker1AddClickEvent, value); }
        }

        private void btMarker1Add_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker1AddClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarker1RemoveClickEvent =
            EventManager.RegisterRoutedEvent("BtMarker1RemoveClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker1RemoveClick
        {
            add { this.AddHandler(btMarker1RemoveClickEvent, value); }
            remove { this.RemoveHandler(btMarker1RemoveClickEvent, value); }
        }

        private void btMarker1Remove_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker1RemoveClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarker1ListClickEvent =
            EventManager.RegisterRoutedEvent("BtMarker1ListClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker1ListClick
        {
            add { this.AddHandler(btMarker1ListClickEvent, value); }
            remove { this.RemoveHandler(btMarker1ListClickEvent, value); }
        }

        private void btMarker1List_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker1ListClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarker2AddClickEvent =
            EventManager.RegisterRoutedEvent("BtMarker2AddClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker2AddClick
        {
            add { this.AddHandler(btMarker2AddClickEvent, value); }
            remove { this.RemoveHandler(btMarker2AddClickEvent, value); }
        }

        private void btMarker2Add_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker2AddClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarker2RemoveClickEvent =
            EventManager.RegisterRoutedEvent("BtMarker2RemoveClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker2RemoveClick
        {
            add { this.AddHandler(btMarker2RemoveClickEvent, value); }
            remove { this.RemoveHandler(btMarker2RemoveClickEvent, value); }
        }

        private void btMarker2Remove_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker2RemoveClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarker2ListClickEvent =
            EventManager.RegisterRoutedEvent("BtMarker2ListClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker2ListClick
        {
            add { this.AddHandler(btMarker2ListClickEvent, value); }
            remove { this.RemoveHandler(btMarker2ListClickEvent, value); }
        }

        private void btMarker2List_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker2ListClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarker3AddClickEvent =
                    EventManager.RegisterRoutedEvent("BtMarker3AddClick", RoutingStrategy.Bubble,
                                                     typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker3AddClick
        {
            add { this.AddHandler(btMarker3AddClickEvent, value); }
            remove { this.RemoveHandler(btMarker3AddClickEvent, value); }
        }

        private void btMarker3Add_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker3AddClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarker3RemoveClickEvent =
            EventManager.RegisterRoutedEvent("BtMarker3RemoveClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker3RemoveClick
        {
            add { this.AddHandler(btMarker3RemoveClickEvent, value); }
            remove { this.RemoveHandler(btMarker3RemoveClickEvent, value); }
        }

        private void btMarker3Remove_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker3RemoveClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarker3ListClickEvent =
                    EventManager.RegisterRoutedEvent("BtMarker3ListClick", RoutingStrategy.Bubble,
                                                     typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker3ListClick
        {
            add { this.AddHandler(btMarker3ListClickEvent, value); }
            remove { this.RemoveHandler(btMarker3ListClickEvent, value); }
        }

        private void btMarker3List_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker3ListClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarker4AddClickEvent =
            EventManager.RegisterRoutedEvent("BtMarker4AddClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker4AddClick
        {
            add { this.AddHandler(btMarker4AddClickEvent, value); }
            remove { this.RemoveHandler(btMarker4AddClickEvent, value); }
        }

        private void btMarker4Add_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker4AddClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarker4RemoveClickEvent =
            EventManager.RegisterRoutedEvent("BtMarker4RemoveClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker4RemoveClick
        {
            add { this.AddHandler(btMarker4RemoveClickEvent, value); }
            remove { this.RemoveHandler(btMarker4RemoveClickEvent, value); }
        }

        private void btMarker4Remove_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker4RemoveClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarker4ListClickEvent =
            EventManager.RegisterRoutedEvent("BtMarker4ListClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarker4ListClick
        {
            add { this.AddHandler(btMarker4ListClickEvent, value); }
            remove { this.RemoveHandler(btMarker4ListClickEvent, value); }
        }

        private void btMarker4List_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarker4ListClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        /// <summary>
        /// Output, auto zero, recal, clean up and calib leak each raise their own routed event;
        /// these same buttons are enabled and disabled by SetOperationLock.
        /// </summary>
        public static readonly RoutedEvent btOutputClickEvent =
            EventManager.RegisterRoutedEvent("BtOutputClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtOutputClick
        {
            add { this.AddHandler(btOutputClickEvent, value); }
            remove { this.RemoveHandler(btOutputClickEvent, value); }
        }

        private void btOutput_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btOutputClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btAutoZeroClickEvent =
            EventManager.RegisterRoutedEvent("BtAutoZeroClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtAutoZeroClick
        {
            add { this.AddHandler(btAutoZeroClickEvent, value); }
            remove { this.RemoveHandler(btAutoZeroClickEvent, value); }
        }

        private void btAutoZero_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btAutoZeroClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btReCalClickEvent =
            EventManager.RegisterRoutedEvent("BtReCalClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtReCalClick
        {
            add { this.AddHandler(btReCalClickEvent, value); }
            remove { this.RemoveHandler(btReCalClickEvent, value); }
        }

        private void btReCal_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btReCalClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btCleanUpClickEvent =
            EventManager.RegisterRoutedEvent("BtCleanUpClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtCleanUpClick
        {
            add { this.AddHandler(btCleanUpClickEvent, value); }
            remove { this.RemoveHandler(btCleanUpClickEvent, value); }
        }

        private void btCleanUp_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btCleanUpClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btCalibLeakClickEvent =
            EventManager.RegisterRoutedEvent("BtCalibLeakClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtCalibLeakClick
        {
            add { this.AddHandler(btCalibLeakClickEvent, value); }
            remove { this.RemoveHandler(btCalibLeakClickEvent, value); }
        }

        private void btCalibLeak_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btCalibLeakClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        /// <summary>
        /// Marker detail buttons 1 to 4 each raise a separate routed event.
        /// </summary>
        public static readonly RoutedEvent btMarkerDetail1ClickEvent =
            EventManager.RegisterRoutedEvent("BtMarkerDetail1Click", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarkerDetail1Click
        {
            add { this.AddHandler(btMarkerDetail1ClickEvent, value); }
            remove { this.RemoveHandler(btMarkerDetail1ClickEvent, value); }
        }

        private void BtMarkerDetail1_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarkerDetail1ClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarkerDetail2ClickEvent =
            EventManager.RegisterRoutedEvent("BtMarkerDetail2Click", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarkerDetail2Click
        {
            add { this.AddHandler(btMarkerDetail2ClickEvent, value); }
            remove { this.RemoveHandler(btMarkerDetail2ClickEvent, value); }
        }

        private void BtMarkerDetail2_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarkerDetail2ClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarkerDetail3ClickEvent =
            EventManager.RegisterRoutedEvent("BtMarkerDetail3Click", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarkerDetail3Click
        {
            add { this.AddHandler(btMarkerDetail3ClickEvent, value); }
            remove { this.RemoveHandler(btMarkerDetail3ClickEvent, value); }
        }

        private void BtMarkerDetail3_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarkerDetail3ClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btMarkerDetail4ClickEvent =
            EventManager.RegisterRoutedEvent("BtMarkerDetail4Click", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtMarkerDetail4Click
        {
            add { this.AddHandler(btMarkerDetail4ClickEvent, value); }
            remove { this.RemoveHandler(btMarkerDetail4ClickEvent, value); }
        }

        private void BtMarkerDetail4_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btMarkerDetail4ClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        /// <summary>
        /// Manual test start, stop and pause raise separate routed events; start and stop colors
        /// are set through SetManualButtonColor.
        /// </summary>
        public static readonly RoutedEvent btManualTestStartClickEvent =
            EventManager.RegisterRoutedEvent("BtManualTestStartClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtManualTestStartClick
        {
            add { this.AddHandler(btManualTestStartClickEvent, value); }
            remove { this.RemoveHandler(btManualTestStartClickEvent, value); }
        }

        private void BtManualTestStart_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btManualTestStartClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

       public static readonly RoutedEvent btManualTestStopClickEvent =
            EventManager.RegisterRoutedEvent("BtManualTestStopClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtManualTestStopClick
        {
            add { this.AddHandler(btManualTestStopClickEvent, value); }
            remove { this.RemoveHandler(btManualTestStopClickEvent, value); }
        }

        private void BtManualTestStop_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btManualTestStopClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        public static readonly RoutedEvent btManualTestPauseClickEvent =
            EventManager.RegisterRoutedEvent("BtManualTestPauseClick", RoutingStrategy.Bubble,
                                             typeof(RoutedEventHandler), typeof(TestMonitorControl));

        public event RoutedEventHandler BtManualTestPauseClick
        {
            add { this.AddHandler(btManualTestPauseClickEvent, value); }
            remove { this.RemoveHandler(btManualTestPauseClickEvent, value); }
        }

        private void BtManualTestPause_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs RoutingEventArgs = new RoutedEventArgs(btManualTestPauseClickEvent);
            this.RaiseEvent(RoutingEventArgs);
        }

        /// <summary>
        /// Sets manual button backgrounds by status code; values other than 0, 1 and 2 change
        /// nothing.
        /// </summary>
        public void SetManualButtonColor(int status)
        {
            // Dispatcher.Invoke runs the switch on this control's UI thread and waits for it to
            // finish, so callers on other threads can use this method.
            Dispatcher.Invoke(() =>
            {
                switch (status)
                {
                    case 0://default
                        // FindResource throws if the key is not found in the resource lookup
                        // chain, and the cast requires the resource to be a SolidColorBrush.
                        btManualTestStart.Background = (SolidColorBrush)this.FindResource("BtBackgroundColor");
                        btManualTestStop.Background = (SolidColorBrush)this.FindResource("BtBackgroundColor");
                        break;
                    case 1://manual start
                        // Only the start button changes for status 1; the stop button keeps its
                        // current brush.
                        btManualTestStart.Background = new SolidColorBrush(Colors.DodgerBlue);
                        break;
                    case 2://manual stop
                        // Status 2 gives start the hover brush and resets stop, so after status 1
                        // then 2 the start button no longer shows DodgerBlue.
                        btManualTestStart.Background = (SolidColorBrush)this.FindResource("HoverButtonBackgroundColor");
                        btManualTestStop.Background = (SolidColorBrush)this.FindResource("BtBackgroundColor");
                        break;
                    default:
                        break;
                }
            });
        }

        /// <summary>
        /// The same brush goes to the given marker on both charts, keeping marker colors matched.
        /// </summary>
        public void SetMarkerColor(int no, SolidColorBrush color)
        {
            leakRateChart.SetMarkerColor(no, color);
            testPortPressChart.SetMarkerColor(no, color);
        }
    }
}
