/*
 * Wraps one downstream key with its number. It relays three of its monitor's events (cut input
 * changed, fill input changed and on-air changed) to delegates that receive this wrapper.
 */
using System;
using BMDSwitcherAPI;

namespace Obnovex
{
    public class DownStreamKey
    {
        public int keyNumber;
        public IBMDSwitcherDownstreamKey key;

        public delegate void onDKeyCutDelegate(DownStreamKey key);
        /// <summary>
        /// Each delegate starts as a no-op. The handlers below read the field when the event fires,
        /// so assigning one later replaces its behaviour.
        /// </summary>
        public onDKeyCutDelegate onCut  = (key) => { };

        public delegate void onDKeyFillDelegate(DownStreamKey key);
        public onDKeyFillDelegate onFill = (key) => { };

        public delegate void onDKeyDelegate(DownStreamKey key);
        public onDKeyDelegate onKey = (key) => { };

        public DownStreamKey( int keynumber, IBMDSwitcherDownstreamKey key)
        {
            keyNumber = keynumber;
            this.key = key;
            DownStreamKeyMonitor callback = new DownStreamKeyMonitor();

            callback.InputCutChanged += delegate (Object sender, Object args)
            {
                onCut(this);
            };
            callback.InputFillChanged += delegate (Object sender, Object args)
            {
                onFill(this);
            };
            callback.OnAirChanged += delegate (Object sender, Object args)
            {
                onKey(this);
            };

            key.AddCallback(callback);

        }



    }
}
