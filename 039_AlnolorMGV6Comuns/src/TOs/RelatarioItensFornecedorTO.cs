/*
 * Declares a flat row for the items-by-supplier report, made only of auto-properties. It also
 * declares a collection type that is a plain List of these rows with no added members.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class RelatarioItensFornecedorTO
    {
        public Int32 CodigoDoDepartamento { get; set; }
        public String DescricaoDoDepartametno { get; set; }
        public Int32 CodigoDoItem { get; set; }
        public String DescricaoDoItem { get; set; }
        public String TipoDeVenda { get; set; }
        public Int32 CodigoDoFornecedor { get; set; }
        public String DescricaoDoFornecedor { get; set; }

        public RelatarioItensFornecedorTO() { }
    }

    public class RelatorioItensFornecedorTOCollection : System.Collections.Generic.List<RelatarioItensFornecedorTO> { }
}
