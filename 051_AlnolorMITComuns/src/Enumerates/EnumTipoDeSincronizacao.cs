/*
 * Sync types: LojaPrincipal is 0 and the default, SincronizacaoGlobal is 1.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum EnumTipoDeSincronizacao
    {
        [Description("Loja Principal")]
        LojaPrincipal,

        [Description("Sincronização Global")]
        SincronizacaoGlobal
    }
}
