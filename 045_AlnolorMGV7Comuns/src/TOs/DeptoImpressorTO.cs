/*
 * Links one department code to one printer code on the AbstractTO base. Each code sits in a
 * private field behind a plain get/set property.
 */
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class DeptoImpressorTO : AbstractTO
    {
        private int codigoDepto;
        private int codigoImpressor;

        public int CodigoDepto
        {
            get { return codigoDepto; }
            set { codigoDepto = value; }
        }
        public int CodigoImpressor
        {
            get { return codigoImpressor; }
            set { codigoImpressor = value; }
        }
        public override string DescricaoTO
        {
            get {
                throw new System.Exception("The method or operation is not implemented.");
            }
        }
    }
}
