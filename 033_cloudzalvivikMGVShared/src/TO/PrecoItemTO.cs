/*
 * Adds a decimal Preco to AbstractTO; its DescricaoTO override returns the inherited Codigo as the
 * description.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    #region

    #endregion

    public class PrecoItemTO : AbstractTO
    {
        #region Propriedades

        public decimal Preco { get; set; }

        #endregion

        #region CheckBox Status

        public override string DescricaoTO => Codigo;

        #endregion
    }
}
