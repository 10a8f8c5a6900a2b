using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Web content (tbConteudoWeb): a link or a zipped site.
    /// </summary>
    public class ConteudoWebVO : PadraoVO
    {
        public string Codigo { get; set; }

        public string Descricao { get; set; }

        /// <summary>Folder of the extracted site (WEB_LOCAL).</summary>
        public string Local { get; set; }

        public TipoConteudoWebEnum Tipo { get; set; }

        public string Link { get; set; }

        public string ArquivoPrincipal { get; set; }

        public int IdArquivo { get; set; }
    }
}
