using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Video exhibition record (tbInfoVideo).
    /// </summary>
    public class InfoVideoVO : PadraoVO
    {
        public int MITCodigo { get; set; }

        public int MidiaSequencial { get; set; }

        public int TempoExibicao { get; set; }
    }
}
