/*
 * Round-trip checks for AESEncryption. Text encrypted with a password must differ from its cipher
 * and decrypt back to itself with the same password, but not with another one.
 */
using System.Security.Cryptography;
using Utilities.Encryption;
using Xunit;

public class AESEncryptionTests
{
    [Theory]
    [InlineData("a")]
    [InlineData("<Data><Version>0.6.8</Version></Data>")]
    [InlineData("Ünïcode grow room ✓, with a text long enough to run over several cipher blocks of sixteen bytes each")]
    public void DecryptWithTheSamePasswordGivesTheTextBack(string text)
    {
        string cipher = AESEncryption.Encrypt(text, "secret");
        Assert.NotEqual(text, cipher);
        Assert.Equal(text, AESEncryption.Decrypt(cipher, "secret"));
    }

    [Fact]
    public void DecryptWithAnotherPasswordDoesNotGiveTheTextBack()
    {
        string text = "plants and their phases";
        string cipher = AESEncryption.Encrypt(text, "secret");
        string back;
        // A wrong password may throw CryptographicException or return other text; either way the
        // test passes, with back set to null in the first case.
        try { back = AESEncryption.Decrypt(cipher, "other"); }
        catch (CryptographicException) { back = null; }
        Assert.NotEqual(text, back);
    }
}
