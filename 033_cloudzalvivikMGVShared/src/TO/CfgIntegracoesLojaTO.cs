/*
 * Stores a store's integration settings: the last order date, which is nullable, and the manual
 * import order type.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class CfgIntegracoesLojaTO : AbstractTO
    {
        public CfgIntegracoesLojaTO()
        {
        }

        public DateTime? DataUltimoPedido { get; set; }

        public EnumTipoPedidoImportacaoManual TipoPedidoImportacao { get; set; }

        /// <summary>
        /// Describes itself with the Codigo value it inherits.
        /// </summary>
        public override string DescricaoTO => this.Codigo;
    }
}
