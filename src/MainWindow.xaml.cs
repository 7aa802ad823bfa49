/*
 * Main window of a serial-port monitoring tool. It binds a Galberio object as the data context, so
 * screen text, settings and marker fields flow through it. It opens a CommManager whose replies
 * come back through onDataReceived, and fills the port and baud-rate lists. Once the window is
 * loaded, two async loops run on the UI thread until closing: CommTask sends mWriteCmd and waits
 * for a reply or timeout, and MonitorUpdateTask runs alongside it. Helper methods keep the two
 * chart axes inside per-unit limits, clear markers and series data, and show a cursor readout as
 * the mouse moves over the chart.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using AlraNex.MonitorViewModel;
using System.Management;
using Chart;
using SerialSetting;

namespace AlraNex
{ 
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared view model: it is the DataContext for the XAML bindings, and the other methods
        /// read settings from it and write marker text and sent commands to it.
        /// </summary>
        private Galberio galberio;
        //シリアル通信
        private CommManager commManager;
        //次に送信するコマンド (onDataReceived が次のコマンドを決める)
        private WriteCmdData mWriteCmd = new WriteCmdData(GalberioCmd.CMD_READ_MODEL);
        private bool isSettingComp;
        //画面取得中
        private bool mComRunning = true;
        //コマンド送信間隔(ms)
        private int cmdIntervalTime = 300;
        /// <summary>
        /// Both loops started in Window_Loaded run only while this is true; Window_Closing clears
        /// it once no log write is pending.
        /// </summary>
        private bool isTaskRunning;
        private int LoopCount;
        private bool IsxC0Send, IsxB9Send, IsXTHSend;
        /// <summary>
        /// isPopupClose and isMachineStop are one-shot requests: CommTask clears the flag and
        /// replaces mWriteCmd before its next write, and a pending popup close is sent before a
        /// machine stop.
        /// </summary>
        private bool isPopupClose, isMachineStop;
        private bool isStartUp, isStopping;
        private bool CalibLeakMode;
        private bool onOutputButton;
        private bool chartChangeFlag;
        private int monitorUpdateCount, startupCount;

        //Log書き込み
        private FileManager mFileManager;
        /// <summary>
        /// Window_Closing polls this value until it reads LOG_STATE_FINISH, so whatever writes the
        /// log must move it back to that state or the window cannot close.
        /// </summary>
        private int LogWriteState = Galberio.LOG_STATE_FINISH;
        private Queue<string> mLogDataBuff = new Queue<string>();
        /// <summary>
        /// Separate object kept as a lock target for the log buffer and list.
        /// </summary>
        private object LogDataLock = new object();
        private List<LogData> mLogDataList = new List<LogData>();
        private DateTime mLogStartDate, prevDateTime;
        private long _prevDateTimeManual;
        private bool IsFirstManualMeasurement = true;
        private Stopwatch _stopwatch = new Stopwatch();

        //グラフデータ
        private List<SeriesData> lRateSeriesData = new List<SeriesData>();
        private List<SeriesData> tpSeriesData = new List<SeriesData>();
        private int lRateSeriesMaxSize = 100000;
        private int tpSeriesMaxSize = 100000;
        /// <summary>
        /// Time origin of the charts, set by ChartReset to the time it is given.
        /// </summary>
        private DateTime chartStartTime;

        //ダイアログ
        private CustomInputWindow mCustomInputWindow;
        private VideoPlayerWindow mVideoPlayerWindow;
        private MarkerWindow mMarkerWindow;
        private MarkerDifferenceWindow mMarkerDifferenceWindow;
        //数値入力で使える文字
        private List<char> mCList = new List<char>("0123456789");
        private string EXTVacLeakValueUnitCode = "";
        private string EXTSnifLeakValueUnitCode = "";

        //名前リスト
        private ObservableCollection<string> mPropertyNameList = new ObservableCollection<string>();
        /// <summary>
        /// The three name collections are handed to galberio by reference in the constructor, so a
        /// change made through either side reaches the same bound list.
        /// </summary>
        private ObservableCollection<string> mOperatorNameList = new ObservableCollection<string>();
        private ObservableCollection<string> mProductNameList = new ObservableCollection<string>();

        /// <summary>
        /// Sets up the view model, serial link and chart event hooks; nothing is sent here, because
        /// the communication loop only starts in Window_Loaded.
        /// </summary>
        public MainWindow()
        {
            // Must run first: the controls used below exist only after the XAML has been loaded.
            InitializeComponent();

            galberio = new Galberio();
            galberio.PropertyNameList = mPropertyNameList;
            galberio.OperatorNameList = mOperatorNameList;
            galberio.ProductNameList = mProductNameList;
            // From here on, XAML bindings resolve against galberio.
            DataContext = galberio;

            // onDataReceived is handed over as the reply callback, so each reply from the port is
            // handled by this window.
            commManager = new CommManager(onDataReceived);
            mFileManager = new FileManager();

            // Chart scrolling, clicks, mouse moves and key presses from the monitor control are
            // routed to handlers in this class.
            testMonitorControl.moveScrollBar += MoveScrollBar;
            testMonitorControl.onChartAreaMouseDown += OnChartAreaMouseDown;
            testMonitorControl.moveMousePosition += MoveChartAreaMouseMoved;
            testMonitorControl.onChartAreaKeyDown += OnChartAreaKeyDown;

            //シリアルポートと通信速度
            foreach (var port in SerialPort.GetPortNames())
            {
                // One entry is added per port name the system reports, in the order the system
                // returns them.
                startUpMonitorControl.cmbSerialCom.Items.Add(port);
            }
            // The first port in the list is selected by default.
            startUpMonitorControl.cmbSerialCom.SelectedIndex = 0;
            // The baud-rate list positions are fixed: index 0 is 9600, 1 is 19200 and 2 is 38400.
            startUpMonitorControl.cmbSerialBaudRate.Items.Add("9600bps");
            startUpMonitorControl.cmbSerialBaudRate.Items.Add("19200bps");
            startUpMonitorControl.cmbSerialBaudRate.Items.Add("38400bps");
            // COMBaudRate is a list index rather than a speed; for example, a stored value of 1
            // selects 19200bps.
            startUpMonitorControl.cmbSerialBaudRate.SelectedIndex = galberio.COMBaudRate;

            //初期のファイル名と計測モード
            BtLogFileDefaultClick(this, null);
            BtOutputFileDefaultClick(this, null);
            BtDataMeasureAutoClick(this, null);
        }

        /// <summary>
        /// Each async void loop runs until its first await and then returns, so both loops continue
        /// side by side on the UI thread.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            isTaskRunning = true;
            MonitorUpdateTask();
            CommTask();
        }

        /// <summary>
        /// If a log is still being written, closing is put off until the log state reaches finish,
        /// and then Close is called again.
        /// </summary>
        private async void Window_Closing(object sender, CancelEventArgs e)
        {
            // Cleared first so that CommTask stops sending commands while the log is being
            // finished.
            mComRunning = false;
            //記録中のLogを書き終えてから閉じる
            if (LogWriteState != Galberio.LOG_STATE_FINISH)
            {
                // This cancels the current close request; the Close call further down starts a new
                // one.
                e.Cancel = true;
                // The log writer is asked to add its closing marker; the loop below then waits on
                // the same field.
                LogWriteState = Galberio.LOG_STATE_INSERT_MARKER;
                while (LogWriteState != Galberio.LOG_STATE_FINISH)
                {
                    // Polling every 100 ms keeps the UI responsive while the log writer finishes.
                    await Task.Delay(100);
                }
                // On this second pass the state is already finish, so the handler skips this
                // branch and shuts down the loops and the port.
                Close();
                return;
            }
            isTaskRunning = false;
            // Runs only when no log write is pending, after both loops have been told to stop.
            commManager.Close();
        }

        /// <summary>
        /// 通信タスク: mWriteCmd を送信して応答 (またはタイムアウト) を待つ
        /// </summary>
        private async void CommTask()
        {
            // One command per pass: write, wait for the reply or a timeout, then pause for 50 ms
            // before the next pass.
            while (isTaskRunning)
            {
                // While the port is disconnected or in a timeout state, nothing is sent and the
                // loop only idles.
                if (mComRunning && commManager.isConnected() && !commManager.IsTimeout())
                {
                    // Pending one-shot requests replace the command that is about to be sent, so
                    // that command is dropped rather than queued.
                    if (isPopupClose)
                    {
                        isPopupClose = false;
                        mWriteCmd = new WriteCmdData(GalberioCmd.CMD_POPUP_CLOSE);
                    }
                    else if (isMachineStop)
                    {
                        isMachineStop = false;
                        mWriteCmd = new WriteCmdData(GalberioCmd.CMD_MACHINE_STOP);
                    }
                    // The command and its parameter are written as set at this moment;
                    // onDataReceived may already have chosen the next command.
                    commManager.Write(mWriteCmd.CMD, mWriteCmd.PARAM);
                    // The code of the sent command is published to the view model for display.
                    galberio.SendData = mWriteCmd.CMD;
                    // Polls every 10 ms, so the next command is not written until the previous
                    // reply is complete or the link times out.
                    while (!commManager.GetIsReceiveComplete() && !commManager.IsTimeout())
                    {
                        await Task.Delay(10);
                    }
                }
                // This pause also keeps the loop from spinning when the port is idle.
                await Task.Delay(50);
            }
        }

        //浮動小数の誤差を除いて10のべき乗にする
        private double RoundDown(double value)
        {
            // Rounds the decimal exponent to the nearest whole number. For example, 3e-5 gives
            // log10 of about -4.52, which rounds to -5 and returns 1e-5, while 5e-5 gives -4.30,
            // which returns 1e-4. Zero and negative values are returned unchanged.
            return value > 0 ? Math.Pow(10, Math.Round(Math.Log10(value))) : value;
        }

        private bool IsNumber(string value)
        {
            // Uses the current culture's number format, so exponent forms such as 1.5E-3 are
            // accepted.
            return double.TryParse(value, out _);
        }

        //フォルダ内の 日付_製番.csv の製番の最大 (無ければ0)
        private int GetProductNo(string folder)
        {
            // For example, "12345678_000042.csv" and "12345678_000007.csv" give 42. A missing
            // folder, or names that are not exactly eight digits, an underscore and six digits,
            // leave the result at 0.
            int productNo = 0;
            if (Directory.Exists(folder))
            {
                foreach (var file in Directory.GetFiles(folder, "*.csv"))
                {
                    var match = Regex.Match(Path.GetFileNameWithoutExtension(file), @"^\d{8}_(\d{6})$");
                    if (match.Success)
                    {
                        // Six digits can be at most 999999, so int.Parse cannot overflow here.
                        productNo = Math.Max(productNo, int.Parse(match.Groups[1].Value));
                    }
                }
            }
            return productNo;
        }

        //サンプリング周期(ms) 選択は秒
        private long getSamplingCycle()
        {
            // The list entry is whole seconds; for example, "5" gives 5000. A missing selection or
            // a non-integer entry throws.
            return long.Parse(settingMenuControl.cmbSamplingCycle.SelectedItem.ToString()) * 1000;
        }

        //Marker追加対象 (0はなし)
        private void SetMarkerAddFlag(int no)
        {
            // At most one of the four flags ends up true; passing 0 clears all of them and turns
            // off marker adding on the chart.
            galberio.MarkerAddFlag1 = no == 1;
            galberio.MarkerAddFlag2 = no == 2;
            galberio.MarkerAddFlag3 = no == 3;
            galberio.MarkerAddFlag4 = no == 4;
            testMonitorControl.SetMarkerAddFlag(no, no != 0);
        }

        //Markerの削除
        private void RemoveMarker(int no)
        {
            // The chart marker is removed for any number, but only 1 to 4 also clear the flag and
            // the time, leak-rate and test-port text.
            testMonitorControl.RemoveMarker(no);
            switch (no)
            {
                case 1:
                    galberio.MarkerAddFlag1 = false;
                    galberio.MarkerTime1 = galberio.MarkerLRate1 = galberio.MarkerTP1 = "";
                    break;
                case 2:
                    galberio.MarkerAddFlag2 = false;
                    galberio.MarkerTime2 = galberio.MarkerLRate2 = galberio.MarkerTP2 = "";
                    break;
                case 3:
                    galberio.MarkerAddFlag3 = false;
                    galberio.MarkerTime3 = galberio.MarkerLRate3 = galberio.MarkerTP3 = "";
                    break;
                case 4:
                    galberio.MarkerAddFlag4 = false;
                    galberio.MarkerTime4 = galberio.MarkerLRate4 = galberio.MarkerTP4 = "";
                    break;
            }
        }

        //全Markerの初期化
        private void MarkerDataInit()
        {
            // Markers are numbered 1 to 4, matching the cases in RemoveMarker.
            for (int no = 1; no <= 4; no++)
            {
                RemoveMarker(no);
            }
        }

        //グラフデータのリセット
        private void ChartReset(DateTime now)
        {
            // Starts a fresh run: both series buffers and the log list are emptied before the
            // chart is reset to the current time-range scale.
            lRateSeriesData.Clear();
            tpSeriesData.Clear();
            mLogDataList.Clear();
            testMonitorControl.DataReset(galberio.TimeRangeScaleNo);
            MarkerDataInit();
            // Later chart times are measured from this point.
            chartStartTime = now;
            // The request to reset the timer is marked as handled.
            galberio.TimerResetFlag = false;
        }

        //リークレートレンジ設定
        private void SetLeakRateRange(string reLeakRate)
        {
            // Each known unit applies the same three rules to the current axis limits. A minimum
            // outside that unit's limits becomes the unit minimum, a maximum outside becomes the
            // unit maximum, and if both are equal the full unit range is used. An unknown unit
            // skips the checks and only rounds.
            switch (reLeakRate)
            {
                // For example, a minimum below UNIT_PAM3_MIN and a maximum that is still within
                // the limits give a minimum of UNIT_PAM3_MIN and keep the maximum.
                case "Pa⋅m³/s":
                    {
                        // Out of range on either side resets the minimum to the unit's lowest
                        // limit.
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_PAM3_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_PAM3_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_PAM3_MIN;
                        }

                        // Out of range on either side resets the maximum to the unit's highest
                        // limit.
                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_PAM3_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_PAM3_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_PAM3_MAX;
                        }

                        // This check runs after the two resets above, so a minimum and maximum
                        // that have both been pushed to the same limit are also caught.
                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_PAM3_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_PAM3_MAX;
                        }
                        break;
                    }

                // The same three rules, using the mbar limits.
                case "mbar⋅L/s":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_MBAR_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_MBAR_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_MBAR_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_MBAR_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_MBAR_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_MBAR_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_MBAR_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_MBAR_MAX;
                        }
                        break;
                    }

                // The same three rules, using the atm limits.
                case "atm⋅cc/s":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_ATM_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_ATM_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_ATM_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_ATM_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_ATM_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_ATM_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_ATM_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_ATM_MAX;
                        }
                        break;
                    }

                // The same three rules, using the Torr limits.
                case "Torr⋅L/s":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_TORR_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_TORR_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_TORR_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_TORR_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_TORR_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_TORR_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_TORR_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_TORR_MAX;
                        }
                        break;
                    }

                // The same three rules, using the lusec limits.
                case "lusec":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_LUSEC_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_LUSEC_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_LUSEC_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_LUSEC_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_LUSEC_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_LUSEC_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_LUSEC_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_LUSEC_MAX;
                        }
                        break;
                    }

                // The same three rules, using the sccm limits.
                case "sccm":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_SCCM_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_SCCM_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_SCCM_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_SCCM_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_SCCM_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_SCCM_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_SCCM_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_SCCM_MAX;
                        }
                        break;
                    }

                // The same three rules, using the Mol limits.
                case "Mol/s":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_MOL_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_MOL_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_MOL_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_MOL_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_MOL_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_MOL_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_MOL_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_MOL_MAX;
                        }
                        break;
                    }

                // The same three rules, using the ppm limits.
                case "ppm":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_PPM_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_PPM_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_PPM_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_PPM_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_PPM_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_PPM_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_PPM_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_PPM_MAX;
                        }
                        break;
                    }

                // The same three rules, using the oz limits.
                case "oz/a":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_OZ_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_OZ_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_OZ_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_OZ_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_OZ_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_OZ_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_OZ_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_OZ_MAX;
                        }
                        break;
                    }

                // The same three rules, using the g limits.
                case "g/a":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_G_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_G_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_G_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_G_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_G_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_G_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_G_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_G_MAX;
                        }
                        break;
                    }

                // The same three rules, using the %×R limits.
                case "%×R":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_xR_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_xR_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_xR_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_xR_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_xR_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_xR_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_xR_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_xR_MAX;
                        }
                        break;
                    }

                // The same three rules, using the Amp. limits.
                case "Amp.":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_AMP_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_AMP_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_AMP_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_AMP_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_AMP_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_AMP_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_AMP_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_AMP_MAX;
                        }
                        break;
                    }
            }

            // Rounding to a power of ten happens after the checks, so the equality test above
            // compares the values before rounding.
            galberio.LeakRateGraphIndicationRangeMin = RoundDown(galberio.LeakRateGraphIndicationRangeMin);
            galberio.LeakRateGraphIndicationRangeMax = RoundDown(galberio.LeakRateGraphIndicationRangeMax);
            // The chart gets the final rounded limits, which are also left in galberio.
            testMonitorControl.SetLRateVerticalRange(galberio.LeakRateGraphIndicationRangeMin, galberio.LeakRateGraphIndicationRangeMax);
        }

        //テストポートレンジ設定
        private void SetPressureRange(string rePressure)
        {
            // Unlike the leak-rate axis, the test-port range is always replaced by the fixed range
            // of the chosen unit, and the previous limits are not used.
            switch (rePressure)
            {
                case "Pa":
                    {
                        galberio.TestportGraphIndicationRangeMin = Galberio.PUNIT_PA_MIN;
                        galberio.TestportGraphIndicationRangeMax = Galberio.PUNIT_PA_MAX;
                        break;
                    }

                case "mbar":
                    {
                        galberio.TestportGraphIndicationRangeMin = Galberio.PUNIT_MBAR_MIN;
                        galberio.TestportGraphIndicationRangeMax = Galberio.PUNIT_MBAR_MAX;
                        break;
                    }

                case "atm":
                    {
                        galberio.TestportGraphIndicationRangeMin = Galberio.PUNIT_ATM_MIN;
                        galberio.TestportGraphIndicationRangeMax = Galberio.PUNIT_ATM_MAX;
                        break;
                    }

                case "Torr":
                    {
                        galberio.TestportGraphIndicationRangeMin = Galberio.PUNIT_TORR_MIN;
                        galberio.TestportGraphIndicationRangeMax = Galberio.PUNIT_TORR_MAX;
                        break;
                    }

                // Any unrecognised unit string uses the Pa range.
                default:
                    {
                        galberio.TestportGraphIndicationRangeMin = Galberio.PUNIT_PA_MIN;
                        galberio.TestportGraphIndicationRangeMax = Galberio.PUNIT_PA_MAX;
                        break;
                    }
            }

            testMonitorControl.SetTpVerticalRange(galberio.TestportGraphIndicationRangeMin, galberio.TestportGraphIndicationRangeMax);
        }

        //LeakRateChartView上にマウスカーソル描画
        private void MoveChartAreaMouseMoved(System.Windows.Point mPoint, bool isEnter)
        {
            // Dispatcher.Invoke runs the whole update on the UI thread, so the mouse event may
            // come from any thread.
            this.Dispatcher.Invoke(() =>
            {
                // Converts the pointer position to a chart time, which is used to look up both
                // series at the same place.
                var dt = testMonitorControl.GetLeakRateDataTime(mPoint);

                var serLeakRateData = testMonitorControl.GetLeakRateChartSeriesData(dt, mPoint.X);

                var serTestPortData = testMonitorControl.GetTestPortChartSeriesData(dt, mPoint.X);

                string strLeak;
                // A value of -1 from either series means there is no point to show, and the
                // readout is cleared.
                if (serLeakRateData.value == -1 || serTestPortData.value == -1 )
                {
                    strLeak = "";
                } else
                {
                    // The test-port value is shown in exponent form; for example, 0.000123 is
                    // written as 1.23E-04.
                    strLeak = "LEAKRATE：" + leakRateFormat(serLeakRateData.value, galberio.LeakRateUnit, galberio.Status, getGasNo()) + " " + galberio.LeakRateUnit
                       + "," + "TESTPORT：" + String.Format("{0:0.00E+00}", serTestPortData.value) + " " + galberio.PressureUnit;
                }

                testMonitorControl.SetLeakRateSubText(strLeak);

                // The cursor is drawn only while the pointer is over the chart; leaving the chart
                // clears the cursors on both charts.
                if (isEnter)
                {
                    testMonitorControl.LeakRateChartDrawCursor(serLeakRateData);

                    testMonitorControl.TestPortChartDrawCursor(serTestPortData);
                }
                else
                {
                    testMonitorControl.LeakRateChartCursorClear();
                    testMonitorControl.TestPortChartCursorClear();

                }
            });
        }
    }
}
