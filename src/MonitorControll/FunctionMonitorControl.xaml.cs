/*
 * Relays user actions on the child controls of a WPF user control as bubbling routed events raised
 * by the control itself, so a hosting window subscribes to one named event per action instead of
 * to each child control. Every relayed action uses the same pattern: a static RoutedEvent
 * registered once for the type, a CLR event whose add and remove forward to AddHandler and
 * RemoveHandler, and a private handler that raises a fresh RoutedEventArgs for that event. Public
 * methods also switch groups of child controls on or off and refill the two unit combo boxes. The
 * product-code box filters keystrokes and zero-pads its value.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlraNex.MonitorControll
{
    /// <summary>
    /// FunctionMonitorControl.xaml に対するインタラクション ロジック
    /// </summary>
    public partial class FunctionMonitorControl : UserControl
    {
        /// <summary>
        /// 次へボタンのClickイベント
        /// </summary>
        public static readonly RoutedEvent btNextClickEvent = EventManager.RegisterRoutedEvent("BtNextClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// Heバルブボタン状態変化のClickイベント
        /// </summary>
        public static readonly RoutedEvent btHeClickEvent = EventManager.RegisterRoutedEvent("BtHeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// H2バルブボタン状態変化のClickイベント
        /// </summary>
        public static readonly RoutedEvent btH2ClickEvent = EventManager.RegisterRoutedEvent("BtH2Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// テストモードコンボボックスの選択変化のSelectionChangedイベント
        /// </summary>
        public static readonly RoutedEvent cmbTestModeChangedEvent = EventManager.RegisterRoutedEvent("CmbTestModeChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// リークレートコンボボックスの選択変化のSelectionChangedイベント
        /// </summary>
        public static readonly RoutedEvent cmbLeakRateUnitChangedEvent = EventManager.RegisterRoutedEvent("CmbLeakRateUnitChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// 圧力単位コンボボックスの選択変化のSelectionChangedイベント
        /// </summary>
        public static readonly RoutedEvent cmbPressureUnitChangedEvent = EventManager.RegisterRoutedEvent("CmbPressureUnitChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// Registered like the fields around it, but for the recipe combo box. Each name passed to
        /// RegisterRoutedEvent must be unique for this owner type, and registering an existing name
        /// again for FunctionMonitorControl throws, so a new event needs a new name. With Bubble,
        /// handlers on this control run first, then each ancestor's in turn, until one sets
        /// Handled.
        /// </summary>
        public static readonly RoutedEvent cmbRecipeChangedEvent = EventManager.RegisterRoutedEvent("CmbRecipeChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));
        /// <summary>
        /// セットポイント1のEnable/DisableボタンのClickイベント
        /// </summary>
        public static readonly RoutedEvent btSetpoint1EnableClickEvent = EventManager.RegisterRoutedEvent("BtSetpoint1EnableClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// セットポイント2のEnable/DisableボタンのClickイベント
        /// </summary>
        public static readonly RoutedEvent btSetpoint2EnableClickEvent = EventManager.RegisterRoutedEvent("BtSetpoint2EnableClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// セットポイント3のEnable/DisableボタンのClickイベント
        /// </summary>
        public static readonly RoutedEvent btSetpoint3EnableClickEvent = EventManager.RegisterRoutedEvent("BtSetpoint3EnableClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// セットポイント1のSettingボタンのClickイベント
        /// </summary>
        public static readonly RoutedEvent btSetpoint1SettingClickEvent = EventManager.RegisterRoutedEvent("BtSetpoint1SettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));        

        /// <summary>
        /// セットポイント2のSettingボタンのClickイベント
        /// </summary>
        public static readonly RoutedEvent btSetpoint2SettingClickEvent = EventManager.RegisterRoutedEvent("BtSetpoint2SettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// セットポイント3のSettingボタンのClickイベント
        /// </summary>
        public static readonly RoutedEvent btSetpoint3SettingClickEvent = EventManager.RegisterRoutedEvent("BtSetpoint3SettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// オペレーションアンロックのClickイベント
        /// </summary>
        public static readonly RoutedEvent btOperationUnlockClickEvent = EventManager.RegisterRoutedEvent("BtOperationUnlockClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));
        /// <summary>
        /// オペレーションロックのClickイベント
        /// </summary>
        public static readonly RoutedEvent btOperationLockClickEvent = EventManager.RegisterRoutedEvent("BtOperationLockClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));
        /// <summary>
        /// オペレーションロックAllのClickイベント
        /// </summary>
        public static readonly RoutedEvent btOperationLockAllClickEvent = EventManager.RegisterRoutedEvent("BtOperationLockAllClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// AutoZeroの1Shotボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btAutoZero1ShotClickEvent = EventManager.RegisterRoutedEvent("BtAutoZero1ShotClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// AutoZeroのAlternateボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btAutoZeroAlternateClickEvent = EventManager.RegisterRoutedEvent("BtAutoZeroAlternateClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));
 
        /// <summary>
        /// AutoZeroのInactiveボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btAutoZeroInactiveClickEvent = EventManager.RegisterRoutedEvent("BtAutoZeroInactiveClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// AutoZeroのStandbyZeroボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btAutoZeroStandbyzeroClickEvent = EventManager.RegisterRoutedEvent("BtAutoZeroStandbyzeroClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// VentControlのAutoボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btVentControlAutoClickEvent = EventManager.RegisterRoutedEvent("BtVentControlAutoClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// VentControlのManualボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btVentControlManualClickEvent = EventManager.RegisterRoutedEvent("BtVentControlManualClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// VentControlのOFFボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btVentControlOFFClickEvent = EventManager.RegisterRoutedEvent("BtVentControlOFFClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// VentTimerのNormallyOpenボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btVentTimerNormallyOpenClickEvent = EventManager.RegisterRoutedEvent("BtVentTimerNormallyOpenClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// VentTimerのTimeSettingボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btVentTimerTimeSettingClickEvent = EventManager.RegisterRoutedEvent("BtVentTimerTimeSettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// RS232CのEnableボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btRS232CEnableClickEvent = EventManager.RegisterRoutedEvent("BtRS232CEnableClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// RS485のEnableボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btRS485EnableClickEvent = EventManager.RegisterRoutedEvent("BtRS485EnableClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// RS232CのBaudrateコンボボックス選択変化のSelectionChangedイベント
        /// </summary>
        public static readonly RoutedEvent cmbRS232CBaudrateChangedEvent = EventManager.RegisterRoutedEvent("CmbRS232CBaudrateChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// RS485のBaudrateコンボボックス選択変化のSelectionChangedイベント
        /// </summary>
        public static readonly RoutedEvent cmbRS485BaudrateChangedEvent = EventManager.RegisterRoutedEvent("CmbRS485BaudrateChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// RS485のChecksumボタンのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btRS485ChecksumClickEvent = EventManager.RegisterRoutedEvent("BtRS485ChecksumClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// RS485のAddressコンボボックス選択変化のSelectionChangedイベント
        /// </summary>
        public static readonly RoutedEvent cmbRS485AddressChangedEvent = EventManager.RegisterRoutedEvent("CmbRS485AddressChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// 自動で取得する場合のボタンイベント
        /// </summary>
        public static readonly RoutedEvent btDataMeasureAutoClickEvent = EventManager.RegisterRoutedEvent("BtDataMeasureAutoClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// 手動で取得する場合のボタンイベント
        /// </summary>
        public static readonly RoutedEvent btDataMeasureManualClickEvent = EventManager.RegisterRoutedEvent("BtDataMeasureManualClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// プロパティ名ドロップダウンの削除メニューのクリックイベント
        /// </summary>
        public static readonly RoutedEvent cmbPropertyNameRemoveClickEvent = EventManager.RegisterRoutedEvent("CmbPropertyNameRemoveClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// 操作者名のドロップダウンの削除メニューのクリックイベント
        /// </summary>
        public static readonly RoutedEvent cmbOperatorNameRemoveClickEvent = EventManager.RegisterRoutedEvent("CmbOperatorNameRemoveClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// 製品名のドロップダウンの削除メニューのクリックイベント
        /// </summary>
        public static readonly RoutedEvent cmbProductNameRemoveClickEvent = EventManager.RegisterRoutedEvent("CmbProductNameRemoveClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// ファイル名の変更のテキストボックスの更新等のイベント
        /// </summary>
        public static readonly RoutedEvent tbFileNameTextChangedEvent = EventManager.RegisterRoutedEvent("TbFileNameTextChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// Logファイルのデフォルトのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btLogFileDefaultClickEvent = EventManager.RegisterRoutedEvent("BtLogFileDefaultClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// 結果出力ファイル名の変更のテキストボックスの更新等のイベント
        /// </summary>
        public static readonly RoutedEvent tbOutputFileNameTextChangedEvent = EventManager.RegisterRoutedEvent("TbOutputFileNameTextChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// 結果出力ファイルのデフォルトのクリックイベント
        /// </summary>
        public static readonly RoutedEvent btOutputFileDefaultClickEvent = EventManager.RegisterRoutedEvent("BtOutputFileDefaultClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// 参照のクリックイベント
        /// </summary>
        public static readonly RoutedEvent btBrowseClickEvent = EventManager.RegisterRoutedEvent("BtBrowseClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// 製品コードの変更のテキストボックスの更新イベント
        /// </summary>
        public static readonly RoutedEvent tbProductNoChangedEvent = EventManager.RegisterRoutedEvent("TbProductNoChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(FunctionMonitorControl));

        /// <summary>
        /// FunctionMonitorControlのコンストラクタ
        /// </summary>
        public FunctionMonitorControl()
        {
            // InitializeComponent loads the markup, assigns the named child fields used by every
            // method below (tbProductNo, cmbLeakRateUnit and the rest) and hooks up the event
            // handlers the markup names. None of those methods may be called before it has run.
            this.InitializeComponent();
        }

        /// <summary>
        /// FileControlのエネーブルの設定
        /// </summary>
        /// <param name="flag"></param>
        public void SetFileControlEnable(bool flag)
        {
            // One flag drives the product code, sampling cycle, folder path, both file-name boxes,
            // both Default buttons and Browse together: true enables them and false disables them.
            // Property name, date, operator and product name are not touched here, so calling this
            // alone leaves those fields as they were.
            tbProductNo.IsEnabled = flag;           // 製品コード
            cmbSamplingCycle.IsEnabled = flag;      // サンプリングサイクル
            tbFolderPath.IsEnabled = flag;          // フォルダーパス
            tbFileName.IsEnabled = flag;            // フィアル名
            tbOutputFileName.IsEnabled = flag;      // 出力ファイル名
            btLogFileNameDefault.IsEnabled = flag;  // Log名のDefault
            btOutputFileDefault.IsEnabled = flag;    // 出力ファイル名のDefault
            btBrowse.IsEnabled = flag;              // 参照
        }

        /// <summary>
        /// FunctionButtonControlのオペレーションのロック情報の設定
        /// </summary>
        /// <param name="flag"></param>
        public void SetOperationLock(bool flag)
        {
            // File関係
            cmbPropertyName.IsEnabled = flag;   // プロパティ名
            // As everywhere in this method, flag true enables and false disables, so true means
            // unlocked despite the method name. Controls this method does not list keep their
            // current state. These include the next button, the recipe combo, the serial-port
            // settings, the data-measure buttons and the lock, unlock and lock-all buttons.
            tbDate.IsEnabled = flag;            // 日付
            cmbOperatorName.IsEnabled = flag;   // 操作者名
            cmbProductName.IsEnabled = flag;    // 製品名
            // Reuses SetFileControlEnable so the file-related controls follow the same flag. Any
            // change to that method's list also changes what the operation lock covers.
            SetFileControlEnable(flag);

            // The gas buttons and the test-mode and unit combos follow the flag. Disabling a combo
            // does not clear its selection, so values chosen before locking are still there after
            // unlocking.
            btHe.IsEnabled = flag;          // Heボタン
            btH2.IsEnabled = flag;          // H2ボタン
            cmbTestMode.IsEnabled = flag;   // テストモードドロップダウン
            cmbLeakRateUnit.IsEnabled = flag;   // リークレートドロップダウン
            cmbPressureUnit.IsEnabled = flag;   // 圧力単位ドロップダウン

            // All four auto-zero mode buttons switch as one group with no exception for the active
            // mode. After unlocking, all four are enabled whichever mode is current.
            btAutoZero1Shot.IsEnabled = flag;       // AutoZeroの1shot
            btAutoZeroAlternate.IsEnabled = flag;   // AutoZeroのAlternate
            btAutoZeroInactive.IsEnabled = flag;    // AutoZeroのInactive
            btAutoZeroStandbyZero.IsEnabled = flag;  // AutoZeroのStanbyZero

            // The three vent-control buttons are switched together on the same flag.
            btVentControlAuto.IsEnabled = flag;     // VenControlのAuto
            btVentControlManual.IsEnabled = flag;   // VenControlのManual
            btVentControlOFF.IsEnabled = flag;     // VenControlのOFF

            // The normally-open and time-setting vent buttons follow the flag as a pair.
            btVentNormallyOpen.IsEnabled = flag;    // VentのNormallyOpen
            btVentTime.IsEnabled = flag;            // VentのTime設定

            // Each setpoint has an enable toggle and a settings button. Both members of each of
            // the three pairs always receive the same flag, so a setpoint is never half locked by
            // this method.
            btSet1Enable.IsEnabled = flag;      // SetpoinenableのEanble1設定
            btSetpoint1.IsEnabled = flag;       // Setpoint1の設定
            btSet2Enable.IsEnabled = flag;      // SetpoinenableのEanble2設定
            btSetpoint2.IsEnabled = flag;       // Setpoint2の設定
            btSet3Enable.IsEnabled = flag;      // SetpoinenableのEanble3設定
            btSetpoint3.IsEnabled = flag;       // Setpoint3の設定
        }

        /// <summary>
        /// FunctionButtonControlのリークレート単位のドロップドロップダウンの項目の設定します。
        /// </summary>
        /// <param name="fFlag"></param>
        public void SetLeakRateUnit(bool fFlag)
        {
            // Clearing first lets the method run any number of times without duplicate entries.
            // Clearing also drops the current selection, which the combo reports through
            // SelectionChanged and which leaves SelectedIndex at -1. A caller must select an entry
            // again after each call.
            cmbLeakRateUnit.Items.Clear();

            // fFlag true gives the shorter list, without atm⋅cc/s and Torr⋅L/s. False inserts
            // those two right after mbar⋅L/s, so every later unit moves down two places. For
            // example, lusec is index 2 when true but index 4 when false. Code that maps
            // SelectedIndex to a unit therefore has to know which flag was used.
            if (fFlag)
            {
                // Ten units at indices 0 to 9. With the trailing Test entry the list holds 11
                // items.
                cmbLeakRateUnit.Items.Add("Pa⋅m³/s");
                cmbLeakRateUnit.Items.Add("mbar⋅L/s");
                cmbLeakRateUnit.Items.Add("lusec");
                cmbLeakRateUnit.Items.Add("sccm");
                cmbLeakRateUnit.Items.Add("Mol/s");
                cmbLeakRateUnit.Items.Add("ppm");
                cmbLeakRateUnit.Items.Add("oz/a");
                cmbLeakRateUnit.Items.Add("g/a");
                cmbLeakRateUnit.Items.Add("%×R");
                cmbLeakRateUnit.Items.Add("Amp.");
            }
            else
            {
                // Twelve units at indices 0 to 11. With the trailing Test entry the list holds 13
                // items.
                cmbLeakRateUnit.Items.Add("Pa⋅m³/s");
                cmbLeakRateUnit.Items.Add("mbar⋅L/s");
                cmbLeakRateUnit.Items.Add("atm⋅cc/s");
                cmbLeakRateUnit.Items.Add("Torr⋅L/s");
                cmbLeakRateUnit.Items.Add("lusec");
                cmbLeakRateUnit.Items.Add("sccm");
                cmbLeakRateUnit.Items.Add("Mol/s");
                cmbLeakRateUnit.Items.Add("ppm");
                cmbLeakRateUnit.Items.Add("oz/a");
                cmbLeakRateUnit.Items.Add("g/a");
                cmbLeakRateUnit.Items.Add("%×R");
                cmbLeakRateUnit.Items.Add("Amp.");
            }

            // Added after either branch, so Test is always the last entry: index 10 when fFlag is
            // true, index 12 when it is false.
            cmbLeakRateUnit.Items.Add("Test");
        }

        /// <summary>
        /// FunctionButtonControlの圧力単位ドロップダウンの項目設定を行います。
        /// タイプにより、項目を変更を行う。
        /// </summary>
        /// <param name="fFlag"></param>
        public void SetPressureUnit(bool fFlag)
        {
            // As in SetLeakRateUnit, clearing removes the old entries and the selection, so the
            // caller must select a unit again.
            cmbPressureUnit.Items.Clear();

            // Pa and mbar keep indices 0 and 1 in both lists, so indices 0 and 1 mean the same
            // unit whichever flag was passed. atm (2) and Torr (3) exist only when fFlag is false.
            // As in the leak-rate list, true leaves out the atm- and Torr-based units.
            if (fFlag)
            {
                cmbPressureUnit.Items.Add("Pa");
                cmbPressureUnit.Items.Add("mbar");
            }
            else
            {
                cmbPressureUnit.Items.Add("Pa");
                cmbPressureUnit.Items.Add("mbar");
                cmbPressureUnit.Items.Add("atm");
                cmbPressureUnit.Items.Add("Torr");
            }
        }

        /// <summary>
        /// 次ボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtNextClick
        {
            // The accessors keep subscribers in the control's routed handler store instead of a
            // delegate field. A handler added here runs each time this instance raises the event,
            // and removing a handler that was never added does nothing.
            add { this.AddHandler(btNextClickEvent, value); }
            remove { this.RemoveHandler(btNextClickEvent, value); }
        }

        /// <summary>
        /// 次ボタンのクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNext_Click(object sender, RoutedEventArgs e)
        {
            // A new RoutedEventArgs is built on every raise and RaiseEvent fills in this control
            // as the source, so listeners see the user control, not the child button, as e.Source.
            // The original click arguments are not passed on. The child's own Click is not marked
            // handled, so it keeps bubbling, and an ancestor that listens to Button.Click sees
            // both events.
            RoutedEventArgs ree = new RoutedEventArgs(btNextClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// Heボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtHeClick
        {
            // Subscribing here is the only way outside code learns of the He button, because its
            // handler below is private.
            add { this.AddHandler(btHeClickEvent, value); }
            remove { this.RemoveHandler(btHeClickEvent, value); }
        }

        /// <summary>
        /// Heボタンが押された場合動作する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtHe_Click(object sender, RoutedEventArgs e)
        {
            // The raised event carries no gas or state value. The listener decides what a He click
            // means and reads any state it needs from the control.
            RoutedEventArgs ree = new RoutedEventArgs(btHeClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// H2ボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtH2Click
        {
            // Same pattern as the He event, kept separate so a listener can tell the two gases
            // apart by which event fired.
            add { this.AddHandler(btH2ClickEvent, value); }
            remove { this.RemoveHandler(btH2ClickEvent, value); }
        }

        /// <summary>
        /// H2ボタンが押された場合動作する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtH2_Click(object sender, RoutedEventArgs e)
        {
            // Carries no data beyond the event identity, like the He click above.
            RoutedEventArgs ree = new RoutedEventArgs(btH2ClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// テストモードコンボボックスの選択変化のSelectionChangedイベント
        /// </summary>
        public event RoutedEventHandler CmbTestModeChanged
        {
            // Listeners get only notice that the test mode changed, not the new value.
            add { this.AddHandler(cmbTestModeChangedEvent, value); }
            remove { this.RemoveHandler(cmbTestModeChangedEvent, value); }
        }

        /// <summary>
        ///  テストモード変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTestMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChangedEventArgs is not forwarded, so AddedItems and RemovedItems are lost.
            // A listener has to read cmbTestMode's current selection itself.
            RoutedEventArgs ree = new RoutedEventArgs(cmbTestModeChangedEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// リークレートユニットコンボボックスの選択変化のSelectionChangedイベント
        /// </summary>
        public event RoutedEventHandler CmbLeakRateUnitChanged
        {
            // Like the other relayed events, this is raised with bubbling, so it also reaches
            // handlers attached on ancestors of this control.
            add { this.AddHandler(cmbLeakRateUnitChangedEvent, value); }
            remove { this.RemoveHandler(cmbLeakRateUnitChangedEvent, value); }
        }

        /// <summary>
        /// リークレート単位を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLeakRateUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Nothing here tells a user's choice apart from a selection change caused by
            // SetLeakRateUnit clearing the list. A listener may therefore run while SelectedIndex
            // is -1 and the list is empty or partly filled.
            RoutedEventArgs ree = new RoutedEventArgs(cmbLeakRateUnitChangedEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// 圧力単位コンボボックスの選択変化のSelectionChangedイベント
        /// </summary>
        public event RoutedEventHandler CmbPressureUnitChanged
        {
            // Subscribers get one notification per selection change of the pressure unit combo.
            add { this.AddHandler(cmbPressureUnitChangedEvent, value); }
            remove { this.RemoveHandler(cmbPressureUnitChangedEvent, value); }
        }

        /// <summary>
        /// 圧力単位のコンボボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPressureUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // As with the leak-rate relay, a selection drop from SetPressureUnit clearing its list
            // is reported the same way as a user choice. The raised args say nothing about which
            // unit is now selected.
            RoutedEventArgs ree = new RoutedEventArgs(cmbPressureUnitChangedEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// レシピコンボボックスの選択変化のSelectionChangedイベント
        /// </summary>
        public event RoutedEventHandler CmbRecipeChanged
        {
            // The recipe combo's relay has no matching SetOperationLock entry, so this event can
            // fire whether or not the rest of the panel is locked.
            add { this.AddHandler(cmbRecipeChangedEvent, value); }
            remove { this.RemoveHandler(cmbRecipeChangedEvent, value); }
        }

        /// <summary>
        /// レシビのコンボボックスの変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRecipe_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the fact of the change is forwarded. The chosen recipe has to be read from the
            // combo by the listener.
            RoutedEventArgs ree = new RoutedEventArgs(cmbRecipeChangedEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// セットポイント1のEnable/DisableボタンのClickイベント
        /// </summary>
        public event RoutedEventHandler BtSetpoint1EnableClick
        {
            // One of three parallel enable events, one per setpoint, so a listener knows the
            // setpoint number from the event it subscribed to.
            add { this.AddHandler(btSetpoint1EnableClickEvent, value); }
            remove { this.RemoveHandler(btSetpoint1EnableClickEvent, value); }
        }

        /// <summary>
        /// SetPoint1のEnable状態をトグルで動作する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint1Enable_Click(object sender, RoutedEventArgs e)
        {
            // The handler toggles nothing itself. Any change to the setpoint's enabled state, and
            // to the button's look, is left to whoever handles the raised event.
            RoutedEventArgs ree = new RoutedEventArgs(btSetpoint1EnableClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// セットポイント2のEnable/DisableボタンのClickイベント
        /// </summary>
        public event RoutedEventHandler BtSetpoint2EnableClick
        {
            // The event for the second setpoint, following the same shape as the first.
            add { this.AddHandler(btSetpoint2EnableClickEvent, value); }
            remove { this.RemoveHandler(btSetpoint2EnableClickEvent, value); }
        }

        /// <summary>
        /// SetPoint2のEnable状態をトグルで動作する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint2Enable_Click(object sender, RoutedEventArgs e)
        {
            // Raises the setpoint 2 event with no payload.
            RoutedEventArgs ree = new RoutedEventArgs(btSetpoint2EnableClickEvent);
            this.RaiseEvent(ree);            
        }

        /// <summary>
        /// セットポイント3のEnable/DisableボタンのClickイベント
        /// </summary>
        public event RoutedEventHandler BtSetpoint3EnableClick
        {
            // The event for the third setpoint, following the same shape.
            add { this.AddHandler(btSetpoint3EnableClickEvent, value); }
            remove { this.RemoveHandler(btSetpoint3EnableClickEvent, value); }
        }

        /// <summary>
        /// SetPoint3のEnable状態をトグルで動作する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint3Enable_Click(object sender, RoutedEventArgs e)
        {
            // Raises the setpoint 3 event with no payload.
            RoutedEventArgs ree = new RoutedEventArgs(btSetpoint3EnableClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// セットポイント1のSettingボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtSetpoint1SettingClick
        {
            // The settings-button events are separate from the enable events above, so opening a
            // setpoint's settings and toggling it are handled independently.
            add { this.AddHandler(btSetpoint1SettingClickEvent, value); }
            remove { this.RemoveHandler(btSetpoint1SettingClickEvent, value); }
        }

        /// <summary>
        /// SetPoint1のSetting設定を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint1Setting_Click(object sender, RoutedEventArgs e)
        {
            // Opens nothing by itself. Showing any settings view is up to the listener of the
            // raised event.
            RoutedEventArgs ree = new RoutedEventArgs(btSetpoint1SettingClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// セットポイント2のSettingボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtSetpoint2SettingClick
        {
            // Settings event for setpoint 2.
            add { this.AddHandler(btSetpoint2SettingClickEvent, value); }
            remove { this.RemoveHandler(btSetpoint2SettingClickEvent, value); }
        }

        /// <summary>
        /// SetPoint2のSetting設定を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint2Setting_Click(object sender, RoutedEventArgs e)
        {
            // Raises the setpoint 2 settings event.
            RoutedEventArgs ree = new RoutedEventArgs(btSetpoint2SettingClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        ///  セットポイント3のSettingボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtSetpoint3SettingClick
        {
            // Settings event for setpoint 3.
            add { this.AddHandler(btSetpoint3SettingClickEvent, value); }
            remove { this.RemoveHandler(btSetpoint3SettingClickEvent, value); }
        }

        /// <summary>
        /// SetPoint3のSetting設定を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSetpoint3Setting_Click(object sender, RoutedEventArgs e)
        {
            // Raises the setpoint 3 settings event.
            RoutedEventArgs ree = new RoutedEventArgs(btSetpoint3SettingClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// オペレーションアンロックイベントに登録する。
        /// </summary>
        public event RoutedEventHandler BtOperationUnlockClick
        {
            // Unlock, lock and lock-all are three distinct events, so a listener can react
            // differently to each request.
            add { this.AddHandler(btOperationUnlockClickEvent, value); }
            remove { this.RemoveHandler(btOperationUnlockClickEvent, value); }
        }

        /// <summary>
        /// オペレーションアンロックイベントの発行する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOperationUnLock_Click(object sender, RoutedEventArgs e)
        {
            // This handler does not call SetOperationLock. Whether the controls become enabled
            // depends on a listener calling SetOperationLock(true) in response.
            RoutedEventArgs ree = new RoutedEventArgs(btOperationUnlockClickEvent);
            this.RaiseEvent(ree); 
        }

        /// <summary>
        /// オペレーションロックイベントに登録する
        /// </summary>
        public event RoutedEventHandler BtOperationLockClick
        {
            // The lock request, handled apart from unlock and lock-all.
            add { this.AddHandler(btOperationLockClickEvent, value); }
            remove { this.RemoveHandler(btOperationLockClickEvent, value); }
        }

        /// <summary>
        /// オペレーションロックイベントの発行する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOperationLock_Click(object sender, RoutedEventArgs e)
        {
            // As with unlock, the controls stay enabled until a listener calls SetOperationLock
            // with false.
            RoutedEventArgs ree = new RoutedEventArgs(btOperationLockClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// オペレーションロックオールイベントに登録する
        /// </summary>
        public event RoutedEventHandler BtOperationLockAllClick
        {
            // The lock-all request has its own event, separate from the plain lock.
            add { this.AddHandler(btOperationLockAllClickEvent, value); }
            remove { this.RemoveHandler(btOperationLockAllClickEvent, value); }
        }

        /// <summary>
        /// オペレーションロックオールイベントの発行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOperationLockAll_Click(object sender, RoutedEventArgs e)
        {
            // Raises only the signal. Whatever lock-all covers beyond SetOperationLock is decided
            // by its listener.
            RoutedEventArgs ree = new RoutedEventArgs(btOperationLockAllClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// AutoZeroの1Shotボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtAutoZero1ShotClick
        {
            // The four auto-zero modes each get their own event, so the chosen mode is known from
            // which event fired, not from any argument.
            add { this.AddHandler(btAutoZero1ShotClickEvent, value); }
            remove { this.RemoveHandler(btAutoZero1ShotClickEvent, value); }
        }
        /// <summary>
        /// AutoZeroの１shot実行する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtAutoZero1Shot_Click(object sender, RoutedEventArgs e)
        {
            // Raises the 1Shot request. The handler sends nothing to a device and changes no
            // button state.
            RoutedEventArgs ree = new RoutedEventArgs(btAutoZero1ShotClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// AutoZeroのAlternateボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtAutoZeroAlternateClick
        {
            // Event for the Alternate auto-zero mode.
            add { this.AddHandler(btAutoZeroAlternateClickEvent, value); }
            remove { this.RemoveHandler(btAutoZeroAlternateClickEvent, value); }
        }

        /// <summary>
        /// AutoZeroのAlternate実行する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtAutoZeroAlternate_Click(object sender, RoutedEventArgs e)
        {
            // Raises the Alternate request with no payload.
            RoutedEventArgs ree = new RoutedEventArgs(btAutoZeroAlternateClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// AutoZeroのInactiveボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtAutoZeroInactiveClick
        {
            // Event for the Inactive auto-zero mode.
            add { this.AddHandler(btAutoZeroInactiveClickEvent, value); }
            remove { this.RemoveHandler(btAutoZeroInactiveClickEvent, value); }
        }
        /// <summary>
        /// AutoZeroのInactive実行する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtAutoZeroInactive_Click(object sender, RoutedEventArgs e)
        {
            // Raises the Inactive request with no payload.
            RoutedEventArgs ree = new RoutedEventArgs(btAutoZeroInactiveClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// AutoZeroのStandbyZeroボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtAutoZeroStandbyzeroClick
        {
            // Event for the standby-zero mode. Note the lowercase z in the event name, which
            // subscribers must match.
            add { this.AddHandler(btAutoZeroStandbyzeroClickEvent, value); }
            remove { this.RemoveHandler(btAutoZeroStandbyzeroClickEvent, value); }
        }

        /// <summary>
        /// AutoZeroのStandbyzero実行する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtAutoZeroStandbyzero_Click(object sender, RoutedEventArgs e)
        {
            // Raises the standby-zero request with no payload.
            RoutedEventArgs ree = new RoutedEventArgs(btAutoZeroStandbyzeroClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// VentControlのAutoボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtVentControlAutoClick
        {
            // The three vent-control modes are likewise one event each.
            add { this.AddHandler(btVentControlAutoClickEvent, value); }
            remove { this.RemoveHandler(btVentControlAutoClickEvent, value); }
        }

        /// <summary>
        /// VentControlのAutoのクリック
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVentControlAuto_Click(object sender, RoutedEventArgs e)
        {
            // Raises the Auto vent request. Keeping the mode buttons' states consistent is left to
            // the listener.
            RoutedEventArgs ree = new RoutedEventArgs(btVentControlAutoClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// VentControlのManualボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtVentControlManualClick
        {
            // Event for the Manual vent mode.
            add { this.AddHandler(btVentControlManualClickEvent, value); }
            remove { this.RemoveHandler(btVentControlManualClickEvent, value); }
        }

        /// <summary>
        /// VentControlのManualのクリック
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVentControlManual_Click(object sender, RoutedEventArgs e)
        {
            // Raises the Manual vent request.
            RoutedEventArgs ree = new RoutedEventArgs(btVentControlManualClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// VentControlのOFFボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtVentControlOFFClick
        {
            // Event for the OFF vent mode.
            add { this.AddHandler(btVentControlOFFClickEvent, value); }
            remove { this.RemoveHandler(btVentControlOFFClickEvent, value); }
        }

        /// <summary>
        /// VentControlのOFFのクリック
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVentControlOFF_Click(object sender, RoutedEventArgs e)
        {
            // Raises the OFF vent request.
            RoutedEventArgs ree = new RoutedEventArgs(btVentControlOFFClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// VentTimerのNormallyOpenボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtVentTimerNormallyOpenClick
        {
            // The two vent-timer options are separate events.
            add { this.AddHandler(btVentTimerNormallyOpenClickEvent, value); }
            remove { this.RemoveHandler(btVentTimerNormallyOpenClickEvent, value); }
        }

        /// <summary>
        /// btVentTimerNormallyOpenのボタンのクリック時は動作
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVentTimerNormallyOpen_Click(object sender, RoutedEventArgs e)
        {
            // Raises the normally-open request with no timing value attached.
            RoutedEventArgs ree = new RoutedEventArgs(btVentTimerNormallyOpenClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// VentTimerのTimerSettingボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtVentTimerTimeSettingClick
        {
            // Event for the vent time-setting button.
            add { this.AddHandler(btVentTimerTimeSettingClickEvent, value); }
            remove { this.RemoveHandler(btVentTimerTimeSettingClickEvent, value); }
        }

        /// <summary>
        /// VentTimerのTimeSettingのボタンのクリック時は動作
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtVentTimerTimeSetting_Click(object sender, RoutedEventArgs e)
        {
            // Raises the request only. Any time value has to be gathered by the listener, for
            // example through a dialog of its own.
            RoutedEventArgs ree = new RoutedEventArgs(btVentTimerTimeSettingClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// RS232CのEnableボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtRS232CEnableClick
        {
            // RS232C and RS485 enable buttons raise separate events. Neither is covered by
            // SetOperationLock.
            add { this.AddHandler(btRS232CEnableClickEvent, value); }
            remove { this.RemoveHandler(btRS232CEnableClickEvent, value); }
        }

        /// <summary>
        /// RS232CのEnable/Disableボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtRS232CEnable_Click(object sender, RoutedEventArgs e)
        {
            // Raises the RS232C enable request. Whether it turns the port on or off is decided by
            // the listener.
            RoutedEventArgs ree = new RoutedEventArgs(btRS232CEnableClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// RS485のEnableボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtRS485EnableClick
        {
            // Event for the RS485 enable button.
            add { this.AddHandler(btRS485EnableClickEvent, value); }
            remove { this.RemoveHandler(btRS485EnableClickEvent, value); }
        }

        /// <summary>
        /// RS485のEnable/Disableボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtRS485Enable_Click(object sender, RoutedEventArgs e)
        {
            // Raises the RS485 enable request.
            RoutedEventArgs ree = new RoutedEventArgs(btRS485EnableClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// RS232CのBaudrateコンボボックスの選択変化のSelectionChangedイベント
        /// </summary>
        public event RoutedEventHandler CmbRS232CBaudrateChanged
        {
            // Change notice for the RS232C baud-rate combo.
            add { this.AddHandler(cmbRS232CBaudrateChangedEvent, value); }
            remove { this.RemoveHandler(cmbRS232CBaudrateChangedEvent, value); }
        }

        /// <summary>
        /// RS232のボーレート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRS232CBaudrate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The new baud rate is not included. Listeners read it from the combo.
            RoutedEventArgs ree = new RoutedEventArgs(cmbRS232CBaudrateChangedEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// RS485のBaudrateコンボボックスの選択変化のSelectionChangedイベント
        /// </summary>
        public event RoutedEventHandler CmbRS485BaudrateChanged
        {
            // Change notice for the RS485 baud-rate combo, separate from RS232C.
            add { this.AddHandler(cmbRS485BaudrateChangedEvent, value); }
            remove { this.RemoveHandler(cmbRS485BaudrateChangedEvent, value); }
        }

        /// <summary>
        /// RS485のボーレート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRS485Baudrate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // As with RS232C, only the change is signalled.
            RoutedEventArgs ree = new RoutedEventArgs(cmbRS485BaudrateChangedEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// RS485のChecksumボタンのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtRS485ChecksumClick
        {
            // Event for the RS485 checksum button.
            add { this.AddHandler(btRS485ChecksumClickEvent, value); }
            remove { this.RemoveHandler(btRS485ChecksumClickEvent, value); }
        }

        /// <summary>
        /// RS485のChecksumボタンが押された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btRs485Checksum_Click(object sender, RoutedEventArgs e)
        {
            // Raises the checksum request with no payload.
            RoutedEventArgs ree = new RoutedEventArgs(btRS485ChecksumClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// RS485のAddressコンボボックスの選択変化のSelectionChangedイベント
        /// </summary>
        public event RoutedEventHandler CmbRS485AddressChanged
        {
            // Change notice for the RS485 address combo.
            add { this.AddHandler(cmbRS485AddressChangedEvent, value); }
            remove { this.RemoveHandler(cmbRS485AddressChangedEvent, value); }
        }

        /// <summary>
        /// RS485のアドレス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRS485Address_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected address is not forwarded. Listeners read it from the combo themselves.
            RoutedEventArgs ree = new RoutedEventArgs(cmbRS485AddressChangedEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// プロパティ名ドロップダウンの削除メニューのクリックイベント
        /// </summary>
        public event RoutedEventHandler CmbPropertyNameRemoveClick
        {
            // The three remove-menu events share one shape: each names its list by the event it
            // raises.
            add { this.AddHandler(cmbPropertyNameRemoveClickEvent, value); }
            remove { this.RemoveHandler(cmbPropertyNameRemoveClickEvent, value); }
        }

        /// <summary>
        /// プロパティ名のドロップダウンの削除のクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPropertyNameRemove_Click(object sender, RoutedEventArgs e)
        {
            // Carries no item, so which entry to remove has to be taken from cmbPropertyName by
            // the listener.
            RoutedEventArgs ree = new RoutedEventArgs(cmbPropertyNameRemoveClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// 操作者名ドロップダウンの削除メニューのクリックイベント
        /// </summary>
        public event RoutedEventHandler CmbOperatorNameRemoveClick
        {
            // Remove-menu event for the operator-name list.
            add { this.AddHandler(cmbOperatorNameRemoveClickEvent, value); }
            remove { this.RemoveHandler(cmbOperatorNameRemoveClickEvent, value); }
        }

        /// <summary>
        /// 操作者名のドロップダウンの削除のクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOperatorNameRemove_Click(object sender, RoutedEventArgs e)
        {
            // As above, the entry to remove is not passed along.
            RoutedEventArgs ree = new RoutedEventArgs(cmbOperatorNameRemoveClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// 製品名ドロップダウンの削除メニューのクリックイベント
        /// </summary>
        public event RoutedEventHandler CmbProductNameRemoveClick
        {
            // Remove-menu event for the product-name list.
            add { this.AddHandler(cmbProductNameRemoveClickEvent, value); }
            remove { this.RemoveHandler(cmbProductNameRemoveClickEvent, value); }
        }
        /// <summary>
        /// 製品名のドロップダウンの削除のクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbProductNameRemove_Click(object sender, RoutedEventArgs e)
        {
            // As above, the entry to remove is not passed along.
            RoutedEventArgs ree = new RoutedEventArgs(cmbProductNameRemoveClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// ファイル名の変更のテキストボックスのイベント
        /// </summary>
        public event RoutedEventHandler TbFileNameTextChanged
        {
            // File-name edits are relayed on every change, not on commit.
            add { this.AddHandler(tbFileNameTextChangedEvent, value); }
            remove { this.RemoveHandler(tbFileNameTextChangedEvent, value); }
        }

        /// <summary>
        /// ファイル名の変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbFileName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // TextChanged fires for each keystroke and for programmatic assignments, so this event
            // can fire many times while one name is typed, including when a Default handler
            // rewrites the text.
            RoutedEventArgs ree = new RoutedEventArgs(tbFileNameTextChangedEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// Logファイルのデフォルトのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtLogFileDefaultClick
        {
            // Event for the log-file Default button.
            add { this.AddHandler(btLogFileDefaultClickEvent, value); }
            remove { this.RemoveHandler(btLogFileDefaultClickEvent, value); }
        }

        /// <summary>
        /// Default文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtLogFileDefault_Click(object sender, RoutedEventArgs e)
        {
            // Sets no text itself. Filling in a default name is up to the listener, which in turn
            // raises the file-name text event above.
            RoutedEventArgs ree = new RoutedEventArgs(btLogFileDefaultClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// 結果ファイル名の変更のテキストボックスのイベント
        /// </summary>
        public event RoutedEventHandler TbOutputFileNameTextChanged
        {
            // Result-file name edits are relayed separately from the log-file name.
            add { this.AddHandler(tbOutputFileNameTextChangedEvent, value); }
            remove { this.RemoveHandler(tbOutputFileNameTextChangedEvent, value); }
        }

        /// <summary>
        /// 結果ファイル名の変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbOutputFileName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Fires on every change to the result-file name box, like the log-file relay.
            RoutedEventArgs ree = new RoutedEventArgs(tbOutputFileNameTextChangedEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// 結果ファイルのデフォルトのクリックイベント
        /// </summary>
        public event RoutedEventHandler BtOutputFileDefaultClick
        {
            // Event for the result-file Default button.
            add { this.AddHandler(btOutputFileDefaultClickEvent, value); }
            remove { this.RemoveHandler(btOutputFileDefaultClickEvent, value); }
        }

        /// <summary>
        /// Default文字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtOutputFileDefault_Click(object sender, RoutedEventArgs e)
        {
            // Raises the request only and does not set the box's text.
            RoutedEventArgs ree = new RoutedEventArgs(btOutputFileDefaultClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// 参照のクリックイベント
        /// </summary>
        public event RoutedEventHandler BtBrowseClick
        {
            // Event for the folder Browse button.
            add { this.AddHandler(btBrowseClickEvent, value); }
            remove { this.RemoveHandler(btBrowseClickEvent, value); }
        }

        /// <summary>
        /// 参照ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtBrowse_Click(object sender, RoutedEventArgs e)
        {
            // Opens no dialog itself. Choosing a folder and writing it into tbFolderPath is up to
            // the listener.
            RoutedEventArgs ree = new RoutedEventArgs(btBrowseClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// 製品コードの変更のテキストボックスのプレビューのテキストインプットイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbProductNo_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The pattern matches any run of characters other than digits, dot and hyphen. One
            // such character anywhere in the candidate text rejects the keystroke.
            Regex regex = new Regex("[^0-9.-]+");

            // A hyphen is accepted only while the box is empty, which keeps it as the first typed
            // character. For example, with text "12", typing "-" is rejected here before the regex
            // runs.
            if (tbProductNo.Text.Length > 0)
            {
                if (e.Text == "-")
                {
                    e.Handled = true;
                    return;
                }
            }

            // The candidate is the current text with the new input appended, not inserted at the
            // caret, so the test concerns which characters appear, not where. With text "12",
            // typing "a" gives "12a", which the regex matches, so Handled becomes true and the "a"
            // never reaches the box. Typing "." gives "12." with no match, so the dot is accepted.
            string testNumber = tbProductNo.Text + e.Text;
            e.Handled = regex.IsMatch(testNumber);
        }

        /// <summary>
        /// 製品コードの変更のテキストボックスの更新イベント
        /// </summary>
        public event RoutedEventHandler TbProductNoChanged
        {
            // Outside code learns of product-code changes only through this event.
            add { this.AddHandler(tbProductNoChangedEvent, value); }
            remove { this.RemoveHandler(tbProductNoChangedEvent, value); }
        }

        /// <summary>
        /// 製品コードの変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbProductNo_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Raised for every text change, including the zero-padding done in
            // tbProductNo_MouseLeave.
            RoutedEventArgs ree = new RoutedEventArgs(tbProductNoChangedEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// 製品コードのマウス離れた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbProductNo_MouseLeave(object sender, MouseEventArgs e)
        {
            // Runs when the pointer leaves the box, not when focus leaves, so the value is
            // normalised only after the mouse has passed over it.
            int productNo;

            // An empty box is filled with six zeros.
            if (tbProductNo.Text.Equals(""))
            {
                tbProductNo.Text = "000000";
            }
            else if (int.TryParse(tbProductNo.Text, out productNo))
            {
                // D6 pads to at least six digits: "12" becomes "000012", "-5" becomes "-000005",
                // and "1234567" stays at seven digits. Text that int.TryParse rejects, such as
                // "1.5" or a value above int.MaxValue, is left as typed. Assigning Text also
                // raises the box's TextChanged event.
                tbProductNo.Text = string.Format("{0:D6}", productNo);
            }
        }

        /// <summary>
        /// 自動で取得する場合のボタンイベント
        /// </summary>
        public event RoutedEventHandler BtDataMeasureAutoClick
        {
            // Automatic and manual data measurement get separate events. Neither is covered by
            // SetOperationLock.
            add { this.AddHandler(btDataMeasureAutoClickEvent, value); }
            remove { this.RemoveHandler(btDataMeasureAutoClickEvent, value); }
        }

        /// <summary>
        /// 自動の場合のボタンがクリックされた場合動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtDataMeasureAuto_Click(object sender, RoutedEventArgs e)
        {
            // Raises the automatic-measurement request. Starting any acquisition is left to the
            // listener.
            RoutedEventArgs ree = new RoutedEventArgs(btDataMeasureAutoClickEvent);
            this.RaiseEvent(ree);
        }

        /// <summary>
        /// 手動で取得する場合のボタンイベント
        /// </summary>
        public event RoutedEventHandler BtDataMeasureManualClick
        {
            // Event for manual data measurement.
            add { this.AddHandler(btDataMeasureManualClickEvent, value); }
            remove { this.RemoveHandler(btDataMeasureManualClickEvent, value); }
        }

        /// <summary>
        /// 手動の場合のボタンがクリックされた場合動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtDataMeasureManual_Click(object sender, RoutedEventArgs e)
        {
            // Raises the manual-measurement request with no payload, completing the set of relays.
            RoutedEventArgs ree = new RoutedEventArgs(btDataMeasureManualClickEvent);
            this.RaiseEvent(ree);
        }
    }
}
