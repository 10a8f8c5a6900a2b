using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// State (tbUF).
    /// </summary>
    public class EstadoVO : PadraoVO
    {
        public string Sigla { get; set; }

        public string Descricao { get; set; }
    }
}
