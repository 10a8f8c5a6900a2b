/*
 * Extends ItemMonitoramentoRetornoParametrosMultiNivelTO with the settings of a transaction and
 * import queue panel: subscription id, refresh interval, size, font size, view name and an opcode,
 * each under a camelCase JSON key.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoFilaTransacoesEImportacoesTO : ItemMonitoramentoRetornoParametrosMultiNivelTO
    {
        #region Atributos

        int _idAssinatura;
        /// <summary>
        /// IntervaloAtualizacao is a long here, while ItemMonitoramentoConsumoEtiquetasBalancaTO
        /// and ItemMonitoramentoFalhaEtiquetaTO use int; it defaults to 30.
        /// </summary>
        long _intervaloAtualizacao = 30;
        int _tamanho;
        int _tamanhoFonte;
        string _visualizacao;
        string _OPCode;

        #endregion

        #region Construtores

        public ItemMonitoramentoFilaTransacoesEImportacoesTO() { }

        #endregion

        #region Propriedades


        [JsonProperty("assinaturaId")]
        public int IdAssinatura { get { return _idAssinatura; } set { _idAssinatura = value; } }

        [JsonProperty("intervaloAtualizacao")]
        public long IntervaloAtualizacao { get { return _intervaloAtualizacao; } set { _intervaloAtualizacao = value; } }

        [JsonProperty(PropertyName = "tamanho")]
        public int Tamanho { get { return _tamanho; } set { _tamanho = value; } }

        [JsonProperty(PropertyName = "tamanhoFonte")]
        public int TamanhoFonte { get { return _tamanhoFonte; } set { _tamanhoFonte = value; } }

        [JsonProperty(PropertyName = "visualizacao")]
        public string Visualizacao { get { return _visualizacao; } set { _visualizacao = value; } }
        
        /// <summary>
        /// The key is all lowercase "opcode", not "opCode", so JSON clients must match that
        /// spelling.
        /// </summary>
        [JsonProperty(PropertyName = "opcode")]
        public string OPCode { get { return _OPCode; } set { _OPCode = value; } }

        #endregion
    }
}
