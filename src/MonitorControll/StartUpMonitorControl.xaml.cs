/*
 * Turns two click handlers and a drop-down-closed handler into three bubbling routed events raised
 * by the control itself, so a parent can react to them without reaching the child controls. Each
 * event is registered once in a static field, exposed through a CLR event wrapper, and raised with
 * fresh arguments; the original sender and arguments are not passed on.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace AlraNex.MonitorControll
{
    /// <summary>
    /// StartUpMonitorControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class StartUpMonitorControl : UserControl
    {


        #region Variables

        /// <summary>
        /// Registered once per type; the name string matches the CLR event below, which lets XAML
        /// attach handlers by that name.
        /// </summary>
        public static readonly RoutedEvent btStartupClickEvent = EventManager.RegisterRoutedEvent("BtStartupClick",
                                                                    RoutingStrategy.Bubble,
                                                                    typeof(RoutedEventHandler),
                                                                    typeof(StartUpMonitorControl));

        public static readonly RoutedEvent btShutdownClickEvent = EventManager.RegisterRoutedEvent("BtShutdownClick",
                                                                RoutingStrategy.Bubble,
                                                                typeof(RoutedEventHandler),
                                                                typeof(StartUpMonitorControl));

        public static readonly RoutedEvent cmbDropDownClosedEvent = EventManager.RegisterRoutedEvent("CmbDropDownClosed",
                                                               RoutingStrategy.Bubble,
                                                               typeof(RoutedEventHandler),
                                                               typeof(StartUpMonitorControl));

        #endregion

        #region Event Region

        /// <summary>
        /// Handlers are stored in the element's routed-handler store through AddHandler, not in a
        /// delegate field, so they also receive bubbling instances from descendants.
        /// </summary>
        public event RoutedEventHandler BtStartupClick
        {
            add { AddHandler(btStartupClickEvent, value); }
            remove { RemoveHandler(btStartupClickEvent, value); }
        }
        public event RoutedEventHandler BtShutdownClick
        {
            add { AddHandler(btShutdownClickEvent, value); }
            remove { RemoveHandler(btShutdownClickEvent, value); }
        }

        public event RoutedEventHandler CmbDropDownClosed
        {
            add { AddHandler(cmbDropDownClosedEvent, value); }
            remove { RemoveHandler(cmbDropDownClosedEvent, value); }
        }
        #endregion
        /// <summary>
        /// InitializeComponent builds the child controls from XAML; nothing here subscribes to
        /// their events.
        /// </summary>
        public StartUpMonitorControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// RaiseEvent sets Source to this control because the new arguments carry none, so
        /// listeners never see the inner control as the source.
        /// </summary>
        private void btStartup_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(StartUpMonitorControl.btStartupClickEvent);
            RaiseEvent(newEventArgs);
        }
        private void btShutdown_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(StartUpMonitorControl.btShutdownClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// The incoming EventArgs carries no routing data, so a routed event is raised in its
        /// place.
        /// </summary>
        private void cmbSerialCom_DropDownClosed(object sender, EventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(StartUpMonitorControl.cmbDropDownClosedEvent);
            RaiseEvent(newEventArgs);
        }
    }
}
