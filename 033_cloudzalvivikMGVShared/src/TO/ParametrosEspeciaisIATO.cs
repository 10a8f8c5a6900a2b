/*
 * Groups numeric and enum tuning values under a data contract, so DataContractSerializer writes
 * only the members marked DataMember. DescricaoTO is marked IgnoreDataMember and always returns an
 * empty string. Each value is an independent auto-property with no validation or cross-check, so
 * any combination of counts and thresholds can be stored.
 */
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.MGV.Shared.Enum;
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    [DataContract]
    public class ParametrosEspeciaisIATO : AbstractTO
    {
        [IgnoreDataMember]
        public override string DescricaoTO => string.Empty;

        [DataMember]
        public string Emails { get; set; }

        /// <summary>
        /// DataContractSerializer creates objects without running constructors, so these
        /// initializers apply to instances built with new. A deserialized instance keeps 0, null or
        /// the enum's zero value for any member absent from the payload.
        /// </summary>
        [DataMember]
        public int ReconhecimentoItem { get; set; } = 100;

        [DataMember]
        public int ReconhecimentoItemCorrelatos { get; set; } = 50;

        [DataMember]
        public int ValidacaoVoz { get; set; } = 50;

        [DataMember]
        public EnumLocalProcessamentoIA LocalProcessamento { get; set; }

        #region Validação Operador

        [DataMember]
        public EnumAlgoritmoDeteccaoFace AlgoritmoDeteccaoFace { get; set; } = EnumAlgoritmoDeteccaoFace.TREE;

        /// <summary>
        /// The double literal is cast to decimal, giving 1.05m; Limite below gets 0.55m the same
        /// way.
        /// </summary>
        [DataMember]
        public decimal FatorEscalaDeteccao { get; set; } = (decimal)1.05;

        [DataMember]
        public int QtdVizinhosProximos { get; set; } = 5;

        #endregion

        #region Reconhecimento de operador

        /// <summary>
        /// No check relates this count to QtdFotosIdentificadas or to the training capture count;
        /// each takes any int.
        /// </summary>
        [DataMember]
        public int QtdFotosAnalisadas { get; set; } = 20;

        [DataMember]
        public int QtdFotosIdentificadas { get; set; } = 14;

        [DataMember]
        public int QtdFotosCapturadasTreinamento { get; set; } = 100;

        [DataMember]
        public EnumModeloReconhecimento ModeloReconhecimento { get; set; } = EnumModeloReconhecimento.LBPH;

        [DataMember]
        public int TempoEsperaReconhecimento { get; set; } = 250;

        [DataMember]
        public int ThresholdReconhecimento { get; set; } = 11;

        [DataMember]
        public int QtdComponentesReconhecimento { get; set; } = 150;

        [DataMember]
        public int RaioReconhecimento { get; set; } = 1;

        [DataMember]
        public int QtdVizinhosReconhecimento { get; set; } = 2;

        [DataMember]
        public int PlanoCartesianoReconhecimento { get; set; } = 8;

        [DataMember]
        public EnumGeracaoReconhecimentoOperador GeracaoReconhecimentoOperador { get; set; } = EnumGeracaoReconhecimentoOperador.SegundaGeracao;

        #endregion

        [DataMember]
        public int Altura { get; set; } = 90;

        [DataMember]
        public int Comprimento { get; set; } = 90;

        [DataMember]
        public decimal Limite { get; set; } = (decimal)0.55;

        [DataMember]
        public decimal PercentualAtivacaoIzix { get; set; } = 20;

        [DataMember]
        public bool UtilizaAgrupamentoTeclas { get; set; } = true;

        [DataMember]
        public bool AtivaCorrelatosAutomaticos { get; set; }

        [DataMember]
        public EnumTipoExibicaoReconhecimentoItens TipoExibicaoReconhecimento { get; set; } = EnumTipoExibicaoReconhecimentoItens.PadraoColunasParametrizaveis;

        [DataMember]
        public bool RespostaSonoraAtiva { get; set; }
    }
}
