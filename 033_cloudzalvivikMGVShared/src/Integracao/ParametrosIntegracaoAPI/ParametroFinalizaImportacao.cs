/*
 * Builds on ParametrosEntradaBaseComLojaENumeroImp. It adds a load mode enum, a replication flag
 * and optional custom load options. It also holds three flags kept out of JSON.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using System.Text.Json.Serialization;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroFinalizaImportacao : ParametrosEntradaBaseComLojaENumeroImp
    {
        /// <summary>
        /// Holds the enum's zero value when absent.
        /// </summary>
        private EnumTipoCargaFinalizaImportacao _configuracaoDeCarga;
        private bool _efetuaReplicacaoDeDadosLoja;
        /// <summary>
        /// Null unless a SolicitaCargaTO is assigned. Code reading it must handle the null case.
        /// </summary>
        private SolicitaCargaTO _opcoesCargaPersonalizada;

        private bool _macroMT1;
        private bool _importacaoManual;
        private bool _importacaodeArquivosTexto;
        public ParametroFinalizaImportacao()
        {

        }

        public EnumTipoCargaFinalizaImportacao configuracaoDeCarga { get => _configuracaoDeCarga; set => _configuracaoDeCarga = value; }
        public bool efetuaReplicacaoDeDadosLoja { get => _efetuaReplicacaoDeDadosLoja; set => _efetuaReplicacaoDeDadosLoja = value; }
        public SolicitaCargaTO OpcoesCargaPersonalizada { get => _opcoesCargaPersonalizada; set => _opcoesCargaPersonalizada = value; }

        /// <summary>
        /// With System.Text.Json, these three flags are neither written nor read. After
        /// deserialization they stay false until code sets them on the object.
        /// </summary>
        [JsonIgnore]
        public bool macroMT1 { get => _macroMT1; set => _macroMT1 = value; }
        [JsonIgnore]
        public bool importacaoManual { get => _importacaoManual; set => _importacaoManual = value; }
        [JsonIgnore]
        public bool importacaodeArquivosTexto { get => _importacaodeArquivosTexto; set => _importacaodeArquivosTexto = value; }
    }
}
