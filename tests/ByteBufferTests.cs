/*
 * Checks that ByteBuffer returns bytes first in, first out across separately added chunks.
 */
using CryptoBuffer;
using Xunit;

namespace Tests
{
    public class ByteBufferTests
    {
        [Fact]
        public void BytesComeOutInOrderAcrossChunks()
        {
            var buffer = new ByteBuffer();

            buffer.AddBytes(new byte[] { 1, 2, 3 });
            // Adds only the 3 bytes starting at offset 1, which are 4, 5 and 6, so the total is 3
            // + 3 + 1 = 7.
            buffer.AddBytes(new byte[] { 9, 4, 5, 6, 9 }, 1, 3);
            buffer.AddBytes(new byte[] { 7 });
            Assert.Equal(7, buffer.Length);

            Assert.Equal(new byte[] { 1, 2 }, buffer.GetBytes(2));
            Assert.Equal(new byte[] { 3, 4, 5 }, buffer.GetBytes(3));
            Assert.Equal(2, buffer.Length);
            // Asking for 10 bytes when 2 remain returns just those 2, leaving the buffer empty.
            Assert.Equal(new byte[] { 6, 7 }, buffer.GetBytes(10));
            Assert.Equal(0, buffer.Length);
        }
    }
}
