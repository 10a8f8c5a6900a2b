/*
 * Pairs CodigoDoTipoDaBalanca with CodigoDoIdioma as plain auto-properties, and answers the
 * overridden DescricaoTO with the private _DescricaoTO field.
 */
namespace Alnolor.MGV6.Comuns.TOs
{
    public class TipoIdiomaBalancaTO : AbstractTO
    {

        private string _DescricaoTO;

        #region Construtor
        public TipoIdiomaBalancaTO()
        {
        }
        #endregion

        #region Propriedades
       public int CodigoDoTipoDaBalanca
        {
            get; set;
        }

        public int CodigoDoIdioma
        {
            get; set;
        }

        #region Propriedades de Sobrecarga
        public override string DescricaoTO
        {
            get
            {
                return _DescricaoTO;
            }
        }
        #endregion
        #endregion
    }
}
