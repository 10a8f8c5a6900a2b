/*
 * Carries one purchase record as plain settable properties: integer ids, an Identificacao string
 * with its TipoIdentificacao enum, a Status enum, two timestamps, and text fields for the cart,
 * items, note and store.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoCompraTO
    {
        public int Id { get; set; }

        public int IdUsuarioScanAndGo { get; set; }

        public String Identificacao { get; set; }

        public EnumScanAndGoTipoIdentificacao TipoIdentificacao { get; set; }

        public EnumScanAndGoStatusCompra Status { get; set; }

        public DateTime DataCriacao { get; set; }

        public DateTime DataAlteracao { get; set; }

        public String Carrinho { get; set; }
        
        public String Itens { get; set; }
        
        public String Observacao { get; set; }
        
        public String NomeLoja { get; set; }
        
        public String EnderecoLoja { get; set; }

        /// <summary>
        /// TotalCompra, SubTotal and Descontos are separate Double values, and this type does not
        /// compute any of them from the others.
        /// </summary>
        public Double TotalCompra { get; set; }
        
        public Double SubTotal { get; set; }
        
        public Double Descontos { get; set; }    
    }
}
