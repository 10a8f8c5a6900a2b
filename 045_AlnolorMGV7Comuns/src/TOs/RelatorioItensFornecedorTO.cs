/*
 * Holds flat rows for an item-by-supplier listing, made up of department, item, sale type and
 * supplier codes with their descriptions, plus a List-derived collection type that adds no members
 * of its own.
 */
using System.Collections.Generic;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class RelatarioItensFornecedorTO
    {        
                       
        public int CodigoDoDepartamento { get; set; }
        public string DescricaoDoDepartametno { get; set; }
        public int CodigoDoItem { get; set; }
        public string DescricaoDoItem { get; set; }
        public string TipoDeVenda { get; set; }
        public int CodigoDoFornecedor { get; set; }
        public string DescricaoDoFornecedor { get; set; }
        
    }

    public class RelatorioItensFornecedorTOCollection : List<RelatarioItensFornecedorTO>
    {
    }
}
