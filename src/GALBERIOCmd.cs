/*
 * Holds the protocol command codes as string constants and turns codes received as strings or ints
 * into display text. Every lookup is an exact switch with a fallback for unknown input:
 * getStatusMessage falls back to "READY", getTestMode to "NONE" and getLeakRateUnit to an empty
 * string, while getTestModeNo parses anything it does not remap and so can throw. getTestMode and
 * getTestModeNo take the same mode codes, the first giving a name and the second a zero-based
 * number. No member keeps state, so the methods can be called in any order.
 */
using System.Windows;

namespace AlraNex
{
    class GalberioCmd
    {
        /// <summary>
        /// C# string equality is case-sensitive, so the upper-case "X" codes and the lower-case "x"
        /// codes are distinct values; for example CMD_READ_SETTING_CAL "XC0" and CMD_TEST_MODE
        /// "xC0" never compare equal.
        /// </summary>
        public const string CMD_READ_MODEL = "X06";
        public const string CMD_STARTUP = "A2";
        public const string CMD_SHUTDOWN = "A1";
        public const string CMD_TEST_START = "A3";
        public const string CMD_TEST_STOP = "A4";
        public const string CMD_AUTO_ZERO = "A5";
        public const string CMD_RE_CALIBRATION = "A7";
        public const string CMD_READ_DISP_STATUS = "X01";
        public const string CMD_POPUP_CLOSE = "XP1";
        public const string CMD_MACHINE_STOP = "XP6";
        public const string CMD_READ_DISP_STATUS1 = "JJ1";
        public const string CMD_READ_TESTSCREEN_COMMON_DATA = "XT0";
        public const string CMD_READ_TESTSCREEN_STATUS = "XTG";
        public const string CMD_READ_SETTING_GENERAL = "XG0";
        public const string CMD_READ_SETTING_INDICATION = "XI0";
        public const string CMD_READ_SETTING_SERIAL = "XE0";
        public const string CMD_READ_SETTING_CAL = "XC0";
        
        public const string CMD_GAS = "xC1";
        public const string CMD_TEST_MODE = "xC0";
        public const string CMD_CYCLE_TEST = "xG1";
        public const string CMD_CYCLE_ROUGH_TIME = "xG2";
        public const string CMD_CYCLE_CONNECT_PRESSURE = "GJ";
        public const string CMD_CYCLE_BG_TIME = "xG9";
        public const string CMD_CYCLE_TEST_TIME = "xG4";
        public const string CMD_CYCLE_HE_TIME = "xG3";
        public const string CMD_AUTO_ZERO_STATUS = "xC6";
        public const string CMD_VENT_CONTROL = "xD1";
        public const string CMD_VENT_TIME = "xG5";
        public const string CMD_CAL_START_UP = "xC3";
        public const string CMD_CAL_ION_VOLT_ADJ = "xH1";
        public const string CMD_CAL_CHECK = "xEB";
        public const string CMD_CAL_SENSIVILITY = "xEC";
        public const string CMD_TEST_MONITOR = "xD7";
        public const string CMD_LEAKRATE_UNIT = "xC2";
        public const string CMD_PRESSURE_UNIT = "xCA";
        public const string CMD_LEAKRATE_COEFFICENT = "xE5";
        public const string CMD_LEAKRATE_COEFFICENT_SHIFT = "xEF";
        public const string CMD_LEAKRATE_FILTER = "xCD";
        public const string CMD_INDICATION_WARNING = "xD2";
        public const string CMD_INDICATION_MAINTENANCE = "xD4";
        public const string CMD_SERIAL_COMM = "xH4";
        public const string CMD_SERIAL_RS232C = "xH5";
        public const string CMD_SERIAL_RS485 = "xH6";
        public const string CMD_PRINTER = "xH6";
        public const string CMD_EXT_IO = "XA0";
        public const string CMD_EXT_IO_NOC = "xC9";
        public const string CMD_EXT_IO_LEAKRATE_P2 = "xCJ";
        public const string CMD_EXT_IO_LEAKRATE_P3 = "xCK";
        public const string CMD_EXT_IO_PRESSURE_P4 = "xCL";
        public const string CMD_EXT_IO_INPUT = "xCF";
        public const string CMD_EXT_IO_OUTPUT = "xCG";
        public const string CMD_REC_OUT_VOLTAGE = "xE9";
        public const string CMD_SETPOINT1 = "xB7";
        public const string CMD_SETPOINT2 = "xB8";
        public const string CMD_SETPOINT3 = "xB9";
        public const string CMD_CLEAN_UP = "AB";
        public const string CMD_CALIB_LEAK = "AG";
        public const string CMD_VENT_EXECUTE = "AD";
        public const string CMD_CYCLE_PARAM_READ = "XTH";
        public const string CMD_CONTROL_CHANGE = "xC7";
        public const string CMD_COMPATI_CHANGE = "xH3";
        public const string CMD_INT_LEAK_VALUE = "xF1";
        public const string CMD_ACTIVE_CHANGE = "xF2";
        public const string CMD_INT_CALIB_LEAK_DATE = "xF3";
        public const string CMD_EXT_VAC_LEAK_VALUE_HE = "xF5";
        public const string CMD_EXT_VAC_LEAK_VALUE_H2 = "xFD";
        public const string CMD_EXT_VAC_VALVE_CONTROL = "xF6";
        public const string CMD_EXT_SNIF_LEAK_VALUE = "xF9";
        public const string CMD_STANDARD_GAS_CONCENTRATION = "xFC";
        public const string CMD_INFORMATION_START_UP = "XD0";
        public const string CMD_INFORMATION_START_UP_BASE = "XU0";
        public const string CMD_MAINTENANCE_INTERVAL_RP = "XM0";
        public const string CMD_MAINTENANCE_DATE_RP = "XM1";
        public const string CMD_MAINTENANCE_INTERVAL_DRY = "XM2";
        public const string CMD_MAINTENANCE_DATE_DRY = "XM3";
        public const string CMD_MAINTENANCE_UPDATE = "XM5";
        public const string CMD_MAINTENANCE_INTERVAL_RP_OIL = "xGB";
        public const string CMD_MAINTENANCE_INTERVAL_INT_CAL = "xGD";
        public const string CMD_MAINTENANCE_INTERVAL_OVER_HAUL = "xGC";
        public const string CMD_ERROR_HISTORY_READ = "XD8";

        public const string CMD_BASE_DISPLAY_NO_SEND = "X04";
        

        /// <summary>
        /// Maps a two-character status code to its display text by exact match, so "5" does not
        /// match "05" and reads as READY. Codes 00 to 36 and 85 to 87 have their own text. Any
        /// other value, including 37 to 84 and null, falls to the default and also reads READY, so
        /// a caller cannot tell an unknown code from a real "00".
        /// </summary>
        public static string getStatusMessage(string no)
        {
            string result = "";

            switch (no)
            {
                case "00":
                    result = "READY";
                    break;
                case "01":
                    result = "START-UP";
                    break;
                case "02":
                    result = "START-UP AT AUTO MODE";
                    break;
                case "03":
                    result = "START-UP AT ULTRA FLOW";
                    break;
                case "04":
                    result = "START-UP AT FINE FLOW";
                    break;
                case "05":
                    result = "START-UP AT GROSS FLOW";
                    break;
                case "06":
                    result = "START-UP AT SNIFFER/A";
                    break;
                case "07":
                    result = "START-UP AT SNIFFER/B";
                    break;
                case "08":
                    result = "STANDBY AT AUTO MODE";
                    break; 
                case "09":
                    result = "STANDBY AT ULTRA FLOW";
                    break;
                case "10":
                    result = "STANDBY AT FINE FLOW";
                    break;
                case "11":
                    result = "STANDBY AT GROSS FLOW";
                    break;
                case "12":
                    result = "STANDBY AT SNIFFER/A";
                    break;
                case "13":
                    result = "STANDBY AT SNIFFER/B";
                    break;
                case "14":
                    result = "ROUGHING AT AUTO MODE";
                    break;
                case "15":
                    result = "ROUGHING AT ULTRA FLOW";
                    break;
                case "16":
                    result = "ROUGHING AT FINE FLOW";
                    break;
                case "17":
                    result = "ROUGHING AT GROSS FLOW";
                    break;
                case "18":
                    result = "TESTING AT GROSS FLOW(AUTO)";
                    break;
                case "19":
                    result = "TESTING AT FINE FLOW(AUTO)";
                    break;
                case "20":
                    result = "TESTING AT ULTRA FLOW(AUTO)";
                    break;
                case "21":
                    result = "TESTING AT GROSS FLOW";
                    break;
                case "22":
                    result = "TESTING AT FINE FLOW";
                    break;
                case "23":
                    result = "TESTING AT ULTRA FLOW";
                    break;
                case "24":
                    result = "TESTING AT SNIFFER/A";
                    break;
                case "25":
                    result = "TESTING AT SNIFFER/B";
                    break;
                case "26":
                    result = "OVER RANGE";
                    break;
                case "27":
                    result = "CLEAN UP PROCESSING";
                    break;
                case "28":
                    result = "PUSH VENT";
                    break;
                case "29":
                    result = "SENSIVITY CHECKING";
                    break;
                case "30":
                    result = "ROUGHING AT CAL.CHECK";
                    break;
                case "31":
                    result = "CAL.LEAK VALUE CHECKING";
                    break;
                case "32":
                    result = "SETTINGS";
                    break;
                case "33":
                    result = "INFORMATION";
                    break;
                case "34":
                    result = "SYSTEM CALIBRATION CHECKING";
                    break;
                case "35":
                    result = "SYSTEM BACKGROUND CHECKING";
                    break;
                case "36":
                    result = "CAL.LEAK VALUE CHECK WATING";
                    break;
                // Codes 85 to 87 are the hold states; they stand apart from the 00 to 36 run, and
                // no value between the two runs has a case.
                case "85":
                    result = "WATING TEST HOLD";
                    break;
                case "86":
                    result = "DURING ROUGHING TEST HOLD";
                    break;
                case "87":
                    result = "DURING TEST HOLD";
                    break;
                // The default repeats the "00" text instead of signalling an error, so a garbled
                // status still displays as READY.
                default:
                    result = "READY";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns the name for a one-character test mode code. Only 0 to 3, 7 and 8 are known; any
        /// other value, null included, keeps the initial "NONE", e.g. "4" gives "NONE".
        /// </summary>
        public static string getTestMode(string no)
        {
            var result = "NONE";
            switch (no)
            {
                case "0":
                    result = "AUTO MODE";
                    break;
                case "1":
                    result = "ULTRA FLOW FIXED";
                    break;
                case "2":
                    result = "FINE FLOW FIXED";
                    break;
                case "3":
                    result = "GROSS FLOW FIXED";
                    break;
                // "8" comes before "7" here, as it does in getTestModeNo, which gives the
                // flow-rate sniffer the number 4 and the concentration sniffer 5. The order of
                // cases does not affect which case matches.
                case "8":
                    result = "SNIFFER(FLOW RATE)";
                    break;
                case "7":
                    result = "SNIFFER(CONCENTRATION)";
                    break;

            }

            return result;
        }

        /// <summary>
        /// Turns a test mode code into a dense number from 0 to 5 by remapping the two sniffer
        /// codes: "8" becomes 4 and "7" becomes 5. "0" to "3" pass through unchanged, so together
        /// they fill 0 to 5 with no gap. Every branch assigns the result, so the initial 0 is never
        /// returned as such.
        /// </summary>
        public static int getTestModeNo(string no)
        {
            var result = 0;
            switch (no)
            {
                case "8":
                    result = 4;
                    break;
                case "7":
                    result = 5;
                    break;
                // int.Parse accepts any integer text, so "12" returns 12, outside 0 to 5.
                // Non-numeric text throws FormatException and null throws ArgumentNullException;
                // neither is caught here.
                default:
                    result = int.Parse(no);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Looks up the leak-rate unit label by index 0 to 11; e.g. 1 gives "mbar⋅L/s". A negative
        /// or larger index, such as 12, leaves the result empty rather than throwing, so an unknown
        /// unit shows as blank text.
        /// </summary>
        public static string getLeakRateUnit(int no)
        {
            var result = "";
            switch (no)
            {
                case 0:
                    result = "Pa⋅m³/s";
                    break;
                case 1:
                    result = "mbar⋅L/s";
                    break;
                case 2:
                    result = "atm⋅cc/s";
                    break;
                case 3:
                    result = "Torr⋅L/s";
                    break;
                case 4:
                    result = "lusec";
                    break;
                case 5:
                    result = "sccm";
                    break;
                case 6:
                    result = "Mol/s";
                    break;
                case 7:
                    result = "ppm";
                    break;
                case 8:
                    result = "oz/a";
                    break;
                case 9:
                    result = "g/a";
                    break;
                case 10:
                    result = "%×R";
                    break;
                case 11:
                    result = "Amp.";
                    break;
            }

            return result;
        }
    }
}
