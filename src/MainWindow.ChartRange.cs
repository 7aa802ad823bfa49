/*
 * Handlers for the leak-rate chart, sharing the `galberio` view-model, the `testMonitorControl`
 * chart and the `chartChangeFlag` field. The centre button takes the decade of the displayed leak
 * rate and builds a four-decade vertical window around it, pinned to that unit's limits. It then
 * passes both bounds through `RoundDown`, stores them in `galberio`, sends them to the chart and
 * sets `chartChangeFlag`. The chart-type handler narrows the window to one decade when index 1 is
 * chosen. The marker button keeps one difference window alive until it closes. `checkUpdateChart`
 * turns a running count and a time-scale index into a yes/no redraw decision.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Concurrent;
using System;

namespace AlraNex
{
    public partial class MainWindow : Window
    {
        ///-----------------------------------------------------------------//
        #region イベントハンドラー
        #region RIGHT領域
        /// <summary>　グラフの中央移動でのボタン動作　</summary>
        private void BtMoveCenterClick(object sender, RoutedEventArgs e)
        {
            // An empty leak-rate string means there is no reading to centre on, so the whole
            // handler does nothing and `chartChangeFlag` is left as it was.
            if (!galberio.LeakRateValue.Equals(""))
            {

                // Index 1 is the one `cmbChartType_Changed` treats as logarithmic with a
                // one-decade window. The ±2-decade window built below is meant for the other chart
                // type, so the selector is put back to 0 first.
                if (testMonitorControl.cmbChartType.SelectedIndex == 1)
                {
                    testMonitorControl.cmbChartType.SelectedIndex = 0;
                }

                //表示中のリークレートからレンジを設定する
                double leakratevalue = double.Parse(galberio.LeakRateValue);
                // `range` is the decade exponent of the reading. For example, 3.2e-7 gives log10 ≈
                // -6.49, which floors to -7. `double.Parse` throws on text it can't read. Log10 of
                // zero is negative infinity, so only a positive reading gives a usable decade.
                int range = (int)Math.Floor(Math.Log10(leakratevalue));
                // Each unit case applies the same three-way rule with its own MIN/MAX constants.
                // The window is always four decades wide, but it is shifted so that it never
                // passes the unit's limits.
                switch (galberio.LeakRateUnit)
                {
                    // With a maximum of 10^m, any range above m-2 (say m-1) yields [10^(m-4),
                    // 10^m] instead of the centred [10^(m-3), 10^(m+1)], which would pass the
                    // maximum. The lower branch does the same against MIN. `range` is an int
                    // compared with a double, so a limit that is not a power of ten still works.
                    case "Pa⋅m³/s":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_PAM3_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_PAM3_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_PAM3_MAX / 10000;
                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_PAM3_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_PAM3_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_PAM3_MIN;
                        }
                        else
                        {
                            // This is the centred case. With range -7 the axis becomes 1e-9 to
                            // 1e-5, leaving two decades on each side of the reading's decade.
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }
                        break;

                    // This is the same clamp as the Pa⋅m³/s case, only with the mbar⋅L/s limits. A
                    // change to the window width or clamp rule has to be repeated in every unit
                    // case, or units will behave differently.
                    case "mbar⋅L/s":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_MBAR_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_MBAR_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_MBAR_MAX / 10000;
                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_MBAR_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_MBAR_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_MBAR_MIN;
                        }
                        else
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }


                        break;

                    // The atm⋅cc/s case pins to its own MAX or MIN whenever the reading's decade
                    // lies within two decades of either end.
                    case "atm⋅cc/s":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_ATM_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_ATM_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_ATM_MAX / 10000;
                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_ATM_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_ATM_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_ATM_MIN;

                        }
                        else
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }
                        break;

                    // The Torr⋅L/s case is the same clamp against the Torr limits. The case labels
                    // must match the unit strings exactly, including the ⋅ and ³ characters, or
                    // the reading falls through to the unclamped default.
                    case "Torr⋅L/s":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_TORR_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_TORR_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_TORR_MAX / 10000;

                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_TORR_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_TORR_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_TORR_MIN;
                        }
                        else
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }

                        break;

                    // The lusec case is the same four-decade clamp, using the LUSEC constants.
                    case "lusec":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_LUSEC_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_LUSEC_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_LUSEC_MAX / 10000;
                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_LUSEC_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_LUSEC_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_LUSEC_MIN;

                        }
                        else
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }

                        break;

                    // The sccm case is the same four-decade clamp, using the SCCM constants.
                    case "sccm":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_SCCM_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_SCCM_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_SCCM_MAX / 10000;
                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_SCCM_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_SCCM_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_SCCM_MIN;
                        }
                        else
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }

                        break;

                    // The Mol/s case uses the MOL limits; note the label's capital M must match
                    // the unit string.
                    case "Mol/s":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_MOL_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_MOL_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_MOL_MAX / 10000;
                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_MOL_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_MOL_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_MOL_MIN;
                        }
                        else
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }

                        break;

                    // The ppm case is the same clamp with the PPM limits.
                    case "ppm":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_PPM_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_PPM_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_PPM_MAX / 10000;
                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_PPM_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_PPM_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_PPM_MIN;
                        }
                        else
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }

                        break;

                    // The oz/a case uses the OZ constants in the same three-way rule.
                    case "oz/a":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_OZ_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_OZ_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_OZ_MAX / 10000;
                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_OZ_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_OZ_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_OZ_MIN;
                        }
                        else
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }

                        break;

                    // The g/a case uses the G constants in the same three-way rule.
                    case "g/a":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_G_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_G_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_G_MAX / 10000;
                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_G_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_G_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_G_MIN;
                        }
                        else
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }

                        break;

                    // The %×R case uses the xR limits, and its label contains the × sign rather
                    // than the letter x.
                    case "%×R":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_xR_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_xR_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_xR_MAX / 10000;
                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_xR_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_xR_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_xR_MIN;
                        }
                        else
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }

                        break;

                    // The Amp. case, including the trailing dot in its label, uses the AMP limits.
                    case "Amp.":
                        if (range > Math.Log10(MonitorViewModel.Galberio.UNIT_AMP_MAX) - 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_AMP_MAX;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_AMP_MAX / 10000;
                        }
                        else if (range < Math.Log10(MonitorViewModel.Galberio.UNIT_AMP_MIN) + 2)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = MonitorViewModel.Galberio.UNIT_AMP_MIN * 10000;
                            galberio.LeakRateGraphIndicationRangeMin = MonitorViewModel.Galberio.UNIT_AMP_MIN;
                        }
                        else
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                            galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        }
                        break;

                    // Any other unit string gets the centred ±2-decade window with no clamping, so
                    // the axis can extend past whatever range that unit really has.
                    default:
                        galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 2));
                        galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range - 2));
                        break;
                }

                // Both bounds pass through `RoundDown` before they are used. This way the values
                // kept in `galberio` and the values sent to the chart are the same.
                galberio.LeakRateGraphIndicationRangeMin = RoundDown(galberio.LeakRateGraphIndicationRangeMin);
                galberio.LeakRateGraphIndicationRangeMax = RoundDown(galberio.LeakRateGraphIndicationRangeMax);

                // The chart takes the minimum first, then the maximum.
                testMonitorControl.SetLRateVerticalRange(galberio.LeakRateGraphIndicationRangeMin, galberio.LeakRateGraphIndicationRangeMax);

                // The flag is set only after a range was actually applied. An empty reading never
                // reaches this line.
                chartChangeFlag = true;
            }
        }

        /// <summary>
        /// "Marker差分表示"ボタン押下
        /// </summary>
        private void BtMarkerDifferenceClick(object sender, RoutedEventArgs e)
        {
            // Marker names, times, leak rates and TP values are handed over only when the window
            // is created. Later clicks while it is still open don't pass new marker data; they
            // only show and focus the existing window.
            if (mMarkerDifferenceWindow == null)
            {
                mMarkerDifferenceWindow = new MarkerDifferenceWindow(
                     galberio.MarkerName1,
                     galberio.MarkerTime1,
                     galberio.MarkerLRate1,
                     galberio.MarkerTP1,
                     galberio.MarkerName2,
                     galberio.MarkerTime2,
                     galberio.MarkerLRate2,
                     galberio.MarkerTP2);

                // ウィンドウが閉じられたらnullにして再作成可能に
                mMarkerDifferenceWindow.Closed += (s, ea) =>
                {
                    // A closed WPF window can't be shown again. Clearing the field lets the next
                    // click build a fresh window from the current marker values.
                    mMarkerDifferenceWindow = null;
                };
            }
            // `Show` on a window that is already visible is harmless, and `Activate` brings it to
            // the front, so repeated clicks simply refocus it.
            mMarkerDifferenceWindow.Show();
            mMarkerDifferenceWindow.Activate();
        }
        #endregion

        #region Chart領域
        private void cmbTimeRange_Changed(object sender, RoutedEventArgs e)
        {
            // The time range is rebuilt from the scale number held in `galberio` and the existing
            // leak-rate series. The flag then records that the chart view was changed.
            testMonitorControl.ChangeTimeRange(galberio.TimeRangeScaleNo, lRateSeriesData);
            chartChangeFlag = true;
        }

        /// <summary>表示グラフ種類の切り替え</summary>
        private void cmbChartType_Changed(object sender, RoutedEventArgs e)
        {
            // The scale type is applied before the range is adjusted, so the range set below is
            // interpreted in the new scale.
            testMonitorControl.SetLeakrateChartSeriesScaleType(testMonitorControl.cmbChartType.SelectedIndex);

            //対数の場合は指数表示の最大最小を1のべき乗に丸める
            if (testMonitorControl.cmbChartType.SelectedIndex == 1)
            {
                // In logarithmic mode the window collapses to the single decade that contains the
                // current minimum. For example, a minimum of 3e-9 gives floor(-8.52) = -9, so the
                // range becomes 1e-9 to 1e-8. The maximum is discarded. A non-positive minimum has
                // no finite log, so this relies on the minimum being positive.
                int range = (int)Math.Floor(Math.Log10(galberio.LeakRateGraphIndicationRangeMin));

                galberio.LeakRateGraphIndicationRangeMax = Math.Pow(10, (range + 1));
                galberio.LeakRateGraphIndicationRangeMin = Math.Pow(10, (range));

                // This call is made only when switching to index 1; the other chart type leaves
                // the chart's scale count as it was.
                testMonitorControl.SetLeakrateChartScaleNum(4);
            }


            // For the non-logarithmic type the range is re-sent unchanged, so the chart redraws
            // its axis under the new scale type with the same bounds.
            testMonitorControl.SetLRateVerticalRange(galberio.LeakRateGraphIndicationRangeMin, galberio.LeakRateGraphIndicationRangeMax);
            chartChangeFlag = true;
        }

        #endregion
        #endregion
        ///-----------------------------------------------------------------//

        private bool checkUpdateChart(int count, int timeScale)
        {
            // Defaults to false, so any `timeScale` outside 0–8 never triggers an update.
            bool ret = false;

            // Each time scale maps to a divisor of `count`: 0 gives every call, 1 gives every 2nd,
            // 2 every 3rd, 3 every 5th, 4 and 5 every 10th, 6 every 30th, 7 every 60th, and 8
            // every 120th.
            switch (timeScale)
            {
                case 0:
                    // Scale 0 returns true on every call, whatever the count.
                    ret = true;
                    break;
                case 1:
                    // A count of 0 passes this test, and the same holds for every divisor below,
                    // so the first call with count 0 always updates for scales 0–8.
                    if (count % 2 == 0)
                    {
                        ret = true;
                    }
                    break;
                case 2:
                    if (count % 3 == 0)
                    {
                        ret = true;
                    }
                    break;
                case 3:
                    if (count % 5 == 0)
                    {
                        ret = true;
                    }
                    break;
                case 4:
                    if (count % 10 == 0)
                    {
                        ret = true;
                    }
                    break;
                // Scale 5 uses the same divisor as scale 4, so those two scales update on exactly
                // the same counts.
                case 5:
                    if (count % 10 == 0)
                    {
                        ret = true;
                    }
                    break;
                case 6:
                    // For example, with scale 6 the counts 30, 60 and 90 return true, and 31
                    // through 59 return false.
                    if (count % 30 == 0)
                    {
                        ret = true;
                    }
                    break;
                case 7:
                    if (count % 60 == 0)
                    {
                        ret = true;
                    }
                    break;
                case 8:
                    // Scale 8 has the largest divisor, so it updates least often: only counts that
                    // are multiples of 120, such as 120 and 240.
                    if (count % 120 == 0)
                    {
                        ret = true;
                    }
                    break;
            }

            // The result depends only on the two arguments. Nothing here changes window state, so
            // it can be called on every tick.
            return ret;
        }
    }
}
