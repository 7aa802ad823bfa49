/*
 * Pins GalberioCmd's lookup tables. They map status numbers to text, device test-mode digits to a
 * name and a screen number, and leak-rate unit indexes to labels. The tests also fix what unknown
 * inputs return.
 */
using AlraNex;
using Xunit;

namespace AlraNex.Tests
{
    /// <summary>
    /// ステータス行と設定画面が頼る GalberioCmd の規則
    /// </summary>
    public class GalberioCmdTests
    {
        [Fact]
        public void StatusMessageByNumber()
        {
            Assert.Equal("READY", GalberioCmd.getStatusMessage("00"));
            // Status numbers are two-digit strings, such as "02" or "87".
            Assert.Equal("START-UP AT AUTO MODE", GalberioCmd.getStatusMessage("02"));
            Assert.Equal("STANDBY AT AUTO MODE", GalberioCmd.getStatusMessage("08"));
            Assert.Equal("TESTING AT FINE FLOW", GalberioCmd.getStatusMessage("22"));
            Assert.Equal("DURING TEST HOLD", GalberioCmd.getStatusMessage("87"));
            // 知らない番号は READY
            Assert.Equal("READY", GalberioCmd.getStatusMessage("99"));
        }

        [Fact]
        public void TestModeAndLeakRateUnit()
        {
            // スニファーは装置の 8/7 が画面の 4/5
            Assert.Equal("SNIFFER(FLOW RATE)", GalberioCmd.getTestMode("8"));
            Assert.Equal(4, GalberioCmd.getTestModeNo("8"));
            Assert.Equal("SNIFFER(CONCENTRATION)", GalberioCmd.getTestMode("7"));
            Assert.Equal(5, GalberioCmd.getTestModeNo("7"));
            // Gross flow fixed keeps the same number, 3, on the device and on the screen.
            Assert.Equal("GROSS FLOW FIXED", GalberioCmd.getTestMode("3"));
            Assert.Equal(3, GalberioCmd.getTestModeNo("3"));
            // An unknown mode digit gives "NONE". No screen number is checked for it.
            Assert.Equal("NONE", GalberioCmd.getTestMode("9"));

            // The unit is chosen by an int index here, whereas Galberio.GetLeakRateUnit takes a
            // string code.
            Assert.Equal("Pa⋅m³/s", GalberioCmd.getLeakRateUnit(0));
            Assert.Equal("mbar⋅L/s", GalberioCmd.getLeakRateUnit(1));
            Assert.Equal("Amp.", GalberioCmd.getLeakRateUnit(11));
            // Index 12, one past "Amp." at 11, gives an empty string.
            Assert.Equal("", GalberioCmd.getLeakRateUnit(12));
        }
    }
}
