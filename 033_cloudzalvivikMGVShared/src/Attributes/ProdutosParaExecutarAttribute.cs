using System;

using priralix.iot.cloud.prix.core.Enums;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    /// <summary>
    /// Classe que controla a utilizacao do recurso em um determinado <see cref="EnumProdutoTALNEVAN"/>
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ProdutosParaExecutarAttribute : Attribute
    {
        /// <summary>
        /// Atributo contendo a lista de produtos nos quais o recurso está disponível
        /// </summary>
        private readonly EnumProdutoTALNEVAN[] _produtos;

        public ProdutosParaExecutarAttribute(params EnumProdutoTALNEVAN[] produtos)
        {
            _produtos = produtos;
        }

        /// <summary>
        /// This is read-only; the array itself is shared with every caller.
        /// </summary>
        public EnumProdutoTALNEVAN[] Produtos
        {
            get { return _produtos; }
        }

        /// <summary>
        /// Returns the products the member is marked for, or null when unmarked. Null and an empty
        /// array mean different things to callers.
        /// </summary>
        public static EnumProdutoTALNEVAN[] RecuperaAtributo(System.Enum valor)
        {
            // If GetField is null, the empty placeholder fails the length check and null is
            // returned.
            var atributo = new ProdutosParaExecutarAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (ProdutosParaExecutarAttribute[])field.GetCustomAttributes(typeof(ProdutosParaExecutarAttribute), false);
            }

            if (atributo.Length != 0)
            {
                return atributo[0].Produtos;
            }

            return null;
        }
    }
}
