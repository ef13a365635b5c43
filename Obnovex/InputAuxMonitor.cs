/*
 * Implements the SDK's aux input callback and raises InputSourceChanged, with this monitor as
 * sender and null arguments, when the aux source changes. Other notification types are ignored.
 */
using BMDSwitcherAPI;

namespace Obnovex
{
    public class InputAuxMonitor : IBMDSwitcherInputAuxCallback
    {

        public event SwitcherEventHandler InputSourceChanged;

        void IBMDSwitcherInputAuxCallback.Notify(_BMDSwitcherInputAuxEventType EventType)
        {
            switch (EventType)
            {
                case _BMDSwitcherInputAuxEventType.bmdSwitcherInputAuxEventTypeInputSourceChanged:
                    if (InputSourceChanged != null)
                        InputSourceChanged(this, null);
                    break;
                default:
                    break;
            }
        }
    }
}
