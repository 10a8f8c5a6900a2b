using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe que representa o arquivo de download (zip)
    /// </summary>
    public class ArquivoSoftwareTO
    {
        /// <summary>
        /// CRC do arquivo
        /// </summary>
        public string CRC { get; set; }

        /// <summary>
        /// Data de Criação
        /// </summary>
        public DateTime DataCriacao { get; set; }

    }
}
