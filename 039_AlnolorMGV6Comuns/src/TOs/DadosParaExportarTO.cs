using System;
using System.Xml.Serialization;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe usada como suporte para as classes de log de dados
    /// para efetuar a exportação do critério de mensagem a exportar como log
    /// </summary>
    public class DadosParaExportarTO : AbstractTO
    {
        public String Mensagem { get; set; }

        /// <summary>
        /// A new entry starts with Exportada false.
        /// </summary>
        public bool Exportada { get; set; }

        public DateTime Data { get; set; }

        public Alnolor.MGV6.Comuns.Enums.TipoMsgLogEnum TipoMensagem { get; set; }

        /// <summary>
        /// Returns Mensagem unchanged, null included.
        /// </summary>
        public override string DescricaoTO
        {
            get
            {
                return this.Mensagem;
            }
        }
    }
}
