using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Record of one message to export, with its text, date, type and an exported flag; DescricaoTO
    /// returns the message text.
    /// </summary>
    public class DadosParaExportarTO : AbstractTO
    {
        public string Mensagem { get; set; }

        public bool Exportada { get; set; }

        public DateTime Data { get; set; }

        public TipoMsgLogEnum TipoMensagem { get; set; }

        public override string DescricaoTO
        {
            get { return Mensagem; }
        }

    }
}
