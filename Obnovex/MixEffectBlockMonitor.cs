/*
 * Implements the switcher API's mix-effect block callback interface. Each property id the API
 * reports is mapped to at most one of three events. Subscribers get no value and read the new
 * state from the switcher. The class keeps no state beyond its subscriber lists.
 */
using BMDSwitcherAPI;

namespace Obnovex
{
    /// <summary>
    /// Raises an event when a mix-effect block reports its program input, preview input or
    /// transition position changed; every other property id is ignored.
    /// </summary>
    public class MixEffectBlockMonitor : IBMDSwitcherMixEffectBlockCallback
    {
        public event SwitcherEventHandler ProgramInputChanged;
        public event SwitcherEventHandler PreviewInputChanged;
        public event SwitcherEventHandler TransitionPositionChanged;

        /// <summary>
        /// Implemented explicitly, so this is reachable only through the interface and not as a
        /// public method of the monitor.
        /// </summary>
        void IBMDSwitcherMixEffectBlockCallback.PropertyChanged(_BMDSwitcherMixEffectBlockPropertyId propId)
        {
            switch (propId)
            {
                case _BMDSwitcherMixEffectBlockPropertyId.bmdSwitcherMixEffectBlockPropertyIdProgramInput:
                    // Each event is tested for null first, because raising an event that has no
                    // subscribers would throw a NullReferenceException.
                    if (ProgramInputChanged != null)
                        ProgramInputChanged(this, null);
                    break;
                case _BMDSwitcherMixEffectBlockPropertyId.bmdSwitcherMixEffectBlockPropertyIdPreviewInput:
                    if (PreviewInputChanged != null)
                        PreviewInputChanged(this, null);
                    break;
                case _BMDSwitcherMixEffectBlockPropertyId.bmdSwitcherMixEffectBlockPropertyIdTransitionPosition:
                    if (TransitionPositionChanged != null)
                        TransitionPositionChanged(this, null);
                    break;
                default:
                    break;
            }
        }
    }
}
