using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Last tickets shared by the players (tbSenhasCompartilhadas).
    /// </summary>
    public class SenhasCompartilhadasVO : PadraoVO
    {
        public string UltimaSenhaGerada { get; set; }

        public string UltimaSenhaNormal { get; set; }

        public string UltimaSenhaPreferencial { get; set; }

        public string UltimaSenhaPreferencialMais { get; set; }
    }
}
