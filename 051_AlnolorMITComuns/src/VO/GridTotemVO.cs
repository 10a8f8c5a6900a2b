using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Grid of a ticket totem (tbGridTotem) and its contents.
    /// </summary>
    public class GridTotemVO : PadraoVO
    {
        public ModeloGrade Modelo { get; set; }

        public List<ConteudoTotemVO> Conteudos { get; set; }
    }
}
