/*
 * A streaming buffer that decrypts with a key and IV derived from the password and salt.
 */
namespace CryptoBuffer
{
    public class DecryptionBuffer : CryptoTransformBuffer
    {
        public DecryptionBuffer(string password, string salt, SymmetricCryptoAlgorithm algorithm)
            : base(password, salt, algorithm, symAlg => symAlg.CreateDecryptor())
        {
        }
    }
}
