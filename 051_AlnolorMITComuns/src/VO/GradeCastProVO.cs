using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// MITCastPro grid (tbGradeCastPro).
    /// </summary>
    public class GradeCastProVO : PadraoVO
    {
        public string Descricao { get; set; }

        public ModeloGrade Modelo { get; set; }

        public string DadosConfiguracao { get; set; }
    }
}
