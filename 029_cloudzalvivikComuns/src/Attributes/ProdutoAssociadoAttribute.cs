using System;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Produto associado ao item.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class ProdutoAssociadoAttribute : Attribute
    {
        public ProdutoAssociadoAttribute(string produto)
        {
            Produto = produto;
        }

        public string Produto { get; }
    }
}
