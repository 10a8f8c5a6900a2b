/*
 * Extends ScanAndGoProdutoBaseTO with name, weight, prices, photo, promotions and adjustments.
 * Nothing here derives subTotal or precoTotal from the other values.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoProdutoTO : ScanAndGoProdutoBaseTO
    {
        public String nome { get; set; }

        public Double peso { get; set; }

        public Double precoUnitario { get; set; }

        public String foto { get; set; }

        /// <summary>
        /// The list stays null until something assigns it.
        /// </summary>
        public List<string> promocoes { get; set; }

        public Double subTotal { get; set; }

        public Double precoTotal { get; set; }

        /// <summary>
        /// This is a public field, not a property, so serializers that read only properties may
        /// skip it.
        /// </summary>
        public bool produtoUnico = false;

        public Double acrescimo { get; set; }

        public Double desconto { get; set; }
    }
}
