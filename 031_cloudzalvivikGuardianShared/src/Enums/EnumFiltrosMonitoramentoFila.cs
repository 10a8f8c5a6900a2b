using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enum de filtros para monitoramento da fila.
    /// </summary>
    public enum EnumFiltrosMonitoramentoFila
    {
        /// <summary>
        /// Estado
        /// </summary>
        [Description("Estado")]
        Estado = 0,

        /// <summary>
        /// Transportadora
        /// </summary>
        [Description("Transportadora")]
        Transportadora = 1,

        /// <summary>
        /// Emissor
        /// </summary>
        [Description("Emissor")]
        Emissor = 2,

        /// <summary>
        /// Item
        /// </summary>
        [Description("Item")]
        Item = 3,

        /// <summary>
        /// Fluxo
        /// </summary>
        [Description("Fluxo")]
        Fluxo = 4
    }
}
