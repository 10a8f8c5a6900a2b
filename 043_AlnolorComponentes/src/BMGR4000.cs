/*
 * Talks to a device through the Periferico base class in one of two modes chosen at construction.
 * Incoming data reaches EventoRecebidoPeriferico, which feeds the active protocol object. That
 * object raises events back into TrataEventosMGR4000 or TrataErroChecksum, which store the payload
 * in DadosRecebidos or DadosRecebidosPesagemRemota and then raise this class's own events.
 * Handlers should read those properties inside the event, since the next packet replaces them.
 * Requests are built from formatted templates or byte arrays and sent through
 * EnviaMensagemPeriferico. ObtemVersaoMGR4000 learns the protocol version lazily, and the version
 * decides which backup template is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alnolor.Componentes
{
    public class BMGR4000 : Periferico
    {

        #region VARIÁVEIS
        /// <summary>
        /// Handshake between ObtemVersaoMGR4000, which clears the flag after sending the version
        /// request and then polls it, and DefineVersaoProtocoloMGR, which sets it once the reply
        /// has been applied.
        /// </summary>
        private bool bFlagEventoRecebimentoVersaoMGR4000 = false;
        private ErrosComunicacaoMGR4000 igErrorMGR4000;
        private byte[] g_DadosRecebidos;
        private List<string> g_DadosRecebidosPesagemRemota;
        /// <summary>
        /// Starts unknown; ObtemVersaoMGR4000 queries the device only while it is still unknown.
        /// </summary>
        private VersoesProtocoloMGR4000 eVersaoProtocoloMGR4000 = VersoesProtocoloMGR4000.VERSAO_DESCONHECIDA;
        private TipoComunicacaoEnum tipoComunicacao;

        #endregion VARIÁVEIS

        #region EVENTOS

        public event EventHandler OnErroMGR4000;
        /// <summary>
        /// In standard mode, OnPesagemRecebida fires for enumMSG_BAL313_1D, OnLoteRecebido for
        /// enumMSG_BAL414_1D, and OnBalancaPronta for enumMSG_BIN414_1B or enumMSG_BIN414_1D.
        /// OnPesagemRemotaRecebida fires only in remote-weighing mode.
        /// </summary>
        public event EventHandler OnPesagemRecebida;
        public event EventHandler OnLoteRecebido;
        public event EventHandler OnBalancaPronta;
        public event EventHandler OnPesagemRemotaRecebida;

        #endregion EVENTOS

        #region PROPRIEDADES

        /// <summary>
        /// Propriedade para informar o erro que comunicação com o MGR 4000
        /// </summary>
        public ErrosComunicacaoMGR4000 Erro
        {
            get { return igErrorMGR4000; }
            set { igErrorMGR4000 = value; }
        }

        /// <summary>
        /// Holds the latest standard-mode payload with the 2-byte message id removed; it is
        /// reallocated for every packet of at least 2 bytes.
        /// </summary>
        public byte[] DadosRecebidos
        {
            get { return g_DadosRecebidos; }
            set { g_DadosRecebidos = value; }
        }

        /// <summary>
        /// Filled only in ComunicacaoPesagemRemota mode, from RecebeArrayPesagemRemota, just before
        /// OnPesagemRemotaRecebida fires.
        /// </summary>
        public List<string> DadosRecebidosPesagemRemota
        {
            get { return g_DadosRecebidosPesagemRemota; }
            set { g_DadosRecebidosPesagemRemota = value; }
        }

        /// <summary>
        /// Read-only; it changes only through ModificarVersaoProtocolo.
        /// </summary>
        public VersoesProtocoloMGR4000 VersaoObtida
        {
            get { return eVersaoProtocoloMGR4000; }
        }

        /// <summary>
        /// Modo de operação utilizado na comunicação com o MGR.
        /// </summary>
        public TipoComunicacaoEnum TipoComunicacao
        {
            get { return tipoComunicacao; }
        }

        /// <summary>
        /// Modifica a versão do protocolo que o coletor em questão é compatível.
        /// </summary>
        /// <param name="versao"></param>
        private void ModificarVersaoProtocolo(VersoesProtocoloMGR4000 versao)
        {
            eVersaoProtocoloMGR4000 = versao;
        }

        #endregion PROPRIEDADES

        /// <summary>
        /// Standard mode with the version reset to unknown, so the first backup request triggers a
        /// version query.
        /// </summary>
        public BMGR4000()
        {
            ModificarVersaoProtocolo(VersoesProtocoloMGR4000.VERSAO_DESCONHECIDA);
            tipoComunicacao = TipoComunicacaoEnum.ComunicacaoPadrao;
            CriarProtocoloMGR();
        }

        /// <summary>
        /// Standard mode wires the same protocol as the default constructor. Remote mode installs
        /// ProtocoloMGR4000Pesagem, and both of its events lead to TrataEventosMGR4000, whose
        /// remote branch collects the weighing array. The version is not reset here; the field
        /// initializer already leaves it unknown.
        /// </summary>
        public BMGR4000(TipoComunicacaoEnum tipoComunicacao)
        {
            this.tipoComunicacao = tipoComunicacao;
            if(tipoComunicacao == TipoComunicacaoEnum.ComunicacaoPadrao)
            {
                CriarProtocoloMGR();
                return;
            }
            AssociaFuncaoAoEventoOnDadosProntos(new DadosProtocoloEventHandler(EventoRecebidoPeriferico));
            this.ProtocoloComunicacao = new ProtocoloMGR4000Pesagem();
            ((ProtocoloMGR4000Pesagem)this.ProtocoloComunicacao).OnErroDados += new EventHandler(TrataEventosMGR4000);
            ((ProtocoloMGR4000Pesagem)this.ProtocoloComunicacao).OnTamanhoMensagemExcedido += new EventHandler(TrataEventosMGR4000);

        }

        /// <summary>
        /// Data that arrives before a protocol is assigned is dropped by the null check.
        /// </summary>
        private void EventoRecebidoPeriferico(object dispositivo, DadosProtocoloEventArgs eventArgs)
        {
            if (ProtocoloComunicacao != null)
            {
                ProtocoloComunicacao.TrataDados(eventArgs.Dado);
            }
        }

        /// <summary>
        /// Version messages (equal or different) go to the packet dispatcher. Checksum failures and
        /// exhausted retries both go to TrataErroChecksum.
        /// </summary>
        private void CriarProtocoloMGR()
        {
            AssociaFuncaoAoEventoOnDadosProntos(new DadosProtocoloEventHandler(EventoRecebidoPeriferico));

            this.ProtocoloComunicacao = new ProtocoloMGR4000();

            ((ProtocoloMGR4000)this.ProtocoloComunicacao).OnMensagemVersaoDiferente += new EventHandler(TrataEventosMGR4000);
            ((ProtocoloMGR4000)this.ProtocoloComunicacao).OnMensagemVersaoIgual += new EventHandler(TrataEventosMGR4000);

            ((ProtocoloMGR4000)this.ProtocoloComunicacao).OnErroChecksum += new EventHandler(TrataErroChecksum);
            ((ProtocoloMGR4000)this.ProtocoloComunicacao).OnErroMaximoTentativas += new EventHandler(TrataErroChecksum);
        }

        /// <summary>
        /// Erro is set before the event is raised so that handlers can read the code.
        /// </summary>
        private void TratarErro(ErrosComunicacaoMGR4000 eCodigoErro)
        {
            Erro = eCodigoErro;
            if (OnErroMGR4000 != null)
            {
                OnErroMGR4000(this, new EventArgs());
            }
        }

        /// <summary>
        /// Also used for OnErroMaximoTentativas, so both conditions are reported as ErroChecksum.
        /// </summary>
        private void TrataErroChecksum(object dispositivo, EventArgs eventArgs)
        {
            TratarErro(ErrosComunicacaoMGR4000.ErroChecksum);
        }

        /// <summary>
        /// The mode fixed at construction decides which protocol type the sender is cast to.
        /// </summary>
        private void TrataEventosMGR4000(object dispositivo, EventArgs eventArgs)
        {
            if (tipoComunicacao == TipoComunicacaoEnum.ComunicacaoPadrao)
            {
                byte[] pacoteCompleto = (dispositivo as ProtocoloMGR4000).RecebePacoteCompleto();

                // A packet shorter than 2 bytes cannot hold the message id, so it becomes
                // ErroMsgInvalida and nothing else runs.
                if (pacoteCompleto.Length < 2)
                {
                    TratarErro(ErrosComunicacaoMGR4000.ErroMsgInvalida);
                }
                else
                {
                    // The first 2 bytes are the message id and the rest is payload. For example, a
                    // 10-byte packet gives an 8-byte DadosRecebidos holding bytes 2 to 9.
                    byte[] idMensagem = new byte[2];

                    DadosRecebidos = new byte[pacoteCompleto.Length - 2];

                    System.Buffer.BlockCopy(pacoteCompleto, 0, idMensagem, 0, 2);

                    System.Buffer.BlockCopy(pacoteCompleto, 2, DadosRecebidos, 0, pacoteCompleto.Length - 2);
                    // The two id bytes are converted to a string and parsed as an integer; a
                    // non-numeric string makes Convert.ToInt32 throw. Ids not listed below are
                    // ignored, and enumMSG_BIN313 and enumMSG_BIN414 are explicitly ignored too.
                    switch ((em)Convert.ToInt32(Metodos.ConvertByteListToString(idMensagem)))
                    {
                        case em.enumMSG_BIN313:
                        case em.enumMSG_BIN414:
                            break;
                        case em.enumMSG_BAL313_1D:
                            if (OnPesagemRecebida != null)
                            {
                                OnPesagemRecebida(this, new EventArgs());
                            }
                            break;
                        case em.enumMSG_BAL414_1D:
                            if (OnLoteRecebido != null)
                            {
                                OnLoteRecebido(this, new EventArgs());
                            }
                            break;
                        case em.enumMSG_BIN414_1B:
                        case em.enumMSG_BIN414_1D:
                            if (OnBalancaPronta != null)
                            {
                                OnBalancaPronta(this, new EventArgs());
                            }
                            break;
                        // Reported to subscribers as ErroGeral through OnErroMGR4000.
                        case em.enumMSG_BALMEMCHEIA:
                            TratarErro(ErrosComunicacaoMGR4000.ErroGeral);
                            break;
                        // Sets the version and raises the flag that ends the wait in
                        // ObtemVersaoMGR4000.
                        case em.enumMSG_VERSAOPROTOCOLO:
                            DefineVersaoProtocoloMGR(DadosRecebidos);
                            break;
                    }
                }
            }
            else
            {
                DadosRecebidosPesagemRemota = (dispositivo as ProtocoloMGR4000Pesagem).RecebeArrayPesagemRemota();
                
                if (this.OnPesagemRemotaRecebida != null)
                    OnPesagemRemotaRecebida(this, new EventArgs());
            }

        }

        /// <summary>
        /// The version is read from the last 4 payload bytes, so the payload must hold at least 4
        /// bytes or BlockCopy throws. Versions that sort below the threshold are taken as the
        /// initial protocol.
        /// </summary>
        private void DefineVersaoProtocoloMGR(byte[] dados)
        {
            byte[] dadosVersao = new byte[4];

            System.Buffer.BlockCopy(dados, dados.Length - 4, dadosVersao, 0, 4);

            // The comparison is a culture-sensitive string CompareTo, so ordering is textual, not
            // numeric. Equal to or above the threshold selects VERSAO_07_XX.
            if (Metodos.ConvertByteListToString(dadosVersao).CompareTo(bt.xx(-742167416)) >= 0)
            {
                ModificarVersaoProtocolo(VersoesProtocoloMGR4000.VERSAO_07_XX);
            }
            else
            {
                ModificarVersaoProtocolo(VersoesProtocoloMGR4000.VERSAO_INICIAL);
            }

            // Set only after the version is stored, so the waiting loop never sees the flag before
            // the value is final.
            bFlagEventoRecebimentoVersaoMGR4000 = true;
        }

        /// <summary>
        /// Formats code 1 into the shared header template, then places the header and lote into the
        /// version-specific template. The first call can block for up to 5 seconds while the
        /// version is queried.
        /// </summary>
        public void SolicitaBackup(int lote)
        {
            string dados = string.Format(bt.xx(-742167299), 1);
            dados = string.Format(ObtemMetodoSolicitacaoBackupBaseadoNaVersao(), dados, lote);
            EnviaMensagemPeriferico(dados.ToCharArray());
        }

        /// <summary>
        /// ObtemVersaoMGR4000 never returns VERSAO_DESCONHECIDA, so the else branch covers
        /// VERSAO_07_XX.
        /// </summary>
        private string ObtemMetodoSolicitacaoBackupBaseadoNaVersao()
        {
            if (ObtemVersaoMGR4000() == VersoesProtocoloMGR4000.VERSAO_INICIAL)
            {
                return bt.xx(-742167328);
            }
            else
            {
                return bt.xx(-742167344);
            }
        }

        /// <summary>
        /// Queries the device only once. After a reply or a timeout the stored version is no longer
        /// unknown, so later calls return immediately.
        /// </summary>
        public VersoesProtocoloMGR4000 ObtemVersaoMGR4000()
        {
            if (VersaoObtida == VersoesProtocoloMGR4000.VERSAO_DESCONHECIDA)
            {
                string dados = string.Format(bt.xx(-742167299), 14);
                dados = string.Format(bt.xx(-742167357), dados);

                EnviaMensagemPeriferico(dados.ToCharArray());

                // Cleared after sending so that only a reply processed from now on ends the wait.
                bFlagEventoRecebimentoVersaoMGR4000 = false;

                TimeSpan diferencaTempo;

                DateTime horaInicio = DateTime.Now;

                // Busy-waits for up to 5000 ms. Application.DoEvents pumps the Windows message
                // queue each pass, so incoming data can be handled on this thread meanwhile.
                do
                {
                    diferencaTempo = DateTime.Now.Subtract(horaInicio);

                    Application.DoEvents();

                } while (!bFlagEventoRecebimentoVersaoMGR4000 && (diferencaTempo.TotalMilliseconds < 5000));

                // On timeout the version falls back to VERSAO_INICIAL, which also stops later
                // calls from querying again.
                if (!bFlagEventoRecebimentoVersaoMGR4000)
                {
                    ModificarVersaoProtocolo(VersoesProtocoloMGR4000.VERSAO_INICIAL);
                }

            }
            return VersaoObtida;
        }

        /// <summary>
        /// Sends the single byte 5 through the byte-array overload; the reply arrives through
        /// OnPesagemRemotaRecebida.
        /// </summary>
        public void SolicitaPesagemRemota()
        {
            byte[] pacoteSolicitaPesagemRmt = new byte[1];
            pacoteSolicitaPesagemRmt[0] = 5;

            EnviaMensagemPeriferico(pacoteSolicitaPesagemRmt, false, 1024);
        }

        /// <summary>
        /// Same construction as SolicitaBackup, but with header code 10.
        /// </summary>
        public void SolicitaBackupLote(int lote)
        {
            string dados = string.Format(bt.xx(-742167299), 10);

            dados = string.Format(ObtemMetodoSolicitacaoBackupBaseadoNaVersao(), dados, lote);

            EnviaMensagemPeriferico(dados.ToCharArray());
        }

        /// <summary>
        /// Header code 8, with idPesagem placed into its own template.
        /// </summary>
        public void InformaRecebimentoPesagem(int idPesagem)
        {
            string dados = string.Format(bt.xx(-742167299), 8);
            dados = string.Format(bt.xx(-742167242), dados, idPesagem);
            EnviaMensagemPeriferico(dados.ToCharArray());
        }

        /// <summary>
        /// Header code 4 in bytes, followed by infoLote. For a header of h characters the message
        /// is h + infoLote.Length bytes; for example, 4 and 20 give 24 bytes with infoLote starting
        /// at offset 4. A null infoLote throws at .Length.
        /// </summary>
        public void RestauraLote(byte[] infoLote)
        {
            string dados = string.Format(bt.xx(-742167299), 4);

            byte[] mensagem = new byte[dados.Length + infoLote.Length];

            System.Buffer.BlockCopy(Metodos.ConvertStringToByteList(dados), 0, mensagem, 0, dados.Length);

            System.Buffer.BlockCopy(infoLote, 0, mensagem, dados.Length, infoLote.Length);

            EnviaMensagemPeriferico(mensagem, false, 1024);

        }

        /// <summary>
        /// Same layout as RestauraLote, with header code 6 followed by infoPesagem.
        /// </summary>
        public void RestauraPesagem(byte[] infoPesagem)
        {
            string dados = string.Format(bt.xx(-742167299), 6);

            byte[] mensagem = new byte[dados.Length + infoPesagem.Length];

            System.Buffer.BlockCopy(Metodos.ConvertStringToByteList(dados), 0, mensagem, 0, dados.Length);

            System.Buffer.BlockCopy(infoPesagem, 0, mensagem, dados.Length, infoPesagem.Length);

            EnviaMensagemPeriferico(mensagem, false, 1024);
        }

        #region ENUMs

        /// <summary>
        /// Modo de operação para comunicação com o MGR.
        /// </summary>
        public enum TipoComunicacaoEnum
        {
            /// <summary>
            /// The zero value, so an unset field means standard mode.
            /// </summary>
            ComunicacaoPadrao,
            ComunicacaoPesagemRemota
        }

        public enum ErrosComunicacaoMGR4000
        {
            /// <summary>
            /// Raised for both checksum failures and exhausted retries.
            /// </summary>
            ErroChecksum,
            ErroGeral,
            ErroMsgInvalida
        }

        public enum VersoesProtocoloMGR4000
        {
            /// <summary>
            /// First member, so the default zero value means unknown.
            /// </summary>
            VERSAO_DESCONHECIDA,            
            VERSAO_INICIAL,
            VERSAO_07_XX
        }

        #endregion ENUMs

    }
}
