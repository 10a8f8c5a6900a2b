/*
 * User profile roles, each carrying a TraducaoTag and a Description text.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Every value is explicit: 1 to 14 in a row, then 20, 23, 24 and Cliente at 100. Numbers such
    /// as 15 or 21 name no member.
    /// </summary>
    public enum EnumTipoPerfis
    {
        [TraducaoTag(759)]
        [Description("AdministradorXX")]
        Administrador = 1,

        [TraducaoTag(4862)]
        [Description("Engenharia de DesenvolvimentoXX")]
        EngenhariaDesenvolvimento = 2,

        /// <summary>
        /// TraducaoTag numbers don't follow value order; for example, Marketing (3) uses 761 and
        /// Servicos (4) uses 4861.
        /// </summary>
        [TraducaoTag(761)]
        [Description("MarketingXX")]
        Marketing = 3,

        [TraducaoTag(4861)]
        [Description("ServiçosXX")]
        Servicos = 4,

        [TraducaoTag(4458)]
        [Description("ManufaturaXX")]
        Manufatura = 5,

        [TraducaoTag(4459)]
        [Description("FornecedorXX")]
        Fornecedor = 6,

        [TraducaoTag(4798)]
        [Description("GestaoManufaturaXX")]
        GestaoManufatura = 7,

        [TraducaoTag(4839)]
        [Description("Administrador MasterXX")]
        AdministradorMaster = 8,

        [TraducaoTag(4841)]
        [Description("Engenharia de QualidadeXX")]
        EngenhariaQualidade = 9,

        [TraducaoTag(5229)]
        [Description("Engenharia de Desenvolvimento - Testes AvançadosXX")]
        EngenhariaDesenvolvimentoTestesAvancados = 10,

        [TraducaoTag(5470)]
        [Description("VendasXX")]
        Vendas = 11,

        [TraducaoTag(5471)]
        [Description("OTA AdministrativoXX")]
        OTAAdministrativo = 12,

        [TraducaoTag(5472)]
        [Description("OTA TécnicoXX")]
        OTATecnico = 13,

        /// <summary>
        /// The member name Gateway differs from its Description text, so a lookup by description
        /// won't find "Gateway".
        /// </summary>
        [TraducaoTag(5599)]
        [Description("Consumir APIs Cloud Zalvivik ServiceXX")]
        Gateway = 14,

        [TraducaoTag(8672)]
        [Description("Engenharia de Desenvolvimento - Build Automático")]
        EngenhariaDesenvolvimentoBuildAutomatico = 20,

        [TraducaoTag(8670)]
        [Description("Técnico da Assistência TécnicaXX")]
        TecnicoAT = 23,

        [TraducaoTag(8671)]
        [Description("Motorista da Assistência TécnicaXX")]
        MotoristaAT = 24,


        /// <summary>
        /// Cliente sits apart at 100, so a range check over 1 to 24 leaves it out.
        /// </summary>
        [TraducaoTag(4842)]
        [Description("ClienteXX")]
        Cliente = 100
    }
}
