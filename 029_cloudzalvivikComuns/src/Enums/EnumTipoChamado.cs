/*
 * Lists ticket categories, each tagged with a TraducaoTag number and a Description string that can
 * be read back by reflection.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// No member has an explicit value, so they count up from 0: Suporte is 0, Isencao is 5 and
    /// ReinstalacaoLicenca is 9. Inserting or moving a member shifts the value of every member
    /// after it.
    /// </summary>
    public enum EnumTipoChamado
    {
        [TraducaoTag(9047)]
        [Description("SuporteXX")]
        Suporte,

        [TraducaoTag(9048)]
        [Description("ReclamaçãoXX")]
        Reclamacao,

        [TraducaoTag(9049)]
        [Description("SugestãoXX")]
        Sugestao,

        [TraducaoTag(9050)]
        [Description("AlertaXX")]
        Alerta,

        [TraducaoTag(9051)]
        [Description("Cartão de CréditoXX")]
        CartaoCredito,

        [TraducaoTag(9052)]
        [Description("IsençãoXX")]
        Isencao,

        /// <summary>
        /// Tag numbers don't follow member order. ChaveAtivacao (value 6) carries 9055, while
        /// AlteracoesFuturasAssinatura (value 8) carries 9053.
        /// </summary>
        [TraducaoTag(9055)]
        [Description("Ativação de Chave de LicençaXX")]
        ChaveAtivacao,

        [TraducaoTag(9056)]
        [Description("Desativação de CobrançaXX")]
        DesativacaoCobranca,

        [TraducaoTag(9053)]
        [Description("Alterações Futuras da AssinaturaXX")]
        AlteracoesFuturasAssinatura,

        [TraducaoTag(9054)]
        [Description("Reinstalação de licençaXX")]
        ReinstalacaoLicenca
    }
}
