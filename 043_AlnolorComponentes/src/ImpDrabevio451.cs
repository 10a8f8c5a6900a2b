/*
 * Frames print jobs for a serial printer and follows the printer's readiness through a byte-driven
 * state machine. GeraMensagem wraps a payload in STX/ETX, adding an "OBA" prefix for protocols
 * other than the two Drabevio451 variants. Incoming bytes go to the current state held in the
 * base-class delegate maquina. A 0x05 byte in the idle state raises OnProntoParaEnviar and
 * switches to the ready state. There, repeated 0x05 bytes are counted, and the third one returns
 * the machine to idle.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Alnolor.Componentes
{
    public class ImpDrabevio451 : Protocolo
    {
        //Eventos
        public event ErroProtocoloEventHandler OnErroProtocolo;
        /// <summary>
        /// Raised only when a 0x05 byte arrives while the machine is in its idle state.
        /// </summary>
        public event EventHandler OnProntoParaEnviar;

        /// <summary>
        /// Propriedade que diz se a prnt necessita de mensagens de confirmação
        /// </summary>
        public ProtocoloImpressora PadraoProtocolo
        {
            get { return this.padraoProtocolo; }
            set { this.padraoProtocolo = value; }
        }

        /// <summary>
        /// Counts 0x05 bytes received in the ready state. It is reset to zero on each entry from
        /// idle.
        /// </summary>
        private int tentativas;
        /// <summary>
        /// With the default value, GeraMensagem uses plain STX ... ETX framing without the prefix.
        /// </summary>
        private ProtocoloImpressora padraoProtocolo = ProtocoloImpressora.Drabevio451;


        /// <summary>
        /// Constructor da classe, este inicilaiza a máquina de estados da classe.
        /// </summary>
        public ImpDrabevio451() 
            : base()
        {
            // The machine starts idle, waiting for the first 0x05.
            this.maquina = GatilhoMaquinaDeEstados;
        }


        /// <summary>
        /// Constroi a mensagem, as mensagens do protocolo da impressora
        /// iniciam com um <STX> e terminam com um <ETX>, esta função recebe
        /// o conteudo e realiza este procedimento
        /// </summary>
        /// <param name="Mensagem">Slip a ser impresso</param>
        /// <returns>A slip completa para ser enviada</returns>
        public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
        {
            // The base-class lock keeps framing from running at the same time as other work
            // guarded by the same lock.
            lock (locker)
            {
                byte[] MsgEnv;
                // For a 3-byte payload, these two protocols give 5 bytes: 02 p0 p1 p2 03. Any
                // other protocol gives 8 bytes: 'O' 'B' 'A' 02 p0 p1 p2 03.
                if (PadraoProtocolo == ProtocoloImpressora.Drabevio451 || 
                    PadraoProtocolo == ProtocoloImpressora.Drabevio451IndCfg20)
                {
                    MsgEnv = new byte[Mensagem.Length + 2];
                    MsgEnv[0] = 0x02;
                    for (int i = 0; i < Mensagem.Length; i++)
                    {
                        MsgEnv[i + 1] = Mensagem[i];
                    }
                }
                else
                {
                    MsgEnv = new byte[Mensagem.Length + 5];
                    MsgEnv[0] = Convert.ToByte('O');
                    MsgEnv[1] = Convert.ToByte('B');
                    MsgEnv[2] = Convert.ToByte('A');
                    MsgEnv[3] = 0x02;
                    for (int i = 0; i < Mensagem.Length; i++)
                    {
                        MsgEnv[i + 4] = Mensagem[i];
                    }
                }
                // The last slot was left free by both sizes, +2 and +5, so ETX always ends the
                // frame.
                MsgEnv[MsgEnv.Length - 1] = 0x03;
                Retorno = MsgEnv;
                return MsgEnv.Length;
            }
        }

        /// <summary>
        /// Builds a six-line test label with CR LF after each line. prtTst3 is printed twice.
        /// </summary>
        public static string EtiquetaTeste()
        {
            return string.Concat(Textos.prtTst1,
                                Convert.ToChar(13).ToString(), Convert.ToChar(10).ToString(),
                                Textos.prtTst2,
                                Convert.ToChar(13).ToString(), Convert.ToChar(10).ToString(),
                                Textos.prtTst3,
                                Convert.ToChar(13).ToString(), Convert.ToChar(10).ToString(),
                                Textos.prtTst4,
                                Convert.ToChar(13).ToString(), Convert.ToChar(10).ToString(),

                                Textos.prtTst3,
                                Convert.ToChar(13).ToString(), Convert.ToChar(10).ToString(),
                                Textos.prtTst5,
                                Convert.ToChar(13).ToString(), Convert.ToChar(10).ToString()
                                );
        }
        #region Máquina de estados

        private void GatilhoMaquinaDeEstados(byte b)
        {
            try
            {
                // Every other byte is ignored in this state.
                if (b == 0x05)
                {
                    this.bytesMsgRec = 0;
                    this.tentativas = 0;
                    this.maquina = ProntaParaReceber;
                    // The triggering 0x05 is kept as the first byte of the received buffer,
                    // leaving bytesMsgRec at 1.
                    this.msgRec[this.bytesMsgRec] = b;
                    this.bytesMsgRec++;
                    if (this.OnProntoParaEnviar != null)
                        this.OnProntoParaEnviar(this, new EventArgs());
                }
            }
            catch (Exception e)
            {
                if (e is ThreadAbortException)
                {
                    // A thread abort is reported only when IgnoraErroDeAbortDaThread is false.
                    // Every other exception is always reported.
                    if (this.IgnoraErroDeAbortDaThread == false)
                    {
                        this.GeraErroProtocolo(e);
                    }
                }
                else
                {
                    this.GeraErroProtocolo(e);
                }
            }
        }

        private void GeraErroProtocolo(Exception e)
        {
            if (this.OnErroProtocolo != null)
            {
                ErroProtocoloEventArgs ev;
                ev = new ErroProtocoloEventArgs();
                ev.TipoErro = TipoErroProtocolo.Desconhecido;
                ev.ExcecaoGerada = e;
                this.OnErroProtocolo(this, ev);
            }
        }


        private void ProntaParaReceber(byte b)
        {
            try
            {
                if (b == 0x05)
                {
                    // After entry, the 1st and 2nd extra 0x05 keep the ready state. The 3rd raises
                    // tentativas to 3 and returns to idle, so a 4th raises OnProntoParaEnviar
                    // again.
                    this.tentativas++;
                    if (this.tentativas > 2)
                    {
                        this.maquina = GatilhoMaquinaDeEstados;
                    }
                    else
                    {
// ReSharper disable RedundantAssignment
                        this.maquina = ProntaParaReceber;
// ReSharper restore RedundantAssignment
                    }
                }
            }
            catch (Exception e)
            {
                if (this.OnErroProtocolo != null)
                {
                    ErroProtocoloEventArgs ev;
                    ev = new ErroProtocoloEventArgs();
                    ev.TipoErro = TipoErroProtocolo.Desconhecido;
                    ev.ExcecaoGerada = e;
                    this.OnErroProtocolo(this, ev);
                }
            }
        }
        #endregion
    }
    
}
