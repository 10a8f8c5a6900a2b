/*
 * Declares an attribute that tags enum members with a unit of measure, plus a reflection lookup
 * that reads it back and falls back to grams. Two nutrition-table enums describe their rows
 * through attributes: nesting depth, unit, required status and lists of extra field indices. Two
 * scale enums hold request command codes and response codes. A set of delegates gives one handler
 * signature per kind of payload.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms.VisualStyles;
using Alnolor.MGV7.Comunicacao.RedeFast;
using cloud.zalvivik.comuns.Attributes;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Holds the unit attached to a single enum member; RecuperaAtributo reads it back from the
    /// member's field.
    /// </summary>
    public class UnidadeAttribute : Attribute
    {
        public UnidadeAttribute(EnumUnidadeConstituinte unidade)
        {
            this.Valor = unidade;
        }
        private EnumUnidadeConstituinte valor;
        public EnumUnidadeConstituinte Valor { get => valor; set => valor = value; }
        /// <summary>
        /// Finds the unit by looking up the public field named valor.ToString(). A value that
        /// matches no named member formats as a number, so no field is found and Gramas is
        /// returned. Example: EnumConfiguracaoInformacaoNutricionalChile.Colesterol finds its field
        /// and returns Miligramas, while any RDC429 member has no Unidade tag and also yields
        /// Gramas. A null argument throws at GetType.
        /// </summary>
        public static EnumUnidadeConstituinte RecuperaAtributo(Enum valor)
        {
            // Starts as an empty array so the length check below also covers the case where no
            // field was found.
            UnidadeAttribute[] atributos = new UnidadeAttribute[0];

            var tipo = valor.GetType();

            var nome = valor.ToString();
            var campo = tipo.GetField(nome);

            if (campo != null)
                atributos = (UnidadeAttribute[])campo.GetCustomAttributes(
                    typeof(UnidadeAttribute), false);

            // Gramas is both the fallback and the enum's zero value, so a missing attribute cannot
            // be told apart from an explicit Gramas tag.
            if (atributos.Length == 0)
                return EnumUnidadeConstituinte.Gramas;

            // Only the first attribute found is used.
            return atributos[0].Valor;
        }

    }

    /// <summary>
    /// Members take the implicit values 0 to 3, so inserting a member before Reservado renumbers
    /// the ones after it.
    /// </summary>
    public enum EnumUnidadeConstituinte
    {
        Gramas, 
        Miligramas,
        Kilocalorias,
		Reservado
    }

    /// <summary>
    /// Row order follows declaration order, and each member's integer value is its position.
    /// NivelIdentacao gives the nesting depth and Unidade gives the unit that RecuperaAtributo
    /// returns.
    /// </summary>
    public enum EnumConfiguracaoInformacaoNutricionalChile
    {
        [NivelIdentacao(0)]
        [Unidade(EnumUnidadeConstituinte.Kilocalorias)]
        Energia,
        [NivelIdentacao(0)]
        [Unidade(EnumUnidadeConstituinte.Gramas)]
        Proteinas,
        [NivelIdentacao(0)]
        [Unidade(EnumUnidadeConstituinte.Gramas)]
        GordurasTotais,
        [NivelIdentacao(2)]
        [Unidade(EnumUnidadeConstituinte.Gramas)]
        GordurasSaturadas,
        [NivelIdentacao(2)]
        [Unidade(EnumUnidadeConstituinte.Gramas)]
        GordurasMonoinsaturadas,
        [NivelIdentacao(2)]
        [Unidade(EnumUnidadeConstituinte.Gramas)]
        GordurasPoliinsaturadas,
        [NivelIdentacao(2)]
        [Unidade(EnumUnidadeConstituinte.Gramas)]
        GordurasTrans,
        [NivelIdentacao(2)]
        [Unidade(EnumUnidadeConstituinte.Miligramas)]
        Colesterol,
        [NivelIdentacao(0)]
        [Unidade(EnumUnidadeConstituinte.Gramas)]
        HidratosDeCarbono,
        [NivelIdentacao(0)]
        [Unidade(EnumUnidadeConstituinte.Gramas)]
        AcucaresTotais,
        [NivelIdentacao(0)]
        [Unidade(EnumUnidadeConstituinte.Miligramas)]
        Sodio
    }

    /// <summary>
    /// Obrigatorio marks rows that are required, and NivelIdentacao sets their nesting depth. Every
    /// CampoAdicional index from 0 to 41 appears exactly once across the members, so none is shared
    /// between rows.
    /// </summary>
    public enum EnumConfiguracaoInformacaoNutricionalRDC429
    {
        [Obrigatorio]
        [NivelIdentacao(0)]
        ValorEnergetico, 
        [Obrigatorio]
        [NivelIdentacao(0)]
        Carboidratos, 
        [Obrigatorio]
        [NivelIdentacao(1)]
        AcucaresTotais, 
        [Obrigatorio]
        [NivelIdentacao(2)]
        AcucaresAdicionados, 
        [NivelIdentacao(2)]
        DissacarideosEspecificos, 
        [NivelIdentacao(2)]
        MonossacaridiosEspecificos, 
        [NivelIdentacao(1)]
        PolioisTotais, 
        [NivelIdentacao(2)]
        PolioisEspecificos, 
        [NivelIdentacao(1)]
        OutrosCarboidratos, 
        [Obrigatorio]
        [NivelIdentacao(0)]
        Proteinas, 
        [NivelIdentacao(1)]
        AminoacidosEspecificos, 
        [Obrigatorio]
        [NivelIdentacao(0)]
        GordurasTotais, 
        [Obrigatorio]
        [NivelIdentacao(1)]
        GordurasSaturadas, 
        [Obrigatorio]
        [NivelIdentacao(1)]
        GordurasTrans, 
        [NivelIdentacao(1)]
        [CampoAdicional(new int[] { 15 })]
        GordurasMonoinsaturadas, 
        [NivelIdentacao(2)]
        [CampoAdicional(new int[] { 24 })]
        Omega9, 
        [NivelIdentacao(3)]
        [CampoAdicional(new int[] { 2 })]
        AcidoOleico, 
        [NivelIdentacao(1)]
        [CampoAdicional(new int[] { 16 })]
        GordurasPoliInsaturadas, 
        [NivelIdentacao(2)]
        [CampoAdicional(new int[] { 23 })]
        Omega6, 
        [NivelIdentacao(3)]
        [CampoAdicional(new int[] { 0 })]
        AcidoLinoleico, 
        [NivelIdentacao(3)]
        [CampoAdicional(new int[] { 3 })]
        ARA, 
        [NivelIdentacao(2)]
        [CampoAdicional(new int[] { 22 })]
        Omega3, 
        [NivelIdentacao(3)]
        [CampoAdicional(new int[] { 1 })]
        AcidoLinolenico, 
        [NivelIdentacao(3)]
        [CampoAdicional(new int[] { 11 })]
        EPA, 
        [NivelIdentacao(3)]
        [CampoAdicional(new int[] { 10 })]
        DHA, 
        [NivelIdentacao(1)]
        [CampoAdicional(new int[] { 7 })]
        Colesterol, 
        [Obrigatorio]
        [NivelIdentacao(0)]
        Fibras, 
        [NivelIdentacao(1)]
        FibrasEspecificas, 
        [Obrigatorio]
        [NivelIdentacao(0)]
        Sodio, 
        /// <summary>
        /// This single row gathers every remaining index not claimed by a named constituent above
        /// it.
        /// </summary>
        [NivelIdentacao(0)]
        [CampoAdicional(new int[] { 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 4, 5, 6, 8, 9, 12, 13, 14, 17, 18, 19, 20, 21, 25, 26, 27, 41 })]
        DemaisConstituintes
    }
}
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    using RedeFast;
    /// <summary>
    /// Explicit hex values keep each code fixed no matter how members are ordered. Each one fits in
    /// a single byte, and no two are equal.
    /// </summary>
    public enum TipoRecepcao
    {
        Acumulados = 0x41,
        TransacoesPorHora = 0x54,
        AcumuladoGeral = 0x47,
        AcumuladoGeralComLimpeza = 0x4C,
        StatusBancoDaBalanca = 0x42,
        InformacaoDaBalanca = 0x56,
        ImpressoesPorHora = 0x50,
        Sobrecargas = 0x52,
        PesoMedio = 0x4D,
        DadosFlex = 0x46
    }


    /// <summary>
    /// Every value is a multiple of 16, so its low four bits are zero and only the high four bits
    /// tell codes apart. For example, 80 is 01010000 and 32 is 00100000.
    /// </summary>
    public enum TipoRespostaRecepcao
    {
        Recebe_Acumulados_Novo = 160,           //10100000
        Recebe_Acumulado_Geral_Novo = 224,      //11100000
        Recebe_Acumulado_Geral_Limpa_Novo = 208,//11010000
        Recebe_Status_Banco_Balanca_Novo = 176, //10110000
        Recebe_Status_Banco_Balanca_Flex_Novo = 240,//11110000
        Recebe_Status_Versao_Balanca_Novo = 192,
        Recebe_Transacoes_Hora_Novo = 144,
        Recebe_Etiquetas_Hora_Novo = 128,
        Recebe_Sobrecargas_Prix5_Plus = 32,
        Recebe_Peso_Medio_Novo = 96
        , Recebe_Log_Novo = 80
    }

}

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    using Balancas;

    /// <summary>
    /// Each delegate pairs the sending object with one payload type, following the usual .NET
    /// sender-and-argument shape.
    /// </summary>
    public delegate void TransacaoBalancaHandler(object sender, TransacaoBalanca e);

    public delegate void SobrecargaBalancaHandler(object sender, SobrecargaBalanca e);

    public delegate void ItemAcumuladoBalancaHandler(object sender, ItemAcumuladoBalanca e);

    public delegate void EstadoBalancaHandler(object sender, EstadoBalanca e);

    public delegate void CapturaZeroBalancaHandler(object sender, CapturaZeroBalanca e);

    public delegate void EtiquetaBalancaHandler(object sender, EtiquetaBalanca e);

    /// <summary>
    /// Carries a DebugMessage payload rather than scale data.
    /// </summary>
    public delegate void DebugHandler(object sender, DebugMessage e);

    public delegate void AtualizacaoComunicacaoHandler(object sender, AtualizacaoComunicacao e);

    public delegate void ExportaDadosHandler(object sender, DadosExportacao e);

    public delegate void PedidoHandler(object sender, PedidoMessage e);

    /// <summary>
    /// Carries a LogComunicacao payload for communication log entries.
    /// </summary>
    public delegate void LogComunicacaoHandler(object sender, LogComunicacao e);
}
