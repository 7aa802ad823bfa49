/*
 * Code-behind for a WPF settings menu that switches groups of its named XAML controls on or off,
 * fills its unit combo boxes, and turns clicks, selection changes, text changes and key presses on
 * its children into bubbling routed events of its own. Every forwarded event has the same three
 * parts: a static RoutedEvent registered for this type, a CLR event whose add and remove call
 * AddHandler and RemoveHandler, and a private handler that builds new args and calls RaiseEvent.
 * With that shape, an enclosing window can subscribe to the menu without reaching into its
 * children. The class holds no instance state, so the host must track the lock state and which
 * unit list is loaded, and must call SetLeakRateUnit and SetPressureUnit before relying on combo
 * indexes. Product-number input is filtered and zero-padded here rather than forwarded.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using static System.Windows.Input.Key;

namespace AlraNex.MonitorControll
{
    /// <summary>
    /// SettingMenuControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SettingMenuControl : UserControl
    {
        public SettingMenuControl()
        {
            // InitializeComponent loads the XAML and fills every named control field used below;
            // the Set methods dereference those fields, so none of them can run before this line
            // has executed.
            InitializeComponent();
        }
        /// <summary>
        /// Enables (true) or disables (false) the log-file group: product number, sampling cycle,
        /// folder path, file name, output file name, the two default buttons and Browse. The host
        /// can call it alone to change just this group, and SetOperationLock calls it too, so both
        /// paths share one definition of which controls the group contains.
        /// </summary>
        public void SetFileControlEnable(bool flag)
        {
            tbProductNo.IsEnabled = flag;
            cmbSamplingCycle.IsEnabled = flag;
            tbFolderPath.IsEnabled = flag;
            tbFileName.IsEnabled = flag;
            tbOutputFileName.IsEnabled = flag;
            btLogFileNameDefault.IsEnabled = flag;
            btOutputFileDefault.IsEnabled = flag;
            btBrowse.IsEnabled = flag;
        }
        /// <summary>
        /// Passing true enables every listed control and false disables them, so despite the name,
        /// true means unlocked. Nothing is stored, so calling it twice with the same flag is
        /// harmless, and the host must remember the current state itself. Only the controls named
        /// here change; every other control on the menu keeps whatever enabled state it already
        /// had.
        /// </summary>
        public void SetOperationLock(bool flag)
        {

            // The name, date, operator and product selectors are part of the locked set, so while
            // flag is false none of these header fields accept input.
            cmbPropertyName.IsEnabled = flag;
            tbDate.IsEnabled = flag;
            cmbOperatorName.IsEnabled = flag;
            cmbProductName.IsEnabled = flag;

            // The file group is switched through SetFileControlEnable rather than listed again, so
            // a control added to that method is covered by both callers without a second edit
            // here.
            SetFileControlEnable(flag);

            btHe.IsEnabled = flag;
            btH2.IsEnabled = flag;
            cmbTestMode.IsEnabled = flag;
            cmbLeakRateUnit.IsEnabled = flag;
            cmbPressureUnit.IsEnabled = flag;

            btAutoZero1Shot.IsEnabled = flag;
            btAutoZeroAlternate.IsEnabled = flag;
            btAutoZeroInactive.IsEnabled = flag;
            btAutoZeroStandbyZero.IsEnabled = flag;

            btVentControlAuto.IsEnabled = flag;
            btVentControlManual.IsEnabled = flag;
            btVentControlOFF.IsEnabled = flag;
            btVentNormallyOpen.IsEnabled = flag;
            btVentTime.IsEnabled = flag;

            // A disabled button raises no Click, so while flag is false none of the setpoint
            // buttons listed here can reach their click handlers or start the setpoint events
            // declared further down.
            btSet1Enable.IsEnabled = flag;
            btSetpoint1.IsEnabled = flag;
            btSet2Enable.IsEnabled = flag;
            btSetpoint2.IsEnabled = flag;
            btSet3Enable.IsEnabled = flag;
            btSetpoint3.IsEnabled = flag;

            btCycleTestON.IsEnabled = flag;
            btConstantPressure.IsEnabled = flag;
            btCycleTestRoughTime.IsEnabled = flag;
            btCycleTestConnectPress.IsEnabled = flag;
            btCycleBelowSP2.IsEnabled = flag;
            btCycleTestBGTime.IsEnabled = flag;
            btCycleBGSkip.IsEnabled = flag;
            btCycleTBelowSP1.IsEnabled = flag;
            btCycleTestTestTime.IsEnabled = flag;
            btCycleHeSpraytimer.IsEnabled = flag;
            btCycleTestHeSprayTime.IsEnabled = flag;

            btLeakrateCoefficient.IsEnabled = flag;
            btLeakrateCoefficientShift.IsEnabled = flag;
            btLeakrateFilterFast.IsEnabled = flag;
            btLeakrateFilterNormal.IsEnabled = flag;
            btLeakrateFilterSlow.IsEnabled = flag;

            btCALStartupON.IsEnabled = flag;
            btIntCALLeak.IsEnabled = flag;
            btExtCALLeak.IsEnabled = flag;
            btCALIonVoltAdjStartup.IsEnabled = flag;
            btCALIonVoltAdjEvery.IsEnabled = flag;
            btCALCheck.IsEnabled = flag;
            btCALCheckSensivility.IsEnabled = flag;
            btCALCheckCount.IsEnabled = flag;

            btControlTablet.IsEnabled = flag;
            btControlEXT_IO.IsEnabled = flag;
            btControlSerial.IsEnabled = flag;

            btCompatiNone.IsEnabled = flag;
            btCompati700.IsEnabled = flag;
            btCompati300.IsEnabled = flag;
            btCompatiZero.IsEnabled = flag;

            btVoltageLinear.IsEnabled = flag;
            btVoltageLog.IsEnabled = flag;

            btINTLeakValueSetting.IsEnabled = flag;
            btActiveChange.IsEnabled = flag;
            btInactiveChange.IsEnabled = flag;
            btCalibDateSetting.IsEnabled = flag;

            btEXTVacLeakValueSetting.IsEnabled = flag;
            cmbEXTVacLeakValueUnit.IsEnabled = flag;
            btAutoChange.IsEnabled = flag;
            btManualChange.IsEnabled = flag;

            btEXTSnifLeakValueSetting.IsEnabled = flag;
            cmbEXTSnifLeakValueUnit.IsEnabled = flag;
            btStandardGasConcentrationSetting.IsEnabled = flag;
        }
        /// <summary>
        /// Rebuilds all three leak-rate unit lists from the same set of entries, so
        /// cmbLeakRateUnit, cmbEXTVacLeakValueUnit and cmbEXTSnifLeakValueUnit always offer the
        /// same units in the same order. With fFlag true each list has 10 entries; with false it
        /// has 12, the two extra units sitting at indexes 2 and 3. Indexes 0 and 1 mean the same
        /// unit either way, but index 2 is "lusec" in the short list and "atm⋅cc/s" in the long
        /// one, so a choice saved as an index must be translated with the flag in mind.
        /// </summary>
        public void SetLeakRateUnit(bool fFlag)
        {
            // Clearing a combo that has a selection drops that selection, and WPF reports the drop
            // through SelectionChanged. A listener to the unit-changed events can therefore see a
            // change with SelectedIndex -1 before the host selects an item in the new list.
            cmbLeakRateUnit.Items.Clear();
            cmbEXTVacLeakValueUnit.Items.Clear();
            cmbEXTSnifLeakValueUnit.Items.Clear();
            // Neither branch selects an item after filling, so each combo stays at SelectedIndex
            // -1 until the caller sets one.
            if (fFlag)
            {

                // Short list, indexes 0 to 9: Pa⋅m³/s, mbar⋅L/s, lusec, sccm, Mol/s, ppm, oz/a,
                // g/a, %×R, Amp.
                cmbLeakRateUnit.Items.Add("Pa⋅m³/s");
                cmbLeakRateUnit.Items.Add("mbar⋅L/s");
                cmbLeakRateUnit.Items.Add("lusec");
                cmbLeakRateUnit.Items.Add("sccm");
                cmbLeakRateUnit.Items.Add("Mol/s");
                cmbLeakRateUnit.Items.Add("ppm");
                cmbLeakRateUnit.Items.Add("oz/a");
                cmbLeakRateUnit.Items.Add("g/a");
                cmbLeakRateUnit.Items.Add("%×R");
                cmbLeakRateUnit.Items.Add("Amp.");

                // Same ten entries in the same order as cmbLeakRateUnit, so one index names one
                // unit in all three combos; a change to one list has to be repeated in the other
                // two or the indexes stop lining up.
                cmbEXTVacLeakValueUnit.Items.Add("Pa⋅m³/s");
                cmbEXTVacLeakValueUnit.Items.Add("mbar⋅L/s");
                cmbEXTVacLeakValueUnit.Items.Add("lusec");
                cmbEXTVacLeakValueUnit.Items.Add("sccm");
                cmbEXTVacLeakValueUnit.Items.Add("Mol/s");
                cmbEXTVacLeakValueUnit.Items.Add("ppm");
                cmbEXTVacLeakValueUnit.Items.Add("oz/a");
                cmbEXTVacLeakValueUnit.Items.Add("g/a");
                cmbEXTVacLeakValueUnit.Items.Add("%×R");
                cmbEXTVacLeakValueUnit.Items.Add("Amp.");

                cmbEXTSnifLeakValueUnit.Items.Add("Pa⋅m³/s");
                cmbEXTSnifLeakValueUnit.Items.Add("mbar⋅L/s");
                cmbEXTSnifLeakValueUnit.Items.Add("lusec");
                cmbEXTSnifLeakValueUnit.Items.Add("sccm");
                cmbEXTSnifLeakValueUnit.Items.Add("Mol/s");
                cmbEXTSnifLeakValueUnit.Items.Add("ppm");
                cmbEXTSnifLeakValueUnit.Items.Add("oz/a");
                cmbEXTSnifLeakValueUnit.Items.Add("g/a");
                cmbEXTSnifLeakValueUnit.Items.Add("%×R");
                cmbEXTSnifLeakValueUnit.Items.Add("Amp.");
            }
            else
            {
                // Long list: the short list with atm⋅cc/s and Torr⋅L/s inserted after mbar⋅L/s.
                // Every unit from lusec onward moves down by two, for example Amp. goes from index
                // 9 to index 11 and ppm from 5 to 7.
                cmbLeakRateUnit.Items.Add("Pa⋅m³/s");
                cmbLeakRateUnit.Items.Add("mbar⋅L/s");
                cmbLeakRateUnit.Items.Add("atm⋅cc/s");
                cmbLeakRateUnit.Items.Add("Torr⋅L/s");
                cmbLeakRateUnit.Items.Add("lusec");
                cmbLeakRateUnit.Items.Add("sccm");
                cmbLeakRateUnit.Items.Add("Mol/s");
                cmbLeakRateUnit.Items.Add("ppm");
                cmbLeakRateUnit.Items.Add("oz/a");
                cmbLeakRateUnit.Items.Add("g/a");
                cmbLeakRateUnit.Items.Add("%×R");
                cmbLeakRateUnit.Items.Add("Amp.");

                // Kept entry-for-entry equal to the long cmbLeakRateUnit list above, for the same
                // index-alignment reason as in the short branch.
                cmbEXTVacLeakValueUnit.Items.Add("Pa⋅m³/s");
                cmbEXTVacLeakValueUnit.Items.Add("mbar⋅L/s");
                cmbEXTVacLeakValueUnit.Items.Add("atm⋅cc/s");
                cmbEXTVacLeakValueUnit.Items.Add("Torr⋅L/s");
                cmbEXTVacLeakValueUnit.Items.Add("lusec");
                cmbEXTVacLeakValueUnit.Items.Add("sccm");
                cmbEXTVacLeakValueUnit.Items.Add("Mol/s");
                cmbEXTVacLeakValueUnit.Items.Add("ppm");
                cmbEXTVacLeakValueUnit.Items.Add("oz/a");
                cmbEXTVacLeakValueUnit.Items.Add("g/a");
                cmbEXTVacLeakValueUnit.Items.Add("%×R");
                cmbEXTVacLeakValueUnit.Items.Add("Amp.");

                cmbEXTSnifLeakValueUnit.Items.Add("Pa⋅m³/s");
                cmbEXTSnifLeakValueUnit.Items.Add("mbar⋅L/s");
                cmbEXTSnifLeakValueUnit.Items.Add("atm⋅cc/s");
                cmbEXTSnifLeakValueUnit.Items.Add("Torr⋅L/s");
                cmbEXTSnifLeakValueUnit.Items.Add("lusec");
                cmbEXTSnifLeakValueUnit.Items.Add("sccm");
                cmbEXTSnifLeakValueUnit.Items.Add("Mol/s");
                cmbEXTSnifLeakValueUnit.Items.Add("ppm");
                cmbEXTSnifLeakValueUnit.Items.Add("oz/a");
                cmbEXTSnifLeakValueUnit.Items.Add("g/a");
                cmbEXTSnifLeakValueUnit.Items.Add("%×R");
                cmbEXTSnifLeakValueUnit.Items.Add("Amp.");
            }
        }
        /// <summary>
        /// Same clear-and-refill pattern for the pressure combo: true gives Pa and mbar at indexes
        /// 0 and 1, false gives those two and then atm and Torr at indexes 2 and 3. Because the
        /// shared entries keep their positions, a saved index of 0 or 1 can be reapplied after
        /// switching lists, while 2 or 3 has no entry in the short list.
        /// </summary>
        public void SetPressureUnit(bool fFlag)
        {
            // As with the leak-rate combos, clearing removes any selection and can raise
            // SelectionChanged with nothing selected; no item is chosen again afterwards.
            cmbPressureUnit.Items.Clear();
            if (fFlag)
            {
                cmbPressureUnit.Items.Add("Pa");
                cmbPressureUnit.Items.Add("mbar");
            }
            else
            {
                cmbPressureUnit.Items.Add("Pa");
                cmbPressureUnit.Items.Add("mbar");
                cmbPressureUnit.Items.Add("atm");
                cmbPressureUnit.Items.Add("Torr");
            }
        }
        /// <summary>
        /// CLR wrapper over the routed event registered below. Add and remove put handlers into
        /// this control's own routed-handler store, so subscribers can listen on the control itself
        /// or, because the event bubbles, on any ancestor through AddHandler. Every other event in
        /// the class is built the same way.
        /// </summary>
        public event RoutedEventHandler BtNextClick
        {
            add { AddHandler(btNextClickEvent, value); }
            remove { RemoveHandler(btNextClickEvent, value); }
        }
        /// <summary>
        /// Registered once, during type initialisation, under the name BtNextClick with
        /// SettingMenuControl as owner. EventManager refuses a second registration of the same name
        /// for the same owner type, so a block copied below without renaming its string makes the
        /// type fail to load.
        /// </summary>
        public static readonly RoutedEvent btNextClickEvent
            = EventManager.RegisterRoutedEvent
                ("BtNextClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Re-raises the inner Click as BtNextClick. The new args get no source, so RaiseEvent
        /// makes this control both Source and OriginalSource, and handlers cannot tell from the
        /// args which child was pressed. The inner Click is not marked handled and keeps bubbling
        /// as well, so an ancestor listening for ButtonBase.Click and BtNextClick hears one press
        /// twice.
        /// </summary>
        private void btNext_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btnextClickArgs = new RoutedEventArgs(btNextClickEvent);
            RaiseEvent(btnextClickArgs);
        }
        /// <summary>
        /// Bubbling event for the btHe button; btHe is among the controls SetOperationLock
        /// disables, and a disabled button raises no Click.
        /// </summary>
        public event RoutedEventHandler BtHeClick
        {
            add { AddHandler(btHeClickEvent, value); }
            remove { RemoveHandler(btHeClickEvent, value); }
        }
        public static readonly RoutedEvent btHeClickEvent
            = EventManager.RegisterRoutedEvent
                ("BtHeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Fires only the notification; whatever the button selects is left entirely to the host's
        /// handler.
        /// </summary>
        private void BtHe_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btnHeClickArgs = new RoutedEventArgs(btHeClickEvent);
            RaiseEvent(btnHeClickArgs);
        }
        /// <summary>
        /// Counterpart of BtHeClick for btH2, which SetOperationLock disables together with btHe.
        /// </summary>
        public event RoutedEventHandler BtH2Click
        {
            add { AddHandler(btH2ClickEvent, value); }
            remove { RemoveHandler(btH2ClickEvent, value); }
        }
        public static readonly RoutedEvent btH2ClickEvent
           = EventManager.RegisterRoutedEvent
               ("BtH2Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtH2_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btnH2ClickArgs = new RoutedEventArgs(btH2ClickEvent);
            RaiseEvent(btnH2ClickArgs);
        }
        public event RoutedEventHandler CmbTestModeChanged
        {
            add { AddHandler(cmbTestModeChangedEvent, value); }
            remove { RemoveHandler(cmbTestModeChangedEvent, value); }
        }
        public static readonly RoutedEvent cmbTestModeChangedEvent
        = EventManager.RegisterRoutedEvent
            ("CmbTestModeChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The SelectionChangedEventArgs are dropped: listeners receive plain RoutedEventArgs with
        /// no added or removed items, so they must read cmbTestMode's current selection themselves.
        /// </summary>
        private void cmbTestMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            RoutedEventArgs cmbTestModeChangedArgs = new RoutedEventArgs(cmbTestModeChangedEvent);
            RaiseEvent(cmbTestModeChangedArgs);
        }
        public event RoutedEventHandler CmbLeakRateUnitChanged
        {
            add { AddHandler(cmbLeakRateUnitChangedEvent, value); }
            remove { RemoveHandler(cmbLeakRateUnitChangedEvent, value); }
        }
        public static readonly RoutedEvent cmbLeakRateUnitChangedEvent
        = EventManager.RegisterRoutedEvent
            ("CmbLeakRateUnitChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Also fires when SetLeakRateUnit clears the list, so a listener should treat
        /// SelectedIndex -1 as "no unit chosen yet" rather than as a user choice.
        /// </summary>
        private void cmbLeakRateUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RoutedEventArgs cmbLeakRateUnitChangedArgs = new RoutedEventArgs(cmbLeakRateUnitChangedEvent);
            RaiseEvent(cmbLeakRateUnitChangedArgs);
        }
        public event RoutedEventHandler CmbPressureUnitChanged
        {
            add { AddHandler(cmbPressureUnitChangedEvent, value); }
            remove { RemoveHandler(cmbPressureUnitChangedEvent, value); }
        }
        public static readonly RoutedEvent cmbPressureUnitChangedEvent
        = EventManager.RegisterRoutedEvent
            ("CmbPressureUnitChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Fires on the clear inside SetPressureUnit as well as on user selection; the new unit has
        /// to be read from cmbPressureUnit.
        /// </summary>
        private void cmbPressureUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RoutedEventArgs cmbPressureUnitChangedArgs = new RoutedEventArgs(cmbPressureUnitChangedEvent);
            RaiseEvent(cmbPressureUnitChangedArgs);
        }
        public event RoutedEventHandler CmbRecipeChanged
        {
            add { AddHandler(cmbRecipeChangedEvent, value); }
            remove { RemoveHandler(cmbRecipeChangedEvent, value); }
        }
        public static readonly RoutedEvent cmbRecipeChangedEvent
        = EventManager.RegisterRoutedEvent
            ("CmbRecipeChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// No recipe combo is named in SetOperationLock, so this selection event can still be
        /// raised while the rest of the menu is disabled.
        /// </summary>
        private void cmbRecipe_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RoutedEventArgs cmbRecipeChangedEventArgs = new RoutedEventArgs(cmbRecipeChangedEvent);
            RaiseEvent(cmbRecipeChangedEventArgs);
        }
        /// <summary>
        /// One separate routed event per setpoint rather than one event carrying a number; each has
        /// its own registered name, so adding another setpoint means another field, wrapper and
        /// handler with a name that is not yet registered.
        /// </summary>
        public event RoutedEventHandler BtSetpoint1EnableClick
        {
            add { AddHandler(btSetpoint1EnableClickEvent, value); }
            remove { RemoveHandler(btSetpoint1EnableClickEvent, value); }
        }
        public static readonly RoutedEvent btSetpoint1EnableClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtSetpoint1EnableClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The args carry no setpoint number, so the only thing that tells the host which setpoint
        /// was toggled is which of the three events it receives.
        /// </summary>
        private void BtSetpoint1Enable_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btSetpoint1EnableClickEventArgs = new RoutedEventArgs(btSetpoint1EnableClickEvent);
            RaiseEvent(btSetpoint1EnableClickEventArgs);
        }
        public event RoutedEventHandler BtSetpoint2EnableClick
        {
            add { AddHandler(btSetpoint2EnableClickEvent, value); }
            remove { RemoveHandler(btSetpoint2EnableClickEvent, value); }
        }
        public static readonly RoutedEvent btSetpoint2EnableClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtSetpoint2EnableClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtSetpoint2Enable_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btSetpoint2EnableClickEventArgs = new RoutedEventArgs(btSetpoint2EnableClickEvent);
            RaiseEvent(btSetpoint2EnableClickEventArgs);
        }
        public event RoutedEventHandler BtSetpoint3EnableClick
        {
            add { AddHandler(btSetpoint3EnableClickEvent, value); }
            remove { RemoveHandler(btSetpoint3EnableClickEvent, value); }
        }
        public static readonly RoutedEvent btSetpoint3EnableClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtSetpoint3EnableClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtSetpoint3Enable_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btSetpoint3EnableClickEventArgs = new RoutedEventArgs(btSetpoint3EnableClickEvent);
            RaiseEvent(btSetpoint3EnableClickEventArgs);
        }
        /// <summary>
        /// The setting events mirror the enable events above, one per setpoint, so enable and value
        /// changes for the same setpoint reach the host through different events.
        /// </summary>
        public event RoutedEventHandler BtSetpoint1SettingClick
        {
            add { AddHandler(btSetpoint1SettingClickEvent, value); }
            remove { RemoveHandler(btSetpoint1SettingClickEvent, value); }
        }
        public static readonly RoutedEvent btSetpoint1SettingClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtSetpoint1SettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtSetpoint1Setting_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btSetpoint1SettingClickEventArgs = new RoutedEventArgs(btSetpoint1SettingClickEvent);
            RaiseEvent(btSetpoint1SettingClickEventArgs);
        }
        public event RoutedEventHandler BtSetpoint2SettingClick
        {
            add { AddHandler(btSetpoint2SettingClickEvent, value); }
            remove { RemoveHandler(btSetpoint2SettingClickEvent, value); }
        }
        public static readonly RoutedEvent btSetpoint2SettingClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtSetpoint2SettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtSetpoint2Setting_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btSetpoint2SettingClickEventArgs = new RoutedEventArgs(btSetpoint2SettingClickEvent);
            RaiseEvent(btSetpoint2SettingClickEventArgs);
        }
        public event RoutedEventHandler BtSetpoint3SettingClick
        {
            add { AddHandler(btSetpoint3SettingClickEvent, value); }
            remove { RemoveHandler(btSetpoint3SettingClickEvent, value); }
        }
        public static readonly RoutedEvent btSetpoint3SettingClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtSetpoint3SettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtSetpoint3Setting_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btSetpoint3SettingClickEventArgs = new RoutedEventArgs(btSetpoint3SettingClickEvent);
            RaiseEvent(btSetpoint3SettingClickEventArgs);
        }
        /// <summary>
        /// The menu only reports the request: it never calls SetOperationLock itself, so the host's
        /// handler decides whether to unlock and then calls SetOperationLock(true).
        /// </summary>
        public event RoutedEventHandler BtOperationUnlockClick
        {
            add { AddHandler(btOperationUnlockClickEvent, value); }
            remove { RemoveHandler(btOperationUnlockClickEvent, value); }
        }
        public static readonly RoutedEvent btOperationUnlockClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtOperationUnlockClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void btOperationUnLock_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btOperationUnlockClickEventArgs = new RoutedEventArgs(btOperationUnlockClickEvent);
            RaiseEvent(btOperationUnlockClickEventArgs);
        }
        /// <summary>
        /// Likewise only a report; disabling the controls happens when the host answers with
        /// SetOperationLock(false).
        /// </summary>
        public event RoutedEventHandler BtOperationLockClick
        {
            add { AddHandler(btOperationLockClickEvent, value); }
            remove { RemoveHandler(btOperationLockClickEvent, value); }
        }
        public static readonly RoutedEvent btOperationLockClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtOperationLockClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void btOperationLock_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btOperationLockClickEventArgs = new RoutedEventArgs(btOperationLockClickEvent);
            RaiseEvent(btOperationLockClickEventArgs);
        }
        /// <summary>
        /// Differs from BtOperationLockClick only in which event is raised; this class does nothing
        /// else on either click, so what "all" covers is decided by the handler.
        /// </summary>
        public event RoutedEventHandler BtOperationLockAllClick
        {
            add { AddHandler(btOperationLockAllClickEvent, value); }
            remove { RemoveHandler(btOperationLockAllClickEvent, value); }
        }
        public static readonly RoutedEvent btOperationLockAllClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtOperationLockAllClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void btOperationLockAll_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btOperationLockAllClickEventArgs = new RoutedEventArgs(btOperationLockAllClickEvent);
            RaiseEvent(btOperationLockAllClickEventArgs);
        }
        /// <summary>
        /// Each auto-zero mode has its own event. The control does not keep one mode selected or
        /// clear the others; it just reports which button was pressed.
        /// </summary>
        public event RoutedEventHandler BtAutoZero1ShotClick
        {
            add { AddHandler(btAutoZero1ShotClickEvent, value); }
            remove { RemoveHandler(btAutoZero1ShotClickEvent, value); }
        }
        public static readonly RoutedEvent btAutoZero1ShotClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtAutoZero1ShotClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtAutoZero1Shot_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btAutoZero1ShotClickEventArgs = new RoutedEventArgs(btAutoZero1ShotClickEvent);
            RaiseEvent(btAutoZero1ShotClickEventArgs);
        }
        public event RoutedEventHandler BtAutoZeroAlternateClick
        {
            add { AddHandler(btAutoZeroAlternateClickEvent, value); }
            remove { RemoveHandler(btAutoZeroAlternateClickEvent, value); }
        }
        public static readonly RoutedEvent btAutoZeroAlternateClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtAutoZeroAlternateClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtAutoZeroAlternate_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btAutoZeroAlternateClickEventArgs = new RoutedEventArgs(btAutoZeroAlternateClickEvent);
            RaiseEvent(btAutoZeroAlternateClickEventArgs);
        }
        public event RoutedEventHandler BtAutoZeroInactiveClick
        {
            add { AddHandler(btAutoZeroInactiveClickEvent, value); }
            remove { RemoveHandler(btAutoZeroInactiveClickEvent, value); }
        }
        public static readonly RoutedEvent btAutoZeroInactiveClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtAutoZeroInactiveClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtAutoZeroInactive_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btAutoZeroInactiveClickEventArgs = new RoutedEventArgs(btAutoZeroInactiveClickEvent);
            RaiseEvent(btAutoZeroInactiveClickEventArgs);
        }
        public event RoutedEventHandler BtAutoZeroStandbyzeroClick
        {
            add { AddHandler(btAutoZeroStandbyzeroClickEvent, value); }
            remove { RemoveHandler(btAutoZeroStandbyzeroClickEvent, value); }
        }
        public static readonly RoutedEvent btAutoZeroStandbyzeroClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtAutoZeroStandbyzeroClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The registered name uses "Standbyzero" while the button field in SetOperationLock is
        /// btAutoZeroStandbyZero; subscribers must use the spelling registered here.
        /// </summary>
        private void BtAutoZeroStandbyzero_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btAutoZeroStandbyzeroClickEventArgs = new RoutedEventArgs(btAutoZeroStandbyzeroClickEvent);
            RaiseEvent(btAutoZeroStandbyzeroClickEventArgs);
        }
        /// <summary>
        /// Vent-control modes follow the auto-zero pattern: one event per button, with no record
        /// here of which mode is active.
        /// </summary>
        public event RoutedEventHandler BtVentControlAutoClick
        {
            add { AddHandler(btVentControlAutoClickEvent, value); }
            remove { RemoveHandler(btVentControlAutoClickEvent, value); }
        }
        public static readonly RoutedEvent btVentControlAutoClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtVentControlAutoClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtVentControlAuto_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btVentControlAutoClickEventArgs = new RoutedEventArgs(btVentControlAutoClickEvent);
            RaiseEvent(btVentControlAutoClickEventArgs);
        }
        public event RoutedEventHandler BtVentControlManualClick
        {
            add { AddHandler(btVentControlManualClickEvent, value); }
            remove { RemoveHandler(btVentControlManualClickEvent, value); }
        }
        public static readonly RoutedEvent btVentControlManualClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtVentControlManualClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtVentControlManual_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btVentControlManualClickEventArgs = new RoutedEventArgs(btVentControlManualClickEvent);
            RaiseEvent(btVentControlManualClickEventArgs);
        }
        /// <summary>
        /// The registered name is "BtVentControlOFFClick" with capital OFF, which is the exact name
        /// XAML subscribers must write.
        /// </summary>
        public event RoutedEventHandler BtVentControlOFFClick
        {
            add { AddHandler(btVentControlOFFClickEvent, value); }
            remove { RemoveHandler(btVentControlOFFClickEvent, value); }
        }
        public static readonly RoutedEvent btVentControlOFFClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtVentControlOFFClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtVentControlOFF_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btVentControlOFFClickEventArgs = new RoutedEventArgs(btVentControlOFFClickEvent);
            RaiseEvent(btVentControlOFFClickEventArgs);
        }
        /// <summary>
        /// Registered as BtVentTimerNormallyOpenClick, which is the name subscribers use, whatever
        /// the button is called.
        /// </summary>
        public event RoutedEventHandler BtVentTimerNormallyOpenClick
        {
            add { AddHandler(btVentTimerNormallyOpenClickEvent, value); }
            remove { RemoveHandler(btVentTimerNormallyOpenClickEvent, value); }
        }
        public static readonly RoutedEvent btVentTimerNormallyOpenClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtVentTimerNormallyOpenClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtVentTimerNormallyOpen_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btVentTimerNormallyOpenClickEventArgs = new RoutedEventArgs(btVentTimerNormallyOpenClickEvent);
            RaiseEvent(btVentTimerNormallyOpenClickEventArgs);
        }
        /// <summary>
        /// Reports only the press; the time value is chosen and stored by the host's handler.
        /// </summary>
        public event RoutedEventHandler BtVentTimerTimeSettingClick
        {
            add { AddHandler(btVentTimerTimeSettingClickEvent, value); }
            remove { RemoveHandler(btVentTimerTimeSettingClickEvent, value); }
        }
        public static readonly RoutedEvent btVentTimerTimeSettingClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtVentTimerTimeSettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtVentTimerTimeSetting_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btVentTimerTimeSettingClickEventArgs = new RoutedEventArgs(btVentTimerTimeSettingClickEvent);
            RaiseEvent(btVentTimerTimeSettingClickEventArgs);
        }
        /// <summary>
        /// The RS-232C and RS-485 events only forward clicks and selections; no port is opened or
        /// configured in this class.
        /// </summary>
        public event RoutedEventHandler BtRS232CEnableClick
        {
            add { AddHandler(btRS232CEnableClickEvent, value); }
            remove { RemoveHandler(btRS232CEnableClickEvent, value); }
        }
        public static readonly RoutedEvent btRS232CEnableClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtRS232CEnableClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtRS232CEnable_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btRS232CEnableClickEventArgs = new RoutedEventArgs(btRS232CEnableClickEvent);
            RaiseEvent(btRS232CEnableClickEventArgs);
        }
        public event RoutedEventHandler BtRS485EnableClick
        {
            add { AddHandler(btRS485EnableClickEvent, value); }
            remove { RemoveHandler(btRS485EnableClickEvent, value); }
        }
        public static readonly RoutedEvent btRS485EnableClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtRS485EnableClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtRS485Enable_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btRS485EnableClickEventArgs = new RoutedEventArgs(btRS485EnableClickEvent);
            RaiseEvent(btRS485EnableClickEventArgs);
        }
        public event RoutedEventHandler CmbRS232CBaudrateChanged
        {
            add { AddHandler(cmbRS232CBaudrateChangedEvent, value); }
            remove { RemoveHandler(cmbRS232CBaudrateChangedEvent, value); }
        }
        public static readonly RoutedEvent cmbRS232CBaudrateChangedEvent
        = EventManager.RegisterRoutedEvent
            ("CmbRS232CBaudrateChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The chosen baud rate is not put into the args; handlers read it from the combo that
        /// raised the change.
        /// </summary>
        private void cmbRS232CBaudrate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RoutedEventArgs cmbRS232CBaudrateChangedEventArgs = new RoutedEventArgs(cmbRS232CBaudrateChangedEvent);
            RaiseEvent(cmbRS232CBaudrateChangedEventArgs);
        }
        public event RoutedEventHandler CmbRS485BaudrateChanged
        {
            add { AddHandler(cmbRS485BaudrateChangedEvent, value); }
            remove { RemoveHandler(cmbRS485BaudrateChangedEvent, value); }
        }
        public static readonly RoutedEvent cmbRS485BaudrateChangedEvent
        = EventManager.RegisterRoutedEvent
            ("CmbRS485BaudrateChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// As with RS-232C, the new baud rate must be read from the RS-485 combo by the handler.
        /// </summary>
        private void cmbRS485Baudrate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RoutedEventArgs cmbRS485BaudrateChangedEventArgs = new RoutedEventArgs(cmbRS485BaudrateChangedEvent);
            RaiseEvent(cmbRS485BaudrateChangedEventArgs);
        }
        public event RoutedEventHandler BtRS485ChecksumClick
        {
            add { AddHandler(btRS485ChecksumClickEvent, value); }
            remove { RemoveHandler(btRS485ChecksumClickEvent, value); }
        }
        public static readonly RoutedEvent btRS485ChecksumClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtRS485ChecksumClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Only the press is reported; whether the checksum is now on or off is held wherever the
        /// host keeps it.
        /// </summary>
        private void btRs485Checksum_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btRS485ChecksumClickEventArgs = new RoutedEventArgs(btRS485ChecksumClickEvent);
            RaiseEvent(btRS485ChecksumClickEventArgs);
        }
        public event RoutedEventHandler CmbRS485AddressChanged
        {
            add { AddHandler(cmbRS485AddressChangedEvent, value); }
            remove { RemoveHandler(cmbRS485AddressChangedEvent, value); }
        }
        public static readonly RoutedEvent cmbRS485AddressChangedEvent
        = EventManager.RegisterRoutedEvent
            ("CmbRS485AddressChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The address value is not forwarded; listeners read the combo's selection.
        /// </summary>
        private void cmbRS485Address_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RoutedEventArgs cmbRS485AddressChangedEventArgs = new RoutedEventArgs(cmbRS485AddressChangedEvent);
            RaiseEvent(cmbRS485AddressChangedEventArgs);
        }
        public event RoutedEventHandler CmbPropertyNameRemoveClick
        {
            add { AddHandler(cmbPropertyNameRemoveClickEvent, value); }
            remove { RemoveHandler(cmbPropertyNameRemoveClickEvent, value); }
        }
        public static readonly RoutedEvent cmbPropertyNameRemoveClickEvent
        = EventManager.RegisterRoutedEvent
            ("CmbPropertyNameRemoveClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Reports a request to remove a property name; the combo's items are not changed here.
        /// </summary>
        private void cmbPropertyNameRemove_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs cmbPropertyNameRemoveClickEventArgs = new RoutedEventArgs(cmbPropertyNameRemoveClickEvent);
            RaiseEvent(cmbPropertyNameRemoveClickEventArgs);
        }
        /// <summary>
        /// Registered with KeyEventHandler rather than RoutedEventHandler, so subscribers receive
        /// KeyEventArgs and can read e.Key. AddHandler checks delegate types, so attaching a
        /// handler of another delegate type to this event fails.
        /// </summary>
        public event KeyEventHandler CmbPropertyNameKeyDown
        {
            add { AddHandler(cmbPropertyNameKeyDownEvent, value); }
            remove { RemoveHandler(cmbPropertyNameKeyDownEvent, value); }
        }
        public static readonly RoutedEvent cmbPropertyNameKeyDownEvent
        = EventManager.RegisterRoutedEvent
            ("CmbPropertyNameKeyDown", RoutingStrategy.Bubble, typeof(KeyEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// A new KeyEventArgs is built instead of passing e on: it uses the primary keyboard, this
        /// control's presentation source, a timestamp of 0 and only e.Key from the incoming args.
        /// Modifier state is read live from the keyboard device rather than copied. Setting Handled
        /// on the new args has no effect on e, and e is left unhandled, so the inner KeyDown keeps
        /// bubbling next to this one.
        /// </summary>
        private void cmbPropertyNameKeyDown(object sender, KeyEventArgs e)
        {
            // The timestamp is 0 rather than e.Timestamp, so handlers cannot use it to order or
            // time key presses.
            KeyEventArgs cmbPropertyNameKeyDownEventArgs = new KeyEventArgs(Keyboard.PrimaryDevice, PresentationSource.FromVisual(this), 0, e.Key);
            // The KeyEventArgs constructor does not name a routed event, and RaiseEvent rejects
            // args whose RoutedEvent is null, so this assignment must come before the raise.
            cmbPropertyNameKeyDownEventArgs.RoutedEvent = cmbPropertyNameKeyDownEvent;
            RaiseEvent(cmbPropertyNameKeyDownEventArgs);
        }
        public event RoutedEventHandler CmbOperatorNameRemoveClick
        {
            add { AddHandler(cmbOperatorNameRemoveClickEvent, value); }
            remove { RemoveHandler(cmbOperatorNameRemoveClickEvent, value); }
        }
        public static readonly RoutedEvent cmbOperatorNameRemoveClickEvent
        = EventManager.RegisterRoutedEvent
            ("CmbOperatorNameRemoveClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Same removal report as for property names, here for the operator combo.
        /// </summary>
        private void cmbOperatorNameRemove_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs cmbOperatorNameRemoveClickEventArgs = new RoutedEventArgs(cmbOperatorNameRemoveClickEvent);
            RaiseEvent(cmbOperatorNameRemoveClickEventArgs);
        }
        public event KeyEventHandler CmbOperatorNameKeyDown
        {
            add { AddHandler(cmbOperatorNameKeyDownEvent, value); }
            remove { RemoveHandler(cmbOperatorNameKeyDownEvent, value); }
        }
        public static readonly RoutedEvent cmbOperatorNameKeyDownEvent
        = EventManager.RegisterRoutedEvent
            ("CmbOperatorNameKeyDown", RoutingStrategy.Bubble, typeof(KeyEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Same rebuild as for property-name keys: only e.Key, the primary keyboard and this
        /// control's source are carried into the new args.
        /// </summary>
        private void cmbOperatorNameKeyDown(object sender, KeyEventArgs e)
        {
            KeyEventArgs cmbOperatorNameKeyDownEventArgs = new KeyEventArgs(Keyboard.PrimaryDevice, PresentationSource.FromVisual(this), 0, e.Key);
            cmbOperatorNameKeyDownEventArgs.RoutedEvent = cmbOperatorNameKeyDownEvent;
            RaiseEvent(cmbOperatorNameKeyDownEventArgs);
        }
        public event RoutedEventHandler CmbProductNameRemoveClick 
        {
            add { AddHandler(cmbProductNameRemoveClickEvent, value); } 
            remove { RemoveHandler(cmbProductNameRemoveClickEvent, value); } 
        }
        public static readonly RoutedEvent cmbProductNameRemoveClickEvent
        = EventManager.RegisterRoutedEvent
            ("CmbProductNameRemoveClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Removal report for the product combo; the list itself is changed only by the host.
        /// </summary>
        private void cmbProductNameRemove_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs cmbProductNameRemoveClickEventArgs = new RoutedEventArgs(cmbProductNameRemoveClickEvent);
            RaiseEvent(cmbProductNameRemoveClickEventArgs);
        }
        public event KeyEventHandler CmbProductNameKeyDown
        {
            add { AddHandler(cmbProductNameKeyDownEvent, value); }
            remove { RemoveHandler(cmbProductNameKeyDownEvent, value); }
        }
        public static readonly RoutedEvent cmbProductNameKeyDownEvent
        = EventManager.RegisterRoutedEvent
            ("CmbProductNameKeyDown", RoutingStrategy.Bubble, typeof(KeyEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Same key re-raise as for the other name combos, with timestamp 0 and the inner KeyDown
        /// left unhandled.
        /// </summary>
        private void cmbProductNameKeyDown(object sender, KeyEventArgs e)
        {
            KeyEventArgs cmbProductNameKeyDownEventArgs = new KeyEventArgs(Keyboard.PrimaryDevice, PresentationSource.FromVisual(this), 0, e.Key);
            cmbProductNameKeyDownEventArgs.RoutedEvent = cmbProductNameKeyDownEvent;
            RaiseEvent(cmbProductNameKeyDownEventArgs);
        }
        public event RoutedEventHandler TbFileNameTextChanged 
        {
            add { AddHandler(tbFileNameTextChangedEvent, value); } 
            remove { RemoveHandler(tbFileNameTextChangedEvent, value); } 
        }
        public static readonly RoutedEvent tbFileNameTextChangedEvent
       = EventManager.RegisterRoutedEvent
           ("TbFileNameTextChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// TextChanged fires on every edit, each typed or deleted character as well as each
        /// programmatic Text assignment, so this event can arrive many times for one file name.
        /// </summary>
        private void tbFileName_TextChanged(object sender, TextChangedEventArgs e)
        {
            RoutedEventArgs tbFileNameTextChangedEventArgs = new RoutedEventArgs(tbFileNameTextChangedEvent);
            RaiseEvent(tbFileNameTextChangedEventArgs);
        }
        public event RoutedEventHandler BtLogFileDefaultClick 
        {
            add { AddHandler(btLogFileDefaultClickEvent, value); } 
            remove { RemoveHandler(btLogFileDefaultClickEvent, value); } 
        }
        public static readonly RoutedEvent btLogFileDefaultClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtLogFileDefaultClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Only the press is reported. If the host resets the name by writing tbFileName.Text, that
        /// write raises the box's TextChanged again.
        /// </summary>
        private void BtLogFileDefault_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btLogFileDefaultClickEventArgs = new RoutedEventArgs(btLogFileDefaultClickEvent);
            RaiseEvent(btLogFileDefaultClickEventArgs);
        }
        public event RoutedEventHandler TbOutputFileNameTextChanged 
        {
            add { AddHandler(tbOutputFileNameTextChangedEvent, value); } 
            remove { RemoveHandler(tbOutputFileNameTextChangedEvent, value); } 
        }
        public static readonly RoutedEvent tbOutputFileNameTextChangedEvent
        = EventManager.RegisterRoutedEvent
            ("TbOutputFileNameTextChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Like the log file name, this fires once per edit of tbOutputFileName; the new text has
        /// to be read from the box.
        /// </summary>
        private void tbOutputFileName_TextChanged(object sender, TextChangedEventArgs e)
        {
            RoutedEventArgs tbOutputFileNameTextChangedEventArgs = new RoutedEventArgs(tbOutputFileNameTextChangedEvent);
            RaiseEvent(tbOutputFileNameTextChangedEventArgs);
        }
        public event RoutedEventHandler BtOutputFileDefaultClick 
        {
            add { AddHandler(btOutputFileDefaultClickEvent, value); } 
            remove { RemoveHandler(btOutputFileDefaultClickEvent, value); } 
        }
        public static readonly RoutedEvent btOutputFileDefaultClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtOutputFileDefaultClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Reports the default request for the output file; the name itself is set by the handler.
        /// </summary>
        private void BtOutputFileDefault_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btOutputFileDefaultClickEventArgs = new RoutedEventArgs(btOutputFileDefaultClickEvent);
            RaiseEvent(btOutputFileDefaultClickEventArgs);
        }
        public event RoutedEventHandler BtBrowseClick 
        {
            add { AddHandler(btBrowseClickEvent, value); } 
            remove { RemoveHandler(btBrowseClickEvent, value); } 
        }
        public static readonly RoutedEvent btBrowseClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtBrowseClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Reports the press only; no folder dialog is opened in this class, so the host must show
        /// it and write the result into tbFolderPath.
        /// </summary>
        private void BtBrowse_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btBrowseClickEventArgs = new RoutedEventArgs(btBrowseClickEvent);
            RaiseEvent(btBrowseClickEventArgs);
        }
        public event RoutedEventHandler BtDefaultClick 
        {
            add { AddHandler(btDefaultClickEvent, value); } 
            remove { RemoveHandler(btDefaultClickEvent, value); } 
        }
        public static readonly RoutedEvent btDefaultClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtDefaultClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The default button is not named in SetOperationLock, so this event can be raised
        /// whatever lock state the host has applied.
        /// </summary>
        private void btDefault_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btDefaultClickEventArgs = new RoutedEventArgs(btDefaultClickEvent);
            RaiseEvent(btDefaultClickEventArgs);
        }
        /// <summary>
        /// Filters typing into tbProductNo before the text changes: setting e.Handled true keeps
        /// the typed text out of the box. Digits, '.' and '-' pass, and a '-' passes only while the
        /// box is empty.
        /// </summary>
        private void tbProductNo_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The pattern matches any run of characters other than digits, '.' and '-', so IsMatch
            // is true exactly when the tested text holds at least one character outside that set.
            Regex regex = new Regex("[^0-9.-]+");
            // Example: with an empty box, '-' passes this check; with "12" in the box, '-' is
            // refused here whatever the caret position, so a minus can only be the first character
            // typed into an empty box.
            if (tbProductNo.Text.Length > 0 && e.Text == "-")
            {
                e.Handled = true;
                return;
            }
            // Appending at the end ignores the caret, which does not change the result, because
            // the regex only asks whether a disallowed character is present, not where it is.
            // Example: "12" + "a" gives "12a", which matches, so 'a' is blocked; "12" + "5" gives
            // "125", which does not match, so '5' is inserted.
            string strTemp = tbProductNo.Text + e.Text;
            // Because the text already in the box passed the same test earlier, in practice only
            // the new characters can make this true.
            e.Handled = regex.IsMatch(strTemp);
        }
        public event RoutedEventHandler TbProductNoChanged 
        {
            add { AddHandler(tbProductNoChangedEvent, value); } 
            remove { RemoveHandler(tbProductNoChangedEvent, value); } 
        }
        public static readonly RoutedEvent tbProductNoChangedEvent
        = EventManager.RegisterRoutedEvent
            ("TbProductNoChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The TextChangedEventArgs are not forwarded; listeners read tbProductNo.Text, which can
        /// still be unpadded at this point because padding happens only on MouseLeave.
        /// </summary>
        private void tbProductNo_TextChanged(object sender, TextChangedEventArgs e)
        {
            RoutedEventArgs tbProductNoChangedEventArgs = new RoutedEventArgs(tbProductNoChangedEvent);
            RaiseEvent(tbProductNoChangedEventArgs);
        }
        /// <summary>
        /// Normalises the product number when the mouse pointer leaves the box, not when focus
        /// moves, so typed text stays unpadded until the pointer has passed over the box and out
        /// again.
        /// </summary>
        private void tbProductNo_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // An empty box is filled with "000000" and the method stops there, so an empty value
            // is never passed to TryParse.
            if (tbProductNo.Text.Equals(""))
            {
                tbProductNo.Text = "000000";
                return;
            }
            int productNo;
            // Text that is not a whole Int32 stays exactly as typed. Examples: "1.5" (the input
            // filter allows dots), a lone "-", or a value above 2147483647.
            if (!Int32.TryParse(tbProductNo.Text, out productNo))
            {
                return;
            }
            // D6 pads to at least six digits and never cuts digits off: 42 gives "000042", 1234567
            // stays "1234567", and -42 gives "-000042". Assigning Text raises TextChanged only
            // when the string actually changes, so a box already reading "000042" produces no
            // change notice here.
            tbProductNo.Text = string.Format("{0:D6}", productNo);
        }
        public event RoutedEventHandler BtDataMeasureAutoClick 
        {
            add { AddHandler(btDataMeasureAutoClickEvent, value); } 
            remove { RemoveHandler(btDataMeasureAutoClickEvent, value); } 
        }
        public static readonly RoutedEvent btDataMeasureAutoClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtDataMeasureAutoClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The automatic and manual data-measure buttons raise separate events; the control keeps
        /// no record of which one was pressed last.
        /// </summary>
        private void BtDataMeasureAuto_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btDataMeasureAutoClickEventArgs = new RoutedEventArgs(btDataMeasureAutoClickEvent);
            RaiseEvent(btDataMeasureAutoClickEventArgs);
        }
        public event RoutedEventHandler BtDataMeasureManualClick 
        {
            add { AddHandler(btDataMeasureManualClickEvent, value); } 
            remove { RemoveHandler(btDataMeasureManualClickEvent, value); } 
        }
        public static readonly RoutedEvent btDataMeasureManualClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtDataMeasureManualClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtDataMeasureManual_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btDataMeasureManualClickEventArgs = new RoutedEventArgs(btDataMeasureManualClickEvent);
            RaiseEvent(btDataMeasureManualClickEventArgs);
        }
        public event RoutedEventHandler BtBackClick 
        {
            add { AddHandler(btBackClickEvent, value); } 
            remove { RemoveHandler(btBackClickEvent, value); } 
        }
        public static readonly RoutedEvent btBackClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtBackClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Forwarded like BtNextClick: the source is this control, and the inner Click goes on
        /// bubbling.
        /// </summary>
        private void btBack_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btBackClickEventArgs = new RoutedEventArgs(btBackClickEvent);
            RaiseEvent(btBackClickEventArgs);
        }
        public event RoutedEventHandler BtCycleTestClick 
        {
            add { AddHandler(btCycleTestClickEvent, value); } 
            remove { RemoveHandler(btCycleTestClickEvent, value); } 
        }
        public static readonly RoutedEvent btCycleTestClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCycleTestClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Reports the cycle-test press only; the test is neither started nor configured in this
        /// class.
        /// </summary>
        private void BtCycleTest_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCycleTestClickEventArgs = new RoutedEventArgs(btCycleTestClickEvent);
            RaiseEvent(btCycleTestClickEventArgs);
        }
        public event RoutedEventHandler BtCTRTConstantPressClick 
        {
            add { AddHandler(btCTRTConstantPressClickEvent, value); } 
            remove { RemoveHandler(btCTRTConstantPressClickEvent, value); } 
        }
        public static readonly RoutedEvent btCTRTConstantPressClickEvent
            = EventManager.RegisterRoutedEvent
                ("BtCTRTConstantPressClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The cycle-test value events from here down to BtCTHeSprayTimeClick all carry only the
        /// click. Values and timings live with the host, and SetOperationLock disables the btCycle
        /// buttons listed there.
        /// </summary>
        private void BtCTRTConstantPress_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCTRTConstantPressClickEventArgs = new RoutedEventArgs(btCTRTConstantPressClickEvent);
            RaiseEvent(btCTRTConstantPressClickEventArgs);
        }
        public event RoutedEventHandler BtCTRTTimeClick 
        {
            add { AddHandler(btCTRTTimeClickEvent, value); } 
            remove { RemoveHandler(btCTRTTimeClickEvent, value); } 
        }
        public static readonly RoutedEvent btCTRTTimeClickEvent
            = EventManager.RegisterRoutedEvent
                ("BtCTRTTimeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtCTRTTime_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCTRTTimeClickEventArgs = new RoutedEventArgs(btCTRTTimeClickEvent);
            RaiseEvent(btCTRTTimeClickEventArgs);
        }
        public event RoutedEventHandler BtCTConnectPressClick 
        {
            add { AddHandler(btCTConnectPressClickEvent, value); } 
            remove { RemoveHandler(btCTConnectPressClickEvent, value); } 
        }
        public static readonly RoutedEvent btCTConnectPressClickEvent
            = EventManager.RegisterRoutedEvent
                ("BtCTConnectPressClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Reports the connect-pressure press; the pressure value is chosen and applied by the
        /// handler.
        /// </summary>
        private void BtCTConnectPress_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCTConnectPressClickEventArgs = new RoutedEventArgs(btCTConnectPressClickEvent);
            RaiseEvent(btCTConnectPressClickEventArgs);
        }
        public event RoutedEventHandler BtCTBGBelowSP2Click 
        {
            add { AddHandler(btCTBGBelowSP2ClickEvent, value); } 
            remove { RemoveHandler(btCTBGBelowSP2ClickEvent, value); } 
        }
        public static readonly RoutedEvent btCTBGBelowSP2ClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCTBGBelowSP2Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtCTBGBelowSP2_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCTBGBelowSP2ClickEventArgs = new RoutedEventArgs(btCTBGBelowSP2ClickEvent);
            RaiseEvent(btCTBGBelowSP2ClickEventArgs);
        }
        public event RoutedEventHandler BtCTBGTimeClick 
        {
            add { AddHandler(btCTBGTimeClickEvent, value); } 
            remove { RemoveHandler(btCTBGTimeClickEvent, value); } 
        }
        public static readonly RoutedEvent btCTBGTimeClickEvent
            = EventManager.RegisterRoutedEvent
                ("BtCTBGTimeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtCTBGTime_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCTBGTimeClickEventArgs = new RoutedEventArgs(btCTBGTimeClickEvent);
            RaiseEvent(btCTBGTimeClickEventArgs);
        }
        public event RoutedEventHandler BtCTBGSkipClick 
        {
            add { AddHandler(btCTBGSkipClickEvent, value); } 
            remove { RemoveHandler(btCTBGSkipClickEvent, value); } 
        }
        public static readonly RoutedEvent btCTBGSkipClickEvent
            = EventManager.RegisterRoutedEvent
                ("BtCTBGSkipClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The skip setting is reported as a click, not as an on/off value; the handler decides
        /// what the new state is.
        /// </summary>
        private void BtCTBGSkip_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCTBGSkipClickEventArgs = new RoutedEventArgs(btCTBGSkipClickEvent);
            RaiseEvent(btCTBGSkipClickEventArgs);
        }
        public event RoutedEventHandler BtCTTTBelowSP1Click 
        {
            add { AddHandler(btCTTTBelowSP1ClickEvent, value); } 
            remove { RemoveHandler(btCTTTBelowSP1ClickEvent, value); } 
        }
        public static readonly RoutedEvent btCTTTBelowSP1ClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCTTTBelowSP1Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtCTTTBelowSP1_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCTTTBelowSP1ClickEventArgs = new RoutedEventArgs(btCTTTBelowSP1ClickEvent);
            RaiseEvent(btCTTTBelowSP1ClickEventArgs);
        }
        public event RoutedEventHandler BtCTTTTimeClick 
        {
            add { AddHandler(btCTTTTimeClickEvent, value); } 
            remove { RemoveHandler(btCTTTTimeClickEvent, value); } 
        }
        public static readonly RoutedEvent btCTTTTimeClickEvent
            = EventManager.RegisterRoutedEvent
                ("BtCTTTTimeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtCTTTTime_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCTTTTimeClickEventArgs = new RoutedEventArgs(btCTTTTimeClickEvent);
            RaiseEvent(btCTTTTimeClickEventArgs);
        }
        public event RoutedEventHandler BtCTHeSprayTestTimeClick 
        {
            add { AddHandler(btCTHeSprayTestTimeClickEvent, value); } 
            remove { RemoveHandler(btCTHeSprayTestTimeClickEvent, value); } 
        }
        public static readonly RoutedEvent btCTHeSprayTestTimeClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCTHeSprayTestTimeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The registered name is BtCTHeSprayTestTimeClick; the next event, BtCTHeSprayTimeClick,
        /// is a separate registration, and subscribers must pick the exact name.
        /// </summary>
        private void BtCTHeSprayTestTime_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCTHeSprayTestTimeClickEventArgs = new RoutedEventArgs(btCTHeSprayTestTimeClickEvent);
            RaiseEvent(btCTHeSprayTestTimeClickEventArgs);
        }
        public event RoutedEventHandler BtCTHeSprayTimeClick 
        {
            add { AddHandler(btCTHeSprayTimeClickEvent, value); } 
            remove { RemoveHandler(btCTHeSprayTimeClickEvent, value); } 
        }
        public static readonly RoutedEvent btCTHeSprayTimeClickEvent
            = EventManager.RegisterRoutedEvent
                ("BtCTHeSprayTimeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void BtCTHeSprayTime_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCTHeSprayTimeClickEventArgs = new RoutedEventArgs(btCTHeSprayTimeClickEvent);
            RaiseEvent(btCTHeSprayTimeClickEventArgs);
        }
        public event RoutedEventHandler BtLeakrateCoefficientClick 
        {
            add { AddHandler(btLeakrateCoefficientClickEvent, value); } 
            remove { RemoveHandler(btLeakrateCoefficientClickEvent, value); } 
        }
        public static readonly RoutedEvent btLeakrateCoefficientClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtLeakrateCoefficientClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The leak-rate coefficient events report presses only; no coefficient is calculated or
        /// stored here.
        /// </summary>
        private void btLeakrateCoefficient_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btLeakrateCoefficientClickEventArgs = new RoutedEventArgs(btLeakrateCoefficientClickEvent);
            RaiseEvent(btLeakrateCoefficientClickEventArgs);
        }
        public event RoutedEventHandler BtLeakrateCoefficientShiftClick 
        {
            add { AddHandler(btLeakrateCoefficientShiftClickEvent, value); } 
            remove { RemoveHandler(btLeakrateCoefficientShiftClickEvent, value); } 
        }
        public static readonly RoutedEvent btLeakrateCoefficientShiftClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtLeakrateCoefficientShiftClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void btLeakrateCoefficientShift_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btLeakrateCoefficientShiftClickEventArgs = new RoutedEventArgs(btLeakrateCoefficientShiftClickEvent);
            RaiseEvent(btLeakrateCoefficientShiftClickEventArgs);
        }
        public event RoutedEventHandler BtLeakrateFilterFastClick 
        {
            add { AddHandler(btLeakrateFilterFastClickEvent, value); } 
            remove { RemoveHandler(btLeakrateFilterFastClickEvent, value); } 
        }
        public static readonly RoutedEvent btLeakrateFilterFastClickEvent
            = EventManager.RegisterRoutedEvent
                ("BtLeakrateFilterFastClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The three filter speeds are three events, not one event with a value, so each speed
        /// needs its own subscription.
        /// </summary>
        private void btLeakrateFilterFast_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btLeakrateFilterFastClickEventArgs = new RoutedEventArgs(btLeakrateFilterFastClickEvent);
            RaiseEvent(btLeakrateFilterFastClickEventArgs);
        }
        public event RoutedEventHandler BtLeakrateFilterNormalClick 
        {
            add { AddHandler(btLeakrateFilterNormalClickEvent, value); } 
            remove { RemoveHandler(btLeakrateFilterNormalClickEvent, value); } 
        }
        public static readonly RoutedEvent btLeakrateFilterNormalClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtLeakrateFilterNormalClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void btLeakrateFilterNormal_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btLeakrateFilterNormalClickEventArgs = new RoutedEventArgs(btLeakrateFilterNormalClickEvent);
            RaiseEvent(btLeakrateFilterNormalClickEventArgs);
        }
        public event RoutedEventHandler BtLeakrateFilterSlowClick 
        {
            add { AddHandler(btLeakrateFilterSlowClickEvent, value); } 
            remove { RemoveHandler(btLeakrateFilterSlowClickEvent, value); } 
        }
        public static readonly RoutedEvent btLeakrateFilterSlowClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtLeakrateFilterSlowClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void btLeakrateFilterSlow_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btLeakrateFilterSlowClickEventArgs = new RoutedEventArgs(btLeakrateFilterSlowClickEvent);
            RaiseEvent(btLeakrateFilterSlowClickEventArgs);
        }
        public event RoutedEventHandler BtIntCALLeakClick 
        {
            add { AddHandler(btIntCALLeakClickEvent, value); } 
            remove { RemoveHandler(btIntCALLeakClickEvent, value); } 
        }
        public static readonly RoutedEvent btIntCALLeakClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtIntCALLeakClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The internal and external calibration-leak choices each raise their own event; which one
        /// is active is tracked outside this control.
        /// </summary>
        private void btIntCALLeak_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btIntCALLeakClickEventArgs = new RoutedEventArgs(btIntCALLeakClickEvent);
            RaiseEvent(btIntCALLeakClickEventArgs);
        }
        public event RoutedEventHandler BtExtCALLeakClick 
        {
            add { AddHandler(btExtCALLeakClickEvent, value); } 
            remove { RemoveHandler(btExtCALLeakClickEvent, value); } 
        }
        public static readonly RoutedEvent btExtCALLeakClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtExtCALLeakClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void btExtCALLeak_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btExtCALLeakClickEventArgs = new RoutedEventArgs(btExtCALLeakClickEvent);
            RaiseEvent(btExtCALLeakClickEventArgs);
        }
        public event RoutedEventHandler BtCALStartupONClick 
        {
            add { AddHandler(btCALStartupONClickEvent, value); } 
            remove { RemoveHandler(btCALStartupONClickEvent, value); } 
        }
        public static readonly RoutedEvent btCALStartupONClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCALStartupONClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The CAL events from here to BtCALCheckCountClick forward clicks only; calibration is
        /// neither started nor scheduled in this class.
        /// </summary>
        private void btCALStartupON_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCALStartupONClickEventArgs = new RoutedEventArgs(btCALStartupONClickEvent);
            RaiseEvent(btCALStartupONClickEventArgs);
        }
        public event RoutedEventHandler BtCALIonVoltAdjStartupClick 
        {
            add { AddHandler(btCALIonVoltAdjStartupClickEvent, value); } 
            remove { RemoveHandler(btCALIonVoltAdjStartupClickEvent, value); } 
        }
        public static readonly RoutedEvent btCALIonVoltAdjStartupClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCALIonVoltAdjStartupClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void btCALIonVoltAdjStartup_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCALIonVoltAdjStartupClickEventArgs = new RoutedEventArgs(btCALIonVoltAdjStartupClickEvent);
            RaiseEvent(btCALIonVoltAdjStartupClickEventArgs);
        }
        public event RoutedEventHandler BtCALIonVoltAdjEveryClick 
        {
            add { AddHandler(btCALIonVoltAdjEveryClickEvent, value); } 
            remove { RemoveHandler(btCALIonVoltAdjEveryClickEvent, value); } 
        }
        public static readonly RoutedEvent btCALIonVoltAdjEveryClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCALIonVoltAdjEveryClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void btCALIonVoltAdjEvery_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCALIonVoltAdjEveryClickEventArgs = new RoutedEventArgs(btCALIonVoltAdjEveryClickEvent);
            RaiseEvent(btCALIonVoltAdjEveryClickEventArgs);
        }
        public event RoutedEventHandler BtCALCheckClick 
        {
            add { AddHandler(btCALCheckClickEvent, value); } 
            remove { RemoveHandler(btCALCheckClickEvent, value); } 
        }
        public static readonly RoutedEvent btCALCheckClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCALCheckClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void btCALCheck_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCALCheckClickEventArgs = new RoutedEventArgs(btCALCheckClickEvent);
            RaiseEvent(btCALCheckClickEventArgs);
        }
        public event RoutedEventHandler BtCALCheckSettingClick 
        {
            add { AddHandler(btCALCheckSettingClickEvent, value); } 
            remove { RemoveHandler(btCALCheckSettingClickEvent, value); } 
        }
        public static readonly RoutedEvent btCALCheckSettingClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCALCheckSettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Raises BtCALCheckSettingClick; the button SetOperationLock disables in this group is
        /// btCALCheckSensivility, and subscribers use the event name registered here.
        /// </summary>
        private void btCALCheckSetting_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCALCheckSettingEventArgs = new RoutedEventArgs(btCALCheckSettingClickEvent);
            RaiseEvent(btCALCheckSettingEventArgs);
        }
        public event RoutedEventHandler BtCALCheckCountClick 
        {
            add { AddHandler(btCALCheckCountClickEvent, value); } 
            remove { RemoveHandler(btCALCheckCountClickEvent, value); } 
        }
        public static readonly RoutedEvent btCALCheckCountClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCALCheckCountClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        private void btCALCheckCount_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCALCheckCountClickEventArgs = new RoutedEventArgs(btCALCheckCountClickEvent);
            RaiseEvent(btCALCheckCountClickEventArgs);
        }
        public event RoutedEventHandler BtControlChangeClick 
        {
            add { AddHandler(btControlChangeClickEvent, value); } 
            remove { RemoveHandler(btControlChangeClickEvent, value); } 
        }
        public static readonly RoutedEvent btControlChangeClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtControlChangeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// From here on, the handler's sender is passed into the args constructor, which sets both
        /// Source and OriginalSource to it. RaiseEvent then sets Source to this control but leaves
        /// OriginalSource alone, so handlers find the element this handler was attached to in
        /// e.OriginalSource. That lets one event serve several buttons, for example the tablet,
        /// EXT_IO and serial choices that SetOperationLock switches together.
        /// </summary>
        private void btControlChange_Click(object sender, RoutedEventArgs e)
        {
            // If this handler is attached to a container instead of each button, sender is that
            // container, and e.OriginalSource in the host's handler then points to the container
            // too.
            RoutedEventArgs btControlChangeClickEventArgs = new RoutedEventArgs(btControlChangeClickEvent, sender);
            RaiseEvent(btControlChangeClickEventArgs);
        }
        public event RoutedEventHandler BtCompatiChangeClick 
        {
            add { AddHandler(btCompatiChangeClickEvent, value); } 
            remove { RemoveHandler(btCompatiChangeClickEvent, value); } 
        }
        public static readonly RoutedEvent btCompatiChangeClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCompatiChangeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Same OriginalSource scheme as BtControlChangeClick, so a handler can tell which
        /// compatibility button was pressed from e.OriginalSource.
        /// </summary>
        private void btCompatiChange_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCompatiChangeClickEventArgs = new RoutedEventArgs(btCompatiChangeClickEvent, sender);
            RaiseEvent(btCompatiChangeClickEventArgs);
        }
        public event RoutedEventHandler BtVoltageChangeClick 
        {
            add { AddHandler(btVoltageChangeClickEvent, value); } 
            remove { RemoveHandler(btVoltageChangeClickEvent, value); } 
        }
        public static readonly RoutedEvent btVoltageChangeClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtVoltageChangeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The voltage choices share this event; the pressed element travels in e.OriginalSource,
        /// while Source is this control.
        /// </summary>
        private void btVoltageChange_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btVoltageChangeClickEventArgs = new RoutedEventArgs(btVoltageChangeClickEvent, sender);
            RaiseEvent(btVoltageChangeClickEventArgs);
        }
        public event RoutedEventHandler BtINTLeakValueSettingClick 
        {
            add { AddHandler(btINTLeakValueSettingClickEvent, value); } 
            remove { RemoveHandler(btINTLeakValueSettingClickEvent, value); } 
        }
        public static readonly RoutedEvent btINTLeakValueSettingClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtINTLeakValueSettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The internal leak value is not in the args; the handler gets only the pressed element in
        /// e.OriginalSource and must collect the value itself.
        /// </summary>
        private void btINTLeakValueSetting_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btINTLeakValueSettingClickEventArgs = new RoutedEventArgs(btINTLeakValueSettingClickEvent, sender);
            RaiseEvent(btINTLeakValueSettingClickEventArgs);
        }
        public event RoutedEventHandler BtActiveChangeClick 
        {
            add { AddHandler(btActiveChangeClickEvent, value); } 
            remove { RemoveHandler(btActiveChangeClickEvent, value); } 
        }
        public static readonly RoutedEvent btActiveChangeClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtActiveChangeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Carries the pressed element in e.OriginalSource like the other change events.
        /// </summary>
        private void btActiveChange_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btActiveChangeClickEventArgs = new RoutedEventArgs(btActiveChangeClickEvent, sender);
            RaiseEvent(btActiveChangeClickEventArgs);
        }
        public event RoutedEventHandler BtCalibDateSettingClick 
        {
            add { AddHandler(btCalibDateSettingClickEvent, value); } 
            remove { RemoveHandler(btCalibDateSettingClickEvent, value); } 
        }
        public static readonly RoutedEvent btCalibDateSettingClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtCalibDateSettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Reports the calibration-date press with the element in e.OriginalSource; no date is read
        /// or checked here.
        /// </summary>
        private void btCalibDateSetting_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btCalibDateSettingClickEventArgs = new RoutedEventArgs(btCalibDateSettingClickEvent, sender);
            RaiseEvent(btCalibDateSettingClickEventArgs);
        }
        public event RoutedEventHandler CmbEXTVacLeakValueUnitChanged 
        {
            add { AddHandler(cmbEXTVacLeakValueUnitChangedEvent, value); } 
            remove { RemoveHandler(cmbEXTVacLeakValueUnitChangedEvent, value); } 
        }
        public static readonly RoutedEvent cmbEXTVacLeakValueUnitChangedEvent
        = EventManager.RegisterRoutedEvent
            ("CmbEXTVacLeakValueUnitChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Unlike the neighbouring button events, this selection change passes no sender, so
        /// OriginalSource is this control; it also fires when SetLeakRateUnit clears the list.
        /// </summary>
        private void cmbEXTVacLeakValueUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RoutedEventArgs cmbEXTVacLeakValueUnitChangedEventArgs = new RoutedEventArgs(cmbEXTVacLeakValueUnitChangedEvent);
            RaiseEvent(cmbEXTVacLeakValueUnitChangedEventArgs);
        }
        public event RoutedEventHandler BtEXTVacLeakValueSettingClick 
        {
            add { AddHandler(btEXTVacLeakValueSettingClickEvent, value); } 
            remove { RemoveHandler(btEXTVacLeakValueSettingClickEvent, value); } 
        }
        public static readonly RoutedEvent btEXTVacLeakValueSettingClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtEXTVacLeakValueSettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The external vacuum leak value is not forwarded; handlers read it elsewhere, with the
        /// pressed element available in e.OriginalSource.
        /// </summary>
        private void btEXTVacLeakValueSetting_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btEXTVacLeakValueSettingClickEventArgs = new RoutedEventArgs(btEXTVacLeakValueSettingClickEvent, sender);
            RaiseEvent(btEXTVacLeakValueSettingClickEventArgs);
        }
        public event RoutedEventHandler BtAutoChangeClick 
        {
            add { AddHandler(btAutoChangeClickEvent, value); } 
            remove { RemoveHandler(btAutoChangeClickEvent, value); } 
        }
        public static readonly RoutedEvent btAutoChangeClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtAutoChangeClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Carries the pressed element in e.OriginalSource; the control does not track whether
        /// automatic or manual change is active.
        /// </summary>
        private void btAutoChange_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btAutoChangeClickEventArgs = new RoutedEventArgs(btAutoChangeClickEvent, sender);
            RaiseEvent(btAutoChangeClickEventArgs);
        }
        public event RoutedEventHandler BtEXTSnifLeakValueSettingClick 
        {
            add { AddHandler(btEXTSnifLeakValueSettingClickEvent, value); } 
            remove { RemoveHandler(btEXTSnifLeakValueSettingClickEvent, value); } 
        }
        public static readonly RoutedEvent btEXTSnifLeakValueSettingClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtEXTSnifLeakValueSettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Same shape as the vacuum leak value setting: a click report with the element in
        /// e.OriginalSource.
        /// </summary>
        private void btEXTSnifLeakValueSetting_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btEXTSnifLeakValueSettingClickEventArgs = new RoutedEventArgs(btEXTSnifLeakValueSettingClickEvent, sender);
            RaiseEvent(btEXTSnifLeakValueSettingClickEventArgs);
        }
        public event RoutedEventHandler CmbEXTSnifLeakValueUnitChanged 
        {
            add { AddHandler(cmbEXTSnifLeakValueUnitChangedEvent, value); } 
            remove { RemoveHandler(cmbEXTSnifLeakValueUnitChangedEvent, value); } 
        }
        public static readonly RoutedEvent cmbEXTSnifLeakValueUnitChangedEvent
        = EventManager.RegisterRoutedEvent
            ("CmbEXTSnifLeakValueUnitChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Like the vacuum unit combo, this passes no sender and fires on the clear inside
        /// SetLeakRateUnit as well as on user selection.
        /// </summary>
        private void cmbEXTSnifLeakValueUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RoutedEventArgs cmbEXTSnifLeakValueUnitChangedEventArgs = new RoutedEventArgs(cmbEXTSnifLeakValueUnitChangedEvent);
            RaiseEvent(cmbEXTSnifLeakValueUnitChangedEventArgs);
        }
        public event RoutedEventHandler BtStandardGasConcentrationSettingClick 
        {
            add { AddHandler(btStandardGasConcentrationSettingClickEvent, value); } 
            remove { RemoveHandler(btStandardGasConcentrationSettingClickEvent, value); } 
        }
        public static readonly RoutedEvent btStandardGasConcentrationSettingClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtStandardGasConcentrationSettingClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Reports the concentration-setting press; the concentration is entered and checked by the
        /// host.
        /// </summary>
        private void btStandardGasConcentrationSetting_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btStandardGasConcentrationSettingClickEventArgs = new RoutedEventArgs(btStandardGasConcentrationSettingClickEvent, sender);
            RaiseEvent(btStandardGasConcentrationSettingClickEventArgs);
        }
        public event RoutedEventHandler BtInformationClick 
        {
            add { AddHandler(btInformationClickEvent, value); } 
            remove { RemoveHandler(btInformationClickEvent, value); } 
        }
        public static readonly RoutedEvent btInformationClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtInformationClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// The information button is not named in SetOperationLock, so this event can be raised
        /// while the rest of the menu is disabled; the element is in e.OriginalSource.
        /// </summary>
        private void btInformation_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btInformationClickEventArgs = new RoutedEventArgs(btInformationClickEvent, sender);
            RaiseEvent(btInformationClickEventArgs);
        }
        public event RoutedEventHandler BtExtIOClick 
        {
            add { AddHandler(btExtIOClickEvent, value); } 
            remove { RemoveHandler(btExtIOClickEvent, value); } 
        }
        public static readonly RoutedEvent btExtIOClickEvent
        = EventManager.RegisterRoutedEvent
            ("BtExtIOClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SettingMenuControl));
        /// <summary>
        /// Like the information button, this one is not in SetOperationLock's list; the host
        /// receives the pressed element in e.OriginalSource and decides what to show.
        /// </summary>
        private void btExtIO_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs btExtIOClickEventArgs = new RoutedEventArgs(btExtIOClickEvent, sender);
            RaiseEvent(btExtIOClickEventArgs);
        }
    }
}
