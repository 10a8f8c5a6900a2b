using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Weather condition (tbCondicaoTempo) and its image.
    /// </summary>
    public class CondicaoTempoVO : PadraoVO
    {
        public string Sigla { get; set; }

        public string Descricao { get; set; }

        public string Imagem { get; set; }

        public string CodigoCloud { get; set; }
    }
}
