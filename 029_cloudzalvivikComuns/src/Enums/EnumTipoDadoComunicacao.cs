/*
 * Communication data kinds, each with a translation tag and a Description text.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Only Configuracao has an explicit value (1). The rest follow implicitly as 2 to 5, so
    /// UsuariosTi is 5.
    /// </summary>
    public enum EnumTipoDadoComunicacao
    {
        [TraducaoTag(632)]
        [Description("Configuração")]
        Configuracao = 1,

        [TraducaoTag(633)]
        [Description("Ajuste de Indicação")]
        AjusteIndicacao,

        [TraducaoTag(907)]
        [Description("Itens TI")]
        ItensTi,

        [TraducaoTag(908)]
        [Description("Lotes TI")]
        LotesTi,

        [TraducaoTag(909)]
        [Description("Usuários TI")]
        UsuariosTi
    }
}
