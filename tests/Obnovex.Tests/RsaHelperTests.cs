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
    public void WrongKeyOrDamagedCipherTextGivesEmpty()
    {
        string cipher = helper.encryptString("hello");
        Assert.Equal("", new rsaHelper().decryptString(cipher));
        // Four base64 characters fewer: still base64, three bytes short.
        Assert.Equal("", helper.decryptString(cipher.Substring(4)));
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
        Assert.Equal("hello", restored.decryptString(publicOnly.encryptString("hello")));
        Assert.True(publicOnly.validateString("hello", restored.signString("hello")));
    }
}
