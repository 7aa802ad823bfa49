/*
 * Relays clicks on this menu's buttons to the surrounding UI as bubbling routed events. Each
 * button has three parts: a static routed-event identifier, a CLR event wrapper that parent
 * elements subscribe to, and a private click handler that raises that event with empty arguments.
 * No state is shared between the groups. The button's own Click is not marked handled, so an
 * ancestor listening for Button.Click still sees it alongside the menu-level event.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlraNex.MonitorControll
{
    public partial class InformationMenuControl : UserControl
    {
        public InformationMenuControl()
        {
            // Loads the XAML and attaches the button handlers declared there; no click handler
            // below can run until this has completed.
            InitializeComponent();
        }

        /// <summary>
        /// Registered once, while the class's static fields initialize. The owner type given is
        /// SettingMenuControl, and RegisterRoutedEvent throws if the same name and owner pair is
        /// registered twice, so "BtExitClick" must not be registered elsewhere with that owner.
        /// </summary>
        public static readonly RoutedEvent btExitClickEvent =
            EventManager.RegisterRoutedEvent("BtExitClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        /// <summary>
        /// This CLR wrapper lets XAML attribute syntax such as BtExitClick="..." on this control,
        /// or += in code, reach the routed-event system; the string passed at registration is the
        /// same CLR event name.
        /// </summary>
        public event RoutedEventHandler BtExitClick
        {
            // Handlers go into the element's routed-event handler store rather than a delegate
            // field, so they are invoked during routing in the order they were added.
            add { AddHandler(btExitClickEvent, value); }
            remove { RemoveHandler(btExitClickEvent, value); }
        }

        /// <summary>
        /// The incoming sender and e from the button are ignored, and nothing about which button
        /// was pressed is carried forward; listeners distinguish buttons only by which event fired.
        /// </summary>
        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            // A fresh args object is created on each click, so Handled always starts false,
            // whatever a listener did with the previous raise.
            RoutedEventArgs args = new RoutedEventArgs(btExitClickEvent);
            // RaiseEvent fills Source with this control, so handlers higher in the tree see the
            // menu control as the source, not the inner button. Bubbling then walks up through
            // ancestors until one sets Handled to true.
            RaiseEvent(args);
        }

        /// <summary>
        /// Same three-part pattern as the exit group; only the name string and identifier field
        /// differ, and the owner type is again SettingMenuControl.
        /// </summary>
        public static readonly RoutedEvent btServiceCenterListClickEvent =
            EventManager.RegisterRoutedEvent("BtServiceCenterListClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtServiceCenterListClick
        {
            add { AddHandler(btServiceCenterListClickEvent, value); }
            remove { RemoveHandler(btServiceCenterListClickEvent, value); }
        }

        /// <summary>
        /// Raises BtServiceCenterListClick synchronously: all attached handlers on this control and
        /// its ancestors run before this method returns.
        /// </summary>
        private void btServiceCenterList_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btServiceCenterListClickEvent);
            RaiseEvent(args);
        }

        /// <summary>
        /// To add a menu entry, copy one group, give it a unique name string, and point the
        /// button's Click attribute in the XAML at the new private handler.
        /// </summary>
        public static readonly RoutedEvent btMaintenanceUpdateClickEvent =
            EventManager.RegisterRoutedEvent("BtMaintenanceUpdateClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtMaintenanceUpdateClick
        {
            add { AddHandler(btMaintenanceUpdateClickEvent, value); }
            remove { RemoveHandler(btMaintenanceUpdateClickEvent, value); }
        }

        /// <summary>
        /// Removing a group here without removing its Click attribute in the XAML breaks the build,
        /// because the markup refers to the handler by name.
        /// </summary>
        private void btMaintenanceUpdate_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btMaintenanceUpdateClickEvent);
            RaiseEvent(args);
        }

        /// <summary>
        /// The interval groups that follow are independent of each other; none reads or changes
        /// shared state, so their order in the class has no effect.
        /// </summary>
        public static readonly RoutedEvent btIntervalRPOilClickEvent =
            EventManager.RegisterRoutedEvent("BtIntervalRPOilClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtIntervalRPOilClick
        {
            add { AddHandler(btIntervalRPOilClickEvent, value); }
            remove { RemoveHandler(btIntervalRPOilClickEvent, value); }
        }

        /// <summary>
        /// The default constructor of RoutedEventArgs would leave RoutedEvent unset, and RaiseEvent
        /// rejects args without one; passing the identifier here is required.
        /// </summary>
        private void btIntervalRPOil_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btIntervalRPOilClickEvent);
            RaiseEvent(args);
        }

        public static readonly RoutedEvent btIntervalRPIntCalClickEvent =
            EventManager.RegisterRoutedEvent("BtIntervalRPIntCalClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtIntervalRPIntCalClick
        {
            add { AddHandler(btIntervalRPIntCalClickEvent, value); }
            remove { RemoveHandler(btIntervalRPIntCalClickEvent, value); }
        }

        /// <summary>
        /// Handlers for BtIntervalRPIntCalClick receive as sender the element they were attached
        /// to, which may be an ancestor rather than this control.
        /// </summary>
        private void btIntervalRPIntCal_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btIntervalRPIntCalClickEvent);
            RaiseEvent(args);
        }

        public static readonly RoutedEvent btIntervalRPOverHaulClickEvent =
            EventManager.RegisterRoutedEvent("BtIntervalRPOverHaulClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtIntervalRPOverHaulClick
        {
            add { AddHandler(btIntervalRPOverHaulClickEvent, value); }
            remove { RemoveHandler(btIntervalRPOverHaulClickEvent, value); }
        }

        /// <summary>
        /// As elsewhere, the click is forwarded with no payload; any data a listener needs must
        /// come from its own state or from the control itself.
        /// </summary>
        private void btIntervalRPOverHaul_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btIntervalRPOverHaulClickEvent);
            RaiseEvent(args);
        }

        public static readonly RoutedEvent btIntervalDryIntCalClickEvent =
            EventManager.RegisterRoutedEvent("BtIntervalDryIntCalClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtIntervalDryIntCalClick
        {
            add { AddHandler(btIntervalDryIntCalClickEvent, value); }
            remove { RemoveHandler(btIntervalDryIntCalClickEvent, value); }
        }

        /// <summary>
        /// If the XAML wires two buttons to this handler, both raise BtIntervalDryIntCalClick and
        /// listeners cannot tell them apart.
        /// </summary>
        private void btIntervalDryIntCal_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btIntervalDryIntCalClickEvent);
            RaiseEvent(args);
        }

        public static readonly RoutedEvent btIntervalDryOverHaulClickEvent =
            EventManager.RegisterRoutedEvent("BtIntervalDryOverHaulClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtIntervalDryOverHaulClick
        {
            add { AddHandler(btIntervalDryOverHaulClickEvent, value); }
            remove { RemoveHandler(btIntervalDryOverHaulClickEvent, value); }
        }

        private void btIntervalDryOverHaul_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btIntervalDryOverHaulClickEvent);
            RaiseEvent(args);
        }

        /// <summary>
        /// Routed-event identifiers are process-wide static objects, so every instance of this
        /// control shares this one, and listeners on a common ancestor hear clicks from all
        /// instances.
        /// </summary>
        public static readonly RoutedEvent btIonSourceClickEvent =
            EventManager.RegisterRoutedEvent("BtIonSourceClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtIonSourceClick
        {
            add { AddHandler(btIonSourceClickEvent, value); }
            remove { RemoveHandler(btIonSourceClickEvent, value); }
        }

        private void btIonSource_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btIonSourceClickEvent);
            RaiseEvent(args);
        }

        /// <summary>
        /// The W1 and W2 oil groups are separate registrations; a listener wanting both must
        /// subscribe to BtRPOilW1Click and BtRPOilW2Click individually.
        /// </summary>
        public static readonly RoutedEvent btRPOilW1ClickEvent =
            EventManager.RegisterRoutedEvent("BtRPOilW1Click", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtRPOilW1Click
        {
            add { AddHandler(btRPOilW1ClickEvent, value); }
            remove { RemoveHandler(btRPOilW1ClickEvent, value); }
        }

        private void btRPOilW1_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btRPOilW1ClickEvent);
            RaiseEvent(args);
        }

        /// <summary>
        /// A listener can subscribe on an ancestor with
        /// AddHandler(InformationMenuControl.btPiraniSensorClickEvent, ...) without holding a
        /// reference to this control.
        /// </summary>
        public static readonly RoutedEvent btPiraniSensorClickEvent =
            EventManager.RegisterRoutedEvent("BtPiraniSensorClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtPiraniSensorClick
        {
            add { AddHandler(btPiraniSensorClickEvent, value); }
            remove { RemoveHandler(btPiraniSensorClickEvent, value); }
        }

        private void btPiraniSensor_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btPiraniSensorClickEvent);
            RaiseEvent(args);
        }

        public static readonly RoutedEvent btRPOilW2ClickEvent =
            EventManager.RegisterRoutedEvent("BtRPOilW2Click", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtRPOilW2Click
        {
            add { AddHandler(btRPOilW2ClickEvent, value); }
            remove { RemoveHandler(btRPOilW2ClickEvent, value); }
        }

        private void btRPOilW2_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btRPOilW2ClickEvent);
            RaiseEvent(args);
        }

        /// <summary>
        /// The filter groups below use the same bubbling strategy, so an ancestor that marks one
        /// handled does not affect later clicks of any button.
        /// </summary>
        public static readonly RoutedEvent btFanFilterClickEvent =
            EventManager.RegisterRoutedEvent("BtFanFilterClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtFanFilterClick
        {
            add { AddHandler(btFanFilterClickEvent, value); }
            remove { RemoveHandler(btFanFilterClickEvent, value); }
        }

        private void btFanFilter_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btFanFilterClickEvent);
            RaiseEvent(args);
        }

        public static readonly RoutedEvent btOilMistFilterClickEvent =
            EventManager.RegisterRoutedEvent("BtOilMistFilterClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtOilMistFilterClick
        {
            add { AddHandler(btOilMistFilterClickEvent, value); }
            remove { RemoveHandler(btOilMistFilterClickEvent, value); }
        }

        private void btOilMistFilter_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btOilMistFilterClickEvent);
            RaiseEvent(args);
        }

        /// <summary>
        /// The identifier field is public so ancestors and EventSetters can refer to it; the event
        /// name used in XAML comes from the wrapper, not from this field's name.
        /// </summary>
        public static readonly RoutedEvent btInternalCalibratedLeakClickEvent =
            EventManager.RegisterRoutedEvent("BtInternalCalibratedLeakClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtInternalCalibratedLeakClick
        {
            add { AddHandler(btInternalCalibratedLeakClickEvent, value); }
            remove { RemoveHandler(btInternalCalibratedLeakClickEvent, value); }
        }

        private void btInternalCalibratedLeak_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btInternalCalibratedLeakClickEvent);
            RaiseEvent(args);
        }

        /// <summary>
        /// Unsubscribing through the wrapper's remove needs the same delegate instance that was
        /// added; a different delegate is ignored.
        /// </summary>
        public static readonly RoutedEvent btSnifferProbeFilterClickEvent =
            EventManager.RegisterRoutedEvent("BtSnifferProbeFilterClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtSnifferProbeFilterClick
        {
            add { AddHandler(btSnifferProbeFilterClickEvent, value); }
            remove { RemoveHandler(btSnifferProbeFilterClickEvent, value); }
        }

        private void btSnifferProbeFilter_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btSnifferProbeFilterClickEvent);
            RaiseEvent(args);
        }

        public static readonly RoutedEvent btVentFilterClickEvent =
            EventManager.RegisterRoutedEvent("BtVentFilterClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtVentFilterClick
        {
            add { AddHandler(btVentFilterClickEvent, value); }
            remove { RemoveHandler(btVentFilterClickEvent, value); }
        }

        private void btVentFilter_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btVentFilterClickEvent);
            RaiseEvent(args);
        }

        /// <summary>
        /// The BS and BT pump-filter groups are distinct events with separate name strings, each
        /// registered against SettingMenuControl like the rest.
        /// </summary>
        public static readonly RoutedEvent btSnifferPumpFilterBSClickEvent =
            EventManager.RegisterRoutedEvent("BtSnifferPumpFilterBSClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtSnifferPumpFilterBSClick
        {
            add { AddHandler(btSnifferPumpFilterBSClickEvent, value); }
            remove { RemoveHandler(btSnifferPumpFilterBSClickEvent, value); }
        }

        private void btSnifferPumpFilterBS_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btSnifferPumpFilterBSClickEvent);
            RaiseEvent(args);
        }

        public static readonly RoutedEvent btSnifferPumpFilterBTClickEvent =
            EventManager.RegisterRoutedEvent("BtSnifferPumpFilterBTClick", RoutingStrategy.Bubble,
                typeof(RoutedEventHandler), typeof(SettingMenuControl));

        public event RoutedEventHandler BtSnifferPumpFilterBTClick
        {
            add { AddHandler(btSnifferPumpFilterBTClickEvent, value); }
            remove { RemoveHandler(btSnifferPumpFilterBTClickEvent, value); }
        }

        /// <summary>
        /// Last forwarding handler; like the others it completes only after every bubbling listener
        /// has run, so a slow listener delays the UI thread.
        /// </summary>
        private void btSnifferPumpFilterBT_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(btSnifferPumpFilterBTClickEvent);
            RaiseEvent(args);
        }
    }
}
