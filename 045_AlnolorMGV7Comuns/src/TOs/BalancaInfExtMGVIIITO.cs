/*
 * Holds a code number and a manual flag, with DescricaoTO returning the inherited Codigo, so the
 * item describes itself by its own code.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class BalancaInfExtMGVIIITO : AbstractTO
    {

        private int FCodigoInfoExt;

        private bool FManual;

        public int CodigoInfoExt
        {
            get { return FCodigoInfoExt; }
            set { FCodigoInfoExt = value; }
        }

        public bool Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }


        public override string DescricaoTO
        {
            get { return Codigo; }
        }
    }
}
