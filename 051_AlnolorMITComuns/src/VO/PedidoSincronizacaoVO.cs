using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Store mirroring request (tbPedidoSincronizacao, tbHistoricoSincronizacao).
    /// </summary>
    public class PedidoSincronizacaoVO : PadraoVO
    {
        public string TipoDeDados { get; set; }

        public bool Simultaneadade { get; set; }

        public DateTime DataSolicitacao { get; set; }

        public string Solicitante { get; set; }

        public int TipoPedido { get; set; }

        public int IdLojaPrincipal { get; set; }

        public int NumeroTentativas { get; set; }

        public bool SucessoNaAtualizacao { get; set; }

        public DateTime? DataUltimaAtualizacao { get; set; }

        public string LojasParaEspelhamento { get; set; }

        public DateTime? UltimoIntervaloVariavel { get; set; }
    }
}
