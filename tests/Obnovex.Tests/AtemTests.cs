using System.Collections.Generic;
using System.Linq;
using BMDSwitcherAPI;
using Obnovex;
using Xunit;

public class AtemTests
{
    static Atem Connect(string address)
    {
        var atem = new Atem(address);
        // The handle is expected to be set even when connecting fails, which the last test relies
        // on; ten seconds bounds the wait.
        Assert.True(atem.waitForConnection.WaitOne(10000));
        return atem;
    }

    [Fact]
    public void ConnectingFillsTheLists()
    {
        var atem = Connect("127.0.0.1");
        Assert.True(atem.connected);
        // Four upstream keys across two blocks means two keys per block.
        Assert.Equal(new[] { 2, 2, 8, 2, 4 }, new[] { atem.MixEffectBlocks.Count, atem.Auxiliaries.Count, atem.AudioInputs.Count, atem.DownStreamKeys.Count, atem.UpStreamKeys.Count });
        Assert.Equal(new[] { 0, 1 }, atem.Auxiliaries.Select(a => a.AuxiliaryNumber));
        // Key numbers run on across the blocks: block 1's keys are 2 and 3.
        Assert.Equal(new[] { 0, 1, 2, 3 }, atem.UpStreamKeys.Select(k => k.KeyNumber));
    }

    [Fact]
    public void ModelWithoutTheAudioMixerConnectsWithoutAudio()
    {
        var atem = Connect("127.0.1.1");
        Assert.True(atem.connected);
        Assert.Equal(new[] { 2, 2, 0, 2, 4 }, new[] { atem.MixEffectBlocks.Count, atem.Auxiliaries.Count, atem.AudioInputs.Count, atem.DownStreamKeys.Count, atem.UpStreamKeys.Count });
    }

    [Fact]
    public void BlockSettersRaiseTheBlocksEvents()
    {
        var block = Connect("127.0.0.1").MixEffectBlocks[1];
        var seen = new List<string>();
        block.onPreview = m => seen.Add("preview " + m.MixEffectBlockNumber);
        block.onProgram = m => seen.Add("program " + m.MixEffectBlockNumber);
        block.onFader = m =>
        {
            double value;
            m.EffectBlock.GetFloat(_BMDSwitcherMixEffectBlockPropertyId.bmdSwitcherMixEffectBlockPropertyIdTransitionPosition, out value);
            seen.Add("fader " + value);
        };
        // Each setter raises only its own callback, and that callback receives the block, so the
        // log names block 1 rather than inputs 3 and 5.
        block.setPreview(3);
        block.setProgram(5);
        // 0.5 is exact as a float, so the position read back prints as 0.5.
        block.setFade(0.5f);
        Assert.Equal(new[] { "preview 1", "program 1", "fader 0.5" }, seen);
    }

    [Fact]
    public void AuxSourceAndFlySizeChangesAreReported()
    {
        var atem = Connect("127.0.0.1");
        var seen = new List<string>();
        atem.Auxiliaries[1].onInput = a => seen.Add("aux " + a.AuxiliaryNumber);
        atem.UpStreamKeys[2].onFlySize = k => seen.Add("fly " + k.KeyNumber);
        // These changes go through the API objects directly rather than an Atem setter, so the
        // callbacks are expected to follow changes made outside Atem.
        atem.Auxiliaries[1].Aux.SetInputSource(4);
        atem.UpStreamKeys[2].FlyParameters.SetSizeX(2.0);
        Assert.Equal(new[] { "aux 1", "fly 2" }, seen);
    }

    [Fact]
    public void WrongAddressLeavesItUnconnected()
    {
        var atem = Connect("switcher.invalid");
        Assert.False(atem.connected);
        // Without a connection the lists stay empty rather than null.
        Assert.Empty(atem.MixEffectBlocks);
    }
}
