/*
 * Holds the calibration settings as four on/off switches stored as bool and four numbers stored as
 * int, and sends every change through EquipModel.Instance.SendTcpIP_Wr_Cal keyed by a WR_CAL
 * value. Each setter skips a value equal to the current one. Otherwise it stores the value,
 * notifies bindings and sends it, passing the bool or the int as it is held.
 */
using AlraNex.Helpers;

namespace AlraNex.ViewModels.Settings
{
    public class iWR_Cal : ViewModelBase
    {
        public bool StartupONOFF
        {
            get
            {
                // StartupONOFF reads and writes _AutoCALStartupONOFF and is sent under
                // AutoCAL_Startup_ON. The property, field and key names all differ, so trace this
                // setting by the key.
                return _AutoCALStartupONOFF;

            }
            set
            {
                // Bool fields start false, so setting false on a new instance sends nothing. Only
                // the first change to true is sent.
                if (_AutoCALStartupONOFF != value)
                {
                    _AutoCALStartupONOFF = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_Wr_Cal(SettingsEnumLib.WR_CAL.AutoCAL_Startup_ON, _AutoCALStartupONOFF);
                }
            }
        }
        private bool _AutoCALStartupONOFF;

        public int IntLeak
        {
            get
            {
                return _IntLeak;
            }
            set
            {
                // There is no range check, so a negative leak value is stored and sent unchanged.
                if (_IntLeak != value)
                {
                    _IntLeak = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_Wr_Cal(SettingsEnumLib.WR_CAL.Int_Leak, _IntLeak);
                }
            }
        }
        private int _IntLeak;

        public int ExtLeak
        {
            get
            {
                return _ExtLeak;
            }
            set
            {
                if (_ExtLeak != value)
                {
                    // ExtLeak is sent under Ext_Leak, a separate key from Int_Leak just above.
                    _ExtLeak = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_Wr_Cal(SettingsEnumLib.WR_CAL.Ext_Leak, _ExtLeak);
                }
            }
        }
        private int _ExtLeak;

        public bool IonVoltAdjStartup
        {
            get
            {
                return _IonVoltAdjStartup;
            }
            set
            {
                if (_IonVoltAdjStartup != value)
                {
                    _IonVoltAdjStartup = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_Wr_Cal(SettingsEnumLib.WR_CAL.Ion_Volt_adj_Startup, _IonVoltAdjStartup);
                }
            }
        }
        private bool _IonVoltAdjStartup;

        public bool IonVoltAdjEvery
        {
            get
            {
                return _IonVoltAdjEvery;
            }
            set
            {
                if (_IonVoltAdjEvery != value)
                {
                    _IonVoltAdjEvery = value;
                    RaisePropertyChanged();
                    // IonVoltAdjEvery is sent under Ion_Volt_adj_Every_Start, a different key from
                    // the Ion_Volt_adj_Startup used by the property above.
                    EquipModel.Instance.SendTcpIP_Wr_Cal(SettingsEnumLib.WR_CAL.Ion_Volt_adj_Every_Start, _IonVoltAdjEvery);
                }
            }
        }
        private bool _IonVoltAdjEvery;

        public bool CalCheck
        {
            get
            {
                return _CalCheck;
            }
            set
            {
                if (_CalCheck != value)
                {
                    _CalCheck = value;
                    RaisePropertyChanged();
                    // CalCheck is sent under Auto_Cal_Check_On_OFF, the only key in this class
                    // named for an on/off state.
                    EquipModel.Instance.SendTcpIP_Wr_Cal(SettingsEnumLib.WR_CAL.Auto_Cal_Check_On_OFF, _CalCheck);
                }
            }
        }
        private bool _CalCheck;

        public int CalCheckSensivility
        {
            get
            {
                return _CalCheckSensivility;
            }
            set
            {
                if (_CalCheckSensivility != value)
                {
                    _CalCheckSensivility = value;
                    RaisePropertyChanged();
                    // The value is sent under Auto_Cal_Check_Sensitivity, but the property keeps
                    // the spelling CalCheckSensivility. Bindings must use the property name
                    // exactly as written.
                    EquipModel.Instance.SendTcpIP_Wr_Cal(SettingsEnumLib.WR_CAL.Auto_Cal_Check_Sensitivity, _CalCheckSensivility);
                }
            }
        }
        private int _CalCheckSensivility;

        public int CalCheckCount
        {
            get
            {
                return _CalCheckCount;
            }
            set
            {
                if (_CalCheckCount != value)
                {
                    // A new instance holds 0, so assigning 0 first sends nothing, while assigning
                    // 3 and then 0 sends both.
                    _CalCheckCount = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_Wr_Cal(SettingsEnumLib.WR_CAL.Auto_Cal_Check_Count, _CalCheckCount);
                }
            }
        }

        private int _CalCheckCount;
    }
}
