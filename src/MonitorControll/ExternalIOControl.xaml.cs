/*
 * Relays click notifications from the control's own handlers as routed events of its own, so a
 * host can react to each one without reaching into the control. Each relayed click uses three
 * parts that must name the same field: a static RoutedEvent registered once for the type, a public
 * CLR event whose add and remove forward to AddHandler and RemoveHandler with that field, and a
 * private handler that raises a fresh RoutedEventArgs built from that field. The registrations are
 * static readonly, so every instance shares them, while each instance keeps its own subscribers. A
 * host subscribes through a CLR event, or through AddHandler with a field on any ancestor, and the
 * control raises when the matching handler runs.
 */
using System.Windows;
using System.Windows.Controls;

namespace AlraNex.MonitorControll
{
    /// <summary>
    /// ExternalIOControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ExternalIOControl : UserControl
    {
        /// <summary>
        /// Registers nothing itself; because the routed event fields are static, they are
        /// initialised before any of them is first read, so a host can subscribe through the events
        /// below right after construction.
        /// </summary>
        public ExternalIOControl()
        {
            // Builds the content described by the companion markup; named elements declared there
            // are not available to code in the constructor until this call has returned.
            InitializeComponent();
        }

        /// <summary>
        /// Registers the exit notification as BtExitClick with this class as owner and
        /// RoutedEventHandler as the handler type. RegisterRoutedEvent throws if the same name is
        /// registered twice for the same owner type, so each new field here needs its own name
        /// string. Bubble makes a raise start at this control and travel up through its ancestors.
        /// </summary>
        public static readonly RoutedEvent btExitClickEvent = EventManager.RegisterRoutedEvent("BtExitClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        /// <summary>
        /// Twelve input events numbered 20 through 31 with no gap and none below 20. Each
        /// registered name string equals the CLR event name declared below, so subscribing by CLR
        /// event and by routed event field reach the same subscribers.
        /// </summary>
        public static readonly RoutedEvent btExtInput20ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput20Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtInput21ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput21Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtInput22ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput22Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtInput23ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput23Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtInput24ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput24Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtInput25ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput25Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtInput26ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput26Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtInput27ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput27Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtInput28ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput28Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtInput29ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput29Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtInput30ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput30Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtInput31ClickEvent = EventManager.RegisterRoutedEvent("BtExtInput31Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        /// <summary>
        /// Fifteen output events numbered 1 through 15, registered with the same strategy, handler
        /// type and owner as the inputs, so one RoutedEventHandler signature serves all of them.
        /// </summary>
        public static readonly RoutedEvent btExtOutput1ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput1Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput2ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput2Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput3ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput3Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput4ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput4Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput5ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput5Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput6ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput6Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput7ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput7Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput8ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput8Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput9ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput9Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput10ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput10Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput11ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput11Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput12ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput12Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput13ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput13Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput14ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput14Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutput15ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutput15Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        /// <summary>
        /// A second run of fifteen output events, also numbered 1 through 15, kept apart from the
        /// plain output set by NOC in both the field and the registered name; a listener for
        /// BtExtOutput3Click does not receive BtExtOutputNOC3Click.
        /// </summary>
        public static readonly RoutedEvent btExtOutputNOC1ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC1Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC2ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC2Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC3ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC3Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC4ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC4Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC5ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC5Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC6ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC6Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC7ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC7Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC8ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC8Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC9ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC9Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC10ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC10Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC11ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC11Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC12ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC12Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC13ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC13Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC14ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC14Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtOutputNOC15ClickEvent = EventManager.RegisterRoutedEvent("BtExtOutputNOC15Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        /// <summary>
        /// Three events numbered 2 through 4; this set has no number 1, so code that builds these
        /// names from an index has to start at 2.
        /// </summary>
        public static readonly RoutedEvent btExtRecOut2ClickEvent = EventManager.RegisterRoutedEvent("BtExtRecOut2Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtRecOut3ClickEvent = EventManager.RegisterRoutedEvent("BtExtRecOut3Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        public static readonly RoutedEvent btExtRecOut4ClickEvent = EventManager.RegisterRoutedEvent("BtExtRecOut4Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MonitorControll.ExternalIOControl));
        /// <summary>
        /// The add and remove accessors use AddHandler and RemoveHandler on this instance, so
        /// handlers are kept in the element's own handler store rather than in a delegate field.
        /// Removing a handler that was never added does nothing.
        /// </summary>
        public event RoutedEventHandler BtExitClick
        {
            add { AddHandler(btExitClickEvent, value); }
            remove { RemoveHandler(btExitClickEvent, value); }
        }

        /// <summary>
        /// Raises BtExitClick from this control. The incoming sender and e are not passed on;
        /// listeners see this control as the source. The incoming e is left unhandled, so the
        /// original click also keeps bubbling past this control alongside the new event.
        /// </summary>
        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            // A new args object is needed because RaiseEvent routes whatever event the args name;
            // passing e instead would raise the incoming click event again rather than this one.
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExitClickEvent);
            RaiseEvent(newEventArgs);
        }
        /// <summary>
        /// A host attaches here, or on any ancestor by calling AddHandler with
        /// btExtInput20ClickEvent, since the event bubbles up to it.
        /// </summary>
        public event RoutedEventHandler BtExtInput20Click
        {
            add { AddHandler(btExtInput20ClickEvent, value); }
            remove { RemoveHandler(btExtInput20ClickEvent, value); }
        }

        /// <summary>
        /// Relays a click as BtExtInput20Click. RaiseEvent is synchronous, so handlers along the
        /// route run before it returns and before this method ends.
        /// </summary>
        private void btExtInput20_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput20ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// The accessors must name btExtInput21ClickEvent; if they named another field, subscribers
        /// to this event would receive a different button's notification.
        /// </summary>
        public event RoutedEventHandler BtExtInput21Click
        {
            add { AddHandler(btExtInput21ClickEvent, value); }
            remove { RemoveHandler(btExtInput21ClickEvent, value); }
        }

        /// <summary>
        /// Raising starts at this control, not at the element that produced the click, because
        /// RaiseEvent is called on this instance.
        /// </summary>
        private void btExtInput21_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput21ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// AddHandler throws ArgumentNullException when given a null handler, so a += with null
        /// fails here rather than being ignored.
        /// </summary>
        public event RoutedEventHandler BtExtInput22Click
        {
            add { AddHandler(btExtInput22ClickEvent, value); }
            remove { RemoveHandler(btExtInput22ClickEvent, value); }
        }

        /// <summary>
        /// If no one has subscribed, the raise still walks the route and finds nothing to call; no
        /// check for subscribers is needed.
        /// </summary>
        private void btExtInput22_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput22ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Adding the same delegate twice stores it twice, and it then runs twice for a single
        /// raise.
        /// </summary>
        public event RoutedEventHandler BtExtInput23Click
        {
            add { AddHandler(btExtInput23ClickEvent, value); }
            remove { RemoveHandler(btExtInput23ClickEvent, value); }
        }

        /// <summary>
        /// An exception thrown by any subscriber propagates out of RaiseEvent and out of this
        /// handler, and later handlers on the route are skipped.
        /// </summary>
        private void btExtInput23_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput23ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// AddHandler checks that the delegate matches the registered handler type,
        /// RoutedEventHandler, and throws ArgumentException on a mismatch.
        /// </summary>
        public event RoutedEventHandler BtExtInput24Click
        {
            add { AddHandler(btExtInput24ClickEvent, value); }
            remove { RemoveHandler(btExtInput24ClickEvent, value); }
        }

        /// <summary>
        /// RaiseEvent verifies thread access, so this handler has to run on the thread that owns
        /// the control; calling it from another thread throws InvalidOperationException.
        /// </summary>
        private void btExtInput24_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput24ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// A subscriber added through this accessor on the control itself runs first on the route,
        /// before handlers on its ancestors.
        /// </summary>
        public event RoutedEventHandler BtExtInput25Click
        {
            add { AddHandler(btExtInput25ClickEvent, value); }
            remove { RemoveHandler(btExtInput25ClickEvent, value); }
        }

        /// <summary>
        /// Once a subscriber sets Handled on the new args, ancestors that subscribed without asking
        /// for handled events are not called for this raise.
        /// </summary>
        private void btExtInput25_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput25ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Same wiring as the other inputs; copy the accessor and handler pair together with its
        /// field when adding a number, otherwise the three parts can drift apart.
        /// </summary>
        public event RoutedEventHandler BtExtInput26Click
        {
            add { AddHandler(btExtInput26ClickEvent, value); }
            remove { RemoveHandler(btExtInput26ClickEvent, value); }
        }

        /// <summary>
        /// The args carry no payload beyond the event identity, so a subscriber learns which input
        /// fired only from the event it subscribed to.
        /// </summary>
        private void btExtInput26_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput26ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Subscribers stay referenced by this control until removed, so a host that must stop
        /// receiving has to remove its handler explicitly.
        /// </summary>
        public event RoutedEventHandler BtExtInput27Click
        {
            add { AddHandler(btExtInput27ClickEvent, value); }
            remove { RemoveHandler(btExtInput27ClickEvent, value); }
        }

        /// <summary>
        /// Relays input 27; the incoming e is not marked handled, so a listener above may also see
        /// the original click.
        /// </summary>
        private void btExtInput27_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput27ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Class handlers registered for this owner type, if any, run before instance handlers
        /// added through this accessor.
        /// </summary>
        public event RoutedEventHandler BtExtInput28Click
        {
            add { AddHandler(btExtInput28ClickEvent, value); }
            remove { RemoveHandler(btExtInput28ClickEvent, value); }
        }

        /// <summary>
        /// Relays input 28 with a new RoutedEventArgs bound to btExtInput28ClickEvent.
        /// </summary>
        private void btExtInput28_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput28ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Subscribing to this event does not subscribe to neighbouring inputs; each number has its
        /// own registration and handler list.
        /// </summary>
        public event RoutedEventHandler BtExtInput29Click
        {
            add { AddHandler(btExtInput29ClickEvent, value); }
            remove { RemoveHandler(btExtInput29ClickEvent, value); }
        }

        /// <summary>
        /// Handlers see both Source and OriginalSource as this control, since the args are created
        /// here with no source set.
        /// </summary>
        private void btExtInput29_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput29ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Removal matches by delegate, so the same method and target that were added must be
        /// passed to remove.
        /// </summary>
        public event RoutedEventHandler BtExtInput30Click
        {
            add { AddHandler(btExtInput30ClickEvent, value); }
            remove { RemoveHandler(btExtInput30ClickEvent, value); }
        }

        /// <summary>
        /// Relays input 30; nothing from the incoming sender reaches listeners.
        /// </summary>
        private void btExtInput30_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput30ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Last of the input run; the inputs end at 31, and the next block starts the plain outputs
        /// at 1.
        /// </summary>
        public event RoutedEventHandler BtExtInput31Click
        {
            add { AddHandler(btExtInput31ClickEvent, value); }
            remove { RemoveHandler(btExtInput31ClickEvent, value); }
        }

        /// <summary>
        /// Relays input 31 in the same way as the others, returning only after handlers along the
        /// route have run.
        /// </summary>
        private void btExtInput31_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtInput31ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// First plain output event; its subscribers are stored apart from the inputs even though
        /// the signature is the same.
        /// </summary>
        public event RoutedEventHandler BtExtOutput1Click
        {
            add { AddHandler(btExtOutput1ClickEvent, value); }
            remove { RemoveHandler(btExtOutput1ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 1; a subscriber exception would surface here and then in the code that
        /// invoked this handler.
        /// </summary>
        private void btExtOutput1_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput1ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards to AddHandler and RemoveHandler with btExtOutput2ClickEvent.
        /// </summary>
        public event RoutedEventHandler BtExtOutput2Click
        {
            add { AddHandler(btExtOutput2ClickEvent, value); }
            remove { RemoveHandler(btExtOutput2ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 2 as its own routed event, not as a shared output event with a number.
        /// </summary>
        private void btExtOutput2_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput2ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Subscribers on an ancestor receive this only while the control sits in that ancestor's
        /// tree at the moment of the raise.
        /// </summary>
        public event RoutedEventHandler BtExtOutput3Click
        {
            add { AddHandler(btExtOutput3ClickEvent, value); }
            remove { RemoveHandler(btExtOutput3ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 3; the route is computed at raise time from the current tree.
        /// </summary>
        private void btExtOutput3_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput3ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for output 4 to the handler store of this instance.
        /// </summary>
        public event RoutedEventHandler BtExtOutput4Click
        {
            add { AddHandler(btExtOutput4ClickEvent, value); }
            remove { RemoveHandler(btExtOutput4ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 4 with fresh args, leaving the incoming e untouched.
        /// </summary>
        private void btExtOutput4_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput4ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Same accessor shape as the other outputs, bound to btExtOutput5ClickEvent.
        /// </summary>
        public event RoutedEventHandler BtExtOutput5Click
        {
            add { AddHandler(btExtOutput5ClickEvent, value); }
            remove { RemoveHandler(btExtOutput5ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 5; the call does not return until every invoked handler returns.
        /// </summary>
        private void btExtOutput5_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput5ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Handlers attached here for output 6 do not fire for NOC output 6, which has its own
        /// field.
        /// </summary>
        public event RoutedEventHandler BtExtOutput6Click
        {
            add { AddHandler(btExtOutput6ClickEvent, value); }
            remove { RemoveHandler(btExtOutput6ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 6 from this control.
        /// </summary>
        private void btExtOutput6_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput6ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for output 7.
        /// </summary>
        public event RoutedEventHandler BtExtOutput7Click
        {
            add { AddHandler(btExtOutput7ClickEvent, value); }
            remove { RemoveHandler(btExtOutput7ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 7, with this control as source.
        /// </summary>
        private void btExtOutput7_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput7ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for output 8 to btExtOutput8ClickEvent.
        /// </summary>
        public event RoutedEventHandler BtExtOutput8Click
        {
            add { AddHandler(btExtOutput8ClickEvent, value); }
            remove { RemoveHandler(btExtOutput8ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 8; exceptions from subscribers are not caught here.
        /// </summary>
        private void btExtOutput8_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput8ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for output 9.
        /// </summary>
        public event RoutedEventHandler BtExtOutput9Click
        {
            add { AddHandler(btExtOutput9ClickEvent, value); }
            remove { RemoveHandler(btExtOutput9ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 9 with a new args object bound to its field.
        /// </summary>
        private void btExtOutput9_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput9ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Double-digit outputs follow the same naming, BtExtOutput10Click here, with no zero
        /// padding.
        /// </summary>
        public event RoutedEventHandler BtExtOutput10Click
        {
            add { AddHandler(btExtOutput10ClickEvent, value); }
            remove { RemoveHandler(btExtOutput10ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 10.
        /// </summary>
        private void btExtOutput10_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput10ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for output 11.
        /// </summary>
        public event RoutedEventHandler BtExtOutput11Click
        {
            add { AddHandler(btExtOutput11ClickEvent, value); }
            remove { RemoveHandler(btExtOutput11ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 11; the incoming click is left unhandled.
        /// </summary>
        private void btExtOutput11_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput11ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for output 12.
        /// </summary>
        public event RoutedEventHandler BtExtOutput12Click
        {
            add { AddHandler(btExtOutput12ClickEvent, value); }
            remove { RemoveHandler(btExtOutput12ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 12 from this control.
        /// </summary>
        private void btExtOutput12_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput12ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for output 13.
        /// </summary>
        public event RoutedEventHandler BtExtOutput13Click
        {
            add { AddHandler(btExtOutput13ClickEvent, value); }
            remove { RemoveHandler(btExtOutput13ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 13; runs on the owning thread only.
        /// </summary>
        private void btExtOutput13_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput13ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for output 14.
        /// </summary>
        public event RoutedEventHandler BtExtOutput14Click
        {
            add { AddHandler(btExtOutput14ClickEvent, value); }
            remove { RemoveHandler(btExtOutput14ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 14 with fresh args.
        /// </summary>
        private void btExtOutput14_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput14ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Last plain output; the numbering stops at 15 and the NOC set below restarts at 1.
        /// </summary>
        public event RoutedEventHandler BtExtOutput15Click
        {
            add { AddHandler(btExtOutput15ClickEvent, value); }
            remove { RemoveHandler(btExtOutput15ClickEvent, value); }
        }

        /// <summary>
        /// Relays output 15.
        /// </summary>
        private void btExtOutput15_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutput15ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// First NOC output; its field, name and handler list are separate from plain output 1.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC1Click
        {
            add { AddHandler(btExtOutputNOC1ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC1ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 1 with args bound to btExtOutputNOC1ClickEvent, so only NOC 1
        /// subscribers are called.
        /// </summary>
        private void btExtOutputNOC1_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC1ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 2.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC2Click
        {
            add { AddHandler(btExtOutputNOC2ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC2ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 2.
        /// </summary>
        private void btExtOutputNOC2_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC2ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 3.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC3Click
        {
            add { AddHandler(btExtOutputNOC3ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC3ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 3 from this control.
        /// </summary>
        private void btExtOutputNOC3_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC3ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 4.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC4Click
        {
            add { AddHandler(btExtOutputNOC4ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC4ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 4; subscriber exceptions pass through.
        /// </summary>
        private void btExtOutputNOC4_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC4ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 5.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC5Click
        {
            add { AddHandler(btExtOutputNOC5ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC5ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 5.
        /// </summary>
        private void btExtOutputNOC5_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC5ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 6.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC6Click
        {
            add { AddHandler(btExtOutputNOC6ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC6ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 6 with fresh args.
        /// </summary>
        private void btExtOutputNOC6_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC6ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 7.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC7Click
        {
            add { AddHandler(btExtOutputNOC7ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC7ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 7.
        /// </summary>
        private void btExtOutputNOC7_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC7ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 8.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC8Click
        {
            add { AddHandler(btExtOutputNOC8ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC8ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 8; the incoming e is left unhandled.
        /// </summary>
        private void btExtOutputNOC8_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC8ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 9.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC9Click
        {
            add { AddHandler(btExtOutputNOC9ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC9ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 9.
        /// </summary>
        private void btExtOutputNOC9_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC9ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 10.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC10Click
        {
            add { AddHandler(btExtOutputNOC10ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC10ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 10 from this control.
        /// </summary>
        private void btExtOutputNOC10_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC10ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 11.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC11Click
        {
            add { AddHandler(btExtOutputNOC11ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC11ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 11.
        /// </summary>
        private void btExtOutputNOC11_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC11ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 12.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC12Click
        {
            add { AddHandler(btExtOutputNOC12ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC12ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 12.
        /// </summary>
        private void btExtOutputNOC12_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC12ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 13.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC13Click
        {
            add { AddHandler(btExtOutputNOC13ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC13ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 13.
        /// </summary>
        private void btExtOutputNOC13_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC13ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for NOC output 14.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC14Click
        {
            add { AddHandler(btExtOutputNOC14ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC14ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 14.
        /// </summary>
        private void btExtOutputNOC14_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC14ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Last NOC output, number 15; the final block uses a different name stem.
        /// </summary>
        public event RoutedEventHandler BtExtOutputNOC15Click
        {
            add { AddHandler(btExtOutputNOC15ClickEvent, value); }
            remove { RemoveHandler(btExtOutputNOC15ClickEvent, value); }
        }

        /// <summary>
        /// Relays NOC output 15.
        /// </summary>
        private void btExtOutputNOC15_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtOutputNOC15ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// First of the three remaining events, number 2; no event numbered 1 exists in this set.
        /// </summary>
        public event RoutedEventHandler BtExtRecOut2Click
        {
            add { AddHandler(btExtRecOut2ClickEvent, value); }
            remove { RemoveHandler(btExtRecOut2ClickEvent, value); }
        }

        /// <summary>
        /// Relays number 2 with args bound to btExtRecOut2ClickEvent.
        /// </summary>
        private void btExtRecOut2_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtRecOut2ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for number 3.
        /// </summary>
        public event RoutedEventHandler BtExtRecOut3Click
        {
            add { AddHandler(btExtRecOut3ClickEvent, value); }
            remove { RemoveHandler(btExtRecOut3ClickEvent, value); }
        }

        /// <summary>
        /// Relays number 3 from this control.
        /// </summary>
        private void btExtRecOut3_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtRecOut3ClickEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Forwards subscriptions for number 4, the last event registered by this class.
        /// </summary>
        public event RoutedEventHandler BtExtRecOut4Click
        {
            add { AddHandler(btExtRecOut4ClickEvent, value); }
            remove { RemoveHandler(btExtRecOut4ClickEvent, value); }
        }

        /// <summary>
        /// Relays number 4 in the same way as the others: fresh args, raised on this control,
        /// original click left unhandled.
        /// </summary>
        private void btExtRecOut4_Click(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(ExternalIOControl.btExtRecOut4ClickEvent);
            RaiseEvent(newEventArgs);
        }
    }
}
