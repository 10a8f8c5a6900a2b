using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Extra information of the items: the text and its printed lines.
    /// </summary>
    public class InformacaoExtraTO : EntidadeComLinhasAbstractTO
    {
        public string InformacaoExtra { get; set; }
        public string Observacao { get; set; }
        public string Linha1 { get; set; }
        public string Linha2 { get; set; }
        public string Linha3 { get; set; }
        public string Linha4 { get; set; }
        public string Linha5 { get; set; }
        public string Linha6 { get; set; }
        public string Linha7 { get; set; }
        public string Linha8 { get; set; }
        public string Linha9 { get; set; }
        public string Linha10 { get; set; }
        public string Linha11 { get; set; }
        public string Linha12 { get; set; }
        public string Linha13 { get; set; }
        public string Linha14 { get; set; }
        public string Linha15 { get; set; }
        public string Linha16 { get; set; }
        public string Linha17 { get; set; }
        public string Linha18 { get; set; }
        public string Linha19 { get; set; }
        public string Linha20 { get; set; }
    }
}
