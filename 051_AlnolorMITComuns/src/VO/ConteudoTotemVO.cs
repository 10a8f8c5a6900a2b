using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.GradeLight;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// One content of a ticket totem zone (tbConteudoTotem).
    /// </summary>
    public class ConteudoTotemVO : PadraoVO
    {
        public int? IdGrid { get; set; }

        public int IdZona { get; set; }

        public int? IdMidia { get; set; }

        public string NomeMidia { get; set; }

        public int Ordem { get; set; }

        public int TempoApresentacao { get; set; }

        public TipoConteudoLight TipoConteudo { get; set; }

        public string ConteudoCustomizado { get; set; }
    }
}
