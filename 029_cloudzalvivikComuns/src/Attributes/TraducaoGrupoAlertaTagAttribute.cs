using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Tag de tradução do grupo do alerta.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TraducaoGrupoAlertaTagAttribute : Attribute
    {
        public TraducaoGrupoAlertaTagAttribute(int tag)
        {
            Tag = tag;
        }

        public int Tag { get; }
    }
}
