using System;

namespace AlraNex.MonitorViewModel
{
    /// <summary>
    /// ログ1サンプル (Marker追加時に日時と温度を探す)
    /// </summary>
    public class LogData
    {
        /// <summary>
        /// Leak rate, pressure and both temperatures are kept as received text; only the date and
        /// test time are typed.
        /// </summary>
        public LogData(DateTime date, double testTime, string leakRate, string pressure, string temp, string tmpTemp)
        {
            DATE = date;
            TEST_TIME = testTime;
            LEAK_RATE = leakRate;
            PRESSURE = pressure;
            TEMP = temp;
            TMP_TEMP = tmpTemp;
        }

        public DateTime DATE;
        public double TEST_TIME;
        public string LEAK_RATE;
        public string PRESSURE;
        public string TEMP;
        public string TMP_TEMP;
    }
}
