using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// How many normal and preferential tickets are called in turn (tbConfiguracaoSenhaIntercalada).
    /// </summary>
    public class ConfiguracaoSenhaIntercaladaVO : PadraoVO
    {
        public int QtdSenhaNormal { get; set; }

        public int QtdSenhaPreferencial { get; set; }

        public int QtdSenhaPreferencialMais { get; set; }
    }
}
