using System;

namespace Alnolor.Componentes.Eventos
{
    /// <summary>
    /// Leva o nome de um arquivo a quem trata o evento, que pode trocá-lo em NomeDoArquivo.
    /// </summary>
    public class NomeArquivoEvento : EventArgs
    {
        public NomeArquivoEvento(string nomeDoArquivo)
        {
            NomeDoArquivo = nomeDoArquivo;
        }

        public string NomeDoArquivo { get; set; }
    }
}
