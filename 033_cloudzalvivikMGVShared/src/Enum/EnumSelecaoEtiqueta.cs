/*
 * Three modes from NaoSolicita (0) to SolicitaAtravesTeclaFuncao (2), each with Description and
 * TraducaoTag metadata; NaoSolicita is default(T).
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumSelecaoEtiqueta
    {
        [Description("Não solicita")]
        [TraducaoTag(84751)]
        NaoSolicita = 0,
        [Description("Solicita a cada operação")]
        [TraducaoTag(84752)]
        SolicitaACadaOperacao = 1,
        [Description("Solicita através da tecla função")]
        [TraducaoTag(84753)]
        SolicitaAtravesTeclaFuncao = 2
    }
}
