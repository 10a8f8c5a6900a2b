using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Video exhibition of one player (report line).
    /// </summary>
    public class GeralInfoVideoVO : PadraoVO
    {
        public int Codigo { get; set; }

        public string Descricao { get; set; }

        public int MIT { get; set; }

        public string Tempo { get; set; }
    }
}
