using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Produto a que o item pertence.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class TipoProdutoAttribute : Attribute
    {
        public TipoProdutoAttribute(EnumTipoProduto tipoProduto)
        {
            TipoProduto = tipoProduto;
        }

        public EnumTipoProduto TipoProduto { get; }
    }
}
