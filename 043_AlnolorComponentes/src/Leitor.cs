using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Base dos leitores de código de barras ligados a uma porta: cada texto recebido vira um evento
    /// OnLeituraPronta, e a aplicação responde com ConfirmarLeitura ou NegarLeitura.
    /// </summary>
    public abstract class Leitor : Periferico
    {
        /// <summary>Quando a última leitura foi entregue à aplicação.</summary>
        protected DateTime ultimaMensagemLidoEnviada = DateTime.MinValue;

        protected Leitor()
        {
            AssociaFuncaoAoEventoOnDadosProntos(DadosRecebidos);
        }

        public event LeitorEventHandler OnLeituraPronta;

        public abstract void ConfirmarLeitura();

        public abstract void NegarLeitura();

        /// <summary>Chamado a cada leitura entregue, antes da resposta da aplicação.</summary>
        public virtual void DisparaTimer()
        {
        }

        public virtual void LigaLeitura()
        {
        }

        public virtual void DesligaLeitura()
        {
        }

        private void DadosRecebidos(object sender, DadosProtocoloEventArgs e)
        {
            string lido = Metodos.ConvertByteListToString(e.Dado).Trim('\r', '\n', '\0', ' ');
            if (lido.Length == 0)
                return;
            ultimaMensagemLidoEnviada = DateTime.Now;
            DisparaTimer();
            LeitorEventHandler evento = OnLeituraPronta;
            if (evento != null)
                evento(this, new LeitorEventArgs { DadoLido = lido });
        }

        protected bool EnviaMensagemPorta(byte[] dados)
        {
            return EnviaMensagemPeriferico(dados);
        }

        protected bool EnviaComandoPorta(byte[] dados)
        {
            return EnviaMensagemPeriferico(dados);
        }

        protected bool EscreverBuffer(byte[] dados)
        {
            return EnviaMensagemPeriferico(dados);
        }

        protected bool EnviarBuffer(byte[] dados)
        {
            return EnviaMensagemPeriferico(dados);
        }
    }
}
