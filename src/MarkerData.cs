/*
 * Carries one marker's time, which the list window reads as milliseconds, plus its leak rate and
 * test-port pressure as text, with Comment and Title starting empty.
 */
namespace AlraNex
{
    public class MarkerData
    {
        public double Time;
        public string LeakRateValue = "";
        public string TestPortPress = "";
        public string Comment = "";
        public string Title = "";

        public MarkerData(double time, string lRate, string tPress)
        {
            this.Time = time;
            this.LeakRateValue = lRate;
            this.TestPortPress = tPress;
        }
    }
}
