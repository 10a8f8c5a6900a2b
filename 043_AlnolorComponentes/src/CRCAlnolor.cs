namespace Alnolor.Componentes
{
    /// <summary>
    /// CRC Para algoritmo Alnolor
    /// </summary>
    /// <remarks>
    /// Ajuste para Interface C#
    /// <para>Revision 1.0 Inicial</para>
    /// </remarks>
    public class CRCAlnolor
    {
        /// <summary>
        /// Stays 0 until the table is built; the table is built lazily on the first 32-bit CRC.
        /// </summary>
        int aqGerouTabela;
        ulong[] crc32_table = new ulong[256];

        /// <summary>
        /// Construtor.
        /// </summary>
        public CRCAlnolor()
        {
            return;
        }

        private void GeraTabelaCRC32()
        {
            ulong c = 0;

            for (int n = 0; n < 256; n++)
            {
                c = (ulong)n;
                for (int k = 0; k < 8; k++)
                {
                    if ((c & 1U) == 1U)
                    {
                        // Reflected polynomial 0xEDB88320, processing the low bit first.
                        c = 0xEDB88320U ^ (c >> 1);
                    }
                    else
                    {
                        c = c >> 1;
                    }
                }

                this.crc32_table[n] = c;
            }

            this.aqGerouTabela = 1;
        }

        private ulong CalculaCRC32(ulong crc, byte[] buf, int len)
        {
            ulong c = crc;

            // Not synchronized: two threads may both build the table, each writing the same
            // values.
            if (this.aqGerouTabela == 0)
            {
                this.GeraTabelaCRC32();
            }

            for (int n = 0; n < len; n++)
            {
                c = this.crc32_table[(c ^ buf[n]) & 0xFFU] ^ (c >> 8);
            }

            return c;
        }

        /// <summary>
        /// Calcula o CRC de 32bits.
        /// </summary>
        /// <param name="buf">The buf.</param>
        /// <param name="len">The length.</param>
        public ulong CalculaCRC(byte[] buf, int len)
        {
            // Start value 0xFFFFFFFF and final XOR with it; ulong, but only the low 32 bits are
            // ever set.
            return this.CalculaCRC32(0xffffffff, buf, len) ^ 0xffffffff;
        }

        /// <summary>
        /// Calcula o CRC de 16 bits.
        /// </summary>
        /// <param name="buf">The buf.</param>
        /// <param name="len">The length.</param>
        public ushort CalculaCRC16(byte[] buf, int len)
        {

            // Start 0xFFFF, polynomial 0x1021, most significant bit first; len must not exceed
            // buf.Length.
            ushort crc = 0xffff;
            for (int i = 0; i < len; i++)
            {
                byte j = 8;
                byte MSB;
                ushort CRCWord = (ushort)(buf[i] * 256);
                crc ^= CRCWord;
                do
                {
                    // Above 32767 means bit 15 is set, so it is shifted out by the doubling and
                    // the polynomial is applied.
                    if (crc > 32767) MSB = 1;
                    else MSB = 0;
                    crc *= 2;
                    if (MSB == 1) crc ^= 0x1021;
                } while (--j > 0);
            }
            return crc;
        }

        private ushort CalculaCRC16(ushort crc, byte data)
        {
            crc = (ushort)(crc ^ (data << 8));
            for (int i = 0; i < 8; i++)
            {
                if ((crc & 0x8000) != 0)
                {
                    // The cast to ushort drops bit 16 of 0x18005, so the effective polynomial is
                    // 0x8005.
                    crc = (ushort)(((ushort)(crc << 1)) ^ (0x00018005));
                }
                else
                {
                    crc = (ushort)(crc << 1);
                }
            }

            crc = (ushort)(crc & 0xFFFF);
            return crc;
        }

        /// <summary>
        /// Calcula o CRC de 16 bits com o polinômio 0x8005, valor inicial zero.
        /// </summary>
        /// <param name="buf">The buffer.</param>
        /// <param name="len">The CRC Length.</param>
        public ushort CalculoCRC16(byte[] buf, long len)
        {
            ushort crc = 0;

            // len is long but the index is int, so only buffers under int.MaxValue are covered.
            for (int i = 0; i < len; i++)
            {
                crc = CalculaCRC16(crc, buf[i]);
            }

            return crc;
        }
    }
}
