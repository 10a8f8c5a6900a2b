using System;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Media file stored in the database (tbArquivoMidia); its MD5 is set only through AtualizaMD5.
    /// </summary>
    public class ArquivoMidiaVO : PadraoVO
    {
        public string NomeDoArquivo { get; set; }

        public byte[] Arquivo { get; set; }

        public string MD5 { get; private set; }

        public void AtualizaMD5(string md5)
        {
            MD5 = md5;
        }
    }
}
