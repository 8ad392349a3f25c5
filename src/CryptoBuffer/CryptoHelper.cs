/*
 * Wraps one-shot encryption and decryption of whole byte arrays or strings. Each call builds a
 * fresh EncryptionBuffer or DecryptionBuffer from the password, salt and algorithm, and the
 * algorithm defaults to AES_256_CBC.
 */
using System;
using System.Text;

namespace CryptoBuffer
{
    public static class CryptoHelper
    {
        public static byte[] EncryptData(string password, string salt, byte[] data,
                                         SymmetricCryptoAlgorithm algorithm = SymmetricCryptoAlgorithm.AES_256_CBC)
        {
            var enBuffer = new EncryptionBuffer(password, salt, algorithm);
            
            // All input goes in through a single AddData call before GetData reads the result.
            enBuffer.AddData(data, true);
            
            return enBuffer.GetData();
        }

        public static byte[] DecryptData(string password, string salt, byte[] data,
                                         SymmetricCryptoAlgorithm algorithm = SymmetricCryptoAlgorithm.AES_256_CBC)
        {
            var deBuffer = new DecryptionBuffer(password, salt, algorithm);
            
            deBuffer.AddData(data, true);

            return deBuffer.GetData();
        }

        public static string StringEncryptData(string password, string salt, String strData,
                                               SymmetricCryptoAlgorithm algorithm = SymmetricCryptoAlgorithm.AES_256_CBC)
        {
            // Strings are encoded as UTF-16 (Encoding.Unicode) and the ciphertext is returned as
            // Base64; StringDecryptData reverses both steps, so the two methods must be used as a
            // pair.
            var raw = Encoding.Unicode.GetBytes(strData);

            var encData = EncryptData(password, salt, raw, algorithm);

            return Convert.ToBase64String(encData);
        }

        public static string StringDecryptData(string password, string salt, String strData,
                                               SymmetricCryptoAlgorithm algorithm = SymmetricCryptoAlgorithm.AES_256_CBC)
        {
            var raw = Convert.FromBase64String(strData);

            var decData = DecryptData(password, salt, raw, algorithm);

            return Encoding.Unicode.GetString(decData);
        }
    }
}
