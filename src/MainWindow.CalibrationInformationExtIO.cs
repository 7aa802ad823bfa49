/*
 * Handles clicks and selection changes on the settings, information, external I/O and maintenance
 * screens of the main window. Each user action becomes either a device command or a screen change.
 * Most setting handlers never touch the port: they either assign a WriteCmdData to the shared
 * mWriteCmd field or open the shared numeric input dialog, whose Enter event goes to
 * CustomInputWindow_BtEnterClickEvent. Only the information and external I/O transitions write
 * directly through commManager, clearing mComRunning for that time and setting it again
 * afterwards. Navigation makes exactly one of five panels visible, and the external I/O toggles
 * flip one flag in galberio's lists and send the whole list as a string of 0 and 1 characters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Media;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlraNex.MonitorViewModel;
using Microsoft.Win32;
using SerialSetting;

namespace AlraNex
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// CALチェックカウント操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCALCheckCountClick(object sender, RoutedEventArgs e)
        {
            // Only one numeric input dialog exists at a time, held in mCustomInputWindow. If one
            // is already open, construction is skipped and that existing window is brought
            // forward, even when it was opened for a different setting.
            if (mCustomInputWindow == null)
            {
                // 数値入力ダイアログ画面を表示
                mCustomInputWindow = new CustomInputWindow("xECC", "CAL SENSIVILITY COUNT");
                // Enter in every numeric dialog in this file goes to this same handler, so the
                // command name passed to the constructor ("xECC" here) is what sets this dialog
                // apart.
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                // Seeds the dialog with the current count from galberio so the user edits the
                // present value; the pattern and mCList are passed through as they are.
                mCustomInputWindow.SetCustomText("%%", mCList, galberio.CALCheckCount);
                // Clearing the field when the window closes lets the next click build a fresh
                // dialog; without it, Show would be called on a closed window, which WPF rejects
                // with an exception.
                mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
            }

            // Reached on both paths: a new dialog is shown for the first time, or an existing one
            // is shown again and Activate brings it to the foreground.
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// 情報表示画面への遷移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtInformationClick(object sender, RoutedEventArgs e)
        {
            // After these five assignments exactly one panel is visible; every navigation handler
            // in this file follows the same pattern.
            startUpMonitorControl.Visibility = Visibility.Hidden;
            testMonitorControl.Visibility = Visibility.Hidden;
            settingMenuControl.Visibility = Visibility.Hidden;
            informationMenuControl.Visibility = Visibility.Visible;
            externalIOControl.Visibility = Visibility.Hidden;

            #region コマンド実行リスト
            // The three leading commands are always sent, and two more are appended by pump type.
            // If galberio reports neither RP nor DRY, only these three go out.
            List<WriteCmdData> writeCmdList = new List<WriteCmdData>()
            {
                new WriteCmdData("XD0"),
                new WriteCmdData("XU0"),
                new WriteCmdData("XD8"),
            };

            // RP
            if (galberio.IsRP)
            {
                // RP units get XM0 then XM1, in that order; the maintenance date update further
                // down sends the same pair.
                writeCmdList.Add(new WriteCmdData("XM0"));
                writeCmdList.Add(new WriteCmdData("XM1"));
            }
            // ドライ
            else if (galberio.IsDRY)
            {
                // DRY units get XM2 and XM3 instead; IsRP is tested first, so if both flags were
                // set only the RP pair would be sent.
                writeCmdList.Add(new WriteCmdData("XM2"));
                writeCmdList.Add(new WriteCmdData("XM3"));
            }
            #endregion

            // 画面取得停止
            mComRunning = false;
            // カーソルを操作中に
            Mouse.OverrideCursor = Cursors.Wait;

            // 指定秒だけ待機
            await Task.Delay(1000);

            // リスト内のコマンド情報をHELIOTへ書き込み
            foreach (WriteCmdData c in writeCmdList)
            {
                // Each command is written straight to commManager and recorded in
                // galberio.SendData before the wait. SendData therefore names the command whose
                // reply is being awaited.
                commManager.Write(c.CMD);
                galberio.SendData = c.CMD;

                // The wait is bounded: count is checked after each 50 ms delay and the loop breaks
                // when count++ sees 3, so a command waits at most four delays, about 200 ms. If
                // the reply is already complete, there is no wait at all.
                int count = 0;
                // The receive flag is polled rather than awaited, so a reply that completes
                // between checks is noticed at the next 50 ms tick.
                while (!commManager.GetIsReceiveComplete())
                {
                    // Awaiting yields the UI thread, so the window keeps repainting while the wait
                    // cursor is shown.
                    await Task.Delay(50);

                    if (count++ > 2)
                    {
                        // Breaking here only abandons the wait; the loop moves on to the next
                        // command and raises no error for the missing reply.
                        break;
                    }
                }
            }

            // カーソルを通常に戻す
            Mouse.OverrideCursor = null;
            // 画面取得再開
            mComRunning = true;
        }

        /// <summary>
        /// 外部 I/O表示画面への遷移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtExtIOClick(object sender, RoutedEventArgs e)
        {
            // Same visibility switch as the information screen, with externalIOControl as the
            // visible panel.
            startUpMonitorControl.Visibility = Visibility.Hidden;
            testMonitorControl.Visibility = Visibility.Hidden;
            settingMenuControl.Visibility = Visibility.Hidden;
            informationMenuControl.Visibility = Visibility.Hidden;
            externalIOControl.Visibility = Visibility.Visible;

            #region コマンド実行リスト
            // Only one command is sent when entering this screen, but the loop below handles any
            // number of entries, so adding to this list needs no other change.
            List<WriteCmdData> writeCmdList = new List<WriteCmdData>()
            {
                new WriteCmdData("XA0"),
            };
            #endregion

            // 画面取得停止
            mComRunning = false;
            // カーソルを操作中に
            Mouse.OverrideCursor = Cursors.Wait;

            // 指定秒だけ待機
            await Task.Delay(1000);

            // リスト内のコマンド情報をHELIOTへ書き込み
            foreach (WriteCmdData c in writeCmdList)
            {
                // As in BtInformationClick, the write goes straight to commManager, bypassing
                // mWriteCmd, while mComRunning is false.
                commManager.Write(c.CMD);
                galberio.SendData = c.CMD;

                // Same bounded wait as the information screen: at most four 50 ms delays per
                // command before moving on.
                int count = 0;
                while (!commManager.GetIsReceiveComplete())
                {
                    await Task.Delay(50);

                    if (count++ > 2)
                    {
                        break;
                    }
                }
            }

            // カーソルを通常に戻す
            Mouse.OverrideCursor = null;
            // 画面取得再開
            mComRunning = true;
        }

        /// <summary>
        /// 制御可能機器状態切替時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtControlChangeClick(object sender, RoutedEventArgs e)
        {
            // OriginalSource is the element that first raised the routed Click, which can differ
            // from sender. When that element is not a Button the cast gives null and nothing is
            // sent.
            Button button = e.OriginalSource as Button;

            if (button != null)
            {
                // ボタンのContentを取得
                string controlStatus = button.Content.ToString();

                // The value is chosen by the button's displayed text, compared exactly: "TABLET"
                // gives 0, "EXT.I/O" 1, "SERIAL" 2. Any other text leaves mWriteCmd unchanged, so
                // renaming a button stops it from sending without any error.
                if (controlStatus == "TABLET")
                {
                    // Only assigns mWriteCmd; nothing in this method writes to the port itself.
                    mWriteCmd = new WriteCmdData("xC7", "0");
                }
                else if (controlStatus == "EXT.I/O")
                {
                    mWriteCmd = new WriteCmdData("xC7", "1");
                }
                else if (controlStatus == "SERIAL")
                {
                    mWriteCmd = new WriteCmdData("xC7", "2");
                }
            }
        }

        /// <summary>
        /// 互換変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCompatiChangeClick(object sender, RoutedEventArgs e)
        {
            // Same lookup-by-text pattern as BtControlChangeClick, here for the compatibility
            // setting sent with xH3.
            Button button = e.OriginalSource as Button;

            if (button != null)
            {
                // ボタンのContentを取得
                string controlStatus = button.Content.ToString();

                // Four exact labels map to 0 through 3 in the order listed; each string must match
                // the button content character for character, including spaces and the slash.
                if (controlStatus == "NONE")
                {
                    mWriteCmd = new WriteCmdData("xH3", "0");
                }
                else if (controlStatus == "MODEL 700/710")
                {
                    mWriteCmd = new WriteCmdData("xH3", "1");
                }
                else if (controlStatus == "MODEL 300")
                {
                    mWriteCmd = new WriteCmdData("xH3", "2");
                }
                else if (controlStatus == "MODEL ZERO")
                {
                    mWriteCmd = new WriteCmdData("xH3", "3");
                }
            }
        }

        /// <summary>
        /// 電圧変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVoltageChangeClick(object sender, RoutedEventArgs e)
        {
            // "LINEAR" gives xE9 0 and "LOGARITHM" gives xE9 1; a non-Button source or any other
            // text sends nothing.
            Button button = e.OriginalSource as Button;

            if (button != null)
            {
                // ボタンのContentを取得
                string controlStatus = button.Content.ToString();

                if (controlStatus == "LINEAR")
                {
                    mWriteCmd = new WriteCmdData("xE9", "0");
                }
                else if (controlStatus == "LOGARITHM")
                {
                    mWriteCmd = new WriteCmdData("xE9", "1");
                }
            }
        }        
        
        /// <summary>
        /// 設定リーク値操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtINTLeakValueSettingClick(object sender, RoutedEventArgs e)
        {
            // Follows the single-dialog rule; if another setting's dialog is open, that one is
            // brought forward instead.
            if (mCustomInputWindow == null)
            {
                // 数値入力ダイアログ画面を表示
                mCustomInputWindow = new CustomInputWindow("xF1", "LEAK VALUE");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                // The leak value uses the same exponent-style pattern as the external leak values
                // and the standard gas concentration, seeded from galberio.INTLeakValue.
                mCustomInputWindow.SetCustomText("%.%%E{±}%%", mCList, galberio.INTLeakValue);
                // Frees the field on close so a later click can create a new dialog.
                mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
            }

            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// 設定リーク値有効化切替時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtActiveChangeClick(object sender, RoutedEventArgs e)
        {
            // "ACTIVE" sends xF2 0 and "INACTIVE" sends xF2 1.
            Button button = e.OriginalSource as Button;

            if (button != null)
            {
                // ボタンのContentを取得
                string controlStatus = button.Content.ToString();

                if (controlStatus == "ACTIVE")
                {
                    mWriteCmd = new WriteCmdData("xF2", "0");
                }
                else if (controlStatus == "INACTIVE")
                {
                    mWriteCmd = new WriteCmdData("xF2", "1");
                }
            }
        }

        /// <summary>
        /// 校正日設定操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCalibDateSettingClick(object sender, RoutedEventArgs e)
        {
            // Calibration date dialog with a year/month/day pattern, seeded from
            // galberio.CalibDate, under the same open-or-reactivate rule as the other dialogs.
            if (mCustomInputWindow == null)
            {
                // 数値入力ダイアログ画面を表示
                mCustomInputWindow = new CustomInputWindow("xF3", "CALIBRATED DATE");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                mCustomInputWindow.SetCustomText("%%%%/%%/%%", mCList, galberio.CalibDate);
                mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
            }

            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// 基準リーク値設定操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtEXTVacLeakValueSettingClick(object sender, RoutedEventArgs e)
        {
            // The gas type picks the command: with IsGasH2 the value goes out as xFD, otherwise as
            // xF5, and both seed from EXTVacLeakValue. If a dialog is already open, either branch
            // only reactivates it, so it keeps the command it was built with even if the gas type
            // has changed since.
            if (galberio.IsGasH2)
            {
                if (mCustomInputWindow == null)
                {
                    // 数値入力ダイアログ画面を表示
                    mCustomInputWindow = new CustomInputWindow("xFD", "LEAK VALUE");
                    mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                    mCustomInputWindow.SetCustomText("%.%%E{±}%%", mCList, galberio.EXTVacLeakValue);
                    mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
                }

                mCustomInputWindow.Show();
                mCustomInputWindow.Activate();
            }
            else
            {
                // Non-H2 path; identical to the branch above apart from the command name.
                if (mCustomInputWindow == null)
                {
                    // 数値入力ダイアログ画面を表示
                    mCustomInputWindow = new CustomInputWindow("xF5", "LEAK VALUE");
                    mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                    mCustomInputWindow.SetCustomText("%.%%E{±}%%", mCList, galberio.EXTVacLeakValue);
                    mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
                }

                mCustomInputWindow.Show();
                mCustomInputWindow.Activate();
            }
        }

        /// <summary>
        /// 基準リーク値設定の単位切替時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbEXTVacLeakValueUnitChanged(object sender, RoutedEventArgs e)
        {
            // SelectedItem is null when nothing is selected, and the handler then does nothing.
            if (settingMenuControl.cmbEXTVacLeakValueUnit.SelectedItem != null)
            {
                // The "Test" entry is handled on its own: it only sets the unit property and sends
                // no command. Any other entry is mapped to a unit code and sent.
                if (settingMenuControl.cmbEXTVacLeakValueUnit.SelectedItem.ToString().Equals("Test") == false)
                {
                    // The looked-up code is kept in EXTVacLeakValueUnitCode, so it persists after
                    // this handler returns.
                    EXTVacLeakValueUnitCode = Galberio.GetLeakRateUnitNo(settingMenuControl.cmbEXTVacLeakValueUnit.SelectedItem.ToString());

                    if (galberio.IsGasH2)
                    {
                        // The current value and the new unit go out together, joined by a comma; a
                        // value of "1.00E-05" with unit code 2 becomes "1.00E-05,2". Changing the
                        // unit resends the stored value as it is, without converting it.
                        mWriteCmd = new WriteCmdData("xFD", galberio.EXTVacLeakValue + "," + EXTVacLeakValueUnitCode);
                    }
                    else
                    {
                        // Same payload under xF5 when the gas is not H2, matching the command
                        // chosen in BtEXTVacLeakValueSettingClick.
                        mWriteCmd = new WriteCmdData("xF5", galberio.EXTVacLeakValue + "," + EXTVacLeakValueUnitCode);
                    }

                }
                else
                {
                    // The marker is written into galberio.EXTVacLeakValueUnit directly, so that
                    // property can read "Test" although no unit code was sent.
                    galberio.EXTVacLeakValueUnit = "Test";
                }
            }
        }

        /// <summary>
        /// 自動モード変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtAutoChangeClick(object sender, RoutedEventArgs e)
        {
            // "AUTO" sends xF6 0 and "MANUAL" xF6 1; any other text or a non-Button source changes
            // nothing.
            Button button = e.OriginalSource as Button;

            if (button != null)
            {
                // ボタンのContentを取得
                string controlStatus = button.Content.ToString();

                if (controlStatus == "AUTO")
                {
                    mWriteCmd = new WriteCmdData("xF6", "0");
                }
                else if (controlStatus == "MANUAL")
                {
                    mWriteCmd = new WriteCmdData("xF6", "1");
                }
            }
        }
        
        /// <summary>
        /// 基準リーク値設定操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtEXTSnifLeakValueSettingClick(object sender, RoutedEventArgs e)
        {
            // Sniffer counterpart of the vacuum leak dialog: always xF9, with no gas-type branch,
            // seeded from EXTSnifLeakValue.
            if (mCustomInputWindow == null)
            {
                // 数値入力ダイアログ画面を表示
                mCustomInputWindow = new CustomInputWindow("xF9", "LEAK VALUE");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                mCustomInputWindow.SetCustomText("%.%%E{±}%%", mCList, galberio.EXTSnifLeakValue);
                mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
            }

            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// 基準リーク値設定の単位切替時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbEXTSnifLeakValueUnitChanged(object sender, RoutedEventArgs e)
        {
            // Mirrors CmbEXTVacLeakValueUnitChanged for the sniffer value: a null selection does
            // nothing, "Test" only sets a property, and any other entry sends value and unit under
            // xF9.
            if (settingMenuControl.cmbEXTSnifLeakValueUnit.SelectedItem != null)
            {
                if (settingMenuControl.cmbEXTSnifLeakValueUnit.SelectedItem.ToString().Equals("Test") == false)
                {
                    EXTSnifLeakValueUnitCode = Galberio.GetLeakRateUnitNo(settingMenuControl.cmbEXTSnifLeakValueUnit.SelectedItem.ToString());
                    // The payload is EXTSnifLeakValue, a comma, then the unit code looked up from
                    // the selected entry's text.
                    mWriteCmd = new WriteCmdData("xF9", galberio.EXTSnifLeakValue + "," + EXTSnifLeakValueUnitCode);
                }
                else
                {
                    // The sniffer unit property holds "Test" and nothing reaches the device.
                    galberio.EXTSnifLeakValueUnit = "Test";
                }
            }
        }

        /// <summary>
        /// 基準ガス濃度設定操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtStandardGasConcentrationSettingClick(object sender, RoutedEventArgs e)
        {
            // The standard gas concentration uses the same exponent pattern and single-dialog
            // rule, sent under xFC.
            if (mCustomInputWindow == null)
            {
                // 数値入力ダイアログ画面を表示
                mCustomInputWindow = new CustomInputWindow("xFC", "STANDARD GAS");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                mCustomInputWindow.SetCustomText("%.%%E{±}%%", mCList, galberio.StandardGasConcentration);
                mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
            }

            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// メインモニター画面への遷移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExitClick(object sender, RoutedEventArgs e)
        {
            // Shows settingMenuControl and hides the other four panels.
            startUpMonitorControl.Visibility = Visibility.Hidden;
            testMonitorControl.Visibility = Visibility.Hidden;
            settingMenuControl.Visibility = Visibility.Visible;
            informationMenuControl.Visibility = Visibility.Hidden;
            externalIOControl.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// テスト画面への遷移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Test_Click(object sender, RoutedEventArgs e)
        {
            // Makes testMonitorControl the only visible panel; unlike the information screens, no
            // commands are sent and mComRunning is left alone.
            startUpMonitorControl.Visibility = Visibility.Hidden;
            testMonitorControl.Visibility = Visibility.Visible;
            settingMenuControl.Visibility = Visibility.Hidden;
            informationMenuControl.Visibility = Visibility.Hidden;
            externalIOControl.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 立ち上げ画面への遷移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_StartUp_Click(object sender, RoutedEventArgs e)
        {
            // Makes startUpMonitorControl the only visible panel, again with no device traffic.
            startUpMonitorControl.Visibility = Visibility.Visible;
            testMonitorControl.Visibility = Visibility.Hidden;
            settingMenuControl.Visibility = Visibility.Hidden;
            informationMenuControl.Visibility = Visibility.Hidden;
            externalIOControl.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// サービスセンター一覧情報表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtServiceCenterListClick(object sender, RoutedEventArgs e)
        {
            // Process.Start with a web address hands it to the system's default handler. Any
            // failure, such as no handler being registered, is caught here so the UI does not
            // crash.
            try
            {
                Process.Start("https://www.service-center.example/en/support_info/service/index.html");
            }
            catch
            {
                // The message box is the only feedback; the exception's details are not shown.
                MessageBox.Show("A browser cannot be launched.");
            }
        }

        /// <summary>
        /// メンテナンス日付け更新操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtMaintenanceUpdateClick(object sender, RoutedEventArgs e)
        {
            // Nothing is sent unless the user answers Yes.
            MessageBoxResult result = MessageBox.Show("ARE YOU SURE YOU WANT TO UPDATE THE DATE OF TODAYS OIL REPLACEMENT DATE OF THE ROTARY PUMP?", "Alert", MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                // Three commands go out through mWriteCmd one after another. Each assignment
                // replaces the previous one, so the cmdIntervalTime pause is what gives XM5 and
                // XM0 time in the field before they are overwritten; removing a delay could drop a
                // command.
                mWriteCmd = new WriteCmdData("XM5");

                // 指定秒だけ待機
                await Task.Delay(cmdIntervalTime);

                // After XM5, the same XM0 and XM1 pair that BtInformationClick sends for RP units
                // follows, in the same order.
                mWriteCmd = new WriteCmdData("XM0");

                // 指定秒だけ待機
                await Task.Delay(cmdIntervalTime);

                // XM1 is the value left in mWriteCmd; no pause follows it.
                mWriteCmd = new WriteCmdData("XM1");
            }
        }

        /// <summary>
        /// RP Oil間隔設定操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtIntervalRPOilClick(object sender, RoutedEventArgs e)
        {
            // RP oil interval dialog under xGB, with the same two-position pattern as the CAL
            // count, seeded from IntervalRPOil.
            if (mCustomInputWindow == null)
            {
                // 数値入力ダイアログ画面を表示
                mCustomInputWindow = new CustomInputWindow("xGB", "RP OIL INTERVAL");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                mCustomInputWindow.SetCustomText("%%", mCList, galberio.IntervalRPOil);
                mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
            }

            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// RP Int.Cal間隔設定操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtIntervalRPIntCalClick(object sender, RoutedEventArgs e)
        {
            // Sent as xGD, the same command as BtIntervalDryIntCalClick; only the title and the
            // seed value, IntervalRPIntCal, differ.
            if (mCustomInputWindow == null)
            {
                // 数値入力ダイアログ画面を表示
                mCustomInputWindow = new CustomInputWindow("xGD", "RP INT. CAL. INTERVAL");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                mCustomInputWindow.SetCustomText("%%", mCList, galberio.IntervalRPIntCal);
                mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
            }

            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// RP Over Haul間隔設定操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtIntervalRPOverHaulClick(object sender, RoutedEventArgs e)
        {
            // Sent as xGC, shared with BtIntervalDryOverHaulClick; here the dialog is seeded from
            // IntervalRPOverHaul.
            if (mCustomInputWindow == null)
            {
                // 数値入力ダイアログ画面を表示
                mCustomInputWindow = new CustomInputWindow("xGC", "RP OVER HAUL INTERVAL");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                mCustomInputWindow.SetCustomText("%%", mCList, galberio.IntervalRPOverHaul);
                mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
            }

            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// Dry Int.Cal間隔設定操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtIntervalDryIntCalClick(object sender, RoutedEventArgs e)
        {
            // Same xGD command as the RP version, seeded from IntervalDryIntCal.
            if (mCustomInputWindow == null)
            {
                // 数値入力ダイアログ画面を表示
                mCustomInputWindow = new CustomInputWindow("xGD", "DRY INT. CAL. INTERVAL");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                mCustomInputWindow.SetCustomText("%%", mCList, galberio.IntervalDryIntCal);
                mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
            }

            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// Dry Over Haul間隔設定操作時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtIntervalDryOverHaulClick(object sender, RoutedEventArgs e)
        {
            // Same xGC command as the RP version, seeded from IntervalDryOverHaul.
            if (mCustomInputWindow == null)
            {
                // 数値入力ダイアログ画面を表示
                mCustomInputWindow = new CustomInputWindow("xGC", "DRY OVER HAUL INTERVAL");
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                mCustomInputWindow.SetCustomText("%%", mCList, galberio.IntervalDryOverHaul);
                mCustomInputWindow.Closed += (s, ea) => mCustomInputWindow = null;
            }

            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// イオンソース点検・交換Video表示のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtIonSourceClick(object sender, RoutedEventArgs e)
        {

            // ダイアログ画面を表示
            mVideoPlayerWindow = new VideoPlayerWindow("Video\\mv_ion_source.mp4");
            // Unlike the numeric dialog, the video window is built anew on every click with no
            // null check. Repeated clicks open more players, and mVideoPlayerWindow keeps only the
            // newest.
            mVideoPlayerWindow.Show();
        }

        /// <summary>
        /// RPオイル量確認Video表示のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtRPOilW1Click(object sender, RoutedEventArgs e)
        {

            // ダイアログ画面を表示
            mVideoPlayerWindow = new VideoPlayerWindow("Video\\mv_rp_oil_w_one.mp4");
            // Same pattern: a new player window per click for the named file in the Video folder.
            mVideoPlayerWindow.Show();
        }

        /// <summary>
        /// ピラニセンサ清掃Video表示のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtPiraniSensorClick(object sender, RoutedEventArgs e)
        {

            // ダイアログ画面を表示
            mVideoPlayerWindow = new VideoPlayerWindow("Video\\mv_pirani.mp4");
            // A fresh window each time; earlier players are not closed here.
            mVideoPlayerWindow.Show();
        }


        /// <summary>
        /// RPオイル再充填Video表示のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtRPOilW2Click(object sender, RoutedEventArgs e)
        {

            // ダイアログ画面を表示
            mVideoPlayerWindow = new VideoPlayerWindow("Video\\mv_rp_oil_w_two.mp4");
            // Each video handler differs only in the file path it passes.
            mVideoPlayerWindow.Show();
        }

        /// <summary>
        /// ファンクーラーフィルタ交換Video表示のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtFanFilterClick(object sender, RoutedEventArgs e)
        {

            // ダイアログ画面を表示
            mVideoPlayerWindow = new VideoPlayerWindow("Video\\mv_fan_filter.mp4");
            mVideoPlayerWindow.Show();
        }

        /// <summary>
        /// オイルミストフィルタ交換Video表示のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtOilMistFilterClick(object sender, RoutedEventArgs e)
        {

            // ダイアログ画面を表示
            mVideoPlayerWindow = new VideoPlayerWindow("Video\\mv_oil_mist_filter.mp4");
            mVideoPlayerWindow.Show();
        }

        /// <summary>
        /// 内蔵リークのリーク値校正Video表示のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtInternalCalibratedLeakClick(object sender, RoutedEventArgs e)
        {

            // ダイアログ画面を表示
            mVideoPlayerWindow = new VideoPlayerWindow("Video\\mv_inner_leak.mp4");
            // Another new player window; the field again keeps only the newest.
            mVideoPlayerWindow.Show();
        }

        /// <summary>
        /// スニファプローブフィルタ交換Video表示のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSnifferProbeFilterClick(object sender, RoutedEventArgs e)
        {
            // ダイアログ画面を表示
            mVideoPlayerWindow = new VideoPlayerWindow("Video\\mv_sniffer_probe_filter.mp4");
            mVideoPlayerWindow.Show();
        }

        /// <summary>
        /// ベントフィルタ交換Video表示のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVentFilterClick(object sender, RoutedEventArgs e)
        {
            // ダイアログ画面を表示
            mVideoPlayerWindow = new VideoPlayerWindow("Video\\mv_vent_filter.mp4");
            mVideoPlayerWindow.Show();
        }

        /// <summary>
        /// スニファポンプフィルタ交換（ブラシ付）Video表示のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSnifferPumpFilterBSClick(object sender, RoutedEventArgs e)
        {
            // ダイアログ画面を表示
            mVideoPlayerWindow = new VideoPlayerWindow("Video\\mv_sniffer_pump_filter_bs.mp4");
            mVideoPlayerWindow.Show();
        }

        /// <summary>
        /// スニファポンプフィルタ交換（タイロット付）Video表示のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSnifferPumpFilterBTClick(object sender, RoutedEventArgs e)
        {
            // ダイアログ画面を表示
            mVideoPlayerWindow = new VideoPlayerWindow("Video\\mv_sniffer_pump_filter_bt.mp4");
            // The last video handler here follows the same build-and-show pattern.
            mVideoPlayerWindow.Show();
        }

        /// <summary>
        /// 外部 I/O入力20がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput20Click(object sender, RoutedEventArgs e)
        {
            // Input buttons 20 to 31 map to list indexes 0 to 11 in order. The helper flips that
            // flag and the whole input set goes out under xCF.
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(0));
        }

        /// <summary>
        /// 外部 I/O入力21がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput21Click(object sender, RoutedEventArgs e)
        {
            // Index 1 is input 21; the string sent still carries every input, not just this one.
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(1));
        }

        /// <summary>
        /// 外部 I/O入力22がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput22Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(2));
        }

        /// <summary>
        /// 外部 I/O入力23がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput23Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(3));
        }

        /// <summary>
        /// 外部 I/O入力24がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput24Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(4));
        }

        /// <summary>
        /// 外部 I/O入力25がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput25Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(5));
        }

        /// <summary>
        /// 外部 I/O入力26がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput26Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(6));
        }

        /// <summary>
        /// 外部 I/O入力27がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput27Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(7));
        }

        /// <summary>
        /// 外部 I/O入力28がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput28Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(8));
        }

        /// <summary>
        /// 外部 I/O入力29がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput29Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(9));
        }

        /// <summary>
        /// 外部 I/O入力30がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput30Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(10));
        }

        /// <summary>
        /// 外部 I/O入力31がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtInput31Click(object sender, RoutedEventArgs e)
        {
            // Input 31 is index 11, the highest index wired in this file.
            mWriteCmd = new WriteCmdData("xCF", CreateExtInputString(11));
        }

        /// <summary>
        /// 外部 I/O入力の設定コマンド文字列を生成
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string CreateExtInputString(int index)
        {
            // 配列を作成する
            char[] extInput = new char[galberio.EXTInput.Count];

            // The flag is flipped in galberio itself before the string is built, so the shared
            // state already shows the new value before the device receives it. The index must be
            // below EXTInput.Count.
            galberio.EXTInput[index] = !galberio.EXTInput[index];

            // 配列に値をセットする
            for (int i = 0; i < galberio.EXTInput.Count; i++)
            {
                // One character per entry, in list order: with flags false, true, false and index
                // 0, the first flag becomes true and the result is "110".
                if (galberio.EXTInput[i])
                {
                    extInput[i] = '1';
                }
                else
                {
                    extInput[i] = '0';
                }
            }

            // 配列から文字列を作成する
            return new string(extInput);
        }

        /// <summary>
        /// 外部 I/O出力1がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput1Click(object sender, RoutedEventArgs e)
        {
            // Output buttons 1 to 15 map to indexes 0 to 14, and the whole output set goes out
            // under xCG.
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(0));
        }

        /// <summary>
        /// 外部 I/O出力2がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput2Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(1));
        }

        /// <summary>
        /// 外部 I/O出力3がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput3Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(2));
        }

        /// <summary>
        /// 外部 I/O出力4がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput4Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(3));
        }

        /// <summary>
        /// 外部 I/O出力5がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput5Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(4));
        }

        /// <summary>
        /// 外部 I/O出力6がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput6Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(5));
        }

        /// <summary>
        /// 外部 I/O出力7がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput7Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(6));
        }

        /// <summary>
        /// 外部 I/O出力8がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput8Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(7));
        }

        /// <summary>
        /// 外部 I/O出力9がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput9Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(8));
        }

        /// <summary>
        /// 外部 I/O出力10がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput10Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(9));
        }

        /// <summary>
        /// 外部 I/O出力11がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput11Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(10));
        }

        /// <summary>
        /// 外部 I/O出力12がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput12Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(11));
        }

        /// <summary>
        /// 外部 I/O出力13がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput13Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(12));
        }

        /// <summary>
        /// 外部 I/O出力14がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput14Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(13));
        }

        /// <summary>
        /// 外部 I/O出力15がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutput15Click(object sender, RoutedEventArgs e)
        {
            // Output 15 is index 14, the highest output index handled here.
            mWriteCmd = new WriteCmdData("xCG", CreateExtOutputString(14));
        }

        /// <summary>
        /// 外部 I/O出力の設定コマンド文字列を生成
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string CreateExtOutputString(int index)
        {
            // 配列を作成する
            char[] extOutput = new char[galberio.EXTOutput.Count];

            // Same toggle-then-serialize approach as CreateExtInputString, applied to
            // galberio.EXTOutput; the shared list changes before the command is sent.
            galberio.EXTOutput[index] = !galberio.EXTOutput[index];

            // 配列に値をセットする
            for (int i = 0; i < galberio.EXTOutput.Count; i++)
            {
                // With outputs true, false, true, false and index 3, the last flag becomes true
                // and the result is "1011".
                if (galberio.EXTOutput[i])
                {
                    extOutput[i] = '1';
                }
                else
                {
                    extOutput[i] = '0';
                }
            }

            // 配列から文字列を作成する
            return new string(extOutput);
        }

        /// <summary>
        /// 外部 I/O出力NOC1がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutputNOC1Click(object sender, RoutedEventArgs e)
        {
            // NOC buttons 1 to 7 map to indexes 0 to 6 and go out under xC9 with the string
            // CreateExtOutputNOCString builds for that index.
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(0));
        }

        /// <summary>
        /// 外部 I/O出力NOC2がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutputNOC2Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(1));
        }

        /// <summary>
        /// 外部 I/O出力NOC3がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutputNOC3Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(2));
        }

        /// <summary>
        /// 外部 I/O出力NOC4がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutputNOC4Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(3));
        }

        /// <summary>
        /// 外部 I/O出力NOC5がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutputNOC5Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(4));
        }

        /// <summary>
        /// 外部 I/O出力NOC6がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutputNOC6Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(5));
        }

        /// <summary>
        /// 外部 I/O出力NOC7がクリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtOutputNOC7Click(object sender, RoutedEventArgs e)
        {
            // NOC7 is index 6, the last NOC index handled here.
            mWriteCmd = new WriteCmdData("xC9", CreateExtOutputNOCString(6));
        }
    }
}
