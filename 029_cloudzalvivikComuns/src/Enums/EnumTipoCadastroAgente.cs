/*
 * Two kinds, Agente 1 and OperadorCco 2; no member is 0, so the default is unnamed.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoCadastroAgente
    {
        [TraducaoTag(5651), Description("AgenteXX")]
        Agente = 1,

        [TraducaoTag(5650), Description("Operador de CCOXX")]
        OperadorCco = 2
    }
}
