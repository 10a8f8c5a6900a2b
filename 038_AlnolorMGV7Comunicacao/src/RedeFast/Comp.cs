/*
 * Compresses and decompresses byte blocks with an LZRW1 scheme over raw pointers, exposed through
 * two public methods that take managed arrays. CMP2408 checks the output array's length, and
 * FazCMP pins both arrays for lzrw1_compress. That method writes a 4-byte header and then groups
 * of up to 16 items, each group led by a 16-bit control word; if the coded output grows past the
 * input size, it rewrites the result as a stored copy. UCMP2408 goes through DesFazCMP, which
 * copies the input into a scratch array and decodes with lzrw1_decompress into a buffer ten times
 * the input size. It then copies the decoded bytes into the caller's array.
 */
namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    internal class Comp
    {
        /// <summary>
        /// Size of the header that starts every result; the methods use the literal 4 for it, and
        /// only its first byte is read back, as the mode flag.
        /// </summary>
        public const int FLAG_BYTES = 4;
        /// <summary>
        /// Flag byte value meaning the data after the header is item-coded; FLAG_COPY means the
        /// input is stored there unchanged.
        /// </summary>
        public const int FLAG_COMPRESS = 0;
        public const int FLAG_COPY = 1;
        /// <summary>
        /// Items per control word, and also the longest match one copy item can encode.
        /// </summary>
        public const int ITEMMAX = 16;
        /// <summary>
        /// Copies len bytes forward, one at a time; a len of 0 copies nothing.
        /// </summary>
        private unsafe void fast_copy(byte* p_src, byte* p_dst, ulong len)
        {
            byte* src = p_src;
            byte* dst = p_dst;
            for (ulong i = 0; i < len; i = i + 1)
            {
                *dst = *src;
                dst = dst + 1;
                src = src + 1;
            }
        }
        /// <summary>
        /// Returns the total bytes written, header included. The output needs room for src_len + 34
        /// bytes, because the overflow test runs once per group, and a group can then still add 16
        /// two-byte items and a 2-byte control word.
        /// </summary>
        private unsafe ulong lzrw1_compress(byte* p_src_first, ulong src_len, byte* p_dst_first)
        {
            // 4096 slots, picked by a 12-bit hash of three bytes, each holding the address of the
            // latest source position with that hash.
            ulong* hash = stackalloc ulong[4096];
            byte* p_src = p_src_first;
            byte* p_dst = p_dst_first;
            byte* p_src_post = p_src_first + src_len;
            byte* p_dst_post = p_dst_first + src_len;
            // With more than 256 bytes left, a full group of 16 items of at most 16 bytes each
            // runs without end checks. In the last 256 bytes one item is done per pass, and in the
            // last 16 bytes only literals, which keeps the hash and match reads inside the input.
            byte* p_src_max1 = p_src_post - ITEMMAX;
            byte* p_src_max16 = p_src_post - 256;
            int control = 0;
            int control_bits = 0;
            byte* p_control;
            *p_dst = 0;
            p_dst += 4;
            p_control = p_dst;
            p_dst += 2;
            while (true)
            {
                uint unroll = ITEMMAX;
                uint index;
                byte* p_ziv;
                byte* p;
                ulong offset;
                ulong len;
                int literal_emitted = 0;
                // E.g. src_len 5: p_dst already starts 6 bytes in, past the limit, so any input
                // under 6 bytes comes out stored, as 4 + src_len bytes with flag 1.
                if (p_dst > p_dst_post)
                {
                    fast_copy(p_src_first, p_dst_first + 4, src_len);
                    *p_dst_first = 1;
                    return src_len + 4;
                }
                if (p_src > p_src_max16)
                {
                    unroll = 1;
                    if (p_src > p_src_max1)
                    {
                        // End of input: leave with a partial control word still pending.
                        if (p_src == p_src_post)
                            break;
                        *p_dst = *p_src;
                        p_dst++;
                        p_src++;
                        control >>= 1;
                        control_bits++;
                        literal_emitted = 1;
                    }
                }
                if (literal_emitted == 0)
                {
                    do
                    {
                        // Mixes the three bytes at p_src into a table slot from 0 to 4095.
                        index = 40543u * (((uint)(*p_src) << 4 ^ p_src[1]) << 4 ^ p_src[2]) >> 4 & 4095;
                        p_ziv = (byte*)hash[index];
                        p = p_src;
                        // The slot always takes the current position, whether or not the old entry
                        // matches.
                        hash[index] = (ulong)p_src;
                        offset = (ulong)(p - p_ziv);
                        // A candidate counts only if it lies 1 to 4095 bytes behind, not before
                        // the input start, and its first three bytes agree; otherwise one literal
                        // byte is written, with a 0 control bit.
                        if (!(offset <= 4095 && p_ziv >= p_src_first && offset != 0 && *p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++))
                        {
                            *p_dst = *p_src;
                            p_dst++;
                            p_src++;
                            control >>= 1;
                            control_bits++;
                        }
                        else
                        {
                            // Each comparison advances p even when it fails, so p ends one past
                            // the first mismatch; if all 13 match, the extra p++ keeps the same
                            // shape. E.g. the 4th byte differs: p = p_src + 4 and len = 3; all
                            // match: p = p_src + 17 and len = 16.
                            if (*p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++ && *p_ziv++ == *p++)
                                p++;
                            len = (ulong)(p - p_src - 1);
                            *p_dst = (byte)(((offset & 3840) >> 4) + (len - 1));
                            p_dst++;
                            *p_dst = (byte)(offset & 255);
                            p_dst++;
                            p_src += len;
                            // A copy item sets bit 15; after 16 right shifts the group's first
                            // item sits in bit 0.
                            control = (control >> 1) | 32768;
                            control_bits++;
                        }
                    } while (--unroll != 0);
                }
                // Group full: store its control word low byte first, then reserve the next one's
                // place.
                if (control_bits == ITEMMAX)
                {
                    *p_control = (byte)(control & 255);
                    p_control[1] = (byte)(control >> 8);
                    p_control = p_dst;
                    p_dst += 2;
                    control = control_bits = 0;
                }
            }
            // Moves a partial group down so its first item is again bit 0; e.g. 3 items shift by
            // 13.
            control >>= ITEMMAX - control_bits;
            *p_control++ = (byte)(control & 255);
            *p_control++ = (byte)(control >> 8);
            // If the group just reserved holds no items, its two bytes are dropped.
            if (p_control == p_dst)
                p_dst -= 2;
            return (ulong)(p_dst - p_dst_first);
        }
        /// <summary>
        /// Returns the decoded length. It returns 0 for input shorter than the header, or when a
        /// control word or copy item is cut short, an offset is 0 or reaches before the output
        /// start, or the output would pass ten times src_len.
        /// </summary>
        private unsafe ulong lzrw1_decompress(byte* p_src_first, ulong src_len, byte* p_dst_first)
        {
            uint control_bits = 0;
            uint control = 0;
            if (src_len < 4)
                return 0;
            byte* p_src = p_src_first + 4;
            byte* p_dst = p_dst_first;
            byte* p_src_post = p_src_first + src_len;
            // The output area holds ten times the input size.
            byte* p_dst_post = p_dst_first + src_len * 10;
            // Stored result: the bytes after the header are the data itself.
            if (*p_src_first == 1)
            {
                fast_copy(p_src_first + 4, p_dst_first, src_len - 4);
                return src_len - 4;
            }
            while (p_src != p_src_post)
            {
                if (control_bits == 0)
                {
                    if (p_src_post - p_src < 2)
                        return 0;
                    control = *p_src++;
                    control |= (uint)(*p_src++) << 8;
                    control_bits = ITEMMAX;
                }
                // A set bit marks a two-byte copy item, and a clear bit marks one literal byte.
                if ((control & 1) != 0u)
                {
                    if (p_src_post - p_src < 2)
                        return 0;
                    int offset = (*p_src & 240) << 4;
                    int len = 1 + (*p_src++ & 15);
                    offset += *p_src++ & 255;
                    if (offset == 0 || offset > p_dst - p_dst_first || len > p_dst_post - p_dst)
                        return 0;
                    // The forward byte copy lets a copy overlap its own output; e.g. offset 1 and
                    // len 5 repeat the last byte five times.
                    byte* p = p_dst - offset;
                    while (len-- != 0)
                        *p_dst++ = *p++;
                }
                else
                {
                    if (p_src >= p_src_post || p_dst >= p_dst_post)
                        return 0;
                    *p_dst++ = *p_src++;
                }
                control >>= 1;
                control_bits--;
            }
            return (ulong)(p_dst - p_dst_first);
        }
        private unsafe ulong FazCMP(byte[] entrada, ulong tamanho, byte[] saida)
        {
            ulong resultado = 0;
            // Pins both arrays for the pointer call; an empty array makes the element access
            // throw.
            fixed (byte* pEntrada = &entrada[0], pSaida = &saida[0])
            {
                resultado = lzrw1_compress(pEntrada, tamanho, pSaida);
            }
            return resultado;
        }
        /// <summary>
        /// Returns the compressed length. It returns 0 without writing when saida is shorter than
        /// 110% of tamanho or than tamanho + 34; e.g. tamanho 100 needs 134 bytes, and the 110%
        /// bound only takes over from tamanho 340.
        /// </summary>
        public ulong CMP2408(byte[] entrada, ulong tamanho, byte[] saida)
        {
            if ((ulong)saida.Length >= tamanho * 1.1 && (ulong)saida.Length >= tamanho + 2 * ITEMMAX + 2)
                return FazCMP(entrada, tamanho, saida);
            return 0;
        }
        /// <summary>
        /// Works on its own arrays: the first tamanho bytes of entrada are copied in and decoded
        /// into a tamanho * 10 buffer. saida must hold the returned length; on 0, nothing is
        /// copied.
        /// </summary>
        private unsafe ulong DesFazCMP(byte[] entrada, ulong tamanho, byte[] saida)
        {
            byte[] arrEntrada = new byte[(int)tamanho];
            byte[] arrSaida = new byte[(int)tamanho * 10];
            ulong tamanhoSaida;
            fixed (byte* bufferEntrada = arrEntrada, bufferSaida = arrSaida)
            {
                for (int i = 0; i < (int)tamanho; i += 1)
                    bufferEntrada[i] = entrada[i];
                tamanhoSaida = lzrw1_decompress(bufferEntrada, tamanho, bufferSaida);
                for (int i = 0; i < (int)tamanhoSaida; i += 1)
                    saida[i] = bufferSaida[i];
            }
            return tamanhoSaida;
        }
        public ulong UCMP2408(byte[] entrada, ulong tamanho, byte[] saida)
        {
            return DesFazCMP(entrada, tamanho, saida);
        }
    }
}
