/*
 * Switcher callback that turns a disconnect notification into the SwitcherDisconnected event with
 * null arguments; every other event type is ignored.
 */
using BMDSwitcherAPI;

namespace Obnovex
{
    public class SwitcherMonitor : IBMDSwitcherCallback
    {
        public event SwitcherEventHandler SwitcherDisconnected;

        public SwitcherMonitor()
        {
        }

        void BMDSwitcherAPI.IBMDSwitcherCallback.Notify(BMDSwitcherAPI._BMDSwitcherEventType eventType)
        {
            switch (eventType)
            {
                // Device was disconnected and became unavailable.
                case _BMDSwitcherEventType.bmdSwitcherEventTypeDisconnected:
                    // The event is null while no handler is subscribed.
                    if (this.SwitcherDisconnected != null)
                        this.SwitcherDisconnected(this, null);

                    break;
            }
        }

    }
}
