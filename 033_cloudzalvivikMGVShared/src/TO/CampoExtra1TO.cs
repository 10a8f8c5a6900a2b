using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Extra field 1 of the items: the text (Dados) and its printed lines.
    /// </summary>
    public class CampoExtra1TO : EntidadeComLinhasAbstractTO
    {
        public string Dados { get; set; }
        public string Observacao { get; set; }
        public string Linha1 { get; set; }
        public string Linha2 { get; set; }
        public string Linha3 { get; set; }
        public string Linha4 { get; set; }
        public string Linha5 { get; set; }
    }
}
