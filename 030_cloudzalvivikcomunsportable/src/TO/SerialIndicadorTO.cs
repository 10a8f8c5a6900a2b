namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Objeto de Serial do Indicador de Movimento
    /// </summary>
    public class SerialIndicadorTO
    {
        /// <summary>
        /// The byte fields carry small codes listed on each property. Nothing here checks the
        /// range, so an out-of-range value passes through unchanged.
        /// </summary>
        byte tpP;
        byte num;
        /// <summary>
        /// Baud is an int because common rates such as 115200 do not fit in a byte.
        /// </summary>
        int baud;
        /// <summary>
        /// Dtb is a code, not a bit count: 0 means 8 bits and 1 means 7 bits.
        /// </summary>
        byte dtb;
        byte par;
        /// <summary>
        /// Stb also uses codes, 0 for one stop bit and 2 for two.
        /// </summary>
        byte stb;
        byte tstx;
        byte cks;

        /// <summary>
        /// Tdtp and Tidp are in hundredths of a second times 10, e.g. 5 means 50 hundredths, which
        /// is 0.5 s. Being bytes, their maximum is 255, which is 25.5 s.
        /// </summary>
        byte tdtp;
        byte tidp;
        #region Construtor
        /// <summary>
        /// Construtor Padrão.
        /// </summary>
        public SerialIndicadorTO()
        {
        }

        #endregion

        /// <summary>
        /// 0: Placa Junto, 1: Placa Remota 1, 2: Placa Remota 2, 3: Placa Remota 3, 4: Placa Remota 1 + 2, 5: Placa Remota 1 + 3, 6: Placa Remota 2 + 3, 7: Placa Remota 1 + 2 + 3
        /// </summary>
        public byte TpP
        {
            get { return tpP; }
            set { tpP = value; }
        }
        /// <summary>
        /// Número da Porta: 1: COM1, 2: COM2, 3: COM3, 4: COM4, 5: COM5
        /// </summary>
        public byte Num
        {
            get { return num; }
            set { num = value; }
        }
        /// <summary>
        /// Velocidade (bits/s)
        /// </summary>
        public int Baud
        {
            get { return baud; }
            set { baud = value; }
        }

        /// <summary>
        /// Número de Bits de Dados: 0: 8 bits, 1: 7 bits
        /// </summary>
        public byte Dtb
        {
            get { return dtb; }
            set { dtb = value; }
        }
        /// <summary>
        /// Paridade: 0: None, 1: Odd, 2: Even, 3: Mark, 4: Space
        /// </summary>
        public byte Par
        {
            get { return par; }
            set { par = value; }
        }
        /// <summary>
        /// Número de Bits de Stop: 0: Stopbit de um bit, 2: Stopbit de dois bits
        /// </summary>
        public byte Stb
        {
            get { return stb; }
            set { stb = value; }
        }

        /// <summary>
        ///  Método de Transmissão de Dados: 0: normal, 1: Hard Handshake
        /// </summary>
        public byte Tstx
        {
            get { return tstx; }
            set { tstx = value; }
        }
        /// <summary>
        ///  Método de Transmissão de Dados: 0: normal, 1: checksum
        /// </summary>
        public byte Cks
        {
            get { return cks; }
            set { cks = value; }
        }

        /// <summary>
        ///  Tempo de delay do protocolo (em centésimo de segundos x10)
        /// </summary>
        public byte Tdtp
        {
            get { return tdtp; }
            set { tdtp = value; }
        }

        /// <summary>
        ///  Tempo de delay entre cada seção dos dados (em centésimo de segundos x10)
        /// </summary>
        public byte Tidp
        {
            get { return tidp; }
            set { tidp = value; }
        }
    }
}
