using cloud.zalvivik.comuns.portable.Static;


namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{   
    /// <summary>
    /// Classe usada apenas para recuperar ordens/itens de OPs que estavam encerradas em outros dispositivos.
    /// </summary>
    public class ParametrosEntradaExportacaoOrdens : ParametrosEntradaBaseComLoja
    {
        public ParametrosEntradaExportacaoOrdens()
        {
        }

        #region "Propriedades"
        /// <summary>
        /// Stays 60 when the JSON omits this property, because System.Text.Json only sets
        /// properties present in the input.
        /// </summary>
        int sa = 60;
        public int TempoDeEsperaParaRetornarOrdensEncerradas
        {
        get { return this.sa; }
        set { this.sa = value; }
        }
        #endregion

    }
}
