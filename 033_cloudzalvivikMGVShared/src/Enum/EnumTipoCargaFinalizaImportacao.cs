/*
 * Lists how a load is handled when an import finishes. Each of the five members, numbered 0 to 4,
 * has a display text and a translation tag. The zero member, RespeitaConfiguracao, is what an
 * uninitialised field of this type holds.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoCargaFinalizaImportacao
    {
        [Description("Respeita ConfiguraçãoXX")]
        [TraducaoTagAttribute(123129)]
        RespeitaConfiguracao = 0,
        [Description("Força a Carga CompletaXX")]
        [TraducaoTagAttribute(123130)]
        ForcarCargaCompleta = 1,
        [Description("Força a Carga de AlteradosXX")]
        [TraducaoTagAttribute(123131)]
        ForcarCargaAlterados = 2,
        [Description("Não Realiza CargaXX")]
        [TraducaoTagAttribute(123132)]
        NaoEnviarCarga = 3,
        /// <summary>
        /// Personalizada is 4 and is the only member whose tag (123139) breaks the run 123129 to
        /// 123132 used by the other four.
        /// </summary>
        [Description("PersonalizadaXX")]
        [TraducaoTagAttribute(123139)]
        Personalizada = 4,
    }
}
