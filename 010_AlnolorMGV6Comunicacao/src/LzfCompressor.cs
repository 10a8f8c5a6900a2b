/*
 * Compresses and expands a buffer in an LZF-style format. The output starts with a 4-byte header
 * whose first byte is 1 for raw stored data and 0 for encoded data. Encoded data is grouped 16
 * items at a time behind a 16-bit little-endian mask; a set bit marks a 2-byte back-reference of
 * up to 4095 bytes back and 3 to 16 bytes long. Compress calls StoreEncoding, which returns 0 when
 * the target is too small; Decompress calls Decoding, which stages both sides in heap arrays for
 * DecodingStored.
 */
#region Using


#endregion

internal sealed class LzfCompressor
{
    #region Construtors

    public LzfCompressor()
    {
    }

    #endregion

    #region Methods

    private unsafe void CopyAtoB(byte* _a, byte* _b, ulong n)
    {
        byte* A = _a;
        byte* B = _b;
        for (ulong i=0; i < n; i++)
        {
            *B++ = *A++;
        }
    }

    /// <summary>
    /// Uses a 4096-slot hash table of input pointers indexed by a 12-bit hash of the next three
    /// bytes. It writes literals or references and fills each reserved mask slot after 16 items.
    /// </summary>
    private unsafe ulong StoreEncoding(byte* A, ulong size_, byte* B)
    {
        const int MAXLEN = 16;
        const ulong SIZE = 4096; // 12 bits

        ulong* mem = stackalloc ulong[(int)SIZE]; // `ulong' needed for 64-bit architectures
        uint byteCount;
        ulong result, offset;
        byte* p1 = A, p2, p3;
        // max2 marks the last 256 bytes, where only one item is handled per loop turn; max1 marks
        // the last 16, where only literals are written.
        byte* max1 = A + size_ - MAXLEN, max2 = A + size_ - 256, in_ = B, in2, endB = B + size_;
        int more;
        bool flag;

        int mask = 0, bitCount = 0;

        *in_ = (byte)mask;
        // The first four bytes are the header (first byte 0 = encoded), followed by two bytes
        // reserved for the first mask.
        in_ += 4;
        in2 = in_;
        in_ += 2;

        for (;;)
        {
            byteCount = MAXLEN;
            more = 0;
            // Once output passes the input size, compression is not paying off, so the input is
            // copied raw after a header whose first byte is 1; the result is size_ + 4.
            if (in_ > endB) // speedup hack
            {
                CopyAtoB(A, B + 4, size_);
                *B = 1;
                result = size_ + 4;
                return result;
            }
            if (p1 > max2)
            {
                byteCount = 1;
                if (p1 > max1)
                {
                    if (p1 == max1 + MAXLEN)
                        break;
                    *in_++ = *p1++;
                    mask = mask >> 1;
                    bitCount++;
                    more = 1;
                }
            }
            if (more == 0)
            { // normal hash table compression op
                do
                {
                    uint key = (uint)((int)(40543u * ((((uint)*p1 << 4) ^ p1[1]) << 4 ^ p1[2])) >> 4) & (uint)(SIZE - 1);
                    p2 = (byte*)mem[key];
                    p3 = p1;
                    mem[key] = (ulong)p1;
                    // A candidate is rejected if it is more than 4095 back, lies before the input
                    // (such as an empty slot), is zero bytes back, or differs in its first three
                    // bytes.
                    if ((offset = (ulong)(p3 - p2)) > SIZE - 1 || p2 < A || offset == 0 || *p2++ != *p3++ || *p2++ != *p3++)
                        flag = true;
                    else
                    {
                        flag = *p2++ != *p3++;
                    }
                    if (flag)
                    { // first literal byte
                        *in_++ = *p1++;
                        mask = mask >> 1;
                        bitCount++;
                    }
                    else
                    {
                        // Up to 13 more bytes are compared; both pointers advance even on the
                        // failing compare. If the fourth byte differs, p3 = p1 + 4 and more = 3;
                        // if all 13 match, the extra p3++ gives more = 16.
                        if (*p2++ == *p3++ && *p2++ == *p3++ && *p2++ == *p3++ && *p2++ == *p3++ &&
                            *p2++ == *p3++ && *p2++ == *p3++ && *p2++ == *p3++ && *p2++ == *p3++ &&
                            *p2++ == *p3++ && *p2++ == *p3++ && *p2++ == *p3++ && *p2++ == *p3++ &&
                            *p2++ == *p3++)
                        {
                            p3++;
                        }
                        // The first byte packs offset bits 8-11 in its high nibble and more - 1 in
                        // its low nibble; e.g. a 3-byte match stores 2.
                        more = (int)((ulong)(p3 - p1) - 1);
                        *in_++ = (byte)(((offset & 3840) >> 4) + (ulong)(more - 1));
                        *in_++ = (byte)offset;
                        p1 += ((uint)more);
                        // References set bit 15; after 16 shifts the first item sits in bit 0,
                        // which the decoder reads first.
                        mask = (mask >> 1) | 32768;
                        bitCount++;
                    }
                } while (--byteCount != 0);
            }
            if (bitCount == 16)
            {
                *in2 = (byte)mask;
                in2[1] = (byte)(mask >> 8);
                in2 = in_;
                in_ += 2;
                mask = bitCount = 0;
            }
        } // Escrever os bits que restaram

        // The partial mask is shifted down so its first item lands in bit 0, matching a full
        // group.
        mask = mask >> 16 - bitCount;
        *in2++ = (byte)mask;
        *in2++ = (byte)(mask >> 8);
        // If the last reserved mask slot got no items, its two bytes are dropped from the length.
        if (in2 == in_)
        {
            in_ -= 2;
        }

        result = (ulong)(in_ - B);

        return result;
    }

    /// <summary>
    /// Copies raw data when the header byte is 1; otherwise it reads masks and items until the
    /// input end. A reference copies 1 + low nibble bytes from offset (high nibble &lt;&lt; 8 |
    /// next byte) back, one byte at a time.
    /// </summary>
    private unsafe ulong DecodingStored(byte* A, ulong size_, byte* B)
    {
        uint mask = 0, byteCount = 0;
        byte* in_ = A + 4, out_ = B, endA = (A + size_);

        bool t = (*A) == 1;

        if (t)
        {
            CopyAtoB(A + 4, B, size_ - 4);
            return size_ - 4;
        }

        while (in_ != endA)
        {
            if (byteCount == 0)
            {
                mask = *in_++;
                mask |= ((uint)(*in_++) << 8);
                byteCount = 16;
            }
            if ((mask & 1) != 0)
            {
                int size = ((*in_ & 0xf0) << 4), more = 1 + (*in_++ & 0xf);
                size += (*in_++ & 0xff);
                byte* pOut = out_ - size;
                while (more-- != 0)
                {
                    *out_++ = *pOut++;
                }
            }
            else
            {
                *out_++ = *in_++;
            }
            mask = mask >> 1;
            byteCount--;
        }

        ulong result = (ulong)(out_ - B);

        return result;
    }

    public unsafe ulong Compress(byte[] A, ulong size_, byte[] B)
    {
        ulong result;

        // B must be at least 1.1 times the input size and 34 bytes longer than it, otherwise
        // nothing is encoded and 0 is returned.
        if ((ulong)B.Length >= size_ * 1.1 && (ulong)B.Length >= size_ + 34)
        {
            fixed (byte* pA = A, pB = B)
            {
                result = StoreEncoding(pA, size_, pB);
            }
        }
        else
        {
            result = 0;
        }

        return result;
    }

    private unsafe ulong Decoding(byte[] A, ulong size_, byte[] B)
    {
        int i;
        // Both work buffers are on the heap; the output buffer is ten times the input size.
        byte[] arrA = new byte[(int)size_];
        // Output is staged in a buffer ten times the input size, and tsize bytes are then copied
        // to B, so B must hold the expanded length.
        byte[] arrB = new byte[(int)size_ * 10];
        ulong tsize;

        fixed (byte* bufA = arrA, bufB = arrB)
        {
            for (i = 0; i < (int)size_; i++)
                bufA[i] = A[i];

            tsize = DecodingStored(bufA, size_, bufB);
            for (i = 0; i < (int)tsize; i++)
                B[i] = bufB[i];
        }

        return tsize;
    }

    public ulong Decompress(byte[] A, ulong size_, byte[] B)
    {
        ulong result = Decoding(A, size_, B);

        return result;
    }

    #endregion
}
