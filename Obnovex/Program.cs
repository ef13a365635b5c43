/*
 * Console tool that connects to a switcher at the first argument's address and waits for the
 * connection. It then hooks console handlers onto fader and upstream-key changes and turns single
 * keystrokes into switcher commands. A failure anywhere in setup prints the message, waits for
 * Enter and exits. After setup the main thread only reads keys, while the two static handlers
 * print the state the switcher reports on each change.
 */
using System;
using System.Linq;

namespace Obnovex
{
    class Program
    {

        /// <summary>
        /// Shared by the cut, fill and on-air notifications of every upstream key, so it cannot
        /// tell which one fired; it queries the key's current fill input and on-air state and
        /// prints both.
        /// </summary>
        private static void onUpstreamKey(UpStreamKey UpStreamKey)
        {
            long value;
            int onAir;
            UpStreamKey.Key.GetInputFill(out value);
            UpStreamKey.Key.GetOnAir(out onAir);
            Console.WriteLine("Nu ändras ukey(" + UpStreamKey.KeyNumber + ") till =" + value + ", onAir=" + onAir);
        }

        /// <summary>
        /// The transition position is read from the block when the change is reported, not passed
        /// in with the event.
        /// </summary>
        private static void onFader(MixEffectBlock Mixer)
        {
            double value;
            Mixer.EffectBlock.GetFloat(BMDSwitcherAPI._BMDSwitcherMixEffectBlockPropertyId.bmdSwitcherMixEffectBlockPropertyIdTransitionPosition, out value);
            Console.WriteLine("Fader = "+ value);
        }

        static void Main(string[] args)
        {
            // With no arguments a built-in address is used; extra arguments are ignored.
            String ipAddress = args.Length > 0 ? args[0] : "192.168.50.5";

            Atem atemSwitch;
            try
            {
                 atemSwitch = new Atem(ipAddress);
                 // Blocks with no timeout until the connection handle is signalled, so the counts
                 // and subscriptions below run only after that.
                 atemSwitch.waitForConnection.WaitOne();
                 
                 atemSwitch.MixEffectBlocks.ForEach((MixEffectBlock mix) => { mix.onFader += onFader;});

                 Console.WriteLine("atemSwitch.MixEffectBlocks.Count=" + atemSwitch.MixEffectBlocks.Count);
                 Console.WriteLine("atemSwitch.Auxiliaries.Count=" + atemSwitch.Auxiliaries.Count);
                 Console.WriteLine("atemSwitch.AudioInputs.Count=" + atemSwitch.AudioInputs.Count);
                 Console.WriteLine("atemSwitch.DownStreamKeys.Count=" + atemSwitch.DownStreamKeys.Count);
                 Console.WriteLine("atemSwitch.UpStreamKeys.Count=" + atemSwitch.UpStreamKeys.Count);

                 // Each key gets the same handler for all three events; n is read once, so keys
                 // added to the list later are not wired.
                 for (int i = 0, n = atemSwitch.UpStreamKeys.Count; i < n; i++)
                 {
                     atemSwitch.UpStreamKeys[i].onCut += onUpstreamKey;
                     atemSwitch.UpStreamKeys[i].onFill += onUpstreamKey;
                     atemSwitch.UpStreamKeys[i].onKey += onUpstreamKey;
                 }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                Console.ReadLine();
                return;
            }

            // atemSwitch is definitely assigned here because the catch branch returns. Only
            // lowercase q ends the loop, and unmapped keys fall to default and are ignored.
            ConsoleKeyInfo result = Console.ReadKey();
            while (result.KeyChar != 'q')
            {
                switch (result.KeyChar)
                {
                    // Digits 1 to 8 pass their own number to setPreview on every mix effect block,
                    // not just the first.
                    case '1': atemSwitch.MixEffectBlocks.ForEach((MixEffectBlock mix) => { mix.setPreview(1); }); break;
                    case '2': atemSwitch.MixEffectBlocks.ForEach((MixEffectBlock mix) => { mix.setPreview(2); }); break;
                    case '3': atemSwitch.MixEffectBlocks.ForEach((MixEffectBlock mix) => { mix.setPreview(3); }); break;
                    case '4': atemSwitch.MixEffectBlocks.ForEach((MixEffectBlock mix) => { mix.setPreview(4); }); break;
                    case '5': atemSwitch.MixEffectBlocks.ForEach((MixEffectBlock mix) => { mix.setPreview(5); }); break;
                    case '6': atemSwitch.MixEffectBlocks.ForEach((MixEffectBlock mix) => { mix.setPreview(6); }); break;
                    case '7': atemSwitch.MixEffectBlocks.ForEach((MixEffectBlock mix) => { mix.setPreview(7); }); break;
                    case '8': atemSwitch.MixEffectBlocks.ForEach((MixEffectBlock mix) => { mix.setPreview(8); }); break;
                    case 'a':
                        {
                            // Keys a and b change only the first upstream key, setting both fly
                            // sizes to 2.0 or back to 1.0.
                            UpStreamKey Key = atemSwitch.UpStreamKeys[0];
                            Key.FlyParameters.SetSizeX(2.0f);
                            Key.FlyParameters.SetSizeY(2.0f);
                        }
                        break;
                    case 'b':
                        {
                            UpStreamKey Key = atemSwitch.UpStreamKeys[0];
                            Key.FlyParameters.SetSizeX(1f);
                            Key.FlyParameters.SetSizeY(1f);
                        }
                        break;
                    case 'c':
                        {
                            // Keys c and v set the first block's fade to 0.2 or 0.8.
                            atemSwitch.MixEffectBlocks[0].setFade(0.2f);
                        }
                        break;
                    case 'v':
                        {
                            atemSwitch.MixEffectBlocks[0].setFade(0.8f);
                        }
                        break;
                    
                    default: break;
                }
                result = Console.ReadKey();
            }
        }
    }
}
