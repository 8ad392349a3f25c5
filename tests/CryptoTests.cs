/*
 * Tests encryption and decryption through CryptoHelper and the streaming buffers, using a fixed
 * password, a fixed salt and 1000 bytes of data. The tests cover every algorithm, chunked input
 * against one-shot input, a wrong password and strings with non-ASCII text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using CryptoBuffer;
using Xunit;

namespace Tests
{
    public class CryptoTests
    {
        private const string Password = "correct horse";
        private const string Salt = "pepper and salt";
        /// <summary>
        /// Each byte is i * 7 truncated to a byte, so the 1000 values wrap and repeat.
        /// </summary>
        private static readonly byte[] Data = Enumerable.Range(0, 1000).Select(i => (byte) (i * 7)).ToArray();

        public static IEnumerable<object[]> Algorithms()
        {
            // Wraps each enum value in a one-element row so that xUnit runs the theory once per
            // algorithm.
            return Enum.GetValues(typeof(SymmetricCryptoAlgorithm)).Cast<object>().Select(a => new[] { a });
        }

        [Theory]
        [MemberData(nameof(Algorithms))]
        public void EveryAlgorithmRoundTrips(SymmetricCryptoAlgorithm algorithm)
        {
            var encrypted = CryptoHelper.EncryptData(Password, Salt, Data, algorithm);

            // Checks that the ciphertext is not just the plaintext copied through.
            Assert.NotEqual(Data, encrypted.Take(Data.Length));
            Assert.Equal(Data, CryptoHelper.DecryptData(Password, Salt, encrypted, algorithm));
        }

        [Fact]
        public void ChunksGiveTheSameResultAsOneCall()
        {
            var encrypted = Stream(new EncryptionBuffer(Password, Salt, SymmetricCryptoAlgorithm.AES_256_CBC), Data);

            // The test expects the call without an algorithm to give the same bytes as streaming
            // with AES_256_CBC.
            Assert.Equal(CryptoHelper.EncryptData(Password, Salt, Data), encrypted);
            Assert.Equal(Data, Stream(new DecryptionBuffer(Password, Salt, SymmetricCryptoAlgorithm.AES_256_CBC), encrypted));
        }

        [Fact]
        public void WrongPasswordFails()
        {
            var encrypted = CryptoHelper.EncryptData(Password, Salt, Data);

            // ThrowsAny also accepts subclasses, since the exact exception type for a bad key or
            // bad padding may vary.
            Assert.ThrowsAny<CryptographicException>(() => CryptoHelper.DecryptData("wrong", Salt, encrypted));
        }

        [Theory]
        [InlineData("")]
        [InlineData("plain text")]
        [InlineData("\u00fcnic\u00f8de \u4e2d\u6587 \ud83d\ude00")]
        public void StringsRoundTrip(string text)
        {
            var encrypted = CryptoHelper.StringEncryptData(Password, Salt, text);

            Assert.Equal(text, CryptoHelper.StringDecryptData(Password, Salt, encrypted));
        }

        /// <summary>
        /// Feeds data in uneven chunks, collecting output after each one, then sends the rest with
        /// the final call.
        /// </summary>
        private static byte[] Stream(CryptoTransformBuffer buffer, byte[] data)
        {
            var output = new List<byte>();
            var offset = 0;

            // With AES's 16-byte blocks, these 82 bytes are released in pieces: 16 at 22 bytes, 16
            // more at 39, 32 at 79 and 16 at 82, leaving 2 buffered.
            foreach (var size in new[] { 1, 5, 16, 17, 40, 3 })
            {
                buffer.AddData(data.Skip(offset).Take(size).ToArray(), false);
                output.AddRange(buffer.GetData());
                offset += size;
            }

            // Confirms that some output arrived before the final call, so data really streamed
            // block by block.
            Assert.NotEmpty(output);
            buffer.AddData(data.Skip(offset).ToArray(), true);
            output.AddRange(buffer.GetData());

            return output.ToArray();
        }
    }
}
