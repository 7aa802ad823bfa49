/*
 * Checks Galberio's static tables. Leak-rate and pressure units must convert both ways, error
 * codes must give a flag and a name, and popup codes must be recognised. The last test checks that
 * clearing ErrorParameter empties the very collection exposed as ErrorItemCollection.
 */
using AlraNex.MonitorViewModel;
using Xunit;

namespace AlraNex.Tests
{
    /// <summary>
    /// 単位とエラーコードの規則 (Galberio)
    /// </summary>
    public class GalberioTests
    {
        [Fact]
        public void UnitsRoundTrip()
        {
            // Twelve leak-rate codes, "0" to "9" then "A" and "B", must each map to a unit and
            // back to the same code.
            foreach (var no in new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B" })
            {
                Assert.Equal(no, Galberio.GetLeakRateUnitNo(Galberio.GetLeakRateUnit(no)));
            }
            Assert.Equal(Galberio.UNIT_MBAR, Galberio.GetLeakRateUnit("1"));
            // "C" is past the last code, so the unit is empty.
            Assert.Equal("", Galberio.GetLeakRateUnit("C"));
            // Unknown unit text gives the string "-1", not a number.
            Assert.Equal("-1", Galberio.GetLeakRateUnitNo("Test"));

            for (int no = 0; no < 4; no++)
            {
                // Pressure codes "0" to "3" round-trip. Unlike leak-rate codes, the reverse lookup
                // returns an int.
                Assert.Equal(no, Galberio.GetPressureUnitNo(Galberio.GetPressureUnit(no.ToString())));
            }
            Assert.Equal(Galberio.PUNIT_TORR, Galberio.GetPressureUnit("3"));
            // "4" is past the last pressure code, so the unit is empty.
            Assert.Equal("", Galberio.GetPressureUnit("4"));
        }

        [Fact]
        public void ErrorAndPopupCodes()
        {
            Assert.False(Galberio.GetErrorFlag("00000"));
            Assert.True(Galberio.GetErrorFlag("C0200"));
            // 一覧の最後のコードも見る
            Assert.True(Galberio.GetErrorFlag("P1063"));

            Assert.Equal("PIRANI SENSOR BURN OUT", Galberio.GetErrorName("C0200"));
            // This code carries a trailing space to fill five characters and is still found.
            Assert.Equal("CPU ERROR", Galberio.GetErrorName("W910 "));
            // A short code such as "C02" has no name and gives an empty string.
            Assert.Equal("", Galberio.GetErrorName("C02"));

            Assert.True(Galberio.IsContainPopupList("P1003"));
            Assert.False(Galberio.IsContainPopupList("C0200"));
            Assert.Equal(Galberio.POPUP_1003, Galberio.GetPopupStatus("P1003"));
            // A code outside the popup list gives null, not an empty value.
            Assert.Null(Galberio.GetPopupStatus("C0200"));
        }

        [Fact]
        public void ErrorHistoryClearEmptiesTheBoundList()
        {
            var galberio = new Galberio();
            galberio.ErrorItemCollection.Add(new ErrorParameters.ErrorItem("2024/01/01", "12:30", "C100", "ROUGHING ERROR"));

            galberio.ErrorParameter.Clear();

            Assert.Empty(galberio.ErrorItemCollection);
            // Assert.Same proves both properties point to one collection instance, so a list bound
            // to either one sees the Clear.
            Assert.Same(galberio.ErrorParameter.ErrorItemCollection, galberio.ErrorItemCollection);
        }
    }
}
