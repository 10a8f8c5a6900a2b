using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Comunicação na fila (tbFilaComunicacao): configuração, estado, data e agendamento de origem.
    /// </summary>
    public class FilaComunicacaoTO : AbstractTO
    {
        public int CodigoConfComunicacao { get; set; }

        public EstadoComunicacaoEnum EstadoComunicacao { get; set; }

        public DateTime Data { get; set; }

        public int? CodigoAgendamento { get; set; }

        public override string DescricaoTO
        {
            get { return this.Codigo; }
        }
    }
}
