using Crypt;
using Xunit;

public class RsaHelperTests
{
    [Fact]
    public void EncryptedTextDecryptsBack()
    {
        var helper = new rsaHelper();
        Assert.Equal("hello", helper.decryptString(helper.encryptString("hello")));
    }
}
