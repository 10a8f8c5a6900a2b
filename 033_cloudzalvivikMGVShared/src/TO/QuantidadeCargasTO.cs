/*
 * Holds three nullable counts as public fields rather than properties; each stays null until
 * assigned.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class QuantidadeCargasTO
    {
        #region Propriedades

        public int? Completos;
        public int? Excluidos;
        public int? Alterados;

        #endregion
    }
}
