/*
 * These partial MainWindow handlers turn button clicks into device commands and local display
 * changes. Most of them send nothing themselves; they store a new WriteCmdData holding a command
 * code, and sometimes a payload string, in mWriteCmd, so each click replaces whatever command
 * object that field held before. The output-contact buttons flip a flag in galberio and send every
 * flag as one bit string. The recorder buttons share one CustomInputWindow for entering values.
 * The test buttons drive galberio's test state, _stopwatch and the log state. The range buttons
 * move the leak-rate graph limits by decades within per-unit bounds, then round them, push them to
 * testMonitorControl and set chartChangeFlag.
 */
using System;
using System.IO.Ports;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using AlraNex.MonitorViewModel;
using SerialSetting;

namespace AlraNex
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        #region ExtOutputCommonNOCタブ (ノーマル - ノーマル クローズ切替)

        /// <summary>
        /// Each contact button passes its own number minus one to CreateExtOutputNOCString, so NOC8
        /// toggles element 7 and, down to the last handler, NOC15 toggles element 14. All of them
        /// use command code "xC9".
        /// </summary>
        private void BtExtOutputNOC8Click(object sender, RoutedEventArgs e)
        {
            // 設定変更コマンド送信
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(7));
        }

        private void BtExtOutputNOC9Click(object sender, RoutedEventArgs e)
        {
            // 設定変更コマンド送信
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(8));
        }

        private void BtExtOutputNOC10Click(object sender, RoutedEventArgs e)
        {
            // 設定変更コマンド送信
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(9));
        }

        private void BtExtOutputNOC11Click(object sender, RoutedEventArgs e)
        {
            // 設定変更コマンド送信
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(10));
        }

        private void BtExtOutputNOC12Click(object sender, RoutedEventArgs e)
        {
            // 設定変更コマンド送信
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(11));
        }

        private void BtExtOutputNOC13Click(object sender, RoutedEventArgs e)
        {
            // 設定変更コマンド送信
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(12));
        }

        private void BtExtOutputNOC14Click(object sender, RoutedEventArgs e)
        {
            // 設定変更コマンド送信
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(13));
        }

        /// <summary>
        /// Last of the contact buttons; it toggles element 14, so NormallyOpenClose must hold at
        /// least 15 entries or the indexer in CreateExtOutputNOCString throws.
        /// </summary>
        private void BtExtOutputNOC15Click(object sender, RoutedEventArgs e)
        {
            // 設定変更コマンド送信
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(14));
        }

        /// <summary> ノーマルクローズフラグ送信文字列作成 (Ext. Output 選択リスト 9-16) </summary>
        /// <param name="index">Ext. Output 選択リスト 9 のインデックス番号</param>
        /// <returns> 送信文字列 </returns>
        private string CreateExtOutputNOCString(int index)
        {
            // ノーマルクローズ：true => "1", false => "0"
            char[] bits = new char[galberio.NormallyOpenClose.Count];

            // The flag is flipped in galberio before the string is built, so the local model holds
            // the new state as soon as the command object is created, and the string carries it.
            galberio.NormallyOpenClose[index] = !galberio.NormallyOpenClose[index];
            // Each list position maps to the same character position, and nothing else is encoded.
            // For example, flags [true, false, true] become "101", and toggling index 1 beforehand
            // turns that into "111".
            for (int i = 0; i < galberio.NormallyOpenClose.Count; i++)
            {
                if (galberio.NormallyOpenClose[i]) { bits[i] = '1'; }
                else { bits[i] = '0'; }
            }
            // The string length always equals NormallyOpenClose.Count, because the array was sized
            // from that count before the loop.
            return new string(bits);
        }

        #endregion

        #region ExtRecOutputタブ

        /// <summary>
        /// Sets command "X04", opens the input window, and then sets command "XP1". Show is
        /// modeless and returns at once, so the second assignment runs straight after the window
        /// appears and does not wait for the user to enter anything.
        /// </summary>
        private void BtExtRecOut2Click(object sender, RoutedEventArgs e)
        {
            // 電源ON、ポンプオフ
            mWriteCmd = new WriteCmdData("X04");

            // パラメーター入力
            if (mCustomInputWindow == null)
            {
                // A window is built only when none is open. If a window opened from another
                // recorder button is still showing, this click just brings that window forward,
                // with its own command code, title and value.
                mCustomInputWindow = new CustomInputWindow("xCJ", "LEAK RATE (MANTISSA)");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                // The window is seeded with the pattern "%%.%%%", mCList and the value currently
                // stored in galberio. Input it sends back is handled by
                // CustomInputWindow_BtEnterClickEvent, which is shared by all three recorder
                // buttons.
                mCustomInputWindow.SetCustomText("%%.%%%", mCList, galberio.RecOut2PinLeakRate);
                // Clearing the field when the window closes is what lets the next click create a
                // new window instead of reusing a closed one.
                mCustomInputWindow.Closed += (s, ea) => {
                    mCustomInputWindow = null;
                };
            }
            // Show followed by Activate brings the window forward even when it was already open
            // behind the main window.
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();

            // 電源OFF、ポンプオン
            mWriteCmd = new WriteCmdData("XP1");
        }

        private void BtExtRecOut3Click(object sender, RoutedEventArgs e)
        {
            // パラメーター入力
            if (mCustomInputWindow == null)
            {
                // This follows the same single-window pattern as the mantissa button, but with
                // command code "xCK" and the stored value RecOut3PinLeakRate. No power or pump
                // commands are set around it.
                mCustomInputWindow = new CustomInputWindow("xCK", "LEAK RATE (EXPONENT)");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                mCustomInputWindow.SetCustomText("%%.%%%", mCList, galberio.RecOut3PinLeakRate);
                mCustomInputWindow.Closed += (s, ea) => {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        private void BtExtRecOut4Click(object sender, RoutedEventArgs e)
        {
            // パラメーター入力
            if (mCustomInputWindow == null)
            {
                // This follows the same single-window pattern, with command code "xCL" and the
                // stored value RecOut4PinPressure.
                mCustomInputWindow = new CustomInputWindow("xCL", "PRESSURE");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                mCustomInputWindow.SetCustomText("%%.%%%", mCList, galberio.RecOut4PinPressure);
                mCustomInputWindow.Closed += (s, ea) => {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        #endregion

        #region StartUpMonitorControlボタンイベント

        /// <summary>
        /// Start buttonクリック時処理
        /// </summary>
        /// <param name="sender"> イベント発生オブジェクト </param>
        /// <param name="e"> イベント情報 </param>
        private void btStartUp_Click(object sender, RoutedEventArgs e)
        {
            // Only stores command "A2". The same handler runs whatever state the test is in.
            mWriteCmd = new WriteCmdData("A2");
        }

        /// <summary>
        /// Shut Down buttonクリック時処理
        /// </summary>
        /// <param name="sender"> イベント発生オブジェクト </param>
        /// <param name="e"> イベント情報 </param>
        private void btShutdown_Click(object sender, RoutedEventArgs e)
        {
            // Only stores command "A1", the shut-down counterpart of the start button.
            mWriteCmd = new WriteCmdData("A1");
        }

        /// <summary>
        /// Serial Port ドロップダウン部をマウスを離したときのイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生情報</param>
        private void startUpMonitorControl_CmbDropDownClosed(object sender, RoutedEventArgs e)
        {
            // Nothing happens while there is no connection. When connected, choosing the port that
            // is already open leaves it alone; choosing any other port closes the current
            // connection. The handler does not open the new port.
            if (commManager.isConnected()) {
                // The match is an exact, case-sensitive string comparison between the selected
                // item's text and the connected port name.
                if (!startUpMonitorControl.cmbSerialCom.SelectedItem.ToString().Equals(commManager.GetConnectPortName()))
                {
                    commManager.Close();
                }
            }
        }

        #endregion

        #region TestMonitorControlボタンイベント

        /// <summary>
        /// Test Start Stop buttonイベント
        /// </summary>
        /// <param name="sender"> イベント発生オブジェクト </param>
        /// <param name="e"> イベント情報 </param>
        private void btTestStart_Click(object sender, RoutedEventArgs e)
        {
            // While a test is running, one button both stops it and stops _stopwatch. When idle,
            // the command depends on MessageNo. Because && binds tighter than ||, the first test
            // reads (8 to 13) or 36, so MessageNo 10 sends "A3" and MessageNo 36 sends "A3".
            // MessageNo 28 sends "AD". Any other value, such as 20, sends nothing. The two cases
            // never overlap, so at most one command is set.
            if (galberio.IsTesting)
            {
                // STOP送信
                mWriteCmd = new WriteCmdData("A4");

                // The stopwatch is stopped here but not reset. Any reset is left to code that
                // reads TimerResetFlag, which is set only on the start path when DataMeasureAuto
                // is on.
                _stopwatch.Stop();
            }
            else
            {
                // XCALおよびRECALではSTART RECOVERYに設定する
                if (galberio.MessageNo >= 8 && galberio.MessageNo <= 13
                    || galberio.MessageNo == 36)
                {
                    // 積算モードON
                    if (galberio.DataMeasureAuto)
                    {
                        // 積算計測のリセット実施フラグをON 
                        galberio.TimerResetFlag = true;
                    }
                    // START RECOVERY送信
                    mWriteCmd = new WriteCmdData("A3");
                }
                // This check is separate from the recovery check above. It cannot fire for
                // MessageNo 8 to 13 or 36, so it never overwrites "A3".
                if (galberio.MessageNo == 28)
                {
                    // AUTOZEROでは、今までのSTART測定を送信する
                    mWriteCmd = new WriteCmdData("AD");
                }
            }
        }

        /// <summary>
        /// Manual Test Start buttonイベント
        /// </summary>
        /// <param name="sender"> イベント発生オブジェクト </param>
        /// <param name="e"> イベント情報 </param>
        private void BtManualTestStartClick(object sender, RoutedEventArgs e)
        {
            // 停止からの開始はグラフをリセット
            if (galberio.ManualTestStatus != Galberio.MANUAL_TEST_PAUSE)
            {
                // Resuming from PAUSE keeps the existing graph. Starting from STOP, or from any
                // other status, marks the next sample as the first so the graph restarts.
                IsFirstManualMeasurement = true;
            }
            // Both flags are cleared so that they agree with the START status before
            // SetManualButtonColor repaints the buttons.
            galberio.ManualTestStatus = Galberio.MANUAL_TEST_START;
            galberio.IsManualTestPause = false;
            galberio.IsManualTestStop = false;
            testMonitorControl.SetManualButtonColor(galberio.ManualTestStatus);

            // Log記録開始
            if (LogWriteState == Galberio.LOG_STATE_FINISH)
            {
                // A new log write starts only when the previous one has reached LOG_STATE_FINISH.
                // A resume while logging is still active does not start a second write.
                FileWriteTask();
            }
        }

        /// <summary>
        /// Manual Test Pause buttonイベント
        /// </summary>
        /// <param name="sender"> イベント発生オブジェクト </param>
        /// <param name="e"> イベント情報 </param>
        private void BtManualTestPauseClick(object sender, RoutedEventArgs e)
        {
            // Pause sets only the pause flag and leaves IsManualTestStop unchanged. It does not
            // touch LogWriteState, so logging carries on through a pause.
            galberio.ManualTestStatus = Galberio.MANUAL_TEST_PAUSE;
            galberio.IsManualTestPause = true;
            // The stopwatch is halted on pause. Only btTestStart_Click restarts or resets anything
            // through TimerResetFlag; this handler does not.
            _stopwatch.Stop();
            testMonitorControl.SetManualButtonColor(galberio.ManualTestStatus);
        }

        /// <summary>
        /// Manual Test Stop buttonイベント
        /// </summary>
        /// <param name="sender"> イベント発生オブジェクト </param>
        /// <param name="e"> イベント情報 </param>
        private void BtManualTestStopClick(object sender, RoutedEventArgs e)
        {
            // Stop clears the pause flag and sets the stop flag, so the next start is treated as a
            // fresh run and resets the graph.
            galberio.ManualTestStatus = Galberio.MANUAL_TEST_STOP;
            galberio.IsManualTestPause = false;
            galberio.IsManualTestStop = true;
            _stopwatch.Stop();
            testMonitorControl.SetManualButtonColor(galberio.ManualTestStatus);

            // Log記録終了
            if (LogWriteState != Galberio.LOG_STATE_FINISH)
            {
                // The log is not closed here. Its state moves to INSERT_MARKER, and only when it
                // is not already FINISH, so a stop with no active log leaves the state unchanged.
                LogWriteState = Galberio.LOG_STATE_INSERT_MARKER;
            }
        }
        #endregion

        #region RangeChangeGroupイベント

        private void BtOutputClick(object sender, RoutedEventArgs e)
        {
            // No command is sent; this only raises onOutputButton for other code to act on.
            onOutputButton = true;
        }

        private void BtAutoZeroClick(object sender, RoutedEventArgs e)
        {
            // AutoZero, ReCal, CleanUp and CalibLeak each only store a fixed command code ("A5",
            // "A7", "AB", "AG") in mWriteCmd.
            mWriteCmd = new WriteCmdData("A5");
        }

        private void BtReCalClick(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("A7");
        }

        private void BtCleanUpClick(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("AB");
        }

        private void BtCalibLeakClick(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("AG");
        }

        #endregion

        #region GraphChangeGroupイベント

        /// <summary> 検出レンジ上昇ボタン処理
        /// 10倍ずつ変更(最大) </summary>
        private void btRangeUp_Click(object sender, RoutedEventArgs e)
        {
            // With chart type 1 selected, Range Up only switches back to type 0 and leaves the
            // limits as they are. This mirrors Range Down, which switches to type 1 once the span
            // is below two decades.
            if (testMonitorControl.cmbChartType.SelectedIndex == 1)
            {
                testMonitorControl.cmbChartType.SelectedIndex = 0;
            }
            else
            {
                // The range is widened first from the top: Max is multiplied by 10 while it is
                // below the unit's maximum, and only after that limit is reached is Min divided by
                // 10 while it is above the unit's minimum. When both limits are reached, nothing
                // changes. For example, 1e-9 to 1e-6 becomes 1e-9 to 1e-5 while Max is still under
                // the cap.
                switch (galberio.LeakRateUnit)
                {
                    // Case labels are compared ordinally, so LeakRateUnit must match these exact
                    // strings, including the "⋅" and "³" characters, or it falls through to
                    // default.
                    case "Pa⋅m³/s":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_PAM3_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_PAM3_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    case "mbar⋅L/s":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_MBAR_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_MBAR_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    case "atm⋅cc/s":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_ATM_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_ATM_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    case "Torr⋅L/s":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_TORR_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_TORR_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    case "lusec":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_LUSEC_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_LUSEC_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    case "sccm":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_SCCM_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_SCCM_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    case "Mol/s":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_MOL_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_MOL_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    case "ppm":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_PPM_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_PPM_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    case "oz/a":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_OZ_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_OZ_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    case "g/a":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_G_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_G_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    case "%×R":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_xR_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_xR_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    case "Amp.":
                        if (galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_AMP_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMax *= 10;
                        }
                        else if (galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_AMP_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMin /= 10;
                        }
                        break;
                    // An unmatched unit has no bounds. Max is multiplied and Min divided together,
                    // so the span grows by two decades at once, for example from 1e-9 to 1e-6 to
                    // 1e-10 to 1e-5.
                    default:
                        galberio.LeakRateGraphIndicationRangeMax *= 10;
                        galberio.LeakRateGraphIndicationRangeMin /= 10;
                        break;
                }
            }
            // Every path, including the chart-type switch, passes both limits through RoundDown
            // and writes them back before they are shown.
            galberio.LeakRateGraphIndicationRangeMin = RoundDown(galberio.LeakRateGraphIndicationRangeMin);
            galberio.LeakRateGraphIndicationRangeMax = RoundDown(galberio.LeakRateGraphIndicationRangeMax);

            // The chart is given the stored limits, so the graph and galberio hold the same range.
            testMonitorControl.SetLRateVerticalRange(galberio.LeakRateGraphIndicationRangeMin, galberio.LeakRateGraphIndicationRangeMax);
            // Raised after every click, even when the limits did not move, so the change is always
            // flagged.
            chartChangeFlag = true;
        }

        /// <summary> 検出レンジ下降ボタン処理
        /// 10倍ずつ変更(最小) </summary>
        private void btRangeDown_Click(object sender, RoutedEventArgs e)
        {
            // The span in decades is used as the test. For example, 1e-9 to 1e-6 gives 3, and 1e-9
            // to 1e-7 gives 2.
            double value = Math.Log10(galberio.LeakRateGraphIndicationRangeMax) - Math.Log10(galberio.LeakRateGraphIndicationRangeMin);

            // グラフタイプが1解析の時
            if (testMonitorControl.cmbChartType.SelectedIndex == 0)
            {
                // A span of two or more decades is narrowed by dividing Max by 10, so 1e-9 to 1e-7
                // becomes 1e-9 to 1e-8. Min is never raised here, and unit bounds are not checked.
                if (value >= 2)
                {
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                }
                else
                {
                    // At less than two decades the range is kept and the chart switches to type 1
                    // instead. When type 1 is already selected, the limits are only rounded and
                    // reapplied.
                    testMonitorControl.cmbChartType.SelectedIndex = 1;
                }
            }
            // Rounding and the chart update run on every path, just as in btRangeUp_Click.
            galberio.LeakRateGraphIndicationRangeMin = RoundDown(galberio.LeakRateGraphIndicationRangeMin);
            galberio.LeakRateGraphIndicationRangeMax = RoundDown(galberio.LeakRateGraphIndicationRangeMax);

            testMonitorControl.SetLRateVerticalRange(galberio.LeakRateGraphIndicationRangeMin, galberio.LeakRateGraphIndicationRangeMax);
            chartChangeFlag = true;
        }

        /// <summary> 検出レンジ上移動ボタン処理
        /// 10倍ずつ変更(最大) </summary>
        private void btMoveUp_Click(object sender, RoutedEventArgs e)
        {
            // Moving up shifts the whole window by one decade, multiplying both limits by 10 so
            // the span stays the same. For example, 1e-9 to 1e-6 becomes 1e-8 to 1e-5.
            switch (galberio.LeakRateUnit)
            {
                case "Pa⋅m³/s":
                    // The limit check comes before the step. A shift therefore happens whenever
                    // Max is still below UNIT_PAM3_MAX, and none happens once Max has reached it.
                    // Every named unit below follows the same rule with its own maximum.
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_PAM3_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                case "mbar⋅L/s":
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_MBAR_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                case "atm⋅cc/s":
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_ATM_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                case "Torr⋅L/s":
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_TORR_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                case "lusec":
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_LUSEC_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                case "sccm":
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_SCCM_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                case "Mol/s":
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_MOL_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                case "ppm":
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_PPM_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                case "oz/a":
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_OZ_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                case "g/a":
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_G_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                case "%×R":
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_xR_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                case "Amp.":
                    if (galberio.LeakRateGraphIndicationRangeMax >= Galberio.UNIT_AMP_MAX) { break; }
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
                // Units not listed have no upper bound, so both limits are always shifted.
                default:
                    galberio.LeakRateGraphIndicationRangeMin *= 10;
                    galberio.LeakRateGraphIndicationRangeMax *= 10;
                    break;
            }
            // The shifted limits are rounded, stored and shown in the same order as in the other
            // range handlers.
            galberio.LeakRateGraphIndicationRangeMin = RoundDown(galberio.LeakRateGraphIndicationRangeMin);
            galberio.LeakRateGraphIndicationRangeMax = RoundDown(galberio.LeakRateGraphIndicationRangeMax);

            testMonitorControl.SetLRateVerticalRange(galberio.LeakRateGraphIndicationRangeMin, galberio.LeakRateGraphIndicationRangeMax);
            chartChangeFlag = true;
        }

        /// <summary> 検出レンジ下移動ボタン処理
        /// (最小) 10倍ずつ変更 </summary>
        private void btMoveDown_Click(object sender, RoutedEventArgs e)
        {
            // Moving down divides both limits by 10, keeping the span. For example, 1e-9 to 1e-6
            // becomes 1e-10 to 1e-7.
            switch (galberio.LeakRateUnit)
            {
                case "Pa⋅m³/s":
                    // Here the check is on Min: no shift happens once Min is at or below the
                    // unit's minimum. Otherwise one full decade is taken. Every named unit below
                    // follows the same rule with its own minimum.
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_PAM3_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                case "mbar⋅L/s":
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_MBAR_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                case "atm⋅cc/s":
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_ATM_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                case "Torr⋅L/s":
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_TORR_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                case "lusec":
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_LUSEC_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                case "sccm":
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_SCCM_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                case "Mol/s":
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_MOL_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                case "ppm":
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_PPM_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                case "oz/a":
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_OZ_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                case "g/a":
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_G_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                case "%×R":
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_xR_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                case "Amp.":
                    if (galberio.LeakRateGraphIndicationRangeMin <= Galberio.UNIT_AMP_MIN) { break; }
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
                // Units not listed have no lower bound, so both limits are always shifted down.
                default:
                    galberio.LeakRateGraphIndicationRangeMin /= 10;
                    galberio.LeakRateGraphIndicationRangeMax /= 10;
                    break;
            }
            galberio.LeakRateGraphIndicationRangeMin = RoundDown(galberio.LeakRateGraphIndicationRangeMin);
            galberio.LeakRateGraphIndicationRangeMax = RoundDown(galberio.LeakRateGraphIndicationRangeMax);

            testMonitorControl.SetLRateVerticalRange(galberio.LeakRateGraphIndicationRangeMin, galberio.LeakRateGraphIndicationRangeMax);
            chartChangeFlag = true;
        }
        #endregion
    }
}
