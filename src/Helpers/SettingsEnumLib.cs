namespace AlraNex.Helpers
{
    /// <summary>
    /// 設備へ送る設定項目
    /// </summary>
    public static class SettingsEnumLib
    {
        /// <summary>
        /// EquipModel sends member names as text, so renaming a member changes what the equipment
        /// receives. Member order and numeric values are not sent.
        /// </summary>
        public enum LeakRate
        {
            LeakRate_Filter_Int,
            LeakRate_SlowPump_Coeff,
            LeakRate_Coefficient_Shift,
        }

        public enum TimeCycleValve
        {
            SpareCycle_Constant_Press,
            SpareCycle_Rough_Zone_Time,
            SpareCycle_Connect_Press,
            SpareCycle_Bg_Below_SP_002,
            SpareCycle_Background_Time,
            SpareCycle_Background_Skip,
            SpareCycle_Test_Below_SP_001,
            SpareCycle_Test_Time,
            SpareCycle_HESprayTest_Time,
            SpareCycle_HESprayTime,
        }

        public enum WR_CAL
        {
            AutoCAL_Startup_ON,
            Int_Leak,
            Ext_Leak,
            Ion_Volt_adj_Startup,
            Ion_Volt_adj_Every_Start,
            Auto_Cal_Check_On_OFF,
            Auto_Cal_Check_Sensitivity,
            Auto_Cal_Check_Count,
        }
    }
}
