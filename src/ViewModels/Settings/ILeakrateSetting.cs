/*
 * Holds leak rate settings that are sent out as soon as they change. A setter stores the new
 * value, notifies bindings, then calls EquipModel.Instance.SendTcpIP_LeakrateSetting with its own
 * key. Only FilterInt clamps its input first.
 */
using AlraNex.Helpers;

namespace AlraNex.ViewModels.Settings
{
    public partial class ILeakrateSetting : ViewModelBase
    {
        public int FilterInt
        {
            get
            {
                return _FilterInt;
            }
            set
            {
                if (_FilterInt != value)
                {
                    // The equality check runs before clamping. With _FilterInt at
                    // LeakRate_Filter_Int_Max, assigning that maximum plus 5 passes the check,
                    // clamps back to the same number, and still notifies and sends it.
                    if (value < _LeakRate_Filter_Int_Min)
                        value = _LeakRate_Filter_Int_Min;
                    else if (value > LeakRate_Filter_Int_Max)
                        value = LeakRate_Filter_Int_Max;

                    // The value is stored and announced before the send, so if the send throws,
                    // the new value is already kept.
                    _FilterInt = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_LeakrateSetting(SettingsEnumLib.LeakRate.LeakRate_Filter_Int, _FilterInt);
                }
            }
        }
        private int _FilterInt;

        public int SlowPumpCoeff
        {
            get
            {
                return _SlowPumpCoeff;
            }
            set
            {
                // There is no range check here. Any int, including a negative one, is stored and
                // sent as given.
                if (_SlowPumpCoeff != value)
                {
                    _SlowPumpCoeff = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_LeakrateSetting(SettingsEnumLib.LeakRate.LeakRate_SlowPump_Coeff, _SlowPumpCoeff);
                }
            }
        }
        private int _SlowPumpCoeff;

        public int LeakrateCoefficientShift
        {
            get
            {
                return _LeakrateCoefficientShift;
            }
            set
            {
                if (_LeakrateCoefficientShift != value)
                {
                    _LeakrateCoefficientShift = value;
                    RaisePropertyChanged();
                    EquipModel.Instance.SendTcpIP_LeakrateSetting(SettingsEnumLib.LeakRate.LeakRate_Coefficient_Shift, _LeakrateCoefficientShift);
                }
            }
        }
        private int _LeakrateCoefficientShift;
    }
}
