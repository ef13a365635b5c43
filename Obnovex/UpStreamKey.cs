/*
 * Wraps one upstream key with its parameter interfaces and turns the switcher's change callbacks
 * into six public delegates, each passing this wrapper to its handlers. The constructor creates
 * three monitors, subscribes to their events and registers them on the key, fly and DVE
 * interfaces, so those three arguments must not be null. The chroma, luma and pattern interfaces
 * are only stored. Several low-level events collapse into one delegate, so a handler must query
 * the interfaces to learn what changed.
 */
using System;
using BMDSwitcherAPI;

namespace Obnovex
{
    public class UpStreamKey
    {
        public delegate void onDelegate(UpStreamKey key);

        /// <summary>
        /// Each delegate starts as an empty method so it can be invoked before anyone subscribes.
        /// </summary>
        public onDelegate onFill = delegate{};
        public onDelegate onCut = delegate { };
        public onDelegate onKey = delegate { };
        public onDelegate onFlyPosition = delegate { };
        public onDelegate onFlySize = delegate { };
        public onDelegate onDVEMask = delegate { };

               
        public Int32 KeyNumber;
        public IBMDSwitcherKey Key;
        public IBMDSwitcherKeyDVEParameters DVEParameters;
        public IBMDSwitcherKeyChromaParameters ChromaParameters;
        public IBMDSwitcherKeyLumaParameters LumaParameters;
        public IBMDSwitcherKeyPatternParameters PatternParameters;
        public IBMDSwitcherKeyFlyParameters FlyParameters;

        public UpStreamKey(Int32 keynumber, IBMDSwitcherKey Key, IBMDSwitcherKeyDVEParameters DVEParameters, IBMDSwitcherKeyChromaParameters ChromaParameters, IBMDSwitcherKeyLumaParameters LumaParameters, IBMDSwitcherKeyPatternParameters PatternParameters, IBMDSwitcherKeyFlyParameters FlyParameters)
        {
            KeyNumber = keynumber;

            this.Key = Key;
            this.DVEParameters = DVEParameters;
            this.ChromaParameters = ChromaParameters;
            this.LumaParameters = LumaParameters;
            this.PatternParameters = PatternParameters;
            this.FlyParameters = FlyParameters;


            KeyMonitor keymonitor = new KeyMonitor();

            // On-air changes go to onKey, and cut and fill input changes go to onCut and onFill;
            // the monitor's sender and arguments are dropped.
            keymonitor.OnAirChanged += delegate(object s, object a){ onKey(this);};
            keymonitor.InputCutChanged += delegate(object s, object a){onCut(this); };
            keymonitor.InputFillChanged += delegate(object s, object a){ onFill(this);};
            Key.AddCallback(keymonitor);

            KeyFlyMonitor keyflymonitor = new KeyFlyMonitor();
            // Both X and Y position changes fire onFlyPosition, and both size axes fire onFlySize.
            keyflymonitor.PositionXChanged += delegate(object s, object a){onFlyPosition(this);};
            keyflymonitor.PositionYChanged +=delegate(object s, object a){onFlyPosition(this);};
            keyflymonitor.SizeXChanged += delegate(object s, object a){onFlySize(this);};
            keyflymonitor.SizeYChanged +=delegate(object s, object a){onFlySize(this);};
            FlyParameters.AddCallback(keyflymonitor);

            KeyDVEMonitor keydvemonitor = new KeyDVEMonitor();
            // All five mask events, including the masked flag, fire onDVEMask.
            keydvemonitor.MaskedChanged += delegate(object s, object a){onDVEMask(this);};
            keydvemonitor.MaskBottomChanged +=delegate(object s, object a){onDVEMask(this); };
            keydvemonitor.MaskLeftChanged += delegate(object s, object a){onDVEMask(this);};
            keydvemonitor.MaskRightChanged +=delegate(object s, object a){onDVEMask(this);};
            keydvemonitor.MaskTopChanged += delegate(object s, object a){onDVEMask(this);};
            DVEParameters.AddCallback(keydvemonitor);
        }
    }
}
