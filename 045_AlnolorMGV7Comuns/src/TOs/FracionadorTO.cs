using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Representa os registros de Fracionadors
    /// </summary>
    [DataContract]
    [Serializable]
    public class FracionadorTO : EntidadeComLinhasAbstractTO
    {
        string FObservacao = string.Empty;
        /// <summary>
        /// Dados and Data are not sent over WCF, so a received instance keeps only Observacao, the
        /// code and the five lines.
        /// </summary>
        [NonSerialized]
        string FDados = string.Empty;
        [NonSerialized]
        DateTime FData = DateTime.Now;

        /// <summary>
        /// Observação livre do registro
        /// </summary>
        [DataMember]
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }


        /// <summary>
        /// Descrição livre do registro. Por exemplo, uma descrição completa,
        /// com outros campos para a identificação do registro (ex.: Código)
        /// </summary>
        public string Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }

        /// <summary>
        /// Data e Hora do registro (em UTC)
        /// </summary>
        [IgnoreDataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            // Packers are identified to users by Codigo.
            get { return this.Codigo; }
        }

        [DataMember]
        public string Linha1 { get; set; }
        [DataMember]
        public string Linha2 { get; set; }
        [DataMember]
        public string Linha3 { get; set; }
        [DataMember]
        public string Linha4 { get; set; }
        [DataMember]
        public string Linha5 { get; set; }
    } //-- class
}
