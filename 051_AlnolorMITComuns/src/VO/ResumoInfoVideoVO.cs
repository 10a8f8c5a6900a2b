using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Video exhibitions summed per media.
    /// </summary>
    public class ResumoInfoVideoVO
    {
        public int Midia { get; set; }

        public string Descricao { get; set; }

        public int QtdExibicaoVideo { get; set; }

        public string Tempo { get; set; }
    }
}
