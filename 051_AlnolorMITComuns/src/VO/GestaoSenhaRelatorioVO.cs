using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// One day (or the average) of the ticket report.
    /// </summary>
    public class GestaoSenhaRelatorioVO
    {
        public DateTime? Data { get; set; }

        public int Atendimentos { get; set; }

        public int TempoEspera { get; set; }

        public int Atrasos { get; set; }

        public int Desistencias { get; set; }

        public int Abandonos { get; set; }

        public double Media { get; set; }
    }
}
