/*
 * Declares string encryption and decryption plus date variants. Each optional cipherKey defaults
 * to empty, leaving the key choice to the implementation.
 */
namespace EasyAccountApp.Security.Interface
{
    public interface ISecurityHelper
    {
        string Encrypt(string plainText, string cipherKey = "");

        string Decrypt(string cipherText, string cipherKey = "");

        string EncryptDate(string plainText, string cipherKey = "");

        string DecryptDate(string cipherText, string cipherKey = "");
    }
}
