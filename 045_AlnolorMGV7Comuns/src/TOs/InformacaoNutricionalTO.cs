/*
 * Holds a product's nutrition label as a plain data object: portion size and household measure,
 * energy and nutrient amounts with their daily-value figures and "NaoContem" flags, excess warning
 * flags, and the extra RDC429/2020 and Chile data. The class has no logic beyond getters and
 * setters, so callers fill in and read every value. It is marked for both data-contract and binary
 * serialization, and the two carry different sets of members. The data contract sends only the
 * [DataMember] properties, while binary serialization copies every backing field not marked
 * [NonSerialized]. Neither deserializer runs field initializers, so members a serializer skips
 * come back as their type defaults rather than the starting values written here.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    using Comuns.TOs;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Alnolor.MGV7.Comuns.Atributos;

    /// <summary>
    /// Classe TO que representa Informações Nutricionais de um ProdutoTO.
    /// </summary>
    [DataContract, Serializable]
    public class InformacaoNutricionalTO : AbstractTO
    {

        /// <summary>
        /// Starts as an empty string rather than null, so a new instance returns null here only if
        /// a caller assigns null.
        /// </summary>
        private string FObservacao = String.Empty;
        [DataMember()]
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// The portion fields are plain ints that default to 0, and no range is checked, so a zero
        /// or negative portion is stored as given.
        /// </summary>
        private int FQtdPorcao = default(int);
        [DataMember()]
        public int QtdPorcao
        {
            get { return FQtdPorcao; }
            set { FQtdPorcao = value; }
        }

        private int FUnidadePorcao = default(int);
        [DataMember()]
        public int UnidadePorcao
        {
            get { return FUnidadePorcao; }
            set { FUnidadePorcao = value; }
        }

        private int FMedidaCaseira = default(int);
        [DataMember()]
        public int MedidaCaseira
        {
            get { return FMedidaCaseira; }
            set { FMedidaCaseira = value; }
        }

        private int FFracaoMedidaCaseira = default(int);
        [DataMember()]
        public int FracaoMedidaCaseira
        {
            get { return FFracaoMedidaCaseira; }
            set { FFracaoMedidaCaseira = value; }
        }

        /// <summary>
        /// Typed as int, so it holds a number rather than text, and as a data member it crosses
        /// both serializers.
        /// </summary>
        private int FDescricaoMedidaCaseira = default(int);
        [DataMember()]
        public int DescricaoMedidaCaseira
        {
            get { return FDescricaoMedidaCaseira; }
            set { FDescricaoMedidaCaseira = value; }
        }

        /// <summary>
        /// Marked both [NonSerialized] and [IgnoreDataMember], so this flag travels with neither
        /// serializer and reads false after any deserialization. Most of the "NaoContem" and "VD"
        /// fields below use the same pairing.
        /// </summary>
        [NonSerialized]
        private bool FNaoContemValEnergetico = default(bool);
        [IgnoreDataMember()]
        public bool NaoContemValEnergetico
        {
            get { return FNaoContemValEnergetico; }
            set { FNaoContemValEnergetico = value; }
        }

        /// <summary>
        /// Nullable but initialised to 0, so a new instance reports zero rather than null, and null
        /// appears only when a caller or the data contract sets it. Each decimal? nutrient below
        /// starts at 0.0m in the same way.
        /// </summary>
        private int? FValorEnergetico = 0;
        [DataMember()]
        public int? ValorEnergetico
        {
            get { return FValorEnergetico; }
            set { FValorEnergetico = value; }
        }

        [NonSerialized]
        private int FValorEnergeticoVD = default(int);
        [IgnoreDataMember()]
        public int ValorEnergeticoVD
        {
            get { return FValorEnergeticoVD; }
            set { FValorEnergeticoVD = value; }
        }

        /// <summary>
        /// Unlike most neighbouring fields, this one has no [NonSerialized]. Binary serialization
        /// therefore keeps this value while the data contract drops it.
        /// </summary>
        private int _ValorEnergeticokJ = default(int);
        [IgnoreDataMember()]
        public int ValorEnergeticokJ { get { return _ValorEnergeticokJ; } set { _ValorEnergeticokJ = value; } }

        [NonSerialized]
        private bool FNaoContemCarboidrato = default(bool);
        [IgnoreDataMember()]
        public bool NaoContemCarboidrato
        {
            get { return FNaoContemCarboidrato; }
            set { FNaoContemCarboidrato = value; }
        }

        private decimal? FCarboidrato = 0.0m;
        [DataMember()]
        public decimal? Carboidrato
        {
            get { return FCarboidrato; }
            set { FCarboidrato = value; }
        }

        /// <summary>
        /// This field has no [NonSerialized], so CarboidratoVD survives binary serialization even
        /// though the data contract leaves it out.
        /// </summary>
        private int FCarboidratoVD = default(int);
        [IgnoreDataMember()]
        public int CarboidratoVD
        {
            get { return FCarboidratoVD; }
            set { FCarboidratoVD = value; }
        }

        [NonSerialized]
        private bool FNaoContemProteina = default(bool);
        [IgnoreDataMember()]
        public bool NaoContemProteina
        {
            get { return FNaoContemProteina; }
            set { FNaoContemProteina = value; }
        }

        private decimal? FProteina = 0.0m;
        [DataMember()]
        public decimal? Proteina
        {
            get { return FProteina; }
            set { FProteina = value; }
        }

        [NonSerialized]
        private int FProteinaVD = default(int);
        [IgnoreDataMember()]
        public int ProteinaVD
        {
            get { return FProteinaVD; }
            set { FProteinaVD = value; }
        }

        [NonSerialized]
        private bool FNaoContemGorduraTotal = default(bool);
        [IgnoreDataMember()]
        public bool NaoContemGorduraTotal
        {
            get { return FNaoContemGorduraTotal; }
            set { FNaoContemGorduraTotal = value; }
        }

        private decimal? FGorduraTotal = 0.0m;
        [DataMember()]
        public decimal? GorduraTotal
        {
            get { return FGorduraTotal; }
            set { FGorduraTotal = value; }
        }

        [NonSerialized]
        private int FGorduraTotalVD = default(int);
        [IgnoreDataMember()]
        public int GorduraTotalVD
        {
            get { return FGorduraTotalVD; }
            set { FGorduraTotalVD = value; }
        }

        /// <summary>
        /// This flag has no [NonSerialized], unlike the other "NaoContem" flags, so binary
        /// serialization keeps it while the data contract does not.
        /// </summary>
        private bool FNaoContemGorduraSaturada = default(bool);
        [IgnoreDataMember()]
        public bool NaoContemGorduraSaturada
        {
            get { return FNaoContemGorduraSaturada; }
            set { FNaoContemGorduraSaturada = value; }
        }

        private decimal? FGorduraSaturada = 0.0m;
        [DataMember()]
        public decimal? GorduraSaturada
        {
            get { return FGorduraSaturada; }
            set { FGorduraSaturada = value; }
        }

        [NonSerialized]
        private int FGorduraSaturadaVD = default(int);
        [IgnoreDataMember()]
        public int GorduraSaturadaVD
        {
            get { return FGorduraSaturadaVD; }
            set { FGorduraSaturadaVD = value; }
        }

        [NonSerialized]
        private bool FNaoContemGorduraTrans = default(bool);
        [IgnoreDataMember()]
        public bool NaoContemGorduraTrans
        {
            get { return FNaoContemGorduraTrans; }
            set { FNaoContemGorduraTrans = value; }
        }

        private decimal? FGorduraTrans = 0.0m;
        [DataMember()]
        public decimal? GorduraTrans
        {
            get { return FGorduraTrans; }
            set { FGorduraTrans = value; }
        }

        [NonSerialized]
        private bool FNaoContemFibraAlimentar = default(bool);
        [IgnoreDataMember()]
        public bool NaoContemFibraAlimentar
        {
            get { return FNaoContemFibraAlimentar; }
            set { FNaoContemFibraAlimentar = value; }
        }

        private decimal? FFibraAlimentar = 0.0m;
        [DataMember()]
        public decimal? FibraAlimentar
        {
            get { return FFibraAlimentar; }
            set { FFibraAlimentar = value; }
        }

        [NonSerialized]
        private int FFibraAlimentarVD = default(int);
        [IgnoreDataMember()]
        public int FibraAlimentarVD
        {
            get { return FFibraAlimentarVD; }
            set { FFibraAlimentarVD = value; }
        }

        [NonSerialized]
        private bool FNaoContemSodio = default(bool);
        [IgnoreDataMember()]
        public bool NaoContemSodio
        {
            get { return FNaoContemSodio; }
            set { FNaoContemSodio = value; }
        }

        private decimal? FSodio = 0.0m;
        [DataMember()]
        public decimal? Sodio
        {
            get { return FSodio; }
            set { FSodio = value; }
        }

        [NonSerialized]
        private int FSodioVD = default(int);
        [IgnoreDataMember()]
        public int SodioVD
        {
            get { return FSodioVD; }
            set { FSodioVD = value; }
        }

        /// <summary>
        /// The excess flags are data members without [NonSerialized], so both serializers carry
        /// them. Nothing here derives them from the nutrient amounts above, so each one holds
        /// whatever was last assigned.
        /// </summary>
        private bool FExcessoGordura = default(bool);
        [DataMember()]
        public bool ExcessoGordura
        {
            get { return FExcessoGordura; }
            set { FExcessoGordura = value; }
        }

        private bool FExcessoGorduraSaturada = default(bool);
        [DataMember()]
        public bool ExcessoGorduraSaturada
        {
            get { return FExcessoGorduraSaturada; }
            set { FExcessoGorduraSaturada = value; }
        }

        private bool FExcessoSodio = default(bool);
        [DataMember()]
        public bool ExcessoSodio
        {
            get { return FExcessoSodio; }
            set { FExcessoSodio = value; }
        }

        private bool FExcessoAcucar = default(bool);
        [DataMember()]
        public bool ExcessoAcucar
        {
            get { return FExcessoAcucar; }
            set { FExcessoAcucar = value; }
        }

        /// <summary>
        /// DateTime.Now is read when the object is constructed. Because the field is skipped by
        /// both serializers and deserialization runs no initializers, a deserialized copy holds
        /// DateTime.MinValue.
        /// </summary>
        [NonSerialized]
        private DateTime FData = DateTime.Now;
        [IgnoreDataMember()]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Defaults to null rather than an empty string, unlike Observacao.
        /// </summary>
        [NonSerialized]
        private String FDescricaoCompletaPorcao = default(String);
        [IgnoreDataMember()]
        public String DescricaoCompletaPorcao
        {
            get { return FDescricaoCompletaPorcao; }
            set { FDescricaoCompletaPorcao = value; }
        }

        /// <summary>
        /// A read-only override that returns the inherited Codigo instead of a text description,
        /// and it is left out of the data contract.
        /// </summary>
        [IgnoreDataMember()]
        public override string DescricaoTO
        {
            get { return Codigo; }
        }

        /// <summary>
        /// This field and the two RDC429 string fields below have no [NonSerialized]. The data
        /// contract ignores them, but binary serialization still copies them.
        /// </summary>
        private string FRDC429Data = default(string);
        /* Campo que não é exportado */
        [IgnoreDataMember()]
        public string RDC429Data
        {
            get { return FRDC429Data; }
            set { FRDC429Data = value; }
        }

        /// <summary>
        /// Null until assigned, so readers need a null check before using the RDC429 block. When it
        /// is set, the whole object is sent as a data member.
        /// </summary>
        private InformacaoNutricionalRDC429TO FRDC429 = default(InformacaoNutricionalRDC429TO);
        /// <summary>
        /// FR170512_1 - ComunENRDCPM429/2020
        /// Dados de informação nutricional para os parâmetros da RDC429/2020
        /// </summary>
        [DataMember()]
        public InformacaoNutricionalRDC429TO RDC429
        {
            get { return FRDC429; }
            set { FRDC429 = value; }
        }

        /// <summary>
        /// Both serializers drop this bool, while the string form RDC429UtilizaCampoAdicionalString
        /// below survives binary serialization. Nothing in this class keeps the two in step.
        /// </summary>
        [NonSerialized]
        private bool FRDC429UtilizaCampoAdicional = default(bool);
        /// <summary>
        /// FR170512_1 - Comunens - Utiliza campos adicionais exigidos pela RDC429/2020
        /// </summary>
        [IgnoreDataMember()]
        public bool RDC429UtilizaCampoAdicional
        {
            get { return FRDC429UtilizaCampoAdicional; }
            set { FRDC429UtilizaCampoAdicional = value; }
        }

        /// <summary>
        /// FR170512_1 - Comuns - campo adicional obtido pelo gravador InformacaoNutricionalDB.
        /// </summary>
        private string FRDC429UtilizaCampoAdicionalString = default(string);
        [IgnoreDataMember()]
        public string RDC429UtilizaCampoAdicionalString
        {
            get { return FRDC429UtilizaCampoAdicionalString; }
            set { FRDC429UtilizaCampoAdicionalString = value; }
        }

        /// <summary>
        /// FR170512_1 - Comuns - Campo de observação da RDC429/2020
        /// </summary>
        private string FRDC429CamposAdicional = default(string);
        [IgnoreDataMember()]
        public string RDC429CamposAdicional
        {
            get { return FRDC429CamposAdicional; }
            set { FRDC429CamposAdicional = value; }
        }

        /// <summary>
        /// FR170512_1 - Comuns - Lista de campos adicionais exigidos pela RDC429/2020
        /// </summary>
        List<CampoAdicionalRDC429> FCamposAdicionaisRDC429 = default(List<CampoAdicionalRDC429>);
        /// <summary>
        /// Null by default rather than an empty list, so a caller adding entries has to create the
        /// list first. The getter returns the stored reference, so changes made through it change
        /// this object.
        /// </summary>
        [DataMember()]
        public List<CampoAdicionalRDC429> CamposAdicionaisRDC429
        {
            get { return FCamposAdicionaisRDC429; }
            set { FCamposAdicionaisRDC429 = value; }
        }

        /// <summary>
        /// FR230414 - Comuns - Dados da informação nutricional no Chile em formato String
        /// [INChileDados#DescricaoPorcao&QuantidadePorcao&TextoAlternativoGlucidosEList&TextoAlternativoGlucidosEEngrossante#
        /// EnergiaKcalPorcao&EnergiaKJPorcao&ValorVDPProtPorcao&ValorVDPTotalGrasPorcao&ValorVDPTotalGrasSaturPorcao&
        /// ValorVDPSodioPorcao&ValorVDPAzucarPorcao&ValorVDPCarbHidratPorcao&Edulcorantes&Rotulagem]
        /// </summary>
        [DataMember(), IgnoraAtributoExportacao()]
        public string INChileDados { get; set; }

        /// <summary>
        /// FR230414 - Comuns - Dados de informação nutricional no Chile
        /// </summary>
        [DataMember()]
        public InformacaoNutricionalChile20606 InformacaoNutricionalChile { get; set; }

        /// <summary>
        /// FR230422 - Comuns - Calcular 100ml/100g Chile
        /// </summary>
        [DataMember()]
        public bool Calcula100gChileAutomaticamente { get; set; }
    }
}
