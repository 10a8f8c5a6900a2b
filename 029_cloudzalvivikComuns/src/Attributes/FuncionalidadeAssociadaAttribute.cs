using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Funcionalidade a que o alerta está associado.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class FuncionalidadeAssociadaAttribute : Attribute
    {
        public FuncionalidadeAssociadaAttribute(EnumFuncionalidades funcionalidade)
        {
            Funcionalidade = funcionalidade;
        }

        public EnumFuncionalidades Funcionalidade { get; }
    }
}
