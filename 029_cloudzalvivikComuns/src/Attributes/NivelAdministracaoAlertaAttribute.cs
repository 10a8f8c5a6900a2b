using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Nível de administração que pode configurar o alerta.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class NivelAdministracaoAlertaAttribute : Attribute
    {
        public NivelAdministracaoAlertaAttribute(EnumNivelAdministracaoAlerta nivel)
        {
            Nivel = nivel;
        }

        public EnumNivelAdministracaoAlerta Nivel { get; }
    }
}
