/*
 * Lists the communication options as explicit integer values 0 to 5. Each value is paired with a
 * Portuguese Description text and a TraducaoTag number for its label.
 */
using System;
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;
using Microsoft.AspNetCore.Http;

// ReSharper disable once CheckNamespace

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [Serializable()]
    public enum OpcoesComunicacaoEnumTemp
    {
        /// <summary>
        /// Because its value is 0, NaoEnviar is what an unassigned field of this enum holds.
        /// </summary>
        [Description("Não Enviar")]
        [TraducaoTag(116847)]
        NaoEnviar = 0,

        [Description("Completa")]
        [TraducaoTag(116848)]
        Completa = 1,

        [Description("Alterados")]
        [TraducaoTag(116851)]
        Alterados = 2,

        [Description("Kit Voice")]
        [TraducaoTag(116849)]
        KitVoice = 3,

        [Description("Orderm de Produção")]
        [TraducaoTag(116850)]
        OrdemReproducao = 4,

        [Description("VIP Atualização automática de firmware")]
        [TraducaoTag(2002240)]
        AtualizacaoAutomaticaFirmware = 5,
    }
}
