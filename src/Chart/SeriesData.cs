namespace Chart
{
    /// <summary>
    /// 時系列データ1点 (time: 経過ms, value: 値, pX/pY: Chart上の座標, -1 はデータなし)
    /// </summary>
    public class SeriesData
    {
        public double time;
        public double value;
        /// <summary>
        /// Not set by the constructor; they stay 0 until assigned.
        /// </summary>
        public double pX;
        public double pY;

        public SeriesData(double time, double value)
        {
            this.time = time;
            this.value = value;
        }
    }
}
