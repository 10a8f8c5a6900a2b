/*
 * After a read, this reader turns scanning off and waits for the application to confirm or deny
 * the read. Either answer turns scanning back on, and a deny also sends a fixed denial command. A
 * 10 ms timer, armed by DisparaTimer, checks under _travaTimer whether the answer is overdue. Once
 * more than 8 s have passed since the base's ultimaMensagemLidoEnviada, it denies the read and
 * re-enables scanning by itself. The _aguardandoResposta flag, set and cleared under the same
 * lock, tells a late tick whether waiting is still in progress.
 */
using System;
using System.Threading;
using System.Timers;
using Alnolor.Componentes;

namespace Alnolor.Componentes
{
    public class LeitorZebraUSB : Leitor
    {
        private System.Timers.Timer _reinicia;
        private int timeoutReinicializa = 8000;
        private readonly object _travaTimer = new object();
        private bool _aguardandoResposta;

        public LeitorZebraUSB()
        {
        }

        /// <summary>
        /// The timer is rebuilt on every open, so it exists before any read can call DisparaTimer.
        /// </summary>
        public override bool Abre()
        {
            ConfiguraTimerReinicializa();
            return base.Abre();
        }

        public override bool Fecha()
        {
            bool retorno = base.Fecha();
            lock (_travaTimer)
            {
                _aguardandoResposta = false;
                _reinicia.Enabled = false;
            }
            return retorno;
        }

        /// <summary>
        /// Detaches and disposes any timer left from an earlier open, so only one timer calls
        /// ReinicializaTimerVerificaPermissao. The new timer stays disabled until DisparaTimer
        /// enables it.
        /// </summary>
        private void ConfiguraTimerReinicializa()
        {
            if (_reinicia != null)
            {
                _reinicia.Elapsed -= new ElapsedEventHandler(ReinicializaTimerVerificaPermissao);
                _reinicia.Dispose();
            }
            _reinicia = new System.Timers.Timer();
            _reinicia.Interval = 10;
            _reinicia.Elapsed -= new ElapsedEventHandler(ReinicializaTimerVerificaPermissao);
            _reinicia.Elapsed += new ElapsedEventHandler(ReinicializaTimerVerificaPermissao);
            _reinicia.Enabled = false;
        }

        /// <summary>
        /// Scanning is turned off before the wait starts, and stays off until an answer arrives or
        /// the timeout passes.
        /// </summary>
        public override void DisparaTimer()
        {
            DesligaLeitura(); //Desabilitando o Leitor
            lock (_travaTimer)
            {
                _aguardandoResposta = true;
                _reinicia.Enabled = true;
            }
        }

        public override void ConfirmarLeitura()
        {
            lock (_travaTimer)
            {
                _aguardandoResposta = false;
                _reinicia.Enabled = false;
            }
            LigaLeitura();
        }

        public override void NegarLeitura()
        {
            lock (_travaTimer)
            {
                _aguardandoResposta = false;
                _reinicia.Enabled = false;
            }
            EnviaMensagemNegado();
            LigaLeitura();
        }

        private void EnviaMensagemNegado()
        {
            byte[] Dados = new byte[7];
            Dados[0] = 0x05;
            Dados[1] = 0xE6;
            Dados[2] = 0x04;
            Dados[3] = 0x00;
            Dados[4] = 0x01;
            Dados[5] = 0xFF;
            Dados[6] = 0x10;

            EnviaComandoPorta(Dados);
        }

        public override void LigaLeitura()
        {
            byte[] Dados = new byte[6];
            Dados[0] = 0x04;
            Dados[1] = 0xE9;
            Dados[2] = 0x00;
            Dados[3] = 0x08;
            Dados[4] = 0xFF;
            Dados[5] = 0x0B;
            EnviaMensagemPorta(Dados);
        }

        public override void DesligaLeitura()
        {
            byte[] Dados = new byte[6];
            Dados[0] = 0x04;
            Dados[1] = 0xEA;
            Dados[2] = 0x00;
            Dados[3] = 0x08;
            Dados[4] = 0xFF;
            Dados[5] = 0x0A;
            EnviaComandoPorta(Dados);
        }

        /// <summary>
        /// Runs on a thread-pool thread. It stops its own timer while checking, so ticks do not
        /// pile up, then either gives up on the answer or re-arms. Example: last read sent at 0 s
        /// with no answer; the first tick after 8.0 s sends the denial and re-enables scanning.
        /// </summary>
        private void ReinicializaTimerVerificaPermissao(object sender, ElapsedEventArgs e)
        {
            lock (_travaTimer)
            {
                // A tick that was already queued when ConfirmarLeitura or NegarLeitura cleared the
                // flag ends here without acting.
                if (!_aguardandoResposta)
                    return;
                _reinicia.Enabled = false;
                TimeSpan tsEntreEventos = DateTime.Now.Subtract(ultimaMensagemLidoEnviada);
                if (tsEntreEventos.TotalMilliseconds > timeoutReinicializa)
                {
                    _aguardandoResposta = false;
                    EnviaMensagemNegado();
                    LigaLeitura();
                    return;
                }
                _reinicia.Enabled = true;
            }
        }
    }
}
