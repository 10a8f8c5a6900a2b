using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Media (tbMidia): image, video, music list...
    /// </summary>
    public class MidiaVO : PadraoVO
    {
        public string Codigo { get; set; }

        public string Descricao { get; set; }

        public TipoMidia Tipo { get; set; }

        public string Local { get; set; }

        public int Duracao { get; set; }

        public int? Altura { get; set; }

        public int? Largura { get; set; }

        public int Ordem { get; set; }

        public int IdArquivo { get; set; }
    }
}
