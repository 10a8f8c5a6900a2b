using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Portal (produto) cuja tradução o item usa.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TipoPortalTraducaoAttribute : Attribute
    {
        public TipoPortalTraducaoAttribute(EnumTipoProduto tipoProduto)
        {
            TipoProduto = tipoProduto;
        }

        public EnumTipoProduto TipoProduto { get; }
    }
}
