/*
 * Handles one reply from the serial device: the command that was sent picks a parser, which copies
 * the reply fields into galberio, the chart series, the log queue and the menu controls, and then
 * picks the next command to poll by setting mWriteCmd. Start-up reads chain through X06, XG0, XI0
 * and XE0 to JJ1. A settings command sent with a parameter is a write: its reply is checked by
 * IsSettingComp and the same command is then queued again without a parameter to read the value
 * back. Fields shared across calls (isSettingComp, isStartUp, isStopping, TestCmdNo, LoopCount and
 * the send flags) carry the polling state from one reply to the next.
 */
using System;
using System.IO.Ports;
using SerialSetting;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Threading;
using AlraNex.MonitorViewModel;
using System.Globalization;
using Chart;

namespace AlraNex
{
	/// <summary>
	/// MainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class MainWindow
	{
		/// <summary>
		/// Returns true when the reply was parsed or acknowledged. It returns false when
		/// receiveData is null, a length or field check fails, or IsSettingComp rejects a write
		/// reply. In every case the scheduling block and the ReData update at the end still run, so
		/// a null or rejected reply is also stored in galberio.ReData.
		/// </summary>
		private bool onDataReceived(CommData commData)
		{
			// Every early break inside a case leaves this false, so the caller can tell a reply
			// that was too short or malformed from one that was used.
			bool ret = false;
			// With a null reply no case runs at all, but control still reaches the isSettingComp
			// check below and ReData is set to null.
			if (commData.receiveData != null)
			{
				// The reply carries no command name of its own, so it is read according to
				// sendCommand, the command that produced it. Cases differ in case, such as "XE0"
				// and "xE0"-style names, and are matched exactly.
				switch (commData.sendCommand)
				{
					case "X06":
						// The identity reply must be at least 19 characters before it is split on
						// commas; vers[0], vers[1] and vers[2] are read as model, serial number
						// and firmware version.
						if (commData.receiveData.Length < 19)
						{
							break;
						}
						string[] vers = commData.receiveData.Split(',');
						galberio.Model = vers[0];
						galberio.SerialNo = vers[1];
						galberio.FirmVersion = vers[2];
						int indexModel;
						// Only a 9-character model is inspected, and its fourth character (index
						// 3) picks the flags: 'W' sets IsRP, 'D' sets IsDRY, and any other
						// character clears both. A model of any other length leaves both flags as
						// they were.
						if (galberio.Model.Length == 9)
						{
							indexModel = 3;
							var wordModel = galberio.Model[indexModel];
							if (wordModel == 'W')
							{
								galberio.IsRP = true; galberio.IsDRY = false;
							}
							else if (wordModel == 'D')
							{
								galberio.IsRP = false; galberio.IsDRY = true;
							}
							else
							{
								galberio.IsRP = false; galberio.IsDRY = false;
							}
						}
						// A 5-character serial number is taken as a valid identity; anything else
						// blanks all three identity strings. In that branch neither mWriteCmd nor
						// isSettingComp is touched here, so the scheduler below does not choose a
						// new command for this reply.
						if (galberio.SerialNo.Length == 5)
						{
							// Dispatcher.Invoke runs the unit selection on the UI thread and waits
							// for it to finish. A model containing "-J" passes true to both unit
							// setters, and any other model passes false.
							Dispatcher.Invoke(new Action(() =>
							{
								if (galberio.Model.Contains("-J"))
								{
									settingMenuControl.SetLeakRateUnit(true);
									settingMenuControl.SetPressureUnit(true);
								}
								else
								{
									settingMenuControl.SetLeakRateUnit(false);
									settingMenuControl.SetPressureUnit(false);
								}
							}));
							// Queuing XG0 starts the settings read chain: the XG0 reply queues
							// XI0, XI0 queues XE0, and XE0 queues JJ1. Because mWriteCmd.CMD then
							// differs from sendCommand, the scheduler below leaves this choice in
							// place.
							mWriteCmd = new MonitorViewModel.WriteCmdData("XG0");
							isSettingComp = true;
						}
						else
						{
							galberio.Model = "";
							galberio.SerialNo = "";
							galberio.FirmVersion = "";
						}
						ret = true;
						break;
					case "X01":
						// X01 replies are comma separated and need at least five fields. Field 0
						// is read as the message number with int.Parse, so it must be numeric, and
						// field 4 is the error code.
						string[] receiveDataList = commData.receiveData.Split(',');
						if (receiveDataList.Length <= 4)
						{
							break;
						}
						galberio.MessageNo = int.Parse(receiveDataList[0]);
						// When GetErrorFlag reports an error, the status shows the code and its
						// name on two lines, for example "ERROR CODE：<code>\n<name>". Otherwise
						// the status text comes from the message number.
						if (Galberio.GetErrorFlag(receiveDataList[4]))
						{
							galberio.Status = "ERROR CODE：" + receiveDataList[4] + "\n" + Galberio.GetErrorName(receiveDataList[4]);
						}
						else
						{
							galberio.Status = GalberioCmd.getStatusMessage(receiveDataList[0]);
						}
						// Message numbers 2 through 7 mark the start-up phase. Any other number
						// ends that phase, and if the start-up monitor is still showing, the view
						// switches to the test monitor and the test menu bar is enabled.
						if (2 <= galberio.MessageNo && galberio.MessageNo <= 7)
						{
							isStartUp = true;
						}
						else
						{
							Dispatcher.Invoke(new Action(() =>
							{
								if (isStartUp == true && startUpMonitorControl.Visibility == Visibility.Visible)
								{
									startUpMonitorControl.Visibility = Visibility.Hidden;
									testMonitorControl.Visibility = Visibility.Visible;
									settingMenuControl.Visibility = Visibility.Hidden;
									informationMenuControl.Visibility = Visibility.Hidden;
									externalIOControl.Visibility = Visibility.Hidden;
									TestMenuBar.IsEnabled = true;
								}
							}));
							isStartUp = false;
						}
						// Message numbers 14–25 and 30–31 count as testing here, while the JJ1
						// branch uses 14–26. Each testing reply sets button style 1 and calls
						// FileWriteTask.
						if ((14 <= galberio.MessageNo && galberio.MessageNo <= 25) || (30 <= galberio.MessageNo && galberio.MessageNo <= 31))
						{
							galberio.IsTesting = true;
							galberio.ButtonStyleNumber = 1;
							FileWriteTask();
						}
						else
						{
							// This acts only on the falling edge, the first non-testing reply
							// after a testing one. In auto measurement it asks the log writer to
							// insert a marker, flags the chart timer for reset, and sets
							// onOutputButton so the XT0 and JJ1 branches call WriteOutputFile.
							if (galberio.IsTesting == true)
							{
								galberio.IsTesting = false;
								if (galberio.DataMeasureAuto == true)
								{
									LogWriteState = Galberio.LOG_STATE_INSERT_MARKER;
									galberio.TimerResetFlag = true;
									onOutputButton = true;
								}
							}
							// Message 28 selects button style 2. Every other non-testing number
							// selects style 0.
							if (galberio.MessageNo == 28)
							{
								galberio.ButtonStyleNumber = 2;
							}
							else
							{
								galberio.ButtonStyleNumber = 0;
							}
						}
						ret = true;
						isSettingComp = true;
						// TestCmdNo drives the polling loop used for firmware below 1.58. The X01
						// reply moves it from 0 to 1, XT0 from 1 to 2, and XTG from 2 back to 0.
						// The scheduler maps 0, 1 and 2 to X01, XT0 and XTG, so the three commands
						// repeat in that order.
						if (galberio.TestCmdNo == 0)
						{
							galberio.TestCmdNo = 1;
						}
						break;
					case "XTG":
						// XTG needs at least five slash-separated parts. Part 2 is split on
						// commas, and its second field turns auto zero off only when it is exactly
						// "0".
						receiveDataList = commData.receiveData.Split('/');
						if (receiveDataList.Length <= 4)
						{
							break;
						}
						string[] t0 = receiveDataList[2].Split(',');
						galberio.IsAutoZero = !t0[1].Equals("0");
						ret = true;
						isSettingComp = true;
						if (galberio.TestCmdNo == 2)
						{
							galberio.TestCmdNo = 0;
						}
						break;
					case "XT0":
						// A reply with at least two parts is enough to advance TestCmdNo.
						// Measurement values are read only while testing and only when there are
						// more than 15 parts, because parts 6, 7, 14 and 15 are used below.
						receiveDataList = commData.receiveData.Split('/');
						if (receiveDataList.Length <= 1)
						{
							break;
						}
						if (galberio.TestCmdNo == 1)
						{
							galberio.TestCmdNo = 2;
						}
						var now = DateTime.Now;
						if (galberio.IsTesting == true && receiveDataList.Length > 15)
						{
							// TimerResetFlag is set when a test ends, so the first auto-measured
							// sample of the next test calls ChartReset with this sample's time.
							if (galberio.DataMeasureAuto == true && galberio.TimerResetFlag == true)
							{
								//グラフデータ経過時間表示リセット
								ChartReset(now);
							}
							// Part 6 is "sign,value". The sign code goes through GetLeakRateSign
							// and is put in front of the value, which is shown without its leading
							// '+'. For example "+1.0E-09" is displayed as the sign text followed
							// by "1.0E-09". The raw value with its '+' stays in LeakRateValue for
							// charting and logging.
							string[] lr = receiveDataList[6].Split(',');
							galberio.LeakRateValue = lr[1];
							galberio.LeakRateValueStr = Galberio.GetLeakRateSign(lr[0]) + (galberio.LeakRateValue.Substring(0, 1).Equals("+") ? galberio.LeakRateValue.Replace("+", "") : galberio.LeakRateValue);

							// Pressure uses the same "sign,value" layout from part 7, but the
							// value is appended unchanged.
							string[] tp = receiveDataList[7].Split(',');
							galberio.PressureValue = tp[1];
							galberio.PressureValueStr = Galberio.GetLeakRateSign(tp[0]) + galberio.PressureValue;

							if (galberio.DataMeasureAuto == true)
							{
								//グラフの指標を0に設定
								if (lRateSeriesData.Count == 0 || tpSeriesData.Count == 0)
								{
									chartStartTime = now;
								}
								// DateTime ticks are 100 ns, so dividing by 10000 gives whole
								// milliseconds. The long division truncates before the result
								// becomes a double. For example, 2.5 s after chartStartTime gives
								// 25,000,000 ticks, which becomes tpx 2500.
								double tpx = ((now.Ticks - chartStartTime.Ticks) / 10000);
								// double.Parse uses the current culture, so the device value
								// strings must parse under it. The pressure goes to tpSeriesData
								// and the leak rate to lRateSeriesData, both at the same x.
								tpSeriesData.Add(new Chart.SeriesData(tpx, double.Parse(galberio.PressureValue)));
								lRateSeriesData.Add(new Chart.SeriesData(tpx, double.Parse(galberio.LeakRateValue)));

								// One point is added per sample, so removing one from the front
								// keeps each series at its maximum size. With a maximum of 100,
								// the 101st point drops the oldest one.
								if (tpSeriesMaxSize < tpSeriesData.Count)
								{
									tpSeriesData.RemoveAt(0);
								}
								if (lRateSeriesMaxSize < lRateSeriesData.Count)
								{
									lRateSeriesData.RemoveAt(0);
								}
								// The whole lists are handed to the monitor control after every
								// sample, not just the new point.
								testMonitorControl.AddLRateSeriesData(lRateSeriesData);
								testMonitorControl.AddTpSeriesData(tpSeriesData);
								// Every charted sample goes into mLogDataList whether or not
								// IsSaveLog is set. Parts 14 and 15 are stored with it as
								// received.
								mLogDataList.Add(new MonitorViewModel.LogData(now, tpx, galberio.LeakRateValue, galberio.PressureValue, receiveDataList[14], receiveDataList[15]));

								if (galberio.IsSaveLog == true)
								{
									// A row is written at most once per sampling period, with 50
									// ms of slack. For example, if getSamplingCycle returns 1000,
									// spanmilli is 950: samples arriving 500 ms and 1000 ms after
									// the last written row give one write, at the 1000 ms sample.
									// A sample at tpx 0 is written so each series starts with a
									// row, unless SamplingCycle is 0, which blocks every write.
									bool isFlush = false;
									var span = now - prevDateTime;
									long spanmilli = getSamplingCycle() - 50;
									if (tpx == 0)
									{
										isFlush = true;
									}
									//0秒は保存しない
									if (galberio.SamplingCycle == 0)
									{
										isFlush = false;
									}
									else if (span.TotalMilliseconds >= spanmilli)
									{
										isFlush = true;
									}
									if (isFlush)
									{
										// The CSV row holds the timestamp (DateTime.ToString in
										// the current culture), elapsed ms, leak rate, pressure,
										// and parts 14 and 15, ending in "\n". mLogDataBuff is
										// only changed while LogDataLock is held.
										var result = now.ToString() + "," + tpx.ToString() + "," + galberio.LeakRateValue + "," + galberio.PressureValue + "," + receiveDataList[14] + "," + receiveDataList[15] + "\n";
										lock (LogDataLock)
										{
											mLogDataBuff.Enqueue(result);
										}
										// prevDateTime moves only when a row is written, so the
										// interval is measured from the last written row and not
										// from the last sample.
										prevDateTime = now;
									}
									// For automatic file names, a change of calendar day against
									// mLogStartDate starts a new file. The new product number is
									// GetProductNo(folder) + 1 padded to six digits, so a result
									// of 41 gives "000042". The file name becomes yyyyMMdd_000042
									// for this sample's date, and LogWriteState is set to
									// LOG_STATE_START.
									if (!galberio.IsLogFileCustom)
									{
										var date = mLogStartDate.Date;
										var nowdate = DateTime.Now;
										if (date != nowdate.Date)
										{
											//オートログの時は日付を跨ぐとオートログファイルを新規に作成
											galberio.ProductNo = string.Format("{0:D6}", GetProductNo(galberio.LogFolderPath) + 1);
											galberio.LogFileName = string.Format("{0:0000}{1:00}{2:00}_" + galberio.ProductNo, now.Year, now.Month, now.Day);
											LogWriteState = Galberio.LOG_STATE_START;
										}
									}
								}
							}
							else
							{
								// In manual mode, points are charted only while the manual test
								// status is START. Here x comes from _stopwatch, which this branch
								// reads but does not start.
								if (galberio.ManualTestStatus == Galberio.MANUAL_TEST_START)//Mesureメニューが押ささているかつグラフが開始状態の時
								{
									double tpx = _stopwatch.ElapsedMilliseconds;
									tpSeriesData.Add(new Chart.SeriesData(tpx, double.Parse(galberio.PressureValue)));
									lRateSeriesData.Add(new Chart.SeriesData(tpx, double.Parse(galberio.LeakRateValue)));
									if (tpSeriesMaxSize < tpSeriesData.Count)
									{
										tpSeriesData.RemoveAt(0);
									}
									if (lRateSeriesMaxSize < lRateSeriesData.Count)
									{
										lRateSeriesData.RemoveAt(0);
									}
									testMonitorControl.AddLRateSeriesData(lRateSeriesData);
									testMonitorControl.AddTpSeriesData(tpSeriesData);
									mLogDataList.Add(new MonitorViewModel.LogData(now, tpx, galberio.LeakRateValue, galberio.PressureValue, receiveDataList[14], receiveDataList[15]));

									if (galberio.IsSaveLog == true)
									{
										bool isFlush = false;
										// A value of 0 in _prevDateTimeManual means not set, so
										// the first logged sample seeds it with its own tpx and
										// gives a span of 0. After a row written at tpx 0, the
										// field is 0 again, so the next sample reseeds it; the
										// following row is then written one cycle after that
										// sample.
										if (_prevDateTimeManual == 0)
										{
											_prevDateTimeManual = (long)tpx;
										}
										// Both values here are stopwatch milliseconds, so the span
										// is compared directly with spanmilli. In the auto branch
										// a TimeSpan is compared instead.
										var span = tpx - _prevDateTimeManual;
										long spanmilli = getSamplingCycle() - 50;
										if (tpx == 0)
										{
											isFlush = true;
										}
										//0秒は保存しない
										if (galberio.SamplingCycle == 0)
										{
											isFlush = false;
										}
										else if (span >= spanmilli)
										{
											isFlush = true;
										}
										if (isFlush)
										{
											var result = now.ToString() + "," + tpx.ToString() + "," + galberio.LeakRateValue + "," + galberio.PressureValue + "," + receiveDataList[14] + "," + receiveDataList[15] + "\n";
											lock (LogDataLock)
											{
												mLogDataBuff.Enqueue(result);
											}
											_prevDateTimeManual = (long)tpx;
										}
										if (!galberio.IsLogFileCustom)
										{
											var date = mLogStartDate.Date;
											var nowdate = DateTime.Now;
											if (date != nowdate.Date)
											{
												//オートログの時は日付を跨ぐとオートログファイルを新規に作成
												galberio.ProductNo = string.Format("{0:D6}", GetProductNo(galberio.LogFolderPath) + 1);
												galberio.LogFileName = string.Format("{0:0000}{1:00}{2:00}_" + galberio.ProductNo, now.Year, now.Month, now.Day);
												LogWriteState = Galberio.LOG_STATE_START;
											}
										}
									}
								}
							}
						}
						// onOutputButton is set at the end of an auto-measured test. While it
						// stays set, each XT0 reply calls WriteOutputFile with the current message
						// number; nothing here clears it.
						if (onOutputButton == true)
						{
							WriteOutputFile(galberio.MessageNo);
						}
						ret = true;
						isSettingComp = true;
						break;
					case "JJ1":
						// JJ1 replies are used only when they have more than 15 slash-separated
						// parts. Part 0 is comma separated: field 0 is the message number, field 4
						// the error code, and field 5 is compared with "M1002".
						receiveDataList = commData.receiveData.Split('/');
						if (receiveDataList.Length > 15)
						{
							string[] param = receiveDataList[0].Split(',');
							galberio.MessageNo = int.Parse(param[0]);
							var nowTime = DateTime.Now;
							if (param.Length > 5)
							{
								// The status logic runs on the UI thread only when part 0 has at
								// least six fields, which makes param[5] safe to read. The message
								// number, auto zero, temperature and values below are processed
								// even without them.
								Dispatcher.Invoke(new Action(() =>
								{
									if (Galberio.GetErrorFlag(param[4]))
									{
										// During a cycle test with button style 1, the error text
										// is held back so the cycle-test status set by XTH stays
										// visible.
										if (!galberio.IsCycleTest || !galberio.ButtonStyleNumber.Equals(1))
										{
											galberio.Status = "ERROR CODE：" + param[4] + "\n" + Galberio.GetErrorName(param[4]);
										}
										// P1001 and P1003 only raise isPopupClose or
										// isMachineStop. Codes in the popup list replace the error
										// text with their popup status.
										if (param[4].Equals("P1001"))
										{
											isPopupClose = true;
										}
										else if (param[4].Equals("P1003"))
										{
											isMachineStop = true;
										}
										else if (Galberio.IsContainPopupList(param[4]))
										{
											galberio.Status = Galberio.GetPopupStatus(param[4]);
										}
										else
										{
											// MessageBox.Show is modal inside a synchronous
											// Invoke, so this receive path waits until the user
											// closes the box. It then queues XP1. Because
											// mWriteCmd.CMD is then "XP1" and not "JJ1", the
											// scheduler below keeps that choice.
											MessageBox.Show("Error Reset", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
											mWriteCmd = new MonitorViewModel.WriteCmdData("XP1");
										}
										// Every error reply sets TestResult to 10, whichever of
										// the branches above handled the code.
										galberio.TestResult = 10;
									}
									else
									{
										// During a cycle test the status follows the message
										// number only when TestResult is 0, or when it is 1 and
										// the status is not one of the four texts that XTH writes.
										// This stops JJ1 from overwriting XTH's stage text while a
										// stage is running.
										galberio.MessageNo = int.Parse(param[0]);
										if (galberio.IsCycleTest)
										{
											if (galberio.TestResult == 0)
											{
												galberio.Status = GalberioCmd.getStatusMessage(param[0]);
											}
											else if (galberio.TestResult == 1 && galberio.Status != "ROUGHING AT CYCLE TEST" && galberio.Status != "ROUGHING FAILED AT CYCLE TEST" && galberio.Status != "BACKGROUND MONITORING" && galberio.Status != "BACKGROUND NG")
											{
												galberio.Status = GalberioCmd.getStatusMessage(param[0]);
											}
											// In the start-up or stopping phase, the
											// message-number text always replaces the cycle-test
											// status, and TestResult is reset to 10.
											if (isStartUp || isStopping)
											{
												galberio.Status = GalberioCmd.getStatusMessage(param[0]);
												galberio.TestResult = 10;
											}
										}
										else
										{
											galberio.Status = GalberioCmd.getStatusMessage(param[0]);
										}
									}
									// This check runs after both the error and non-error branches,
									// so an "M1002" in field 5 overrides any status set above.
									if (param[5] == "M1002")
									{
										galberio.Status = "TMP STOPPING";
									}
								}));
							}
							// Part 3 uses the same auto zero encoding as XTG: a second field of
							// "0" means off. Part 15 is parsed as the inside temperature with
							// double.Parse in the current culture.
							string[] az = receiveDataList[3].Split(',');
							galberio.IsAutoZero = !az[1].Equals("0");
							galberio.InsideTemp = double.Parse(receiveDataList[15]);
							// This extends the X01 phase logic. Message 1 marks the stopping
							// phase, 2–7 the start-up phase, and any other number clears both and
							// may switch the view as in X01.
							if (2 <= galberio.MessageNo && galberio.MessageNo <= 7)
							{
								isStartUp = true;
								isStopping = false;
							}
							else if (galberio.MessageNo == 1)
							{
								isStartUp = false;
								isStopping = true;
							}
							else
							{
								Dispatcher.Invoke(new Action(() =>
								{
									if (isStartUp == true && startUpMonitorControl.Visibility == Visibility.Visible)
									{
										startUpMonitorControl.Visibility = Visibility.Hidden;
										testMonitorControl.Visibility = Visibility.Visible;
										settingMenuControl.Visibility = Visibility.Hidden;
										informationMenuControl.Visibility = Visibility.Hidden;
										externalIOControl.Visibility = Visibility.Hidden;
										TestMenuBar.IsEnabled = true;
									}
								}));
								isStartUp = false;
								isStopping = false;
							}
							// CalibLeakMode is set for messages 30, 31 and 36 and is cleared only
							// in the non-testing branch below. For 36, which is neither testing
							// nor 27, both happen in the same call, so CalibLeakMode ends up
							// false. For 30 it stays true and enables btCalibLeak.
							if (galberio.MessageNo == 30 || galberio.MessageNo == 31 || galberio.MessageNo == 36)
							{
								galberio.IsCalibLeak = true;
								CalibLeakMode = true;
							}
							else
							{
								galberio.IsCalibLeak = false;
							}
							// The testing range here includes 26. While testing, recalibration is
							// disabled and btCalibLeak follows CalibLeakMode.
							if ((14 <= galberio.MessageNo && galberio.MessageNo <= 26) || (30 <= galberio.MessageNo && galberio.MessageNo <= 31))
							{
								galberio.IsTesting = true;
								galberio.ButtonStyleNumber = 1;
								if (CalibLeakMode)
								{
									testMonitorControl.btCalibLeak.IsEnabled = true;
								}
								else
								{
									testMonitorControl.btCalibLeak.IsEnabled = false;
								}
								testMonitorControl.btReCal.IsEnabled = false;
							}
							else if (galberio.MessageNo == 27)
							{
								testMonitorControl.btAutoZero.IsEnabled = false;
								testMonitorControl.btReCal.IsEnabled = false;
								testMonitorControl.btCalibLeak.IsEnabled = false;
							}
							else
							{
								// The falling edge out of testing works as in X01. After it, the
								// start-up phase disables four buttons. Outside start-up, btOutput
								// is enabled, and the other three are enabled only when
								// OperationUnlock is set; they are not disabled here when it is
								// unset.
								if (galberio.IsTesting == true)
								{
									galberio.IsTesting = false;
									if (galberio.DataMeasureAuto == true)
									{
										galberio.TimerResetFlag = true;
										onOutputButton = true;
										LogWriteState = Galberio.LOG_STATE_INSERT_MARKER;
									}
								}
								if (galberio.MessageNo == 28)
								{
									galberio.ButtonStyleNumber = 2;
								}
								else
								{
									galberio.ButtonStyleNumber = 0;
								}
								if (isStartUp)
								{
									testMonitorControl.btOutput.IsEnabled = false;
									testMonitorControl.btReCal.IsEnabled = false;
									testMonitorControl.btCleanUp.IsEnabled = false;
									testMonitorControl.btCalibLeak.IsEnabled = false;
								}
								else
								{
									if (galberio.OperationUnlock)
									{
										testMonitorControl.btReCal.IsEnabled = true;
										testMonitorControl.btCleanUp.IsEnabled = true;
										testMonitorControl.btCalibLeak.IsEnabled = true;
									}
									testMonitorControl.btOutput.IsEnabled = true;
								}
								CalibLeakMode = false;
							}
							// TrimStart removes only leading '+' characters. For example
							// "+3.5E-10" is shown as the sign text followed by "3.5E-10".
							string[] lr = receiveDataList[6].Split(',');
							galberio.LeakRateValue = lr[1];
							galberio.LeakRateValueStr = Galberio.GetLeakRateSign(lr[0]) + (galberio.LeakRateValue.Substring(0, 1).Equals("+") ? galberio.LeakRateValue.TrimStart('+') : galberio.LeakRateValue);

							string[] tp = receiveDataList[7].Split(',');
							galberio.PressureValue = tp[1];
							galberio.PressureValueStr = Galberio.GetLeakRateSign(tp[0]) + galberio.PressureValue;

							// Charting and logging here follow the same steps as the XT0 branch.
							// The timestamp is nowTime, taken once before the Invoke above, so
							// every value from this reply shares one time.
							if (galberio.IsTesting == true)
							{
								if (galberio.DataMeasureAuto == true)
								{
									if (galberio.TimerResetFlag == true)
									{
										//グラフデータ経過時間表示リセット
										ChartReset(nowTime);
									}
									// The log writer task is started again only when LogWriteState
									// reports LOG_STATE_FINISH. The X01 branch calls FileWriteTask
									// on every testing reply.
									if (LogWriteState == Galberio.LOG_STATE_FINISH)
									{
										FileWriteTask();
									}
									//グラフの指標を0に設定
									if (lRateSeriesData.Count == 0 || tpSeriesData.Count == 0)
									{
										chartStartTime = nowTime;
									}
									double tpx = ((nowTime.Ticks - chartStartTime.Ticks) / 10000);
									tpSeriesData.Add(new Chart.SeriesData(tpx, double.Parse(galberio.PressureValue)));
									lRateSeriesData.Add(new Chart.SeriesData(tpx, double.Parse(galberio.LeakRateValue)));

									if (tpSeriesMaxSize < tpSeriesData.Count)
									{
										tpSeriesData.RemoveAt(0);
									}
									if (lRateSeriesMaxSize < lRateSeriesData.Count)
									{
										lRateSeriesData.RemoveAt(0);
									}
									testMonitorControl.AddLRateSeriesData(lRateSeriesData);
									testMonitorControl.AddTpSeriesData(tpSeriesData);
									mLogDataList.Add(new MonitorViewModel.LogData(nowTime, tpx, galberio.LeakRateValue, galberio.PressureValue, receiveDataList[14], receiveDataList[15]));

									if (galberio.IsSaveLog == true)
									{
										bool isFlush = false;
										var span = nowTime - prevDateTime;
										long spanmilli = getSamplingCycle() - 50;
										if (tpx == 0)
										{
											isFlush = true;
										}
										// In this branch, the time test alone decides whether a
										// row is written; there is no SamplingCycle check as in
										// the XT0 branch.
										if (span.TotalMilliseconds >= spanmilli)
										{
											isFlush = true;
										}
										if (isFlush)
										{
											var result = nowTime.ToString() + "," + tpx.ToString() + "," + galberio.LeakRateValue + "," + galberio.PressureValue + "," + receiveDataList[14] + "," + receiveDataList[15] + "\n";
											lock (LogDataLock)
											{
												mLogDataBuff.Enqueue(result);
											}
											prevDateTime = nowTime;
										}
										if (!galberio.IsLogFileCustom)
										{
											var date = mLogStartDate.Date;
											var nowdate = DateTime.Now;
											if (date != nowdate.Date)
											{
												//オートログの時は日付を跨ぐとオートログファイルを新規に作成
												galberio.ProductNo = string.Format("{0:D6}", GetProductNo(galberio.LogFolderPath) + 1);
												galberio.LogFileName = string.Format("{0:0000}{1:00}{2:00}_" + galberio.ProductNo, nowTime.Year, nowTime.Month, nowTime.Day);
												LogWriteState = Galberio.LOG_STATE_START;
											}
										}
									}
								}
								else
								{
									// The first manual sample after a switch from auto restarts
									// the chart and zeroes the stopwatch. The stopwatch then
									// starts on the first sample that sees MANUAL_TEST_START, so
									// tpx counts from that sample.
									if (IsFirstManualMeasurement)
									{
										IsFirstManualMeasurement = false;
										ChartReset(nowTime);
										_stopwatch.Reset();
									}
									if (galberio.ManualTestStatus == Galberio.MANUAL_TEST_START)//Mesureメニューが押ささているかつグラフが開始状態の時
									{
										if (!_stopwatch.IsRunning)
										{
											_stopwatch.Start();
										}
										double tpx = _stopwatch.ElapsedMilliseconds;
										tpSeriesData.Add(new Chart.SeriesData(tpx, double.Parse(galberio.PressureValue)));
										lRateSeriesData.Add(new Chart.SeriesData(tpx, double.Parse(galberio.LeakRateValue)));
										if (tpSeriesMaxSize < tpSeriesData.Count)
										{
											tpSeriesData.RemoveAt(0);
										}
										if (lRateSeriesMaxSize < lRateSeriesData.Count)
										{
											lRateSeriesData.RemoveAt(0);
										}
										testMonitorControl.AddLRateSeriesData(lRateSeriesData);
										testMonitorControl.AddTpSeriesData(tpSeriesData);
										mLogDataList.Add(new MonitorViewModel.LogData(nowTime, tpx, galberio.LeakRateValue, galberio.PressureValue, receiveDataList[14], receiveDataList[15]));

										if (galberio.IsSaveLog == true)
										{
											bool isFlush = false;
											if (_prevDateTimeManual == 0)
											{
												_prevDateTimeManual = (long)tpx;
											}
											var span = tpx - _prevDateTimeManual;
											long spanmilli = getSamplingCycle() - 50;
											if (tpx == 0)
											{
												isFlush = true;
											}
											if (span >= spanmilli)
											{
												isFlush = true;
											}
											if (isFlush)
											{
												var result = nowTime.ToString() + "," + tpx.ToString() + "," + galberio.LeakRateValue + "," + galberio.PressureValue + "," + receiveDataList[14] + "," + receiveDataList[15] + "\n";
												lock (LogDataLock)
												{
													mLogDataBuff.Enqueue(result);
												}
												_prevDateTimeManual = (long)tpx;
											}
											if (!galberio.IsLogFileCustom)
											{
												var date = mLogStartDate.Date;
												var nowdate = DateTime.Now;
												if (date != nowdate.Date)
												{
													//オートログの時は日付を跨ぐとオートログファイルを新規に作成
													galberio.ProductNo = string.Format("{0:D6}", GetProductNo(galberio.LogFolderPath) + 1);
													galberio.LogFileName = string.Format("{0:0000}{1:00}{2:00}_" + galberio.ProductNo, nowTime.Year, nowTime.Month, nowTime.Day);
													LogWriteState = Galberio.LOG_STATE_START;
												}
											}
										}
									}
								}
							}
							//手動=>自動に切り替わった時に計測ボタンをStopの表示に戻す
							if (galberio.DataMeasureAuto == true)
							{
								IsFirstManualMeasurement = true;
								galberio.ManualTestStatus = Galberio.MANUAL_TEST_PAUSE;
								testMonitorControl.SetManualButtonColor(galberio.ManualTestStatus);
							}
							// Parts 11 and 12 must be at least 8 characters, because only their
							// first 8 are used as setpoint strings. These are then parsed to draw
							// the chart's setpoint lines.
							galberio.Setpoint1 = receiveDataList[11].Substring(0, 8);
							galberio.Setpoint2 = receiveDataList[12].Substring(0, 8);
							testMonitorControl.SetLRateChartSetpoint1Value(double.Parse(galberio.Setpoint1));
							testMonitorControl.SetLRateChartSetpoint2Value(double.Parse(galberio.Setpoint2));
							if (onOutputButton == true)
							{
								WriteOutputFile(galberio.MessageNo);
							}
						}
						ret = true;
						isSettingComp = true;
						break;
					case "XG0":
						// XG0 needs at least nine parts. Part 0 "0" selects He, and any other
						// value selects H2.
						receiveDataList = commData.receiveData.Split('/');
						if (receiveDataList.Length < 9)
						{
							break;
						}
						if (receiveDataList[0].Equals("0"))
						{
							galberio.IsGasHe = true;
							galberio.IsGasH2 = false;
						}
						else
						{
							galberio.IsGasHe = false;
							galberio.IsGasH2 = true;
						}

						galberio.TestMode = GalberioCmd.getTestMode(receiveDataList[1]);
						galberio.TestModeNo = GalberioCmd.getTestModeNo(receiveDataList[1]);

						//testModeの設定によりEXT. CAL. CHECKのSENSITIVITYとCHECK COUNTボタンの DISABLE設定
						if (galberio.TestModeNo == 0 || galberio.TestModeNo == 4 || galberio.TestModeNo == 5)
						{
							settingMenuControl.btCALCheckSensivility.IsEnabled = false;
							settingMenuControl.btCALCheckCount.IsEnabled = false;
						}

						// The encoding is inverted: "0" means cycle test on. When it is on, the
						// vent MANUAL/OFF buttons are disabled, and only the xG1 case re-enables
						// them.
						if (receiveDataList[2].Equals("0"))
						{
							galberio.IsCycleTest = true;
						}
						else
						{
							galberio.IsCycleTest = false;
						}
						galberio.CycleTestItemVisibility = galberio.IsCycleTest;
						if (galberio.IsCycleTest == true)
						{
							settingMenuControl.btVentControlManual.IsEnabled = false;
							settingMenuControl.btVentControlOFF.IsEnabled = false;
						}

						// Part 3: "0" is one-shot with standby zero off, "1" alternate, "2"
						// inactive, and any other value is one-shot with standby zero on. For "1"
						// and "2" the standby-zero button is disabled and AutoZeroStandbyzero
						// keeps its old value.
						if (receiveDataList[3].Equals("0"))
						{
							galberio.AutoZero1Shot = true;
							galberio.AutoZeroAlternate = false;
							galberio.AutoZeroInactive = false;
							galberio.AutoZeroStandbyzero = false;  // ５　Automatic zero メニュー スタンバイゼロが無効６　スタンバイゼロが有効
							settingMenuControl.btAutoZeroStandbyZero.IsEnabled = true;
						}
						else if (receiveDataList[3].Equals("1"))
						{
							galberio.AutoZero1Shot = false;
							galberio.AutoZeroAlternate = true;
							galberio.AutoZeroInactive = false;
							settingMenuControl.btAutoZeroStandbyZero.IsEnabled = false;  // ５　Automatic zero メニュー スタンバイゼロが無効６　スタンバイゼロが有効
						}
						else if (receiveDataList[3].Equals("2"))
						{
							galberio.AutoZero1Shot = false;
							galberio.AutoZeroAlternate = false;
							galberio.AutoZeroInactive = true;
							settingMenuControl.btAutoZeroStandbyZero.IsEnabled = false;  // ５　Automatic zero メニュー スタンバイゼロが無効６　スタンバイゼロが有効
						}
						else  // ５　Automatic zero メニュー スタンバイゼロが無効,６　スタンバイゼロが有効
						{
							galberio.AutoZero1Shot = true;
							galberio.AutoZeroAlternate = false;
							galberio.AutoZeroInactive = false;
							galberio.AutoZeroStandbyzero = true;  // ５　Automatic zero メニュー スタンバイゼロが無効６　スタンバイゼロが有効
							settingMenuControl.btAutoZeroStandbyZero.IsEnabled = true;
						}

						// Part 4: "0" is vent auto, "1" manual, and anything else off.
						if (receiveDataList[4].Equals("0"))
						{
							galberio.VentControlAuto = true;
							galberio.VentControlManual = false;
							galberio.VentControlOFF = false;
						}
						else if (receiveDataList[4].Equals("1"))
						{
							galberio.VentControlAuto = false;
							galberio.VentControlManual = true;
							galberio.VentControlOFF = false;
						}
						else
						{
							galberio.VentControlAuto = false;
							galberio.VentControlManual = false;
							galberio.VentControlOFF = true;
						}

						// Part 5 is "time,mode". Mode "0" selects normally open. Mode "1" selects
						// a timed vent and labels the button "<time>sec". Any other mode leaves
						// both flags unchanged.
						string[] vt = receiveDataList[5].Split(',');
						if (vt.Length >= 2)
						{
							//Ventコントロール・ベントタイム設定・ベントタイマー時間
							galberio.VentTime = vt[0];
							//ベントタイマー
							if (vt[1].Equals("0"))
							{
								galberio.VentTimerNormallyOpen = true;
								galberio.VentTimerTimeSetting = false;
							}
							else if (vt[1].Equals("1"))
							{
								galberio.VentTimerNormallyOpen = false;
								galberio.VentTimerTimeSetting = true;
								Dispatcher.Invoke(new Action(() =>
								{
									settingMenuControl.btVentTime.Content = galberio.VentTime + "sec";
								}));
							}
						}

						// Part 6 is a two-character code. "00" and "01" select the internal leak,
						// "10" and anything else the external leak. "01" and any code outside the
						// first three turn CALStartupON on.
						if (receiveDataList[6].Equals("00"))
						{
							galberio.IntCALLeak = true;
							galberio.ExtCALLeak = false;
							galberio.CALStartupON = false;
						}
						else if (receiveDataList[6].Equals("01"))
						{
							galberio.IntCALLeak = true;
							galberio.ExtCALLeak = false;
							galberio.CALStartupON = true;
						}
						else if (receiveDataList[6].Equals("10"))
						{
							galberio.IntCALLeak = false;
							galberio.ExtCALLeak = true;
							galberio.CALStartupON = false;
						}
						else
						{
							galberio.IntCALLeak = false;
							galberio.ExtCALLeak = true;
							galberio.CALStartupON = true;
						}

						//外部診断リークのIntfrgを０に、 外部診断リークとExtfrgを１０に設定
						if (galberio.TestModeNo == 5)
						{
							galberio.IntCalLeakFlag = 10;
							galberio.ExtCalLeakVacFlag = 10;
							galberio.ExtCalLeakSnifFlag = 10;
							galberio.StandardGasFlag = 0;   //ATM-VACUUM
						}
						//接続中、標準ガスーVacuumモード
						else if (receiveDataList[6].Equals("10") || receiveDataList[6].Equals("11"))
						{
							if (galberio.TestModeNo == 4)
							{
								galberio.IntCalLeakFlag = 10;
								galberio.ExtCalLeakVacFlag = 10;
								galberio.ExtCalLeakSnifFlag = 0;
								//外部診断リークを標準ガスーVacuumに　設定
								galberio.StandardGasFlag = 10;
							}
							else
							{
								galberio.IntCalLeakFlag = 10;
								galberio.ExtCalLeakVacFlag = 0;
								galberio.ExtCalLeakSnifFlag = 10;
								galberio.StandardGasFlag = 10;
							}
						}
						else
						{
							galberio.IntCalLeakFlag = 0;
							galberio.ExtCalLeakVacFlag = 10;
							galberio.ExtCalLeakSnifFlag = 10;
							galberio.StandardGasFlag = 10;
						}

						// Parts 7 and 8 are two-way options where "0" picks the first flag and any
						// other value picks the second.
						if (receiveDataList[7].Equals("0"))
						{
							galberio.CALIonVoltAdjStartup = true;
							galberio.CALIonVoltAdjEvery = false;
						}
						else
						{
							galberio.CALIonVoltAdjStartup = false;
							galberio.CALIonVoltAdjEvery = true;
						}

						if (receiveDataList[8].Equals("0"))
						{
							galberio.CALNotCheck = true;
							galberio.CALCheckSetting = false;
						}
						else
						{
							galberio.CALNotCheck = false;
							galberio.CALCheckSetting = true;
						}

						// The labels are refreshed from the flags just set. StandardGasFlag 0
						// relabels the two leak buttons "ATM" and "STD.GAS".
						Dispatcher.Invoke(new Action(() =>
						{
							if (galberio.IsCycleTest == true)
							{
								settingMenuControl.btCycleTestON.Content = "ON";
							}
							else
							{
								settingMenuControl.btCycleTestON.Content = "OFF";
							}
							if (galberio.AutoZeroStandbyzero == true)
							{
								settingMenuControl.btAutoZeroStandbyZero.Content = "ON";
							}
							else
							{
								settingMenuControl.btAutoZeroStandbyZero.Content = "OFF";
							}

							if (galberio.CALStartupON == true)
							{
								settingMenuControl.btCALStartupON.Content = "ON";
							}
							else
							{
								settingMenuControl.btCALStartupON.Content = "OFF";
							}
							if (galberio.StandardGasFlag == 0)
							{
								settingMenuControl.btIntCALLeak.Content = "ATM";
								settingMenuControl.btExtCALLeak.Content = "STD.GAS";
							}
							else
							{
								settingMenuControl.btIntCALLeak.Content = "INT. CAL. LEAK";
								settingMenuControl.btExtCALLeak.Content = "EXT. CAL. LEAK";
							}
						}
						));
						ret = true;
						// Next in the start-up chain is XI0. Because this is not "XG0", the
						// scheduler keeps it.
						mWriteCmd = new MonitorViewModel.WriteCmdData("XI0");
						isSettingComp = true; break;
					case "XI0":
						// XI0 needs at least seven parts: part 1 is the leak unit, part 2 the
						// pressure unit, part 3 the coefficient and part 4 the filter. Filter "0"
						// is fast, "1" normal, and anything else slow.
						receiveDataList = commData.receiveData.Split('/');
						if (receiveDataList.Length < 7)
						{
							break;
						}
						galberio.LeakRateUnit = Galberio.GetLeakRateUnit(receiveDataList[1]);
						SetLeakRateRange(galberio.LeakRateUnit);
						galberio.PressureUnit = Galberio.GetPressureUnit(receiveDataList[2]);
						SetPressureRange(galberio.PressureUnit);
						galberio.LeakrateCoefficient = receiveDataList[3];
						if (receiveDataList[4].Equals("0"))
						{
							galberio.LeakrateFilterFast = true;
							galberio.LeakrateFilterNormal = false;
							galberio.LeakrateFilterSlow = false;
						}
						else if (receiveDataList[4].Equals("1"))
						{
							galberio.LeakrateFilterFast = false;
							galberio.LeakrateFilterNormal = true;
							galberio.LeakrateFilterSlow = false;
						}
						else
						{
							galberio.LeakrateFilterFast = false;
							galberio.LeakrateFilterNormal = false;
							galberio.LeakrateFilterSlow = true;
						}
						// A unit combo box that is not focusable has its lock removed here. The
						// unit, range and axis title are then applied again on the UI thread. Axis
						// titles change in this case only when such a lock is removed.
						Dispatcher.Invoke(new Action(() =>
						{
							//リーク値表示単位ボックスの選択操作制限を解除する
							if (!settingMenuControl.cmbLeakRateUnit.Focusable)
							{
								settingMenuControl.cmbLeakRateUnit.Focusable = true;
								galberio.LeakRateUnit = Galberio.GetLeakRateUnit(receiveDataList[1]);
								SetLeakRateRange(galberio.LeakRateUnit);
								testMonitorControl.SetLRateVerticalAxisTitle("LEAK RATE [" + galberio.LeakRateUnit + "]");
							}
							//圧力表示単位ボックスの選択操作制限を解除する
							if (!settingMenuControl.cmbPressureUnit.Focusable)
							{
								settingMenuControl.cmbPressureUnit.Focusable = true;
								galberio.PressureUnit = Galberio.GetPressureUnit(receiveDataList[2]);
								SetPressureRange(galberio.PressureUnit);
								testMonitorControl.SetTpVerticalAxisTitle("TEST PORT [" + galberio.PressureUnit + "]");
							}
							settingMenuControl.btLeakrateCoefficient.Content = "×" + galberio.LeakrateCoefficient;
						}));
						ret = true;
						isSettingComp = true;
						// XE0 is the last read before the chain hands over to JJ1.
						mWriteCmd = new MonitorViewModel.WriteCmdData("XE0");
						break;
					case "xC1"://リークレートのガス選択
						// This is the write/read pattern shared by the settings cases below. A
						// non-empty sendParam means the reply answers a write. IsSettingComp must
						// accept it, and then the same command is queued with no parameter so the
						// new value is read back. The field isSettingComp is not set on this path,
						// so the scheduler does not replace the queued read.
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xC1");
							break;
						}
						// A read reply must be exactly one character. "0" selects He, and any
						// other character selects H2.
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						if (commData.receiveData.Equals("0"))
						{
							galberio.IsGasHe = true;
							galberio.IsGasH2 = false;
						}
						else
						{
							galberio.IsGasHe = false;
							galberio.IsGasH2 = true;
						}
						ret = true;
						isSettingComp = true;
						// The progress counters only move upward, so replies arriving out of order
						// never lower them. SettingGeneralNo reaches 1 to 8 through xC1, xC0, xG1,
						// xC6, xD1, xC3, xH1 and xEB in turn.
						if (galberio.SettingGeneralNo < 1)
						{
							galberio.SettingGeneralNo = 1;
						}
						break;
					case "xC0":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xC0");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						// After a test-mode read, xC3 is queued. Its reply queues either an xEB
						// write or an xC2 read, so one xC0 read pulls the related settings along
						// with it.
						galberio.TestMode = GalberioCmd.getTestMode(commData.receiveData);
						galberio.TestModeNo = GalberioCmd.getTestModeNo(commData.receiveData);
						mWriteCmd = new MonitorViewModel.WriteCmdData("xC3");
						ret = true;
						isSettingComp = true;
						if (galberio.SettingGeneralNo < 2)
						{
							galberio.SettingGeneralNo = 2;
						}
						break;
					case "xG1":   //サイクルテスト　オン/オフcommand
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xG1");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						// "0" means cycle test on, as in part 2 of XG0.
						if (commData.receiveData.Equals("0"))
						{
							galberio.IsCycleTest = true;
						}
						else  // 1
						{
							galberio.IsCycleTest = false;
						}
						ret = true;
						isSettingComp = true;

						//GEN-GENERALのサイクルテスト設定値とボタンの表示切替
						Dispatcher.Invoke(new Action(() =>
						{
							if (galberio.IsCycleTest)
							{
								settingMenuControl.btCycleTestON.Content = "ON";
								galberio.CycleTestItemVisibility = true;
								// Turning cycle test on while venting is not automatic queues an
								// xD1 write of "0" from inside the UI callback. Its reply then
								// goes through the write/read pattern.
								if (!galberio.VentControlAuto)
								{
									mWriteCmd = new MonitorViewModel.WriteCmdData("xD1", "0");
								}

								//ベントコントロールのMANUAL/OFFボタンを無効に変更
								settingMenuControl.btVentControlManual.IsEnabled = false;
								settingMenuControl.btVentControlOFF.IsEnabled = false;
							}
							else
							{
								settingMenuControl.btCycleTestON.Content = "OFF";
								galberio.CycleTestItemVisibility = false;

								//ベントコントロールのMANUAL/OFFボタンを有効に変更
								settingMenuControl.btVentControlManual.IsEnabled = true;
								settingMenuControl.btVentControlOFF.IsEnabled = true;
							}
						}));

						if (galberio.SettingGeneralNo < 3)
						{
							galberio.SettingGeneralNo = 3;
						}
						break;
					// XE0 needs at least nine parts. Part 2 selects RS232C when it is "0".
					// Setpoints come from parts 5, 7 and 8, and part 6 is not used.
					case "XE0":  // interface ; serial type (RS232C/RS485), Set point1/2/3
						receiveDataList = commData.receiveData.Split('/');
						if (receiveDataList.Length < 9)
						{
							break;
						}
						if (receiveDataList[2].Equals("0"))
						{
							galberio.IsRS232C = true;
							galberio.IsRS485 = false;
						}
						else
						{
							galberio.IsRS232C = false;
							galberio.IsRS485 = true;
						}
						galberio.Setpoint1 = receiveDataList[5];
						galberio.Setpoint2 = receiveDataList[7];
						galberio.Setpoint3 = receiveDataList[8];
						testMonitorControl.SetLRateChartSetpoint1Value(double.Parse(galberio.Setpoint1));
						testMonitorControl.SetLRateChartSetpoint2Value(double.Parse(galberio.Setpoint2));
						testMonitorControl.SetLRateChartSetpoint3Value(double.Parse(galberio.Setpoint3));
						ret = true;
						isSettingComp = true;
						// This ends the start-up chain. From here the scheduler's rotation takes
						// over.
						mWriteCmd = new MonitorViewModel.WriteCmdData("JJ1");
						break;

					case "xC2":     //リークレートの単位設定：[-J]=>[torr], [-P]=>[mbar]
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xC2");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						// The one-character unit code is converted by GetLeakRateUnit. The range
						// and chart axis title are then updated to match.
						galberio.LeakRateUnit = Galberio.GetLeakRateUnit(commData.receiveData);
						SetLeakRateRange(galberio.LeakRateUnit);

						//testMonitorControlとリーク値の設定の表示を合わせる
						testMonitorControl.SetLRateVerticalAxisTitle("LEAK RATE [" + galberio.LeakRateUnit + "]");
						ret = true;
						isSettingComp = true;
						if (galberio.SettingIndicationNo < 1)
						{
							galberio.SettingIndicationNo = 1;
						}
						break;

					case "xCA":     //圧力の単位設定：[-J]=>[Torr]、[-P]=>[mbar]
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xCA");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						galberio.PressureUnit = Galberio.GetPressureUnit(commData.receiveData);
						SetPressureRange(galberio.PressureUnit);
						testMonitorControl.SetTpVerticalAxisTitle("TEST PORT [" + galberio.PressureUnit + "]");
						ret = true;
						isSettingComp = true;
						if (galberio.SettingIndicationNo < 2)
						{
							galberio.SettingIndicationNo = 2;
						}
						break;

					case "xB7":     //リーク出力　設定１I/O O1:SETPOINT 1 の通番７
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xB7");
							break;
						}
						// A setpoint reply of at least 7 characters is stored as is. It is then
						// parsed with double.Parse in the current culture to place the chart line,
						// and xB8 and xB9 do the same for setpoints 2 and 3.
						if (commData.receiveData.Length < 7)
						{
							break;
						}
						galberio.Setpoint1 = commData.receiveData;
						testMonitorControl.SetLRateChartSetpoint1Value(double.Parse(galberio.Setpoint1));
						ret = true;
						isSettingComp = true;
						if (galberio.SettingSerialNo < 1)
						{
							galberio.SettingSerialNo = 1;
						}
						break;

					case "xB8":     //リーク出力　設定２I/O O2:SETPOINT 2 の通番８
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xB8");
							break;
						}
						if (commData.receiveData.Length < 7)
						{
							break;
						}
						galberio.Setpoint2 = commData.receiveData;
						testMonitorControl.SetLRateChartSetpoint2Value(double.Parse(galberio.Setpoint2));
						ret = true;
						isSettingComp = true;
						if (galberio.SettingSerialNo < 2)
						{
							galberio.SettingSerialNo = 2;
						}
						break;

					case "xB9":     //リーク出力　設定３I/O O3:SETPOINT 3 の通番９
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xB9");
							break;
						}
						if (commData.receiveData.Length < 7)
						{
							break;
						}
						galberio.Setpoint3 = commData.receiveData;
						testMonitorControl.SetLRateChartSetpoint3Value(double.Parse(galberio.Setpoint3));
						ret = true;
						isSettingComp = true;
						if (galberio.SettingSerialNo < 3)
						{
							galberio.SettingSerialNo = 3;
						}
						break;

					case "xH4":     //RS232C通信には”0”
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xH4");
							break;
						}
						if (commData.receiveData.Length < 1)
						{
							break;
						}
						// Any reply other than "0" selects RS485.
						galberio.IsRS232C = commData.receiveData.Equals("0");
						galberio.IsRS485 = !galberio.IsRS232C;
						ret = true;
						isSettingComp = true;
						break;

					case "xH5":     //RS232Cの通信速度（38400=”0”固定）
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xH5");
							break;
						}
						if (commData.receiveData.Length < 1)
						{
							break;
						}
						// The reply must be numeric because int.Parse is used. It is stored as a
						// code, not converted to a baud rate.
						galberio.RS232CBaudrate = int.Parse(commData.receiveData);
						ret = true;
						isSettingComp = true;
						break;

					case "xH6": // RS485 通信速度[0:9600 ／1:19200 ／2:38400] チェックサム[0,1]アドレス[01-32]
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xH6");
							break;
						}
						// Three comma fields are expected, with no count check: the rate code, a
						// checksum flag where "0" sets IsRS485Checksum true, and the address.
						string[] rs485Setting = commData.receiveData.Split(',');
						galberio.RS485Baudrate = int.Parse(rs485Setting[0]);
						galberio.IsRS485Checksum = rs485Setting[1].Equals("0");
						galberio.RS485Address = int.Parse(rs485Setting[2]);
						ret = true;
						isSettingComp = true;
						break;

					case "xG2":     //サイクルテストのルージング時間,  ルージングオプション
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xG2");
							break;
						}
						// xG2, xG9, xG4 and xG3 share one layout: field 0 is a time, field 2 an
						// option code, and field 1 is not used. The time is shown on its button
						// with "sec" added.
						receiveDataList = commData.receiveData.Split(',');
						if (receiveDataList.Length < 3)
						{
							break;
						}
						galberio.CTRTTime = receiveDataList[0];

						// Option "0" selects constant pressure, and any other value selects a time
						// limit.
						if (receiveDataList[2].Equals("0"))
						{
							galberio.IsCTRTConstantPress = true;
							galberio.IsCTRTTime = false;
						}
						else  // 1
						{
							galberio.IsCTRTConstantPress = false;
							galberio.IsCTRTTime = true;
						}
						Dispatcher.Invoke(new Action(() =>
						{
							settingMenuControl.btCycleTestRoughTime.Content = galberio.CTRTTime + "sec";
						}));
						ret = true;
						isSettingComp = true;
						break;
					case "GJ":     //サイクルテストの接続開始圧力command
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("GJ");
							break;
						}
						// A connect pressure of at least 5 characters is stored as is and labelled
						// with "Pa".
						if (commData.receiveData.Length < 5)
						{
							break;
						}
						galberio.CTConnectPress = commData.receiveData;
						ret = true;
						isSettingComp = true;

						Dispatcher.Invoke(new Action(() =>
						{
							settingMenuControl.btCycleTestConnectPress.Content = galberio.CTConnectPress + "Pa";
						}));
						break;

					case "xG9":     //サイクルテストのバックグランド時間

						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xG9");
							break;
						}
						receiveDataList = commData.receiveData.Split(',');
						if (receiveDataList.Length < 3)
						{
							break;
						}
						galberio.CTBGTime = receiveDataList[0];
						// Option "0" selects below SP2, "1" selects time, and any other value
						// selects skip.
						if (receiveDataList[2].Equals("0"))
						{
							galberio.IsCTBGTBelowSP2 = true;
							galberio.IsCTBGTTime = false;
							galberio.IsCTBGTSkip = false;
						}
						else if (receiveDataList[2].Equals("1"))
						{
							galberio.IsCTBGTBelowSP2 = false;
							galberio.IsCTBGTTime = true;
							galberio.IsCTBGTSkip = false;
						}
						else  // 2
						{
							galberio.IsCTBGTBelowSP2 = false;
							galberio.IsCTBGTTime = false;
							galberio.IsCTBGTSkip = true;
						}
						Dispatcher.Invoke(new Action(() =>
						{
							settingMenuControl.btCycleTestBGTime.Content = galberio.CTBGTime + "sec";
						}));
						ret = true;
						isSettingComp = true;
						break;

					case "xG4":     //サイクルテストのテスト時間, テストオプション
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xG4");
							break;
						}
						receiveDataList = commData.receiveData.Split(',');
						if (receiveDataList.Length < 3)
						{
							break;
						}
						galberio.CTTTTime = receiveDataList[0];
						// Option "0" selects below SP1, and any other value selects time.
						if (receiveDataList[2].Equals("0"))
						{
							galberio.IsCTTTBelowSP1 = true;
							galberio.IsCTTTTime = false;
						}
						else  // 1
						{
							galberio.IsCTTTBelowSP1 = false;
							galberio.IsCTTTTime = true;
						}
						Dispatcher.Invoke(new Action(() =>
						{
							settingMenuControl.btCycleTestTestTime.Content = galberio.CTTTTime + "sec";
						}));
						ret = true;
						isSettingComp = true;
						break;

					case "xG3":     //サイクルテストのHe-Spray　テスト時間設定、HE-Spray 時間設定
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xG3");
							break;
						}
						receiveDataList = commData.receiveData.Split(',');
						if (receiveDataList.Length < 3)
						{
							break;
						}
						galberio.CTHeSprayTime = receiveDataList[0];
						// Only options "1" and "2" change the He-spray flags. Any other value
						// leaves both as they were but still updates the time label.
						if (receiveDataList[2].Equals("1"))
						{
							galberio.IsCTHeSprayTestTime = true;
							galberio.IsCTHeSprayTime = false;
						}
						else if (receiveDataList[2].Equals("2"))
						{
							galberio.IsCTHeSprayTestTime = false;
							galberio.IsCTHeSprayTime = true;
						}
						Dispatcher.Invoke(new Action(() =>
						{
							settingMenuControl.btCycleTestHeSprayTime.Content = galberio.CTHeSprayTime + "sec";
						}));
						ret = true;
						isSettingComp = true;
						break;

					case "xC6":     //AutoZero設定, スタンバイゼロ設定
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xC6");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						// The mapping is the same as XG0 part 3. The button label is then
						// refreshed from AutoZeroStandbyzero, which "1" and "2" leave unchanged.
						if (commData.receiveData.Equals("0"))
						{
							galberio.AutoZero1Shot = true;
							galberio.AutoZeroAlternate = false;
							galberio.AutoZeroInactive = false;
							galberio.AutoZeroStandbyzero = false;  // ５　Automatic zero メニュー スタンバイゼロが無効６　スタンバイゼロが有効
							settingMenuControl.btAutoZeroStandbyZero.IsEnabled = true;
						}
						else if (commData.receiveData.Equals("1"))
						{
							galberio.AutoZero1Shot = false;
							galberio.AutoZeroAlternate = true;
							galberio.AutoZeroInactive = false;
							settingMenuControl.btAutoZeroStandbyZero.IsEnabled = false;  // ５　Automatic zero メニュー スタンバイゼロが無効６　スタンバイゼロが有効
						}
						else if (commData.receiveData.Equals("2"))
						{
							galberio.AutoZero1Shot = false;
							galberio.AutoZeroAlternate = false;
							galberio.AutoZeroInactive = true;
							settingMenuControl.btAutoZeroStandbyZero.IsEnabled = false;  // ５　Automatic zero メニュー スタンバイゼロが無効６　スタンバイゼロが有効
						}
						else  // ５　Automatic zero メニュー スタンバイゼロが無効６　スタンバイゼロが有効
						{
							galberio.AutoZero1Shot = true;
							galberio.AutoZeroAlternate = false;
							galberio.AutoZeroInactive = false;
							galberio.AutoZeroStandbyzero = true;  // ５　Automatic zero メニュー スタンバイゼロが無効６　スタンバイゼロが有効
							settingMenuControl.btAutoZeroStandbyZero.IsEnabled = true;
						}
						ret = true;
						isSettingComp = true;

						Dispatcher.Invoke(new Action(() =>
						{
							if (galberio.AutoZeroStandbyzero == true)
							{
								settingMenuControl.btAutoZeroStandbyZero.Content = "ON";
							}
							else
							{
								settingMenuControl.btAutoZeroStandbyZero.Content = "OFF";
							}
						}));
						if (galberio.SettingGeneralNo < 4)
						{
							galberio.SettingGeneralNo = 4;
						}
						break;

					case "xD1":     //GEN-ベントコントロール, ベントコントロール設定
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xD1");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						// "0" selects auto, "1" manual, and any other character off.
						if (commData.receiveData.Equals("0"))
						{
							galberio.VentControlAuto = true;
							galberio.VentControlManual = false;
							galberio.VentControlOFF = false;
						}
						else if (commData.receiveData.Equals("1"))
						{
							galberio.VentControlAuto = false;
							galberio.VentControlManual = true;
							galberio.VentControlOFF = false;
						}
						else
						{
							galberio.VentControlAuto = false;
							galberio.VentControlManual = false;
							galberio.VentControlOFF = true;
						}
						ret = true;
						isSettingComp = true;
						if (galberio.SettingGeneralNo < 5)
						{
							galberio.SettingGeneralNo = 5;
						}
						break;

					case "xG5":     //ベント弁ベントタイマー,ベントタイマー時間
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xG5");
							break;
						}
						// Field 0 is the vent time and field 1 the mode. Any mode other than "0"
						// selects the timed vent and updates the button label. Mode "0" leaves the
						// label as it was.
						receiveDataList = commData.receiveData.Split(',');
						if (receiveDataList.Length < 2)
						{
							break;
						}
						galberio.VentTime = receiveDataList[0];
						if (receiveDataList[1].Equals("0"))
						{
							galberio.VentTimerNormallyOpen = true;
							galberio.VentTimerTimeSetting = false;
						}
						else
						{
							galberio.VentTimerNormallyOpen = false;
							galberio.VentTimerTimeSetting = true;
							Dispatcher.Invoke(new Action(() =>
							{
								settingMenuControl.btVentTime.Content = galberio.VentTime + "sec";
							}));
						}
						ret = true;
						isSettingComp = true;
						break;

					case "xE5":     //リーク調整時の値を-J/-PによってTorr、mbarに設定
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xE5");
							break;
						}
						// A coefficient of at least 5 characters is shown with a "×" prefix. xEF
						// below needs at least 9 characters for the shift value.
						if (commData.receiveData.Length < 5)
						{
							break;
						}
						galberio.LeakrateCoefficient = commData.receiveData;
						Dispatcher.Invoke(new Action(() =>
						{
							settingMenuControl.btLeakrateCoefficient.Content = "×" + galberio.LeakrateCoefficient;
						}));
						ret = true;
						isSettingComp = true;
						if (galberio.SettingIndicationNo < 3)
						{
							galberio.SettingIndicationNo = 3;
						}
						break;

					case "xEF":     //リーク調整時のシフト値を-J/-PによってTorr、mbarに設定
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xEF");
							break;
						}
						if (commData.receiveData.Length < 9)
						{
							break;
						}
						galberio.LeakrateCoefficientShift = commData.receiveData;
						Dispatcher.Invoke(new Action(() =>
						{
							settingMenuControl.btLeakrateCoefficientShift.Content = galberio.LeakrateCoefficientShift;
						}));
						ret = true;
						isSettingComp = true;
						break;

					case "xCD":     //リークレートフィルター設定
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xCD");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						// "0" selects fast, "1" normal, and any other character slow, as in XI0.
						if (commData.receiveData.Equals("0"))
						{
							galberio.LeakrateFilterFast = true;
							galberio.LeakrateFilterNormal = false;
							galberio.LeakrateFilterSlow = false;
						}
						else if (commData.receiveData.Equals("1"))
						{
							galberio.LeakrateFilterFast = false;
							galberio.LeakrateFilterNormal = true;
							galberio.LeakrateFilterSlow = false;
						}
						else
						{
							galberio.LeakrateFilterFast = false;
							galberio.LeakrateFilterNormal = false;
							galberio.LeakrateFilterSlow = true;
						}
						ret = true;
						isSettingComp = true;
						if (galberio.SettingIndicationNo < 4)
						{
							galberio.SettingIndicationNo = 4;
						}
						break;

					case "xC3":   //リークレートの測定モード
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xC3");
							break;
						}
						// A measurement-mode read must be exactly two characters. It is decoded as
						// in XG0 part 6, and the same one-zero flag rule follows.
						if (commData.receiveData.Length != 2)
						{
							break;
						}
						if (commData.receiveData.Equals("00"))
						{
							galberio.IntCALLeak = true;
							galberio.ExtCALLeak = false;
							galberio.CALStartupON = false;
						}
						else if (commData.receiveData.Equals("01"))
						{
							galberio.IntCALLeak = true;
							galberio.ExtCALLeak = false;
							galberio.CALStartupON = true;
						}
						else if (commData.receiveData.Equals("10"))
						{
							galberio.IntCALLeak = false;
							galberio.ExtCALLeak = true;
							galberio.CALStartupON = false;
						}
						else
						{
							galberio.IntCALLeak = false;
							galberio.ExtCALLeak = true;
							galberio.CALStartupON = true; ;
						}
						//外部診断リークのIntfrgを０に、 外部診断リークとExtfrgを１０に設定
						if (galberio.TestModeNo == 5)
						{
							galberio.IntCalLeakFlag = 10;
							galberio.ExtCalLeakVacFlag = 10;
							galberio.ExtCalLeakSnifFlag = 10;
							galberio.StandardGasFlag = 0;  //ATM-Vacuumを　設定

						}
						//接続中、標準ガスーVacuumモード
						else if (commData.receiveData.Equals("10") || commData.receiveData.Equals("11"))
						{
							if (galberio.TestModeNo == 4)
							{
								galberio.IntCalLeakFlag = 10;
								galberio.ExtCalLeakVacFlag = 10;
								galberio.ExtCalLeakSnifFlag = 0;
								galberio.StandardGasFlag = 10;  //標準ガスーVacuumを設定
							}
							else
							{
								galberio.IntCalLeakFlag = 10;
								galberio.ExtCalLeakVacFlag = 0;
								galberio.ExtCalLeakSnifFlag = 10;
								galberio.StandardGasFlag = 10;
							}
						}
						else
						{
							galberio.IntCalLeakFlag = 0;
							galberio.ExtCalLeakVacFlag = 10;
							galberio.ExtCalLeakSnifFlag = 10;
							galberio.StandardGasFlag = 10;
						}

						Dispatcher.Invoke(new Action(() =>
						{
							if (galberio.CALStartupON == true)
							{
								settingMenuControl.btCALStartupON.Content = "ON";
							}
							else
							{
								settingMenuControl.btCALStartupON.Content = "OFF";
							}
							if (galberio.StandardGasFlag == 0)
							{
								settingMenuControl.btIntCALLeak.Content = "ATM";
								settingMenuControl.btExtCALLeak.Content = "STD.GAS";
							}
							else
							{
								settingMenuControl.btIntCALLeak.Content = "INT. CAL. LEAK";
								settingMenuControl.btExtCALLeak.Content = "EXT. CAL. LEAK";
							}
						}));
						// Test modes 0, 4 and 5 queue an xEB write of "0" and disable the CAL
						// CHECK buttons. Other modes enable them and queue an xC2 read instead.
						if (galberio.TestModeNo == 0 || galberio.TestModeNo == 4 || galberio.TestModeNo == 5)
						{
							mWriteCmd = new MonitorViewModel.WriteCmdData("xEB", "0");
							//TestModeonnに、ガスタイプーHe設定でEXT CAL CHECKのSENSITIVITYとCHECKCOUNTボタンを無効にする
							settingMenuControl.btCALCheckSensivility.IsEnabled = false;
							settingMenuControl.btCALCheckCount.IsEnabled = false;
						}
						else
						{
							settingMenuControl.btCALCheckSensivility.IsEnabled = true;
							settingMenuControl.btCALCheckCount.IsEnabled = true;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xC2");
						}
						ret = true;
						isSettingComp = true;
						if (galberio.SettingGeneralNo < 6)
						{
							galberio.SettingGeneralNo = 6;
						}
						break;

					case "xH1":     //CAL-イオン化検知調整
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xH1");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						// "0" selects adjustment at start-up only, and any other character selects
						// every time.
						if (commData.receiveData.Equals("0"))
						{
							galberio.CALIonVoltAdjStartup = true;
							galberio.CALIonVoltAdjEvery = false;
						}
						else
						{
							galberio.CALIonVoltAdjStartup = false;
							galberio.CALIonVoltAdjEvery = true;
						}
						ret = true;
						isSettingComp = true;
						if (galberio.SettingGeneralNo < 7)
						{
							galberio.SettingGeneralNo = 7;
						}
						break;

					case "xEB":     //EXT. CAL. CHECK設定
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xEB");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						if (commData.receiveData.Equals("0"))
						{
							galberio.CALNotCheck = true;
							galberio.CALCheckSetting = false;
						}
						else
						{
							galberio.CALNotCheck = false;
							galberio.CALCheckSetting = true;
						}
						// After the CAL CHECK read, the leak-rate unit is read next through xC2.
						mWriteCmd = new MonitorViewModel.WriteCmdData("xC2");
						ret = true;
						isSettingComp = true;
						if (galberio.SettingGeneralNo < 8)
						{
							galberio.SettingGeneralNo = 8;
						}
						break;

					case "xEC":     //EXT. CAL. CHECK項目の SENSITIVITYとCHECK COUNTを取得し、設定する
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xEC");
							break;
						}
						// The first two comma fields are the sensitivity and the count. Receiving
						// them also marks CAL CHECK as set, and the buttons show " %" and "
						// TIMES".
						receiveDataList = commData.receiveData.Split(',');
						if (receiveDataList.Length < 2)
						{
							break;
						}
						galberio.CALCheckSensivility = receiveDataList[0];
						galberio.CALCheckCount = receiveDataList[1];
						galberio.CALNotCheck = false;
						galberio.CALCheckSetting = true;
						Dispatcher.Invoke(new Action(() =>
						{
							settingMenuControl.btCALCheckSensivility.Content = galberio.CALCheckSensivility + " %";
							settingMenuControl.btCALCheckCount.Content = galberio.CALCheckCount + " TIMES";
						}));
						ret = true;
						isSettingComp = true;

						break;
					case "XTH":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("XTH");
							break;
						}
						receiveDataList = commData.receiveData.Split('/');
						// Only a reply with exactly five parts is used, and it is ignored during
						// start-up or stopping. Each of parts 0 to 2 starts with a stage code. "1"
						// or "3" sets that stage's text, and "2" moves on to the next part. For
						// example, codes 2, 2, 3 give "TEST FAILURE". Any other code leaves Status
						// unchanged.
						if (receiveDataList.Length == 5)
						{
							if (!isStartUp && !isStopping)
							{
								string[] cyc0 = receiveDataList[0].Split(',');

								if (cyc0[0].Equals("1"))
								{
									galberio.Status = "ROUGHING AT CYCLE TEST";
								}
								else if (cyc0[0].Equals("3"))
								{
									galberio.Status = "ROUGHING FAILED AT CYCLE TEST";
								}
								else if (cyc0[0].Equals("2"))
								{
									string[] cyc1 = receiveDataList[1].Split(',');
									if (cyc1[0].Equals("1"))
									{
										galberio.Status = "BACKGROUND MONITORING";
									}
									else if (cyc1[0].Equals("3"))
									{
										galberio.Status = "BACKGROUND NG";
									}
									else if (cyc1[0].Equals("2"))
									{
										string[] cyc2 = receiveDataList[2].Split(',');
										if (cyc2[0].Equals("1"))
										{
											galberio.Status = "TESTING";
										}
										else if (cyc2[0].Equals("3"))
										{
											galberio.Status = "TEST FAILURE";
										}
									}
								}
								int num;
								// Part 4 becomes TestResult only when it parses as an integer;
								// otherwise the previous value stays.
								if (int.TryParse(receiveDataList[4], out num))
								{
									galberio.TestResult = num;
								}
							}
						}
						ret = true;
						isSettingComp = true;
						break;
					case "xC7":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xC7");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						// Codes "0", "1" and "2" select one control source each. Any other single
						// character leaves all three flags unchanged. xH3, xE9, xF2 and xF6 below
						// follow the same rule for their own codes.
						switch (commData.receiveData)
						{
							case "0":
								galberio.ControlTablet = true;
								galberio.ControlEXT_IO = false;
								galberio.ControlSerial = false;
								break;
							case "1":
								galberio.ControlTablet = false;
								galberio.ControlEXT_IO = true;
								galberio.ControlSerial = false;
								break;
							case "2":
								galberio.ControlTablet = false;
								galberio.ControlEXT_IO = false;
								galberio.ControlSerial = true;
								break;
						}
						ret = true;
						isSettingComp = true;
						break;
					case "xH3":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xH3");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						switch (commData.receiveData)
						{
							case "0":
								galberio.CompatiNone = true;
								galberio.Compati700 = false;
								galberio.Compati300 = false;
								galberio.CompatiZero = false;
								break;
							case "1":
								galberio.CompatiNone = false;
								galberio.Compati700 = true;
								galberio.Compati300 = false;
								galberio.CompatiZero = false;
								break;
							case "2":
								galberio.CompatiNone = false;
								galberio.Compati700 = false;
								galberio.Compati300 = true;
								galberio.CompatiZero = false;
								break;
							case "3":
								galberio.CompatiNone = false;
								galberio.Compati700 = false;
								galberio.Compati300 = false;
								galberio.CompatiZero = true;
								break;
						}
						ret = true;
						isSettingComp = true;
						break;
					case "xE9":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xE9");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						switch (commData.receiveData)
						{
							case "0":
								galberio.VoltageLinear = true;
								galberio.VoltageLog = false;
								break;
							case "1":
								galberio.VoltageLinear = false;
								galberio.VoltageLog = true;
								break;
						}
						ret = true;
						isSettingComp = true;
						break;
					case "xF1":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xF1");
							break;
						}
						double intLeakValue;
						// The value is reformatted to two decimals in scientific notation:
						// 0.000123 becomes "1.23E-04". A reply that does not parse leaves the old
						// text. xF5, xFD, xF9 and xFC use the same format.
						if (double.TryParse(commData.receiveData, out intLeakValue))
						{
							galberio.INTLeakValue = intLeakValue.ToString("0.00E+00");
						}
						ret = true;
						isSettingComp = true;
						break;
					case "xF2":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xF2");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						switch (commData.receiveData)
						{
							case "0":
								galberio.TDCActive = true;
								galberio.TDCInactive = false;
								break;
							case "1":
								galberio.TDCActive = false;
								galberio.TDCInactive = true;
								break;
						}
						ret = true;
						isSettingComp = true;
						break;
					case "xF3":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xF3");
							break;
						}
						// ParseExact with a null provider uses the current culture and throws on
						// anything that is not eight digits in yyyyMMdd order. In the output
						// format, '/' is the culture's date separator.
						galberio.CalibDate = DateTime.ParseExact(commData.receiveData, "yyyyMMdd", null).ToString("yyyy/MM/dd");
						ret = true;
						isSettingComp = true;
						break;
					case "xF5":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xF5");
							break;
						}
						// Field 0 is the value and field 1 the unit code, read without a count
						// check. xF5 and xFD write the same two properties, so whichever reply
						// came last is shown.
						receiveDataList = commData.receiveData.Split(',');
						double vacLeakValueHe;
						if (double.TryParse(receiveDataList[0], out vacLeakValueHe))
						{
							galberio.EXTVacLeakValue = vacLeakValueHe.ToString("0.00E+00");
						}
						galberio.EXTVacLeakValueUnit = Galberio.GetLeakRateUnit(receiveDataList[1]);
						ret = true;
						isSettingComp = true;
						break;
					case "xFD":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xFD");
							break;
						}
						receiveDataList = commData.receiveData.Split(',');
						double vacLeakValueH2;
						if (double.TryParse(receiveDataList[0], out vacLeakValueH2))
						{
							galberio.EXTVacLeakValue = vacLeakValueH2.ToString("0.00E+00");
						}

						galberio.EXTVacLeakValueUnit = Galberio.GetLeakRateUnit(receiveDataList[1]);
						ret = true;
						isSettingComp = true;
						break;
					case "xF6":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xF6");
							break;
						}
						if (commData.receiveData.Length != 1)
						{
							break;
						}
						switch (commData.receiveData)
						{
							case "0":
								galberio.VCAuto = true;
								galberio.VCManual = false;
								break;
							case "1":
								galberio.VCAuto = false;
								galberio.VCManual = true;
								break;
						}
						ret = true;
						isSettingComp = true;
						break;
					case "xF9":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xF9");
							break;
						}
						receiveDataList = commData.receiveData.Split(',');
						double snifLeakValue;
						if (double.TryParse(receiveDataList[0], out snifLeakValue))
						{
							galberio.EXTSnifLeakValue = snifLeakValue.ToString("0.00E+00");
						}

						galberio.EXTSnifLeakValueUnit = Galberio.GetLeakRateUnit(receiveDataList[1]);
						ret = true;
						isSettingComp = true;
						break;
					case "xFC":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xFC");
							break;
						}
						double concentration;
						if (double.TryParse(commData.receiveData, out concentration))
						{
							galberio.StandardGasConcentration = concentration.ToString("0.00E+00");
						}
						ret = true;
						isSettingComp = true;
						break;
					case "XD0":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("XD0");
							break;
						}
						receiveDataList = commData.receiveData.Split('/');
						// XD0 is used only with more than eight parts. Part 0 is the start-up
						// date. Parts 1–4 are four sensitivity groups laid out as
						// "value,_,yyyyMMdd,status". Parts 7 and 8 are temperatures, and parts 5
						// and 6 are not read.
						if (receiveDataList.Length > 8)
						{
							DateTime dtStart;
							if (DateTime.TryParseExact(receiveDataList[0], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtStart))
							{
								galberio.StartUpDate = "START-UP " + dtStart.ToString("yyyy/MM/dd");
							}
							string[] ufcal = receiveDataList[1].Split(',');
							if (ufcal.Length > 3)
							{
								double dbuf;
								if (double.TryParse(ufcal[0], out dbuf))
								{
									galberio.SensitivityUFValue = dbuf.ToString("0.00E+00");
								}
								//yyyyMMdd
								DateTime dtuf;
								if (DateTime.TryParseExact(ufcal[2], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtuf))
								{
									galberio.SensitivityUFDate = dtuf.ToString("yyyy/MM/dd");
								}

								galberio.SensitivityUltraFlowStatus = ufcal[3];
								// Status "0" shows OK, "2" NG and "3" NO DATA. Any other code
								// updates the stored status but leaves the previous text. The same
								// mapping follows for the fine, gross and sniffer groups.
								switch (ufcal[3])
								{
									case "0":
										galberio.SensitivityUltraFlowStatusText = "OK";
										break;
									case "2":
										galberio.SensitivityUltraFlowStatusText = "NG";
										break;
									case "3":
										galberio.SensitivityUltraFlowStatusText = "NO DATA";
										break;
								}
							}

							string[] ffcal = receiveDataList[2].Split(',');
							if (ffcal.Length > 3)
							{
								double dbff;
								if (double.TryParse(ffcal[0], out dbff))
								{
									galberio.SensitivityFFValue = dbff.ToString("0.00E+00");
								}
								//yyyyMMdd
								DateTime dtff;
								if (DateTime.TryParseExact(ffcal[2], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtff))
								{
									galberio.SensitivityFFDate = dtff.ToString("yyyy/MM/dd");
								}

								galberio.SensitivityFineFlowStatus = ffcal[3];
								switch (ffcal[3])
								{
									case "0":
										galberio.SensitivityFineFlowStatusText = "OK";
										break;
									case "2":
										galberio.SensitivityFineFlowStatusText = "NG";
										break;
									case "3":
										galberio.SensitivityFineFlowStatusText = "NO DATA";
										break;
								}
							}

							string[] gfcal = receiveDataList[3].Split(',');
							if (gfcal.Length > 3)
							{
								double dbgf;
								if (double.TryParse(gfcal[0], out dbgf))
								{
									galberio.SensitivityGFValue = dbgf.ToString("0.00E+00");
								}
								//yyyyMMdd
								DateTime dtgf;
								if (DateTime.TryParseExact(gfcal[2], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtgf))
								{
									galberio.SensitivityGFDate = dtgf.ToString("yyyy/MM/dd");
								}

								galberio.SensitivityGrossFlowStatus = gfcal[3];
								switch (gfcal[3])
								{
									case "0":
										galberio.SensitivityGrossFlowStatusText = "OK";
										break;
									case "2":
										galberio.SensitivityGrossFlowStatusText = "NG";
										break;
									case "3":
										galberio.SensitivityGrossFlowStatusText = "NO DATA";
										break;
								}
							}

							string[] sfrcal = receiveDataList[4].Split(',');
							if (sfrcal.Length > 3)
							{
								double dbsfr;
								if (double.TryParse(sfrcal[0], out dbsfr))
								{
									galberio.SensitivitySFRValue = dbsfr.ToString("0.00E+00");
								}
								//yyyyMMdd
								DateTime dtsfr;
								if (DateTime.TryParseExact(sfrcal[2], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtsfr))
								{
									galberio.SensitivitySFRDate = dtsfr.ToString("yyyy/MM/dd");
								}

								galberio.SensitivitySnifferStatus = sfrcal[3];
								switch (sfrcal[3])
								{
									case "0":
										galberio.SensitivitySnifferStatusText = "OK";
										break;
									case "2":
										galberio.SensitivitySnifferStatusText = "NG";
										break;
									case "3":
										galberio.SensitivitySnifferStatusText = "NO DATA";
										break;
								}
							}

							galberio.StartUpCTemperature = receiveDataList[7];
							galberio.StartUpTSUTemperature = receiveDataList[8];
						}
						ret = true;
						isSettingComp = true;
						break;
					case "XU0":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("XU0");
							break;
						}
						receiveDataList = commData.receiveData.Split('/');
						// Part 2 holds four status codes that are renumbered before storing.
						// Device 0 becomes "3" (NO DATA), 1 becomes "1" (CHECK), 2 becomes "0"
						// (OK) and 3 becomes "2" (NG). The stored codes then match the XD0
						// numbering, with 1 added for CHECK.
						if (receiveDataList.Length > 3)
						{
							string[] status = receiveDataList[2].Split(',');
							if (status.Length > 3)
							{
								switch (status[0])
								{
									case "0":
										galberio.StartUpTemperatureStatus = "3";
										galberio.StartUpTemperatureStatusText = "NO DATA";
										break;
									case "1":
										galberio.StartUpTemperatureStatus = "1";
										galberio.StartUpTemperatureStatusText = "CHECK";
										break;
									case "2":
										galberio.StartUpTemperatureStatus = "0";
										galberio.StartUpTemperatureStatusText = "OK";
										break;
									case "3":
										galberio.StartUpTemperatureStatus = "2";
										galberio.StartUpTemperatureStatusText = "NG";
										break;
								}
								switch (status[1])
								{
									case "0":
										galberio.StartUpPumpingDownStatus = "3";
										galberio.StartUpPumpingDownStatusText = "NO DATA";
										break;
									case "1":
										galberio.StartUpPumpingDownStatus = "1";
										galberio.StartUpPumpingDownStatusText = "CHECK";
										break;
									case "2":
										galberio.StartUpPumpingDownStatus = "0";
										galberio.StartUpPumpingDownStatusText = "OK";
										break;
									case "3":
										galberio.StartUpPumpingDownStatus = "2";
										galberio.StartUpPumpingDownStatusText = "NG";
										break;
								}
								switch (status[2])
								{
									case "0":
										galberio.StartUpTMPStatus = "3";
										galberio.StartUpTMPStatusText = "NO DATA";
										break;
									case "1":
										galberio.StartUpTMPStatus = "1";
										galberio.StartUpTMPStatusText = "CHECK";
										break;
									case "2":
										galberio.StartUpTMPStatus = "0";
										galberio.StartUpTMPStatusText = "OK";
										break;
									case "3":
										galberio.StartUpTMPStatus = "2";
										galberio.StartUpTMPStatusText = "NG";
										break;
								}
								switch (status[3])
								{
									case "0":
										galberio.StartUpIonVoltageStatus = "3";
										galberio.StartUpIonVoltageStatusText = "NO DATA";
										break;
									case "1":
										galberio.StartUpIonVoltageStatus = "1";
										galberio.StartUpIonVoltageStatusText = "CHECK";
										break;
									case "2":
										galberio.StartUpIonVoltageStatus = "0";
										galberio.StartUpIonVoltageStatusText = "OK";
										break;
									case "3":
										galberio.StartUpIonVoltageStatus = "2";
										galberio.StartUpIonVoltageStatusText = "NG";
										break;
								}
							}

							// Part 3 holds four numbers that are re-rendered with double.ToString
							// in the current culture. A field that fails to parse leaves its
							// property unchanged.
							string[] startUpXUData = receiveDataList[3].Split(',');
							if (startUpXUData.Length > 3)
							{
								double value1;
								if (double.TryParse(startUpXUData[0], out value1))
								{
									galberio.StartUpSUTemperature = value1.ToString();
								}
								double value2;
								if (double.TryParse(startUpXUData[1], out value2))
								{
									galberio.StartUpPDTime = value2.ToString();
								}
								double value3;
								if (double.TryParse(startUpXUData[2], out value3))
								{
									galberio.StartUpTSUTime = value3.ToString();
								}
								double value4;
								if (double.TryParse(startUpXUData[3], out value4))
								{
									galberio.StartUpIVoltage = value4.ToString();
								}
							}
						}
						ret = true;
						isSettingComp = true;
						break;
					case "XM0":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("XM0");
							break;
						}
						receiveDataList = commData.receiveData.Split(',');
						// Four comma fields are copied as raw strings: three intervals and an
						// operating time.
						if (receiveDataList.Length > 3)
						{
							galberio.IntervalRPOil = receiveDataList[0];
							galberio.IntervalRPIntCal = receiveDataList[1];
							galberio.IntervalRPOverHaul = receiveDataList[2];
							galberio.OperationTimeRP = receiveDataList[3];
						}
						ret = true;
						isSettingComp = true;
						break;
					case "XM1":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("XM1");
							break;
						}
						receiveDataList = commData.receiveData.Split(',');
						if (receiveDataList.Length > 2)
						{
							// Each field must be at least 16 characters. The first 8 are the last
							// date and everything after them is the next date. A longer tail fails
							// ParseExact and leaves the next date unchanged.
							if (receiveDataList[0].Length > 15)
							{
								string x = receiveDataList[0].Substring(0, 8);
								string y = receiveDataList[0].Substring(8);
								DateTime dtOil;
								if (DateTime.TryParseExact(x, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtOil))
								{
									galberio.LastDateRPOil = dtOil.ToString("yyyy/MM/dd");
								}
								DateTime dtOil2;
								if (DateTime.TryParseExact(y, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtOil2))
								{
									galberio.NextDateRPOil = dtOil2.ToString("yyyy/MM/dd");
								}
							}
							if (receiveDataList[1].Length > 15)
							{
								string x = receiveDataList[1].Substring(0, 8);
								string y = receiveDataList[1].Substring(8);
								DateTime dtCal;
								if (DateTime.TryParseExact(x, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtCal))
								{
									galberio.LastDateRPIntCal = dtCal.ToString("yyyy/MM/dd");
								}
								DateTime dtCal2;
								if (DateTime.TryParseExact(y, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtCal2))
								{
									galberio.NextDateRPIntCal = dtCal2.ToString("yyyy/MM/dd");
								}
							}
							if (receiveDataList[2].Length > 15)
							{
								string x = receiveDataList[2].Substring(0, 8);
								string y = receiveDataList[2].Substring(8);
								DateTime dtOver;
								if (DateTime.TryParseExact(x, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtOver))
								{
									galberio.LastDateRPOverHaul = dtOver.ToString("yyyy/MM/dd");
								}
								DateTime dtOver2;
								if (DateTime.TryParseExact(y, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtOver2))
								{
									galberio.NextDateRPOverHaul = dtOver2.ToString("yyyy/MM/dd");
								}
							}
						}
						ret = true;
						isSettingComp = true;
						break;
					case "XM2":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("XM2");
							break;
						}
						receiveDataList = commData.receiveData.Split(',');
						if (receiveDataList.Length > 2)
						{
							galberio.IntervalDryIntCal = receiveDataList[0];
							galberio.IntervalDryOverHaul = receiveDataList[1];
							galberio.OperationTimeDry = receiveDataList[2];
						}
						ret = true;
						isSettingComp = true;
						break;
					case "XM3":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("XM3");
							break;
						}
						receiveDataList = commData.receiveData.Split(',');
						if (receiveDataList.Length > 1)
						{
							// This has the same 8-plus-rest split as XM1, but the strings are
							// stored as they are, without date parsing or reformatting.
							if (receiveDataList[0].Length > 15)
							{
								galberio.LastDateDryIntCal = receiveDataList[0].Substring(0, 8);
								galberio.NextDateDryIntCal = receiveDataList[0].Substring(8);
							}
							if (receiveDataList[1].Length > 15)
							{
								galberio.LastDateDryOverHaul = receiveDataList[1].Substring(0, 8);
								galberio.NextDateDryOverHaul = receiveDataList[1].Substring(8);
							}
						}
						ret = true;
						isSettingComp = true;
						break;
					case "xGB":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xGB");
							break;
						}
						galberio.IntervalRPOil = commData.receiveData;
						ret = true;
						isSettingComp = true;
						break;
					case "xGD":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xGD");
							break;
						}
						// One interval reply is written to both the RP and the Dry property. xGC
						// does the same for overhaul.
						galberio.IntervalRPIntCal = commData.receiveData;
						galberio.IntervalDryIntCal = commData.receiveData;
						ret = true;
						isSettingComp = true;
						break;
					case "xGC":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xGC");
							break;
						}
						galberio.IntervalRPOverHaul = commData.receiveData;
						galberio.IntervalDryOverHaul = commData.receiveData;
						ret = true;
						isSettingComp = true;
						break;
					case "XD8":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("XD8");
							break;
						}
						// ErrorParameter is cleared before new entries are added to
						// ErrorItemCollection.
						galberio.ErrorParameter.Clear();
						receiveDataList = commData.receiveData.Split('/');
						// Each slash part is "yyyyMMdd,HHmm,code". Entries dated "00000000" are
						// skipped. A date or time that fails to parse is left as an empty string,
						// and the name is looked up with a trailing space added to the code.
						for (int index = 0; index < receiveDataList.Length; index++)
						{
							string[] errors = receiveDataList[index].Split(',');
							if (errors.Length > 2)
							{
								if (errors[0] != "00000000")
								{

									string errorDate = "";
									string errorTime = "";
									string errorCode = "";
									string errorName = "";
									DateTime dtError;
									//yyyyMMdd
									if (DateTime.TryParseExact(errors[0], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtError))
									{
										errorDate = dtError.ToString("yyyy/MM/dd");
									}
									//HHmm => HH:mm
									DateTime dtTime;
									if (DateTime.TryParseExact(errors[1], "HHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtTime))
									{
										errorTime = dtTime.ToString("HH:mm");
									}
									errorCode = errors[2];
									errorName = Galberio.GetErrorName((errors[2] + " "));
									galberio.ErrorItemCollection.Add(new MonitorViewModel.ErrorParameters.ErrorItem(errorDate, errorTime, errorCode, errorName));
								}
							}
						}
						ret = true;
						isSettingComp = true;
						break;

					case "XA0":      //本体EXT_I/O
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("XA0");
							break;
						}
						receiveDataList = commData.receiveData.Split('/');
						// More than five parts are needed. Parts 0–5 go in order to the same
						// handlers that the xC9, xCF, xCG, xCJ, xCK and xCL replies use one at a
						// time.
						if (receiveDataList.Length > 5)
						{
							C9Command(receiveDataList[0]);

							CFCommand(receiveDataList[1]);

							CGCommand(receiveDataList[2]);

							CJCommand(receiveDataList[3]);

							CKCommand(receiveDataList[4]);

							CLCommand(receiveDataList[5]);
						}
						ret = true;
						isSettingComp = true;
						break;
					case "xC9":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xC9");
							break;
						}
						C9Command(commData.receiveData);
						ret = true;
						isSettingComp = true;
						break;
					case "xCF":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xCF");
							break;
						}
						CFCommand(commData.receiveData);
						ret = true;
						isSettingComp = true;
						break;
					case "xCG":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xCG");
							break;
						}
						CGCommand(commData.receiveData);
						ret = true;
						isSettingComp = true;
						break;
					case "xCJ":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xCJ");
							break;
						}
						CJCommand(commData.receiveData);
						ret = true;
						isSettingComp = true;
						break;
					case "xCK":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xCK");
							break;
						}
						CKCommand(commData.receiveData);
						ret = true;
						isSettingComp = true;
						break;
					case "xCL":
						if (!commData.sendParam.Equals(""))
						{
							ret = IsSettingComp(commData.receiveData);
							if (!ret) break;
							mWriteCmd = new MonitorViewModel.WriteCmdData("xCL");
							break;
						}
						CLCommand(commData.receiveData);
						ret = true;
						isSettingComp = true;
						break;
					default:
						//設定値を受信したら一覧コマンド要求に戻す
						ret = IsSettingComp(commData.receiveData);
						if (ret)
						{
							mWriteCmd = new MonitorViewModel.WriteCmdData("JJ1");
							isSettingComp = true;
						}
						break;
				}
			}
			// Only replies that set isSettingComp reach the scheduler. The inner test passes only
			// when mWriteCmd still names the command just answered. A handler that queued a
			// different command therefore keeps its choice, and otherwise the regular polling loop
			// picks the next one.
			if (isSettingComp == true)
			{
				if (mWriteCmd.CMD == commData.sendCommand)
				{
					//Firmウェーバーが1.58未満になると、以下のcommandのみ処理されます
					if (!galberio.FirmVersion.Equals("") && double.Parse(galberio.FirmVersion, CultureInfo.InvariantCulture) < 1.58)
					{
						switch (galberio.TestCmdNo)
						{
							//Gaugeに渡す値を表示するcommand
							case 0:
								mWriteCmd = new MonitorViewModel.WriteCmdData("X01");
								break;
							//Gaugeメニューを表示するcommand
							case 1:
								mWriteCmd = new MonitorViewModel.WriteCmdData("XT0");
								break;
							//サイクルテスト情報を表示するcommand
							case 2:
								mWriteCmd = new MonitorViewModel.WriteCmdData("XTG");
								break;
							default:
								// A TestCmdNo outside 0–2 is reset to 0 and nothing new is queued
								// this time. The next reply then starts from X01.
								galberio.TestCmdNo = 0;
								break;
						}
					}
					else
					{
						//サイクルテストの出力信号表示有効 GEN-サイクルテスト(Cycle test)-ON
						if (galberio.IsCycleTest == true)
						{
							// During a cycle test, XTH and JJ1 alternate because IsXTHSend flips
							// after each choice.
							if (IsXTHSend == true)
							{
								mWriteCmd = new MonitorViewModel.WriteCmdData("XTH");
							}
							else
							{
								mWriteCmd = new MonitorViewModel.WriteCmdData("JJ1");
							}
							IsXTHSend = !IsXTHSend;
						}
						else if (informationMenuControl.Visibility == Visibility.Visible)//Info画面が表示状態の時
						{
							// With no cycle test running, an open Info or EXT_I/O screen polls its
							// own summary command in place of JJ1.
							mWriteCmd = new MonitorViewModel.WriteCmdData("XD0");
						}

						else if (externalIOControl.Visibility == Visibility.Visible)//EXT_I/O画面が表示状態の時
						{
							mWriteCmd = new MonitorViewModel.WriteCmdData("XA0");
						}

						else  //Gauge画面、Setting画面が表示状態の時デフォルト送信
						{

							// The flags set below choose the command for the next reply. Starting
							// from LoopCount 0 with both flags clear, the order is JJ1, then xB9,
							// then xC0, and then it repeats. xC0 is replaced by JJ1 while a test
							// is running. A LoopCount outside 0–2 is never changed here.
							if (IsxC0Send && !galberio.IsTesting)
							{
								mWriteCmd = new MonitorViewModel.WriteCmdData("xC0");
							}
							else if (IsxB9Send)
							{
								mWriteCmd = new MonitorViewModel.WriteCmdData("xB9");
							}
							else
							{
								mWriteCmd = new MonitorViewModel.WriteCmdData("JJ1");
							}
							if (LoopCount == 0)
							{
								IsxC0Send = false;
								IsxB9Send = true;
								LoopCount = 1;
							}
							else if (LoopCount == 1)
							{
								IsxC0Send = true;
								IsxB9Send = false;
								LoopCount = 2;
							}
							else if (LoopCount == 2)
							{
								IsxC0Send = false;
								IsxB9Send = false;
								LoopCount = 0;
							}

							// Every rotation step resets TestResult to 10.
							galberio.TestResult = 10;

						}


					}
				}
				// Clearing the field means the next call reaches the scheduler only if its handler
				// sets isSettingComp again.
				isSettingComp = false;
			}
			// The raw reply is stored last, whatever the outcome, including null and rejected
			// replies.
			galberio.ReData = commData.receiveData;
			return ret;
		}
	}
}
