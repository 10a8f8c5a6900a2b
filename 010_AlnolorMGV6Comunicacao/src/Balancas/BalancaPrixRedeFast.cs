using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comunicacao.Handlers;
using Alnolor.MGV6.Comunicacao.RedeFast;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Flags;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utility;
namespace Alnolor.MGV6.Comunicacao.Balancas
{
    // Classe implementa os eventos de recepção e processamento dos dados recebidos da Balança.
    public class BalancaPrixRedeFast : BalancaPrix
    {
        #region [ Constructors ]

        /// <summary>
        /// Field initializers run before this body, so dadosFast already holds a new DadosRedeFast
        /// here; accent removal is turned off on that instance only, and replacing DadosFast
        /// through the setter drops this setting.
        /// </summary>
        public BalancaPrixRedeFast()
        {
            DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.Sem_Remocao_Acentuacao;
        }
        #endregion

        #region [ Attributes ]
        /// <summary>
        /// Failure count per frame size in bytes, kept for the life of the instance. A size first
        /// seen on success is stored with 0, and one first seen on failure with 1. Each later
        /// failure adds 1, and success never lowers a count. Growth in TransmitePorFrames only
        /// picks sizes recorded here with fewer than 2 failures.
        /// </summary>
        private Dictionary<Int32, Int32> dicTamanhoLote = new Dictionary<int, int>();
        /// <summary>
        /// Consecutive successful frames at the current size. Any failed frame resets it to 0, and
        /// so does each growth attempt, which is tried once it reaches 5.
        /// </summary>
        private Int32 numSucessosTamanhoLoteAtual = 0;

        /// <summary>
        /// Set to the current time before each decoded record in the reception loops.
        /// </summary>
        private long ticks = 0;
        /// <summary>
        /// Shared builder and holder of the outgoing buffer lists; FinalizaComunicacaoBalanca sets
        /// it to null.
        /// </summary>
        private DadosRedeFast dadosFast = new DadosRedeFast();
        #endregion

        #region [ Events definitions ]


        /// <summary>
        /// Each event below is raised once per decoded record, and only when it has a subscriber;
        /// raising happens on the thread that processes the reply.
        /// </summary>
        public event ItemAcumuladoBalancaHandler OnItemAcumuladoBalanca;
        public event CapturaZeroBalancaHandler OnCapturaZeroBalanca;
        public event TransacaoBalancaHandler OnTransacaoBalanca;
        public event EtiquetaBalancaHandler OnEtiquetasBalanca;
        public event SobrecargaBalancaHandler OnSobrecargaBalanca;

        #endregion
        #region [ Properties ]
        /// <summary>
        /// Replacing the builder discards whatever buffers and flags the previous instance held;
        /// every build method assigns Balanca and ObjetoBalanca again before using it.
        /// </summary>
        public DadosRedeFast DadosFast
        {
            get { return dadosFast; }
            set { this.dadosFast = value; }
        }
        #endregion

        #region [ Abstract Methods as implementations ]
        /// <summary>
        /// Picks one buffer builder per data type for a normal transfer; types with no case build
        /// nothing. Balanca and ObjetoBalanca are assigned first so the chosen builder works
        /// against this scale.
        /// </summary>
        internal override void ApplyTransferOption(TipoDadoEnum pDadoFoco, OpcoesComunicacaoEnum pOpcoesComunicacao)
        {
            DadosFast.Balanca = Codigo;
            DadosFast.ObjetoBalanca = this;

            switch (pDadoFoco)
            {
                case TipoDadoEnum.ConfiguracaoCombo:
                    DadosFast.MontaBufferConfiguracaoEtiqueta();
                    break;
                case TipoDadoEnum.Itens:
                    DadosFast.MontaBufferItens(pOpcoesComunicacao);
                    break;
                case TipoDadoEnum.Msg:
                    DadosFast.MontaBufferMensagem();
                    break;
                case TipoDadoEnum.TextoGenericoMovel:
                    DadosFast.MontaBufferTextoGenerico();
                    break;
                case TipoDadoEnum.MsgInformacaoNutricional:
                    DadosFast.MontaBufferInformacaoExtra(pOpcoesComunicacao);
                    break;
                case TipoDadoEnum.InformacaoNutricional:
                    DadosFast.MontaBufferInformacaoNutricional(pOpcoesComunicacao);
                    break;
                case TipoDadoEnum.Fornecedor:
                    DadosFast.MontaBufferFornecedor(pOpcoesComunicacao);
                    break;
                case TipoDadoEnum.Conservacao:
                    DadosFast.MontaBufferConservacao(pOpcoesComunicacao);
                    break;
                case TipoDadoEnum.Fracionador:
                    DadosFast.MontaBufferFracionador(pOpcoesComunicacao);
                    break;
                case TipoDadoEnum.CampoExtra1:
                    DadosFast.MontaBufferCampoExtra1(pOpcoesComunicacao);
                    break;
                case TipoDadoEnum.CampoExtra2:
                    this.DadosFast.MontaBufferCampoExtra2(pOpcoesComunicacao);
                    break;
                case TipoDadoEnum.CampoExtra3:
                    this.DadosFast.MontaBufferCampoExtra3(pOpcoesComunicacao);
                    break;
                case TipoDadoEnum.CampoExtra4:
                    this.DadosFast.MontaBufferCampoExtra4(pOpcoesComunicacao);
                    break;
                // Zeroing the scale reuses the image-clearing builder rather than a builder of its
                // own.
                case TipoDadoEnum.ZeraBalanca:
                    DadosFast.MontaBufferLimparImagem();
                    break;
                // The clear buffer is built before the image buffer, in that order, each time a
                // generic image is sent.
                case TipoDadoEnum.ImagemGenerico:
                    DadosFast.MontaBufferLimparImagem();
                    DadosFast.MontaBufferImagem();
                    break;
                case TipoDadoEnum.SomGenerico:
                    DadosFast.MontaBufferSom(pOpcoesComunicacao);
                    break;
                case TipoDadoEnum.Tara:
                    DadosFast.MontaBufferTaras();
                    break;
                case TipoDadoEnum.Teclado:
                    DadosFast.MontaBufferTeclado();
                    break;
                case TipoDadoEnum.Midias:
                    this.DadosFast.MontaBufferMidias(pOpcoesComunicacao);
                    break;
            }
        }
        /// <summary>
        /// Handles only the two firmware types; the matching update flag is set to true before its
        /// builder runs, so the builder can already read it. Other types build nothing.
        /// </summary>
        internal override void ApplyFastOption(TipoDadoEnum pDadoFoco, OpcoesComunicacaoEnum pOpcoesComunicacao)
        {
            DadosFast.Balanca = Codigo;
            DadosFast.ObjetoBalanca = this;

            switch (pDadoFoco)
            {

                case TipoDadoEnum.FirmwareBalanca:
                    DadosFast.AtualizaFirmwareBalanca = true;
                    DadosFast.MontaBufferFirmwareBalanca();
                    break;
                case TipoDadoEnum.FirmwareDisplay:
                    DadosFast.AtualizaFirmwareDisplay = true;
                    DadosFast.MontaBufferDisplayBalanca();
                    break;
                
            }
        }
        /// <summary>
        /// The base check runs first, but both branches replace its result with
        /// VerificaEstadoDetalhadoBalanca's answer and any firmware rule that follows.
        /// </summary>
        internal override Boolean CanStartTransmission(Int32 numeroTentativas)
        {
            Boolean retorno = base.CanStartTransmission(numeroTentativas);
            // First branch: a target firmware version is configured and the update is not forced.
            if (!string.IsNullOrEmpty(DadosFast.VersaoFirmware) && !DadosFast.ForcaUpdateFirmware)
            {
                retorno = VerificaEstadoDetalhadoBalanca(false, numeroTentativas);
                if (retorno)
                {
                    // The scale's reported version is normalized and compared with the target. The
                    // equality result goes to SinalizadorInterno, whose parameterless form is read
                    // back. If the scale already reports the target version, PodeAtualizarFirmware
                    // becomes false and transmission is refused.
                    DadosFast.SinalizadorInterno((ScaleFileLoader.NormalizeKey(Alnolor.Componentes.Metodos.NullAsString(InformacoesBalanca.Versao)).CompareTo(this.DadosFast.VersaoFirmware) == 0));
                    DadosFast.PodeAtualizarFirmware = !DadosFast.SinalizadorInterno();
                    retorno = DadosFast.PodeAtualizarFirmware;
                }
            }
            else
            {
                // Second branch: no target version, or the update is forced; only a
                // BalancaPrix4Plus gets its firmware flags recalculated here.
                retorno = VerificaEstadoDetalhadoBalanca(false, numeroTentativas);
                if (this is BalancaPrix4Plus)
                {
                    if (retorno)
                    {
                        // String CompareTo is culture-sensitive text ordering, not numeric, so
                        // multi-digit version parts compare character by character.
                        DadosFast.PodeAtualizarFirmware = (Alnolor.Componentes.Metodos.NullAsString(InformacoesBalanca.Versao).CompareTo(VERSAO_MINIMA_BAL_MICRO_STICK) >= 0);
                        if (DadosFast.PodeAtualizarFirmware)
                        {
                            // Because this runs only when the version is at least
                            // VERSAO_MINIMA_BAL_MICRO_STICK, the first clause holds only for a
                            // version equal to that constant. The second clause is bounded above
                            // and below by the same constant. A loader is therefore flagged only
                            // for versions that compare equal to one of the two constants.
                            DadosFast.PrecisaLoader = (Alnolor.Componentes.Metodos.NullAsString(InformacoesBalanca.Versao).CompareTo(VERSAO_MINIMA_BAL_MICRO_STICK) <= 0 || (Alnolor.Componentes.Metodos.NullAsString(InformacoesBalanca.Versao).CompareTo(VERSAO_MINIMA_BAL_MICRO_STICK_CHECKSUM) >= 0 && InformacoesBalanca.Versao.CompareTo(VERSAO_MINIMA_BAL_MICRO_STICK_CHECKSUM) <= 0));
                        }
                        else
                        {
                            DadosFast.PrecisaLoader = false;
                        }
                    }
                }
            }

            return retorno;
        }
        /// <summary>
        /// For scales other than BalancaPrix5Plus, the result is just DadosFast.RecebeSobrecarga.
        /// For a BalancaPrix5Plus that flag is ignored here, and the answer depends on the detailed
        /// state check and a minimum version. RecebeSobrecargaPrix5Plus still tests the flag, so
        /// with it off the overload reply is not decoded.
        /// </summary>
        private Boolean VerificaSobrecargaPrix5Plus(Int32 numeroTentativas)
        {
            Boolean retorno = DadosFast.RecebeSobrecarga;
            if (this is BalancaPrix5Plus)
            {
                retorno = VerificaEstadoDetalhadoBalanca(false, numeroTentativas);
                if (retorno)
                {
                    // Verifica se a versão é maior ou igual a versão em que foram realizadas as melhorias da sobrecarga
                    retorno = InformacoesBalanca.Versao.CompareTo(VERSAO_MINIMA_DINAMICO_SOBRECARGA_PRIX5_PLUS) >= 0;
                }
            }
            return retorno;
        }
        /// <summary>
        /// Builds deletion buffers per data type; Tara and any type without a case build nothing.
        /// </summary>
        internal override void MontaBufferParaExcluirBalanca(TipoDadoEnum pDadoFoco)
        {
            DadosFast.Balanca = Codigo;
            DadosFast.ObjetoBalanca = this;

            switch (pDadoFoco)
            {

                case TipoDadoEnum.Itens:
                    DadosFast.MontaBufferExclusaoItens();
                    break;

                case TipoDadoEnum.MsgInformacaoNutricional:
                    DadosFast.MontaBufferExclusaoInformacaoExtra();
                    break;

                case TipoDadoEnum.InformacaoNutricional:
                    DadosFast.MontaBufferExclusaoInformacaoNutricional();
                    break;

                case TipoDadoEnum.Fornecedor:
                    DadosFast.MontaBufferExclusaoFornecedor();
                    break;

                case TipoDadoEnum.Conservacao:
                    DadosFast.MontaBufferExclusaoConservacao();
                    break;

                case TipoDadoEnum.Fracionador:
                    DadosFast.MontaBufferExclusaoFracionador();
                    break;

                case TipoDadoEnum.CampoExtra1:
                    DadosFast.MontaBufferExclusaoCampoExtra1();
                    break;

                case TipoDadoEnum.CampoExtra2:
                    DadosFast.MontaBufferExclusaoCampoExtra2();
                    break;
                case TipoDadoEnum.CampoExtra3:
                    DadosFast.MontaBufferExclusaoCampoExtra3();
                    break;
                case TipoDadoEnum.CampoExtra4:
                    DadosFast.MontaBufferExclusaoCampoExtra4();
                    break;
                case TipoDadoEnum.Midias:
                    this.DadosFast.MontaBufferExclusMidia();
                    break;
                case TipoDadoEnum.Tara:
                    break;
            }
        }
        internal override void OnTransmissionCompleted()
        {
            DadosFast.PreparaDadoParaTx(true);
        }
        /// <summary>
        /// Ceiling of (length minus the second argument) divided by the current
        /// QTD_BYTES_POR_FRAME; callers pass 0 or the bytes already sent. Example: 2500 bytes from
        /// offset 0 at 1000 per frame gives 2 remainder 500, so 3 frames. Nothing left gives 0, and
        /// a frame size of 0 throws DivideByZeroException.
        /// </summary>
        private int CalculaQtdFramesPorParte(byte[] dados, int qtdBytesPorFrame)
        {
            int sobraDados = dados.Length - qtdBytesPorFrame;
            int qtdFramesPorParte = sobraDados / QTD_BYTES_POR_FRAME;

            if (sobraDados % QTD_BYTES_POR_FRAME != 0)
            {
                qtdFramesPorParte++;
            }
            return qtdFramesPorParte;
        }
        /// <summary>
        /// Sends one buffer as frames numbered from 1 and waits for the polled reply after each.
        /// Success moves to the next frame, other replies retry the same frame, and a CRC error
        /// restarts the buffer at frame 1. Returns true only when the last frame ends in Sucesso.
        /// </summary>
        private Boolean TransmitePorFrames(byte[] dados, ulong pTipoDePacote, bool pFoiEditado, int tentativaTransmissao, ref decimal progressoEnvio, ref decimal progressoDesign, bool pPodeSerBufferAlterado, int numBufferAtual, int qtdBuffers, decimal progressoMonitoradoAtual)
        {
            bool retorno;
            int parteTamanhoBF = 0;
            int qtdTotalFrames;
            decimal bytesJaTransmitidos;
            int tamanhoPacoteTx;
            // The base class returns false, so frame sizes change only in subclasses that override
            // VersaoBalancaDeteccaoDesempenhoRedeAutomatico.
            Boolean fazAjusteDinamico = VersaoBalancaDeteccaoDesempenhoRedeAutomatico();
            try
            {
                // On a new outer attempt from the second on, sizing restarts at twice the last
                // successful size, capped at the original. Example: last success 400 gives 800;
                // 700 gives 1400, cut to the original if that is smaller.
                // _ultimaTentativaTransmissao keeps this from repeating for every buffer of the
                // same attempt.
                if (fazAjusteDinamico && _ultimaTentativaTransmissao != tentativaTransmissao && tentativaTransmissao >= 2)
                {
                    _ultimaTentativaTransmissao = tentativaTransmissao;
                    QTD_BYTES_POR_FRAME = (_QTD_BYTES_POR_FRAME_SUCESSO * 2);
                    if (QTD_BYTES_POR_FRAME > QTD_BYTES_POR_FRAME_ORIGINAL)
                    {
                        QTD_BYTES_POR_FRAME = QTD_BYTES_POR_FRAME_ORIGINAL;
                    }
                    GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, String.Format(RSG.mensagemBancoIncrementaFrameAuto, tentativaTransmissao, QTD_BYTES_POR_FRAME), CategoriaLogAplicacao.Logger, METODO_CHAMADA_ORIGINAL);
                }
                // Per-frame reply timeout: the full-load value, or the changed-data value when
                // this buffer may hold changed records, doubled in ModoComunicaEOpera (3000 ms
                // becomes 6000 ms).
                Int32 timeOutCargaAgora = TimeOutCargaCompleta;
                if (pPodeSerBufferAlterado)
                {
                    timeOutCargaAgora = TimeOutCargaAlterados;
                }
                if (this.ModoComunicaEOpera)
                {
                    timeOutCargaAgora *= 2;
                }
                // The frame count depends on the current frame size and is recalculated each time
                // that size changes below.
                qtdTotalFrames = CalculaQtdFramesPorParte(dados, 0);
                retornoRedeFastTx = RetornosRedeFastTX.EmComunicacao;
                int numTentativas = 0;
                bytesJaTransmitidos = 0;
                parteTamanhoBF = 0;
                GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, String.Format("Tamanho Timeout para o envio do pacote: {0} calculados para Balanca {1}", timeOutCargaAgora, Codigo), CategoriaLogAplicacao.Logger, METODO_CHAMADA_ORIGINAL);
                // Stops when every frame is sent, when the status leaves EmComunicacao (final
                // success or failure), or on cancellation; cancellation leaves EmComunicacao, so
                // the method returns false.
                while ((parteTamanhoBF < qtdTotalFrames && retornoRedeFastTx == RetornosRedeFastTX.EmComunicacao && !ComunicacaoCancelada))
                {
                    // Frame addresses are 1-based, and the frame whose address equals
                    // qtdTotalFrames is flagged to TxBalFast as the last one.
                    enderecoRedeFast = parteTamanhoBF + 1;
                    // The frame is allocated at full size, filled from the current offset, then
                    // trimmed to the bytes actually copied; with 2500 bytes at 1000 per frame the
                    // third frame holds 500.
                    byte[] buffer = new Byte[QTD_BYTES_POR_FRAME];
                    tamanhoPacoteTx = dados.Length - (int)bytesJaTransmitidos;
                    if (tamanhoPacoteTx > QTD_BYTES_POR_FRAME)
                    {
                        tamanhoPacoteTx = QTD_BYTES_POR_FRAME;
                    }
                    GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, string.Format(RSG.mensagemBancoTransmissaoAtualFrameSize, tentativaTransmissao, tamanhoPacoteTx, enderecoRedeFast, qtdTotalFrames), CategoriaLogAplicacao.Logger, METODO_CHAMADA_ORIGINAL);
                    System.Buffer.BlockCopy(dados, (int)bytesJaTransmitidos, buffer, 0, tamanhoPacoteTx);
                    System.Array.Resize(ref buffer, tamanhoPacoteTx);
                    // If TxBalFast reports it could not send, the buffer fails at once, with no
                    // wait and no retry.
                    if (this.TxBalFast(buffer, tamanhoPacoteTx, enderecoRedeFast, enderecoRedeFast == qtdTotalFrames, pTipoDePacote, numBufferAtual, pFoiEditado, true))
                    {
                        numTentativas++;
                        DateTime dataAgora;
                        TimeSpan intervaloRecurso = new TimeSpan();

                        dataAgora = DateTime.Now;
                        long tickAtual = dataAgora.Ticks;
                        // Polls every 2 ms. MonitoraRetornoPedidoEstadoBalanca updates
                        // retornoRedeFastTx from the scale's reply, and the wait ends on any
                        // change or when the timeout elapses.
                        do
                        {
                            Thread.Sleep(2);
                            this.MonitoraRetornoPedidoEstadoBalanca();
                            dataAgora = DateTime.Now;
                            intervaloRecurso = new TimeSpan(dataAgora.Ticks - tickAtual);
                        } while ((retornoRedeFastTx == RetornosRedeFastTX.EmComunicacao && intervaloRecurso.TotalMilliseconds < timeOutCargaAgora));
                        // A size is recorded as known with zero failures on its first success;
                        // existing failure counts are kept.
                        if (retornoRedeFastTx == RetornosRedeFastTX.Sucesso)
                        {
                            if (!dicTamanhoLote.ContainsKey(tamanhoPacoteTx))
                            {
                                this.dicTamanhoLote.Add(tamanhoPacoteTx, 0);
                            }
                            numSucessosTamanhoLoteAtual++;
                            _QTD_BYTES_POR_FRAME_SUCESSO = QTD_BYTES_POR_FRAME;
                            // Sucesso on a frame that is not the last is turned back into
                            // EmComunicacao so the loop continues; on the last frame it stays,
                            // which ends the loop and yields true.
                            if (enderecoRedeFast != qtdTotalFrames)
                            {
                                retornoRedeFastTx = RetornosRedeFastTX.EmComunicacao;
                            }
                            parteTamanhoBF++;
                            bytesJaTransmitidos += tamanhoPacoteTx;
                            // progressoDesign accumulates bytes sent across all buffers, and
                            // progressoEnvio is that as a percentage of the total passed in.
                            // Example: 500 of 2000 bytes gives 25.
                            progressoDesign = progressoDesign + tamanhoPacoteTx;
                            progressoEnvio = ((progressoDesign / progressoMonitoradoAtual) * 100);
                            numTentativas = 0;
                            // After 5 straight successes, and not on the last frame, the code
                            // looks for the smallest recorded size of at least double the current
                            // frame with fewer than 2 failures. Example: frame 300 with {300:0,
                            // 600:1, 1200:3} needs a key above 599, so 600 is chosen. With no
                            // match FirstOrDefault yields key 0, which fails the next check and
                            // leaves the size unchanged.
                            if (fazAjusteDinamico && this.numSucessosTamanhoLoteAtual >= 5 && retornoRedeFastTx == RetornosRedeFastTX.EmComunicacao)
                            {//Sempre tentar aumentar a quantidade de bytes na transmissão                            
                                numSucessosTamanhoLoteAtual = 0;
                                int tamanhoEsperado = tamanhoPacoteTx * 2 - 1;
                                var maiorCodigoBalancaComSucessoAtingido = (from item in dicTamanhoLote orderby item.Key select item).FirstOrDefault(item => item.Key > tamanhoEsperado && item.Value < 2);
                                if (maiorCodigoBalancaComSucessoAtingido.Key > tamanhoPacoteTx && maiorCodigoBalancaComSucessoAtingido.Value < 2)
                                {
                                    QTD_BYTES_POR_FRAME = maiorCodigoBalancaComSucessoAtingido.Key;
                                    GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, String.Format(RSG.mensagemBancoIncrementaFrameAuto, tentativaTransmissao, QTD_BYTES_POR_FRAME), CategoriaLogAplicacao.Logger, METODO_CHAMADA_ORIGINAL);
                                    // Frames already sent plus the frames still needed for the
                                    // remaining bytes at the new size.
                                    qtdTotalFrames = enderecoRedeFast + CalculaQtdFramesPorParte(dados, (int)bytesJaTransmitidos);

                                }
                            }
                        }
                        else
                        {
                            // A failed or timed-out frame breaks the success streak and raises
                            // this size's failure count.
                            numSucessosTamanhoLoteAtual = 0;
                            if (!dicTamanhoLote.ContainsKey(tamanhoPacoteTx))
                            {
                                this.dicTamanhoLote.Add(tamanhoPacoteTx, 1);
                            }
                            else
                            {
                                dicTamanhoLote[tamanhoPacoteTx] += 1;
                            }
                            // numTentativas counts sends of the current frame and is reset only on
                            // success, so CRC restarts also use up these attempts. With
                            // NumeroTentativas 3, the third failed wait fails the buffer.
                            if (numTentativas >= this.ConfiguracaoComunicacao.NumeroTentativas)
                            {
                                retornoRedeFastTx = RetornosRedeFastTX.FalhaComunicacao;
                                GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, string.Format(RSG.mensagemBancoFalhaNaComunicacao, tentativaTransmissao, tamanhoPacoteTx, enderecoRedeFast, qtdTotalFrames, dicTamanhoLote[tamanhoPacoteTx]), CategoriaLogAplicacao.Logger, METODO_CHAMADA_ORIGINAL);
                            }
                            else
                            {
                                if (retornoRedeFastTx == RetornosRedeFastTX.IgnorarTimeout)
                                {
                                    GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, string.Format(RSG.mensagemBancoMessageReceived, tentativaTransmissao, tamanhoPacoteTx, enderecoRedeFast, qtdTotalFrames), CategoriaLogAplicacao.Logger, METODO_CHAMADA_ORIGINAL);
                                }
                                // A CRC error restarts the whole buffer from frame 1 and removes
                                // this buffer's bytes from the shared progress so they are not
                                // counted twice.
                                if (retornoRedeFastTx == RetornosRedeFastTX.ErroCRC)
                                {
                                    GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, string.Format(RSG.mensagemBancoCRCMismatch, tentativaTransmissao, tamanhoPacoteTx, enderecoRedeFast, qtdTotalFrames), CategoriaLogAplicacao.Logger, METODO_CHAMADA_ORIGINAL);
                                    parteTamanhoBF = 0;
                                    enderecoRedeFast = 1;
                                    progressoDesign -= bytesJaTransmitidos;
                                    progressoEnvio = ((progressoDesign / progressoMonitoradoAtual) * 100);
                                    bytesJaTransmitidos = 0;
                                }
                                else
                                {
                                    GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, string.Format(RSG.mensagemBancoTentandoReenviarPacote, tentativaTransmissao, tamanhoPacoteTx, enderecoRedeFast, qtdTotalFrames, dicTamanhoLote[tamanhoPacoteTx]), CategoriaLogAplicacao.Logger, METODO_CHAMADA_ORIGINAL);
                                }
                                // Any other reply is retried with the same frame address on the
                                // next pass.
                                retornoRedeFastTx = RetornosRedeFastTX.EmComunicacao;
                                // Shrinks the frame size: a failing last frame under 600 bytes
                                // halves the configured size, and otherwise the size becomes half
                                // the failing frame's length. The floor is 300. Examples: a
                                // 1000-byte frame gives 500; a last frame of 400 at size 1000
                                // gives 500; a 500-byte frame gives 250, raised to 300.
                                if (fazAjusteDinamico)
                                {
                                    if (enderecoRedeFast == qtdTotalFrames && tamanhoPacoteTx < 600)
                                    {
                                        QTD_BYTES_POR_FRAME /= 2;
                                    }
                                    else
                                    {
                                        QTD_BYTES_POR_FRAME = tamanhoPacoteTx / 2;
                                    }
                                    if (QTD_BYTES_POR_FRAME < 300)
                                    {
                                        QTD_BYTES_POR_FRAME = 300;
                                    }
                                    GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, string.Format(RSG.mensagemBancoDecrementaFrameAuto, tentativaTransmissao, QTD_BYTES_POR_FRAME), CategoriaLogAplicacao.Logger, METODO_CHAMADA_ORIGINAL);
                                    // Frames before the current one plus frames for the unsent
                                    // bytes at the new size; after a CRC restart this is 0 + all
                                    // frames of the buffer.
                                    qtdTotalFrames = (enderecoRedeFast - 1) + CalculaQtdFramesPorParte(dados, (int)bytesJaTransmitidos);
                                }
                            }
                        }
                    }
                    else
                    {
                        retornoRedeFastTx = RetornosRedeFastTX.FalhaComunicacao;
                    }
                    // Progress is reported after every frame attempt, successful or not.
                    this.MarcaEstadoBalanca(tentativaTransmissao, (int)progressoEnvio, this.EstadoBalanca);
                }
            }
            catch
            {
                // Any exception while sending counts as a communication failure for this buffer.
                retornoRedeFastTx = RetornosRedeFastTX.FalhaComunicacao;
            }
            retorno = retornoRedeFastTx == RetornosRedeFastTX.Sucesso;
            return retorno;
        }

        /// <summary>
        /// The three lists are parallel and read by the same index in GetStateAfterTransmission, so
        /// they are emptied together before a new set is built.
        /// </summary>
        internal override void OnBeforeTransmission()
        {

            DadosFast.ListaBufferAlteradosToTx.Clear();
            DadosFast.ListaBytesToTx.Clear();
            DadosFast.ListaCrcToTx.Clear();
        }

        /// <summary>
        /// With nothing queued, the result is CompletaComunicacao and nothing is sent. Otherwise
        /// each buffer gets up to NumeroTentativas calls to TransmitePorFrames, and the first
        /// buffer that fails all of them stops the loop with FalhaNaComunicacao. The finally block
        /// adds elapsed milliseconds to TempoTranmissao and reports 100% with the final state, even
        /// after an exception.
        /// </summary>
        internal override EstadoComunicacaoBalancaEnum GetStateAfterTransmission(int numeroTentativas)
        {
            DateTime agora = DateTime.Now;
            EstadoComunicacaoBalancaEnum estadoNovo = EstadoComunicacaoBalancaEnum.FalhaNaComunicacao;

            try
            {
                Decimal tamBytesTxBalanca = 0;
                Decimal progEnvio = 0;
                Decimal progDesign = 0;

                // This byte total is the progress denominator for every frame; inside the branch
                // below it is never zero.
                tamBytesTxBalanca = this.DadosFast.ListaBytesToTx.Sum(item => item.Length);

                if (tamBytesTxBalanca != Decimal.Zero)
                {
                    GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, string.Format(RSG.mensagemBancoTransmissaoPacote, numeroTentativas, tamBytesTxBalanca), CategoriaLogAplicacao.Logger, METODO_CHAMADA_ORIGINAL);
                    estadoNovo = EstadoComunicacaoBalancaEnum.EnviandoDados;
                    this.MarcaEstadoBalanca(numeroTentativas, (int)progEnvio, this.EstadoBalanca);
                    for (int indexBufferTx = 0; indexBufferTx < this.DadosFast.ListaBytesToTx.Count && estadoNovo == EstadoComunicacaoBalancaEnum.EnviandoDados && !ComunicacaoCancelada; indexBufferTx++)
                    {
                        bool resultOpPorParte = false;
                        var numeroTentativasPorParte = 0;

                        while (!resultOpPorParte && numeroTentativasPorParte < this.ConfiguracaoComunicacao.NumeroTentativas && !ComunicacaoCancelada)
                        {
                            // Progress is snapshotted so a failed attempt's partial sends can be
                            // rolled back before the retry.
                            Decimal progDesignAntes = progDesign;
                            Decimal progEnvioAntes = progEnvio;
                            resultOpPorParte =
                            this.TransmitePorFrames(this.DadosFast.ListaBytesToTx[indexBufferTx], this.DadosFast.ListaCrcToTx[indexBufferTx],
                                indexBufferTx == this.DadosFast.ListaBytesToTx.Count - 1,
                                numeroTentativas,
                                ref progEnvio,
                                ref progDesign,
                                this.DadosFast.ListaBufferAlteradosToTx[indexBufferTx], indexBufferTx,
                                numeroTentativasPorParte,
                                tamBytesTxBalanca);
                            if (!resultOpPorParte)
                            {
                                progDesign = progDesignAntes;
                                progEnvio = progEnvioAntes;
                            }
                            numeroTentativasPorParte++;
                        }

                        if (!resultOpPorParte)
                        {
                            estadoNovo = EstadoComunicacaoBalancaEnum.FalhaNaComunicacao;
                        }
                        else
                        {
                            // Each buffer's length is added to CaracteresTransmitidos once, only
                            // after it is fully sent.
                            this.CaracteresTransmitidos += this.DadosFast.ListaBytesToTx[indexBufferTx].Length;
                        }
                    }
                    // Cancellation takes precedence over the state, even if every buffer was sent.
                    if (this.ComunicacaoCancelada)
                    {
                        estadoNovo = EstadoComunicacaoBalancaEnum.ComunicacaoCancelada;
                    }
                    else
                    {
                        if (estadoNovo == EstadoComunicacaoBalancaEnum.EnviandoDados)
                        {
                            estadoNovo = EstadoComunicacaoBalancaEnum.CompletaComunicacao;
                        }
                    }
                }
                else
                {
                    estadoNovo = EstadoComunicacaoBalancaEnum.CompletaComunicacao;
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, base.GetType().ToString(), CategoriaLogAplicacao.LogError);
                estadoNovo = EstadoComunicacaoBalancaEnum.FalhaNaComunicacao;
            }
            finally
            {
                this.TempoTranmissao += (long)(DateTime.Now.Subtract(agora)).TotalMilliseconds;
                this.MarcaEstadoBalanca(numeroTentativas, 100, estadoNovo);
            }
            return estadoNovo;
        }

        /// <summary>
        /// Runs one request/reply cycle until the scale signals the end, no table, or too many
        /// failures. bytePadraoRede starts at '0' and goes out with each request; the decoders set
        /// it from each reply. FimRx, FimRXComDados and SemTabela count as complete, and anything
        /// else as failure.
        /// </summary>
        private EstadoComunicacaoBalancaEnum RecebeDadoBalancaPre(TipoRecepcao tipoRecepcao, int numeroTentativas)
        {
            EstadoComunicacaoBalancaEnum _estadoNovo = EstadoComunicacaoBalancaEnum.EnviandoDados;
            int parteBufferRx = 0;
            try
            {
                Byte byteAnterior = (Byte)'0';
                bytePadraoRede = (Byte)'0';

                parteBufferRx = 0;
                retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
                while ((retornoRedeFastRx == RetornosRedeFastRX.ContinuaRx && parteBufferRx < this.ConfiguracaoComunicacao.NumeroTentativas))
                {
                    // The byte sent is kept so a failed exchange can send the same byte again.
                    byteAnterior = bytePadraoRede;
                    // If the request cannot be sent, there is no wait, and the status, still
                    // ContinuaRx, is counted as a failure below.
                    if (SendReceptionRequest(tipoRecepcao, bytePadraoRede))
                    {
                        DateTime dataAgora;
                        TimeSpan intervaloRecurso = new TimeSpan();

                        dataAgora = DateTime.Now;
                        long tickAtual = dataAgora.Ticks;
                        do
                        {
                            Thread.Sleep(2);
                            this.MonitoraRetornoPedidoEstadoBalanca();
                            dataAgora = DateTime.Now;
                            intervaloRecurso = new TimeSpan(dataAgora.Ticks - tickAtual);
                        } while ((retornoRedeFastRx == RetornosRedeFastRX.ContinuaRx && intervaloRecurso.TotalMilliseconds < TimeOutRecepcao));
                    }
                    switch (retornoRedeFastRx)
                    {
                        // A timeout or checksum failure counts toward NumeroTentativas and
                        // restores the earlier byte; after the last allowed failure the status is
                        // left as it is, which maps to FalhaNaComunicacao.
                        case RetornosRedeFastRX.ContinuaRx:
                        case RetornosRedeFastRX.FalhaCKS:
                            parteBufferRx++;
                            if (parteBufferRx < this.ConfiguracaoComunicacao.NumeroTentativas)
                            {
                                retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
                                bytePadraoRede = byteAnterior;
                            }
                            break;
                        // An intermediate page keeps the loop going without using a retry, with
                        // the byte the decoder set for the next request.
                        case RetornosRedeFastRX.SucessoIntermediario:
                            retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
                            break;
                    }
                }

                if (retornoRedeFastRx == RetornosRedeFastRX.FimRx || retornoRedeFastRx == RetornosRedeFastRX.FimRXComDados || retornoRedeFastRx == RetornosRedeFastRX.SemTabela)
                {
                    _estadoNovo = EstadoComunicacaoBalancaEnum.CompletaComunicacao;
                }
                else
                {
                    _estadoNovo = EstadoComunicacaoBalancaEnum.FalhaNaComunicacao;
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, base.GetType().ToString(), CategoriaLogAplicacao.LogError);
                _estadoNovo = EstadoComunicacaoBalancaEnum.FalhaNaComunicacao;
                // Besides returning failure, the exception path reports 100% progress with the
                // failed state.
                MarcaEstadoBalanca(numeroTentativas, 100, EstadoComunicacaoBalancaEnum.FalhaNaComunicacao);
            }
            return _estadoNovo;

        }
        /// <summary>
        /// The general total with clearing is requested only after the per-item accumulated data
        /// completes; otherwise the result stays FalhaNaComunicacao.
        /// </summary>
        internal override EstadoComunicacaoBalancaEnum ResolveStateForType28(int numeroTentativas)
        {
            EstadoComunicacaoBalancaEnum _estadoNovo = EstadoComunicacaoBalancaEnum.FalhaNaComunicacao;
            // Entrado aqui para acumulado geral de pesagens com limpeza
            if (this.RecebeDadoBalancaPre(TipoRecepcao.Acumulados, numeroTentativas) == EstadoComunicacaoBalancaEnum.CompletaComunicacao)
            {
                _estadoNovo = this.RecebeDadoBalancaPre(TipoRecepcao.AcumuladoGeralComLimpeza, numeroTentativas);
            }
            return _estadoNovo;
        }

        /// <summary>
        /// Hourly labels, then hourly transactions, must both complete. Overloads are requested
        /// only when VerificaSobrecargaPrix5Plus allows it, and then their result replaces
        /// CompletaComunicacao.
        /// </summary>
        internal override EstadoComunicacaoBalancaEnum ResolveStateForType29(int numeroTentativas)
        {
            EstadoComunicacaoBalancaEnum _estadoNovo = EstadoComunicacaoBalancaEnum.FalhaNaComunicacao;
            if (this.RecebeDadoBalancaPre(TipoRecepcao.ImpressoesPorHora, numeroTentativas) == EstadoComunicacaoBalancaEnum.CompletaComunicacao)
            {
                if (this.RecebeDadoBalancaPre(TipoRecepcao.TransacoesPorHora, numeroTentativas) == EstadoComunicacaoBalancaEnum.CompletaComunicacao)
                {
                    _estadoNovo = EstadoComunicacaoBalancaEnum.CompletaComunicacao;
                    if (VerificaSobrecargaPrix5Plus(numeroTentativas))
                    {
                        _estadoNovo = this.RecebeDadoBalancaPre(TipoRecepcao.Sobrecargas, numeroTentativas);
                    }

                }
            }
            return _estadoNovo;
        }

        /// <summary>
        /// Metodo responsavel por identificar qe tipo do pacote para proceder a leitura do dado a partir de estrutura pre-definida para cada
        /// tipo
        /// </summary>
        /// <param name="pDados">Buffer de dados recebidos a ser interpretado</param>
        /// <returns>Boolean indicando se pacote recebido atende o protocolo</returns>
        internal override Boolean ProcessUnknownFrame(Byte[] pDados)
        {
            Boolean retorno = true;
            Byte[] res = null;
            TipoRespostaRecepcao tipoResposta;
            try
            {
                res = null;
                // The first two bytes are dropped; the reply type is the high nibble of pDados[2],
                // which becomes res[0]. Under 3 bytes, the copy or the index throws, and the error
                // is logged with false returned. An unknown type ends reception with FimRx but
                // still returns true.
                res = new byte[pDados.Length - 2];
                System.Buffer.BlockCopy(pDados, 2, res, 0, res.Length);
                tipoResposta = (TipoRespostaRecepcao)(pDados[2] & 0xF0);
                switch (tipoResposta)
                {
                    case TipoRespostaRecepcao.Recebe_Acumulados_Novo:
                        RecebeAcumulados(res);
                        break;
                    case TipoRespostaRecepcao.Recebe_Acumulado_Geral_Limpa_Novo:
                    case TipoRespostaRecepcao.Recebe_Acumulado_Geral_Novo:
                        RecebeAcumuladoGeral(res);
                        break;
                    case TipoRespostaRecepcao.Recebe_Transacoes_Hora_Novo:
                        RecebeTransacoesPorHora(res);
                        break;
                    case TipoRespostaRecepcao.Recebe_Etiquetas_Hora_Novo:
                        RecebeImpressoesPorHora(res);
                        break;
                    case TipoRespostaRecepcao.Recebe_Sobrecargas_Prix5_Plus:
                        RecebeSobrecargaPrix5Plus(res);
                        break;
                    default:
                        retornoRedeFastRx = RetornosRedeFastRX.FimRx;
                        break;
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, base.GetType().ToString(), CategoriaLogAplicacao.LogError);
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Longer replies are trimmed to the struct size before mapping. bytePadraoRede becomes the
        /// low nibble of amr as an ASCII digit, so amr 0x25 gives '5'. amt picks the outcome: '0'
        /// is a data page, '1' the end and '3' no table. The last two need ams equal to amt,
        /// otherwise FalhaCKS.
        /// </summary>
        private void RecebeAcumulados(Byte[] pDados)
        {
            BalancaStructs.AccumulatedResponse PrixInteceptRx_Acumulado;
            PrixInteceptRx_Acumulado = new BalancaStructs.AccumulatedResponse();

            // Verifica se o buffer recebido contêm mais dados do que o esperado
            if (pDados.Length > Marshal.SizeOf(PrixInteceptRx_Acumulado))
            {
                Array.Resize(ref pDados, Marshal.SizeOf(PrixInteceptRx_Acumulado));
            }

            object estrutura = PrixInteceptRx_Acumulado;
            Alnolor.Componentes.Metodos.ByteArrayToStructure(pDados, ref estrutura);
            PrixInteceptRx_Acumulado = (BalancaStructs.AccumulatedResponse)estrutura;

            bytePadraoRede = (Byte)((Byte)(PrixInteceptRx_Acumulado.amr & 0x0F) | 0x30);

            switch ((Char)PrixInteceptRx_Acumulado.amt)
            {
                case '0':
                    if (DadosFast.ValidaBCCNaRecepcaoAcumulados)
                    {
                        if (ValidaChecksum(pDados, PrixInteceptRx_Acumulado.ams, pDados.Length))
                        {
                            // A decoded page returns SucessoIntermediario, so RecebeDadoBalancaPre
                            // requests the next one.
                            retornoRedeFastRx = PercorreConteudoAcumulado(PrixInteceptRx_Acumulado.amv, (int)PrixInteceptRx_Acumulado.amu);
                        }
                        else
                        {
                            retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
                        }
                    }
                    else
                    { //Processa de qualquer maneira. Não valida o bcc.
                        retornoRedeFastRx = PercorreConteudoAcumulado(PrixInteceptRx_Acumulado.amv, (int)PrixInteceptRx_Acumulado.amu);
                    }
                    break;

                case '1':
                    if (PrixInteceptRx_Acumulado.ams != PrixInteceptRx_Acumulado.amt)
                    {
                        retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
                    }
                    else
                    {
                        retornoRedeFastRx = RetornosRedeFastRX.FimRx;
                    }
                    break;
                case '3':
                    if (PrixInteceptRx_Acumulado.ams != PrixInteceptRx_Acumulado.amt)
                    {
                        retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
                    }
                    else
                    {
                        retornoRedeFastRx = RetornosRedeFastRX.SemTabela;
                    }
                    break;
                default:
                    retornoRedeFastRx = RetornosRedeFastRX.FimRx;
                    break;
            }
        }

        /// <summary>
        /// The checksum skips the first two bytes of the array it receives and covers up to
        /// pQuatidadeBytes. Only the trailing run of spaces is zeroed, so a tail 'A',' ',' '
        /// becomes 'A',0,0 and inner spaces stay. A count under 2 throws.
        /// </summary>
        private static Boolean ValidaChecksum(byte[] pDados, Byte pChecksumRecebido, int pQuatidadeBytes)
        {
            Byte[] aux = new Byte[pQuatidadeBytes - 2];
            Byte cksTemp;

            System.Buffer.BlockCopy(pDados, 2, aux, 0, aux.Length);

            //Gambi FAST, ajuste para remover os brancos do iar
            for (var i = aux.Length - 1; i >= 0 && aux[i] == ' '; i--)
            {
                aux[i] = 0;
            }

            cksTemp = Alnolor.Componentes.FuncoesCalculo.CalculaBCC(aux, aux.Length);

            return cksTemp == pChecksumRecebido;
        }


        /// <summary>
        /// Turns each packed record into an ItemAcumuladoBalanca event. Progress per item is 100
        /// divided by the item count. A count of 0, a count beyond the array, or unparsable digits
        /// throws; the exception is logged, FalhaCKS is returned, and events already raised stand.
        /// </summary>
        private RetornosRedeFastRX PercorreConteudoAcumulado(BalancaStructs.ItemAccumulatedRecord[] pAcumulado, int pQuantidadeItens)
        {
            RetornosRedeFastRX retorno = RetornosRedeFastRX.FalhaCKS;

            Int32 numBufferAtual = 1;

            try
            {
                decimal progDes = 0;
                decimal tamProgresso = (100 / (decimal)pQuantidadeItens);
                for (Int32 i = 0; i < pQuantidadeItens; i++)
                {
                    ticks = DateTime.Now.Ticks;
                    this.MarcaEstadoBalanca(numBufferAtual, (int)progDes, EstadoComunicacaoBalancaEnum.ComunicacaoEmAndamento);
                    //novo buffer;
                    Byte[] aTemp;
                    ItemAcumuladoBalanca eventoAcumulado = new ItemAcumuladoBalanca();
                    eventoAcumulado.Balanca = Codigo;
                    eventoAcumulado.Acumulado = new AcumuladoTO();
                    eventoAcumulado.Acumulado.Item = new ItemTO();

                    aTemp = new byte[6];
                    Alnolor.Componentes.Metodos.BcdToAsciiInv(pAcumulado[i].bpb, pAcumulado[i].bpb.Length, aTemp);

                    eventoAcumulado.Acumulado.Item.Codigo = Alnolor.Componentes.Metodos.ConvertByteListToString(aTemp);

                    aTemp = new Byte[8];
                    Alnolor.Componentes.Metodos.BcdToAsciiInv(pAcumulado[i].bpc, pAcumulado[i].bpc.Length, aTemp);

                    // The digit string is parsed with the current culture and scaled by
                    // DivisorPesoBalanca.
                    eventoAcumulado.Acumulado.Peso = (Convert.ToDecimal(Alnolor.Componentes.Metodos.ConvertByteListToString(aTemp)) / DivisorPesoBalanca);

                    aTemp = new Byte[8];
                    Alnolor.Componentes.Metodos.BcdToAsciiInv(pAcumulado[i].bpc, pAcumulado[i].bpc.Length, aTemp);

                    eventoAcumulado.Acumulado.Quantidade = Convert.ToInt32(Alnolor.Componentes.Metodos.ConvertByteListToString(aTemp));

                    aTemp = new Byte[8];

                    Alnolor.Componentes.Metodos.BcdToAsciiInv(pAcumulado[i].bpd, pAcumulado[i].bpd.Length, aTemp);

                    // Price digits are in hundredths: "00001250" becomes 12.50.
                    eventoAcumulado.Acumulado.Preco = Convert.ToDecimal(Alnolor.Componentes.Metodos.ConvertByteListToString(aTemp)) / 100;

                    aTemp = new Byte[4];

                    Alnolor.Componentes.Metodos.BcdToAsciiInv(pAcumulado[i].bpe, pAcumulado[i].bpe.Length, aTemp);
                    eventoAcumulado.Acumulado.Transacoes = Convert.ToInt32(Alnolor.Componentes.Metodos.ConvertByteListToString(aTemp));

                    if (this.OnItemAcumuladoBalanca != null)
                    {
                        OnItemAcumuladoBalanca(this, eventoAcumulado);
                    }

                    progDes += tamProgresso;
                }
                retorno = RetornosRedeFastRX.SucessoIntermediario;
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, base.GetType().ToString(), CategoriaLogAplicacao.LogError);
            }
            return retorno;
        }

        /// <summary>
        /// Unlike the other decoders, the reply is mapped without trimming. aez's low nibble as an
        /// ASCII digit selects the result: '1' and '2' are retried as FalhaCKS, '3' carries data
        /// and ends reception, and anything else ends it without data.
        /// </summary>
        private void RecebeAcumuladoGeral(Byte[] pDados)
        {
            BalancaStructs.CaptureZeroRecord PrixInteceptRx_AcumuladoGeral;
            PrixInteceptRx_AcumuladoGeral = new BalancaStructs.CaptureZeroRecord();

            object estrutura = PrixInteceptRx_AcumuladoGeral;
            Alnolor.Componentes.Metodos.ByteArrayToStructure(pDados, ref estrutura);
            PrixInteceptRx_AcumuladoGeral = (BalancaStructs.CaptureZeroRecord)estrutura;
            bytePadraoRede = (Byte)((Byte)(PrixInteceptRx_AcumuladoGeral.aez & 0x0F) | 0x30);
            switch ((Char)bytePadraoRede)
            {
                case (Char)'1':
                case (Char)'2':
                    retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
                    break;
                case (Char)'3':
                    this.RecebeAcumuladoGeral(PrixInteceptRx_AcumuladoGeral);
                    retornoRedeFastRx = RetornosRedeFastRX.FimRXComDados;
                    break;
                default:
                    retornoRedeFastRx = RetornosRedeFastRX.FimRx;
                    break;
            }
        }
        /// <summary>
        /// afg's bytes are copied into an Int32 in machine byte order, divided by 1500, and negated
        /// when aff is 'N'. Example: 3000 gives 2.0, or -2.0 with 'N'. The event is built only when
        /// there is a subscriber.
        /// </summary>
        private void RecebeAcumuladoGeral(BalancaStructs.CaptureZeroRecord pAcumuladoGeral)
        {
            CapturaZeroBalanca eventoCapturaZero;

            Int32 valorCaptura = 0;
            Byte[] tmabuffer = BitConverter.GetBytes(valorCaptura);
            System.Buffer.BlockCopy(pAcumuladoGeral.afg, 0, tmabuffer, 0, pAcumuladoGeral.afg.Length);
            valorCaptura = BitConverter.ToInt32(tmabuffer, 0);
            decimal pValorGeral = (decimal)valorCaptura / 1500;
            if (pAcumuladoGeral.aff == (Byte)'N')
            {
                pValorGeral = pValorGeral * -1;
            }
            if (this.OnCapturaZeroBalanca != null)
            {
                eventoCapturaZero = new CapturaZeroBalanca();
                eventoCapturaZero.Balanca = this.Codigo;
                eventoCapturaZero.ValorCaptura = pValorGeral;
                this.OnCapturaZeroBalanca(this, eventoCapturaZero);
            }

        }
        /// <summary>
        /// Data is decoded when bff's low nibble gives '8' or bfh equals 8. Otherwise the status
        /// stays ContinuaRx, so the wait in RecebeDadoBalancaPre keeps polling for another frame
        /// until its timeout.
        /// </summary>
        private void RecebeTransacoesPorHora(Byte[] pDados)
        {
            BalancaStructs.HourlyTransactionsRecord PrixInteceptRx_TransacaoHora;
            PrixInteceptRx_TransacaoHora = new BalancaStructs.HourlyTransactionsRecord();

            // Verifica se o buffer recebido contêm mais dados do que o esperado
            if (pDados.Length > Marshal.SizeOf(PrixInteceptRx_TransacaoHora))
            {
                Array.Resize(ref pDados, Marshal.SizeOf(PrixInteceptRx_TransacaoHora));
            }

            object estrutura = PrixInteceptRx_TransacaoHora;
            Alnolor.Componentes.Metodos.ByteArrayToStructure(pDados, ref estrutura);
            PrixInteceptRx_TransacaoHora = (BalancaStructs.HourlyTransactionsRecord)estrutura;
            bytePadraoRede = (Byte)((Byte)(PrixInteceptRx_TransacaoHora.bff & 0x0F) | 0x30);
            if (bytePadraoRede == (Byte)'8' || PrixInteceptRx_TransacaoHora.bfh == 8)
            {
                this.RecebeTransacoesPorHora(PrixInteceptRx_TransacaoHora);
                retornoRedeFastRx = RetornosRedeFastRX.FimRXComDados;
            }
            else
            {
                retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
            }
        }

        /// <summary>
        /// One event per hour value; the two-byte count is reordered by ObtemValorDoBinario before
        /// being read as Int16.
        /// </summary>
        private void RecebeTransacaoHora(BalancaStructs.TransactionRecord pTransacao, DateTime pData, Int32 pHora)
        {
            TransacaoBalanca transacoes = new TransacaoBalanca();
            transacoes.Balanca = Codigo;
            transacoes.Hora = pHora;
            transacoes.Data = pData;
            Byte[] tmabuffer;
            tmabuffer = ObtemValorDoBinario(pTransacao.azh);
            transacoes.Transacao = BitConverter.ToInt16(tmabuffer, 0);
            if (this.OnTransacaoBalanca != null)
            {
                OnTransacaoBalanca(this, transacoes);
            }
        }
        /// <summary>
        /// Swaps the first two bytes so BitConverter reads a high-byte-first value. On a
        /// little-endian machine {0x01, 0x02} reads as 0x0102 = 258. Subclasses may override the
        /// ordering, and fewer than 2 bytes throws.
        /// </summary>
        protected virtual Byte[] ObtemValorDoBinario(Byte[] valorBinario)
        {
            Byte[] tmabuffer = new Byte[2];
            tmabuffer[1] = valorBinario[0];
            tmabuffer[0] = valorBinario[1];
            return tmabuffer;
        }

        /// <summary>
        /// Raises 48 events: bfi[i] dated today and bfj[i] dated yesterday, with hour i. 100 / 24
        /// is integer division, giving a step of 4, so reported progress peaks at 92.
        /// </summary>
        private void RecebeTransacoesPorHora(BalancaStructs.HourlyTransactionsRecord pTransacaoHora)
        {
            Int32 numBufferAtual = 1;
            Int32 qtdHoras = 24;
            decimal progDes = 0;
            decimal tamProgresso = (100 / qtdHoras);
            for (Int32 i = 0; i < qtdHoras; i++)
            {
                ticks = DateTime.Now.Ticks;
                this.MarcaEstadoBalanca(numBufferAtual, (int)progDes, EstadoComunicacaoBalancaEnum.ComunicacaoEmAndamento);
                this.RecebeTransacaoHora(pTransacaoHora.bfi[i], DateTime.Now.Date, i);
                DateTime ontem = DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0));
                this.RecebeTransacaoHora(pTransacaoHora.bfj[i], ontem.Date, i);
                progDes += tamProgresso;
            }
        }

        /// <summary>
        /// Same rule as the transactions decoder, using awe's low nibble and awg.
        /// </summary>
        private void RecebeImpressoesPorHora(Byte[] pDados)
        {
            BalancaStructs.HourlyLabelsRecord PrixInteceptRx_ImpressaoHora;
            PrixInteceptRx_ImpressaoHora = new BalancaStructs.HourlyLabelsRecord();

            // Verifica se o buffer recebido contêm mais dados do que o esperado
            if (pDados.Length > Marshal.SizeOf(PrixInteceptRx_ImpressaoHora))
            {
                Array.Resize(ref pDados, Marshal.SizeOf(PrixInteceptRx_ImpressaoHora));
            }

            object estrutura = PrixInteceptRx_ImpressaoHora;
            Alnolor.Componentes.Metodos.ByteArrayToStructure(pDados, ref estrutura);
            PrixInteceptRx_ImpressaoHora = (BalancaStructs.HourlyLabelsRecord)estrutura;
            bytePadraoRede = (Byte)((Byte)(PrixInteceptRx_ImpressaoHora.awe & 0x0F) | 0x30);
            if (bytePadraoRede == (Byte)'8' || PrixInteceptRx_ImpressaoHora.awg == 8)
            {
                this.RecebeImpressoesPorHora(PrixInteceptRx_ImpressaoHora);
                retornoRedeFastRx = RetornosRedeFastRX.FimRXComDados;
            }
            else
            {
                retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
            }
        }

        private void RecebeImpressaoHora(Int32 pQuantidade, DateTime pData)
        {
            EtiquetaBalanca etq = new EtiquetaBalanca();
            etq.Balanca = Codigo;
            etq.Data = pData;
            etq.EtiquetasImpressas = pQuantidade;
            if (this.OnEtiquetasBalanca != null)
            {
                OnEtiquetasBalanca(this, etq);
            }
        }


        /// <summary>
        /// Sums the 24 hourly counts for today (awh) and for yesterday (awi) into Int32 totals and
        /// raises one event per day instead of one per hour.
        /// </summary>
        private void RecebeImpressoesPorHora(BalancaStructs.HourlyLabelsRecord pImpressaoHora)
        {
            Int32 hoje, ontem, i;
            byte[] buffer;
            DateTime dataAgora;
            Int32 numBufferAtual = 1;
            Int32 qtdHoras = 24;
            decimal progDes = 0;
            decimal tamProgresso = (100 / qtdHoras);

            hoje = 0;
            ontem = 0;
            for (i = 0; i < qtdHoras; i++)
            {
                ticks = DateTime.Now.Ticks;
                this.MarcaEstadoBalanca(numBufferAtual, (int)progDes, EstadoComunicacaoBalancaEnum.ComunicacaoEmAndamento);
                buffer = ObtemValorDoBinario(pImpressaoHora.awh[i].azh);
                hoje += BitConverter.ToInt16(buffer, 0);
                buffer = ObtemValorDoBinario(pImpressaoHora.awi[i].azh);
                ontem += BitConverter.ToInt16(buffer, 0);
                progDes += tamProgresso;
            }
            dataAgora = DateTime.Now;
            this.RecebeImpressaoHora(hoje, dataAgora.Date);
            dataAgora = DateTime.Now;
            dataAgora = dataAgora.Subtract(new TimeSpan(1, 0, 0, 0));
            this.RecebeImpressaoHora(ontem, dataAgora.Date);
        }

        /// <summary>
        /// With RecebeSobrecarga off, reception ends as FimRx without decoding. Here bytePadraoRede
        /// is the raw low nibble of bni, not an ASCII digit. Only 0 decodes the data; any other
        /// value is retried as FalhaCKS.
        /// </summary>
        private void RecebeSobrecargaPrix5Plus(Byte[] pDados)
        {
            bool validaEnvio = DadosFast.RecebeSobrecarga;
            if (validaEnvio)
            {
                BalancaStructs.Prix5OverloadRecord PrixInteceptRx_Sobrecarga;
                PrixInteceptRx_Sobrecarga = new BalancaStructs.Prix5OverloadRecord();

                // Verifica se o buffer recebido contêm mais dados do que o esperado
                if (pDados.Length > Marshal.SizeOf(PrixInteceptRx_Sobrecarga))
                {
                    Array.Resize(ref pDados, Marshal.SizeOf(PrixInteceptRx_Sobrecarga));
                }

                object estrutura = PrixInteceptRx_Sobrecarga;
                Alnolor.Componentes.Metodos.ByteArrayToStructure(pDados, ref estrutura);
                PrixInteceptRx_Sobrecarga = (BalancaStructs.Prix5OverloadRecord)estrutura;
                bytePadraoRede = (Byte)(PrixInteceptRx_Sobrecarga.bni & 0x0F);
                if (bytePadraoRede == 0)
                {
                    this.RecebeSobrecargaPrix5Plus(PrixInteceptRx_Sobrecarga);
                    retornoRedeFastRx = RetornosRedeFastRX.FimRXComDados;
                }
                else
                {
                    retornoRedeFastRx = RetornosRedeFastRX.FalhaCKS;
                }
            }
            else
            {
                retornoRedeFastRx = RetornosRedeFastRX.FimRx;
            }
        }

        /// <summary>
        /// The count in bnk is capped at the length of bnm; 1000 with 50 slots decodes 50. A count
        /// of 0 skips everything, including bnl. Otherwise bnl is decoded first, then each bnm
        /// entry. 100 / qtdSobrecargas is unsigned integer division, so 3 gives steps of 33.
        /// </summary>
        private void RecebeSobrecargaPrix5Plus(BalancaStructs.Prix5OverloadRecord pSobrecargas)
        {
            Int32 numBufferAtual = 1;
            decimal progDes = 0;
            UInt32 qtdSobrecargas = BitConverter.ToUInt32(pSobrecargas.bnk, 0);
            if (qtdSobrecargas != 0)
            {
                if (qtdSobrecargas > pSobrecargas.bnm.Length)
                {
                    qtdSobrecargas = (UInt32)pSobrecargas.bnm.Length;
                }
                decimal tamProgresso = (100 / qtdSobrecargas);
                this.RecebeSobrecargaPrix5Plus(pSobrecargas.bnl);
                for (Int32 i = 0; i < Convert.ToInt32(qtdSobrecargas); i++)
                {
                    ticks = DateTime.Now.Ticks;
                    this.MarcaEstadoBalanca(numBufferAtual, (int)progDes, EstadoComunicacaoBalancaEnum.ComunicacaoEmAndamento);
                    this.RecebeSobrecargaPrix5Plus(pSobrecargas.bnm[i]);
                    progDes += tamProgresso;
                }
            }
        }

        /// <summary>
        /// bpl holds three packed bytes read as six digits YYMMDD, with 2000 added to the year. bpm
        /// reads as seconds, minutes, hours, so "301512" is 12:15:30. A bad date string silently
        /// skips the event. A bad time or an impossible DateTime is caught by the outer handler and
        /// logged with the date string.
        /// </summary>
        private void RecebeSobrecargaPrix5Plus(BalancaStructs.OverloadRecord pDados)
        {
            SobrecargaBalanca eventores = null;
            string stringInformada = string.Empty;
            try
            {
                Byte[] buffer = new Byte[6];
                Alnolor.Componentes.Metodos.BcdToAscii(pDados.bpl, 3, buffer);
                stringInformada = Alnolor.Componentes.Metodos.ConvertByteListToString(buffer);
                int ano = 0, mes = 0, dia = 0;
                bool converteuComSucesso = true;
                try
                {
                    ano = (Convert.ToInt32(stringInformada.Substring(0, 2)) + 2000);
                    mes = (Convert.ToInt32(stringInformada.Substring(2, 2)));
                    dia = (Convert.ToInt32(stringInformada.Substring(4, 2)));
                }
                catch
                {
                    converteuComSucesso = false;
                }

                if (converteuComSucesso)
                {
                    buffer = new Byte[6];
                    Alnolor.Componentes.Metodos.BcdToAscii(pDados.bpm, 3, buffer);
                    string horaInformada = Alnolor.Componentes.Metodos.ConvertByteListToString(buffer);
                    int segundo = Convert.ToInt32(horaInformada.Substring(0, 2));
                    int minuto = Convert.ToInt32(horaInformada.Substring(2, 2));
                    int hora = Convert.ToInt32(horaInformada.Substring(4, 2));
                    UInt32 pesoSobrecarga = BitConverter.ToUInt32(pDados.bpn, 0);

                    eventores = new SobrecargaBalanca();
                    eventores.Balanca = Codigo;
                    eventores.Data = new DateTime(ano, mes, dia, hora, minuto, segundo);
                    // The overload weight is bpn read as UInt32 and divided by DivisorPesoBalanca.
                    eventores.ValorSobrecarga = (pesoSobrecarga / (decimal)DivisorPesoBalanca);

                    if (this.OnSobrecargaBalanca != null)
                    {
                        OnSobrecargaBalanca(this, eventores);
                    }
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(MethodInfo.GetCurrentMethod().Name, ex, base.GetType().ToString(), CategoriaLogAplicacao.LogError, stringInformada);
            }
        }

        #endregion
        #region [ Implementations ]

        /// <summary>
        /// After this, members that use DadosFast without a null check throw
        /// NullReferenceException; the two version checks below test dadosFast first.
        /// </summary>
        protected override void FinalizaComunicacaoBalanca()
        {
            if (dadosFast != null)
                dadosFast = null;
        }

        /// <summary>
        /// Verifica versao do aplicativo da balanca eh igual ou superior à que funciona com auditoria.
        /// Caso o envio de auditória não seja realizado via fast, sempre retornará falso
        /// </summary>
        /// <returns>Boolean indicando se versao eh compativel</returns>
        public virtual Boolean VersaoBalancaCompativelComAuditoriaOffLine()
        {
            Boolean retorno = false;

            // Returns false after FinalizaComunicacaoBalanca or before the scale's information is
            // available.
            if (dadosFast != null && InformacoesBalanca != null)
            {
                if (DadosFast.TrabalhaComAuditoriaOffLine)
                {
                    // ComparaVersoesApp returning 0 or more means the reported version is at least
                    // the configured one.
                    retorno = Metodos.ComparaVersoesApp(Metodos.DBNullAsString(InformacoesBalanca.Versao), DadosFast.VersaoBalancaCompativelAuditoriaOffLine) >= 0;
                }
            }
            return retorno;
        }
        /// <summary>
        /// Verifica versao do aplicativo da balanca eh igual ou superior à que funciona com operadores.
        /// Caso o envio de operadores não seja realizado via fast, sempre retornará falso
        /// </summary>
        /// <returns>Boolean indicando se versao eh compativel</returns>
        public virtual Boolean VersaoBalancaCompativelComOperadoresOffLine()
        {
            Boolean retorno = false;

            // Same guards and comparison as the audit check, using the operator settings.
            if (dadosFast != null && InformacoesBalanca != null)
            {
                if (DadosFast.TrabalhaComOperadoresOffLine)
                {
                    retorno = Metodos.ComparaVersoesApp(Metodos.DBNullAsString(InformacoesBalanca.Versao), DadosFast.VersaoBalancaCompativelOperadoresOffLine) >= 0;
                }
            }
            return retorno;
        }
        /// <summary>
        /// Metodo utilizado para sub-classes sobreporem caso suportem comunicação por FAST, porem o método de detecção automatico tenha apresentado problema em algum momento 
        /// </summary>
        protected virtual Boolean VersaoBalancaDeteccaoDesempenhoRedeAutomatico()
        {
            // With this default, TransmitePorFrames keeps QTD_BYTES_POR_FRAME fixed and never
            // consults dicTamanhoLote to pick a size.
            return false;
        }
        #endregion
    }
}
