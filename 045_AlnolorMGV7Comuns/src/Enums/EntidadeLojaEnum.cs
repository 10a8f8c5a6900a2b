/*
 * Lists store-level entity groups, each with a TraducaoTag number and a plain-text Description.
 * Values are explicit and cover 1 to 24 exactly once. No member is 0, so an uninitialized field of
 * this type names no member.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EntidadeLojaEnum
    {
        [TraducaoTag(117059)]
        [Description("Contas de Email")]
        ContasEmail = 1,

        [TraducaoTag(118002)]
        [Description("Configuracao")]
        ConfiguracaoLoja = 2,

        [TraducaoTag(118003)]
        [Description("Departamento")]
        Departamentos = 3,

        [TraducaoTag(118005)]
        [Description("Configuracao das balancas")]
        ConfiguracaoBalancas = 4,

        [TraducaoTag(118007)]
        [Description("Texto Generico")]
        TextoGenerico = 5,

        [TraducaoTag(118008)]
        [Description("Mensagem")]
        Mensagens = 6,

        /// <summary>
        /// Value 7 is skipped here because Teclado, declared further down, holds it.
        /// </summary>
        [TraducaoTag(118010)]
        [Description("Informacoes Extra")]
        InformacoesExtras = 8,

        [TraducaoTag(118011)]
        [Description("Informacoes Nutricionais")]
        InformacoesNutricionais = 9,

        [TraducaoTag(118012)]
        [Description("Tara")]
        Tara = 10,

        [TraducaoTag(118013)]
        [Description("Imagem")]
        Imagens = 11,

        [TraducaoTag(118014)]
        [Description("Fornecedor")]
        Fornecedores = 12,

        [TraducaoTag(118015)]
        [Description("Fracionador")]
        Fracionador = 13,

        [TraducaoTag(118016)]
        [Description("Conservacao")]
        Conservacao = 14,

        [TraducaoTag(118017)]
        [Description("Campo Extra 1")]
        CampoExtra1 = 15,

        [TraducaoTag(118018)]
        [Description("Campo Extra 2")]
        CampoExtra2 = 16,

        /// <summary>
        /// Tags do not rise with values: CampoExtra3 jumps to 118067 after CampoExtra2's 118018.
        /// </summary>
        [TraducaoTag(118067)]
        [Description("Campo Extra 3")]
        CampoExtra3 = 17,

        [TraducaoTag(118068)]
        [Description("Campo Extra 4")]
        CampoExtra4 = 18,

        [TraducaoTag(118069)]
        [Description("Midias")]
        Midias = 19,

        [TraducaoTag(118019)]
        [Description("Som")]
        Sons = 20,

        [TraducaoTag(117060)]
        [Description("Agendamentos e Alertas")]
        AgendamentosEAlertas = 21,

        [TraducaoTag(117104)]
        [Description("Glaciamento")]
        Glaciamento = 22,

        [TraducaoTag(118006)]
        [Description("Itens")]
        Itens = 23,

        /// <summary>
        /// It is declared out of sequence but given 7, which fills the gap between Mensagens (6)
        /// and InformacoesExtras (8). Sorting by value therefore does not follow declaration order.
        /// </summary>
        [TraducaoTag(118009)]
        [Description("Teclado")]
        Teclado = 7,

        [TraducaoTag(118004)]
        [Description("Balanca")]
        Balancas = 24
    }
}
