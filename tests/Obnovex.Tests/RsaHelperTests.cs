using System;
using System.Linq;
using Crypt;
using Xunit;

public class RsaHelperTests
{
    static readonly rsaHelper helper = new rsaHelper();

    [Fact]
    public void EncryptedTextDecryptsBack()
    {
        Assert.Equal("hello", helper.decryptString(helper.encryptString("hello")));
    }

    [Fact]
    public void DamagedCipherTextGivesNull()
    {
        // One byte longer than the key. Mono (unlike .NET) does not throw on a wrong key or bad
        // padding, only on a wrong length, so only that reaches the null branch on both.
        byte[] cipher = Convert.FromBase64String(helper.encryptString("hello"));
        Assert.Null(helper.decryptString(Convert.ToBase64String(cipher.Concat(new byte[1]).ToArray())));
    }

    [Fact]
    public void SignatureValidatesOnlyTheSignedText()
    {
        string signature = helper.signString("cut to camera 2");
        Assert.True(helper.validateString("cut to camera 2", signature));
        Assert.False(helper.validateString("cut to camera 3", signature));
    }

    [Fact]
    public void ExportedKeysWorkInAnotherHelper()
    {
        var publicOnly = new rsaHelper(null, helper.publicKey);
        var restored = new rsaHelper(helper.privatekey);
        var both = new rsaHelper(helper.privatekey, helper.publicKey);
        Assert.Equal("hello", restored.decryptString(publicOnly.encryptString("hello")));
        Assert.Equal("hello", both.decryptString(publicOnly.encryptString("hello")));
        Assert.True(publicOnly.validateString("hello", restored.signString("hello")));
    }
}
