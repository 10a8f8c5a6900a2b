using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Price poster (tbCartaz) and its zipped file.
    /// </summary>
    public class CartazVO : PadraoVO
    {
        public string Codigo { get; set; }

        public string Descricao { get; set; }

        public string Local { get; set; }

        public int IdArquivo { get; set; }

        public string NomeModeloBase { get; set; }
    }
}
