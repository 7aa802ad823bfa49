/*
 * Keeps the cycle test settings as ints and passes each change outward. A setter ignores a value
 * equal to the current one. Otherwise it stores the value, notifies bindings, and calls
 * EquipModel.Instance.SendTcpIP_CyclIncrement with that property's own TimeCycleValve key. No
 * setter limits the range, so any int that arrives is sent as it is.
 */
using AlraNex.Helpers;

namespace AlraNex.ViewModels.Settings
{
    /// <summary>
    /// 사이클 테스트 값
    /// </summary>
    public class ITimeCycleValve_IncrementalCount : ViewModelBase
    {
        public int ConstantPress
        {
            get
            {
                return _ConstantPress;
            }
            set
            {
                // A new instance holds 0, so assigning 0 before any other value sends nothing,
                // while assigning 5 and then 0 sends both.
                if (_ConstantPress != value)
                {
                    _ConstantPress = value;
                    RaisePropertyChanged();
                    // Each key is fixed to its property. Moving a key to another property would
                    // send that value under the wrong setting, and this class would not notice.
                    EquipModel.Instance.SendTcpIP_CyclIncrement(SettingsEnumLib.TimeCycleValve.SpareCycle_Constant_Press, _ConstantPress);
                }
            }
        }
        private int _ConstantPress;

        public int RoughZoneTime
        {
            get
            {
                return _RoughZoneTime;
            }
            set
            {
                if (_RoughZoneTime != value)
                {
                    // The field is updated before the notification, so a PropertyChanged listener
                    // that reads RoughZoneTime sees the new value.
                    _RoughZoneTime = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_CyclIncrement(SettingsEnumLib.TimeCycleValve.SpareCycle_Rough_Zone_Time, _RoughZoneTime);
                }
            }
        }
        private int _RoughZoneTime;

        public int ConnectPress
        {
            get
            {
                return _ConnectPress;
            }
            set
            {
                if (_ConnectPress != value)
                {
                    _ConnectPress = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_CyclIncrement(SettingsEnumLib.TimeCycleValve.SpareCycle_Connect_Press, _ConnectPress);
                }
            }
        }
        private int _ConnectPress;

        public int BgBelowSP2
        {
            get
            {
                return _BgBelowSP2;
            }
            set
            {
                if (_BgBelowSP2 != value)
                {
                    _BgBelowSP2 = value;
                    RaisePropertyChanged();
                    // BgBelowSP2 maps to SpareCycle_Bg_Below_SP_002. The property and key names
                    // differ, so trace this value by the key.
                    EquipModel.Instance.SendTcpIP_CyclIncrement(SettingsEnumLib.TimeCycleValve.SpareCycle_Bg_Below_SP_002, _BgBelowSP2);
                }
            }
        }
        private int _BgBelowSP2;

        public int BackgroundTime
        {
            get
            {
                return _BackgroundTime;
            }
            set
            {
                if (_BackgroundTime != value)
                {
                    _BackgroundTime = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_CyclIncrement(SettingsEnumLib.TimeCycleValve.SpareCycle_Background_Time, _BackgroundTime);
                }
            }
        }
        private int _BackgroundTime;

        public int BackgroundSkip
        {
            get
            {
                return _BackgroundSkip;
            }
            set
            {
                if (_BackgroundSkip != value)
                {
                    _BackgroundSkip = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_CyclIncrement(SettingsEnumLib.TimeCycleValve.SpareCycle_Background_Skip, _BackgroundSkip);
                }
            }
        }
        private int _BackgroundSkip;

        public int TestBelowSP1
        {
            get
            {
                return _TestBelowSP1;
            }
            set
            {
                if (_TestBelowSP1 != value)
                {
                    _TestBelowSP1 = value;
                    RaisePropertyChanged();
                    // TestBelowSP1 maps to SpareCycle_Test_Below_SP_001, following the same naming
                    // as BgBelowSP2.
                    EquipModel.Instance.SendTcpIP_CyclIncrement(SettingsEnumLib.TimeCycleValve.SpareCycle_Test_Below_SP_001, _TestBelowSP1);
                }
            }
        }
        private int _TestBelowSP1;

        public int TestTime
        {
            get
            {
                return _TestTime;
            }
            set
            {
                if (_TestTime != value)
                {
                    // Notification comes before the send, so a bound view already shows the new
                    // TestTime even if the send call throws.
                    _TestTime = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_CyclIncrement(SettingsEnumLib.TimeCycleValve.SpareCycle_Test_Time, _TestTime);
                }
            }
        }
        private int _TestTime;


        public int HeSprayTestTime
        {
            get
            {
                return _HeSprayTestTime;
            }
            set
            {
                if (_HeSprayTestTime != value)
                {
                    _HeSprayTestTime = value;
                    RaisePropertyChanged();
                    // HeSprayTestTime and HeSprayTime use separate keys,
                    // SpareCycle_HESprayTest_Time and SpareCycle_HESprayTime. Swapping the keys
                    // would exchange the two timings.
                    EquipModel.Instance.SendTcpIP_CyclIncrement(SettingsEnumLib.TimeCycleValve.SpareCycle_HESprayTest_Time, _HeSprayTestTime);
                }
            }
        }
        private int _HeSprayTestTime;

        public int HeSprayTime
        {
            get
            {
                return _HeSprayTime;
            }
            set
            {
                if (_HeSprayTime != value)
                {
                    _HeSprayTime = value;
                    // If a PropertyChanged handler sets this same property again, the setter
                    // re-enters and sends a second time only when the value differs.
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_CyclIncrement(SettingsEnumLib.TimeCycleValve.SpareCycle_HESprayTime, _HeSprayTime);
                }
            }
        }
        private int _HeSprayTime;
    }
}
