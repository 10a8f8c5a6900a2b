using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Ticket counts per kind.
    /// </summary>
    public class GestaoSenhaContagemVO
    {
        public int Normal { get; set; }

        public int Preferencial { get; set; }

        public int PreferencialMais { get; set; }

        public int Atrasar { get; set; }

        public int Desistir { get; set; }

        public int Abandonos { get; set; }

        public int TotalRegistros { get; set; }
    }
}
