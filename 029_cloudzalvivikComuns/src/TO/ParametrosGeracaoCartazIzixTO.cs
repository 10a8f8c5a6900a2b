/*
 * Bundles a poster-generation request: the items, the credentials, the store, the template, the
 * option count, and the caller's MAC address and product version.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Objeto do tipo ParametrosGeracaoCartazIzixTO
    /// </summary>
    public class ParametrosGeracaoCartazIzixTO
    {
        /// <summary>
        /// One entry per item to generate a poster for.
        /// </summary>
        public List<ParametrosItemGeracaoCartazIzix> Itens { get; set; }
        public string DevId { get; set; }
        public string SharedKey { get; set; }
        public int Loja { get; set; }
        public Enums.EnumTemplatesCartazesIzix Template { get; set; }
        public int QtdOpcoes { get; set; }
        public string MacAddress { get; set; }
        public int ProdutoTALNEVAN { get; set; }
        public string VersaoProduto { get; set; }
    }
}
