using System;
using System.Windows;
using AlraNex.MonitorViewModel;
using System.Management;

namespace AlraNex
{ 
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        //リークレートレンジ設定
        private void SetLeakRateRange(string reLeakRate)
        {
            switch (reLeakRate)
            {
                case "Pa⋅m³/s":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_PAM3_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_PAM3_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_PAM3_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_PAM3_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_PAM3_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_PAM3_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_PAM3_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_PAM3_MAX;
                        }
                        break;
                    }

                case "mbar⋅L/s":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_MBAR_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_MBAR_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_MBAR_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_MBAR_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_MBAR_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_MBAR_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_MBAR_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_MBAR_MAX;
                        }
                        break;
                    }

                case "atm⋅cc/s":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_ATM_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_ATM_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_ATM_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_ATM_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_ATM_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_ATM_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_ATM_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_ATM_MAX;
                        }
                        break;
                    }

                case "Torr⋅L/s":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_TORR_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_TORR_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_TORR_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_TORR_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_TORR_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_TORR_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_TORR_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_TORR_MAX;
                        }
                        break;
                    }

                case "lusec":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_LUSEC_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_LUSEC_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_LUSEC_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_LUSEC_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_LUSEC_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_LUSEC_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_LUSEC_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_LUSEC_MAX;
                        }
                        break;
                    }

                case "sccm":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_SCCM_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_SCCM_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_SCCM_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_SCCM_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_SCCM_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_SCCM_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_SCCM_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_SCCM_MAX;
                        }
                        break;
                    }

                case "Mol/s":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_MOL_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_MOL_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_MOL_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_MOL_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_MOL_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_MOL_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_MOL_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_MOL_MAX;
                        }
                        break;
                    }

                case "ppm":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_PPM_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_PPM_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_PPM_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_PPM_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_PPM_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_PPM_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_PPM_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_PPM_MAX;
                        }
                        break;
                    }

                case "oz/a":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_OZ_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_OZ_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_OZ_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_OZ_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_OZ_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_OZ_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_OZ_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_OZ_MAX;
                        }
                        break;
                    }

                case "g/a":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_G_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_G_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_G_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_G_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_G_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_G_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_G_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_G_MAX;
                        }
                        break;
                    }

                case "%×R":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_xR_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_xR_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_xR_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_xR_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_xR_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_xR_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_xR_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_xR_MAX;
                        }
                        break;
                    }

                case "Amp.":
                    {
                        if (galberio.LeakRateGraphIndicationRangeMin < Galberio.UNIT_AMP_MIN || galberio.LeakRateGraphIndicationRangeMin > Galberio.UNIT_AMP_MAX)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_AMP_MIN;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMax > Galberio.UNIT_AMP_MAX || galberio.LeakRateGraphIndicationRangeMax < Galberio.UNIT_AMP_MIN)
                        {
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_AMP_MAX;
                        }

                        if (galberio.LeakRateGraphIndicationRangeMin == galberio.LeakRateGraphIndicationRangeMax)
                        {
                            galberio.LeakRateGraphIndicationRangeMin = Galberio.UNIT_AMP_MIN;
                            galberio.LeakRateGraphIndicationRangeMax = Galberio.UNIT_AMP_MAX;
                        }
                        break;
                    }
            }

            galberio.LeakRateGraphIndicationRangeMin = RoundDown(galberio.LeakRateGraphIndicationRangeMin);
            galberio.LeakRateGraphIndicationRangeMax = RoundDown(galberio.LeakRateGraphIndicationRangeMax);
            testMonitorControl.SetLRateVerticalRange(galberio.LeakRateGraphIndicationRangeMin, galberio.LeakRateGraphIndicationRangeMax);
        }

        //テストポートレンジ設定
        private void SetPressureRange(string rePressure)
        {
            switch (rePressure)
            {
                case "Pa":
                    {
                        galberio.TestportGraphIndicationRangeMin = Galberio.PUNIT_PA_MIN;
                        galberio.TestportGraphIndicationRangeMax = Galberio.PUNIT_PA_MAX;
                        break;
                    }

                case "mbar":
                    {
                        galberio.TestportGraphIndicationRangeMin = Galberio.PUNIT_MBAR_MIN;
                        galberio.TestportGraphIndicationRangeMax = Galberio.PUNIT_MBAR_MAX;
                        break;
                    }

                case "atm":
                    {
                        galberio.TestportGraphIndicationRangeMin = Galberio.PUNIT_ATM_MIN;
                        galberio.TestportGraphIndicationRangeMax = Galberio.PUNIT_ATM_MAX;
                        break;
                    }

                case "Torr":
                    {
                        galberio.TestportGraphIndicationRangeMin = Galberio.PUNIT_TORR_MIN;
                        galberio.TestportGraphIndicationRangeMax = Galberio.PUNIT_TORR_MAX;
                        break;
                    }

                default:
                    {
                        galberio.TestportGraphIndicationRangeMin = Galberio.PUNIT_PA_MIN;
                        galberio.TestportGraphIndicationRangeMax = Galberio.PUNIT_PA_MAX;
                        break;
                    }
            }

            testMonitorControl.SetTpVerticalRange(galberio.TestportGraphIndicationRangeMin, galberio.TestportGraphIndicationRangeMax);
        }

        //LeakRateChartView上にマウスカーソル描画
        private void MoveChartAreaMouseMoved(System.Windows.Point mPoint, bool isEnter)
        {
            this.Dispatcher.Invoke(() =>
            {
                var dt = testMonitorControl.GetLeakRateDataTime(mPoint);

                var serLeakRateData = testMonitorControl.GetLeakRateChartSeriesData(dt, mPoint.X);

                var serTestPortData = testMonitorControl.GetTestPortChartSeriesData(dt, mPoint.X);

                string strLeak;
                if (serLeakRateData.value == -1 || serTestPortData.value == -1 )
                {
                    strLeak = "";
                } else
                {
                    strLeak = "LEAKRATE：" + leakRateFormat(serLeakRateData.value, galberio.LeakRateUnit, galberio.Status, getGasNo()) + " " + galberio.LeakRateUnit
                       + "," + "TESTPORT：" + String.Format("{0:0.00E+00}", serTestPortData.value) + " " + galberio.PressureUnit;
                }

                testMonitorControl.SetLeakRateSubText(strLeak);

                if (isEnter)
                {
                    testMonitorControl.LeakRateChartDrawCursor(serLeakRateData);

                    testMonitorControl.TestPortChartDrawCursor(serTestPortData);
                }
                else
                {
                    testMonitorControl.LeakRateChartCursorClear();
                    testMonitorControl.TestPortChartCursorClear();

                }
            });
        }
    }
}
