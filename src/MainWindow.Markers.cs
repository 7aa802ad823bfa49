/*
 * Formats leak-rate readings for display and handles four marker slots for the main window's
 * charts. leakRateFormat chooses a cutoff from the unit and from a mode number, which
 * JudgeTestMode derives from the status text and a gas number, and rewrites values at or below
 * that cutoff with a 0.xx mantissa. A click or a Left/Right key on the chart places markers on the
 * leak-rate and test-port-pressure charts and copies the point's values, plus the matching
 * mLogDataList entry, into galberio's slot fields; GetMarkerTime later parses the stored time text
 * back to milliseconds. Names and comments are edited through a single shared MarkerWindow,
 * WriteLogMarkers merges filled slots into the log CSV by time, and WriteOutputFile appends a
 * judged result line to the output file. The galberio view model, the two charts in
 * testMonitorControl, mFileManager and mMarkerWindow are the state these methods share.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Linq;
using System.Text;
using System.Management;
using System.IO;
using AlraNex.MonitorViewModel;
using Chart;

namespace AlraNex
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Leakrate値の表示フォーマット変換
        /// </summary>
        /// <param name="leakRateValue"></param>
        /// <returns></returns>
        private String leakRateFormat(Double leakRateValue, String mLRateUnit, String mStatus, int gasNo)
        {

            // txt stays empty until a unit and mode rule matches; an empty txt at the end means
            // the value gets the plain two-decimal scientific format instead.
            String txt = "";

            // Four-digit mantissa in scientific notation, e.g. 3.456e-13 gives "3.456E-13". Only
            // the part before 'E' is reused below, and Double.Parse reads it back under the same
            // current culture that produced it.
            String temp = String.Format("{0:0.000E+00}", leakRateValue);

            // Decimal exponent of the value: 3.456e-13 gives floor(-12.46) = -13. Each rule below
            // compares this exponent against a cutoff and produces the shifted text only at or
            // below that cutoff.
            int threshold = (int)Math.Floor(Math.Log10(leakRateValue));

            // Exponents of -100 or lower skip every rule and fall through to the plain format at
            // the end.
            if (threshold > -100)
            {
                // The mantissa is moved one decade down, so 3.456 becomes 0.3456. Pairing it with
                // exponent threshold + 1 keeps the magnitude, e.g. 3.456e-13 is written
                // "0.35E-12".
                Double leakRate = (Double.Parse(temp.Split('E')[0])) / 10.0;
                // A unit string that matches no case leaves txt empty and gets the plain format.
                switch (mLRateUnit)
                {
                    case "Pa⋅m³/s":
                        // The mode from JudgeTestMode picks the cutoff. In every unit block that
                        // handles all six modes, modes 2, 3 and 4 share one cutoff, mode 5 is one
                        // decade above it, mode 1 is two decades below it, and mode 0 is two
                        // decades below mode 1.
                        switch (JudgeTestMode(mStatus, gasNo))
                        {
                            case 0:
                                // Pa⋅m³/s in mode 0 is the only rule with a sub-case: exponent -14
                                // is written against exponent -12 instead of -13.
                                if (threshold <= -13)
                                {
                                    if (threshold == -14)
                                    {
                                        // Second shift for exponent -14: 3.456e-14 gives leakRate
                                        // 0.03456 and the text "0.03E-12", two decades above the
                                        // true exponent.
                                        leakRate = leakRate / (10.0);

                                        txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 2);
                                    }
                                    else
                                    {
                                        // Exponent -13 and every exponent below -14 use the
                                        // ordinary one-decade shift, e.g. 3.456e-15 gives
                                        // "0.35E-14".
                                        txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                    }

                                }
                                // A value above the cutoff leaves txt empty here, so 3.456e-12 in
                                // this mode ends as "3.46E-12".
                                break;
                            // Mode 1 is FINE flow with gas number 0, and its cutoff is two decades
                            // above mode 0.
                            case 1:
                                if (threshold <= -11)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 2:
                                if (threshold <= -9)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            // Mode 3 is FINE flow with a nonzero gas number. Its cutoff equals
                            // mode 2's here and in every other unit block.
                            case 3:
                                if (threshold <= -9)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                            case 4:
                                if (threshold <= -9)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                            // Mode 5 covers the SNIFFER/B statuses, and its cutoff of -8 is one
                            // decade above mode 4.
                            case 5:
                                if (threshold <= -8)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                        }
                        break;
                    // The mbar⋅L/s, atm⋅cc/s and Torr⋅L/s blocks use identical cutoffs, each one
                    // decade above the Pa⋅m³/s cutoff for the same mode.
                    case "mbar⋅L/s":
                        switch (JudgeTestMode(mStatus, gasNo))
                        {
                            case 0:
                                if (threshold <= -12)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 1:
                                if (threshold <= -10)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 2:
                                if (threshold <= -8)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 3:
                                if (threshold <= -8)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                            case 4:
                                if (threshold <= -8)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                            case 5:
                                if (threshold <= -7)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                        }
                        break;
                    case "atm⋅cc/s":
                        switch (JudgeTestMode(mStatus, gasNo))
                        {
                            case 0:
                                if (threshold <= -12)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 1:
                                if (threshold <= -10)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 2:
                                if (threshold <= -8)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 3:
                                if (threshold <= -8)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                            case 4:
                                if (threshold <= -8)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 5:
                                if (threshold <= -7)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                        }
                        break;
                    case "Torr⋅L/s":
                        switch (JudgeTestMode(mStatus, gasNo))
                        {
                            case 0:
                                if (threshold <= -12)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 1:
                                if (threshold <= -10)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 2:
                                if (threshold <= -8)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 3:
                                if (threshold <= -8)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                            case 4:
                                if (threshold <= -8)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 5:
                                if (threshold <= -7)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                        }
                        break;
                    // lusec and g/a share the same cutoffs, from -9 in mode 0 up to -4 in mode 5.
                    case "lusec":
                        switch (JudgeTestMode(mStatus, gasNo))
                        {
                            case 0:
                                if (threshold <= -9)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 1:
                                if (threshold <= -7)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 2:
                                if (threshold <= -5)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 3:
                                if (threshold <= -5)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                            case 4:
                                if (threshold <= -5)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 5:
                                if (threshold <= -4)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                        }
                        break;
                    case "sccm":
                        switch (JudgeTestMode(mStatus, gasNo))
                        {
                            case 0:
                                if (threshold <= -11)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 1:
                                if (threshold <= -9)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 2:
                                if (threshold <= -7)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 3:
                                if (threshold <= -7)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                            case 4:
                                if (threshold <= -7)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 5:
                                if (threshold <= -6)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                        }
                        break;
                    // Mol/s has the lowest cutoffs of all the units, from -17 in mode 0 to -12 in
                    // mode 5.
                    case "Mol/s":
                        switch (JudgeTestMode(mStatus, gasNo))
                        {
                            case 0:
                                if (threshold <= -17)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 1:
                                if (threshold <= -15)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 2:
                                if (threshold <= -13)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 3:
                                if (threshold <= -13)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                            case 4:
                                if (threshold <= -13)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 5:
                                if (threshold <= -12)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                        }
                        break;
                    // ppm handles only modes 4 and 5, the SNIFFER statuses. In modes 0 to 3 txt
                    // stays empty and the plain format is used.
                    case "ppm":
                        switch (JudgeTestMode(mStatus, gasNo))
                        {
                            case 4:
                                if (threshold <= -1)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 5:
                                if (threshold <= -1)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                        }
                        break;
                    case "oz/a":
                        switch (JudgeTestMode(mStatus, gasNo))
                        {
                            case 0:
                                if (threshold <= -10)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 1:
                                if (threshold <= -8)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 2:
                                if (threshold <= -6)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 3:
                                if (threshold <= -6)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                            case 4:
                                if (threshold <= -6)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 5:
                                if (threshold <= -5)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                        }
                        break;
                    case "g/a":
                        switch (JudgeTestMode(mStatus, gasNo))
                        {
                            case 0:
                                if (threshold <= -9)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 1:
                                if (threshold <= -7)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 2:
                                if (threshold <= -5)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 3:
                                if (threshold <= -5)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;

                            case 4:
                                if (threshold <= -5)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                            case 5:
                                if (threshold <= -4)
                                {
                                    txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                                }
                                break;
                        }
                        break;
                    // %×R and Amp. ignore the test mode and apply cutoff -1 alone, so any value
                    // below 0.1 is shifted: 0.05 has exponent -2, leakRate 0.5 and text
                    // "0.50E-01".
                    case "%×R":
                        if (threshold <= -1)
                        {
                            txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                        }
                        break;
                    case "Amp.":
                        if (threshold <= -1)
                        {
                            txt = String.Format("{0:0.00}E{1:00}", leakRate, threshold + 1);
                        }
                        break;


                }
            }

            // This catches every path that set no text: a value above its cutoff, a unit or mode
            // with no rule, or an exponent that failed the guard. Each gets two-decimal scientific
            // notation, e.g. 3.456e-9 gives "3.46E-09".
            if (txt.Equals(""))
            {
                txt = String.Format("{0:0.00E+00}", leakRateValue);
            }

            return txt;
        }

        /// <summary>
        /// Maps the status text to a mode number from 0 to 5 for leakRateFormat: ULTRA flow is 0,
        /// FINE flow is 1 for gas 0 and 3 otherwise, GROSS flow is 2, SNIFFER/A is 4 and SNIFFER/B
        /// is 5. Matching is exact and case-sensitive, and a null status throws on the first Equals
        /// call.
        /// </summary>
        private int JudgeTestMode(String mStatus, int gas)
        {
            if (
                (mStatus.Equals("STANDBY AT ULTRA FLOW"))
                || (mStatus.Equals("ROUGHING AT ULTRA FLOW"))
                || (mStatus.Equals("TESTING AT ULTRA FLOW(AUTO)"))
                || (mStatus.Equals("TESTING AT ULTRA FLOW"))
            )
            {
                return 0;
            }
            else if (
                (mStatus.Equals("STANDBY AT FINE FLOW"))
                || (mStatus.Equals("ROUGHING AT FINE FLOW"))
                || (mStatus.Equals("TESTING AT FINE FLOW(AUTO)"))
                || (mStatus.Equals("TESTING AT FINE FLOW"))
            )
            {
                // The gas number matters only for FINE flow. getGasNo returns 0 whenever
                // galberio.IsGasH2 is false.
                if (gas == 0)
                {
                    return 1;
                }

                return 3;
            }
            else if (
                (mStatus.Equals("STANDBY AT GROSS FLOW"))
                        || (mStatus.Equals("ROUGHING AT GROSS FLOW"))
                        || (mStatus.Equals("TESTING AT GROSS FLOW(AUTO)"))
                || (mStatus.Equals("TESTING AT GROSS FLOW"))
            )
            {
                return 2;
            }
            else if (
                (mStatus.Equals("STANDBY AT SNIFFER/A"))
                 || (mStatus.Equals("TESTING AT SNIFFER/A"))
            )
            {
                return 4;
            }
            else if (
                (mStatus.Equals("STANDBY AT SNIFFER/B"))
                 || (mStatus.Equals("TESTING AT SNIFFER/B"))
            )
            {
                return 5;
            }

            // Any status not listed, including an empty one, falls back to mode 0 and so to the
            // ULTRA flow cutoffs.
            return 0;
        }

        /// <summary>
        /// Gasの状態を取得
        /// </summary>
        /// <returns></returns>
        private int getGasNo()
        {
            // Gas number is 1 when galberio.IsGasH2 is true and 0 otherwise; 0 is the value
            // JudgeTestMode checks to choose mode 1 for FINE flow.
            if (galberio.IsGasH2)
            {
                return 1;
            }

            return 0;
        }

        /**
	 * Chart Area を MouseDown Event
	 */
        private void OnChartAreaMouseDown(Point mPoint)
        {

            // Clicks are ignored when no test is running and automatic measurement is on. During a
            // test, or with automatic measurement off, a marker is placed.
            if (!galberio.IsTesting && galberio.DataMeasureAuto)
            {
                return;
            }

            // Markerの追加
            Task.Run(() =>
            {
                // Runs on a thread-pool thread. The leak-rate chart turns the click point into a
                // data time, and that one time fetches the point from both charts, so the two
                // markers line up.
                double dataTime = testMonitorControl.leakRateChart.GetSeriesDataTime(mPoint);
                SeriesData leakRatedata = testMonitorControl.leakRateChart.GetSeriesData(dataTime, mPoint.X);
                // The test-port-pressure value is looked up with the leak-rate chart's time, not
                // with a time of its own.
                SeriesData tpressdata = testMonitorControl.testPortPressChart.GetSeriesData(dataTime, mPoint.X);

                // The chart markers are added before the log search, so they appear even when no
                // log entry reaches dataTime and the galberio slot fields stay unchanged.
                testMonitorControl.leakRateChart.AddMarker(leakRatedata);
                testMonitorControl.testPortPressChart.AddMarker(tpressdata);

                // An empty mLogDataList skips the loop entirely, and only the chart markers are
                // added.
                for (int i = 0; i < mLogDataList.Count; i++)
                {

                    // The scan starts at the first entry and stops at the first one whose
                    // TEST_TIME is at or after the clicked time. That entry's DATE, TEMP and
                    // TMP_TEMP fill the slot's log fields, and the loop breaks after it.
                    if (mLogDataList[i].TEST_TIME >= dataTime)
                    {
                        // Elapsed time of the chart point, taken as milliseconds, e.g. 75250 ms.
                        TimeSpan ts = TimeSpan.FromMilliseconds(leakRatedata.time);

                        // Only the first slot whose add flag is set receives the values, checked
                        // in order 1 to 4. If no flag is set, nothing in galberio changes.
                        if (galberio.MarkerAddFlag1)
                        {
                            // The hours part is left out under one hour: 75250 ms gives
                            // "01:15.250" and 3723004 ms gives "01:02:03.004". GetMarkerTime
                            // parses both shapes back to milliseconds, and TimeSpan.Hours leaves
                            // out whole days.
                            if (ts.Hours == 0)
                            {
                                galberio.MarkerTime1 = String.Format("{0:00}:{1:00}.{2:000}", ts.Minutes, ts.Seconds, ts.Milliseconds);
                            }
                            else
                            {
                                galberio.MarkerTime1 = String.Format("{0:00}:{1:00}:{2:00}.{3:000}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                            }
                            // Stored as two-decimal scientific text directly, not through
                            // leakRateFormat.
                            galberio.MarkerLRate1 = String.Format("{0:0.00E+00}", leakRatedata.value);
                            galberio.MarkerTP1 = String.Format("{0:0.00E+00}", tpressdata.value);
                            // The date and temperatures come from the log entry, while the time,
                            // leak rate and pressure come from the chart point.
                            galberio.MarkerDateTime1 = mLogDataList[i].DATE;
                            galberio.MarkerTEMP1 = mLogDataList[i].TEMP;
                            galberio.MarkerTMPTEMP1 = mLogDataList[i].TMP_TEMP;
                        }
                        else if (galberio.MarkerAddFlag2)
                        {
                            if (ts.Hours == 0)
                            {
                                galberio.MarkerTime2 = String.Format("{0:00}:{1:00}.{2:000}", ts.Minutes, ts.Seconds, ts.Milliseconds);
                            }
                            else
                            {
                                galberio.MarkerTime2 = String.Format("{0:00}:{1:00}:{2:00}.{3:000}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                            }
                            galberio.MarkerLRate2 = String.Format("{0:0.00E+00}", leakRatedata.value);
                            galberio.MarkerTP2 = String.Format("{0:0.00E+00}", tpressdata.value);
                            galberio.MarkerDateTime2 = mLogDataList[i].DATE;
                            galberio.MarkerTEMP2 = mLogDataList[i].TEMP;
                            galberio.MarkerTMPTEMP2 = mLogDataList[i].TMP_TEMP;
                        }
                        else if (galberio.MarkerAddFlag3)
                        {
                            if (ts.Hours == 0)
                            {
                                galberio.MarkerTime3 = String.Format("{0:00}:{1:00}.{2:000}", ts.Minutes, ts.Seconds, ts.Milliseconds);
                            }
                            else
                            {
                                galberio.MarkerTime3 = String.Format("{0:00}:{1:00}:{2:00}.{3:000}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                            }
                            galberio.MarkerLRate3 = String.Format("{0:0.00E+00}", leakRatedata.value);
                            galberio.MarkerTP3 = String.Format("{0:0.00E+00}", tpressdata.value);
                            galberio.MarkerDateTime3 = mLogDataList[i].DATE;
                            galberio.MarkerTEMP3 = mLogDataList[i].TEMP;
                            galberio.MarkerTMPTEMP3 = mLogDataList[i].TMP_TEMP;
                        }
                        else if (galberio.MarkerAddFlag4)
                        {
                            if (ts.Hours == 0)
                            {
                                galberio.MarkerTime4 = String.Format("{0:00}:{1:00}.{2:000}", ts.Minutes, ts.Seconds, ts.Milliseconds);
                            }
                            else
                            {
                                galberio.MarkerTime4 = String.Format("{0:00}:{1:00}:{2:00}.{3:000}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
                            }
                            galberio.MarkerLRate4 = String.Format("{0:0.00E+00}", leakRatedata.value);
                            galberio.MarkerTP4 = String.Format("{0:0.00E+00}", tpressdata.value);
                            galberio.MarkerDateTime4 = mLogDataList[i].DATE;
                            galberio.MarkerTEMP4 = mLogDataList[i].TEMP;
                            galberio.MarkerTMPTEMP4 = mLogDataList[i].TMP_TEMP;
                        }
                        break;
                    }
                }
            });
        }

        /**
	 * Scrollbarの位置を変更
	 */
        private void MoveScrollBar(int minValue, int maxValue)
        {

            // The chart's visible horizontal range is set first, then chartChangeFlag is set to
            // true.
            this.testMonitorControl.SetHorizontalRange(minValue, maxValue);

            chartChangeFlag = true;
        }

        /**
	 * Chart Area を KeyDown Event(Left and Right key)
	 */
        private Point OnChartAreaKeyDown(Key key, Point point)
        {

            // Same guard as OnChartAreaMouseDown. When it applies, the point is returned unchanged
            // and no marker is placed.
            if (!galberio.IsTesting && galberio.DataMeasureAuto)
            {
                return point;
            }

            // Each Left or Right press moves the point 5 units along X. Any other key leaves the
            // point where it is but still places a marker there.
            double diff = 5;
            if (key == Key.Left)
            {
                point.X -= diff;
            }
            else if (key == Key.Right)
            {
                point.X += diff;
            }

            // The click handler places the marker at the moved point. The moved point is returned
            // so the caller can start the next key press from it.
            OnChartAreaMouseDown(point);

            return point;
        }

        /*
	 * Output Fileの書込み
	 */
        private void WriteOutputFile(int statusNo)
        {
            // The whole write runs on a thread-pool thread. onOutputButton is set to false only
            // after the line has been written, and it keeps its value if any step throws first.
            Task.Run(() =>
            {
                // A missing output file is first created holding Galberio.OUTPUT_FILE_HEADER, so
                // the header comes before any result line.
                if (!mFileManager.isFileExist(galberio.LogFolderPath, galberio.OutputFileName))
                {
                    mFileManager.Write(galberio.LogFolderPath, galberio.OutputFileName, Galberio.OUTPUT_FILE_HEADER, true);
                }

                // The file's row count, read before this append, becomes the second field of the
                // new line; the path is joined with "/".
                int rows = mFileManager.GetFileRows(galberio.LogFolderPath + "/" + galberio.OutputFileName);

                String flowType = "";
                // Status numbers map in pairs: 18 and 21 to GROSS, 19 and 22 to FINE, 20 and 23 to
                // ULTRA, 24 and 25 to SNIF. Any other number leaves the flow field empty.
                if (statusNo == 18 || statusNo == 21)
                {
                    flowType = "GROSS";
                }
                else if (statusNo == 19 || statusNo == 22)
                {
                    flowType = "FINE";
                }
                else if (statusNo == 20 || statusNo == 23)
                {
                    flowType = "ULTRA";
                }
                else if (statusNo == 24 || statusNo == 25)
                {
                    flowType = "SNIF";
                }

                // The result starts as NG and becomes OK only when both texts pass IsNumber and
                // the leak rate is strictly below Setpoint1. "2.0E-10" against "1.0E-09" is OK,
                // equal values are NG, and non-numeric text is NG.
                String Judge = "NG";

                if (IsNumber(galberio.LeakRateValue) && IsNumber(galberio.Setpoint1) && (double.Parse(galberio.LeakRateValue) < double.Parse(galberio.Setpoint1)))
                {
                    Judge = "OK";
                }

                // Fields in order are current local time, row count, flow type, leak rate,
                // judgement, pressure and inside temperature, then a trailing comma and a newline.
                String outputString = DateTime.Now.ToString() + "," +
                                  rows.ToString() + "," +
                                  flowType + "," +
                                  galberio.LeakRateValue + "," +
                                  Judge + "," +
                                  galberio.PressureValue + "," +
                                  galberio.InsideTemp.ToString() + ",\n";

                // Appends with the same call and flag used for the header above.
                mFileManager.Write(galberio.LogFolderPath, galberio.OutputFileName, outputString, true);

                onOutputButton = false;
            });
        }

        /**
	 * Log fileにMarkerを記入
	 */
        private void WriteLogMarkers()
        {
            // Does nothing unless at least one marker time is set. Otherwise the whole log CSV is
            // read, rebuilt with marker rows merged in by time, and written back over the same
            // file using mFileManager.Encode.
            if (!galberio.MarkerTime1.Equals("") || !galberio.MarkerTime2.Equals("") || !galberio.MarkerTime3.Equals("") || !galberio.MarkerTime4.Equals(""))
            {
                String fileName = galberio.LogFolderPath + "/" + galberio.LogFileName + ".csv";
                StringBuilder sb = new StringBuilder();
                String[] lines = File.ReadAllLines(fileName, mFileManager.Encode);
                // Each marker is written at most once. A marker whose time is later than every
                // data row is never written.
                bool marker1Written = false;
                bool marker2Written = false;
                bool marker3Written = false;
                bool marker4Written = false;

                for (int i = 0; i < lines.GetLength(0); i++)
                {
                    // Split on plain commas, so field 1 is the second column of each line.
                    String[] line = lines[i].Split(',');


                    // Data rows have more than five fields and a first field that does not contain
                    // "DateTime". Column 1 must parse as an integer millisecond time, or int.Parse
                    // throws and the file is not rewritten. Every other line is copied unchanged.
                    if (line.Length > 5 && !line[0].Contains("DateTime"))
                    {
                        // Exact match: when a marker's time equals this row's time, the marker row
                        // is written in place of the data row, and that data row is not copied.
                        // Slots are tried in order 1 to 4, and at most one marker is matched per
                        // row.
                        if (!galberio.MarkerTime1.Equals("") && (GetMarkerTime(galberio.MarkerTime1) == int.Parse(line[1])) && !marker1Written)
                        {
                            // Marker row fields are log date, time in milliseconds, leak rate,
                            // test-port pressure, TEMP, TMP_TEMP, slot number, name and comment.
                            sb.AppendLine(galberio.MarkerDateTime1.ToString() + "," + GetMarkerTime(galberio.MarkerTime1).ToString() + "," + galberio.MarkerLRate1 + "," + galberio.MarkerTP1 + "," + galberio.MarkerTEMP1 + "," + galberio.MarkerTMPTEMP1 + ",1," + galberio.MarkerName1 + "," + galberio.MarkerComment1);
                            marker1Written = true;
                        }
                        else if (!galberio.MarkerTime2.Equals("") && (GetMarkerTime(galberio.MarkerTime2) == int.Parse(line[1])) && !marker2Written)
                        {
                            sb.AppendLine(galberio.MarkerDateTime2.ToString() + "," + GetMarkerTime(galberio.MarkerTime2).ToString() + "," + galberio.MarkerLRate2 + "," + galberio.MarkerTP2 + "," + galberio.MarkerTEMP2 + "," + galberio.MarkerTMPTEMP2 + ",2," + galberio.MarkerName2 + "," + galberio.MarkerComment2);
                            marker2Written = true;
                        }
                        else if (!galberio.MarkerTime3.Equals("") && (GetMarkerTime(galberio.MarkerTime3) == int.Parse(line[1])) && !marker3Written)
                        {
                            sb.AppendLine(galberio.MarkerDateTime3.ToString() + "," + GetMarkerTime(galberio.MarkerTime3).ToString() + "," + galberio.MarkerLRate3 + "," + galberio.MarkerTP3 + "," + galberio.MarkerTEMP3 + "," + galberio.MarkerTMPTEMP3 + ",3," + galberio.MarkerName3 + "," + galberio.MarkerComment3);
                            marker3Written = true;
                        }
                        else if (!galberio.MarkerTime4.Equals("") && (GetMarkerTime(galberio.MarkerTime4) == int.Parse(line[1])) && !marker4Written)
                        {
                            sb.AppendLine(galberio.MarkerDateTime4.ToString() + "," + GetMarkerTime(galberio.MarkerTime4).ToString() + "," + galberio.MarkerLRate4 + "," + galberio.MarkerTP4 + "," + galberio.MarkerTEMP4 + "," + galberio.MarkerTMPTEMP4 + ",4," + galberio.MarkerName4 + "," + galberio.MarkerComment4);
                            marker4Written = true;
                        }
                        else
                        {
                            // No exact match: the first unwritten marker whose time is at or
                            // before this row's time goes in ahead of the row, and then the row is
                            // copied. With rows at 1000, 2000 and 3000 ms and marker 1 at 1500 ms,
                            // marker 1 lands between 1000 and 2000. Two markers due at the same
                            // row go in one per row, the second ahead of the next row.
                            if (!galberio.MarkerTime1.Equals("") && (GetMarkerTime(galberio.MarkerTime1) <= int.Parse(line[1])) && !marker1Written)
                            {
                                sb.AppendLine(galberio.MarkerDateTime1.ToString() + "," + GetMarkerTime(galberio.MarkerTime1).ToString() + "," + galberio.MarkerLRate1 + "," + galberio.MarkerTP1 + "," + galberio.MarkerTEMP1 + "," + galberio.MarkerTMPTEMP1 + ",1," + galberio.MarkerName1 + "," + galberio.MarkerComment1);
                                marker1Written = true;
                            }
                            else if (!galberio.MarkerTime2.Equals("") && (GetMarkerTime(galberio.MarkerTime2) <= int.Parse(line[1])) && !marker2Written)
                            {
                                sb.AppendLine(galberio.MarkerDateTime2.ToString() + "," + GetMarkerTime(galberio.MarkerTime2).ToString() + "," + galberio.MarkerLRate2 + "," + galberio.MarkerTP2 + "," + galberio.MarkerTEMP2 + "," + galberio.MarkerTMPTEMP2 + ",2," + galberio.MarkerName2 + "," + galberio.MarkerComment2);
                                marker2Written = true;
                            }
                            else if (!galberio.MarkerTime3.Equals("") && (GetMarkerTime(galberio.MarkerTime3) <= int.Parse(line[1])) && !marker3Written)
                            {
                                sb.AppendLine(galberio.MarkerDateTime3.ToString() + "," + GetMarkerTime(galberio.MarkerTime3).ToString() + "," + galberio.MarkerLRate3 + "," + galberio.MarkerTP3 + "," + galberio.MarkerTEMP3 + "," + galberio.MarkerTMPTEMP3 + ",3," + galberio.MarkerName3 + "," + galberio.MarkerComment3);
                                marker3Written = true;
                            }
                            else if (!galberio.MarkerTime4.Equals("") && (GetMarkerTime(galberio.MarkerTime4) <= int.Parse(line[1])) && !marker4Written)
                            {
                                sb.AppendLine(galberio.MarkerDateTime4.ToString() + "," + GetMarkerTime(galberio.MarkerTime4).ToString() + "," + galberio.MarkerLRate4 + "," + galberio.MarkerTP4 + "," + galberio.MarkerTEMP4 + "," + galberio.MarkerTMPTEMP4 + ",4," + galberio.MarkerName4 + "," + galberio.MarkerComment4);
                                marker4Written = true;
                            }

                            // The data row follows whatever marker was inserted ahead of it, or
                            // stands alone when none was due.
                            sb.AppendLine(lines[i]);
                        }
                    }
                    else
                    {
                        // Header lines and short lines keep their position and text.
                        sb.AppendLine(lines[i]);
                    }
                }

                // The rebuilt text replaces the file contents, and every line ends with the
                // newline AppendLine adds.
                File.WriteAllText(fileName, sb.ToString(), mFileManager.Encode);
            }
        }

        /*
         * Marker時間取得（ミリ秒）
         */
        public int GetMarkerTime(String marker)
        {

            // Reverses the marker time text written in OnChartAreaMouseDown: "01:15.250" gives
            // 1×60000 + 15×1000 + 250 = 75250, and "01:02:03.004" gives 3600000 + 120000 + 3000 +
            // 4 = 3723004.
            String[] times = marker.Split(':');
            // The last colon part holds seconds and fraction. The fraction is read as a whole
            // integer, so it counts as milliseconds only with three digits, and text without '.'
            // throws IndexOutOfRangeException.
            String[] sec = times[times.Length - 1].Split('.');
            int markerTime = 0;
            // Three or more parts are read as hours, minutes and seconds, and two parts as minutes
            // and seconds. An empty string throws FormatException, which is why WriteLogMarkers
            // checks each time for empty text before calling this.
            if (times.Length > 2)
            {
                markerTime = int.Parse(times[0]) * 60 * 60 * 1000 + int.Parse(times[1]) * 60 * 1000 + int.Parse(sec[0]) * 1000 + int.Parse(sec[1]);
            }
            else
            {
                markerTime = int.Parse(times[0]) * 60 * 1000 + int.Parse(sec[0]) * 1000 + int.Parse(sec[1]);
            }
            return markerTime;
        }

        /*
	 * Marker追加ボタンのイベント(1-4)
	 */
        private void BtMarker1AddClick(object sender, RoutedEventArgs e)
        {
            // Each Add and Remove button passes its fixed slot number, 1 to 4, to SetMarkerAddFlag
            // or RemoveMarker.
            SetMarkerAddFlag(1);
        }

        private void BtMarker1RemoveClick(object sender, RoutedEventArgs e)
        {
            RemoveMarker(1);
        }

        private void BtMarker2AddClick(object sender, RoutedEventArgs e)
        {
            SetMarkerAddFlag(2);
        }

        private void BtMarker2RemoveClick(object sender, RoutedEventArgs e)
        {
            RemoveMarker(2);
        }

        private void BtMarker3AddClick(object sender, RoutedEventArgs e)
        {
            SetMarkerAddFlag(3);
        }

        private void BtMarker3RemoveClick(object sender, RoutedEventArgs e)
        {
            RemoveMarker(3);
        }

        private void BtMarker4AddClick(object sender, RoutedEventArgs e)
        {
            SetMarkerAddFlag(4);
        }

        private void BtMarker4RemoveClick(object sender, RoutedEventArgs e)
        {
            RemoveMarker(4);
        }

        private void MarkerWindow_BtEnterClickEvent(object sender, MarkerWindow.MEventArgs e)
        {
            // The message splits on commas into slot number, name and comment. Fewer than three
            // fields changes nothing, and any text after a third comma is dropped.
            String[] markers = e.Message.Split(',');

            if (markers.Length >= 3)
            {

                // Slot numbers other than "1" to "4" match no case and change nothing.
                switch (markers[0])
                {
                    case "1":
                        galberio.MarkerName1 = markers[1];
                        galberio.MarkerComment1 = markers[2];
                        break;
                    case "2":
                        galberio.MarkerName2 = markers[1];
                        galberio.MarkerComment2 = markers[2];
                        break;
                    case "3":
                        galberio.MarkerName3 = markers[1];
                        galberio.MarkerComment3 = markers[2];
                        break;
                    case "4":
                        galberio.MarkerName4 = markers[1];
                        galberio.MarkerComment4 = markers[2];
                        break;
                }
            }

            // The window closes in every case, which runs the Closed handler added when it was
            // created and resets mMarkerWindow to null.
            mMarkerWindow.Close();

        }

        private void BtMarkerDetail1Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only one MarkerWindow exists at a time. A new one is built with slot 1's current
            // values only when none is open; if a window for any slot is already open, it is
            // simply shown and brought forward with its own slot.
            if (mMarkerWindow == null)
            {

                // Arguments are slot id, name, leak rate, test-port pressure, time text and
                // comment.
                mMarkerWindow = new MarkerWindow("1", galberio.MarkerName1, galberio.MarkerLRate1, galberio.MarkerTP1, galberio.MarkerTime1, galberio.MarkerComment1);
                // Enter in the window routes its message to MarkerWindow_BtEnterClickEvent, which
                // stores the name and comment for the slot named in the message.
                mMarkerWindow.BtMarkerEnterClickEvent += new MarkerWindow.MEventHandler(this.MarkerWindow_BtEnterClickEvent);
                mMarkerWindow.Closed += (s, ea) =>
                {
                    // Clearing the field on close lets the next detail click build a fresh window.
                    mMarkerWindow = null;
                };
            }
            mMarkerWindow.Show();
            // Activate brings an already open window to the front rather than opening a second
            // one.
            mMarkerWindow.Activate();
        }

        private void BtMarkerDetail2Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (mMarkerWindow == null)
            {
                // Same flow as the slot 1 handler, with slot 2's values.
                mMarkerWindow = new MarkerWindow("2", galberio.MarkerName2, galberio.MarkerLRate2, galberio.MarkerTP2, galberio.MarkerTime2, galberio.MarkerComment2);
                mMarkerWindow.BtMarkerEnterClickEvent += new MarkerWindow.MEventHandler(this.MarkerWindow_BtEnterClickEvent);
                mMarkerWindow.Closed += (s, ea) =>
                {
                    mMarkerWindow = null;
                };
            }
            mMarkerWindow.Show();
            mMarkerWindow.Activate();

        }

        private void BtMarkerDetail3Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (mMarkerWindow == null)
            {
                // Same flow as the slot 1 handler, with slot 3's values.
                mMarkerWindow = new MarkerWindow("3", galberio.MarkerName3, galberio.MarkerLRate3, galberio.MarkerTP3, galberio.MarkerTime3, galberio.MarkerComment3);
                mMarkerWindow.BtMarkerEnterClickEvent += new MarkerWindow.MEventHandler(this.MarkerWindow_BtEnterClickEvent);
                mMarkerWindow.Closed += (s, ea) =>
                {
                    mMarkerWindow = null;
                };
            }
            mMarkerWindow.Show();
            mMarkerWindow.Activate();
        }

        private void BtMarkerDetail4Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (mMarkerWindow == null)
            {
                // Same flow as the slot 1 handler, with slot 4's values.
                mMarkerWindow = new MarkerWindow("4", galberio.MarkerName4, galberio.MarkerLRate4, galberio.MarkerTP4, galberio.MarkerTime4, galberio.MarkerComment4);
                mMarkerWindow.BtMarkerEnterClickEvent += new MarkerWindow.MEventHandler(this.MarkerWindow_BtEnterClickEvent);
                mMarkerWindow.Closed += (s, ea) =>
                {
                    mMarkerWindow = null;
                };
            }
            mMarkerWindow.Show();
            mMarkerWindow.Activate();
        }

        /*
	 * Marker一覧ボタンのイベント(1-4)
	 */
        private void BtMarker1ListClick(object sender, RoutedEventArgs e)
        {
            // Each list button passes its fixed slot number to ShowMarkerList.
            ShowMarkerList(1);
        }

        private void BtMarker2ListClick(object sender, RoutedEventArgs e)
        {
            ShowMarkerList(2);
        }

        private void BtMarker3ListClick(object sender, RoutedEventArgs e)
        {
            ShowMarkerList(3);
        }

        private void BtMarker4ListClick(object sender, RoutedEventArgs e)
        {
            ShowMarkerList(4);
        }

        /*
	 * Markerの点 (時間, リークレート, テストポート圧力) を一覧表示
	 */
        private void ShowMarkerList(int no)
        {
            // The slot's markers are read from both charts and paired by index, stopping at the
            // shorter list, so each row joins the i-th leak-rate marker with the i-th pressure
            // marker.
            var lRateList = testMonitorControl.leakRateChart.GetMarkerList(no);
            var tpList = testMonitorControl.testPortPressChart.GetMarkerList(no);
            var markerList = new List<MarkerData>();
            for (int i = 0; i < lRateList.Count && i < tpList.Count; i++)
            {
                // The time passes through as the leak-rate chart gives it, and both values become
                // two-decimal scientific text.
                markerList.Add(new MarkerData(lRateList[i].time, String.Format("{0:0.00E+00}", lRateList[i].value), String.Format("{0:0.00E+00}", tpList[i].value)));
            }
            // A new non-modal list window opens on every click, and this method does not close
            // earlier ones.
            new MakerListWindow(markerList).Show();
        }

    }
}
