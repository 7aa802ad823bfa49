/*
 * Holds the bindable state of a leak-test monitor screen, together with static lookup helpers that
 * turn device codes into display text. The instance properties cover device identity, screen
 * status, four chart markers, start-up and sensitivity results, cycle-test, vent and calibration
 * settings, external I/O channels, maintenance dates and live readings. Most setters store the
 * value and then call NotifyPropertyChanged from the ViewModel base with the property name as a
 * string literal. The static methods map unit codes to unit labels and back, check raw text
 * against an error-code table, and return message or popup titles for codes. The constructor wires
 * ErrorItemCollection to the collection held by a new ErrorParameters instance.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace AlraNex.MonitorViewModel
{
    /// <summary>
    /// Each notifying setter passes a hard-coded name to NotifyPropertyChanged, and that string
    /// must match the property name exactly. If a property is renamed without editing its literal,
    /// bindings to it stop refreshing and no compile error appears. Some members are plain public
    /// fields rather than properties: the marker time stamps, temperatures and comments,
    /// ErrorParameter and MessageNo. Writing to those raises no change notification at all.
    /// </summary>
    class Galberio : ViewModel
    {
        /// <summary>
        /// The two steps must stay in this order. ErrorParameter has to be assigned before its
        /// ErrorItemCollection is read, or the second statement throws a NullReferenceException.
        /// The assignment goes through the property setter, so a change notification is raised
        /// during construction, before any view can have subscribed to it.
        /// </summary>
        public Galberio()
        {
            ErrorParameter = new ErrorParameters();
            // The setter stores whatever collection ErrorParameter.ErrorItemCollection returns at
            // this moment. Replacing ErrorItemCollection later through its setter changes only
            // this class's field and leaves ErrorParameter untouched.
            ErrorItemCollection = ErrorParameter.ErrorItemCollection;
        }

        // Defaultウィンドウ幅サイズ
        public Double DefaultMonitorWidthSize { get; set; }

        // Defaultウィンドウ高さサイズ
        public Double DefaultMonitorHeightSize { get; set; }

        // 設定No
        public int SettingGeneralNo { get; set; }
        // 設定No
        public int SettingIndicationNo { get; set; }
        // 設定No
        public int SettingSerialNo { get; set; }

        // テストコマンド
        public int TestCmdNo { get; set; }

        // Logファイル名フォーマット
        public bool IsLogFileCustom { get; set; }
        // Outputファイル名フォーマット
        public bool IsOutputFileCustom { get; set; }
        // ファイル書込処理 Active
        public bool FileWriteTaskActive { get; set; }
        //  マニュアルテスト状態  
        private int _ManualTestStatus;
        //  マニュアルテストPAUSE状態
        private bool _IsManualTestPause;
        //  マニュアルテストSTOP状態
        private bool _IsManualTestStop;

        /// <summary>
        /// The header is nine bracketed column names joined by commas, with a "\n" at the end of
        /// the string. Any row written under it must put its fields in the same order, DateTime
        /// first and Comment last, or every later column shifts by one. Because the line break is
        /// part of the text, writing the header needs no separate newline.
        /// </summary>
        public static readonly string LOG_FILE_HEADER = "[DateTime],[TestTime],[LeakRate],[InnerPirani],[Temperature],[TMPTemperature],[Marker No.],[Name],[Comment]\n";
        /// <summary>
        /// The header is seven comma-separated columns with the same trailing "\n". Unlike
        /// LOG_FILE_HEADER it has No., Valve and OK/NG columns, and it lacks TestTime,
        /// TMPTemperature, the marker columns and Comment. Rows for the two files are therefore not
        /// interchangeable.
        /// </summary>
        public static readonly string OUTPUT_FILE_HEADER = "[DateTime],[No.],[Valve],[LeakRate],[OK/NG],[InnerPirani],[Temperature]\n";
        /// <summary>
        /// These are the two chart series names as shared constants, so any code naming a series
        /// uses one spelling. A lookup by name matches the exact lower-case text, including the
        /// underscore.
        /// </summary>
        public static readonly string TEST_PORT_PRESS_SERIES = "testport_press";
        public static readonly string LEAK_RATE_SERIES = "leak_rate";
        // リークレートの各単位 字面
        public const string UNIT_PAM3 = "Pa⋅m³/s";
        /// <summary>
        /// The leak-rate unit labels contain non-ASCII characters such as the middle dot "⋅",
        /// superscript "³" and "×". GetLeakRateUnitNo matches them with switch cases on these
        /// constants, which compare text exactly. A label typed with a plain period, a "3" or the
        /// letter "x" therefore maps to "-1" instead of its code.
        /// </summary>
        public const string UNIT_MBAR = "mbar⋅L/s";
        public const string UNIT_ATM = "atm⋅cc/s";
        public const string UNIT_TORR = "Torr⋅L/s";
        public const string UNIT_LUSEC = "lusec";
        public const string UNIT_SCCM = "sccm";
        public const string UNIT_MOL = "Mol/s";
        public const string UNIT_PPM = "ppm";
        public const string UNIT_OZ = "oz/a";
        public const string UNIT_G = "g/a";
        /// <summary>
        /// This label is a percent sign, the multiplication sign "×" and "R", not the letter x.
        /// Both conversion methods pair it with code "A", the first letter code after the digits
        /// "0" to "9".
        /// </summary>
        public const string UNIT_xR = "%×R";
        /// <summary>
        /// The trailing period is part of the label, so "Amp" without it finds no case in
        /// GetLeakRateUnitNo. The label is paired with code "B", the last code handled.
        /// </summary>
        public const string UNIT_AMP = "Amp.";

        // リークレートの各単位 範囲
        public static readonly double UNIT_PAM3_MIN = 1e-12;
        /// <summary>
        /// The ranges come as MIN/MAX pairs per unit, and every MAX here is larger than its MIN.
        /// For Pa⋅m³/s the pair runs from 1e-12 to 1e-2, which spans ten decades. The fields are
        /// static readonly rather than const, so other assemblies read the value at run time
        /// instead of compiling in a copy.
        /// </summary>
        public static readonly double UNIT_PAM3_MAX = 1e-2;
        public static readonly double UNIT_MBAR_MIN = 1e-11;
        /// <summary>
        /// The mbar pair runs from 1e-11 to 1e-1, ten decades and one decade above the Pa⋅m³/s
        /// bounds. The atm and Torr pairs that follow use exactly the same two bounds.
        /// </summary>
        public static readonly double UNIT_MBAR_MAX = 1e-1;
        public static readonly double UNIT_ATM_MIN = 1e-11;
        public static readonly double UNIT_ATM_MAX = 1e-1;
        public static readonly double UNIT_TORR_MIN = 1e-11;
        public static readonly double UNIT_TORR_MAX = 1e-1;
        public static readonly double UNIT_LUSEC_MIN = 1e-8;
        /// <summary>
        /// The lusec pair runs from 1e-8 to 1e4. That is twelve decades, the widest span among the
        /// leak-rate units here.
        /// </summary>
        public static readonly double UNIT_LUSEC_MAX = 1e4;
        public static readonly double UNIT_SCCM_MIN = 1e-10;
        /// <summary>
        /// The sccm maximum is written as the literal 10, which is the same double as 1e1. Its span
        /// from 1e-10 therefore covers eleven decades.
        /// </summary>
        public static readonly double UNIT_SCCM_MAX = 10;
        public static readonly double UNIT_MOL_MIN = 1e-16;
        public static readonly double UNIT_MOL_MAX = 1e-4;
        public static readonly double UNIT_PPM_MIN = 1e0;
        /// <summary>
        /// The ppm range starts at 1e0 rather than at a small negative power of ten, as does the
        /// %×R pair below. It runs up to 1e7, seven decades.
        /// </summary>
        public static readonly double UNIT_PPM_MAX = 1e7;
        public static readonly double UNIT_OZ_MIN = 1e-9;
        public static readonly double UNIT_OZ_MAX = 1e+3;
        public static readonly double UNIT_G_MIN = 1e-8;
        public static readonly double UNIT_G_MAX = 1e+4;
        public static readonly double UNIT_xR_MIN = 1e0;
        /// <summary>
        /// The %×R pair runs from 1 to 1e8, eight decades, and shares its lower bound with ppm.
        /// </summary>
        public static readonly double UNIT_xR_MAX = 1e+8;
        public static readonly double UNIT_AMP_MIN = 1e-16;
        /// <summary>
        /// The Amp. pair runs from 1e-16 to 1e-7, nine decades, and shares its lower bound 1e-16
        /// with Mol/s. These are the smallest values in the whole table.
        /// </summary>
        public static readonly double UNIT_AMP_MAX = 1e-7;

        // 圧力の各単位 字面
        public const string PUNIT_PA = "Pa";
        /// <summary>
        /// The pressure labels are matched exactly and case-sensitively by GetPressureUnitNo.
        /// "Torr" must keep its capital T, and "mbar" and "atm" must stay lower case, or the lookup
        /// returns -1.
        /// </summary>
        public const string PUNIT_MBAR = "mbar";
        public const string PUNIT_ATM = "atm";
        public const string PUNIT_TORR = "Torr";
        // 圧力の各単位 範囲
        public static readonly double PUNIT_PA_MIN = 1e-1;
        /// <summary>
        /// Each pressure pair spans five decades. Pa runs from 0.1 to 1e4, mbar and Torr both run
        /// from 1e-3 to 1e2, and atm runs from 1e-6 to 1e-1.
        /// </summary>
        public static readonly double PUNIT_PA_MAX = 1e+4;
        public static readonly double PUNIT_MBAR_MIN = 1e-3;
        public static readonly double PUNIT_MBAR_MAX = 1e+2;
        public static readonly double PUNIT_ATM_MIN = 1e-6;
        public static readonly double PUNIT_ATM_MAX = 1e-1;
        public static readonly double PUNIT_TORR_MIN = 1e-3;
        public static readonly double PUNIT_TORR_MAX = 1e+2;

        // Ready
        public const string STATUS_00 = "READY";
        // StartUp
        public const string STATUS_01 = "START-UP";
        // StartUp(Auto mode)
        public const string STATUS_02 = "START-UP AT AUTO MODE";
        // StartUp(ultra fixed)
        public const string STATUS_03 = "START-UP AT ULTRA FLOW";
        // StartUp(fine fixed)
        public const string STATUS_04 = "START-UP AT FINE FLOW";
        // StartUp(gross fixed)
        public const string STATUS_05 = "START-UP AT GROSS FLOW";
        // StartUp(sniffer-A)
        public const string STATUS_06 = "START-UP AT SNIFFER/A";
        // StartUp(sniffer-B)
        public const string STATUS_07 = "START-UP AT SNIFFER/B";
        // Standby(auto mode)
        public const string STATUS_08 = "STANDBY AT AUTO MODE";
        // Standby(ultra fixed)
        public const string STATUS_09 = "STANDBY AT ULTRA FLOW";
        // Standby(fine fixed)
        public const string STATUS_10 = "STANDBY AT FINE FLOW";
        // Standby(gross fixed)
        public const string STATUS_11 = "STANDBY AT GROSS FLOW";
        // Standby(sniffer-A)
        public const string STATUS_12 = "STANDBY AT SNIFFER/A";
        // Standby(sniffer-B)
        public const string STATUS_13 = "STANDBY AT SNIFFER/B";
        // Roughing(auto mode)
        public const string STATUS_14 = "ROUGHING AT AUTO MODE";
        // Roughing(ultra fixed)
        public const string STATUS_15 = "ROUGHING AT ULTRA FLOW";
        // Roughing(fine fixed)
        public const string STATUS_16 = "ROUGHING AT FINE FLOW";
        // Roughing(gross fixed)
        public const string STATUS_17 = "ROUGHING AT GROSS FLOW";
        // Testing(auto mode)
        public const string STATUS_18 = "TESTING AT GROSS FLOW(AUTO)";
        // Testing(auto mode)
        public const string STATUS_19 = "TESTING AT FINE FLOW(AUTO)";
        // Testing(auto mode)
        public const string STATUS_20 = "TESTING AT ULTRA FLOW(AUTO)";
        // Testing(gross fixed)
        public const string STATUS_21 = "TESTING AT GROSS FLOW";
        // Testing(fine fixed)
        public const string STATUS_22 = "TESTING AT FINE FLOW";
        // Testing(ultra fixed)
        public const string STATUS_23 = "TESTING AT ULTRA FLOW";
        // Testing(sniffer-A)
        public const string STATUS_24 = "TESTING AT SNIFFER/A";
        // Testing(sniffer-B)
        public const string STATUS_25 = "TESTING AT SNIFFER/B";
        // Over Range
        public const string STATUS_26 = "OVER RANGE";
        // CleanUp
        public const string STATUS_27 = "CLEAN UP PROCESSING";
        // Push vent
        public const string STATUS_28 = "PUSH VENT";
        // Sensivity Checking
        public const string STATUS_29 = "SENSIVITY CHECKING";
        // Cal.Leak Roughing
        public const string STATUS_30 = "ROUGHING AT CAL.CHECK";
        // Cal.Leak Check
        public const string STATUS_31 = "CAL.LEAK VALUE CHECKING";
        // Setting
        public const string STATUS_32 = "SETTINGS";
        // Information
        public const string STATUS_33 = "INFORMATION";
        // Calibration checking
        public const string STATUS_34 = "SYSTEM CALIBRATION CHECKING";
        // Background checking
        public const string STATUS_35 = "SYSTEM BACKGROUND CHECKING";
        // Cal.check waiting
        public const string STATUS_36 = "CAL.LEAK VALUE CHECK WATING";
        // Wating test hold
        public const string STATUS_85 = "WATING TEST HOLD";
        // During roughing test hold
        public const string STATUS_86 = "DURING ROUGHING TEST HOLD";
        // During test hold
        public const string STATUS_87 = "DURING TEST HOLD";
        // Roughing at cycle test
        public const string STATUS_100 = "ROUGHING AT CYCLE TEST";
        // Roughing failed at cycle test
        public const string STATUS_101 = "ROUGHING FAILED AT CYCLE TEST";
        // Background monitoring
        public const string STATUS_102 = "BACKGROUND MONITORING";
        // Background NG
        public const string STATUS_103 = "BACKGROUND NG";
        // Testing
        public const string STATUS_104 = "TESTING";
        // Test failure
        public const string STATUS_105 = "TEST FAILURE";

        // Test Mode 
        public const string TEST_MODE_AUTO = "AUTO MODE";
        /// <summary>
        /// These mode labels differ from the STATUS_ texts that mention the same flows; for example
        /// "ULTRA FLOW FIXED" versus "START-UP AT ULTRA FLOW". A mode label cannot be compared
        /// directly with a status string.
        /// </summary>
        public const string TEST_MODE_ULTRA_FLOW = "ULTRA FLOW FIXED";
        public const string TEST_MODE_FINE_FLOW = "FINE FLOW FIXED";
        public const string TEST_MODE_GROSS_FLOW = "GROSS FLOW FIXED";
        /// <summary>
        /// The two sniffer labels include parentheses and no spaces inside them. An exact
        /// comparison must reproduce "SNIFFER(FLOW RATE)" and "SNIFFER(CONCENTRATION)" character
        /// for character.
        /// </summary>
        public const string TEST_MODE_SNIFFER_FLOW = "SNIFFER(FLOW RATE)";
        public const string TEST_MODE_SNIFFER_CONCENT = "SNIFFER(CONCENTRATION)";

        /// <summary>
        /// These are popup titles named after the numbered popup codes. GetPopupStatus maps a "P"
        /// plus number code, such as "P1003", to the matching constant. POPUP_1035 and POPUP_1044
        /// carry identical text.
        /// </summary>
        public const string POPUP_1001 = "RECOMMENDED MAINTENANCE";
        public const string POPUP_1003 = "STOP MODE";
        public const string POPUP_1004 = "CONFIRM LEAK";
        /// <summary>
        /// POPUP_1031 and POPUP_1032 end with a space that is part of the string. A comparison
        /// against a trimmed copy of either title fails.
        /// </summary>
        public const string POPUP_1031 = "SNIFFER CAL SUCTION ";
        public const string POPUP_1032 = "SNIFFER DENSITY SUCTION ";
        public const string POPUP_1033 = "CAL CLOSE CONFIRM";
        public const string POPUP_1034 = "CAL OPEN CONFIRM";
        public const string POPUP_1035 = "RE-CALIBRATION REQUIRE";
        public const string POPUP_1036 = "SENSITIVITY CHECK FAILED";
        public const string POPUP_1037 = "SENSITIVITY CHECK OK";
        /// <summary>
        /// This has the same text as POPUP_1035. GetPopupStatus answers "P1044" with POPUP_1035,
        /// which is therefore the same string a caller would get from this constant.
        /// </summary>
        public const string POPUP_1044 = "RE-CALIBRATION REQUIRE";

        /// <summary>
        /// The integer mode indices run from 0 to 5. The three HE flow modes take 0 to 2,
        /// H2_FINE_FLOW takes 3, and sniffer A and B take 4 and 5. TestModeNo starts at -1, outside
        /// this range, so -1 can be told apart from any of these modes.
        /// </summary>
        public const int TEST_MODE_HE_ULTRA_FLOW = 0;
        public const int TEST_MODE_HE_FINE_FLOW = 1;
        public const int TEST_MODE_HE_GROSS_FLOW = 2;
        public const int TEST_MODE_H2_FINE_FLOW = 3;
        public const int TEST_MODE_HE_SNIFFER_FLOW_A = 4;
        public const int TEST_MODE_HE_SNIFFER_FLOW_B = 5;

        // 機種情報
        private string model = "";
        /// <summary>
        /// Model sets the pattern most properties below follow: a backing field with a starting
        /// value, a getter that returns it, and a setter that stores it. The setter then raises
        /// NotifyPropertyChanged even when the new value equals the old one. Nothing checks the
        /// value for null, length or format, so whatever the caller passes is what bindings
        /// display.
        /// </summary>
        public string Model
        {
            get
            {
                return model;
            }
            set
            {
                model = value;
                this.NotifyPropertyChanged("Model");
            }
        }

        // シリアルNo
        private string serialNo = "";
        /// <summary>
        /// SerialNo, like Model and FirmVersion, starts as "" rather than null. String operations
        /// and bindings work on it before any device value arrives.
        /// </summary>
        public string SerialNo
        {
            get
            {
                return serialNo;
            }
            set
            {
                serialNo = value;
                this.NotifyPropertyChanged("SerialNo");
            }
        }

        // ファーム情報
        private string firmVersion = "";
        public string FirmVersion
        {
            get
            {
                return firmVersion;
            }
            set
            {
                firmVersion = value;
                this.NotifyPropertyChanged("FirmVersion");
            }
        }

        // 通信ボーレート
        private int mCOMBaudRate = 2;
        /// <summary>
        /// COMBaudRate starts at 2 and the setter accepts any int, including negatives, without a
        /// range check. It is stored separately from RS232CBaudrate and RS485Baudrate further down,
        /// which start at -1. Setting one of these leaves the others unchanged.
        /// </summary>
        public int COMBaudRate
        {
            get
            {
                return mCOMBaudRate;
            }
            set
            {
                this.mCOMBaudRate = value;
                this.NotifyPropertyChanged("COMBaudRate");
            }
        }

        // Title
        private string graphTitle = "title";
        /// <summary>
        /// GraphTitle starts with the literal text "title", so a bound chart title shows that word
        /// until a caller assigns something else.
        /// </summary>
        public string GraphTitle
        {
            get
            {
                return graphTitle;
            }
            set
            {
                graphTitle = value;
                this.NotifyPropertyChanged("GraphTitle");
            }
        }
        // 件名
        private string mPropertyName = "";
        /// <summary>
        /// PropertyName, OperatorName and ProductName each hold a single chosen entry. They are
        /// kept apart from the PropertyNameList, OperatorNameList and ProductNameList collections
        /// below. Setting a name does not add it to its list, and the list does not restrict which
        /// names can be set.
        /// </summary>
        public string PropertyName
        {
            get
            {
                return mPropertyName;
            }
            set
            {
                mPropertyName = value;
                this.NotifyPropertyChanged("PropertyName");
            }
        }

        // 担当者
        private string mOperatorName = "";
        public string OperatorName
        {
            get
            {
                return mOperatorName;
            }
            set
            {
                mOperatorName = value;
                this.NotifyPropertyChanged("OperatorName");
            }
        }

        // 製品名
        private string mProductName = "";
        public string ProductName
        {
            get
            {
                return mProductName;
            }
            set
            {
                mProductName = value;
                this.NotifyPropertyChanged("ProductName");
            }
        }

        // 製品番号
        private string mProductNo = "0000";
        /// <summary>
        /// ProductNo is kept as a string starting at "0000", so leading zeros survive; an int would
        /// turn "0042" into 42. No numeric validation happens here.
        /// </summary>
        public string ProductNo
        {
            get
            {
                return mProductNo;
            }
            set
            {
                mProductNo = value;
                this.NotifyPropertyChanged("ProductNo");
            }
        }
      
        private DateTime mDate = DateTime.Now;
        // リーク値表示日付
        private string _Date = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        /// <summary>
        /// _Date is formatted once, when the instance is created, using "yyyy/MM/dd HH:mm:ss". HH
        /// is the 24-hour clock, so a quarter past two in the afternoon appears as 14:15. In a .NET
        /// custom format, "/" and ":" are replaced by the current culture's date and time
        /// separators, so the text can differ between machines. The value does not tick by itself;
        /// it changes only when the setter is called.
        /// </summary>
        public string Date
        {
            get
            {
                return _Date;
            }
            set
            {
                _Date = value;
                this.NotifyPropertyChanged("Date");
            }
        }

        // Setpoint1
        private string setpoint1 = "";
        /// <summary>
        /// The three setpoints are stored as free text. Nothing here parses them or checks that
        /// Setpoint1, Setpoint2 and Setpoint3 are in any order relative to each other.
        /// </summary>
        public string Setpoint1
        {
            get
            {
                return setpoint1;
            }
            set
            {
                setpoint1 = value;
                this.NotifyPropertyChanged("Setpoint1");
            }
        }
        // Setpoint2
        private string setpoint2 = "";
        public string Setpoint2
        {
            get
            {
                return setpoint2;
            }
            set
            {
                setpoint2 = value;
                this.NotifyPropertyChanged("Setpoint2");
            }
        }
        // Setpoint3
        private string setpoint3 = "";
        public string Setpoint3
        {
            get
            {
                return setpoint3;
            }
            set
            {
                setpoint3 = value;
                this.NotifyPropertyChanged("Setpoint3");
            }
        }

        // STAGE-1有効
        private bool mEnableST1 = true;
        /// <summary>
        /// EnableST1, EnableST2 and EnableST3 all start as true, so every stage is enabled until a
        /// caller clears one. Each flag is independent, and clearing one does not affect the other
        /// two.
        /// </summary>
        public bool EnableST1
        {
            get
            {
                return mEnableST1;
            }
            set
            {
                mEnableST1 = value;
                this.NotifyPropertyChanged("EnableST1");
            }
        }
        // STAGE-2有効
        private bool mEnableST2 = true;
        public bool EnableST2
        {
            get
            {
                return mEnableST2;
            }
            set
            {
                mEnableST2 = value;
                this.NotifyPropertyChanged("EnableST2");
            }
        }
        // STAGE-3有効
        private bool mEnableST3 = true;
        public bool EnableST3
        {
            get
            {
                return mEnableST3;
            }
            set
            {
                mEnableST3 = value;
                this.NotifyPropertyChanged("EnableST3");
            }
        }

        // マーカー名称1
        private string mMarkerName1 = "Marker1";
        /// <summary>
        /// A marker is one digit shared across many members: name, colour, show flag, add flag,
        /// time stamp, leak rate, pressure, time, two temperatures and a comment. Code that records
        /// or clears a marker has to use the same digit for every member. Otherwise the values of
        /// two markers end up mixed in one log row.
        /// </summary>
        public string MarkerName1
        {
            get
            {
                return mMarkerName1;
            }
            set
            {
                mMarkerName1 = value;
                this.NotifyPropertyChanged("MarkerName1");
            }
        }
        // マーカー色1
        private SolidColorBrush mMarkerColor1 = new SolidColorBrush(Colors.PaleTurquoise);
        /// <summary>
        /// Each instance builds its own brush. A non-frozen SolidColorBrush is a WPF
        /// DispatcherObject tied to the thread that created it. If the view model is created on a
        /// worker thread, the UI thread cannot use this brush and WPF throws an
        /// InvalidOperationException when it tries.
        /// </summary>
        public SolidColorBrush MarkerColor1
        {
            get
            {
                return mMarkerColor1;
            }
            set
            {
                mMarkerColor1 = value;
                this.NotifyPropertyChanged("MarkerColor1");
            }
        }
        // マーカー名称2
        private string mMarkerName2 = "Marker2";
        public string MarkerName2
        {
            get
            {
                return mMarkerName2;
            }
            set
            {
                mMarkerName2 = value;
                this.NotifyPropertyChanged("MarkerName2");
            }
        }
        // マーカー色2
        private SolidColorBrush mMarkerColor2 = new SolidColorBrush(Colors.Khaki);
        /// <summary>
        /// The four default marker colours are PaleTurquoise, Khaki, LightGreen and Plum, one per
        /// slot. They differ so that markers can be told apart on the chart.
        /// </summary>
        public SolidColorBrush MarkerColor2
        {
            get
            {
                return mMarkerColor2;
            }
            set
            {
                mMarkerColor2 = value;
                this.NotifyPropertyChanged("MarkerColor2");
            }
        }
        // マーカー名称3
        private string mMarkerName3 = "Marker3";
        public string MarkerName3
        {
            get
            {
                return mMarkerName3;
            }
            set
            {
                mMarkerName3 = value;
                this.NotifyPropertyChanged("MarkerName3");
            }
        }
        // マーカー色3
        private SolidColorBrush mMarkerColor3 = new SolidColorBrush(Colors.LightGreen);
        public SolidColorBrush MarkerColor3
        {
            get
            {
                return mMarkerColor3;
            }
            set
            {
                mMarkerColor3 = value;
                this.NotifyPropertyChanged("MarkerColor3");
            }
        }
        // マーカー名称4
        private string mMarkerName4 = "Marker4";
        public string MarkerName4
        {
            get
            {
                return mMarkerName4;
            }
            set
            {
                mMarkerName4 = value;
                this.NotifyPropertyChanged("MarkerName4");
            }
        }
        // マーカー色4
        private SolidColorBrush mMarkerColor4 = new SolidColorBrush(Colors.Plum);
        public SolidColorBrush MarkerColor4
        {
            get
            {
                return mMarkerColor4;
            }
            set
            {
                mMarkerColor4 = value;
                this.NotifyPropertyChanged("MarkerColor4");
            }
        }
        // マーカー表示・非表示1
        private bool mMarkerShow1 = true;
        /// <summary>
        /// MarkerShow1 to MarkerShow4 start as true, so all four markers are visible from the
        /// start.
        /// </summary>
        public bool MarkerShow1
        {
            get
            {
                return mMarkerShow1;
            }
            set
            {
                mMarkerShow1 = value;
                this.NotifyPropertyChanged("MarkerShow1");
            }
        }
        // マーカー表示・非表示2
        private bool mMarkerShow2 = true;
        public bool MarkerShow2
        {
            get
            {
                return mMarkerShow2;
            }
            set
            {
                mMarkerShow2 = value;
                this.NotifyPropertyChanged("MarkerShow2");
            }
        }
        // マーカー表示・非表示3
        private bool mMarkerShow3 = true;
        public bool MarkerShow3
        {
            get
            {
                return mMarkerShow3;
            }
            set
            {
                mMarkerShow3 = value;
                this.NotifyPropertyChanged("MarkerShow3");
            }
        }
        // マーカー表示・非表示4
        private bool mMarkerShow4 = true;
        public bool MarkerShow4
        {
            get
            {
                return mMarkerShow4;
            }
            set
            {
                mMarkerShow4 = value;
                this.NotifyPropertyChanged("MarkerShow4");
            }
        }
        // マーカー付与フラグ1
        private bool mMarkerAddFlag1;
        /// <summary>
        /// The add flags start as false, the default for bool. The setter notifies on every write,
        /// including writing false over false. A handler listening for "MarkerAddFlag1" runs again
        /// each time the flag is assigned, not only when it flips.
        /// </summary>
        public bool MarkerAddFlag1
        {
            get
            {
                return mMarkerAddFlag1;
            }
            set
            {
                mMarkerAddFlag1 = value;
                this.NotifyPropertyChanged("MarkerAddFlag1");
            }
        }
        // マーカー付与フラグ2
        private bool mMarkerAddFlag2;
        public bool MarkerAddFlag2
        {
            get
            {
                return mMarkerAddFlag2;
            }
            set
            {
                mMarkerAddFlag2 = value;
                this.NotifyPropertyChanged("MarkerAddFlag2");
            }
        }
        // マーカー付与フラグ3
        private bool mMarkerAddFlag3;
        public bool MarkerAddFlag3
        {
            get
            {
                return mMarkerAddFlag3;
            }
            set
            {
                mMarkerAddFlag3 = value;
                this.NotifyPropertyChanged("MarkerAddFlag3");
            }
        }
        // マーカー付与フラグ
        private bool mMarkerAddFlag4;
        public bool MarkerAddFlag4
        {
            get
            {
                return mMarkerAddFlag4;
            }
            set
            {
                mMarkerAddFlag4 = value;
                this.NotifyPropertyChanged("MarkerAddFlag4");
            }
        }
        // マーカー付与時刻1
        public DateTime MarkerDateTime1;
        // マーカー付与時刻2
        public DateTime MarkerDateTime2;
        // マーカー付与時刻3
        public DateTime MarkerDateTime3;
        // マーカー付与時刻4
        public DateTime MarkerDateTime4;

        // マーカーリーク値1
        private string mMarkerLRate1 = "";
        /// <summary>
        /// Marker leak rates are stored as display strings, starting at "". A caller that needs a
        /// number must parse them and must handle the empty case first, because double.Parse("")
        /// throws FormatException. The MarkerDateTime fields just above are plain fields. They hold
        /// DateTime.MinValue until assigned, and writing them raises no notification.
        /// </summary>
        public string MarkerLRate1
        {
            get
            {
                return mMarkerLRate1;
            }
            set
            {
                mMarkerLRate1 = value;
                this.NotifyPropertyChanged("MarkerLRate1");
            }
        }

        // マーカーリーク値2
        private string mMarkerLRate2 = "";
        public string MarkerLRate2
        {
            get
            {
                return mMarkerLRate2;
            }
            set
            {
                mMarkerLRate2 = value;
                this.NotifyPropertyChanged("MarkerLRate2");
            }
        }

        // マーカーリーク値3
        private string mMarkerLRate3 = "";
        public string MarkerLRate3
        {
            get
            {
                return mMarkerLRate3;
            }
            set
            {
                mMarkerLRate3 = value;
                this.NotifyPropertyChanged("MarkerLRate3");
            }
        }

        // マーカーリーク値4
        private string mMarkerLRate4 = "";
        public string MarkerLRate4
        {
            get
            {
                return mMarkerLRate4;
            }
            set
            {
                mMarkerLRate4 = value;
                this.NotifyPropertyChanged("MarkerLRate4");
            }
        }

        // マーカー測定圧力1
        private string mMarkerTP1 = "";
        /// <summary>
        /// MarkerTP1 to MarkerTP4 hold the marker pressures as text. Nothing converts or checks
        /// them against the pressure unit; whatever text is assigned is shown.
        /// </summary>
        public string MarkerTP1
        {
            get
            {
                return mMarkerTP1;
            }
            set
            {
                mMarkerTP1 = value;
                this.NotifyPropertyChanged("MarkerTP1");
            }
        }

        // マーカー測定圧力2
        private string mMarkerTP2 = "";
        public string MarkerTP2
        {
            get
            {
                return mMarkerTP2;
            }
            set
            {
                mMarkerTP2 = value;
                this.NotifyPropertyChanged("MarkerTP2");
            }
        }

        // マーカー測定圧力3
        private string mMarkerTP3 = "";
        public string MarkerTP3
        {
            get
            {
                return mMarkerTP3;
            }
            set
            {
                mMarkerTP3 = value;
                this.NotifyPropertyChanged("MarkerTP3");
            }
        }

        // マーカー測定圧力4
        private string mMarkerTP4 = "";
        public string MarkerTP4
        {
            get
            {
                return mMarkerTP4;
            }
            set
            {
                mMarkerTP4 = value;
                this.NotifyPropertyChanged("MarkerTP4");
            }
        }

        // マーカー測定時間(TMP)1
        private string mMarkerTime1 = "";
        /// <summary>
        /// MarkerTime1 to MarkerTime4 are text as well. This class does not derive them from the
        /// matching MarkerDateTime field, so the two can disagree unless the caller sets both.
        /// </summary>
        public string MarkerTime1
        {
            get
            {
                return mMarkerTime1;
            }
            set
            {
                mMarkerTime1 = value;
                this.NotifyPropertyChanged("MarkerTime1");
            }
        }

        // マーカー測定時間(TMP)2
        private string mMarkerTime2 = "";
        public string MarkerTime2
        {
            get
            {
                return mMarkerTime2;
            }
            set
            {
                mMarkerTime2 = value;
                this.NotifyPropertyChanged("MarkerTime2");
            }
        }
        // マーカー測定時間(TMP)3
        private string mMarkerTime3 = "";
        public string MarkerTime3
        {
            get
            {
                return mMarkerTime3;
            }
            set
            {
                mMarkerTime3 = value;
                this.NotifyPropertyChanged("MarkerTime3");
            }
        }
        // マーカー測定時間(TMP)4
        private string mMarkerTime4 = "";
        /// <summary>
        /// The TMP temperature, inside temperature and comment slots declared after this property
        /// are plain public string fields, not properties. Assigning them raises no
        /// PropertyChanged, so a view bound to them does not refresh until something else makes it
        /// read them again.
        /// </summary>
        public string MarkerTime4
        {
            get
            {
                return mMarkerTime4;
            }
            set
            {
                mMarkerTime4 = value;
                this.NotifyPropertyChanged("MarkerTime4");
            }
        }
        // マーカーTMP温度1
        public string MarkerTMPTEMP1 = "";
        // マーカーTMP温度2
        public string MarkerTMPTEMP2 = "";
        // マーカーTMP温度3
        public string MarkerTMPTEMP3 = "";
        // マーカーTMP温度4
        public string MarkerTMPTEMP4 = "";
        // マーカー内部温度1
        public string MarkerTEMP1 = "";
        // マーカー内部温度2
        public string MarkerTEMP2 = "";
        // マーカー内部温度3
        public string MarkerTEMP3 = "";
        // マーカー内部温度4
        public string MarkerTEMP4 = "";
        // マーカーコメント1
        public string MarkerComment1 = "";
        // マーカーコメント2
        public string MarkerComment2 = "";
        // マーカーコメント3
        public string MarkerComment3 = "";
        // マーカーコメント4
        public string MarkerComment4 = "";

        // 画面ステータス
        private string status = STATUS_00;
        /// <summary>
        /// Status starts at the READY constant STATUS_00. The setter accepts any string, not only
        /// the STATUS_ constants, so a status check by comparison only works if every writer uses
        /// those constants.
        /// </summary>
        public string Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
                this.NotifyPropertyChanged("Status");
            }
        }

        // 画面ステータス　色設定
        private SolidColorBrush mStatusColor = new SolidColorBrush(Colors.Lavender);
        /// <summary>
        /// The status colour starts as a Lavender brush and is replaced as a whole object through
        /// the setter. It carries the same thread-affinity rule as the marker brushes.
        /// </summary>
        public SolidColorBrush StatusColor
        {
            get
            {
                return mStatusColor;
            }
            set
            {
                mStatusColor = value;
                this.NotifyPropertyChanged("StatusColor");
            }
        }

        // テスト結果
        private int testResult = 10;
        /// <summary>
        /// TestResult starts at 10. IntCalLeakFlag, ExtCalLeakVacFlag, ExtCalLeakSnifFlag and
        /// StandardGasFlag also start at 10. The setter stores any int unchanged.
        /// </summary>
        public int TestResult
        {
            get { return testResult; }
            set
            {
                testResult = value;
                this.NotifyPropertyChanged("TestResult");
            }
        }

        // テストモード
        private string testMode = "NONE";
        /// <summary>
        /// TestMode starts as "NONE", which is not one of the TEST_MODE_ labels. Code comparing it
        /// with those constants must allow for this starting value.
        /// </summary>
        public string TestMode
        {
            get
            {
                return testMode;
            }
            set
            {
                testMode = value;
                this.NotifyPropertyChanged("TestMode");
            }
        }

        /// <summary>
        /// The initializer reads DefaultFontSize1, which is declared near the end of the class.
        /// Static readonly fields are initialized before the first instance is built, so this field
        /// starts at 13 despite the textual order. Unlike most setters here, this one compares
        /// first and notifies only when the value actually changes.
        /// </summary>
        private int mFontSize1 = DefaultFontSize1;
        public int FontSize1
        {
            get
            {
                return mFontSize1;
            }
            set
            {
                if (this.mFontSize1 != value)
                {
                    this.mFontSize1 = value;
                    this.NotifyPropertyChanged("FontSize1");
                }
            }
        }

        /// <summary>
        /// FontSize2 starts at 30, and FontSize3 and FontSize4 below start at 150 and 20, all taken
        /// from the matching static defaults. Their setters share the change-only notification used
        /// by FontSize1.
        /// </summary>
        private int mFontSize2 = DefaultFontSize2;
        public int FontSize2
        {
            get
            {
                return mFontSize2;
            }
            set
            {
                if (this.mFontSize2 != value)
                {
                    this.mFontSize2 = value;
                    this.NotifyPropertyChanged("FontSize2");
                }
            }
        }
        private int mFontSize3 = DefaultFontSize3;
        public int FontSize3
        {
            get
            {
                return mFontSize3;
            }
            set
            {
                if (this.mFontSize3 != value)
                {
                    this.mFontSize3 = value;
                    this.NotifyPropertyChanged("FontSize3");
                }
            }
        }
        private int mFontSize4 = DefaultFontSize4;
        public int FontSize4
        {
            get
            {
                return mFontSize4;
            }
            set
            {
                if (this.mFontSize4 != value)
                {
                    this.mFontSize4 = value;
                    this.NotifyPropertyChanged("FontSize4");
                }
            }
        }
        // ログ出力パス
        private string mLogFolderPath = @"./";
        /// <summary>
        /// The log folder starts as the relative path "./". If it is passed to .NET file APIs, they
        /// resolve it against the process's current directory, which need not be the folder holding
        /// the executable.
        /// </summary>
        public string LogFolderPath
        {
            get
            {
                return mLogFolderPath;
            }
            set
            {
                mLogFolderPath = value;
                this.NotifyPropertyChanged("LogFolderPath");
            }
        }
        // ログファイル名
        private string mLogFileName = "";
        /// <summary>
        /// LogFileName and OutputFileName start as "". Their formats are chosen by the
        /// IsLogFileCustom and IsOutputFileCustom flags near the top of the class, which are
        /// auto-properties and raise no notification.
        /// </summary>
        public string LogFileName
        {
            get
            {
                return mLogFileName;
            }
            set
            {
                mLogFileName = value;
                this.NotifyPropertyChanged("LogFileName");
            }
        }

        // 判定結果ファイル名
        private string mOutputFileName = "";
        public string OutputFileName
        {
            get
            {
                return mOutputFileName;
            }
            set
            {
                mOutputFileName = value;
                this.NotifyPropertyChanged("OutputFileName");
            }
        }

        // 自動ログ保存
        private bool mIsSaveLog = true;
        /// <summary>
        /// IsSaveLog starts as true, so saving is on by default until a caller clears the flag.
        /// </summary>
        public bool IsSaveLog
        {
            get
            {
                return mIsSaveLog;
            }
            set
            {
                mIsSaveLog = value;
                this.NotifyPropertyChanged("IsSaveLog");
            }
        }

        // テストモード設定 Index
        private int mTestModeNo = -1;
        /// <summary>
        /// TestModeNo starts at -1, one below the smallest TEST_MODE_HE_ index 0. A consumer that
        /// indexes a list with it has to check for -1 first, or the lookup fails.
        /// </summary>
        public int TestModeNo
        {
            get
            {
                return mTestModeNo;
            }
            set
            {
                mTestModeNo = value;
                this.NotifyPropertyChanged("TestModeNo");
            }
        }

        // リークレートの単位設定
        private string mLeakRateUnit = "";
        /// <summary>
        /// LeakRateUnit starts as "", which is also what GetLeakRateUnit returns for an unknown
        /// code. An empty value therefore cannot show whether the unit was never set or was set
        /// from an unrecognised code. Passing "" to GetLeakRateUnitNo gives "-1".
        /// </summary>
        public string LeakRateUnit
        {
            get
            {
                return mLeakRateUnit;
            }
            set
            {
                mLeakRateUnit = value;
                this.NotifyPropertyChanged("LeakRateUnit");
            }
        }

        // 圧力の単位設定
        private string mPressureUnit = "";
        /// <summary>
        /// PressureUnit starts as "". GetPressureUnitNo returns -1 for that value, the same result
        /// as for any unrecognised label.
        /// </summary>
        public string PressureUnit
        {
            get
            {
                return mPressureUnit;
            }
            set
            {
                mPressureUnit = value;
                this.NotifyPropertyChanged("PressureUnit");
            }
        }

        // リークテストパラメータロック
        private bool mOperationUnlock = true;

        // RecipeNo
        private int mRecipeNo;
        /// <summary>
        /// RecipeNo starts at 0, the default for int. The setter accepts any int without a bounds
        /// check.
        /// </summary>
        public int RecipeNo
        {
            get
            {
                return mRecipeNo;
            }
            set
            {
                mRecipeNo = value;
                this.NotifyPropertyChanged("RecipeNo");
            }
        }

        /// <summary>
        /// OperationUnlock starts as true, while OperationLock and OperationLockAll start as false.
        /// The three setters are independent and none of them updates another. Keeping Lock and
        /// Unlock opposite is left to whoever sets them.
        /// </summary>
        public bool OperationUnlock
        {
            get
            {
                return mOperationUnlock;
            }
            set
            {
                this.mOperationUnlock = value;
                this.NotifyPropertyChanged("OperationUnlock");
            }
        }

        // リークテストパラメータロック
        private bool mOperationLock;
        public bool OperationLock
        {
            get
            {
                return mOperationLock;
            }
            set
            {
                this.mOperationLock = value;
                this.NotifyPropertyChanged("OperationLock");
            }
        }

        // 全テストパラメータロック
        private bool mOperationLockAll;
        public bool OperationLockAll
        {
            get
            {
                return mOperationLockAll;
            }
            set
            {
                this.mOperationLockAll = value;
                this.NotifyPropertyChanged("OperationLockAll");
            }
        }

        // テストモーゲ (!He/!H2)
        private bool mIsGasHe;
        /// <summary>
        /// IsGasHe and IsGasH2 both start as false and are set separately. No setter clears the
        /// other flag, so both can be true or both false at the same time.
        /// </summary>
        public bool IsGasHe
        {
            get
            {
                return mIsGasHe;
            }
            set
            {
                mIsGasHe = value;
                this.NotifyPropertyChanged("IsGasHe");
            }
        }

        // テストモーゲ (!He/!H2)
        private bool mIsGasH2;
        public bool IsGasH2
        {
            get
            {
                return mIsGasH2;
            }
            set
            {
                mIsGasH2 = value;
                this.NotifyPropertyChanged("IsGasH2");
            }
        }

        // RS232C All File
        private bool mIsRS232C = false;
        /// <summary>
        /// IsRS232C and IsRS485 start as false, and their baud rates start at -1. RS485Address also
        /// starts at -1. The -1 is outside any index a list could have, so it marks a value not yet
        /// loaded.
        /// </summary>
        public bool IsRS232C
        {
            get
            {
                return mIsRS232C;
            }
            set
            {
                mIsRS232C = value;
                this.NotifyPropertyChanged("IsRS232C");
            }
        }

        // RS232C Baudrate
        private int mRS232CBaudrate = -1;
        public int RS232CBaudrate
        {
            get
            {
                return mRS232CBaudrate;
            }
            set
            {
                mRS232CBaudrate = value;
                this.NotifyPropertyChanged("RS232CBaudrate");
            }
        }

        // RS485 Baudrate
        private bool mIsRS485 = false;
        public bool IsRS485
        {
            get
            {
                return mIsRS485;
            }
            set
            {
                mIsRS485 = value;
                this.NotifyPropertyChanged("IsRS485");
            }
        }

        // RS485 Baudrate
        private int mRS485Baudrate = -1;
        public int RS485Baudrate
        {
            get
            {
                return mRS485Baudrate;
            }
            set
            {
                mRS485Baudrate = value;
                this.NotifyPropertyChanged("RS485Baudrate");
            }
        }

        // RS485 Checksum
        private bool mIsRS485Checksum = false;
        /// <summary>
        /// The RS485 checksum flag is a separate bool starting as false. It does not depend on
        /// IsRS485 being set.
        /// </summary>
        public bool IsRS485Checksum
        {
            get
            {
                return mIsRS485Checksum;
            }
            set
            {
                mIsRS485Checksum = value;
                this.NotifyPropertyChanged("IsRS485Checksum");
            }
        }

        // RS485
        private int mRS485Address = -1;
        public int RS485Address
        {
            get
            {
                return mRS485Address;
            }
            set
            {
                mRS485Address = value;
                this.NotifyPropertyChanged("RS485Address");
            }
        }

        // スタートアップ情報　
        private string mStartUpDate;
        /// <summary>
        /// The start-up fields have no initializer, so they start as null rather than "". A binding
        /// shows them blank, but calling a string method on one before it is assigned throws a
        /// NullReferenceException.
        /// </summary>
        public string StartUpDate
        {
            get
            {
                return mStartUpDate;
            }
            set
            {
                mStartUpDate = value;
                this.NotifyPropertyChanged("StartUpDate");
            }
        }
        private string mStartUpTemperatureStatus;
        public string StartUpTemperatureStatus
        {
            get
            {
                return mStartUpTemperatureStatus;
            }
            set
            {
                mStartUpTemperatureStatus = value;
                this.NotifyPropertyChanged("StartUpTemperatureStatus");
            }
        }
        /// <summary>
        /// Each start-up check has a status string and a separate Text string. Setting the status
        /// does not fill in its text, so the caller must set both or the screen shows a stale or
        /// empty description.
        /// </summary>
        private string mStartUpTemperatureStatusText;
        public string StartUpTemperatureStatusText
        {
            get
            {
                return mStartUpTemperatureStatusText;
            }
            set
            {
                mStartUpTemperatureStatusText = value;
                this.NotifyPropertyChanged("StartUpTemperatureStatusText");
            }
        }
        private string mStartUpSUTemperature;
        public string StartUpSUTemperature
        {
            get
            {
                return mStartUpSUTemperature;
            }
            set
            {
                mStartUpSUTemperature = value;
                this.NotifyPropertyChanged("StartUpSUTemperature");
            }
        }
        private string mStartUpCTemperature;
        public string StartUpCTemperature
        {
            get
            {
                return mStartUpCTemperature;
            }
            set
            {
                mStartUpCTemperature = value;
                this.NotifyPropertyChanged("StartUpCTemperature");
            }
        }
        private string mStartUpPumpingDownStatus;
        public string StartUpPumpingDownStatus
        {
            get
            {
                return mStartUpPumpingDownStatus;
            }
            set
            {
                mStartUpPumpingDownStatus = value;
                this.NotifyPropertyChanged("StartUpPumpingDownStatus");
            }
        }
        private string mStartUpPumpingDownStatusText;
        public string StartUpPumpingDownStatusText
        {
            get
            {
                return mStartUpPumpingDownStatusText;
            }
            set
            {
                mStartUpPumpingDownStatusText = value;
                this.NotifyPropertyChanged("StartUpPumpingDownStatusText");
            }
        }
        private string mStartUpPDTime;
        public string StartUpPDTime
        {
            get
            {
                return mStartUpPDTime;
            }
            set
            {
                mStartUpPDTime = value;
                this.NotifyPropertyChanged("StartUpPDTime");
            }
        }
        private string mStartUpTMPStatus;
        public string StartUpTMPStatus
        {
            get
            {
                return mStartUpTMPStatus;
            }
            set
            {
                mStartUpTMPStatus = value;
                this.NotifyPropertyChanged("StartUpTMPStatus");
            }
        }
        private string mStartUpTMPStatusText;
        public string StartUpTMPStatusText
        {
            get
            {
                return mStartUpTMPStatusText;
            }
            set
            {
                mStartUpTMPStatusText = value;
                this.NotifyPropertyChanged("StartUpTMPStatusText");
            }
        }
        private string mStartUpTSUTime;
        public string StartUpTSUTime
        {
            get
            {
                return mStartUpTSUTime;
            }
            set
            {
                mStartUpTSUTime = value;
                this.NotifyPropertyChanged("StartUpTSUTime");
            }
        }
        private string mStartUpTSUTemperature;
        public string StartUpTSUTemperature
        {
            get
            {
                return mStartUpTSUTemperature;
            }
            set
            {
                mStartUpTSUTemperature = value;
                this.NotifyPropertyChanged("StartUpTSUTemperature");
            }
        }
        private string mStartUpIonVoltageStatus;
        public string StartUpIonVoltageStatus
        {
            get
            {
                return mStartUpIonVoltageStatus;
            }
            set
            {
                mStartUpIonVoltageStatus = value;
                this.NotifyPropertyChanged("StartUpIonVoltageStatus");
            }
        }
        private string mStartUpIonVoltageStatusText;
        public string StartUpIonVoltageStatusText
        {
            get
            {
                return mStartUpIonVoltageStatusText;
            }
            set
            {
                mStartUpIonVoltageStatusText = value;
                this.NotifyPropertyChanged("StartUpIonVoltageStatusText");
            }
        }
        private string mStartUpIVoltage;
        public string StartUpIVoltage
        {
            get
            {
                return mStartUpIVoltage;
            }
            set
            {
                mStartUpIVoltage = value;
                this.NotifyPropertyChanged("StartUpIVoltage");
            }
        }

        // センシチビティチェック結果
        private string mSensitivityUltraFlowStatus;
        /// <summary>
        /// The sensitivity results come in four groups: ultra flow, fine flow, gross flow and
        /// sniffer. Each group has a status, status text, value, exponent and date, and all of them
        /// start as null. Nothing here links one group to another.
        /// </summary>
        public string SensitivityUltraFlowStatus
        {
            get
            {
                return mSensitivityUltraFlowStatus;
            }
            set
            {
                mSensitivityUltraFlowStatus = value;
                this.NotifyPropertyChanged("SensitivityUltraFlowStatus");
            }
        }
        private string mSensitivityUltraFlowStatusText;
        public string SensitivityUltraFlowStatusText
        {
            get
            {
                return mSensitivityUltraFlowStatusText;
            }
            set
            {
                mSensitivityUltraFlowStatusText = value;
                this.NotifyPropertyChanged("SensitivityUltraFlowStatusText");
            }
        }
        /// <summary>
        /// The value and the exponent are kept as separate strings, and this class never joins
        /// them. Rebuilding a number means parsing both.
        /// </summary>
        private string mSensitivityUFValue;
        public string SensitivityUFValue
        {
            get
            {
                return mSensitivityUFValue;
            }
            set
            {
                mSensitivityUFValue = value;
                this.NotifyPropertyChanged("SensitivityUFValue");
            }
        }
        private string mSensitivityUFExp;
        public string SensitivityUFExp
        {
            get
            {
                return mSensitivityUFExp;
            }
            set
            {
                mSensitivityUFExp = value;
                this.NotifyPropertyChanged("SensitivityUFExp");
            }
        }
        private string mSensitivityUFDate;
        public string SensitivityUFDate
        {
            get
            {
                return mSensitivityUFDate;
            }
            set
            {
                mSensitivityUFDate = value;
                this.NotifyPropertyChanged("SensitivityUFDate");
            }
        }
        private string mSensitivityFineFlowStatus;
        public string SensitivityFineFlowStatus
        {
            get
            {
                return mSensitivityFineFlowStatus;
            }
            set
            {
                mSensitivityFineFlowStatus = value;
                this.NotifyPropertyChanged("SensitivityFineFlowStatus");
            }
        }
        private string mSensitivityFineFlowStatusText;
        public string SensitivityFineFlowStatusText
        {
            get
            {
                return mSensitivityFineFlowStatusText;
            }
            set
            {
                mSensitivityFineFlowStatusText = value;
                this.NotifyPropertyChanged("SensitivityFineFlowStatusText");
            }
        }
        private string mSensitivityFFValue;
        public string SensitivityFFValue
        {
            get
            {
                return mSensitivityFFValue;
            }
            set
            {
                mSensitivityFFValue = value;
                this.NotifyPropertyChanged("SensitivityFFValue");
            }
        }
        private string mSensitivityFFExp;
        public string SensitivityFFExp
        {
            get
            {
                return mSensitivityFFExp;
            }
            set
            {
                mSensitivityFFExp = value;
                this.NotifyPropertyChanged("SensitivityFFExp");
            }
        }
        private string mSensitivityFFDate;
        public string SensitivityFFDate
        {
            get
            {
                return mSensitivityFFDate;
            }
            set
            {
                mSensitivityFFDate = value;
                this.NotifyPropertyChanged("SensitivityFFDate");
            }
        }
        private string mSensitivityGrossFlowStatus;
        public string SensitivityGrossFlowStatus
        {
            get
            {
                return mSensitivityGrossFlowStatus;
            }
            set
            {
                mSensitivityGrossFlowStatus = value;
                this.NotifyPropertyChanged("SensitivityGrossFlowStatus");
            }
        }
        private string mSensitivityGrossFlowStatusText;
        public string SensitivityGrossFlowStatusText
        {
            get
            {
                return mSensitivityGrossFlowStatusText;
            }
            set
            {
                mSensitivityGrossFlowStatusText = value;
                this.NotifyPropertyChanged("SensitivityGrossFlowStatusText");
            }
        }
        private string mSensitivityGFValue;
        public string SensitivityGFValue
        {
            get
            {
                return mSensitivityGFValue;
            }
            set
            {
                mSensitivityGFValue = value;
                this.NotifyPropertyChanged("SensitivityGFValue");
            }
        }
        private string mSensitivityGFExp;
        public string SensitivityGFExp
        {
            get
            {
                return mSensitivityGFExp;
            }
            set
            {
                mSensitivityGFExp = value;
                this.NotifyPropertyChanged("SensitivityGFExp");
            }
        }
        private string mSensitivityGFDate;
        public string SensitivityGFDate
        {
            get
            {
                return mSensitivityGFDate;
            }
            set
            {
                mSensitivityGFDate = value;
                this.NotifyPropertyChanged("SensitivityGFDate");
            }
        }
        private string mSensitivitySnifferStatus;
        public string SensitivitySnifferStatus
        {
            get
            {
                return mSensitivitySnifferStatus;
            }
            set
            {
                mSensitivitySnifferStatus = value;
                this.NotifyPropertyChanged("SensitivitySnifferStatus");
            }
        }
        private string mSensitivitySnifferStatusText;
        public string SensitivitySnifferStatusText
        {
            get
            {
                return mSensitivitySnifferStatusText;
            }
            set
            {
                mSensitivitySnifferStatusText = value;
                this.NotifyPropertyChanged("SensitivitySnifferStatusText");
            }
        }
        private string mSensitivitySFRValue;
        public string SensitivitySFRValue
        {
            get
            {
                return mSensitivitySFRValue;
            }
            set
            {
                mSensitivitySFRValue = value;
                this.NotifyPropertyChanged("SensitivitySFRValue");
            }
        }
        private string mSensitivitySFRExp;
        public string SensitivitySFRExp
        {
            get
            {
                return mSensitivitySFRExp;
            }
            set
            {
                mSensitivitySFRExp = value;
                this.NotifyPropertyChanged("SensitivitySFRExp");
            }
        }
        private string mSensitivitySFRDate;
        public string SensitivitySFRDate
        {
            get
            {
                return mSensitivitySFRDate;
            }
            set
            {
                mSensitivitySFRDate = value;
                this.NotifyPropertyChanged("SensitivitySFRDate");
            }
        }

        // サイクルテスト設定
        private bool mIsCycleTest;
        /// <summary>
        /// The cycle-test settings are independent flags and strings. Setting IsCycleTest does not
        /// change any of the CT fields below.
        /// </summary>
        public bool IsCycleTest
        {
            get
            {
                return mIsCycleTest;
            }
            set
            {
                mIsCycleTest = value;
                this.NotifyPropertyChanged("IsCycleTest");
            }
        }
        /// <summary>
        /// The flag pairs below, such as IsCTRTConstantPress and IsCTRTTime or IsCTBGTBelowSP2 and
        /// IsCTBGTTime, are separate bools. No setter clears its partner, so the caller must keep
        /// only one of a pair set.
        /// </summary>
        private bool mIsCTRTConstantPress;
        public bool IsCTRTConstantPress
        {
            get
            {
                return mIsCTRTConstantPress;
            }
            set
            {
                mIsCTRTConstantPress = value;
                this.NotifyPropertyChanged("IsCTRTConstantPress");
            }
        }
        private bool mIsCTRTTime;
        public bool IsCTRTTime
        {
            get
            {
                return mIsCTRTTime;
            }
            set
            {
                mIsCTRTTime = value;
                this.NotifyPropertyChanged("IsCTRTTime");
            }
        }
        /// <summary>
        /// CTRTTime, CTBGTime, CTTTTime and CTHeSprayTime are stored as text and start as "". A
        /// caller that needs a number must parse them and treat "" as unset.
        /// </summary>
        private string mCTRTTime = "";
        public string CTRTTime
        {
            get
            {
                return mCTRTTime;
            }
            set
            {
                mCTRTTime = value;
                this.NotifyPropertyChanged("CTRTTime");
            }
        }
        /// <summary>
        /// IsCTConnectPress is the only cycle-test flag that starts as true; the other cycle-test
        /// flags start as false.
        /// </summary>
        private bool mIsCTConnectPress = true;
        public bool IsCTConnectPress
        {
            get
            {
                return mIsCTConnectPress;
            }
            set
            {
                mIsCTConnectPress = value;
                this.NotifyPropertyChanged("IsCTConnectPress");
            }
        }
        private string mCTConnectPress = "";
        public string CTConnectPress
        {
            get
            {
                return mCTConnectPress;
            }
            set
            {
                mCTConnectPress = value;
                this.NotifyPropertyChanged("CTConnectPress");
            }
        }
        private bool mIsCTBGTBelowSP2;
        public bool IsCTBGTBelowSP2
        {
            get
            {
                return mIsCTBGTBelowSP2;
            }
            set
            {
                mIsCTBGTBelowSP2 = value;
                this.NotifyPropertyChanged("IsCTBGTBelowSP2");
            }
        }
        private bool mIsCTBGTTime;
        public bool IsCTBGTTime
        {
            get
            {
                return mIsCTBGTTime;
            }
            set
            {
                mIsCTBGTTime = value;
                this.NotifyPropertyChanged("IsCTBGTTime");
            }
        }
        private string mCTBGTime = "";
        public string CTBGTime
        {
            get
            {
                return mCTBGTime;
            }
            set
            {
                mCTBGTime = value;
                this.NotifyPropertyChanged("CTBGTime");
            }
        }
        private bool mIsCTBGTSkip;
        public bool IsCTBGTSkip
        {
            get
            {
                return mIsCTBGTSkip;
            }
            set
            {
                mIsCTBGTSkip = value;
                this.NotifyPropertyChanged("IsCTBGTSkip");
            }
        }
        private bool mIsCTTTBelowSP1;
        public bool IsCTTTBelowSP1
        {
            get
            {
                return mIsCTTTBelowSP1;
            }
            set
            {
                mIsCTTTBelowSP1 = value;
                this.NotifyPropertyChanged("IsCTTTBelowSP1");
            }
        }
        private bool mIsCTTTTime;
        public bool IsCTTTTime
        {
            get
            {
                return mIsCTTTTime;
            }
            set
            {
                mIsCTTTTime = value;
                this.NotifyPropertyChanged("IsCTTTTime");
            }
        }
        private string mCTTTTime = "";
        public string CTTTTime
        {
            get
            {
                return mCTTTTime;
            }
            set
            {
                mCTTTTime = value;
                this.NotifyPropertyChanged("CTTTTime");
            }
        }
        private bool mIsCTHeSprayTestTime;
        public bool IsCTHeSprayTestTime
        {
            get
            {
                return mIsCTHeSprayTestTime;
            }
            set
            {
                mIsCTHeSprayTestTime = value;
                this.NotifyPropertyChanged("IsCTHeSprayTestTime");
            }
        }
        private bool mIsCTHeSprayTime;
        public bool IsCTHeSprayTime
        {
            get
            {
                return mIsCTHeSprayTime;
            }
            set
            {
                mIsCTHeSprayTime = value;
                this.NotifyPropertyChanged("IsCTHeSprayTime");
            }
        }
        private string mCTHeSprayTime = "";
        public string CTHeSprayTime
        {
            get
            {
                return mCTHeSprayTime;
            }
            set
            {
                mCTHeSprayTime = value;
                this.NotifyPropertyChanged("CTHeSprayTime");
            }
        }
        /// <summary>
        /// The four auto-zero flags all start as false and are independent. Nothing here makes
        /// exactly one of them true, so the first screen load can show none selected.
        /// </summary>
        private bool mAutoZero1Shot;
        public bool AutoZero1Shot
        {
            get
            {
                return mAutoZero1Shot;
            }
            set
            {
                mAutoZero1Shot = value;
                this.NotifyPropertyChanged("AutoZero1Shot");
            }
        }
        private bool mAutoZeroAlternate;
        public bool AutoZeroAlternate
        {
            get
            {
                return mAutoZeroAlternate;
            }
            set
            {
                mAutoZeroAlternate = value;
                this.NotifyPropertyChanged("AutoZeroAlternate");
            }
        }
        private bool mAutoZeroInactive;
        public bool AutoZeroInactive
        {
            get
            {
                return mAutoZeroInactive;
            }
            set
            {
                mAutoZeroInactive = value;
                this.NotifyPropertyChanged("AutoZeroInactive");
            }
        }
        private bool mAutoZeroStandbyzero;
        public bool AutoZeroStandbyzero
        {
            get
            {
                return mAutoZeroStandbyzero;
            }
            set
            {
                mAutoZeroStandbyzero = value;
                this.NotifyPropertyChanged("AutoZeroStandbyzero");
            }
        }
        /// <summary>
        /// VentControlAuto, VentControlManual and VentControlOFF are three separate bools starting
        /// as false. As with the auto-zero flags, any exclusivity must be kept by the caller.
        /// </summary>
        private bool mVentControlAuto;
        public bool VentControlAuto
        {
            get
            {
                return mVentControlAuto;
            }
            set
            {
                mVentControlAuto = value;
                this.NotifyPropertyChanged("VentControlAuto");
            }
        }
        private bool mVentControlManual;
        public bool VentControlManual
        {
            get
            {
                return mVentControlManual;
            }
            set
            {
                mVentControlManual = value;
                this.NotifyPropertyChanged("VentControlManual");
            }
        }
        private bool mVentControlOFF;
        public bool VentControlOFF
        {
            get
            {
                return mVentControlOFF;
            }
            set
            {
                mVentControlOFF = value;
                this.NotifyPropertyChanged("VentControlOFF");
            }
        }


        /// <summary>
        /// The vent timer options, VentTimerNormallyOpen and VentTimerTimeSetting, are independent
        /// flags. VentTime holds the time as text starting at "".
        /// </summary>
        private bool mVentTimerNormallyOpen;
        public bool VentTimerNormallyOpen
        {
            get
            {
                return mVentTimerNormallyOpen;
            }
            set
            {
                mVentTimerNormallyOpen = value;
                this.NotifyPropertyChanged("VentTimerNormallyOpen");
            }
        }
        private bool mVentTimerTimeSetting;
        public bool VentTimerTimeSetting
        {
            get
            {
                return mVentTimerTimeSetting;
            }
            set
            {
                mVentTimerTimeSetting = value;
                this.NotifyPropertyChanged("VentTimerTimeSetting");
            }
        }
        private string mVentTime = "";
        public string VentTime
        {
            get
            {
                return mVentTime;
            }
            set
            {
                mVentTime = value;
                this.NotifyPropertyChanged("VentTime");
            }
        }
        /// <summary>
        /// The coefficient and its shift are both text starting at "". No parsing or range check
        /// happens in the setters.
        /// </summary>
        private string mLeakrateCoefficient = "";
        public string LeakrateCoefficient
        {
            get
            {
                return mLeakrateCoefficient;
            }
            set
            {
                mLeakrateCoefficient = value;
                this.NotifyPropertyChanged("LeakrateCoefficient");
            }
        }
        private string mLeakrateCoefficientShift = "";
        public string LeakrateCoefficientShift
        {
            get
            {
                return mLeakrateCoefficientShift;
            }
            set
            {
                mLeakrateCoefficientShift = value;
                this.NotifyPropertyChanged("LeakrateCoefficientShift");
            }
        }
        /// <summary>
        /// The three filter speeds, LeakrateFilterFast, LeakrateFilterNormal and
        /// LeakrateFilterSlow, are separate bools starting as false. Setting one leaves the other
        /// two as they were.
        /// </summary>
        private bool mLeakrateFilterFast;
        public bool LeakrateFilterFast
        {
            get
            {
                return mLeakrateFilterFast;
            }
            set
            {
                mLeakrateFilterFast = value;
                this.NotifyPropertyChanged("LeakrateFilterFast");
            }
        }
        private bool mLeakrateFilterNormal;
        public bool LeakrateFilterNormal
        {
            get
            {
                return mLeakrateFilterNormal;
            }
            set
            {
                mLeakrateFilterNormal = value;
                this.NotifyPropertyChanged("LeakrateFilterNormal");
            }
        }
        private bool mLeakrateFilterSlow;
        public bool LeakrateFilterSlow
        {
            get
            {
                return mLeakrateFilterSlow;
            }
            set
            {
                mLeakrateFilterSlow = value;
                this.NotifyPropertyChanged("LeakrateFilterSlow");
            }
        }

        // 判定結果(INT-CALのみ)
        private int intCalLeakFlag = 10;
        /// <summary>
        /// The calibration result flags start at 10, the same starting value as TestResult. Each
        /// setter stores the int unchanged and notifies on every write.
        /// </summary>
        public int IntCalLeakFlag
        {
            get
            {
                return intCalLeakFlag;
            }
            set
            {
                intCalLeakFlag = value;
                this.NotifyPropertyChanged("IntCalLeakFlag");
            }
        }

        // リーク判定結果(EXT.CALのみ small/large)
        private int extCalLeakVacFlag = 10;
        public int ExtCalLeakVacFlag
        {
            get
            {
                return extCalLeakVacFlag;
            }
            set
            {
                extCalLeakVacFlag = value;
                this.NotifyPropertyChanged("ExtCalLeakVacFlag");
            }
        }

        // 判定結果(EXT.CALのみ Snifferリーク)
        private  int extCalLeakSnifFlag = 10;
        public  int ExtCalLeakSnifFlag
        {
            get
            {
                return extCalLeakSnifFlag;
            }
            set
            {
                extCalLeakSnifFlag = value;
                this.NotifyPropertyChanged("ExtCalLeakSnifFlag");
            }
        }

        // 判定結果相対確度(EXT.CALのみ 標準ガス)
        private int standardGasFlag = 10;
        public int StandardGasFlag
        {
            get
            {
                return standardGasFlag;
            }
            set
            {
                standardGasFlag = value;
                this.NotifyPropertyChanged("StandardGasFlag");
            }
        }

        // 内蔵リークのインストール
        private bool mIntCALLeak;
        /// <summary>
        /// IntCALLeak and ExtCALLeak are separate flags. Both can be set at once, because neither
        /// setter looks at the other.
        /// </summary>
        public bool IntCALLeak
        {
            get
            {
                return mIntCALLeak;
            }
            set
            {
                mIntCALLeak = value;
                this.NotifyPropertyChanged("IntCALLeak");
            }
        }

        // 外部リークの使用
        private bool mExtCALLeak;
        public bool ExtCALLeak
        {
            get
            {
                return mExtCALLeak;
            }
            set
            {
                mExtCALLeak = value;
                this.NotifyPropertyChanged("ExtCALLeak");
            }
        }

        // スタートアップ時にイオンボルテージ調整
        private bool mCALStartupON;
        /// <summary>
        /// CALStartupON, CALIonVoltAdjStartup, CALIonVoltAdjEvery, CALNotCheck and CALCheckSetting
        /// are separate bools starting as false. No setter here enforces a combination among them.
        /// </summary>
        public bool CALStartupON
        {
            get
            {
                return mCALStartupON;
            }
            set
            {
                mCALStartupON = value;
                this.NotifyPropertyChanged("CALStartupON");
            }
        }

        // スタートアップ時にイオンボルテージ調整
        private bool mCALIonVoltAdjStartup;
        public bool CALIonVoltAdjStartup
        {
            get
            {
                return mCALIonVoltAdjStartup;
            }
            set
            {
                mCALIonVoltAdjStartup = value;
                this.NotifyPropertyChanged("CALIonVoltAdjStartup");
            }
        }

        // テストごとにイオンボルテージ調整
        private bool mCALIonVoltAdjEvery;
        public bool CALIonVoltAdjEvery
        {
            get
            {
                return mCALIonVoltAdjEvery;
            }
            set
            {
                mCALIonVoltAdjEvery = value;
                this.NotifyPropertyChanged("CALIonVoltAdjEvery");
            }
        }

        // ノーマルチェック
        private bool mCALNotCheck;
        public bool CALNotCheck
        {
            get
            {
                return mCALNotCheck;
            }
            set
            {
                mCALNotCheck = value;
                this.NotifyPropertyChanged("CALNotCheck");
            }
        }

        // センシビリティチェック
        private bool mCALCheckSetting;
        public bool CALCheckSetting
        {
            get
            {
                return mCALCheckSetting;
            }
            set
            {
                mCALCheckSetting = value;
                this.NotifyPropertyChanged("CALCheckSetting");
            }
        }

        // センシビリティのアベレージ
        private string mCALCheckSensivility = "00.0";
        /// <summary>
        /// CALCheckSensivility starts as "00.0" and CALCheckCount as "00", which are fixed-width
        /// zero texts. If parsed, "00.0" depends on the culture's decimal separator; under a
        /// culture that uses a comma, double.Parse throws FormatException.
        /// </summary>
        public string CALCheckSensivility
        {
            get
            {
                return mCALCheckSensivility;
            }
            set
            {
                mCALCheckSensivility = value;
                this.NotifyPropertyChanged("CALCheckSensivility");
            }
        }

        // センシビリティチェックのカウント
        private string mCALCheckCount = "00";
        public string CALCheckCount
        {
            get
            {
                return mCALCheckCount;
            }
            set
            {
                mCALCheckCount = value;
                this.NotifyPropertyChanged("CALCheckCount");
            }
        }

        // 機種名リスト
        private ObservableCollection<string> mPropertyNameList;
        /// <summary>
        /// The three name lists have no initializer and no lazy creation, unlike EXTInput. They
        /// stay null until assigned, so a binding shows an empty list. Code that calls Add on one
        /// before it is set throws a NullReferenceException.
        /// </summary>
        public ObservableCollection<string> PropertyNameList
        {
            get { return mPropertyNameList; }
            set
            {
                mPropertyNameList = value;
                this.NotifyPropertyChanged("PropertyNameList");
            }
        }
        // 作業者名リスト
        private ObservableCollection<string> mOperatorNameList;
        public ObservableCollection<string> OperatorNameList
        {
            get { return mOperatorNameList; }
            set
            {
                mOperatorNameList = value;
                this.NotifyPropertyChanged("OperatorNameList");
            }
        }
        // 製品名リスト
        private ObservableCollection<string> mProductNameList;
        public ObservableCollection<string> ProductNameList
        {
            get { return mProductNameList; }
            set
            {
                mProductNameList = value;
                this.NotifyPropertyChanged("ProductNameList");
            }
        }

        // データ取込設定Auto
        private bool mDataMeasureAuto;
        /// <summary>
        /// DataMeasureAuto and DataMeasureManual are independent bools starting as false. Neither
        /// setter clears the other.
        /// </summary>
        public bool DataMeasureAuto
        {
            get
            {
                return mDataMeasureAuto;
            }
            set
            {
                mDataMeasureAuto = value;
                this.NotifyPropertyChanged("DataMeasureAuto");
            }
        }
        // データ取込設定Manual
        private bool mDataMeasureManual;
        public bool DataMeasureManual
        {
            get
            {
                return mDataMeasureManual;
            }
            set
            {
                mDataMeasureManual = value;
                this.NotifyPropertyChanged("DataMeasureManual");
            }
        }
        // 判定基準
        public ErrorParameters ErrorParameter;
        // エラーメッセージリスト
        public int MessageNo;
        
        // サンプリングサイクル
        private int mSamplingCycle;
        /// <summary>
        /// SamplingCycle (int) and SamplingCycleStr (text) are stored separately. Setting one does
        /// not update the other, so both must be assigned to stay in step.
        /// </summary>
        public int SamplingCycle
        {
            get
            {
                return mSamplingCycle;
            }
            set
            {
                mSamplingCycle = value;
                this.NotifyPropertyChanged("SamplingCycle");
            }
        }

        // サンプリングサイクル
        private string mSamplingCycleStr = "";
        public string SamplingCycleStr
        {
            get
            {
                return mSamplingCycleStr;
            }
            set
            {
                mSamplingCycleStr = value;
                this.NotifyPropertyChanged("SamplingCycleStr");
            }
        }
        // 外部コントロールの設定 タブレット

        private bool controlTablet;

        /// <summary>
        /// ControlTablet, ControlEXT_IO and ControlSerial are three independent bools. More than
        /// one can be true, and none is true at start.
        /// </summary>
        public bool ControlTablet
        {
            get
            {
                return controlTablet;
            }
            set
            {
                controlTablet = value;
                this.NotifyPropertyChanged("ControlTablet");
            }
        }

        // 外部コントロールの設定 EXT INPUT
        private bool controlEXT_IO;

        public bool ControlEXT_IO
        {
            get
            {
                return controlEXT_IO;
            }
            set
            {
                controlEXT_IO = value;
                this.NotifyPropertyChanged("ControlEXT_IO");
            }
        }

        // 外部コントロールの設定 PC-Serial
        private bool controlSerial;

        public bool ControlSerial
        {
            get
            {
                return controlSerial;
            }
            set
            {
                controlSerial = value;
                this.NotifyPropertyChanged("ControlSerial");
            }
        }
        // 外部コントロールの設定 互換性
        private bool compatiNone;

        /// <summary>
        /// CompatiNone, Compati700, Compati300 and CompatiZero are separate flags starting as
        /// false. No setter clears the others.
        /// </summary>
        public bool CompatiNone
        {
            get
            {
                return compatiNone;
            }
            set
            {
                compatiNone = value;
                this.NotifyPropertyChanged("CompatiNone");
            }
        }

        // 外部コントロールの設定 互換性
        private bool compati700;

        public bool Compati700
        {
            get
            {
                return compati700;
            }
            set
            {
                compati700 = value;
                this.NotifyPropertyChanged("Compati700");
            }
        }
        private bool compati300;

        public bool Compati300
        {
            get
            {
                return compati300;
            }
            set
            {
                compati300 = value;
                this.NotifyPropertyChanged("Compati300");
            }
        }
        private bool compatiZero;

        public bool CompatiZero
        {
            get
            {
                return compatiZero;
            }
            set
            {
                compatiZero = value;
                this.NotifyPropertyChanged("CompatiZero");
            }
        }

        // 外部コントロールの設定 リーク率　出力タイプ
        private bool voltageLinear;

        /// <summary>
        /// VoltageLinear and VoltageLog start as false. Neither setter touches the other.
        /// </summary>
        public bool VoltageLinear
        {
            get
            {
                return voltageLinear;
            }
            set
            {
                voltageLinear = value;
                this.NotifyPropertyChanged("VoltageLinear");
            }
        }
        private bool voltageLog;

        public bool VoltageLog
        {
            get
            {
                return voltageLog;
            }
            set
            {
                voltageLog = value;
                this.NotifyPropertyChanged("VoltageLog");
            }
        }

        // 判定内蔵INT設定値ST3
        private string mINTLeakValue = "";
        /// <summary>
        /// INTLeakValue is text starting at "". It is separate from IntCalLeakFlag, which holds the
        /// integer result.
        /// </summary>
        public string INTLeakValue
        {
            get
            {
                return mINTLeakValue;
            }
            set
            {
                mINTLeakValue = value;
                this.NotifyPropertyChanged("INTLeakValue");
            }
        }

        // 外部コントロールの設定 TDCのTransfer DataCommand Active
        private bool tdcActive;

        /// <summary>
        /// TDCActive and TDCInactive are two separate bools rather than one. Setting one does not
        /// clear the other, so the pair can disagree.
        /// </summary>
        public bool TDCActive
        {
            get
            {
                return tdcActive;
            }
            set
            {
                tdcActive = value;
                this.NotifyPropertyChanged("TDCActive");
            }
        }
        private bool tdcInactive;

        public bool TDCInactive
        {
            get
            {
                return tdcInactive;
            }
            set
            {
                tdcInactive = value;
                this.NotifyPropertyChanged("TDCInactive");
            }
        }

        // 判定内蔵日時設定値
        private string mCalibDate = "";
        /// <summary>
        /// CalibDate is stored as text starting at "". No date parsing or format check happens
        /// here.
        /// </summary>
        public string CalibDate
        {
            get
            {
                return mCalibDate;
            }
            set
            {
                mCalibDate = value;
                this.NotifyPropertyChanged("CalibDate");
            }
        }

        // 判定外部 小 設定値ST3
        private string mEXTVacLeakValue = "";
        /// <summary>
        /// EXTVacLeakValue starts as "", but its unit EXTVacLeakValueUnit has no initializer and
        /// starts as null. Code that concatenates or compares the two should expect different empty
        /// forms.
        /// </summary>
        public string EXTVacLeakValue
        {
            get
            {
                return mEXTVacLeakValue;
            }
            set
            {
                mEXTVacLeakValue = value;
                this.NotifyPropertyChanged("EXTVacLeakValue");
            }
        }
        // 判定外部 小 設定値単位
        private string mEXTVacLeakValueUnit;
        public string EXTVacLeakValueUnit
        {
            get
            {
                return mEXTVacLeakValueUnit;
            }
            set
            {
                mEXTVacLeakValueUnit = value;
                this.NotifyPropertyChanged("EXTVacLeakValueUnit");
            }
        }

        // 判定外部 小 設定値 AUTO
        private bool vcAuto;

        /// <summary>
        /// VCAuto and VCManual are independent bools starting as false. Neither setter clears the
        /// other.
        /// </summary>
        public bool VCAuto
        {
            get
            {
                return vcAuto;
            }
            set
            {
                vcAuto = value;
                this.NotifyPropertyChanged("VCAuto");
            }
        }
        // 判定外部 小 設定値 MANUAL
        private bool vcManual;

        public bool VCManual
        {
            get
            {
                return vcManual;
            }
            set
            {
                vcManual = value;
                this.NotifyPropertyChanged("VCManual");
            }
        }
        
        // 判定外部 SNIF 設定値ST3
        private string mEXTSnifLeakValue = "";
        /// <summary>
        /// The sniffer leak value starts as "", while its unit and StandardGasConcentration have no
        /// initializer and start as null.
        /// </summary>
        public string EXTSnifLeakValue
        {
            get
            {
                return mEXTSnifLeakValue;
            }
            set
            {
                mEXTSnifLeakValue = value;
                this.NotifyPropertyChanged("EXTSnifLeakValue");
            }
        }
        // 判定外部 SNIF 設定値単位
        private string mEXTSnifLeakValueUnit;
        public string EXTSnifLeakValueUnit
        {
            get
            {
                return mEXTSnifLeakValueUnit;
            }
            set
            {
                mEXTSnifLeakValueUnit = value;
                this.NotifyPropertyChanged("EXTSnifLeakValueUnit");
            }
        }
        // 標準ガス濃度
        private string mStandardGasConcentration;
        public string StandardGasConcentration
        {
            get
            {
                return mStandardGasConcentration;
            }
            set
            {
                mStandardGasConcentration = value;
                this.NotifyPropertyChanged("StandardGasConcentration");
            }
        }

        // 物理出力
        // Out-01
        private string _RecOut2PinLeakRate = "";

        /// <summary>
        /// The three recorder-output fields for pins 2, 3 and 4 are text starting at "". Each
        /// setter notifies under its own name, so a pin's display updates only when that pin is
        /// written.
        /// </summary>
        public string RecOut2PinLeakRate
        {
            get
            {
                return _RecOut2PinLeakRate;
            }
            set
            {
                _RecOut2PinLeakRate = value;
                this.NotifyPropertyChanged("RecOut2PinLeakRate");
            }
        }
        // 外部出力　特注 PIN3に接続しているATV試験機向け
        // ターボQ周りの出力をTP接続
        private string _RecOut3PinLeakRate = "";

        public string RecOut3PinLeakRate
        {
            get
            {
                return _RecOut3PinLeakRate;
            }
            set
            {
                _RecOut3PinLeakRate = value;
                this.NotifyPropertyChanged("RecOut3PinLeakRate");
            }
        }
        // 外部出力　特注　PIN4
        // ターボQ周りの出力をTP接続
        private string _RecOut4PinPressure = "";

        public string RecOut4PinPressure
        {
            get
            {
                return _RecOut4PinPressure;
            }
            set
            {
                _RecOut4PinPressure = value;
                this.NotifyPropertyChanged("RecOut4PinPressure");
            }
        }

        // RP油
        private bool mIsRP;
        /// <summary>
        /// The IsRP maintenance group keeps interval, last date and next date as independent
        /// strings starting as null. NextDate is not computed from the interval and the last date
        /// here, so the caller must update it when either changes.
        /// </summary>
        public bool IsRP
        {
            get
            {
                return mIsRP;
            }
            set
            {
                mIsRP = value;
                this.NotifyPropertyChanged("IsRP");
            }
        }
        private string mIntervalRPOil;
        public string IntervalRPOil
        {
            get
            {
                return mIntervalRPOil;
            }
            set
            {
                mIntervalRPOil = value;
                this.NotifyPropertyChanged("IntervalRPOil");
            }
        }
        private string mLastDateRPOil;
        public string LastDateRPOil
        {
            get
            {
                return mLastDateRPOil;
            }
            set
            {
                mLastDateRPOil = value;
                this.NotifyPropertyChanged("LastDateRPOil");
            }
        }
        private string mNextDateRPOil;
        public string NextDateRPOil
        {
            get
            {
                return mNextDateRPOil;
            }
            set
            {
                mNextDateRPOil = value;
                this.NotifyPropertyChanged("NextDateRPOil");
            }
        }
        private string mIntervalRPIntCal;
        public string IntervalRPIntCal
        {
            get
            {
                return mIntervalRPIntCal;
            }
            set
            {
                mIntervalRPIntCal = value;
                this.NotifyPropertyChanged("IntervalRPIntCal");
            }
        }
        private string mLastDateRPIntCal;
        public string LastDateRPIntCal
        {
            get
            {
                return mLastDateRPIntCal;
            }
            set
            {
                mLastDateRPIntCal = value;
                this.NotifyPropertyChanged("LastDateRPIntCal");
            }
        }
        private string mNextDateRPIntCal;
        public string NextDateRPIntCal
        {
            get
            {
                return mNextDateRPIntCal;
            }
            set
            {
                mNextDateRPIntCal = value;
                this.NotifyPropertyChanged("NextDateRPIntCal");
            }
        }
        private string mIntervalRPOverHaul;
        public string IntervalRPOverHaul
        {
            get
            {
                return mIntervalRPOverHaul;
            }
            set
            {
                mIntervalRPOverHaul = value;
                this.NotifyPropertyChanged("IntervalRPOverHaul");
            }
        }
        private string mLastDateRPOverHaul;
        public string LastDateRPOverHaul
        {
            get
            {
                return mLastDateRPOverHaul;
            }
            set
            {
                mLastDateRPOverHaul = value;
                this.NotifyPropertyChanged("LastDateRPOverHaul");
            }
        }
        private string mNextDateRPOverHaul;
        public string NextDateRPOverHaul
        {
            get
            {
                return mNextDateRPOverHaul;
            }
            set
            {
                mNextDateRPOverHaul = value;
                this.NotifyPropertyChanged("NextDateRPOverHaul");
            }
        }
        /// <summary>
        /// OperationTimeRP is a string starting as null. It is not tied to the maintenance
        /// intervals above.
        /// </summary>
        private string mOperationTimeRP;
        public string OperationTimeRP
        {
            get
            {
                return mOperationTimeRP;
            }
            set
            {
                mOperationTimeRP = value;
                this.NotifyPropertyChanged("OperationTimeRP");
            }
        }

        // DRY
        private bool mIsDRY;
        /// <summary>
        /// The DRY group mirrors the IsRP group member for member: interval, last and next date for
        /// oil, internal calibration and overhaul, plus operation time. It follows the same rules:
        /// null at start, and no date arithmetic.
        /// </summary>
        public bool IsDRY
        {
            get
            {
                return mIsDRY;
            }
            set
            {
                mIsDRY = value;
                this.NotifyPropertyChanged("IsDRY");
            }
        }
        private string mIntervalDryOil;
        public string IntervalDryOil
        {
            get
            {
                return mIntervalDryOil;
            }
            set
            {
                mIntervalDryOil = value;
                this.NotifyPropertyChanged("IntervalDryOil");
            }
        }
        private string mLastDateDryOil;
        public string LastDateDryOil
        {
            get
            {
                return mLastDateDryOil;
            }
            set
            {
                mLastDateDryOil = value;
                this.NotifyPropertyChanged("LastDateDryOil");
            }
        }
        private string mNextDateDryOil;
        public string NextDateDryOil
        {
            get
            {
                return mNextDateDryOil;
            }
            set
            {
                mNextDateDryOil = value;
                this.NotifyPropertyChanged("NextDateDryOil");
            }
        }
        private string mIntervalDryIntCal;
        public string IntervalDryIntCal
        {
            get
            {
                return mIntervalDryIntCal;
            }
            set
            {
                mIntervalDryIntCal = value;
                this.NotifyPropertyChanged("IntervalDryIntCal");
            }
        }
        private string mLastDateDryIntCal;
        public string LastDateDryIntCal
        {
            get
            {
                return mLastDateDryIntCal;
            }
            set
            {
                mLastDateDryIntCal = value;
                this.NotifyPropertyChanged("LastDateDryIntCal");
            }
        }
        private string mNextDateDryIntCal;
        public string NextDateDryIntCal
        {
            get
            {
                return mNextDateDryIntCal;
            }
            set
            {
                mNextDateDryIntCal = value;
                this.NotifyPropertyChanged("NextDateDryIntCal");
            }
        }
        private string mIntervalDryOverHaul;
        public string IntervalDryOverHaul
        {
            get
            {
                return mIntervalDryOverHaul;
            }
            set
            {
                mIntervalDryOverHaul = value;
                this.NotifyPropertyChanged("IntervalDryOverHaul");
            }
        }
        private string mLastDateDryOverHaul;
        public string LastDateDryOverHaul
        {
            get
            {
                return mLastDateDryOverHaul;
            }
            set
            {
                mLastDateDryOverHaul = value;
                this.NotifyPropertyChanged("LastDateDryOverHaul");
            }
        }
        private string mNextDateDryOverHaul;
        public string NextDateDryOverHaul
        {
            get
            {
                return mNextDateDryOverHaul;
            }
            set
            {
                mNextDateDryOverHaul = value;
                this.NotifyPropertyChanged("NextDateDryOverHaul");
            }
        }
        private string mOperationTimeDry;
        public string OperationTimeDry
        {
            get
            {
                return mOperationTimeDry;
            }
            set
            {
                mOperationTimeDry = value;
                this.NotifyPropertyChanged("OperationTimeDry");
            }
        }

        /// <summary>
        /// The backing field is filled by the constructor. Assigning a new collection through the
        /// setter notifies, but it only changes this class's reference.
        /// </summary>
        private ObservableCollection<ErrorParameters.ErrorItem> _ErrorItemCollection;
        public ObservableCollection<ErrorParameters.ErrorItem> ErrorItemCollection
        {
            get { return _ErrorItemCollection; }
            set
            {
                _ErrorItemCollection = value;
                this.NotifyPropertyChanged("ErrorItemCollection");
            }
        }

        // 端子台 接点入力 12ch
        private ObservableCollection<bool> _EXTInput;
        /// <summary>
        /// The first read creates the collection with 12 entries, all false, without raising a
        /// notification. If the setter is given null, the next read builds a fresh set of 12 false
        /// entries. The setter does not check how many entries a replacement collection has.
        /// </summary>
        public ObservableCollection<bool> EXTInput
        {
            get
            {
                if (_EXTInput == null)
                {
                    _EXTInput = new ObservableCollection<bool>();
                    for (int i = 0; i < 12; i++)
                    {
                        _EXTInput.Add(false);
                    }
                }
                return _EXTInput;
            }
            set
            {
                _EXTInput = value;
                this.NotifyPropertyChanged("EXTInput");
            }
        }

        // 端子台 接点出力 15ch
        private ObservableCollection<bool> _EXTOutput;
        /// <summary>
        /// EXTOutput builds 15 false entries lazily, the same count as NormallyOpenClose and
        /// NormallyOpenCloseText below. Code that indexes across these three collections relies on
        /// all of them keeping 15 entries.
        /// </summary>
        public ObservableCollection<bool> EXTOutput
        {
            get
            {
                if (_EXTOutput == null)
                {
                    _EXTOutput = new ObservableCollection<bool>();
                    for (int i = 0; i < 15; i++)
                    {
                        _EXTOutput.Add(false);
                    }
                }
                return _EXTOutput;
            }
            set
            {
                _EXTOutput = value;
                this.NotifyPropertyChanged("EXTOutput");
            }
        }

        // 接点出力 NO/NC
        private ObservableCollection<bool> _NormallyOpenClose;
        /// <summary>
        /// NormallyOpenClose builds 15 false flags on first read. Changing a flag does not update
        /// the matching entry in NormallyOpenCloseText, so the caller must write both.
        /// </summary>
        public ObservableCollection<bool> NormallyOpenClose
        {
            get
            {
                if (_NormallyOpenClose == null)
                {
                    _NormallyOpenClose = new ObservableCollection<bool>();
                    for (int i = 0; i < 15; i++)
                    {
                        _NormallyOpenClose.Add(false);
                    }
                }
                return _NormallyOpenClose;
            }
            set
            {
                _NormallyOpenClose = value;
                this.NotifyPropertyChanged("NormallyOpenClose");
            }
        }
        private ObservableCollection<string> _NormallyOpenCloseText;
        /// <summary>
        /// NormallyOpenCloseText fills all 15 entries with "N.O" on first read. That matches the
        /// all-false start of NormallyOpenClose only if false is taken as N.O by whoever writes
        /// them.
        /// </summary>
        public ObservableCollection<string> NormallyOpenCloseText
        {
            get
            {
                if (_NormallyOpenCloseText == null)
                {
                    _NormallyOpenCloseText = new ObservableCollection<string>();
                    for (int i = 0; i < 15; i++)
                    {
                        _NormallyOpenCloseText.Add("N.O");
                    }
                }
                return _NormallyOpenCloseText;
            }
            set
            {
                _NormallyOpenCloseText = value;
                this.NotifyPropertyChanged("NormallyOpenCloseText");
            }
        }

        // 受信データ
        private string mReData = "";
        /// <summary>
        /// ReData and SendData hold the last received and last sent text, starting as "". Each
        /// assignment replaces the previous text rather than appending to it.
        /// </summary>
        public string ReData
        {
            get
            {
                return mReData;
            }
            set
            {
                mReData = value;
                this.NotifyPropertyChanged("ReData");
            }
        }
        // 送信データ
        private string mSendData = "";
        public string SendData
        {
            get
            {
                return mSendData;
            }
            set
            {
                mSendData = value;
                this.NotifyPropertyChanged("SendData");
            }
        }

        // 内部リーク設定値表示
        public static readonly int DefaultFontSize1 = 13;
        // 測定圧力、リーク値画面表示値
        public static readonly int DefaultFontSize2 = 30;
        // 測定圧力、リーク値画面表示値
        public static readonly int DefaultFontSize3 = 150;
        // Status画面表示値
        public static readonly int DefaultFontSize4 = 20;

        /// <summary>
        /// This table has 60 codes of three, four or five characters. GetErrorFlag checks whether
        /// the input contains any of them as a substring. Several entries, such as W31, N02, N45,
        /// N46 and the P codes, have no matching case in GetErrorName, which returns "" for them.
        /// </summary>
        public static readonly string[] ERROR_CODE = { 
            "W01","C02","C03","C04","C05","W06","C10","C11","C12","W13",
            "W14","C15","C16","C17","C18","W19","C21","C22","C23","C24",
            "C25","C27","C26","N01","N02","N10","N11","N21","N22","N23",
            "N24","N27","N28","N31","N32","N33","N34","N40","N45","N46",
            "W31","W41","W42","W910","W920","W930","P1001","P1003","P1004","P1031",
            "P1032","P1033","P1034","P1035","P1036","P1037","P1043","P1061","P1062","P1063"};

        /// <summary>
        /// Maps a one-character code to a unit label: "0" to "9" for the first ten units, then "A"
        /// and "B". Matching is exact and case-sensitive, so "a" or " 5" returns "". A null
        /// argument matches no case and falls to default, so it also returns "". For example, "5"
        /// returns "sccm".
        /// </summary>
        public static string GetLeakRateUnit(string unitNo)
        {
            string value;
            switch (unitNo)
            {
                case "0":
                    value = UNIT_PAM3;
                    break;
                case "1":
                    value = UNIT_MBAR;
                    break;
                case "2":
                    value = UNIT_ATM;
                    break;
                case "3":
                    value = UNIT_TORR;
                    break;
                case "4":
                    value = UNIT_LUSEC;
                    break;
                case "5":
                    value = UNIT_SCCM;
                    break;
                case "6":
                    value = UNIT_MOL;
                    break;
                case "7":
                    value = UNIT_PPM;
                    break;
                case "8":
                    value = UNIT_OZ;
                    break;
                case "9":
                    value = UNIT_G;
                    break;
                case "A":
                    value = UNIT_xR;
                    break;
                case "B":
                    value = UNIT_AMP;
                    break;
                // An unknown code gives "", the same value LeakRateUnit starts with. A caller
                // cannot tell "not set" from "unrecognised" by this result.
                default:
                    value = "";
                    break;
            }

            return value;
        }

        /// <summary>
        /// IsContainPopupList reads the member names of this enum at run time. Adding or renaming a
        /// member changes which codes count as popups. The values run from 0 to 10 in declaration
        /// order. P1044 is the last member, value 10.
        /// </summary>
        public enum ParticularPopup
        {
            P1001 = 0,
            P1003,
            P1004,
            P1031,
            P1032,
            P1033,
            P1034,
            P1035,
            P1036,
            P1037,
            P1044
        }

        /// <summary>
        /// This is the inverse of GetLeakRateUnit: a label goes back to its code. For example,
        /// GetLeakRateUnit("5") gives "sccm", and GetLeakRateUnitNo("sccm") gives "5" again.
        /// Unknown, empty or null input returns "-1", which is a string, unlike GetPressureUnitNo,
        /// which returns an int.
        /// </summary>
        public static string GetLeakRateUnitNo(string unit)
        {
            // The starting "0" never reaches the caller, because every path, default included,
            // assigns value before it is returned.
            string value = "0";
            switch (unit)
            {
                case UNIT_PAM3:
                    value = "0";
                    break;
                case UNIT_MBAR:
                    value = "1";
                    break;
                case UNIT_ATM:
                    value = "2";
                    break;
                case UNIT_TORR:
                    value = "3";
                    break;
                case UNIT_LUSEC:
                    value = "4";
                    break;
                case UNIT_SCCM:
                    value = "5";
                    break;
                case UNIT_MOL:
                    value = "6";
                    break;
                case UNIT_PPM:
                    value = "7";
                    break;
                case UNIT_OZ:
                    value = "8";
                    break;
                case UNIT_G:
                    value = "9";
                    break;
                case UNIT_xR:
                    value = "A";
                    break;
                case UNIT_AMP:
                    value = "B";
                    break;
                default:
                    value = "-1";
                    break;
            }

            return value;
        }

        // 圧力の各単位
        public static string GetPressureUnit(string unit)
        {
            // int.Parse runs before the switch. It throws ArgumentNullException for null,
            // FormatException for text such as "Pa" or "", and OverflowException past the int
            // range. It accepts surrounding whitespace and a sign, so " 2" returns "atm" and "+1"
            // returns "mbar".
            int u = int.Parse(unit);
            string value;
            switch (u)
            {
                case 0:
                    value = PUNIT_PA;
                    break;
                case 1:
                    value = PUNIT_MBAR;
                    break;
                case 2:
                    value = PUNIT_ATM;
                    break;
                case 3:
                    value = PUNIT_TORR;
                    break;
                // Only a numeric code outside 0 to 3, such as "7" or "-1", reaches this branch and
                // gets "". Non-numeric text never gets here because the parse above throws first.
                default:
                    value = "";
                    break;
            }

            return value;
        }

        /// <summary>
        /// Turns a pressure label back into 0 to 3 by exact, case-sensitive match. For example,
        /// "Torr" gives 3 and "torr" gives -1. A null argument matches no case and returns -1
        /// without throwing.
        /// </summary>
        public static int GetPressureUnitNo(string unit)
        {
            int value;
            switch (unit)
            {
                case PUNIT_PA:
                    value = 0;
                    break;
                case PUNIT_MBAR:
                    value = 1;
                    break;
                case PUNIT_ATM:
                    value = 2;
                    break;
                case PUNIT_TORR:
                    value = 3;
                    break;
                default:
                    value = -1;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Returns true as soon as any table code occurs anywhere in value, using an ordinal
        /// substring search. "C02" inside "X C021" counts as a hit, and "N01" matches "N010". An
        /// empty string gives false. A null value throws a NullReferenceException at Contains.
        /// </summary>
        public static bool GetErrorFlag(string value)
        {
            bool flag = false;

            for (int i = 0; i < ERROR_CODE.Length; i++)
            {
                if (value.Contains(ERROR_CODE[i]))
                {
                    flag = true;
                    break;
                }
            }

            return flag;
        }

        // リークレートの符号取得
        public static string GetLeakRateSign(string value)
        {
            // Returns "<" for "0" and ">" for "1". Any other input, including null, leaves the
            // starting "" because no case matches.
            string leakSign = "";
            switch (value)
            {
                case "0":
                    leakSign = "<";
                    break;
                case "1":
                    leakSign = ">";
                    break;
            }
            return leakSign;
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        /// <param name="value">エラーコード</param>
        /// <returns></returns>
        public static string GetErrorName(string value)
        {
            string errorMessage;
            string errorCode = string.Empty;
            // Only input longer than four characters gets a code taken from it. "C11xy" is read as
            // "C11", while "C11" or "C11x" on its own keeps errorCode empty and ends in the
            // default "". A null value throws a NullReferenceException here.
            if (value.Length > 4)
            {
                // Only the first three characters are compared. "W910" from ERROR_CODE therefore
                // becomes "W91", and five-character codes such as "P1001" become "P10", which has
                // no case. Several codes share one message: C03 and C04; C23, C25 and C27; C24 and
                // C26; N10 and N11.
                errorCode = value.Substring(0, 3);
            }

            switch (errorCode)
            {
                // ヒータ焼き付きの疑い
                case "W01":
                    errorMessage = "TEMPERATURE WARNING";
                    break;
                // １次ゲージ(ピラニ)が焼き切れている
                case "C02":
                    errorMessage = "PIRANI SENSOR BURN OUT";
                    break;
                // FGの過負荷
                case "C03":
                    errorMessage = "FOREPUMP OVERLOAD";
                    break;
                // FP2の過負荷
                case "C04":
                    errorMessage = "FOREPUMP OVERLOAD";
                    break;
                // SNIFを付属したときのFGの過負荷
                case "C05":
                    errorMessage = "SNIFFERPUMP OVERLOAD";
                    break;
                // 過負荷が一定値を下回ると自動的に解除される(過負荷の容量を下げれば動く)
                case "W06":
                    errorMessage = "TMP OVERLOAD";
                    break;
                // 動作時の１次が461Paから増加
                case "C10":
                    errorMessage = "ROUGHING ERROR AT START-UP";
                    break;
                // TMP回転エラー
                case "C11":
                    errorMessage = "TMP ROTATION ERROR";
                    break;
                // C12 has its own message, distinct from the other C1x codes, so a DC-AMP fault
                // can be told apart by its text alone.
                case "C12":
                    errorMessage = "DC-AMP ERROR";
                    break;
                // エミッション電流が0.9mA以下になっている
                case "W13":
                    errorMessage = "EMISSION ERROR (LOW)";
                    break;
                // エミッション電流が1.1mA以上になっている
                case "W14":
                    errorMessage = "EMISSION ERROR (HIGH)";
                    break;
                // 自分穴校正に失敗した
                case "C15":
                    errorMessage = "CANNOT FOUND He/H2 PEAK";
                    break;
                // ピークの高さが一致していない
                case "C16":
                    errorMessage = "PEAK HEIGHT OVER RANGE";
                    break;
                // ピークのスレスレ(位置が一致していない)
                case "C17":
                    errorMessage = "PEAK POSITION OVER RANGE";
                    break;
                // 電源ケーブルが不安定　
                case "C18":
                    errorMessage = "CIRCUIT PROTECTOR I/O TRIPPED";
                    break;
                // 断線または過電流
                case "W19":
                    errorMessage = "CIRCUIT PROTECTOR FILAMENT TRIPPED";
                    break;
                // スレショルドが高い
                case "C21":
                    errorMessage = "SENSITIVITY DEFECT (VACUUME)";
                    break;
                // スレショルドが低い
                case "C22":
                    errorMessage = "SENSITIVITY TOO HIGH (VACUUME)";
                    break;
                // スレショルドが高い(SNIFF)
                case "C23":
                    errorMessage = "SENSITIVITY DEFECT (SNIFFER)";
                    break;
                // スレショルドが低い(SNIFF)
                case "C24":
                    errorMessage = "SENSITIVITY TOO HIGH (SNIFFER)";
                    break;
                // カルリーク高
                case "C25":
                    errorMessage = "SENSITIVITY DEFECT (SNIFFER)";
                    break;
                // スレショルド高 内蔵カル高
                case "C27":
                    errorMessage = "SENSITIVITY DEFECT (SNIFFER)";
                    break;
                // スレショルド低 内蔵カル低
                case "C26":
                    errorMessage = "SENSITIVITY TOO HIGH (SNIFFER)";
                    break;

                // ヒータ焼き付きの疑い
                case "N01":
                    errorMessage = "TEMPERATURE WARNING";
                    break;
                // 再校正時のクリーンアップの失敗(1時間の試験への充分な待機)
                case "N10":
                    errorMessage = "ROUGHING ERROR AT RECALIBRATION";
                    break;
                // 再校正時のクリーンアップの失敗（N10に満たないスタンバイ時間）
                case "N11":
                    errorMessage = "ROUGHING ERROR AT RECALIBRATION";
                    break;
                // 感度低下
                case "N21":
                    // From N21 to N28 the messages close with the full-width parenthesis "）"
                    // rather than ASCII ")". A caller matching these strings exactly has to use
                    // that character.
                    errorMessage = "SENSITIVITY FALL (VACUUM）";
                    break;
                // 感度が高い N22
                case "N22":
                    errorMessage = "SENSITIVITY TOO HIGH (VACUUM）";
                    break;
                // 感度低下(SNIFF)
                case "N23":
                    errorMessage = "SENSITIVITY FALL (SNIFFER）";
                    break;
                // 感度高 (SNIFF)
                case "N24":
                    errorMessage = "SENSITIVITY TOO HIGH (SNIFFER）";
                    break;
                // バックグラウンドガスの問題(真空)
                case "N27":
                    errorMessage = "BACKGROUND ERROR(VACUUM）";
                    break;
                // バックグラウンドガスの問題(SNIFF)
                case "N28":
                    errorMessage = "BACKGROUND ERROR(SNIFFER）";
                    break;
                // SNIFF圧力低下
                case "N31":
                    errorMessage = "SNIFFER PRESSURE TOO LOW CAUTION";
                    break;
                // SNIFF圧力 高
                case "N32":
                    errorMessage = "SNIFFER PRESSURE TOO HIGH CAUTION";
                    break;
                // SNIFF流量 低下
                case "N33":
                    errorMessage = "SNIFFER FLOW TOO LOW CAUTION";
                    break;
                // SNIFF流量 増加
                case "N34":
                    errorMessage = "SNIFFER FLOW TOO HIGH CAUTION";
                    break;
                // BF2圧力増加
                case "N40":
                    errorMessage = "PRESSURE INCREASE ";
                    break;
                // TMP過負荷
                case "W41":
                    errorMessage = "TMP OVER LOAD";
                    break;
                // エミッションの警告
                case "W42":
                    errorMessage = "EMISSION ERROR";
                    break;
                // CPUの負担が大きい
                case "W91":
                    // Reached by inputs such as "W910" with at least one more character after it,
                    // because the five-or-more rule and the three-character cut reduce them to
                    // "W91". The same applies to W92 and W93.
                    errorMessage = "CPU ERROR";
                    break;
                // 5G WIRELESS　機器の異常
                case "W92":
                    errorMessage = "WIRELESS COMMUNICATION ERROR";
                    break;
                // 通信エラー
                case "W93":
                    errorMessage = "WIRE COMMUNICATION ERROR";
                    break;
                // Any prefix not listed, including ones from ERROR_CODE such as N02, W31 or the P
                // codes, returns "". The result is therefore "" both for unknown codes and for
                // input of four characters or fewer.
                default:
                    errorMessage = "";
                    break;
            }

            return errorMessage;
        }

        /// <summary>
        /// Compares value with each ParticularPopup member name using an exact, case-sensitive
        /// match. For example, "P1044" gives true, while "P1043", which is in ERROR_CODE, gives
        /// false. A null value throws a NullReferenceException at value.Equals.
        /// </summary>
        public static bool IsContainPopupList(string value)
        {
            bool found = false;
            // Enum.GetNames builds a new array on every call. The names come back in value order,
            // but the order does not change the result, because the loop only looks for a match.
            string[] es = Enum.GetNames(typeof(ParticularPopup));
            for (int i = 0; i < es.Length; i++)
            {
                if (value.Equals(es[i]))
                {
                    found = true;
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Unlike the other lookups, which return "", an unknown code here returns null. A caller
        /// that uses the result without a check risks a NullReferenceException. The codes accepted
        /// are exactly the eleven ParticularPopup names.
        /// </summary>
        public static string GetPopupStatus(string value)
        {
            switch (value)
            {
                case "P1001":
                    return POPUP_1001;
                case "P1003":
                    return POPUP_1003;
                case "P1004":
                    return POPUP_1004;
                case "P1031":
                    return POPUP_1031;
                case "P1032":
                    return POPUP_1032;
                case "P1033":
                    return POPUP_1033;
                case "P1034":
                    return POPUP_1034;
                case "P1035":
                    return POPUP_1035;
                case "P1036":
                    return POPUP_1036;
                case "P1037":
                    return POPUP_1037;
                // "P1044" returns POPUP_1035 rather than POPUP_1044. Both constants hold the same
                // text, so the string the caller gets is identical either way.
                case "P1044":
                    return POPUP_1035;
                default:
                    return null;
            }

        }

        // 継続サイクル試験情報　継続サイクル試験設定の項目
        private bool _CycleTestItemVisibility;
        /// <summary>
        /// The visibility is held as a bool rather than a WPF Visibility value, so a binding to a
        /// Visibility target needs a converter.
        /// </summary>
        public bool CycleTestItemVisibility
        {
            get
            {
                return _CycleTestItemVisibility;
            }
            set
            {
                _CycleTestItemVisibility = value;
                NotifyPropertyChanged("CycleTestItemVisibility");
            }
        }

        // マニュアルテスト制御
        public bool IsManualTestPause
        {
            // The pause and stop flags are independent of ManualTestStatus. Setting
            // IsManualTestPause does not change ManualTestStatus to MANUAL_TEST_PAUSE, so the
            // caller has to keep them in step.
            get
            {
                return this._IsManualTestPause;
            }
            set
            {
                this._IsManualTestPause= value;
                this.NotifyPropertyChanged("IsManualTestPause");
            }
        }

        public bool IsManualTestStop
        {
            get
            {
                return this._IsManualTestStop;
            }
            set
            {
                this._IsManualTestStop = value;
                this.NotifyPropertyChanged("IsManualTestStop");
            }
        }

        /// <summary>
        /// The setter stores any int. The expected values are the MANUAL_TEST_ constants 0, 1 and 2
        /// below, but nothing here rejects other numbers. The field starts at 0, which equals
        /// MANUAL_TEST_STOP.
        /// </summary>
        public int ManualTestStatus
        {
            get
            {
                return _ManualTestStatus;
            }

            set
            {
                _ManualTestStatus = value;
                NotifyPropertyChanged("ManualTestStatus");
            }
        }

        /// <summary>
        /// STOP is 0, so a fresh instance whose _ManualTestStatus was never set already reads as
        /// stopped.
        /// </summary>
        public const int MANUAL_TEST_STOP = 0;
        public const int MANUAL_TEST_START = 1;
        public const int MANUAL_TEST_PAUSE = 2;

        // ロギング制御
        public const int LOG_STATE_STANDBY = 0;
        /// <summary>
        /// The logging states are numbered 0 to 4 in the order listed, from LOG_STATE_STANDBY to
        /// LOG_STATE_FINISH. This class holds no field of this state type, so where the state is
        /// stored is up to the caller.
        /// </summary>
        public const int LOG_STATE_START = 1;
        public const int LOG_STATE_WRITE_DATA = 2;
        public const int LOG_STATE_INSERT_MARKER = 3;
        public const int LOG_STATE_FINISH = 4;
        
        // タイマーリセットフラグ
        private bool timerResetFlag = true;
        /// <summary>
        /// TimerResetFlag starts as true, unlike most flags here, so a reset is already pending on
        /// a fresh instance.
        /// </summary>
        public bool TimerResetFlag
        {
            get
            {
                return timerResetFlag;
            }
            set
            {
                timerResetFlag = value;
                this.NotifyPropertyChanged("TimerResetFlag");
            }
        }

        // テスト状態
        private bool _IsCalibLeak = false;
        /// <summary>
        /// IsCalibLeak, IsTesting and IsAutoZero start as false and are independent. Setting
        /// IsTesting does not clear IsCalibLeak or IsAutoZero.
        /// </summary>
        public bool IsCalibLeak
        {
            get
            {
                return _IsCalibLeak;
            }
            set
            {
                _IsCalibLeak = value;
                this.NotifyPropertyChanged("IsCalibLeak");
            }
        }

        // テスト状態
        private bool isTesting = false;
        public bool IsTesting
        {
            get
            {
                return isTesting;
            }
            set
            {
                isTesting = value;
                this.NotifyPropertyChanged("IsTesting");
            }
        }
        
        // オートゼロ状態
        private bool isAutoZero = false;
        public bool IsAutoZero
        {
            get
            {
                return isAutoZero;
            }
            set
            {
                isAutoZero = value;
                this.NotifyPropertyChanged("IsAutoZero");
            }
        }

        // ボタンパターン　 2021/07/16
        private int buttonStyleNumber = 0;
        /// <summary>
        /// ButtonStyleNumber starts at 0. The setter accepts any int without a range check.
        /// </summary>
        public int ButtonStyleNumber
        {
            get
            {
                return buttonStyleNumber;
            }
            set
            {
                buttonStyleNumber = value;
                this.NotifyPropertyChanged("ButtonStyleNumber");
            }
        }

        // 内部温度
        private double insideTemperature = 0;
        /// <summary>
        /// InsideTemp is a double starting at 0. Unlike the range properties below, its setter has
        /// no NaN check, so NaN or an infinity is stored and passed on to bindings as is.
        /// </summary>
        public double InsideTemp
        {
            get
            {
                return insideTemperature;
            }
            set
            {
                insideTemperature = value;
                this.NotifyPropertyChanged("InsideTemp");
            }
        }

        // 測定圧力値
        private string mPressureValueStr = "";
        /// <summary>
        /// PressureValueStr, PressureValue, LeakRateValue and LeakRateValueStr are four separate
        /// strings, all starting as "". Setting one does not derive or refresh another, so each
        /// must be written on its own.
        /// </summary>
        public string PressureValueStr
        {
            get
            {
                return mPressureValueStr;
            }
            set
            {
                mPressureValueStr = value;
                this.NotifyPropertyChanged("PressureValueStr");
            }
        }
        // リークレート値
        private string mLeakRateValue = "";
        public string LeakRateValue
        {
            get
            {
                return mLeakRateValue;
            }
            set
            {
                mLeakRateValue = value;
                this.NotifyPropertyChanged("LeakRateValue");
            }
        }
        // リークレート値
        private string mLeakRateValueStr = "";
        public string LeakRateValueStr
        {
            get
            {
                return mLeakRateValueStr;
            }
            set
            {
                mLeakRateValueStr = value;
                this.NotifyPropertyChanged("LeakRateValueStr");
            }
        }
        // テストポート値
        private string mPressureValue = "";
        public string PressureValue
        {
            get
            {
                return mPressureValue;
            }
            set
            {
                mPressureValue = value;
                this.NotifyPropertyChanged("PressureValue");
            }
        }

        // 時刻タイムレンジ切替スケールNo
        private int mTimeRangeScaleNo = 0;
        /// <summary>
        /// TimeRangeScaleNo starts at 0. It is stored apart from the TimeIndicationRange bounds,
        /// and changing it does not recompute them here.
        /// </summary>
        public int TimeRangeScaleNo
        {
            get
            {
                return mTimeRangeScaleNo;
            }
            set
            {
                mTimeRangeScaleNo = value;
                this.NotifyPropertyChanged("TimeRangeScaleNo");
            }
        }

        // 時刻タイムレンジ自動切替スケールMAX
        private double timeIndicationRangeMax = 0;
        /// <summary>
        /// A NaN assignment is ignored without notice: the old value stays and no notification
        /// fires. For example, with 60 stored, setting NaN still reads 60. Positive and negative
        /// infinity pass the check and are stored. Nothing here keeps Max above Min.
        /// </summary>
        public double TimeIndicationRangeMax
        {
            get
            {
                return timeIndicationRangeMax;
            }
            set
            {
                if (!double.IsNaN(value))
                {
                    timeIndicationRangeMax = value;
                    this.NotifyPropertyChanged("TimeIndicationRangeMax");
                }
            }
        }
        // 時刻タイムレンジ自動切替スケールMIN
        private double timeIndicationRangeMin = 0;
        /// <summary>
        /// The minimum uses the same NaN guard as the maximum. Because neither bound checks the
        /// other, a caller setting both should assign them in an order that never leaves Min above
        /// Max.
        /// </summary>
        public double TimeIndicationRangeMin
        {
            get
            {
                return timeIndicationRangeMin;
            }
            set
            {
                if (!double.IsNaN(value))
                {
                    timeIndicationRangeMin = value;
                    this.NotifyPropertyChanged("TimeIndicationRangeMin");
                }
            }
        }

        // 測定圧力グラフ自動切替スケールMAX
        private double testportGraphIndicationRangeMax = 0;
        /// <summary>
        /// The test-port axis bounds use the same rule as the time bounds: NaN is dropped without
        /// notification and every other double is stored.
        /// </summary>
        public double TestportGraphIndicationRangeMax
        {
            get
            {
                return testportGraphIndicationRangeMax;
            }
            set
            {
                if (!double.IsNaN(value))
                {
                    testportGraphIndicationRangeMax = value;
                    this.NotifyPropertyChanged("TestportGraphIndicationRangeMax");
                }
            }
        }
        // 測定圧力グラフ自動切替スケールMIN
        private double testportGraphIndicationRangeMin = 0;
        public double TestportGraphIndicationRangeMin
        {
            get
            {
                return testportGraphIndicationRangeMin;
            }
            set
            {
                if (!double.IsNaN(value))
                {
                    testportGraphIndicationRangeMin = value;
                    this.NotifyPropertyChanged("TestportGraphIndicationRangeMin");
                }
            }
        }
        // 測定圧力Y軸 Indicationタイプ
        private int testportGraphType = 0;
        /// <summary>
        /// TestportGraphType and LeakRateGraphType are ints starting at 0. Their setters store any
        /// value and notify on every write, with no NaN or range check.
        /// </summary>
        public int TestportGraphType
        {
            get
            {
                return testportGraphType;
            }
            set
            {
                testportGraphType = value;
                this.NotifyPropertyChanged("TestportGraphType");
            }
        }

        // リークレート測定値Y軸
        // リークレートグラフ自動切替スケールMAX
        private double leakRateGraphIndicationRangeMax = 0;
        /// <summary>
        /// The leak-rate axis bounds use the same NaN guard. The unit MIN/MAX constants near the
        /// top are not applied here, so a value outside a unit's range is still stored.
        /// </summary>
        public double LeakRateGraphIndicationRangeMax
        {
            get
            {
                return leakRateGraphIndicationRangeMax;
            }
            set
            {
                if (!double.IsNaN(value))
                {
                    leakRateGraphIndicationRangeMax = value;
                    this.NotifyPropertyChanged("LeakRateGraphIndicationRangeMax");
                }
            }
        }
        // リークレートグラフ自動切替スケールMIN
        private double leakRateGraphIndicationRangeMin = 0;
        public double LeakRateGraphIndicationRangeMin
        {
            get
            {
                return leakRateGraphIndicationRangeMin;
            }
            set
            {
                if (!double.IsNaN(value))
                {
                    leakRateGraphIndicationRangeMin = value;
                    this.NotifyPropertyChanged("LeakRateGraphIndicationRangeMin");
                }
            }
        }
        // リークレートY軸 Indicationタイプ
        private int leakRateGraphType = 0;
        public int LeakRateGraphType
        {
            get
            {
                return leakRateGraphType;
            }
            set
            {
                leakRateGraphType = value;
                this.NotifyPropertyChanged("LeakRateGraphType");
            }
        }

        /// <summary>
        /// StartTime is text starting at "". No format is applied or checked when it is set.
        /// </summary>
        private string startTime = "";
        public string StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                startTime = value;
                this.NotifyPropertyChanged("StartTime");
            }
        }

        /// <summary>
        /// SamplingTime is text as well. It is separate from SamplingCycle and SamplingCycleStr,
        /// and setting any one of them leaves the others unchanged.
        /// </summary>
        private string samplingTime = "";
        public string SamplingTime
        {
            get
            {
                return samplingTime;
            }
            set
            {
                samplingTime = value;
                this.NotifyPropertyChanged("SamplingTime");
            }
        }
    }
}
