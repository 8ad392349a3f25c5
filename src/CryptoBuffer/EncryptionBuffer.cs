/*
 * A streaming buffer that encrypts with a key and IV derived from the password and salt.
 */
namespace CryptoBuffer
{
    public class EncryptionBuffer : CryptoTransformBuffer
    {
        public EncryptionBuffer(string password, string salt, SymmetricCryptoAlgorithm algorithm)
            : base(password, salt, algorithm, symAlg => symAlg.CreateEncryptor())
        {
        }
    }
}
