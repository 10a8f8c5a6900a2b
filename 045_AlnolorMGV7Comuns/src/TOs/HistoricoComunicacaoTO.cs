using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Uma solicitação de comunicação do histórico: dados da configuração e o estado na fila.
    /// </summary>
    public class HistoricoComunicacaoTO
    {
        public int CodigoSolicitacao { get; set; }

        public int ConfiguracaoComunicacao { get; set; }

        public int TipoComunicacao { get; set; }

        public DateTime DataSolicitacao { get; set; }

        public DateTime DataProcessamento { get; set; }

        public int EstadoSolicitacao { get; set; }
    }
}
