// Stand-in for the switcher itself (a device) behind the SDK stand-in: an address of this machine
// connects to a simulated switcher with 2 M/E blocks of 2 upstream keys, 8 inputs and 2 aux
// outputs, 8 audio inputs, 1 audio monitor output and 2 downstream keys; an address 127.0.1.x is a
// model without the audio mixer interface, with no audio. It keeps what is set,
// reports each change to the callbacks of the object changed and prints it on one line. Callbacks
// are kept only where something can change; it sends no audio levels, as a real switcher sends
// none until they are enabled.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace BMDSwitcherAPI
{
    public class CBMDSwitcherDiscovery : IBMDSwitcherDiscovery
    {
        /// <summary>
        /// Only 127.x.x.x and localhost answer; any other address fails as a switcher that does
        /// not respond. 127.0.1.x answers as a model without the audio mixer.
        /// </summary>
        public void ConnectTo(string deviceAddress, out IBMDSwitcher switcherDevice, out _BMDSwitcherConnectToFailure failReason)
        {
            switcherDevice = null;
            failReason = 0;
            if (deviceAddress != "localhost" && !deviceAddress.StartsWith("127."))
            {
                failReason = _BMDSwitcherConnectToFailure.bmdSwitcherConnectToFailureNoResponse;
                throw new COMException("No switcher answers at " + deviceAddress);
            }
            switcherDevice = deviceAddress.StartsWith("127.0.1.") ? new Switcher() : new AudioSwitcher();
        }
    }

    internal class AudioSwitcher : Switcher, IBMDSwitcherAudioMixer
    {
    }

    internal class Switcher : IBMDSwitcher
    {
        private readonly MixEffectBlock[] blocks = { new MixEffectBlock(0), new MixEffectBlock(1) };
        private readonly Input[] inputs = Enumerable.Range(1, 8).Select(i => new Input("Camera " + i))
            .Concat(Enumerable.Range(1, 2).Select(i => new AuxOutput("Aux " + i))).ToArray();
        private readonly AudioInput[] audioInputs = Enumerable.Range(1, 8).Select(i => new AudioInput()).ToArray();
        private readonly AudioMonitorOutput[] monitorOutputs = { new AudioMonitorOutput() };
        private readonly DownstreamKey[] downstreamKeys = { new DownstreamKey(), new DownstreamKey() };

        /// <summary>
        /// The simulated switcher never disconnects, so the callback is never called.
        /// </summary>
        public void AddCallback(IBMDSwitcherCallback callback)
        {
        }

        /// <summary>
        /// Serves both the switcher's and the audio mixer's iterators.
        /// </summary>
        public void CreateIterator(ref Guid iid, out IntPtr iterator)
        {
            iterator = Iterator.For(iid, new MixEffectBlockIterator(blocks), new InputIterator(inputs), new DownstreamKeyIterator(downstreamKeys),
                new AudioInputIterator(audioInputs), new AudioMonitorOutputIterator(monitorOutputs));
        }
    }

    internal class Iterator
    {
        /// <summary>
        /// The one of the given iterators whose interface GUID is iid, as an IUnknown pointer.
        /// </summary>
        public static IntPtr For(Guid iid, params object[] iterators)
        {
            return Marshal.GetIUnknownForObject(iterators.First(i => i.GetType().GetInterfaces().Any(t => t.GUID == iid)));
        }
    }

    /// <summary>
    /// Gives out the items one by one, then null.
    /// </summary>
    internal class Iterator<T> where T : class
    {
        private readonly Queue<T> items;
        public Iterator(IEnumerable<T> items) { this.items = new Queue<T>(items); }
        public void Next(out T item) { item = items.Count > 0 ? items.Dequeue() : null; }
    }
    internal class MixEffectBlockIterator : Iterator<IBMDSwitcherMixEffectBlock>, IBMDSwitcherMixEffectBlockIterator { public MixEffectBlockIterator(IEnumerable<IBMDSwitcherMixEffectBlock> items) : base(items) { } }
    internal class InputIterator : Iterator<IBMDSwitcherInput>, IBMDSwitcherInputIterator { public InputIterator(IEnumerable<IBMDSwitcherInput> items) : base(items) { } }
    internal class AudioInputIterator : Iterator<IBMDSwitcherAudioInput>, IBMDSwitcherAudioInputIterator { public AudioInputIterator(IEnumerable<IBMDSwitcherAudioInput> items) : base(items) { } }
    internal class AudioMonitorOutputIterator : Iterator<IBMDSwitcherAudioMonitorOutput>, IBMDSwitcherAudioMonitorOutputIterator { public AudioMonitorOutputIterator(IEnumerable<IBMDSwitcherAudioMonitorOutput> items) : base(items) { } }
    internal class KeyIterator : Iterator<IBMDSwitcherKey>, IBMDSwitcherKeyIterator { public KeyIterator(IEnumerable<IBMDSwitcherKey> items) : base(items) { } }
    internal class DownstreamKeyIterator : Iterator<IBMDSwitcherDownstreamKey>, IBMDSwitcherDownstreamKeyIterator { public DownstreamKeyIterator(IEnumerable<IBMDSwitcherDownstreamKey> items) : base(items) { } }

    internal class MixEffectBlock : IBMDSwitcherMixEffectBlock
    {
        private readonly int number;
        private readonly Key[] keys;
        private readonly Dictionary<_BMDSwitcherMixEffectBlockPropertyId, double> values = new Dictionary<_BMDSwitcherMixEffectBlockPropertyId, double>();
        private readonly List<IBMDSwitcherMixEffectBlockCallback> callbacks = new List<IBMDSwitcherMixEffectBlockCallback>();

        public MixEffectBlock(int number)
        {
            this.number = number;
            keys = new[] { new Key("M/E " + number + " key 0"), new Key("M/E " + number + " key 1") };
        }

        public void AddCallback(IBMDSwitcherMixEffectBlockCallback callback) { callbacks.Add(callback); }

        public void SetInt(_BMDSwitcherMixEffectBlockPropertyId propertyId, long value) { SetFloat(propertyId, value); }

        public void SetFloat(_BMDSwitcherMixEffectBlockPropertyId propertyId, double value)
        {
            values[propertyId] = value;
            Console.WriteLine("Switcher: M/E " + number + " " + propertyId.ToString().Replace("bmdSwitcherMixEffectBlockPropertyId", "") + " = " + value);
            callbacks.ForEach(c => c.PropertyChanged(propertyId));
        }

        /// <summary>
        /// A property never set reads 0.
        /// </summary>
        public void GetFloat(_BMDSwitcherMixEffectBlockPropertyId propertyId, out double value) { values.TryGetValue(propertyId, out value); }

        public void CreateIterator(ref Guid iid, out IntPtr iterator) { iterator = Iterator.For(iid, new KeyIterator(keys)); }
    }

    internal class Input : IBMDSwitcherInput
    {
        protected readonly string name;
        private readonly _BMDSwitcherPortType portType;

        public Input(string name, _BMDSwitcherPortType portType = _BMDSwitcherPortType.bmdSwitcherPortTypeExternal)
        {
            this.name = name;
            this.portType = portType;
        }

        /// <summary>
        /// The long name is the only string property.
        /// </summary>
        public void GetString(_BMDSwitcherInputPropertyId propertyId, out string value) { value = name; }

        /// <summary>
        /// The port type is the only number property.
        /// </summary>
        public void GetInt(_BMDSwitcherInputPropertyId propertyId, out long value) { value = (long)portType; }
    }

    internal class AuxOutput : Input, IBMDSwitcherInputAux
    {
        private long source;
        private readonly List<IBMDSwitcherInputAuxCallback> callbacks = new List<IBMDSwitcherInputAuxCallback>();

        public AuxOutput(string name) : base(name, _BMDSwitcherPortType.bmdSwitcherPortTypeAuxOutput) { }

        public void AddCallback(IBMDSwitcherInputAuxCallback callback) { callbacks.Add(callback); }

        public void SetInputSource(long inputId)
        {
            source = inputId;
            Console.WriteLine("Switcher: " + name + " source = " + source);
            callbacks.ForEach(c => c.Notify(_BMDSwitcherInputAuxEventType.bmdSwitcherInputAuxEventTypeInputSourceChanged));
        }
    }

    internal class AudioInput : IBMDSwitcherAudioInput
    {
        public void AddCallback(IBMDSwitcherAudioInputCallback callback) { }
    }

    internal class AudioMonitorOutput : IBMDSwitcherAudioMonitorOutput { }

    internal class DownstreamKey : IBMDSwitcherDownstreamKey
    {
        public void AddCallback(IBMDSwitcherDownstreamKeyCallback callback) { }
    }

    /// <summary>
    /// An upstream key with its parameter interfaces. Nothing sets its fill or on-air state, so it
    /// stays without fill, off air; a fly size set is reported, not kept, as nothing reads it back.
    /// </summary>
    internal class Key : IBMDSwitcherKey, IBMDSwitcherKeyDVEParameters, IBMDSwitcherKeyChromaParameters, IBMDSwitcherKeyLumaParameters, IBMDSwitcherKeyPatternParameters, IBMDSwitcherKeyFlyParameters
    {
        private readonly string name;
        private readonly long fill = 0;
        private readonly int onAir = 0;
        private readonly List<IBMDSwitcherKeyFlyParametersCallback> flyCallbacks = new List<IBMDSwitcherKeyFlyParametersCallback>();

        public Key(string name) { this.name = name; }

        public void AddCallback(IBMDSwitcherKeyCallback callback) { }
        public void AddCallback(IBMDSwitcherKeyDVEParametersCallback callback) { }
        public void AddCallback(IBMDSwitcherKeyFlyParametersCallback callback) { flyCallbacks.Add(callback); }

        public void GetInputFill(out long inputId) { inputId = fill; }
        public void GetOnAir(out int onAir) { onAir = this.onAir; }

        public void SetSizeX(double size) { Fly(_BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypeSizeXChanged, "X", size); }
        public void SetSizeY(double size) { Fly(_BMDSwitcherKeyFlyParametersEventType.bmdSwitcherKeyFlyParametersEventTypeSizeYChanged, "Y", size); }

        private void Fly(_BMDSwitcherKeyFlyParametersEventType eventType, string axis, double size)
        {
            Console.WriteLine("Switcher: " + name + " fly size " + axis + " = " + size);
            flyCallbacks.ForEach(c => c.Notify(eventType, 0));
        }
    }
}
