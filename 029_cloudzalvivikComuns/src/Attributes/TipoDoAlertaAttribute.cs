using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Tipo (falha, sucesso, todas) do alerta.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TipoDoAlertaAttribute : Attribute
    {
        public TipoDoAlertaAttribute(TipoDoAlertaEnum tipo)
        {
            Tipo = tipo;
        }

        public TipoDoAlertaEnum Tipo { get; }
    }
}
