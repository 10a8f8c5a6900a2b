/*
 * Ticket (senha) kinds used in attendance, each with Description text and a translation tag. The
 * real kinds run from 0 to 3.
 */
using cloud.zalvivik.comuns.portable.Traducao;

using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumAtendimentoSenha
    {
        /// <summary>
        /// -1 lies outside the 0 to 3 range of the real kinds, so this filter value never collides
        /// with one of them.
        /// </summary>
        [TraducaoTagAttribute(2002628)]
        [Description("Geral")]
        SemFiltro = -1,//Filtra todas as senhas
        [TraducaoTagAttribute(125308)]
        [Description("Normal")]
        Normal = 0,
        [TraducaoTagAttribute(125309)]
        [Description("Preferencial")]
        Preferencial = 1,
        [TraducaoTagAttribute(2002493)]
        [Description("Preferencial+")]
        Preferencial_Mais = 2,
        /// <summary>
        /// Its Description covers both preferential kinds, Preferencial (1) and Preferencial_Mais
        /// (2).
        /// </summary>
        [TraducaoTagAttribute(2002534)]
        [Description("Pref/Pref+")]
        Preferencial_Geral = 3
    }
}
