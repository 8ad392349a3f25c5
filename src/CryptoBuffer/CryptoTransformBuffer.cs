/*
 * Derives a key and IV from a password and salt, then streams bytes through an encryption or
 * decryption transform. Whole input blocks are transformed as soon as they arrive, leftovers wait
 * in the input buffer for the final call, and results collect in an output buffer that GetData
 * returns.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace CryptoBuffer
{
    // Streams data through a transform: whole blocks as they arrive, the rest with the final call
    public abstract class CryptoTransformBuffer
    {
        private readonly ByteBuffer _inBuffer = new ByteBuffer();
        private readonly ByteBuffer _outBuffer = new ByteBuffer();
        private readonly ICryptoTransform _transform;

        internal CryptoTransformBuffer(string password, string salt, SymmetricCryptoAlgorithm algorithm,
                                       Func<SymmetricAlgorithm, ICryptoTransform> createTransform)
        {
            var symAlg = CryptoCommon.GetSymmetricAlgorithm(algorithm);

            // Key and IV are taken one after the other from the same derivation stream: with
            // KeySize 256 and BlockSize 128, the first 32 bytes become the key and the next 16 the
            // IV.
            using (var keyBytes = new Rfc2898DeriveBytes(password, Encoding.Unicode.GetBytes(salt)))
            {
                symAlg.Key = keyBytes.GetBytes(symAlg.KeySize / 8);
                symAlg.IV = keyBytes.GetBytes(symAlg.BlockSize / 8);
            }

            _transform = createTransform(symAlg);
        }

        public void AddData(byte[] data, bool isFinal)
        {
            _inBuffer.AddBytes(data);

            if (isFinal)
            {
                // On the final call, every buffered byte, including a partial block, goes through
                // TransformFinalBlock.
                var rest = _inBuffer.GetAllBytes();

                _outBuffer.AddBytes(_transform.TransformFinalBlock(rest, 0, rest.Length));
            }
            else if (_inBuffer.Length >= _transform.InputBlockSize)
            {
                // Takes the largest whole-block multiple: with 16-byte blocks and 22 bytes
                // buffered, 16 are transformed and 6 stay for later.
                var blocks = _inBuffer.GetBytes(_inBuffer.Length - _inBuffer.Length % _transform.InputBlockSize);
                var outBytes = new byte[blocks.Length];

                // Only the count that TransformBlock returns is kept, because a padding decryptor
                // may hold back its last block until the final call.
                _outBuffer.AddBytes(outBytes, 0, _transform.TransformBlock(blocks, 0, blocks.Length, outBytes, 0));
            }
        }

        public byte[] GetData()
        {
            return _outBuffer.GetAllBytes();
        }
    }
}
