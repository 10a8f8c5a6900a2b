/*
 * Result codes for a build service, with int written explicitly as the backing type. Sucesso is 0,
 * and every other outcome has a positive value from 1 to 4.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumErrosServicosBuild : int
    {
        [TraducaoTag(EnumTextoBD.EnumErrosServicosBuild_Sucesso)]
        [Description("Sucesso")]
        Sucesso = 0,

        [TraducaoTag(EnumTextoBD.EnumErrosServicosBuild_FalhaInterna)]
        [Description("Falha Interna")]
        FalhaInterna = 1,

        [TraducaoTag(EnumTextoBD.EnumErrosServicosBuild_Cancelado)]
        [Description("Cancelado")]
        Cancelado = 2,

        /// <summary>
        /// The member name CancelandoPorFalha is shorter than its key and Description, so code that
        /// parses names must use the member name.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumErrosServicosBuild_CancelandoPorFalhaInterna)]
        [Description("Cancelando Por Falha Interna")]
        CancelandoPorFalha = 3,

        [TraducaoTag(EnumTextoBD.EnumErrosServicosBuild_VerificarFalha)]
        [Description("Verificar Falha")]
        VerificarFalha = 4
    }
}
