using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Propriedades (EnumFuncionalidadePropriedade) liberadas com a permissão.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class FuncionalidadesParaPermissaoAttribute : Attribute
    {
        public FuncionalidadesParaPermissaoAttribute(int[] funcionalidades)
        {
            Funcionalidades = funcionalidades;
        }

        public int[] Funcionalidades { get; }
    }
}
