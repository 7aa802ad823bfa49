/*
 * Drives the settings screen of the main window: it turns device replies into state on the shared
 * galberio object and turns user actions into pending write commands. Reply handlers decode
 * per-position '0'/'1' strings into flag arrays and reformat numeric replies, while IsSettingComp
 * recognises the two completion replies. Most button and combo handlers build a WriteCmdData from
 * a command key and a value string and store it in mWriteCmd, replacing what was there. Numeric
 * settings go through one shared CustomInputWindow whose Enter event returns "key,value" to a
 * single dispatcher. Other handlers name the log and output files, edit the name lists and switch
 * panels.
 */
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using AlraNex.MonitorViewModel;

namespace AlraNex
{
    /// <summary>
    /// MainWindow.xaml に対する相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 返答文字列が「コマンド結果」かどうかを判定します
        /// </summary>
        /// <param name="receiveData">返答文字列</param>
        /// <returns>True:コマンド結果 False:それ以外</returns>
        private bool IsSettingComp(string receiveData)
        {
            // Returns true only when the whole reply is exactly "R2" or "R4". A longer reply that
            // merely starts with them, such as "R20", returns false because Equals compares the
            // full string. The length test only lets shorter strings return false without
            // comparing.
            if (receiveData.Length >= 2)
            {
                if (receiveData.Equals("R2") || receiveData.Equals("R4"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// C9遅延出力コマンドの返答
        /// </summary>
        /// <param name="data"></param>
        private void C9Command(string data)
        {
            // Position i of the reply drives element i of both NormallyOpenClose and
            // NormallyOpenCloseText, so both arrays need at least data.Length elements. For "101",
            // elements 0 and 2 become true/"N.C" and element 1 becomes false/"N.O". Any character
            // other than '0' or '1' leaves that position's old values in place.
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == '0')
                {
                    galberio.NormallyOpenClose[i] = false;
                    galberio.NormallyOpenCloseText[i] = "N.O";
                }
                else if (data[i] == '1')
                {
                    galberio.NormallyOpenClose[i] = true;
                    galberio.NormallyOpenCloseText[i] = "N.C";
                }
            }
        }

        /// <summary>
        /// CF外部入力番号入力の返答
        /// </summary>
        /// <param name="data"></param>
        private void CFCommand(string data)
        {
            // Uses the same per-position decoding as C9Command, but into EXTInput: '1' sets true,
            // '0' sets false and anything else is skipped. For "0110", inputs 1 and 2 are set and
            // inputs 0 and 3 are cleared. EXTInput must be at least as long as the reply.
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == '1')
                {
                    galberio.EXTInput[i] = true;
                }
                else if (data[i] == '0')
                {
                    galberio.EXTInput[i] = false;
                }
            }
        }

        /// <summary>
        /// CG外部出力番号入力の返答
        /// </summary>
        /// <param name="data"></param>
        private void CGCommand(string data)
        {
            // Mirrors CFCommand for EXTOutput. For "10", output 0 becomes true and output 1
            // becomes false, and characters other than '0' or '1' keep the previous flag.
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == '0')
                {
                    galberio.EXTOutput[i] = false;
                }
                else if (data[i] == '1')
                {
                    galberio.EXTOutput[i] = true;
                }
            }
        }

        /// <summary>
        /// CJ
        /// </summary>
        /// <param name="data"></param>
        private void CJCommand(string data)
        {
            // The reply is parsed with the current culture and re-rendered with at least two
            // integer digits and exactly three decimals: "1.5" becomes "01.500" and 123.4567
            // becomes "123.457". A reply that does not parse leaves RecOut2PinLeakRate unchanged.
            if(double.TryParse(data, out double result))
            {
                galberio.RecOut2PinLeakRate = result.ToString("00.000");
            }
        }

        /// <summary>
        /// CK
        /// </summary>
        /// <param name="data"></param>
        private void CKCommand(string data)
        {
            // Uses the same parsing and "00.000" formatting as CJCommand, stored in
            // RecOut3PinLeakRate. 0.25 becomes "00.250", and text that does not parse is ignored.
            if (double.TryParse(data, out double result))
            {
                galberio.RecOut3PinLeakRate = result.ToString("00.000");
            }
        }

        /// <summary>
        /// CL
        /// </summary>
        /// <param name="data"></param>
        private void CLCommand(string data)
        {
            // Works like CJCommand but stores into RecOut4PinPressure, so 7 becomes "07.000".
            if (double.TryParse(data, out double result))
            {
                galberio.RecOut4PinPressure = result.ToString("00.000");
            }
        }

        /// <summary>
        /// カスタムウィンドウ Enterボタンを押したにイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomInputWindow_BtEnterClickEvent(object sender, CustomInputWindow.MEventArgs e)
        {
            // The window reports "key,value", and the keys handled here match the first argument
            // given to each CustomInputWindow constructor in this file. data[1] must exist for
            // every matched key. For example, key "xB7" with value "1.2E-05" gives
            // WriteCmdData("xB7", "1.2E-05").
            string[] data = e.Message.Split(',');
            // An unknown key matches no case, so mWriteCmd keeps its earlier value, but the window
            // is still closed after the switch. That closing fires the Closed handler each opener
            // registered, which clears mCustomInputWindow.
            switch (data[0])
            {
                case "xB7":  // SETPOINT1
                    mWriteCmd = new WriteCmdData("xB7", data[1]);
                    break;
                case "xB8":  // SETPOINT2
                    mWriteCmd = new WriteCmdData("xB8", data[1]);
                    break;
                case "xB9":  // SETPOINT3
                    mWriteCmd = new WriteCmdData("xB9", data[1]);
                    break;
                // Cycle-test time settings append fixed fields after the typed value, so "12.5"
                // becomes "12.5,0,1". The matching buttons further down send the stored time with
                // ",0,0" instead.
                case "xG2":  // CT RT Time
                    mWriteCmd = new WriteCmdData("xG2", data[1] + ",0,1");
                    break;
                // GJ is the only key here without the leading 'x', and its typed value is
                // forwarded unchanged with no extra fields.
                case "GJ":  // CT Connect Press
                    mWriteCmd = new WriteCmdData("GJ", data[1]);
                    break;
                case "xG9":  // CT BG Time
                    mWriteCmd = new WriteCmdData("xG9", data[1] + ",0,1");
                    break;
                case "xG4":  // CT ST Time
                    mWriteCmd = new WriteCmdData("xG4", data[1] + ",0,1");
                    break;
                // He spray time typed into this window carries ",0,2", whereas
                // BtCTHeSprayTestTimeClick sends the stored time with ",0,1".
                case "xG3":  // CT He Spray Time
                    mWriteCmd = new WriteCmdData("xG3", data[1] + ",0,2");
                    break;
                // The trailing ",1" pairs the typed vent time with the timer mode;
                // BtVentTimerNormallyOpenClick sends the same command with ",0".
                case "xG5":  // Vent Timer Time Setting
                    mWriteCmd = new WriteCmdData("xG5", data[1] + ",1");
                    break;
                case "xE5":  // Leakrate coefficient
                    mWriteCmd = new WriteCmdData("xE5", data[1]);
                    break;
                case "xEF":  // Leakrate coefficient Shift
                    mWriteCmd = new WriteCmdData("xEF", data[1]);
                    break;
                // Both CAL keys send one xEC command that holds sensitivity and count together.
                // Typing a sensitivity keeps the stored count, so value "2.5" with CALCheckCount 3
                // gives "2.5,3".
                case "xECS":  // CAL Sensivility
                    mWriteCmd = new WriteCmdData("xEC", data[1]+ ","+ galberio.CALCheckCount);
                    break;
                // xECC is the count half of the same pair, so it reuses the stored
                // CALCheckSensivility. Count "4" with sensitivity "2.5" gives "2.5,4".
                case "xECC":  // CAL Count
                    mWriteCmd = new WriteCmdData("xEC", galberio.CALCheckSensivility + "," + data[1]);
                    break;
                case "xF1":  // INT LEAK VALUE
                    mWriteCmd = new WriteCmdData("xF1", data[1]);
                    break;
                // Slashes are removed from the typed value before sending, so "12/34/56" goes out
                // as "123456".
                case "xF3":  // INT CALIB LEAK DATE
                    mWriteCmd = new WriteCmdData("xF3", data[1].Replace("/",""));
                    break;
                // The H2 and He vacuum leak values both append EXTVacLeakValueUnitCode. The unit
                // sent is whatever that member holds at the moment Enter is pressed.
                case "xFD":  // EXT VAC LEAK VALUE H2
                    mWriteCmd = new WriteCmdData("xFD", data[1] + "," + EXTVacLeakValueUnitCode);
                    break;
                case "xF5":  // EXT VAC LEAK VALUE He
                    mWriteCmd = new WriteCmdData("xF5", data[1] + "," + EXTVacLeakValueUnitCode);
                    break;
                // Sniff leak values use their own unit member, EXTSnifLeakValueUnitCode, in the
                // same "value,unit" form.
                case "xF9":  // SNIFF
                    mWriteCmd = new WriteCmdData("xF9", data[1] + "," + EXTSnifLeakValueUnitCode);
                    break;
                case "xFC":  // STANDARD GAS CONCENTRATION
                    mWriteCmd = new WriteCmdData("xFC", data[1]);
                    break;
                case "xGB":  // MAINTENANCE INTERVAL RP OIL
                    mWriteCmd = new WriteCmdData("xGB", data[1]);
                    break;
                case "xGD":  // MAINTENANCE INTERVAL INT CAL
                    mWriteCmd = new WriteCmdData("xGD", data[1]);
                    break;
                case "xGC":  // MAINTENANCE INTERVAL OVER HAUL
                    mWriteCmd = new WriteCmdData("xGC", data[1]);
                    break;
                case "xCJ":  // REC OUT 2PIN LEAKRATE
                    mWriteCmd = new WriteCmdData("xCJ", data[1]);
                    break;
                case "xCK":  // REC OUT 3PIN LEAKRATE
                    mWriteCmd = new WriteCmdData("xCK", data[1]);
                    break;
                case "xCL":  // REC OUT 4PIN PRESSURE
                    mWriteCmd = new WriteCmdData("xCL", data[1]);
                    break;

            }

            //ウィンドウを閉じます
            mCustomInputWindow.Close();
        }

        /// <summary>
        /// スタートアップ画面でNextボタンを押したのイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNextClick(object sender, RoutedEventArgs e)
        {
            //設定画面の表示
            startUpMonitorControl.Visibility = System.Windows.Visibility.Hidden;
            // Hides both the startup and test panels and shows the settings menu. btBackClick does
            // the same, so either route lands on the settings screen.
            testMonitorControl.Visibility = System.Windows.Visibility.Hidden;
            settingMenuControl.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// 製番が変更されたイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbProductNoChanged(object sender, RoutedEventArgs e)
        {
            //カスタムファイル名でない場合のみ
            if (!galberio.IsLogFileCustom)
            {
                // Only a product number of exactly six characters rebuilds the name; its
                // characters are not checked for digits here. "000123" gives the local date as
                // yyyyMMdd, an underscore and "000123", fifteen characters in all, which is the
                // length TbFileNameTextChanged accepts as a default name. Shorter or longer text
                // leaves ProductNo and LogFileName untouched.
                if (settingMenuControl.tbProductNo.Text.Length == 6)
                {
                    galberio.ProductNo = settingMenuControl.tbProductNo.Text;
                    // DateTime.Now is read once, so year, month and day come from the same
                    // instant. Three separate reads could straddle midnight and mix two days.
                    var date = DateTime.Now;
                    galberio.LogFileName = string.Format("{0:0000}{1:00}{2:00}_" + galberio.ProductNo, 
                        date.Year, date.Month, date.Day);
                    galberio.IsLogFileCustom = false;
                }
            }

        }
        
        /// <summary>
        /// ファイル名が変更されたイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbFileNameTextChanged(object sender, RoutedEventArgs e)
        {
            // Decides whether LogFileName still follows the default date_number form. Only a
            // 15-character name can qualify, and anything else, including an empty name, is marked
            // custom. A custom mark stops TbProductNoChanged from rebuilding the name.
            if (!galberio.LogFileName.Equals("") && galberio.LogFileName.Length == 15)
            {
                //日付_製番のみかチェック
                if (Regex.IsMatch(galberio.LogFileName, @"(\d{8})_(\d{6})", RegexOptions.ECMAScript))
                {
                    // The regex is unanchored, but with exactly 15 characters and a 15-character
                    // pattern it can only match the whole name. ECMAScript mode limits \d to ASCII
                    // 0-9. So "12345678_000123" stays default, while "12345678-000123" or
                    // "1234567A_000123" becomes custom.
                    string[] fileNames = galberio.LogFileName.Split('_');
                    // Splitting on '_' yields the eight-digit date part and the six-digit number
                    // part, and both are checked for digits once more.
                    if (fileNames[0].All(char.IsDigit) && fileNames[1].All(char.IsDigit))
                    {
                        galberio.IsLogFileCustom = false;
                    }
                    else
                    {
                        galberio.IsLogFileCustom = true;
                    }
                }
                else
                {
                    galberio.IsLogFileCustom = true;
                }
            }
            else
            {
                galberio.IsLogFileCustom = true;
            }            
        }

        /// <summary>
        /// ファイル名 DFボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtLogFileDefaultClick(object sender, RoutedEventArgs e)
        {
            // Builds a default name from the next product number. If GetProductNo returns 41 for
            // the current LogFolderPath, ProductNo becomes "000042", because D6 zero-pads to six
            // digits; longer numbers are not cut. The name then takes the same yyyyMMdd_number
            // form as TbProductNoChanged and is marked non-custom.
            galberio.ProductNo = string.Format("{0:D6}", GetProductNo(galberio.LogFolderPath) + 1);
            var date = DateTime.Now;
            galberio.LogFileName = string.Format("{0:0000}{1:00}{2:00}_" + galberio.ProductNo,
                date.Year, date.Month, date.Day);
            galberio.IsLogFileCustom = false;
        }

        /// <summary>
        /// 出力CSVファイル名 変更したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbOutputFileNameTextChanged(object sender, RoutedEventArgs e)
        {
            // An output name counts as default only when it is exactly eight characters matching
            // eight digits, which is the form BtOutputFileDefaultClick produces. "12345678" is
            // default, while "1234567a", "report" or an empty name set IsOutputFileCustom.
            if (!galberio.OutputFileName.Equals("") && galberio.OutputFileName.Length == 8)
            {
                //日付のみかチェック
                if (Regex.IsMatch(galberio.OutputFileName, @"(\d{8})", RegexOptions.ECMAScript))
                {
                    // char.IsDigit also accepts non-ASCII digits, but the ECMAScript regex above
                    // has already limited all eight characters to 0-9.
                    if (galberio.OutputFileName.All(char.IsDigit))
                    {
                        galberio.IsOutputFileCustom = false;
                    }
                    else
                    {
                        galberio.IsOutputFileCustom = true;
                    }
                }
                else
                {
                    galberio.IsOutputFileCustom = true;
                }
            }
            else
            {
                galberio.IsOutputFileCustom = true;
            }
        }

        /// <summary>
        /// 出力CSVファイル名 DFボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtOutputFileDefaultClick(object sender, RoutedEventArgs e)
        {
            // Only the file name is set here, and IsOutputFileCustom is not touched. The
            // eight-digit yyyyMMdd result is the form TbOutputFileNameTextChanged treats as
            // default.
            var date = DateTime.Now;
            galberio.OutputFileName = string.Format("{0:0000}{1:00}{2:00}",
                date.Year, date.Month, date.Day);
        }

        /// <summary>
        /// Logファイル保存先 参照ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtBrowseClick(object sender, RoutedEventArgs e)
        {
            // CommonOpenFileDialog作成
            using (var dialog = new CommonOpenFileDialog()
            {
                Title = "Please select a folder.",
                IsFolderPicker = true,
            })
            {
                // ダイアログを表示する
                if (dialog.ShowDialog() != CommonFileDialogResult.Ok)
                {
                    // Cancelling or closing the dialog returns without changing LogFolderPath. The
                    // using block disposes the dialog on both paths.
                    return;
                }
                // Because IsFolderPicker is set, FileName holds the chosen folder's path rather
                // than a file path.
                galberio.LogFolderPath = dialog.FileName;
            }
        }

        /// <summary>
        /// Logファイル保存先 Defaultボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtDefaultClick(object sender, RoutedEventArgs e)
        {
            // "./" is relative, so it resolves against the process's current working directory
            // whenever a path is built from it.
            galberio.LogFolderPath = "./";
        }

        /// <summary>
        /// CmbBox配下クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A right-click on any element inside a combo box item walks up to that item and
            // selects it. The Remove handlers read SelectedIndex, so they then act on the item
            // under the pointer.
            var item = VisualUpwardSearch(e.OriginalSource as DependencyObject);
            
            //一番上なら終了
            if(item == null)
            {
                // A click outside any ComboBoxItem reaches the top of the tree and yields null,
                // and the event is left for normal routing.
                return;
            }

            item.IsSelected = true;
            // Marking the event handled stops further routing of this right-click, so controls
            // along the route do not also process it.
            e.Handled = true;
        }

        /// <summary>
        /// ビジュアルツリーを親方向にたどり、ComboBoxItemを探します
        /// </summary>
        /// <param name="source">検索開始要素</param>
        /// <returns>見つかったComboBoxItem（無ければnull）</returns>
        private ComboBoxItem VisualUpwardSearch(DependencyObject source)
        {
            // Starting from the clicked element, each step moves to the visual parent until a
            // ComboBoxItem is found or the parent becomes null above the root. An element that is
            // itself a ComboBoxItem is returned at once.
            while (source != null && !(source is ComboBoxItem))
            {
                source = VisualTreeHelper.GetParent(source);
            }

            return source as ComboBoxItem;
        }

        /// <summary>
        /// CmbBoxPropertyName Removeボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbPropertyNameRemoveClick(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and the guard avoids RemoveAt(-1). The
            // index is applied to mPropertyNameList directly, which assumes the combo box lists
            // those entries in the same order.
            if (settingMenuControl.cmbPropertyName.SelectedIndex != -1)
            {
                mPropertyNameList.RemoveAt(settingMenuControl.cmbPropertyName.SelectedIndex);
            }
        }

        /// <summary>
        /// CmbBoxProductName Removeボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbProductNameRemoveClick(object sender, RoutedEventArgs e)
        {
            // Same rule as the property list: no selection removes nothing, and the combo order
            // must match mProductNameList.
            if (settingMenuControl.cmbProductName.SelectedIndex != -1)
            {
                mProductNameList.RemoveAt(settingMenuControl.cmbProductName.SelectedIndex);
            }
        }

        /// <summary>
        /// CmbBoxOperatorName Removeボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbOperatorNameRemoveClick(object sender, RoutedEventArgs e)
        {
            // Same rule for mOperatorNameList: the selected index removes the entry at that
            // position.
            if (settingMenuControl.cmbOperatorName.SelectedIndex != -1)
            {
                mOperatorNameList.RemoveAt(settingMenuControl.cmbOperatorName.SelectedIndex);
            }
        }

        /// <summary>
        /// CmbBoxPropertyName KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbPropertyNameKeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter commits the typed text; any other key returns at once.
            if (e.Key != Key.Return)
            {
                return;
            }

            // Empty text is ignored. There is no duplicate check, so pressing Enter twice on the
            // same text adds it twice.
            if (!string.IsNullOrEmpty(settingMenuControl.cmbPropertyName.Text))
            {
                mPropertyNameList.Add(settingMenuControl.cmbPropertyName.Text);
            }
        }

        /// <summary>
        /// CmbBoxOperatorName KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbOperatorNameKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
            {
                return;
            }

            // Same rule for operator names: non-empty text is appended on Enter, and duplicates
            // are allowed.
            if (!string.IsNullOrEmpty(settingMenuControl.cmbOperatorName.Text))
            {
                mOperatorNameList.Add(settingMenuControl.cmbOperatorName.Text);
            }
        }

        /// <summary>
        /// CmbBoxName KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbProductNameKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
            {
                return;
            }

            // Same rule for product names: non-empty text is appended to mProductNameList on
            // Enter.
            if (!string.IsNullOrEmpty(settingMenuControl.cmbProductName.Text))
            {
                mProductNameList.Add(settingMenuControl.cmbProductName.Text);
            }
        }

        /// <summary>
        /// BtSetpoint1Settingボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint1Setting_Click(object sender, RoutedEventArgs e)
        {
            // One input window is shared by every settings button. It is created only when none is
            // open, and its Closed handler clears the field so the next click builds a new one. If
            // another button's window is still open, this click just shows and activates that
            // window, and Enter still reports that window's original key.
            if (mCustomInputWindow == null)
            {
                mCustomInputWindow = new CustomInputWindow("xB7", "SETPOINT1");

                // Enter in the window is routed to CustomInputWindow_BtEnterClickEvent, which
                // turns "xB7,value" into the write command and closes the window.
                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("%.%%E{±}%%", mCList, galberio.Setpoint1);
                // Clearing the field on close matters because WPF does not allow Show on a window
                // that has already been closed.
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            // Show displays a newly created window, and Activate also brings an already visible
            // one to the front.
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// BtSetpoint2Settingボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint2Setting_Click(object sender, RoutedEventArgs e)
        {
            if (mCustomInputWindow == null)
            {
                // Uses the same shared-window pattern as SETPOINT1, with key xB8 and the stored
                // Setpoint2 as the starting value.
                mCustomInputWindow = new CustomInputWindow("xB8", "SETPOINT2");

                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("%.%%E{±}%%", mCList, galberio.Setpoint2);
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// BtSetpoint3Settingボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint3Setting_Click(object sender, RoutedEventArgs e)
        {
            if (mCustomInputWindow == null)
            {
                // Uses the same shared-window pattern, with key xB9 and Setpoint3 as the starting
                // value.
                mCustomInputWindow = new CustomInputWindow("xB9", "SETPOINT3");

                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("%.%%E{±}%%", mCList, galberio.Setpoint3);
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// BtSetpoint1Enableボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint1Enable_Click(object sender, RoutedEventArgs e)
        {
            // Flips the local flag and relabels the button to match. This handler builds no write
            // command.
            galberio.EnableST1 = !galberio.EnableST1;
            if (galberio.EnableST1)
            {
                settingMenuControl.btSet1Enable.Content = "ON";
            }
            else
            {
                settingMenuControl.btSet1Enable.Content = "OFF";
            }
        }

        /// <summary>
        /// BtSetpoint2Enableボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint2Enable_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle for EnableST2; the label always shows the new state.
            galberio.EnableST2 = !galberio.EnableST2;
            if (galberio.EnableST2)
            {
                settingMenuControl.btSet2Enable.Content = "ON";
            }
            else
            {
                settingMenuControl.btSet2Enable.Content = "OFF";
            }
        }

        /// <summary>
        /// BtSetpoint3Enableボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint3Enable_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle for EnableST3 and its button label.
            galberio.EnableST3 = !galberio.EnableST3;
            if (galberio.EnableST3)
            {
                settingMenuControl.btSet3Enable.Content = "ON";
            }
            else
            {
                settingMenuControl.btSet3Enable.Content = "OFF";
            }
        }

        /// <summary>
        /// CmbBox TestModeの編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbTestModeChanged(object sender, RoutedEventArgs e)
        {
            //Test50の場合はコマンド番号を編集
            int data = galberio.TestModeNo;
            // TestModeNo 4 and 5 are sent as 8 and 7, and all other numbers pass through. Mode 4
            // produces WriteCmdData("xC0", "8"), while mode 2 produces "2".
            if (data == 4)
            {
                data = 8;
            }
            else if (data == 5)
            {
                data = 7;
            }
            mWriteCmd = new WriteCmdData("xC0",data.ToString());
        }

        /// <summary>
        /// CmbBox PressureUnitの編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbPressureUnitChanged(object sender, RoutedEventArgs e)
        {
            // SelectedItem can be null, for example while the list is cleared or rebuilt, and the
            // guard skips the write then. The item's text is mapped by Galberio.GetPressureUnitNo
            // and sent as a string.
            if (settingMenuControl.cmbPressureUnit.SelectedItem != null)
            {
                mWriteCmd = new WriteCmdData("xCA", Galberio.GetPressureUnitNo(
                    settingMenuControl.cmbPressureUnit.SelectedItem.ToString()).ToString());
            }
        }

        /// <summary>
        /// CmbBox LeakRateUnitの編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbLeakRateUnitChanged(object sender, RoutedEventArgs e)
        {
            if (settingMenuControl.cmbLeakRateUnit.SelectedItem != null)
            {
                // The "Test" entry is handled locally: LeakRateUnit is set to "Test" and no xC2
                // command is built. Every other item is converted by GetLeakRateUnitNo and sent.
                if (!settingMenuControl.cmbLeakRateUnit.SelectedItem.ToString().Equals("Test"))
                {
                    mWriteCmd = new WriteCmdData("xC2", Galberio.GetLeakRateUnitNo(
                    settingMenuControl.cmbLeakRateUnit.SelectedItem.ToString()));
                }
                else
                {
                    galberio.LeakRateUnit = "Test";
                }
            }
        }

        /// <summary>
        /// ヘリウムボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtHeClick(object sender, RoutedEventArgs e)
        {
            // Gas choice uses xC1: "0" here for helium, and "1" in BtH2Click for hydrogen.
            mWriteCmd = new WriteCmdData("xC1", "0");
        }

        /// <summary>
        /// 水素クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtH2Click(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xC1", "1");
        }

        /// <summary>
        /// 操作状態 Unlockボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtOperationUnlockClick(object sender, RoutedEventArgs e)
        {
            // The three operation flags are set so that exactly one is true. Unlock passes (true,
            // true) to the test monitor, Lock passes (false, false) and LockAll passes (false,
            // true), while the settings menu gets true only for Unlock.
            galberio.OperationUnlock = true;
            galberio.OperationLock = false;
            galberio.OperationLockAll = false;
            testMonitorControl.SetOperationLock(true, true);
            settingMenuControl.SetOperationLock(true);
        }

        /// <summary>
        /// 操作状態 Lockボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtOperationLockClick(object sender, RoutedEventArgs e)
        {
            // Lock makes OperationLock the only set flag and passes false to both panels.
            galberio.OperationUnlock = false;
            galberio.OperationLock = true;
            galberio.OperationLockAll = false;
            testMonitorControl.SetOperationLock(false, false);
            settingMenuControl.SetOperationLock(false);
        }

        /// <summary>
        /// 操作状態 OperationLockAllボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtOperationLockAllClick(object sender, RoutedEventArgs e)
        {
            // LockAll makes OperationLockAll the only set flag; the test monitor gets (false,
            // true) and the settings menu gets false.
            galberio.OperationUnlock = false;
            galberio.OperationLock = false;
            galberio.OperationLockAll = true;
            testMonitorControl.SetOperationLock(false, true);
            settingMenuControl.SetOperationLock(false);
        }

        /// <summary>
        /// オートゼロ 1ショットボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtAutoZero1ShotClick(object sender, RoutedEventArgs e)
        {
            // xC6 selects the auto-zero mode: "0" here for one-shot, "1" for alternate, "2" for
            // inactive and "3" for standby zero.
            mWriteCmd = new WriteCmdData("xC6", "0");
        }

        /// <summary>
        /// オートゼロ オルタネートボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtAutoZeroAlternateClick(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xC6", "1");
        }

        /// <summary>
        /// オートゼロ 無効ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtAutoZeroInactiveClick(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xC6", "2");
        }

        /// <summary>
        /// オートゼロ スタンディングボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtAutoZeroStandbyzeroClick(object sender, RoutedEventArgs e)
        {
            // Acts as a toggle on the current AutoZeroStandbyzero state. When it is already on,
            // the handler sends "0", the one-shot value; otherwise it sends "3".
            if(galberio.AutoZeroStandbyzero)
            {
                mWriteCmd = new WriteCmdData("xC6", "0");
            }
            else
            {
                mWriteCmd = new WriteCmdData("xC6", "3");
            }
        }

        /// <summary>
        /// ベント制御 Autoボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVentControlAutoClick(object sender, RoutedEventArgs e)
        {
            // xD1 takes "0" for auto, "1" for manual and "2" for off.
            mWriteCmd = new WriteCmdData("xD1", "0");
        }

        /// <summary>
        /// ベント制御 Manualボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVentControlManualClick(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xD1", "1");
        }

        /// <summary>
        /// ベント制御 OFFボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVentControlOFFClick(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xD1", "2");
        }

        /// <summary>
        /// ベントタイマ NORMALLY Openボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVentTimerNormallyOpenClick(object sender, RoutedEventArgs e)
        {
            // Keeps the stored VentTime and sets the second field to "0", while a time typed in
            // the VENT TIME window goes out with ",1". With VentTime "30" this sends "30,0".
            mWriteCmd = new WriteCmdData("xG5", galberio.VentTime + ",0");
        }

        /// <summary>
        /// ベントタイマ TimeSettingボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVentTimerTimeSettingClick(object sender, RoutedEventArgs e)
        {
            if (mCustomInputWindow == null)
            {
                // The window opens with the "%%%" format string and the current VentTime, and its
                // Enter reply is handled by the xG5 case.
                mCustomInputWindow = new CustomInputWindow("xG5", "VENT TIME");

                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("%%%", mCList, galberio.VentTime);
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// モニター画面でBackボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btBackClick(object sender, RoutedEventArgs e)
        {
            //設定画面の表示
            startUpMonitorControl.Visibility = System.Windows.Visibility.Hidden;
            // Shows the settings menu and hides the other two panels, exactly as btNextClick does.
            testMonitorControl.Visibility = System.Windows.Visibility.Hidden;
            settingMenuControl.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// サイクルテスト Testボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCycleTestClick(object sender, RoutedEventArgs e)
        {
            // Sends the current IsCycleTest state as "1" or "0". The handler does not change the
            // flag itself.
            if (galberio.IsCycleTest)
            {
                mWriteCmd = new WriteCmdData("xG1", "1");
            }
            else
            {
                mWriteCmd = new WriteCmdData("xG1", "0");
            }
        }

        /// <summary>
        /// サイクルテスト ラフポンプ一定圧力ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCTRTConstantPressClick(object sender, RoutedEventArgs e)
        {
            // Sends the stored rough time with the fields ",0,0", while the rough time window
            // sends its typed time with ",0,1". With CTRTTime "12.0" this sends "12.0,0,0".
            mWriteCmd = new WriteCmdData("xG2", galberio.CTRTTime + ",0,0");

        }

        /// <summary>
        /// サイクルテスト ラフポンプ経過時間ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCTRTTimeClick(object sender, RoutedEventArgs e)
        {
            if (mCustomInputWindow == null)
            {
                // Enter from this window is dispatched by the xG2 case, which appends ",0,1".
                mCustomInputWindow = new CustomInputWindow("xG2", "CYCLE TEST ROUGH TIME");

                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("%%%.%", mCList, galberio.CTRTTime);
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// サイクルテスト コネクト圧力監視ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCTConnectPressClick(object sender, RoutedEventArgs e)
        {
            if (mCustomInputWindow == null)
            {
                // The key here is "GJ", which the dispatcher forwards without adding any fields.
                mCustomInputWindow = new CustomInputWindow("GJ", "CYCLE TEST CONNECT PRESSURE");

                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("%%%.%", mCList, galberio.CTConnectPress);
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// サイクルテスト BG排気圧力監視ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCTBGBelowSP2Click(object sender, RoutedEventArgs e)
        {
            // xG9 has three forms, each placed after the stored or typed BG time: ",0,0" here,
            // ",0,1" from the BG time window and ",0,2" from BtCTBGSkipClick.
            mWriteCmd = new WriteCmdData("xG9", galberio.CTBGTime + ",0,0");
        }

        /// <summary>
        /// サイクルテスト BG経過時間ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCTBGTimeClick(object sender, RoutedEventArgs e)
        {
            if (mCustomInputWindow == null)
            {
                // Enter from this window reaches the xG9 case, which appends ",0,1" to the typed
                // time.
                mCustomInputWindow = new CustomInputWindow("xG9", "CYCLE TEST BG TIME");

                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("%%%.%", mCList, galberio.CTBGTime);
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// サイクルテスト BG排気スキップを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCTBGSkipClick(object sender, RoutedEventArgs e)
        {
            // The ",0,2" form is sent with the stored CTBGTime, so the time field still carries
            // the last known value.
            mWriteCmd = new WriteCmdData("xG9", galberio.CTBGTime + ",0,2");
        }

        /// <summary>
        /// サイクルテスト ST監視ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCTTTBelowSP1Click(object sender, RoutedEventArgs e)
        {
            // Sends the stored ST time with ",0,0"; the ST time window sends its typed time with
            // ",0,1".
            mWriteCmd = new WriteCmdData("xG4", galberio.CTTTTime + ",0,0");
        }

        /// <summary>
        /// サイクルテスト ST経過時間ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCTTTTimeClick(object sender, RoutedEventArgs e)
        {
            if (mCustomInputWindow == null)
            {
                // Enter from this window reaches the xG4 case and adds ",0,1".
                mCustomInputWindow = new CustomInputWindow("xG4", "CYCLE TEST TIME");

                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("%%%.%", mCList, galberio.CTTTTime);
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// サイクルテスト スプレー試験経過時間ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCTHeSprayTestTimeClick(object sender, RoutedEventArgs e)
        {
            // Resends the stored He spray time with ",0,1", while the He time window sends its
            // typed value with ",0,2".
            mWriteCmd = new WriteCmdData("xG3", galberio.CTHeSprayTime + ",0,1");
        }

        /// <summary>
        /// サイクルテスト スプレー試験経過時間ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCTHeSprayTimeClick(object sender, RoutedEventArgs e)
        {
            if (mCustomInputWindow == null)
            {
                // Enter from this window reaches the xG3 case, which appends ",0,2".
                mCustomInputWindow = new CustomInputWindow("xG3", "CYCLE TEST HE TIME");

                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("%%%.%", mCList, galberio.CTHeSprayTime);
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// スタートアップ環境設定 リークレート係数ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtLeakrateCoefficientClick(object sender, RoutedEventArgs e)
        {
            if (mCustomInputWindow == null)
            {
                // Key xE5 reaches the dispatcher, which forwards the typed coefficient unchanged.
                mCustomInputWindow = new CustomInputWindow("xE5", "LEAKRATE_COEFFICENT");

                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("%%.%%", mCList, galberio.LeakrateCoefficient);
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// スタートアップ環境設定 リークレート係数シフトボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtLeakrateCoefficientShiftClick(object sender, RoutedEventArgs e)
        {
            if (mCustomInputWindow == null)
            {
                // The format string here starts with a sign field, unlike the setpoint ones. Key
                // xEF is forwarded unchanged by the dispatcher.
                mCustomInputWindow = new CustomInputWindow("xEF", "LEAKRATE COEFFICENT SHIFT");

                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("{±}%.%%E{±}%%", mCList, galberio.LeakrateCoefficientShift);
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// リークレートフィルター 速いボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtLeakrateFilterFastClick(object sender, RoutedEventArgs e)
        {
            // xCD selects the leak-rate filter: "0" for fast, "1" for normal and "2" for slow.
            mWriteCmd = new WriteCmdData("xCD", "0");
        }

        /// <summary>
        /// リークレートフィルター 標準ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtLeakrateFilterNormalClick(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCD", "1");
        }

        /// <summary>
        /// リークレートフィルター 遅いボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtLeakrateFilterSlowClick(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xCD", "2");
        }

        /// <summary>
        /// 校正リーク 内蔵ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtIntCALLeakClick(object sender, RoutedEventArgs e)
        {
            // xC3 carries two characters. The first is "0" for the internal and "1" for the
            // external leak, and the second is "1" when CALStartupON is set, otherwise "0".
            // Choosing internal with startup on sends "01".
            if (galberio.CALStartupON)
            {
                mWriteCmd = new WriteCmdData("xC3", "01");
            }
            else
            {
                mWriteCmd = new WriteCmdData("xC3", "00");
            }
        }

        /// <summary>
        /// 校正リーク 外付ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExtCALLeakClick(object sender, RoutedEventArgs e)
        {
            // External keeps the current startup flag in the second character and sends "11" or
            // "10".
            if (galberio.CALStartupON)
            {
                mWriteCmd = new WriteCmdData("xC3", "11");
            }
            else
            {
                mWriteCmd = new WriteCmdData("xC3", "10");
            }
        }

        /// <summary>
        /// 校正リーク 出荷時の設定ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCALStartupONClick(object sender, RoutedEventArgs e)
        {
            // Inverts the second character and takes the first from IntCALLeak. With startup on
            // and an internal leak it sends "00", and with startup off and an external leak it
            // sends "11". CALStartupON itself is not changed here.
            if (galberio.CALStartupON)
            {
                if (galberio.IntCALLeak)
                {
                    mWriteCmd = new WriteCmdData("xC3", "00");
                }
                else
                {
                    mWriteCmd = new WriteCmdData("xC3", "10");
                }
            }
            else
            {
                if (galberio.IntCALLeak)
                {
                    mWriteCmd = new WriteCmdData("xC3", "01");
                }
                else
                {
                    mWriteCmd = new WriteCmdData("xC3", "11");
                }
            }
        }

        /// <summary>
        /// 校正イオン化電圧の調整 セットアップ時ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCALIonVoltAdjStartupClick(object sender, RoutedEventArgs e)
        {
            // xH1 takes "0" for adjusting at setup only and "1" for adjusting every time.
            mWriteCmd = new WriteCmdData("xH1", "0");
        }

        /// <summary>
        /// 校正イオン化電圧の調整 毎回ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCALIonVoltAdjEveryClick(object sender, RoutedEventArgs e)
        {
            mWriteCmd = new WriteCmdData("xH1", "1");
        }

        /// <summary>
        /// 校正点検ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCALCheckClick(object sender, RoutedEventArgs e)
        {
            // xEB "0" here, while the settings button sends "1".
            mWriteCmd = new WriteCmdData("xEB", "0");
        }

        /// <summary>
        /// 校正点検設定ボタンを押したイベントハンドラです．
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCALCheckSettingClick(object sender, RoutedEventArgs e)
        {
            // The xEB "1" command is stored before the window opens. Entering a sensitivity later
            // replaces mWriteCmd with the xEC command, because both use the same single slot.
            mWriteCmd = new WriteCmdData("xEB", "1");

            if (mCustomInputWindow == null)
            {
                // Key xECS routes the typed sensitivity to the case that pairs it with the stored
                // CALCheckCount in one xEC command.
                mCustomInputWindow = new CustomInputWindow("xECS", "CAL SENSIVILITY");

                mCustomInputWindow.BtEnterClickEvent += new CustomInputWindow.MEventHandler(CustomInputWindow_BtEnterClickEvent);
                //text + カンマ区切りstring to char
                mCustomInputWindow.SetCustomText("%%.%", mCList, galberio.CALCheckSensivility);
                mCustomInputWindow.Closed += (s, ea) =>
                {
                    mCustomInputWindow = null;
                };
            }
            mCustomInputWindow.Show();
            mCustomInputWindow.Activate();
        }

        /// <summary>
        /// データ計測 自動ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtDataMeasureAutoClick(object sender, RoutedEventArgs e)
        {
            // Auto and manual flags are kept opposite, and the test monitor is told the auto
            // state. No device command is built.
            galberio.DataMeasureAuto = true;
            galberio.DataMeasureManual = false;
            testMonitorControl.SetDataMeasure(galberio.DataMeasureAuto);
        }

        /// <summary>
        /// データ計測 手動ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtDataMeasureManualClick(object sender, RoutedEventArgs e)
        {
            // Manual clears the auto flag, so SetDataMeasure receives false.
            galberio.DataMeasureAuto = false;
            galberio.DataMeasureManual = true;
            testMonitorControl.SetDataMeasure(galberio.DataMeasureAuto);
        }

        /// <summary>
        /// シリアル通信 RS-232Cボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtRS232CEnableClick(object sender, RoutedEventArgs e)
        {
            // xH4 selects the serial link: "0" for RS-232C and "1" for RS-485.
            mWriteCmd = new WriteCmdData("xH4", "0");
        }

        /// <summary>
        /// シリアル通信 RS-485ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtRS485EnableClick(object sender, RoutedEventArgs e)
        {
            // Sends "1" for RS-485; the speed, checksum and address come from the xH6 command.
            mWriteCmd = new WriteCmdData("xH4", "1");
        }

        /// <summary>
        /// CmbBox RS232C通信速度の編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbRS232CBaudrateChanged(object sender, RoutedEventArgs e)
        {
            // The combo's SelectedIndex is sent as the speed code, so the order of its items must
            // match the device codes. With nothing selected this sends "-1".
            mWriteCmd = new WriteCmdData("xH5", settingMenuControl.cmbRS232CBaudrate.SelectedIndex.ToString());
        }

        /// <summary>
        /// CmbBox RS485通信速度の編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbRS485BaudrateChanged(object sender, RoutedEventArgs e)
        {
            // Baud rate, checksum and address share one xH6 command, so each of the three handlers
            // rebuilds all three fields. This one keeps the current checksum flag.
            WriteRS485Setting(galberio.IsRS485Checksum);
        }

        /// <summary>
        /// RS485 チェックサムボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtRS485ChecksumClick(object sender, RoutedEventArgs e)
        {
            // Passes the inverted checksum flag, so the command asks for the opposite state.
            // galberio.IsRS485Checksum itself is left as is here.
            WriteRS485Setting(!galberio.IsRS485Checksum);
        }

        /// <summary>
        /// CmbBox RS485アドレスの編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbRS485AddressChanged(object sender, RoutedEventArgs e)
        {
            // An address change resends the current speed and checksum together with the new
            // address.
            WriteRS485Setting(galberio.IsRS485Checksum);
        }

        /// <summary>
        /// RS485 通信速度[0:9600 ／1:19200 ／2:38400],チェックサム[0:有効],アドレス[01-32]の書き込み
        /// </summary>
        /// <param name="isChecksum"></param>
        private void WriteRS485Setting(bool isChecksum)
        {
            // The fields are speed index, checksum and address. Baud index 1, checksum on and
            // address item "05" give "1,0,05", since checksum on maps to "0". A null address
            // SelectedItem concatenates as an empty string, giving "1,0,".
            mWriteCmd = new WriteCmdData("xH6", settingMenuControl.cmbRS485Baudrate.SelectedIndex + ","
                + (isChecksum ? "0" : "1") + "," + settingMenuControl.cmbRS485Address.SelectedItem);
        }
    }
}
