/*
 * Turns strings into Base64 TripleDES ciphertext and back, using the MD5 hash of a passphrase as
 * the cipher key. Encrypt and Decrypt fall back to the key field when the caller passes a blank
 * passphrase. EncryptDate and DecryptDate append dateKey to the caller's passphrase and hand off
 * to them. Every method logs a failure through Serilog and rethrows it.
 */
using EasyAccountApp.Security.Interface;
using System;
using System.Security.Cryptography;
using System.Text;
using Utility;
using Serilog;

namespace EasyAccountApp.Security
{
    public class SecurityHelper : ISecurityHelper
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Default passphrase for Encrypt and Decrypt when no cipherKey is given. Both sides must
        /// see the same value or decryption fails.
        /// </summary>
        private string key = "<encryption-key>";
        /// <summary>
        /// Suffix appended to every passphrase in the date methods, so date ciphertext uses a
        /// different key than Encrypt would with the same caller key.
        /// </summary>
        private string dateKey = "<date-encryption-key>";

        public SecurityHelper()
        {
            _logger = Log.ForContext<SecurityHelper>();
        }

        public string Encrypt(string plainText, string cipherKey = "")
        {
            try
            {
                // Null, empty and whitespace passphrases all select the default key, so they are
                // interchangeable.
                if (string.IsNullOrWhiteSpace(cipherKey))
                {
                    cipherKey = key;
                }

                byte[] dataToEncrypt = Encoding.UTF8.GetBytes(plainText);

                MD5CryptoServiceProvider cryproServices = new();
                // MD5 always yields 16 bytes, which TripleDES accepts as a two-key key, so a
                // passphrase of any length works.
                byte[] keys = cryproServices.ComputeHash(Encoding.UTF8.GetBytes(cipherKey));
                cryproServices.Clear();

                // ECB uses no IV, so equal text and passphrase always give equal ciphertext, and
                // Decrypt needs only the passphrase.
                TripleDESCryptoServiceProvider tripleDes = new()
                {
                    Key = keys,
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                // PKCS7 pads to the 8-byte block. For example, 3 UTF-8 bytes become 8 (12 Base64
                // characters), and 8 bytes become 16 because a full padding block is added.
                byte[] encryptedData = tripleDes.CreateEncryptor().TransformFinalBlock(dataToEncrypt, 0, dataToEncrypt.Length);
                tripleDes.Clear();

                return Convert.ToBase64String(encryptedData, 0, encryptedData.Length);
            }
            catch (Exception exception)
            {
                _logger.Error("Exception while encrypting the plain text. Excpetion: " + ExceptionUtility.GetExceptionDetail(exception));
                throw;
            }
        }

        public string Decrypt(string cipherText, string cipherKey = "")
        {
            try
            {
                if (string.IsNullOrWhiteSpace(cipherKey))
                {
                    cipherKey = key;
                }

                // Non-Base64 input throws FormatException here. A wrong passphrase usually fails
                // the padding check in TransformFinalBlock instead.
                byte[] todecryptbytes = Convert.FromBase64String(cipherText);

                MD5CryptoServiceProvider cryproServices = new();
                byte[] keys = cryproServices.ComputeHash(Encoding.UTF8.GetBytes(cipherKey));
                cryproServices.Clear();

                TripleDESCryptoServiceProvider tripleDes = new()
                {
                    Key = keys,
                    Mode = CipherMode.ECB,
                    Padding = PaddingMode.PKCS7
                };

                byte[] decryptedData = tripleDes.CreateDecryptor().TransformFinalBlock(todecryptbytes, 0, todecryptbytes.Length);
                tripleDes.Clear();

                return Encoding.UTF8.GetString(decryptedData);
            }
            catch (Exception exception)
            {
                _logger.Error("Exception while decrypting the plain text. Excpetion: " + ExceptionUtility.GetExceptionDetail(exception));
                throw;
            }
        }

        public string EncryptDate(string plainText, string cipherKey = "")
        {
            try
            {
                if (string.IsNullOrWhiteSpace(cipherKey))
                {
                    // Whitespace is dropped rather than kept, so the effective passphrase is
                    // dateKey alone.
                    cipherKey = string.Empty;
                }

                cipherKey += this.dateKey;

                // A failure inside Encrypt is logged there and again here before being rethrown.
                return Encrypt(plainText, cipherKey);
            }
            catch (Exception exception)
            {
                _logger.Error("Exception while encrypting the date plain text. Excpetion: " + ExceptionUtility.GetExceptionDetail(exception));
                throw;
            }
        }

        public string DecryptDate(string cipherText, string cipherKey = "")
        {
            try
            {
                if (string.IsNullOrWhiteSpace(cipherKey))
                {
                    cipherKey = string.Empty;
                }

                // Must match the passphrase built in EncryptDate for the same caller key.
                cipherKey += this.dateKey;

                return Decrypt(cipherText, cipherKey);
            }
            catch (Exception exception)
            {
                _logger.Error("Exception while encrypting the date plain text. Excpetion: " + ExceptionUtility.GetExceptionDetail(exception));
                throw;
            }
        }
    }
}
