using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Sequencial and description of a list item, with whether it is granted.
    /// </summary>
    public class GenericVO
    {
        public int Sequencial { get; set; }

        public string Descricao { get; set; }

        public bool Acesso { get; set; }
    }
}
