/*
 * Part of the main window that handles three jobs. It reloads a saved comma-separated test log
 * into the leak-rate and test-port charts and prepares the next product number. It runs a polling
 * loop that reconnects the serial link, sets the status colour and button states, and redraws the
 * charts. It runs a background writer that writes a log header, drains buffered data rows, appends
 * markers and moves on to the next product number. The three share the galberio settings object,
 * the chart control, the series lists, the write buffer guarded by LogDataLock, and flags such as
 * LogWriteState, chartChangeFlag and isTaskRunning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.IO.Ports;                  //SerialPortクラス
using System.Text.RegularExpressions;   //正規表現
using System.Collections;               //ArrayListコレクションを使うのに必要
using System.Windows.Forms;
using System.IO;
using System.Threading.Tasks;
using AlraNex.MonitorViewModel;
using SerialSetting;
using Chart;


namespace AlraNex
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Loads a log file only while no test is running and only after the user confirms that the
        /// current test data will be lost. Parsing, chart filling and product-number preparation
        /// all happen inside one dispatcher call, so the wait cursor stays up until all of it is
        /// done.
        /// </summary>
        private async void MenuItem_FileLoad_Click(object sender, RoutedEventArgs e)
        {
            if (galberio.IsTesting == false)
            {
                if (System.Windows.MessageBox.Show("Test data will be deleted. Is that okay?", "Confirmation", System.Windows.MessageBoxButton.OKCancel) == System.Windows.MessageBoxResult.OK)
                {
                    System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog
                    {
                        Title = "ログファイルを選択してください。"
                    };

                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        //ログファイルをオープンする。
                        this.Cursor = System.Windows.Input.Cursors.Wait;

                        // FileShare.ReadWrite lets the file be opened even while another handle
                        // still holds it open for writing. Read access alone would refuse such a
                        // file.
                        FileStream fileStream = new FileStream(openFileDialog1.FileName, FileMode.Open, System.IO.FileAccess.Read,
                                                FileShare.ReadWrite);
                        var reader = new StreamReader(fileStream);

                        // The await resumes only after the whole lambda has finished. That is why
                        // the cursor is reset to the arrow afterwards and not inside the lambda.
                        await Dispatcher.InvokeAsync(() =>
                        {
                            //ファイルを開く前の初期化
                            try
                            {
                                // Clearing the series, the log list, the chart data and the
                                // markers first keeps rows from an earlier load or test from
                                // mixing with the file's rows.
                                lRateSeriesData.Clear();
                                tpSeriesData.Clear();
                                mLogDataList.Clear();
                                testMonitorControl.DataReset(galberio.TimeRangeScaleNo);
                                MarkerDataInit();
                                // Peek returns -1 at end of stream, so every line of the file is
                                // read in turn.
                                while (reader.Peek() != -1)
                                {
                                    String[] values = reader.ReadLine().Split(',');
                                    // A line with no comma splits into a single field and is
                                    // skipped here. Blank lines and any single-column lines are
                                    // ignored this way.
                                    if (values.Length > 1)
                                    {
                                        // Header keys copy the second field into galberio, and the
                                        // continue moves straight to the next line. These are the
                                        // same keys FileWriteTask writes at the start of a log.
                                        // DATE is recognised but deliberately discarded.
                                        switch (values[0])
                                        {
                                            case "DATE": continue;
                                            case "PROPERTY":
                                                galberio.PropertyName = values[1];
                                                continue;
                                            case "OPERATOR":
                                                galberio.OperatorName = values[1];
                                                continue;
                                            case "PRODUCT":
                                                galberio.ProductName = values[1];
                                                continue;
                                            case "PRODUCT_NO":
                                                galberio.ProductNo = values[1];
                                                continue;
                                            case "SETPOINT1":
                                                galberio.Setpoint1 = values[1];
                                                continue;
                                            case "SETPOINT2":
                                                galberio.Setpoint2 = values[1];
                                                continue;
                                            case "SETPOINT3":
                                                galberio.Setpoint3 = values[1];
                                                continue;
                                            case "LEAKRATE_UNIT":
                                                galberio.LeakRateUnit = values[1];
                                                continue;
                                            case "PRESSURE_UNIT":
                                                galberio.PressureUnit = values[1];
                                                continue;
                                        }
                                        // A data row needs at least four fields, with columns 1 to
                                        // 3 all numeric. Column 1 is parsed with int.Parse, so a
                                        // time that is not an integer literal throws and ends the
                                        // parse through the catch below.
                                        if (values.Length > 3 && IsNumber(values[1]) && IsNumber(values[2]) && IsNumber(values[3]))
                                        {
                                            // Both series share column 1 as their time axis value.
                                            // Column 2 feeds the leak-rate series and column 3
                                            // feeds the test-port pressure series.
                                            lRateSeriesData.Add(new SeriesData(int.Parse(values[1]), Double.Parse(values[2])));
                                            tpSeriesData.Add(new SeriesData(int.Parse(values[1]), double.Parse(values[3])));
                                            // Rows with nine or more fields also carry a marker.
                                            // Column 6 holds the marker slot, columns 4 and 5 hold
                                            // two temperatures kept as strings, column 7 holds the
                                            // name and column 8 holds the comment.
                                            if (values.Length > 8)
                                            {
                                                SeriesData lRateMarkerData = null;
                                                SeriesData tpMarkerData = null;

                                                // Only the slot texts "1" to "4" are handled. Any
                                                // other value leaves both marker points null, so the
                                                // row adds plot data but no marker.
                                                switch (values[6])
                                                {
                                                    case "1":
                                                        galberio.MarkerTime1 = values[1];
                                                        galberio.MarkerLRate1 = values[2];
                                                        galberio.MarkerTP1 = values[3];
                                                        galberio.MarkerTEMP1 = values[4];
                                                        galberio.MarkerTMPTEMP1 = values[5];
                                                        galberio.MarkerName1 = values[7];
                                                        galberio.MarkerComment1 = values[8];


                                                        // The marker point is rebuilt from the strings just
                                                        // stored. Here the time is parsed as a double, so
                                                        // its value matches the plotted row time.
                                                        lRateMarkerData = new SeriesData(double.Parse(galberio.MarkerTime1), double.Parse(galberio.MarkerLRate1));
                                                        tpMarkerData = new SeriesData(double.Parse(galberio.MarkerTime1), double.Parse(galberio.MarkerTP1));
                                                        // The slot's add flag is raised here and cleared
                                                        // with SetMarkerAddFlag(0) right after the two
                                                        // AddMarker calls below. Keep that bracketing if
                                                        // either call is moved.
                                                        SetMarkerAddFlag(1);

                                                        break;
                                                    case "2":
                                                        galberio.MarkerTime2 = values[1];
                                                        galberio.MarkerLRate2 = values[2];
                                                        galberio.MarkerTP2 = values[3];
                                                        galberio.MarkerTEMP2 = values[4];
                                                        galberio.MarkerTMPTEMP2 = values[5];
                                                        galberio.MarkerName2 = values[7];
                                                        galberio.MarkerComment2 = values[8];
                                                        lRateMarkerData = new SeriesData(double.Parse(galberio.MarkerTime2), double.Parse(galberio.MarkerLRate2));
                                                        tpMarkerData = new SeriesData(double.Parse(galberio.MarkerTime2), double.Parse(galberio.MarkerTP2));
                                                        SetMarkerAddFlag(2);
                                                        break;
                                                    case "3":
                                                        galberio.MarkerTime3 = values[1];
                                                        galberio.MarkerLRate3 = values[2];
                                                        galberio.MarkerTP3 = values[3];
                                                        galberio.MarkerTEMP3 = values[4];
                                                        galberio.MarkerTMPTEMP3 = values[5];
                                                        galberio.MarkerName3 = values[7];
                                                        galberio.MarkerComment3 = values[8];
                                                        lRateMarkerData = new SeriesData(double.Parse(galberio.MarkerTime3), double.Parse(galberio.MarkerLRate3));
                                                        tpMarkerData = new SeriesData(double.Parse(galberio.MarkerTime3), double.Parse(galberio.MarkerTP3));
                                                        SetMarkerAddFlag(3);
                                                        break;
                                                    case "4":
                                                        galberio.MarkerTime4 = values[1];
                                                        galberio.MarkerLRate4 = values[2];
                                                        galberio.MarkerTP4 = values[3];
                                                        galberio.MarkerTEMP4 = values[4];
                                                        galberio.MarkerTMPTEMP4 = values[5];
                                                        galberio.MarkerName4 = values[7];
                                                        galberio.MarkerComment4 = values[8];
                                                        lRateMarkerData = new SeriesData(double.Parse(galberio.MarkerTime4), double.Parse(galberio.MarkerLRate4));
                                                        tpMarkerData = new SeriesData(double.Parse(galberio.MarkerTime4), double.Parse(galberio.MarkerTP4));
                                                        SetMarkerAddFlag(4);
                                                        break;
                                                }

                                                // Both points are non-null only when column 6
                                                // matched a slot. The marker is then placed on the
                                                // leak-rate chart and the pressure chart at the same
                                                // time.
                                                if (lRateMarkerData != null && tpMarkerData != null)
                                                {
                                                    testMonitorControl.leakRateChart.AddMarker(lRateMarkerData);
                                                    testMonitorControl.testPortPressChart.AddMarker(tpMarkerData);
                                                    SetMarkerAddFlag(0);

                                                }
                                            }
                                        }
                                    }

                                }

                            }
                            catch (Exception ex)
                            {
                                // Any exception ends parsing, including parse errors in the header
                                // or in a row. Rows read before the failure remain in the series
                                // and are still drawn by the finally block.
                                System.Windows.MessageBox.Show("It is not a log folder for GALBERIO. Or it may be damaged.\nError message：" + ex.ToString());

                            }
                            finally
                            {
                                // The finally block runs on success and on error. Closing the
                                // reader also releases the file stream. Charts are filled only
                                // when each series has at least two points, so an empty file or a
                                // one-row file leaves the cleared charts empty.
                                reader.Close();
                                if (lRateSeriesData.Count > 1 && tpSeriesData.Count > 1)
                                {
                                    testMonitorControl.AddLRateSeriesData(lRateSeriesData);
                                    // Each setpoint line is drawn only if its header value is
                                    // numeric. Missing or blank setpoints are simply not shown.
                                    if (IsNumber(galberio.Setpoint1))
                                    {
                                        testMonitorControl.SetLRateChartSetpoint1Value(Double.Parse(galberio.Setpoint1));
                                    }
                                    if (IsNumber(galberio.Setpoint2))
                                    {
                                        testMonitorControl.SetLRateChartSetpoint2Value(Double.Parse(galberio.Setpoint2));
                                    }
                                    if (IsNumber(galberio.Setpoint3))
                                    {
                                        testMonitorControl.SetLRateChartSetpoint3Value(Double.Parse(galberio.Setpoint3));
                                    }

                                    // The leak-rate range and the axis titles use the unit strings
                                    // read from the header. If the file had no unit lines, the
                                    // values already held in galberio are used.
                                    SetLeakRateRange(galberio.LeakRateUnit);

                                    testMonitorControl.SetLRateVerticalAxisTitle("LEAK RATE [" + galberio.LeakRateUnit + "]");
                                    testMonitorControl.AddTpSeriesData(tpSeriesData);
                                    testMonitorControl.SetTpVerticalAxisTitle("TEST PORT [" + galberio.PressureUnit + "]");

                                    // The visible time window is centred on the last sample and is
                                    // one scale width wide. For example, with a last time of 100
                                    // and a scale of 60, the window is 70 to 130. With a last time
                                    // of 20, the minimum would be -10, so the window is clamped to
                                    // 0 to 60 by the branch below.
                                    galberio.TimeIndicationRangeMax = lRateSeriesData[lRateSeriesData.Count - 1].time + testMonitorControl.GetTimeScaleValue(galberio.TimeRangeScaleNo) / 2;
                                    galberio.TimeIndicationRangeMin = galberio.TimeIndicationRangeMax - testMonitorControl.GetTimeScaleValue(galberio.TimeRangeScaleNo);
                                    if (galberio.TimeIndicationRangeMin < 0)
                                    {
                                        galberio.TimeIndicationRangeMin = 0;
                                        galberio.TimeIndicationRangeMax = testMonitorControl.GetTimeScaleValue(galberio.TimeRangeScaleNo);
                                    }
                                    testMonitorControl.SetHorizontalRange(galberio.TimeIndicationRangeMin, galberio.TimeIndicationRangeMax);


                                }
                                // This prepares the number and name for the next test, whether or
                                // not the load succeeded. In automatic naming, the folder's
                                // product number plus one is padded to six digits and prefixed
                                // with today's year, month and day. For example, 41 becomes 000042
                                // and a file name like YYYYMMDD_000042.
                                if (galberio.IsLogFileCustom == false)
                                {
                                    DateTime dateNow = DateTime.Now;
                                    galberio.ProductNo = String.Format("{0:D6}", (GetProductNo(galberio.LogFolderPath) + 1));
                                    galberio.LogFileName = String.Format("{0:0000}{1:00}{2:00}_" + galberio.ProductNo, dateNow.Year, dateNow.Month, dateNow.Day);
                                }
                                else
                                {
                                    // In custom naming, the number read from the file is
                                    // incremented. TryParse leaves 0 for a blank or non-numeric
                                    // value, so that case yields 000001.
                                    int.TryParse(galberio.ProductNo, out int productNo);
                                    galberio.ProductNo = String.Format("{0:D6}", (productNo + 1));
                                }
                            }


                        });
                        this.Cursor = System.Windows.Input.Cursors.Arrow;
                    }
                }
            }
            else
            {
                // Loading during a test is refused outright, because it would clear the live
                // series.
                System.Windows.MessageBox.Show("File can't be loaded during testing");
            }

        }


        /// <summary>
        /// Polling loop that runs until isTaskRunning is cleared. Each pass takes exactly one of
        /// three branches: reconnect, time-out handling, or connected-state UI updates. Passes wait
        /// 1 s in the first two branches and 200 ms in the connected branch. The loop touches
        /// controls directly, so it relies on resuming on the window's thread after each await.
        /// </summary>
        private async void MonitorUpdateTask()
        {
            while (isTaskRunning)
            {

                // The first pass with a measured window records its size as the default. Because
                // the defaults were just set from the same sizes, rate comes out as 1 (for example
                // 800/800 and 1200/1200 average to 1.00). Each font therefore gets its default
                // size, and the chart is re-laid out. While either stored size is still 0, this
                // block runs again on the next pass.
                if (galberio.DefaultMonitorHeightSize == 0 || galberio.DefaultMonitorWidthSize == 0)
                {
                    galberio.DefaultMonitorHeightSize = this.ActualHeight;
                    galberio.DefaultMonitorWidthSize = this.ActualWidth;
                    double rate = Math.Truncate((((this.ActualHeight / galberio.DefaultMonitorHeightSize) + (this.ActualWidth / galberio.DefaultMonitorWidthSize)) / 2) * 100) / 100;
                    galberio.FontSize1 = (int)(Galberio.DefaultFontSize1 * rate);
                    galberio.FontSize2 = (int)(Galberio.DefaultFontSize2 * rate);
                    galberio.FontSize3 = (int)(Galberio.DefaultFontSize3 * rate);
                    galberio.FontSize4 = (int)(Galberio.DefaultFontSize4 * rate);

                    testMonitorControl.ChartAdjust();
                }

                // While disconnected, the status reads "Now Connecting" and the selected port is
                // opened once per pass. Nothing is opened if no port or baud rate is selected, but
                // the status text stays the same.
                if (!commManager.isConnected())
                {
                    galberio.Status = "Now Connecting";
                    if (startUpMonitorControl.cmbSerialCom.Items.Count > 0)
                    {
                        if (startUpMonitorControl.cmbSerialCom.SelectedItem != null && startUpMonitorControl.cmbSerialBaudRate.SelectedItem != null)
                        {
                            string com = startUpMonitorControl.cmbSerialCom.SelectedItem.ToString();
                            string baudRate = startUpMonitorControl.cmbSerialBaudRate.SelectedItem.ToString();
                            // The last three characters of the baud-rate item are dropped before
                            // parsing. For example, an item "9600bps" gives 9600. The 3000 passed
                            // to Open is the value that IsTimeout later works against.
                            int iBaudRate = int.Parse(baudRate.Substring(0, baudRate.Length - 3));
                            commManager.Open(com, iBaudRate, 3000);

                        }
                    }
                    else
                    {
                        // This message replaces "Now Connecting" only when the port list is empty.
                        galberio.Status = "Please connect GALBERIO";
                    }
                    galberio.StatusColor = new SolidColorBrush(Colors.Lavender);
                    await Task.Delay(1000);
                }
                else if (commManager.IsTimeout())
                {
                    // Closing the link on a time-out makes the next pass take the reconnect
                    // branch.
                    galberio.Status = "TIME OUT";
                    galberio.StatusColor = new SolidColorBrush(Colors.Red);
                    commManager.Close();
                    await Task.Delay(1000);
                }
                else
                {
                    // Setpoint and marker visibility flags are pushed to the charts on every
                    // connected pass. Changes made in settings therefore show up within about 200
                    // ms.
                    testMonitorControl.SetLRateChartSetpointShowFlag(galberio.EnableST1, galberio.EnableST2, galberio.EnableST3);
                    testMonitorControl.SetMarkerShowFlag(
                     galberio.MarkerShow1,
                     galberio.MarkerShow2,
                     galberio.MarkerShow3,
                     galberio.MarkerShow4
                     );
                    galberio.SamplingCycleStr = settingMenuControl.cmbSamplingCycle.SelectedItem.ToString();

                    // Error and time-out statuses turn red. During start-up the background blinks:
                    // startupCount 1 to 9 shows lavender, 10 to 16 shows transparent, and at 16
                    // the counter resets to 0. That gives 9 lavender passes and 7 transparent
                    // passes per cycle.
                    if (galberio.Status.Contains("ERROR") || galberio.Status.Contains("TIME OUT"))
                    {
                        galberio.StatusColor = new SolidColorBrush(Colors.Red);
                    }
                    else if (isStartUp)
                    {
                        startupCount++;
                        if (startupCount < 10)
                        {
                            galberio.StatusColor = new SolidColorBrush(Colors.Lavender);
                        }
                        else
                        {
                            galberio.StatusColor = new SolidColorBrush(Colors.Transparent);
                            if (startupCount > 15) startupCount = 0;
                        }
                    }
                    else
                    {
                        galberio.StatusColor = new SolidColorBrush(Colors.Lavender);
                    }
                    // During a test, the function button is locked. Output and auto-zero are
                    // disabled while MessageNo is 27, and auto-zero is also disabled whenever
                    // AutoZeroInactive is set.
                    if (galberio.IsTesting == true)
                    {
                        if (galberio.AutoZeroInactive)
                        {
                            testMonitorControl.btAutoZero.IsEnabled = false;
                        }
                        else
                        {
                            testMonitorControl.btAutoZero.IsEnabled = !(galberio.MessageNo == 27);
                        }
                        testMonitorControl.btOutput.IsEnabled = !(galberio.MessageNo == 27);
                        btFunction.IsEnabled = false;
                        if (galberio.DataMeasureAuto)
                        {
                            // btMarker1Add stands in for all eight marker buttons. The buttons are
                            // written only when its state differs, so they are not reset on every
                            // pass.
                            if (!testMonitorControl.btMarker1Add.IsEnabled)
                            {
                                testMonitorControl.btMarker1Add.IsEnabled = true;
                                testMonitorControl.btMarker1Remove.IsEnabled = true;
                                testMonitorControl.btMarker2Add.IsEnabled = true;
                                testMonitorControl.btMarker2Remove.IsEnabled = true;
                                testMonitorControl.btMarker3Add.IsEnabled = true;
                                testMonitorControl.btMarker3Remove.IsEnabled = true;
                                testMonitorControl.btMarker4Add.IsEnabled = true;
                                testMonitorControl.btMarker4Remove.IsEnabled = true;
                            }
                        }
                    }
                    else
                    {
                        // Outside a test, auto-zero stays off and the function button is unlocked.
                        // In automatic measuring mode, the marker buttons are disabled and every
                        // add flag is cleared so that no pending add survives into the next test.
                        testMonitorControl.btAutoZero.IsEnabled = false;

                        btFunction.IsEnabled = true;
                        if (galberio.DataMeasureAuto)
                        {
                            if (testMonitorControl.btMarker1Add.IsEnabled)
                            {
                                testMonitorControl.btMarker1Add.IsEnabled = false;
                                testMonitorControl.btMarker1Remove.IsEnabled = false;
                                testMonitorControl.btMarker2Add.IsEnabled = false;
                                testMonitorControl.btMarker2Remove.IsEnabled = false;
                                testMonitorControl.btMarker3Add.IsEnabled = false;
                                testMonitorControl.btMarker3Remove.IsEnabled = false;
                                testMonitorControl.btMarker4Add.IsEnabled = false;
                                testMonitorControl.btMarker4Remove.IsEnabled = false;

                                galberio.MarkerAddFlag1 = false;
                                galberio.MarkerAddFlag2 = false;
                                galberio.MarkerAddFlag3 = false;
                                galberio.MarkerAddFlag4 = false;
                            }

                        }
                    }
                    // Manual mode is checked after the testing branch. If both the manual and
                    // automatic flags are set, this block decides the marker buttons' final state
                    // for the pass. The buttons stay usable until IsManualTestStop is set.
                    if (galberio.DataMeasureManual)
                    {
                        //テスト終了して、マニュアルを継続しないときは、ボタンを操作できない
                        if (galberio.IsManualTestStop)
                        {
                            if (testMonitorControl.btMarker1Add.IsEnabled)
                            {
                                testMonitorControl.btMarker1Add.IsEnabled = false;
                                testMonitorControl.btMarker1Remove.IsEnabled = false;
                                testMonitorControl.btMarker2Add.IsEnabled = false;
                                testMonitorControl.btMarker2Remove.IsEnabled = false;
                                testMonitorControl.btMarker3Add.IsEnabled = false;
                                testMonitorControl.btMarker3Remove.IsEnabled = false;
                                testMonitorControl.btMarker4Add.IsEnabled = false;
                                testMonitorControl.btMarker4Remove.IsEnabled = false;

                                galberio.MarkerAddFlag1 = false;
                                galberio.MarkerAddFlag2 = false;
                                galberio.MarkerAddFlag3 = false;
                                galberio.MarkerAddFlag4 = false;

                            }
                        }
                        else
                        {
                            if (!testMonitorControl.btMarker1Add.IsEnabled)
                            {
                                testMonitorControl.btMarker1Add.IsEnabled = true;
                                testMonitorControl.btMarker1Remove.IsEnabled = true;
                                testMonitorControl.btMarker2Add.IsEnabled = true;
                                testMonitorControl.btMarker2Remove.IsEnabled = true;
                                testMonitorControl.btMarker3Add.IsEnabled = true;
                                testMonitorControl.btMarker3Remove.IsEnabled = true;
                                testMonitorControl.btMarker4Add.IsEnabled = true;
                                testMonitorControl.btMarker4Remove.IsEnabled = true;
                            }
                        }

                    }
                    //Chartの更新
                    if (chartChangeFlag == true)
                    {
                        chartChangeFlag = false;

                        switch (galberio.TimeRangeScaleNo)
                        {
                            case 4:
                                testMonitorControl.Draw(2);
                                break;
                            case 5:
                                testMonitorControl.Draw(3);
                                break;
                            case 6:
                                testMonitorControl.Draw(4);
                                break;
                            case 7:
                                testMonitorControl.Draw(6);
                                break;
                            case 8:
                                testMonitorControl.Draw(10);
                                break;
                            default:
                                testMonitorControl.Draw(1);
                                break;
                        }
                    }
                    else
                    {
                        // With no pending change, passes are counted, and checkUpdateChart decides
                        // from the count and the scale when to redraw. The count restarts at 0
                        // after each redraw.
                        monitorUpdateCount++;
                        if (checkUpdateChart(monitorUpdateCount, galberio.TimeRangeScaleNo))
                        {
                            monitorUpdateCount = 0;
                            testMonitorControl.Draw(1);
                        }

                    }
                    // This 200 ms wait sets the pace of the connected branch, so both
                    // monitorUpdateCount and startupCount advance about five times per second.
                    await Task.Delay(200);
                }
            }
        }

        /// <summary>
        /// Log writer state machine. On entry the state is set to START, which writes the header.
        /// WRITE_DATA then drains the shared buffer once per second. INSERT_MARKER drains the
        /// buffer one last time, appends the markers, advances the product number and sets FINISH.
        /// The loop leaves WRITE_DATA only when LogWriteState is changed from outside this method.
        /// </summary>
        private async void FileWriteTask()
        {
            LogWriteState = Galberio.LOG_STATE_START;

            // The loop keeps running while rows remain in the buffer, even after FINISH has been
            // set.
            while (LogWriteState != Galberio.LOG_STATE_FINISH || mLogDataBuff.Count > 0)
            {
                switch (LogWriteState)
                {
                    //記録開始処理
                    case Galberio.LOG_STATE_START:
                        Queue<string> logHeaderBuff = new Queue<string>();
                        //customがONの時は、同じファイル名が
                        //存在しないかチェックし、保存ファイル名を決める。
                        if (galberio.IsLogFileCustom)
                        {
                            // In custom naming, a copy suffix from an earlier run is removed
                            // first, from the last "(" to the end. For example, "Sample(2)"
                            // becomes "Sample". Names are then tried in turn as "Sample",
                            // "Sample(1)", "Sample(2)" and so on, until one does not exist in the
                            // log folder.
                            if (galberio.LogFileName.Contains("(") && galberio.LogFileName.Contains(")"))

                            {
                                int a = galberio.LogFileName.LastIndexOf("(");
                                galberio.LogFileName = galberio.LogFileName.Remove(a, galberio.LogFileName.Length - a);

                            }
                            String fName = galberio.LogFileName;
                            int count = 1;
                            while (mFileManager.isFileExist(galberio.LogFolderPath, fName))
                            {
                                fName = galberio.LogFileName + "(" + count.ToString() + ")";
                                count++;
                            }
                            galberio.LogFileName = fName;
                        }

                        // The header keys match the ones MenuItem_FileLoad_Click parses. The extra
                        // newline after PRESSURE_UNIT leaves a blank line, which the loader skips,
                        // before the column header row.
                        logHeaderBuff.Enqueue("PROPERTY," + galberio.PropertyName + "\n");
                        logHeaderBuff.Enqueue("DATE," + galberio.Date + "\n");
                        logHeaderBuff.Enqueue("OPERATOR," + galberio.OperatorName + "\n");
                        logHeaderBuff.Enqueue("PRODUCT," + galberio.ProductName + "\n");
                        logHeaderBuff.Enqueue("PRODUCT_NO," + galberio.ProductNo + "\n");
                        logHeaderBuff.Enqueue("SETPOINT1," + galberio.Setpoint1 + "\n");
                        logHeaderBuff.Enqueue("SETPOINT2," + galberio.Setpoint2 + "\n");
                        logHeaderBuff.Enqueue("SETPOINT3," + galberio.Setpoint3 + "\n");
                        logHeaderBuff.Enqueue("LEAKRATE_UNIT," + galberio.LeakRateUnit + "\n");
                        logHeaderBuff.Enqueue("PRESSURE_UNIT," + galberio.PressureUnit + "\n\n");
                        logHeaderBuff.Enqueue(Galberio.LOG_FILE_HEADER);
                        // Each header line is written with its own Write call, in queue order, so
                        // the keys appear in the file in the order they were enqueued.
                        while (logHeaderBuff.Count > 0)
                        {
                            mFileManager.Write(galberio.LogFolderPath, galberio.LogFileName, logHeaderBuff.Dequeue(), true);
                        }
                        // The start time is taken after the header is written, just before the
                        // state moves on to writing data.
                        mLogStartDate = DateTime.Now;

                        LogWriteState = Galberio.LOG_STATE_WRITE_DATA;

                        break;
                    //記録中の処理
                    case Galberio.LOG_STATE_WRITE_DATA:
                        // The count is checked outside the lock, but each Dequeue happens under
                        // LogDataLock, so a row is never taken while the lock is held elsewhere.
                        while (mLogDataBuff.Count > 0)
                        {
                            lock (LogDataLock)
                            {
                                mFileManager.Write(galberio.LogFolderPath, galberio.LogFileName, mLogDataBuff.Dequeue(), true);
                            }
                        }
                        break;
                    // The remaining rows are drained first, so the marker lines written by
                    // WriteLogMarkers come after all data rows in the file.
                    case Galberio.LOG_STATE_INSERT_MARKER:
                        while (mLogDataBuff.Count > 0)
                        {
                            lock (LogDataLock)
                            {
                                mFileManager.Write(galberio.LogFolderPath, galberio.LogFileName, mLogDataBuff.Dequeue(), true);
                            }
                        }
                        WriteLogMarkers();
                        //テスト停止の時はプロダクトNoをインクリメント
                        if (galberio.IsLogFileCustom == false)
                        {
                            DateTime dateNow = DateTime.Now;
                            galberio.ProductNo = String.Format("{0:D6}", (GetProductNo(galberio.LogFolderPath) + 1));
                            galberio.LogFileName = String.Format("{0:0000}{1:00}{2:00}_" + galberio.ProductNo, dateNow.Year, dateNow.Month, dateNow.Day);
                        }
                        else
                        {
                            galberio.ProductNo = String.Format("{0:D6}", (int.Parse(galberio.ProductNo) + 1));
                        }
                        // With the state at FINISH, the loop ends once the buffer count reaches 0.
                        LogWriteState = Galberio.LOG_STATE_FINISH;
                        break;
                }

                // Rows collect in mLogDataBuff during each one-second wait and are written in a
                // batch on the next pass.
                await Task.Delay(1000);
            }

        }
    }
}
