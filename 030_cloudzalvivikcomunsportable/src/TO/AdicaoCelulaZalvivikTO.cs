/*
 * Pairs an int Endereco with a long periferico, both plain properties that default to 0 and accept
 * any value, negatives included.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class AdicaoCelulaZalvivikTO
    {
        private int _Endereco;
        public int Endereco
        {
            get { return _Endereco; }
            set { _Endereco = value; }
        }

        private long _periferico;
        public long periferico
        {
            get { return _periferico; }
            set { _periferico = value; }
        }
   
    }
}
