using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// City (tbCidade) with its weather service codes.
    /// </summary>
    public class CidadeVO : PadraoVO
    {
        public string Nome { get; set; }

        public int UfCodigo { get; set; }

        public int? CodCPTEC { get; set; }

        public string CodINMET { get; set; }
    }
}
