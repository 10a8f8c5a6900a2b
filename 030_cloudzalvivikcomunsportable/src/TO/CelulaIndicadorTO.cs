/*
 * Holds three strings and four ints as a mutable record, each behind a plain get/set with no
 * validation or conversion.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class CelulaIndicadorTO
    {
        private string _const;
        private int _crcdzc;
        private int _flen;
        private int _frap;
        private int _cps;
        /// <summary>
        /// RawOffABCel and RawOffBACel are separate strings; nothing keeps them consistent, and
        /// both read null until assigned.
        /// </summary>
        private string _rawoffabcel;
        private string _rawoffbacel;

        public CelulaIndicadorTO() {}

        public string Const { get => _const; set => _const = value; }

        public int CRCDZC { get => _crcdzc; set => _crcdzc = value; }

        public int FLen { get => _flen; set => _flen = value; }

        public int FRap { get => _frap; set => _frap = value; }

        public int Cps { get => _cps; set => _cps = value; }

        public string RawOffABCel { get => _rawoffabcel; set => _rawoffabcel = value; }

        public string RawOffBACel { get => _rawoffbacel; set => _rawoffbacel = value; }
    }
}
