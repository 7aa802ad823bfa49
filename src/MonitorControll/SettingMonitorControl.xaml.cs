/*
 * Turns each settings button's click into a bubbling routed event of its own, so a host can react
 * to the exact button without reaching into this control's elements. Every region follows one
 * pattern. A static field registers the event once for the type. A CLR event wraps AddHandler and
 * RemoveHandler on that field. A private click handler builds new RoutedEventArgs for the field
 * and raises them from this control. SetOperationLock switches the operation buttons on or off as
 * a group, and a disabled button raises no Click, so none of its forwarded events fire either.
 */
using System.Windows;
using System.Windows.Controls;


namespace AlraNex.MonitorControll
{
    /// <summary>
    /// SettingMonitorControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SettingMonitorControl : UserControl
    {
        #region BtBack click event
        /// <summary>
        /// Registered once per type during static initialization and shared by every instance.
        /// Bubbling means the event starts at this control and climbs through each ancestor until
        /// one marks it handled. Registering the name BtBackClick a second time for this owner type
        /// would throw, so each region's name string must stay unique.
        /// </summary>
        public static readonly RoutedEvent btBackClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtBackClick",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        /// <summary>
        /// Subscriptions go into the element's own routed handler store through AddHandler, not
        /// into a delegate field. They therefore behave like handlers an ancestor attaches with
        /// AddHandler(btBackClickEvent, ...). Removing a handler that was never added does nothing.
        /// </summary>
        public event RoutedEventHandler BtBackClick
        {
            add { AddHandler(btBackClickEvent, value); }
            remove { RemoveHandler(btBackClickEvent, value); }
        }

        /// <summary>
        /// Forwards the click as BtBackClick. The incoming args are not marked handled, so the
        /// original Click keeps bubbling on its own route, and a listener for both sees two
        /// separate events. RaiseEvent sets this control as Source, so listeners see the control
        /// and not the inner button.
        /// </summary>
        private void btBack_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btBackClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion

        #region cycle Test click event
        /// <summary>
        /// In XAML an ancestor can listen by the registered name, for example
        /// SettingMonitorControl.BtCycleTestClick. Markup matches on this string, not on the field
        /// name.
        /// </summary>
        public static readonly RoutedEvent btCycleTestClickEvent = EventManager.RegisterRoutedEvent
           (
               "BtCycleTestClick",
               RoutingStrategy.Bubble,
               typeof(RoutedEventHandler),
               typeof(SettingMonitorControl)
           );

        /// <summary>
        /// Passing a null handler through this wrapper throws from AddHandler, as it does for every
        /// wrapper in this class.
        /// </summary>
        public event RoutedEventHandler BtCycleTestClick
        {
            add { AddHandler(btCycleTestClickEvent, value); }
            remove { RemoveHandler(btCycleTestClickEvent, value); }
        }

        /// <summary>
        /// The args carry only the event identity and no payload. A listener learns which setting
        /// was pressed from e.RoutedEvent or from the wrapper it subscribed through.
        /// </summary>
        private void BtCycleTest_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCycleTestClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region constant press Button click Event

        /// <summary>
        /// Registered as BtCTRTConstantPressClick. The field is public so outside code can attach
        /// to it on any ancestor without holding an instance of this control.
        /// </summary>
        public static readonly RoutedEvent btCTRTConstantPressClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtCTRTConstantPressClick",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        /// <summary>
        /// Handlers attached here run on this control before the event reaches any ancestor that
        /// listens for it.
        /// </summary>
        public event RoutedEventHandler BtCTRTConstantPressClick
        {
            add { AddHandler(btCTRTConstantPressClickEvent, value); }
            remove { RemoveHandler(btCTRTConstantPressClickEvent, value); }
        }

        /// <summary>
        /// If a handler on this control or on an ancestor marks the event handled, the ancestors
        /// above it no longer receive it unless they registered with handledEventsToo.
        /// </summary>
        private void BtCTRTConstantPress_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCTRTConstantPressClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Rough Zone time Button click Event
        /// <summary>
        /// Registered as BtCTRTTimeClick even though the region heading says Rough Zone time.
        /// Search for the registered string when tracing listeners.
        /// </summary>
        public static readonly RoutedEvent btCTRTTimeClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtCTRTTimeClick",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        public event RoutedEventHandler BtCTRTTimeClick
        {
            add { AddHandler(btCTRTTimeClickEvent, value); }
            remove { RemoveHandler(btCTRTTimeClickEvent, value); }
        }

        /// <summary>
        /// RaiseEvent is synchronous. Every listener on the route finishes before this method
        /// returns, and an exception thrown by a listener surfaces here, inside the click handling.
        /// </summary>
        private void BtCTRTTime_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCTRTTimeClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Connect Press Button click Event

        /// <summary>
        /// Registered as BtCTConnectPressClick with the same bubble strategy and RoutedEventHandler
        /// signature as the others, so one handler method can serve several of these events.
        /// </summary>
        public static readonly RoutedEvent btCTConnectPressClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtCTConnectPressClick",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        public event RoutedEventHandler BtCTConnectPressClick
        {
            add { AddHandler(btCTConnectPressClickEvent, value); }
            remove { RemoveHandler(btCTConnectPressClickEvent, value); }
        }

        /// <summary>
        /// Each click gets its own args object, so a Handled flag set by a listener applies only to
        /// that press.
        /// </summary>
        private void BtCTConnectPress_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCTConnectPressClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Below SP2 Button click Event
        /// <summary>
        /// Registered as BtCTBGBelowSP2Click. The owner type SettingMonitorControl scopes the name,
        /// so another control may register the same string without conflict.
        /// </summary>
        public static readonly RoutedEvent btCTBGBelowSP2ClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtCTBGBelowSP2Click",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        public event RoutedEventHandler BtCTBGBelowSP2Click
        {
            add { AddHandler(btCTBGBelowSP2ClickEvent, value); }
            remove { RemoveHandler(btCTBGBelowSP2ClickEvent, value); }
        }

        /// <summary>
        /// If the button wired to this handler is disabled, it raises no Click, and so no
        /// BtCTBGBelowSP2Click either.
        /// </summary>
        private void BtCTBGBelowSP2_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCTBGBelowSP2ClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Background Time Button click Event
        /// <summary>
        /// Registered as BtCTBGTimeClick. Like the other fields it is static readonly, so the
        /// identifier cannot be replaced at runtime and handlers can compare it by reference.
        /// </summary>
        public static readonly RoutedEvent btCTBGTimeClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtCTBGTimeClick",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        public event RoutedEventHandler BtCTBGTimeClick
        {
            add { AddHandler(btCTBGTimeClickEvent, value); }
            remove { RemoveHandler(btCTBGTimeClickEvent, value); }
        }

        /// <summary>
        /// The event is raised from this instance. With several SettingMonitorControl instances on
        /// screen, e.Source tells a shared ancestor handler which one was pressed.
        /// </summary>
        private void BtCTBGTime_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCTBGTimeClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Background Skip Button click Event

        /// <summary>
        /// Registered as BtCTBGSkipClick, the third event in the CTBG group.
        /// </summary>
        public static readonly RoutedEvent btCTBGSkipClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtCTBGSkipClick",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        public event RoutedEventHandler BtCTBGSkipClick
        {
            add { AddHandler(btCTBGSkipClickEvent, value); }
            remove { RemoveHandler(btCTBGSkipClickEvent, value); }
        }

        /// <summary>
        /// The control stores no setting of its own. Any change in value happens in whichever
        /// listener handles BtCTBGSkipClick.
        /// </summary>
        private void BtCTBGSkip_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCTBGSkipClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Test Below SP1 Button click Event

        /// <summary>
        /// Registered as BtCTTTBelowSP1Click. The CTTT prefix differs from the CTBG events, so a
        /// listener must match the exact string.
        /// </summary>
        public static readonly RoutedEvent btCTTTBelowSP1ClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtCTTTBelowSP1Click",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        public event RoutedEventHandler BtCTTTBelowSP1Click
        {
            add { AddHandler(btCTTTBelowSP1ClickEvent, value); }
            remove { RemoveHandler(btCTTTBelowSP1ClickEvent, value); }
        }

        /// <summary>
        /// A handler attached directly to this control receives the control itself as sender.
        /// </summary>
        private void BtCTTTBelowSP1_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCTTTBelowSP1ClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Test Time Button click Event
        /// <summary>
        /// Registered as BtCTTTTimeClick, which follows the CTTT naming used just above.
        /// </summary>
        public static readonly RoutedEvent btCTTTTimeClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtCTTTTimeClick",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        public event RoutedEventHandler BtCTTTTimeClick
        {
            add { AddHandler(btCTTTTimeClickEvent, value); }
            remove { RemoveHandler(btCTTTTimeClickEvent, value); }
        }

        private void BtCTTTTime_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCTTTTimeClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region HeSpray Test Button click Event

        /// <summary>
        /// Registered as BtCTHeSprayTestTimeClick, while the next region uses BtCTHeSprayTimeClick.
        /// The two names differ only by Test, so a listener with the wrong one attaches to the
        /// other event without any error.
        /// </summary>
        public static readonly RoutedEvent btCTHeSprayTestTimeClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtCTHeSprayTestTimeClick",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        public event RoutedEventHandler BtCTHeSprayTestTimeClick
        {
            add { AddHandler(btCTHeSprayTestTimeClickEvent, value); }
            remove { RemoveHandler(btCTHeSprayTestTimeClickEvent, value); }
        }

        /// <summary>
        /// Raises the Test variant. Check the field name against the region below when rewiring.
        /// </summary>
        private void BtCTHeSprayTestTime_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCTHeSprayTestTimeClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region HeSpray Time Button click Event
        /// <summary>
        /// Registered as BtCTHeSprayTimeClick, the name without Test.
        /// </summary>
        public static readonly RoutedEvent btCTHeSprayTimeClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtCTHeSprayTimeClick",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        public event RoutedEventHandler BtCTHeSprayTimeClick
        {
            add { AddHandler(btCTHeSprayTimeClickEvent, value); }
            remove { RemoveHandler(btCTHeSprayTimeClickEvent, value); }
        }

        private void BtCTHeSprayTime_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCTHeSprayTimeClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion

        #region LeakRateCoefficient click event
        /// <summary>
        /// Registered as BtLeakrateCoefficientClick, the first of the leak rate events whose
        /// buttons SetOperationLock toggles together.
        /// </summary>
        public static readonly RoutedEvent btLeakrateCoefficientClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtLeakrateCoefficientClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtLeakrateCoefficientClick
        {
            add { AddHandler(btLeakrateCoefficientClickEvent, value); }
            remove { RemoveHandler(btLeakrateCoefficientClickEvent, value); }
        }

        private void btLeakrateCoefficient_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btLeakrateCoefficientClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Leakrate Coefficient Shift click event
        /// <summary>
        /// Registered as BtLeakrateCoefficientShiftClick, a separate identifier from the plain
        /// coefficient event above. A listener on one does not hear the other.
        /// </summary>
        public static readonly RoutedEvent btLeakrateCoefficientShiftClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtLeakrateCoefficientShiftClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtLeakrateCoefficientShiftClick
        {
            add { AddHandler(btLeakrateCoefficientShiftClickEvent, value); }
            remove { RemoveHandler(btLeakrateCoefficientShiftClickEvent, value); }
        }

        private void btLeakrateCoefficientShift_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btLeakrateCoefficientShiftClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Leakrate Filter click event
        /// <summary>
        /// Fast, Normal and Slow are three separate event identifiers. A listener that must react
        /// to any filter choice has to attach to all three.
        /// </summary>
        public static readonly RoutedEvent btLeakrateFilterFastClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtLeakrateFilterFastClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtLeakrateFilterFastClick
        {
            add { AddHandler(btLeakrateFilterFastClickEvent, value); }
            remove { RemoveHandler(btLeakrateFilterFastClickEvent, value); }
        }

        private void btLeakrateFilterFast_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btLeakrateFilterFastClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Leakrate Filter Normal click event
        /// <summary>
        /// Registered as BtLeakrateFilterNormalClick, the second of the three filter events.
        /// </summary>
        public static readonly RoutedEvent btLeakrateFilterNormalClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtLeakrateFilterNormalClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtLeakrateFilterNormalClick
        {
            add { AddHandler(btLeakrateFilterNormalClickEvent, value); }
            remove { RemoveHandler(btLeakrateFilterNormalClickEvent, value); }
        }

        private void btLeakrateFilterNormal_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btLeakrateFilterNormalClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Leakrate Filter Slow click event
        /// <summary>
        /// Registered as BtLeakrateFilterSlowClick, the last of the three filter events.
        /// </summary>
        public static readonly RoutedEvent btLeakrateFilterSlowClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtLeakrateFilterSlowClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtLeakrateFilterSlowClick
        {
            add { AddHandler(btLeakrateFilterSlowClickEvent, value); }
            remove { RemoveHandler(btLeakrateFilterSlowClickEvent, value); }
        }

        private void btLeakrateFilterSlow_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btLeakrateFilterSlowClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion

        #region Internal leak Autocal
        /// <summary>
        /// Registered as BtIntCALLeakClick. The region heading mentions autocal, but the control
        /// only forwards the press and starts nothing itself.
        /// </summary>
        public static readonly RoutedEvent btIntCALLeakClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtIntCALLeakClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtIntCALLeakClick
        {
            add { AddHandler(btIntCALLeakClickEvent, value); }
            remove { RemoveHandler(btIntCALLeakClickEvent, value); }
        }

        private void btIntCALLeak_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btIntCALLeakClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region External leak Autocal
        /// <summary>
        /// Registered as BtExtCALLeakClick, kept apart from the internal leak event so a listener
        /// can tell the two apart by identity.
        /// </summary>
        public static readonly RoutedEvent btExtCALLeakClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtExtCALLeakClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtExtCALLeakClick
        {
            add { AddHandler(btExtCALLeakClickEvent, value); }
            remove { RemoveHandler(btExtCALLeakClickEvent, value); }
        }

        private void btExtCALLeak_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btExtCALLeakClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region AutoCAL Startup ON/OFF
        /// <summary>
        /// BtCALStartupONClick is a single event for both states of the startup switch. The control
        /// keeps no on/off state, so a listener must read the current value elsewhere.
        /// </summary>
        public static readonly RoutedEvent btCALStartupONClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtCALStartupONClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtCALStartupONClick
        {
            add { AddHandler(btCALStartupONClickEvent, value); }
            remove { RemoveHandler(btCALStartupONClickEvent, value); }
        }

        private void btCALStartupON_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCALStartupONClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region CAL Ion Volt Adj Startup ON/OFF
        /// <summary>
        /// Registered as BtCALIonVoltAdjStartupClick, separate from the every-start variant below.
        /// </summary>
        public static readonly RoutedEvent btCALIonVoltAdjStartupClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtCALIonVoltAdjStartupClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtCALIonVoltAdjStartupClick
        {
            add { AddHandler(btCALIonVoltAdjStartupClickEvent, value); }
            remove { RemoveHandler(btCALIonVoltAdjStartupClickEvent, value); }
        }

        private void btCALIonVoltAdjStartup_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCALIonVoltAdjStartupClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region CAL Ion Volt Adj Every START ON/OFF
        /// <summary>
        /// Registered as BtCALIonVoltAdjEveryClick. Like the startup variant, it carries no on/off
        /// state.
        /// </summary>
        public static readonly RoutedEvent btCALIonVoltAdjEveryClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtCALIonVoltAdjEveryClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtCALIonVoltAdjEveryClick
        {
            add { AddHandler(btCALIonVoltAdjEveryClickEvent, value); }
            remove { RemoveHandler(btCALIonVoltAdjEveryClickEvent, value); }
        }

        private void btCALIonVoltAdjEvery_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCALIonVoltAdjEveryClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Auto CAL Check On/OFF
        /// <summary>
        /// Registered as BtCALCheckClick, the on/off press for the calibration check.
        /// </summary>
        public static readonly RoutedEvent btCALCheckClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtCALCheckClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtCALCheckClick
        {
            add { AddHandler(btCALCheckClickEvent, value); }
            remove { RemoveHandler(btCALCheckClickEvent, value); }
        }

        private void btCALCheck_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCALCheckClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Auto CAL Check Sensivility Setting
        /// <summary>
        /// Registered as BtCALCheckSettingClick. The region heading says Sensivility, and the gated
        /// button is named btCALCheckSensivility, so this event name does not match either.
        /// </summary>
        public static readonly RoutedEvent btCALCheckSettingClickEvent = EventManager.RegisterRoutedEvent
        (
            "BtCALCheckSettingClick",
            RoutingStrategy.Bubble,
            typeof(RoutedEventHandler),
            typeof(SettingMonitorControl)
        );

        public event RoutedEventHandler BtCALCheckSettingClick
        {
            add { AddHandler(btCALCheckSettingClickEvent, value); }
            remove { RemoveHandler(btCALCheckSettingClickEvent, value); }
        }

        private void btCALCheckSetting_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCALCheckSettingClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion
        #region Auto CAL Check Count
        /// <summary>
        /// Registered as BtCALCheckCountClick, the last of the calibration events.
        /// </summary>
        public static readonly RoutedEvent btCALCheckCountClickEvent = EventManager.RegisterRoutedEvent
            (
                "BtCALCheckCountClick",
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(SettingMonitorControl)
            );

        public event RoutedEventHandler BtCALCheckCountClick
        {
            add { AddHandler(btCALCheckCountClickEvent, value); }
            remove { RemoveHandler(btCALCheckCountClickEvent, value); }
        }

        /// <summary>
        /// This is the final forwarder. Its button is the last one SetOperationLock sets.
        /// </summary>
        private void btCALCheckCount_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(SettingMonitorControl.btCALCheckCountClickEvent);
            RaiseEvent(newEventArgs);
        }
        #endregion

        /// <summary>
        /// InitializeComponent assigns the named button fields that SetOperationLock uses, so it
        /// must stay first if this constructor ever touches them.
        /// </summary>
        public SettingMonitorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passing true enables the 24 listed buttons and false disables them, so despite the name,
        /// true means unlocked. The groups are 11 cycle test buttons, 5 leak rate buttons and 8
        /// calibration buttons. Nothing here touches a back button, so back navigation stays usable
        /// either way.
        /// </summary>
        public void SetOperationLock(bool flag)
        {
            //Cycle Test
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

            //Leakrate Coeffi
            btLeakrateCoefficient.IsEnabled = flag;
            // The shift and filter buttons get the same flag, so no filter choice stays usable
            // while the others are locked.
            btLeakrateCoefficientShift.IsEnabled = flag;
            btLeakrateFilterFast.IsEnabled = flag;
            btLeakrateFilterNormal.IsEnabled = flag;
            btLeakrateFilterSlow.IsEnabled = flag;

            //WR Cal
            btCALStartupON.IsEnabled = flag;
            // Both leak calibration buttons follow the same flag as the startup switch above them.
            btIntCALLeak.IsEnabled = flag;
            btExtCALLeak.IsEnabled = flag;
            btCALIonVoltAdjStartup.IsEnabled = flag;
            btCALIonVoltAdjEvery.IsEnabled = flag;
            btCALCheck.IsEnabled = flag;
            btCALCheckSensivility.IsEnabled = flag;
            btCALCheckCount.IsEnabled = flag;
        }
    }
}
