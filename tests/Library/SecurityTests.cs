using System.Security.Cryptography;
using DeviceManagerUtility;
using EasyAccountApp.Security;

// J16: the library calls that protect the locally stored user key and email.
public sealed class SecurityTests
{
    private readonly SecurityHelper _security = new();
    private static readonly string DeviceId = new DeviceManager().GetDeviceId();

    private bool DecryptsTo(string cipher, string key, string plain)
    {
        try { return _security.Decrypt(cipher, key) == plain; }
        catch (CryptographicException) { return false; }
    }

    [Fact]
    public void J16_EncryptDecrypt_RoundTripsWithDefaultAndDeviceKey()
    {
        const string plain = "user@example.com|KEY-0042|ünïcode";

        var withDefault = _security.Encrypt(plain);
        var withDevice = _security.Encrypt(plain, DeviceId);

        Assert.Equal(plain, _security.Decrypt(withDefault));
        Assert.Equal(plain, _security.Decrypt(withDevice, DeviceId));
        Assert.NotEqual(withDefault, withDevice);
        Assert.False(DecryptsTo(withDevice, "", plain));
        Assert.False(DecryptsTo(withDevice, DeviceId + "x", plain));
    }

    // Rule: dates use their own key (the given key plus a date key), so a date cipher is not
    // readable by plain Decrypt with the same key.
    [Fact]
    public void J16_EncryptDateDecryptDate_RoundTripWithSeparateKey()
    {
        const string date = "31/12/2027";

        var cipher = _security.EncryptDate(date, DeviceId);

        Assert.Equal(date, _security.DecryptDate(cipher, DeviceId));
        Assert.Equal(date, _security.DecryptDate(_security.EncryptDate(date)));
        Assert.False(DecryptsTo(cipher, DeviceId, date));
    }

    [Fact]
    public void J16_DeviceId_IsStableAndReal()
    {
        var second = new DeviceManager().GetDeviceId();

        Assert.False(string.IsNullOrWhiteSpace(DeviceId));
        Assert.NotEqual("DummyDeviceId", DeviceId);
        Assert.Equal(DeviceId, second);
    }
}
