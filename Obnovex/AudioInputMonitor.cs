/*
 * Receives the SDK's callbacks for one audio input. Level readings are written straight to the
 * console, and change notifications become C# events whose handlers get this monitor as sender and
 * null as arguments.
 */
using System;
using BMDSwitcherAPI;

namespace Obnovex
{
    public class AudioInputMonitor : IBMDSwitcherAudioInputCallback
    {

     



        void IBMDSwitcherAudioInputCallback.LevelNotification(double levelLeft, double levelRight, double levelPeakLeft, double levelPeakRight)
        {
            // Clearing first leaves only the latest reading on screen, printed as level/peak for
            // left and then for right.
            Console.Clear();
            Console.WriteLine("Left: {0}/{1} \t Right: {2}/{3}", levelLeft, levelPeakLeft, levelRight, levelPeakRight);
        }

  
        public event SwitcherEventHandler BalanceChanged;
        public event SwitcherEventHandler PortTypeChanged;
        public event SwitcherEventHandler GainChanged;
        public event SwitcherEventHandler MixedInChanged;
        public event SwitcherEventHandler MixOptionChanged;


        /// <summary>
        /// Each listed event type raises its matching event only when something is subscribed;
        /// unlisted types, and events with no subscribers, are dropped.
        /// </summary>
        void IBMDSwitcherAudioInputCallback.Notify(_BMDSwitcherAudioInputEventType EventType)
        {
            switch (EventType)
            {
                case _BMDSwitcherAudioInputEventType.bmdSwitcherAudioInputEventTypeBalanceChanged:
                    if (BalanceChanged != null)
                        BalanceChanged(this, null);
                    break;
                case _BMDSwitcherAudioInputEventType.bmdSwitcherAudioInputEventTypeCurrentExternalPortTypeChanged:
                    if (PortTypeChanged != null)
                        PortTypeChanged(this, null);
                    break;
                case _BMDSwitcherAudioInputEventType.bmdSwitcherAudioInputEventTypeGainChanged:
                    if (GainChanged != null)
                        GainChanged(this, null);
                    break;
                case _BMDSwitcherAudioInputEventType.bmdSwitcherAudioInputEventTypeIsMixedInChanged:
                    if (MixedInChanged != null)
                        MixedInChanged(this, null);
                    break;
                case _BMDSwitcherAudioInputEventType.bmdSwitcherAudioInputEventTypeMixOptionChanged:
                    if (MixOptionChanged != null)
                        MixOptionChanged(this, null);
                    break;
                default:
                    break;
            }
        }
    }
}
