/*
 * Holds one mandatory-field rule for an operation configuration: the field as an
 * EnumCamposObrigatoriosCfgOperacao value, its text, whether it is required, and the alterar and
 * associar flags. EConfiguracaoOperacao keeps a list of these.
 */
using cloud.zalvivik.Guardian.Shared.Enums;
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    [System.Runtime.Serialization.DataContract]
    public class ECfgOperacaoObrigatoriedade : EBase
    {
        private EnumCamposObrigatoriosCfgOperacao tipo;
        /// <summary>
        /// TipoTexto is stored apart from Tipo and is not derived from it, so the two can disagree
        /// if only one is set.
        /// </summary>
        private string tipoTexto;
        private bool obrigatorio;
        private DateTime data;
        /// <summary>
        /// Holds the configuration's sequence number as an int, which reads 0 until set.
        /// </summary>
        private int sequencialConfiguracaoOperacao;
        private bool alterar;
        private bool associar;

        public ECfgOperacaoObrigatoriedade() { }

        [System.Runtime.Serialization.DataMember]
        public EnumCamposObrigatoriosCfgOperacao Tipo { get => tipo; set => tipo = value; }
        [System.Runtime.Serialization.DataMember]
        public string TipoTexto { get => tipoTexto; set => tipoTexto = value; }
        [System.Runtime.Serialization.DataMember]
        public bool Obrigatorio { get => obrigatorio; set => obrigatorio = value; }
        [System.Runtime.Serialization.DataMember]
        public DateTime Data { get => data; set => data = value; }
        [System.Runtime.Serialization.DataMember]
        public bool Alterar { get => alterar; set => alterar = value; }
        [System.Runtime.Serialization.DataMember]
        public bool Associar { get => associar; set => associar = value; }
        [System.Runtime.Serialization.DataMember]
        public int SequencialConfiguracaoOperacao { get => sequencialConfiguracaoOperacao; set => sequencialConfiguracaoOperacao = value; }
    }
}
