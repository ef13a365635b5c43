/*
 * Implements the SDK's downstream key callback by mapping each notification type to one C# event,
 * raised with this monitor as sender and null arguments.
 */
using BMDSwitcherAPI;

namespace Obnovex
{
    public class DownStreamKeyMonitor : IBMDSwitcherDownstreamKeyCallback
    {
        /// <summary>
        /// Nine events, one for each notification type handled in Notify; any of them may have no
        /// subscribers.
        /// </summary>
        public event SwitcherEventHandler ClipChanged;
        public event SwitcherEventHandler GainChanged;
        public event SwitcherEventHandler InputCutChanged;
        public event SwitcherEventHandler InputFillChanged;
        public event SwitcherEventHandler MaskedChanged;
        public event SwitcherEventHandler OnAirChanged;
        public event SwitcherEventHandler RateChanged;
        public event SwitcherEventHandler ReverseChanged;
        public event SwitcherEventHandler TieChanged;

        /// <summary>
        /// Each event is checked for null before it is raised, so a notification nobody listens to
        /// is ignored, as is any type not listed.
        /// </summary>
        void IBMDSwitcherDownstreamKeyCallback.Notify(_BMDSwitcherDownstreamKeyEventType EventType)
        {
            switch (EventType)
            {
                // DownStreamKey subscribes to InputCutChanged, InputFillChanged and OnAirChanged.
                case _BMDSwitcherDownstreamKeyEventType.bmdSwitcherDownstreamKeyEventTypeInputCutChanged:
                    if (InputCutChanged != null)
                        InputCutChanged(this, null);
                    break;
                case _BMDSwitcherDownstreamKeyEventType.bmdSwitcherDownstreamKeyEventTypeInputFillChanged:
                    if (InputFillChanged != null)
                        InputFillChanged(this, null);
                    break;
                case _BMDSwitcherDownstreamKeyEventType.bmdSwitcherDownstreamKeyEventTypeClipChanged:
                    if (ClipChanged != null)
                        ClipChanged(this, null);
                    break;
                case _BMDSwitcherDownstreamKeyEventType.bmdSwitcherDownstreamKeyEventTypeGainChanged:
                    if (GainChanged != null)
                        GainChanged(this, null);
                    break;
                case _BMDSwitcherDownstreamKeyEventType.bmdSwitcherDownstreamKeyEventTypeMaskedChanged:
                    if (MaskedChanged != null)
                        MaskedChanged(this, null);
                    break;
                case _BMDSwitcherDownstreamKeyEventType.bmdSwitcherDownstreamKeyEventTypeOnAirChanged:
                    if (OnAirChanged != null)
                        OnAirChanged(this, null);
                    break;
                case _BMDSwitcherDownstreamKeyEventType.bmdSwitcherDownstreamKeyEventTypeRateChanged:
                    if (RateChanged != null)
                        RateChanged(this, null);
                    break;
                // The SDK's inverse-changed notification is raised under the name ReverseChanged.
                case _BMDSwitcherDownstreamKeyEventType.bmdSwitcherDownstreamKeyEventTypeInverseChanged:
                    if (ReverseChanged != null)
                        ReverseChanged(this, null);
                    break;
                case _BMDSwitcherDownstreamKeyEventType.bmdSwitcherDownstreamKeyEventTypeTieChanged:
                    if (TieChanged != null)
                        TieChanged(this, null);
                    break;
                default:
                    break;
            }
        }
    }
}
