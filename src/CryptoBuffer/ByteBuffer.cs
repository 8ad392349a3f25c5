/*
 * Queues byte chunks first-in, first-out: AddBytes appends chunks and GetBytes drains bytes from
 * the front, dropping chunks once they are fully read. One lock guards the chunk list, the unread
 * length and the read offset into the first chunk, so callers on different threads see these three
 * change together.
 */
using System;
using System.Collections.Generic;

namespace CryptoBuffer
{
    public class ByteBuffer
    {
        private readonly List<byte[]> _byteList = new List<byte[]>();
        private readonly object _lockObj = new object();
        private long _length;
        /// <summary>
        /// Read position inside the first chunk; it goes back to zero once that chunk is used up.
        /// </summary>
        private long _offset;

        public long Length
        {
            get
            {
                lock (_lockObj)
                {
                    return _length;
                }
            }
        }

        public ByteBuffer() //constructor
        {
            _offset = 0;
            _length = 0;
        }

        public void AddBytes(byte[] data)
        {
            if ((data == null) || (data.Length == 0))
            {
                return;
            }

            lock (_lockObj)
            {
                // The array is stored by reference, so later writes to it by the caller change
                // what is read.
                _byteList.Add(data);
                _length += data.Length;
            }
        }

        // offset = starting position in data
        // count  = how many bytes to copy
        public void AddBytes(byte[] data, int offset, int count)
        {
            byte[] newData;

            if (count == 0)
            {
                return;
            }

            lock (_lockObj)
            {
                // Other ranges are copied so that only the requested bytes are queued; the lock is
                // reentrant, so the nested AddBytes call does not block.
                if ((offset == 0) && (count == data.Length))
                {
                    AddBytes(data);
                }
                else
                {
                    newData = new byte[count];
                    Buffer.BlockCopy(data, offset, newData, 0, count);
                    AddBytes(newData);
                }
            }
        }

        public byte[] GetAllBytes()
        {
            return GetBytes(_length);
        }

        public byte[] GetBytes(long byteCount)
        {
            long currCount = 0,
                 tempByteCount;
            byte[] outBytes;
            int removeItemCount = 0;

            lock (_lockObj)
            {
                // Requests beyond the unread length are clamped to it.
                byteCount = byteCount > _length ? _length : byteCount;
                outBytes = new byte[byteCount];

                for (var i = 0; (i < _byteList.Count) && (currCount != byteCount); i++)
                {
                    tempByteCount = Math.Min(byteCount - currCount, _byteList[i].Length - _offset);
                    Buffer.BlockCopy(_byteList[i], (int) _offset, outBytes, (int) currCount, (int) tempByteCount);
                    currCount += tempByteCount;

                    // Example: with chunks of 4 and 6 bytes and offset 0, reading 7 copies 4 bytes
                    // and drops the first chunk, then copies 3 bytes and leaves offset 3 with 3
                    // bytes unread.
                    if ((tempByteCount + _offset) == _byteList[i].Length)
                    {
                        removeItemCount++;
                        _offset = 0;
                    }
                    else
                    {
                        _offset = tempByteCount + _offset;
                    }
                }

                if (removeItemCount > 0)
                {
                    _byteList.RemoveRange(0, removeItemCount);
                }

                _length -= byteCount;
            }

            return outBytes;
        }
    }
}
