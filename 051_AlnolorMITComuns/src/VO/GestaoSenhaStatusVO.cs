using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Waiting time status counts.
    /// </summary>
    public class GestaoSenhaStatusVO
    {
        public int ContagemAbaixo { get; set; }

        public int ContagemAceitavel { get; set; }

        public int ContagemAcima { get; set; }

        public int TotalRegistros { get; set; }
    }
}
