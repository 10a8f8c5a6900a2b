/*
 * Carries one weighing ticket operation through the cloud web-service API. It holds codes, vehicle
 * and driver, the weight and correction figures, the control point, state and dates, and lists of
 * extra identifiers, axles, errors and photos. The class has no logic. Every member is an
 * auto-property, so how the weight fields relate to one another is fixed by whoever fills the
 * object and is never checked here.
 */
#region using

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOOperacaoTicket
    {
        [DataMember]
        public String Codigo { get; set; }
        [DataMember]
        public String PlacaVeiculo { get; set; }
        [DataMember]
        public CVOMotorista Motorista { get; set; }
        [DataMember]
        public String UnidadeAposConversao { get; set; }
        [DataMember]
        public String TipoVeiculo { get; set; }
        /// <summary>
        /// A plain count that nothing in this class ties to the Eixos list or to
        /// QuantidadeEixosLidos; each is set on its own.
        /// </summary>
        [DataMember]
        public Int32 Eixo { get; set; }
        [DataMember]
        public Int32 Compartimento { get; set; }
        [DataMember]
        public Decimal FatorCorrecaoLista { get; set; }
        [DataMember]
        public Decimal FatorCorrecaoCalculo { get; set; }
        [DataMember]
        public Decimal Peso { get; set; }
        [DataMember]
        public Decimal TaraTotal { get; set; }
        [DataMember]
        public Decimal FatorConversao { get; set; }
        [DataMember]
        public Decimal PesoLiqObtido { get; set; }
        [DataMember]
        public Decimal PesoLiqCorrigido { get; set; }
        [DataMember]
        public Decimal PesoLiqCorrigidoCalculo { get; set; }
        [DataMember]
        public Decimal PesoLiqConvertido { get; set; }
        [DataMember]
        public Decimal PesoBrutoVeiculo { get; set; }
        [DataMember]
        public Decimal PesoBrutoDoTipoDeVeiculo { get; set; }
        [DataMember]
        public String UsuarioLogin { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null, unlike
        /// DataLiberacao.
        /// </summary>
        [DataMember]
        public DateTime DataPesagem { get; set; }
        [DataMember]
        public Int32 Periferico { get; set; }
        [DataMember]
        public String PerifericoCodigo { get; set; }
        [DataMember]
        public String EstacaoControle { get; set; }
        [DataMember]
        public String PontoDeControle { get; set; }
        [DataMember]
        public Int32 TipoOperacaoCodigo { get; set; }
        [DataMember]
        public String TipoOperacaoDescricao { get; set; }
        [DataMember]
        public String OperacaoCodigo { get; set; }
        /// <summary>
        /// Raw integer code with no enum in this class; its meaning and TipoOperacaoCodigo's live
        /// with the code that sets them.
        /// </summary>
        [DataMember]
        public Int32 Estado { get; set; }
        [DataMember]
        public DateTime DataIdentificacao { get; set; }
        /// <summary>
        /// These lists are not initialized here, so they stay null until assigned, and readers must
        /// handle null as well as empty.
        /// </summary>
        [DataMember]
        public List<CVOIdentificadorAdicional> IdentificadoresAdicionais { get; set; }
        [DataMember]
        public List<CVOEixoOperacao> Eixos { get; set; }
        [DataMember]
        public List<CVOErrosOperacoesTicket> ErrosOperacoesTicket { get; set; }
        /// <summary>
        /// Typed double, while the other weight fields are Decimal, so combining it with them needs
        /// an explicit conversion.
        /// </summary>
        [DataMember]
        public double TaraDosador { get; set; }
        [DataMember]
        public Decimal TaraTeorica { get; set; }
        /// <summary>
        /// Null means no release has been recorded, and LoginUsuarioLiberacao is then normally left
        /// unset too.
        /// </summary>
        [DataMember]
        public DateTime? DataLiberacao { get; set; }
        [DataMember]
        public String LoginUsuarioLiberacao { get; set; }
        [DataMember]
        public List<CVOFotoOperacao> FotosOperacaoTicket { get; set; }
        [DataMember]
        public Int32 QuantidadeEixosLidos { get; set; }
        [DataMember]
        public Decimal PesoPicoPesagem { get; set; }
        [DataMember]
        public Decimal PesoMenosEmbalagens { get; set; }
    }
}
