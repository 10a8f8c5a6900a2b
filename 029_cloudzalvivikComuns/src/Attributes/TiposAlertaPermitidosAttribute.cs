using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Formas de envio permitidas para o alerta.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TiposAlertaPermitidosAttribute : Attribute
    {
        public TiposAlertaPermitidosAttribute(params EnumTipoEnvioAlertas[] tipos)
        {
            Tipos = tipos;
        }

        public EnumTipoEnvioAlertas[] Tipos { get; }
    }
}
