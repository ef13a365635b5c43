/*
 * Connects to a switcher by address on a background thread. Once connected, it walks the SDK's
 * iterators and fills public lists with wrapper objects for mix effect blocks, aux outputs, audio
 * inputs, upstream keys and downstream keys. The constructor returns before any of this is done,
 * so callers wait on waitForConnection and then check connected before reading the lists. Mix
 * effect blocks are read first because upstream keys are enumerated from each block in
 * MixEffectBlocks. A COMException at any step sets connected to false and stops the walk, keeping
 * whatever was already added; the event is signalled either way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BMDSwitcherAPI;
using System.Runtime.InteropServices;
using System.Threading;

namespace Obnovex
{
 
    

    public class Atem
    {

        /// <summary>
        /// Set by ConnectTo on the worker thread; the input, downstream key and audio iterators are
        /// all created from it.
        /// </summary>
        private IBMDSwitcher switcher;
        /// <summary>
        /// Stays null when the switcher object does not expose the audio mixer interface, so
        /// callers test it before use.
        /// </summary>
        public IBMDSwitcherAudioMixer AudioMixer;

        /// <summary>
        /// Written only by the worker thread in connect; read it after waitForConnection has been
        /// signalled.
        /// </summary>
        public bool connected { get; private set; }

        /// <summary>
        /// Each list is filled in enumeration order, and every wrapper's number equals its index in
        /// its own list.
        /// </summary>
        public List<AudioInput> AudioInputs = new List<AudioInput>();
        public List<MixEffectBlock> MixEffectBlocks = new List<MixEffectBlock>();
        public List<Auxiliary> Auxiliaries = new List<Auxiliary>();
        public List<UpStreamKey> UpStreamKeys = new List<UpStreamKey>();
        public List<DownStreamKey> DownStreamKeys = new List<DownStreamKey>();

        /// <summary>
        /// Manual reset: once set in the finally block it stays signalled, so any later wait
        /// returns at once.
        /// </summary>
        public ManualResetEvent waitForConnection = new ManualResetEvent(false);

        public Atem(string ip)
        {
            connected = false;
            // Connection and enumeration run on a named thread so the caller is not blocked;
            // completion is reported through waitForConnection.
            new Thread(() => connect(ip)) { Name = "connectAtem" }.Start();
        }

        private void connect(string ip)
        {
            _BMDSwitcherConnectToFailure failReason = 0;

            
            try
            {
                

                IBMDSwitcherDiscovery disc = new CBMDSwitcherDiscovery();
                // Through COM interop a failing call comes back as a COMException, which skips all
                // enumeration and goes to the catch below.
                disc.ConnectTo(ip, out switcher, out failReason);
                SwitcherMonitor callback = new SwitcherMonitor();
                switcher.AddCallback(callback);
                connected = true;

                if (connected)
                {

                    IBMDSwitcherMixEffectBlock mixEffectBlockProgram = null;
                    IBMDSwitcherMixEffectBlockIterator mixEffectBlockIterator = null;
                    // Next on this iterator returns null past the last block, which is what ends
                    // the loop below.
                    SwitcherAPIHelper.CreateIterator<IBMDSwitcher, IBMDSwitcherMixEffectBlockIterator>(switcher, out mixEffectBlockIterator);
                    mixEffectBlockIterator.Next(out mixEffectBlockProgram);
                    if (mixEffectBlockProgram == null)
                    {

                        Console.WriteLine("mixEffectBlockProgram Is NULL");
                    }
                    else
                    {
                        Console.WriteLine("mixEffectBlockProgram Is NOT NULL");
                    }
                    while (mixEffectBlockProgram != null)
                    {

                        // The current count becomes the new block's number, so blocks are numbered
                        // 0, 1, 2 in iteration order.
                        MixEffectBlocks.Add(new MixEffectBlock(MixEffectBlocks.Count(), mixEffectBlockProgram));
                        mixEffectBlockIterator.Next(out mixEffectBlockProgram);

                    }

                    IntPtr inputIteratorPtr;
                    Guid inputIID = typeof(IBMDSwitcherInputIterator).GUID;

                    // CreateIterator returns a raw interface pointer for the requested IID.
                    // GetObjectForIUnknown wraps it in a runtime callable wrapper that holds its
                    // own reference, so Release drops the one from CreateIterator. The same three
                    // steps recur for every iterator below.
                    switcher.CreateIterator(ref inputIID, out inputIteratorPtr);
                    IBMDSwitcherInputIterator inputIterator = (IBMDSwitcherInputIterator)Marshal.GetObjectForIUnknown(inputIteratorPtr);
                    Marshal.Release(inputIteratorPtr);
                    // Get switcher inputs

                    IBMDSwitcherInput switcherInput;
                    inputIterator.Next(out switcherInput);
                    while (switcherInput != null)
                    {
                        string strName;
                        long portType;

                        switcherInput.GetString(_BMDSwitcherInputPropertyId.bmdSwitcherInputPropertyIdLongName, out strName);
                        switcherInput.GetInt(_BMDSwitcherInputPropertyId.bmdSwitcherInputPropertyIdPortType, out portType);

                        // Only aux output ports are kept, and every other port type is passed
                        // over. Aux numbers count aux ports alone: with ports camera, aux, camera,
                        // aux, the two aux wrappers get 0 and 1.
                        switch ((int)portType)
                        {
                            case (int)_BMDSwitcherPortType.bmdSwitcherPortTypeAuxOutput:

                                Auxiliaries.Add(new Auxiliary(Auxiliaries.Count, (IBMDSwitcherInputAux)switcherInput));
                               

                                break;
                            default:
                               
                                break;
                        }
                        inputIterator.Next(out switcherInput);
                    }



                    // A model without the audio mixer interface gives null here; its audio is
                    // then skipped and the rest is still read.
                    AudioMixer = switcher as IBMDSwitcherAudioMixer;
                    if (AudioMixer != null)
                    {
                        IntPtr audioInputPtr;
                        IntPtr audioOutputPtr;
                        // Create iterator
                        Guid audioInputIID = typeof(IBMDSwitcherAudioInputIterator).GUID;
                        AudioMixer.CreateIterator(ref audioInputIID, out audioInputPtr);
                        IBMDSwitcherAudioInputIterator audioInputIterator = (IBMDSwitcherAudioInputIterator)Marshal.GetObjectForIUnknown(audioInputPtr);
                        Marshal.Release(audioInputPtr);
                        IBMDSwitcherAudioInput audioInput;

                        audioInputIterator.Next(out audioInput);

                        while (audioInput != null)
                        {
                            // Each wrapper registers its own level and change callback on its
                            // input as it is built.
                            AudioInputs.Add(new AudioInput(AudioInputs.Count, audioInput));
                            audioInputIterator.Next(out audioInput);
               
                        }

                    

                        // Create audio monitor out iterator
                        Guid audioOutputIID = typeof(IBMDSwitcherAudioMonitorOutputIterator).GUID;
                        AudioMixer.CreateIterator(ref audioOutputIID, out audioOutputPtr);
                        IBMDSwitcherAudioMonitorOutputIterator audioMonitorIterator = (IBMDSwitcherAudioMonitorOutputIterator)Marshal.GetObjectForIUnknown(audioOutputPtr);
                        Marshal.Release(audioOutputPtr);
                        IBMDSwitcherAudioMonitorOutput audioMonitorOutput;

               

                        audioMonitorIterator.Next(out audioMonitorOutput);

                        // Monitor outputs are only walked, with one line logged per output;
                        // nothing is kept.
                        while(audioMonitorOutput != null)
                        {
                            Console.WriteLine("AudioMonitorCount");
                            audioMonitorIterator.Next(out audioMonitorOutput);

                        }
                    }
                  

                    // Keys from every block go into one flat list, so numbering runs on across
                    // blocks: if block 0 has four keys they are 0 to 3, and block 1's first key is
                    // 4.
                    foreach (MixEffectBlock effectBlock in MixEffectBlocks)
                    {
                        IntPtr keyIteratorPtr;
                        Guid keyIID = typeof(IBMDSwitcherKeyIterator).GUID;
                        effectBlock.EffectBlock.CreateIterator(ref keyIID, out keyIteratorPtr);
                        IBMDSwitcherKeyIterator keyIterator = (IBMDSwitcherKeyIterator)Marshal.GetObjectForIUnknown(keyIteratorPtr);
                        Marshal.Release(keyIteratorPtr);
                        IBMDSwitcherKey Key;
                        keyIterator.Next(out Key);

                        while (Key != null)
                        {

                            // The same key object is passed six times: once as its base interface,
                            // and once each as its DVE, chroma, luma, pattern and fly parameter
                            // interfaces, each obtained by a cast.
                            UpStreamKeys.Add(new UpStreamKey(UpStreamKeys.Count, Key, (IBMDSwitcherKeyDVEParameters)Key, (IBMDSwitcherKeyChromaParameters)Key, (IBMDSwitcherKeyLumaParameters)Key, (IBMDSwitcherKeyPatternParameters)Key, (IBMDSwitcherKeyFlyParameters)Key)); 
                            keyIterator.Next(out Key);

                         }
                        Console.WriteLine("Iterator");

                    }
                    IntPtr downIteratorPtr;
                    Guid downIID = typeof(IBMDSwitcherDownstreamKeyIterator).GUID;
                    switcher.CreateIterator(ref downIID, out downIteratorPtr);
                    IBMDSwitcherDownstreamKeyIterator downIterator = (IBMDSwitcherDownstreamKeyIterator)Marshal.GetObjectForIUnknown(downIteratorPtr);
                    Marshal.Release(downIteratorPtr);
                    IBMDSwitcherDownstreamKey downstreamKey;
                    downIterator.Next(out downstreamKey);

                    while (downstreamKey != null)
                    {

                        DownStreamKeys.Add(new DownStreamKey(DownStreamKeys.Count, downstreamKey));
                        downIterator.Next(out downstreamKey);

                    }
                }

               
               
                

            }
            catch (COMException)
            {
                // Lists keep whatever was added before the exception; connected being false is the
                // only failure signal callers get.
                connected = false;

                return;
            }
            finally
            {
                // Runs on every path out of the try, including the catch's return, so a caller
                // blocked on waitForConnection is released.
                waitForConnection.Set();
            }


        }

    }
}
