// Stand-in for the MTA file-transfer link with the scales: its packet protocol is not in the tree, so received data is only kept and no file is ever completed.
using System;
using System.Collections.Generic;
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes.Comunicacao
{
    public class MTA
    {
        private readonly List<byte> _dadosRecebidos = new List<byte>();

        public MTA(EnumAtuacaoMTA atuacao)
        {
            Atuacao = atuacao;
        }

        public EnumAtuacaoMTA Atuacao { get; private set; }
        public string Nome { get; set; }
        public short TamanhoPacote { get; set; }
        public int TimeOutEnvioEmMs { get; set; }
        public bool SleepEntreEnvioPacotes { get; set; }
        public bool SalvaArquivoAoFinalDaRecepcao { get; set; }

        public event EventHandler<DataToSendEventArgs> OnEnvioDados;
        public event EventHandler<ArquivoRecebidoEventArgs> OnArquivoRecebido;
        public event EventHandler<ErroEventArgs> OnErro;
        public event EventHandler<EventoPadrao> OnLogAuditoriaMTA;

        public void Inicializa()
        {
            _dadosRecebidos.Clear();
        }

        public void Encerra()
        {
            _dadosRecebidos.Clear();
        }

        /// <summary>
        /// Keeps the bytes of one received packet.
        /// </summary>
        public void AdicionaDadosRecebidos(byte[] dados)
        {
            if (dados != null)
            {
                _dadosRecebidos.AddRange(dados);
            }
        }
    }
}
