/*
 * Lists image positions; only the first three carry a TraducaoTag and a Description, and
 * DefaultValue names Cabecalho, which is also the type's zero value.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(Cabecalho)]
    public enum PosicionamentoImagemEnum
    {
        [TraducaoTag(6006)]
        [Description("Cabecalho")]
        Cabecalho = 0,
        [TraducaoTag(6007)]
        [Description("Item")]
        Item = 1,
        [TraducaoTag(6008)]
        [Description("Rodapé")]
        Rodape = 2,
        /// <summary>
        /// Unnumbered members count on from Rodape's 2, so RODAPE is 3, CABECALHO is 4 and
        /// Sustentabilidade is 15; these values are distinct from Rodape and Cabecalho.
        /// </summary>
        RODAPE,
        CABECALHO,
        ItemEsquerda,
        Etiqueta,
        Mensagem,
        INFERIOR_FECHAMENTO_IMPRESSAO,
        ITEM,
        NaoUsado,
        Direita,
        Todos,
        Identificao,
        Banner,
        Sustentabilidade,
    }
}
