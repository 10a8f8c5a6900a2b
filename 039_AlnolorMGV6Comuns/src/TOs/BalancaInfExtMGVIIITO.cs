namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe criada para trabalhar com as informações extras do MGVIII.
    /// </summary>
    public class BalancaInfExtMGVIIITO : AbstractTO
    {
        /// <summary>
        /// Defaults to 0. DescricaoTO shows the inherited Codigo, not this value.
        /// </summary>
        public int CodigoInfoExt
        {
            get { return FCodigoInfoExt; }
            set { FCodigoInfoExt = value; }
        }
        private bool FManual;

        public bool Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }
        private int FCodigoInfoExt = 0;
        public override string DescricaoTO
        {
            get { return base.Codigo; }
        }
    }

}
