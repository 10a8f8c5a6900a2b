using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Tipo da funcionalidade do portal FenleLor.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TipoFuncionalidadeFenleLorAttribute : Attribute
    {
        public TipoFuncionalidadeFenleLorAttribute(EnumTipoFuncionalidadeFenleLor tipo)
        {
            Tipo = tipo;
        }

        public EnumTipoFuncionalidadeFenleLor Tipo { get; }
    }
}
