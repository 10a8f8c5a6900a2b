/*
 * Bundles a verification status, two independent Sucesso and Erro flags, an update flag, a scale
 * type, exception text and an untyped return value.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;
using priralix.iot.cloud.prix.core.Enums;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ResultAttFirmwareTO
    {
        public EnumResultadoVerificacaoAttFirmware Status { get; set; }
        public bool Sucesso { get; set; }
        public bool Erro { get; set; }
        public bool DeveAtualizarSoftware { get; set; }
        public string DadosRelevantesDMP { get; set; }
        public EnumTipoBalanca Balanca { get; set; }
        public string Exception { get; set; }
        /// <summary>
        /// Typed as object, so callers must cast it before use.
        /// </summary>
        public object RetornoObj { get; set; }
    }
}
