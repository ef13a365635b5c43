/*
 * Relays the switcher SDK's input property-change callback as a .NET event, raising
 * LongNameChanged for long-name changes only and keeping the watched input so handlers can read
 * the new name.
 */
using BMDSwitcherAPI;

namespace Obnovex
{
    public class InputMonitor : IBMDSwitcherInputCallback
    {
        private IBMDSwitcherInput m_input;

        public event SwitcherEventHandler LongNameChanged;

        public IBMDSwitcherInput Input
        {
            get { return m_input; }
        }

        public InputMonitor(IBMDSwitcherInput input)
        {
            m_input = input;
        }

        /// <summary>
        /// Any other property id falls through the switch and is ignored.
        /// </summary>
        void IBMDSwitcherInputCallback.PropertyChanged(_BMDSwitcherInputPropertyId propId)
        {
            switch (propId)
            {
            case _BMDSwitcherInputPropertyId.bmdSwitcherInputPropertyIdLongName:
                { if (LongNameChanged != null) { LongNameChanged(this, null); } }
                break;
            }
        }
    }
}
