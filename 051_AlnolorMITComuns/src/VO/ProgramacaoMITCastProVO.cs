using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Schedule line of a MITCastPro (tbProgramacaoMITCastPro).
    /// </summary>
    public class ProgramacaoMITCastProVO : PadraoVO
    {
        public int Sequencia { get; set; }

        public int MITCastPro { get; set; }

        public GradeCastProVO Grade { get; set; }

        public DateTime DataInicio { get; set; }

        public DateTime DataFim { get; set; }

        public bool PossuiDataFim { get; set; }

        public string DiasSemana { get; set; }
    }
}
