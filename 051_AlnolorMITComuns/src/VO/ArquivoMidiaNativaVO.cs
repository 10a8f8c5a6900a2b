using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Native media file stored in the database (tbArquivoMidiaNativa).
    /// </summary>
    public class ArquivoMidiaNativaVO : PadraoVO
    {
        public string Descricao { get; set; }

        public byte[] Conteudo { get; set; }

        public CategoriaMidiasNativas Categoria { get; set; }

        public string MD5 { get; set; }
    }
}
