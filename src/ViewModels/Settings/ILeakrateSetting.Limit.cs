namespace AlraNex.ViewModels.Settings
{
    public partial class ILeakrateSetting
    {
        //フィルター FAST/NORMAL/SLOW (xCD 0/1/2)
        private const int _LeakRate_Filter_Int_Min = 0;
        public const int LeakRate_Filter_Int_Max = 2;
    }
}
