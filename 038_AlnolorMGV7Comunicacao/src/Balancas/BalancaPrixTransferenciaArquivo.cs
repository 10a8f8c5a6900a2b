/*
 * Talks to a networked scale by exchanging files. Each operation writes files into a local staging
 * folder kept per IP address, sends them with the inherited Upload, and checks or fetches results
 * with FileExists, ListFiles, Download and Delete. Outgoing batches always run in the same order:
 * wait until FileExists stops reporting FinalizaFTP.txt, upload the payload (data zip and media,
 * firmware, or a request), and then upload the signal file. Replies are found by polling for a
 * processing-signal name, downloading the return file, and deleting the remote copies. Because the
 * staging folder is shared, most operations empty it before they write anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.Componentes.Enum;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    /// <summary>
    /// Works with primitives it does not define: Abre, Upload, FileExists, ListFiles, Download,
    /// Delete, FechaComunicacao and MarcaEstadoBalanca. Type checks against BalancaPrixMTA and
    /// BalancaPrix6Touch change parts of its behaviour.
    /// </summary>
    public class BalancaPrixTransferenciaArquivo : BalancaPrixRedeFast
    {
        /// <summary>
        /// Attempt number of the current operation. The transmit, request, receive and backup paths
        /// each store their counter here before they start working.
        /// </summary>
        public int Tentativa { get; protected set; }

        public BalancaPrixTransferenciaArquivo()
        {
            // Sets the shared DadosFast settings for file-based communication. comunicacaoIniciada
            // starts false, so a cancellation before any transmission writes no cancel file.
            DadosFast.ComunicacaoViaArquivo = true;
            DadosFast.TrabalhaComTecladoMaisVendido = true;
            comunicacaoIniciada = false;

            // Sets a one-second wait between state polls. Until callers change these two
            // properties, accumulated data is expected as a plain file and processing
            // notifications are ignored.
            this.SleepThreadParaAguardarReceberEstado = 1000;
            this.AcumuladosFormatoZip = false;
            this.BalancaNotificaProcessamento = false;
        }

        #region Variaveis de controle
        /// <summary>
        /// True only while the non-firmware branch of
        /// BalancaPrix_RtornaVerificaValidadeHeaderESendFin is uploading.
        /// ProcessaComunicacaoCancelada sends a cancel file only while this is set, and the finally
        /// block of that branch clears it again.
        /// </summary>
        protected bool comunicacaoIniciada = false;
        #endregion

        /// <summary>
        /// Raised after accumulated data has arrived and before the acknowledgement upload. It is
        /// invoked without a null check, so a handler has to be attached before
        /// BalancaPrix_EnviaMsgCMOVEL reaches success.
        /// </summary>
        public event EventHandler OnTrataRecepcaoBalancaTransferencia;

        /// <summary>
        /// Set only around the backup download in RecebeBackupBalanca and cleared in that method's
        /// finally block.
        /// </summary>
        protected bool ProcessaProgressoNoDownload { get; set; }
        protected bool ZipaImagensBmp { get; set; }
        /// <summary>
        /// Switches both the accumulated-data return file and the acknowledgement upload to their
        /// ZIP variants.
        /// </summary>
        public bool AcumuladosFormatoZip { get; set; }
        /// <summary>
        /// When true, TxRxDados treats the scale's processing flag file as a sign of progress and
        /// restarts its receive timeout, at most 20 times per request round.
        /// </summary>
        public bool BalancaNotificaProcessamento { get; set; }

        #region Metodos para preenchimento das pastas/arquivos

        /// <summary>
        /// Lets the base prepare its tables first. It then points
        /// DadosFast.PastaParaSalvarArquivosFTP at this scale's staging folder and empties it, so
        /// the zip and media built afterwards start from an empty folder. Errors are logged and not
        /// rethrown.
        /// </summary>
        internal override void BalancaPrix_PreparaTabelasParaTransmitir()
        {
            try
            {
                base.BalancaPrix_PreparaTabelasParaTransmitir();
                DadosFast.PastaParaSalvarArquivosFTP = PastaSalvarInformacoesTransmissao();
                LimpaPastaTransmissao();
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().Name, CategoriaLogAplicacao.Comunicacao);
            }
        }

        /// <summary>
        /// AtualizaFirmwareBalanca is set only for the firmware type.
        /// BalancaPrix_RtornaVerificaValidadeHeaderESendFin reads this flag to choose the firmware-only path.
        /// </summary>
        internal override bool PreparaTabelaPendente(TipoDadoEnum dado, OpcoesComunicacaoEnum operacao)
        {
            // Other data types need no extra work here and still return true. A missing firmware
            // file also returns true, but then nothing is staged, and the firmware branch of the
            // later transmission fails its File.Exists check and returns Falha.
            if (dado == TipoDadoEnum.Firmware)
            {
                DadosFast.AtualizaFirmwareBalanca = true;

                if (File.Exists(ObtemCaminhoCompletoFirmwareBalanca()))
                {
                    // File.Copy does not overwrite an existing file. It relies on
                    // BalancaPrix_PreparaTabelasParaTransmitir having already emptied the transmission folder.
                    File.Copy(ObtemCaminhoCompletoFirmwareBalanca(), ObtemPastaFirmwareEnviarBalanca());
                    // The signal file and its hardkey-info companion are staged next to the
                    // firmware. The hardkey text comes from DescricaoHardKeyFirmWareViaFenleLor
                    // when AtualizacaoFirmwareViaFenleLor is set, and from
                    // ScaleUtilities.ReadScaleLicenseData otherwise. CriaArquivoSinalizacao
                    // encrypts it before writing.
                    CriaArquivoSinalizacao(DadosFast.AtualizacaoFirmwareViaFenleLor ? DadosFast.DescricaoHardKeyFirmWareViaFenleLor.NullAsString() : PRIRALIX.MGV.Comunicacao.DesktopService.ScaleUtilities.ReadScaleLicenseData());
                }
            }
            return true;
        }

        private string ObtemCaminhoCompletoFirmwareBalanca()
        {
            // The source path is the common data area, then a Firmware subfolder, then
            // DadosFast.ArquivoFirmwareBalanca, joined with the platform separator.
            const string SUBDIRETORIO_FIRMWARE = @"Firmware";

            string caminho = InfoProduto.AreaSalvacaoDadosComumInterop()
                             + Path.DirectorySeparatorChar
                             + SUBDIRETORIO_FIRMWARE
                             + Path.DirectorySeparatorChar
                             + DadosFast.ArquivoFirmwareBalanca;
            return caminho;
        }

        private string ObtemPastaFirmwareEnviarBalanca()
        {
            // The destination keeps the firmware's file name but sits in the staging folder. This
            // is the exact path the firmware branch of the transmission checks and uploads.
            string pasta = Metodos.CompositeFullPath(PastaSalvarInformacoesTransmissao(), DadosFast.ArquivoFirmwareBalanca);
            return pasta;
        }

        #endregion
        #region Metodos virtuais

        public override bool AbreComunicacao()
        {
            bool retorno = true;
            try
            {
                // The ping flag is set before Abre runs so that Abre sees it. The 7000 ms FTP
                // timeout is applied only after a successful open. Any exception makes the method
                // return false.
                this.UtilizaPingParaTestarConexao = true;
                retorno = Abre();

                if (retorno)
                {
                    TimeOutFTP = 7000; // 7 segundos
                }
            }
            catch (Exception ex)
            {
                retorno = false;
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().ToString(), CategoriaLogAplicacao.Comunicacao);
            }

            return retorno;
        }

        /// <summary>
        /// Cria um arquivo de finalizacao de comunicacao, para finalzar todas as threads
        /// e ciclos.
        /// </summary>
        protected override void ProcessaComunicacaoCancelada()
        {
            // A cancellation outside the upload sequence writes nothing. The cancel file contains
            // only the current timestamp.
            if (comunicacaoIniciada)
            {
                string arquivoCancelaFTP = ObtemArquivoCancelarComunicacaoFTP();

                File.WriteAllText(arquivoCancelaFTP, DateTime.Now.ToString());

                // Irá subir o arquivo e apagar
                Upload(arquivoCancelaFTP, false);

                // Blocks for three seconds after the cancel-file upload before returning to the
                // cancellation handling.
                Thread.Sleep(3000);
            }
        }


        /// <summary>
        /// Runs one transmission attempt and returns Sucesso, Falha or ComunicacaoCancelada. It
        /// first waits up to 7 s for FinalizaFTP.txt to stop being reported. It then takes the
        /// firmware branch when DadosFast.AtualizaFirmwareBalanca is set, and the table branch
        /// otherwise. In both branches the signal file is uploaded after the payload, so a failed
        /// payload upload means no signal is sent. The elapsed milliseconds are added to
        /// TempoTranmissao whatever the outcome.
        /// </summary>
        internal override EstadoComunicacaoBalancaEnum BalancaPrix_RtornaVerificaValidadeHeaderESendFin(int tentativa)
        {
            // Hook for subclasses, called at the start of every attempt. It is empty in this
            // class.
            ZeraVariaveisProcessoEnvio();

            DateTime inicio = DateTime.Now;
            EstadoComunicacaoBalancaEnum retorno = EstadoComunicacaoBalancaEnum.Falha;

            try
            {
                if (ComunicacaoCancelada)
                {
                    retorno = EstadoComunicacaoBalancaEnum.ComunicacaoCancelada;
                }
                else
                {
                    retorno = EstadoComunicacaoBalancaEnum.Transmitindo;

                    Tentativa = tentativa;

                    retorno = EstadoComunicacaoBalancaEnum.Falha;

                    // If the wait times out, retorno stays Falha and nothing is uploaded.
                    if (TerminouConexaoEntrada(7000))
                    {
                        if (DadosFast.AtualizaFirmwareBalanca)
                        {
                            // Firmware branch: uploads the firmware file, then the signal, then
                            // the hardkey-info file, and checks each one with FileExists after its
                            // Upload. The firmware must already have been copied into the staging
                            // folder by PreparaTabelaPendente.
                            if (File.Exists(ObtemPastaFirmwareEnviarBalanca()))
                            {
                                if (TerminouUploadArquivosFTP(ObtemPastaFirmwareEnviarBalanca(), false))
                                {
                                    if (TerminouUploadArquivosFTP(ObtemArquivoSinalizacao(), false))
                                    {
                                        if (TerminouUploadArquivosFTP(ObtemArquivoSinalizacaoInfoHK(), false))
                                        {
                                            retorno = EstadoComunicacaoBalancaEnum.Sucesso;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            DateTime horaInicio = DateTime.Now;
                            string logComunicacao = "Balança [" + Codigo.ToString() + "] Inicio: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + Environment.NewLine;

                            // Set before the first upload and cleared in the finally block below.
                            // A cancellation during these uploads therefore makes
                            // ProcessaComunicacaoCancelada send the cancel file.
                            comunicacaoIniciada = true;

                            try
                            {
                                // Uploads the data zip produced by SalvaDadosTransmitir first,
                                // then the media files through the two-pass overload, and the
                                // signal only at the end.
                                if (TerminouUploadArquivosFTP(ObtemArquivoZipFTP(), true))
                                {
                                    logComunicacao += "Arquivo compactado enviado: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fffff") + Environment.NewLine;

                                    if (TerminouUploadArquivosFTP(tentativa, ref logComunicacao))
                                    {
                                        // The byte total is taken after the media uploads. If the
                                        // zip is missing, FileInfo.Length throws and the outer
                                        // catch returns Falha.
                                        ObtemCaracteresUploadMidias();

                                        // A cancellation seen during the media uploads skips the
                                        // signal upload. retorno stays Falha until the final
                                        // cancellation check turns it into ComunicacaoCancelada.
                                        if (!ComunicacaoCancelada)
                                        {
                                            logComunicacao += "Mídias enviadas: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fffff") + Environment.NewLine;

                                            if (TerminouUploadArquivosFTP(ObtemArquivoSinalizacao(), false))
                                            {
                                                logComunicacao += "Sinalização enviada: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fffff") + Environment.NewLine;
                                                retorno = EstadoComunicacaoBalancaEnum.Sucesso;
                                            }
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                // The log records whole seconds: for example, 12.8 s elapsed is
                                // cast to 12.
                                logComunicacao += " | Tempo total[" + ((int)DateTime.Now.Subtract(horaInicio).TotalSeconds).ToString() + " s]" + Environment.NewLine;
                                logComunicacao += "Retorno: " + retorno.ToString() + Environment.NewLine;
                                GeraDebugComunicao(logComunicacao);
                                comunicacaoIniciada = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().ToString(), CategoriaLogAplicacao.Comunicacao);
                retorno = EstadoComunicacaoBalancaEnum.Falha;
            }
            finally
            {
                TempoTranmissao += (long)DateTime.Now.Subtract(inicio).TotalMilliseconds;
            }

            // Cancellation is tested again after all uploads, so it overrides any result,
            // including Sucesso.
            if (ComunicacaoCancelada)
            {
                retorno = EstadoComunicacaoBalancaEnum.ComunicacaoCancelada;
            }

            return retorno;
        }

        /// <summary>
        /// Sets CaracteresTransmitidos to the zip's size plus the size of each file directly inside
        /// the media folder. The folder is not created here, so a missing folder adds nothing.
        /// Example: a 40000-byte zip with media of 10000 and 5000 bytes gives 55000.
        /// </summary>
        private void ObtemCaracteresUploadMidias()
        {
            FileInfo info;

            info = new FileInfo(ObtemArquivoZipFTP());
            CaracteresTransmitidos = info.Length;

            string pastaMidias = this.ObtemPastaComMidias(false);

            if (Directory.Exists(pastaMidias))
            {
                string[] arquivos = Directory.GetFiles(pastaMidias);
                foreach (string arq in arquivos)
                {
                    info = new FileInfo(arq);

                    CaracteresTransmitidos += info.Length;
                }
            }
        }

        /// <summary>
        /// Builds the path common data area/Balanca/IP and creates both levels when they are
        /// missing. Creation errors are only written to the console, and the path is returned
        /// anyway. Every ObtemArquivo getter, the media getter and the firmware-destination getter
        /// call this, so any of them may create these folders.
        /// </summary>
        protected virtual string PastaSalvarInformacoesTransmissao()
        {
            string pastaPrincipalMGV6 = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "Balanca");
            string subDiretorio = Path.Combine(pastaPrincipalMGV6, IP);

            try
            {
                if (!Directory.Exists(pastaPrincipalMGV6))
                {
                    Directory.CreateDirectory(pastaPrincipalMGV6);
                }

                if (!Directory.Exists(subDiretorio))
                {
                    Directory.CreateDirectory(subDiretorio);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return subDiretorio;
        }

        /// <summary>
        /// Deletes the staging folder with all its contents, nested folders included, and recreates
        /// it empty. Callers run it before writing new request or data files, so stale replies and
        /// old batches cannot be mistaken for new ones.
        /// </summary>
        internal virtual void LimpaPastaTransmissao()
        {
            string pasta = PastaSalvarInformacoesTransmissao();

            if (Directory.Exists(pasta))
            {
                Directory.Delete(pasta, true);
            }

            Directory.CreateDirectory(pasta);
        }

        /// <summary>
        /// Packs the staged *.bin files into the data zip in the same folder. It then deletes every
        /// other top-level file so only the zip remains, and finally writes the signal files. Files
        /// in subfolders are not touched, because the delete loop lists only the top directory.
        /// </summary>
        public virtual void SalvaDadosTransmitir()
        {
            try
            {
                string arquivoZIP = ObtemArquivoZipFTP();

                ZipUtil.ZipFiles(
                    PastaSalvarInformacoesTransmissao(),
                    arquivoZIP,
                    "*.bin",
                    false,
                    CompactacaoEnum.alta,
                    false);

                // If the zip was not produced, the throw skips the cleanup and the signal
                // creation. The catch only logs it, so callers of this void method see no failure.
                if (!File.Exists(arquivoZIP))
                {
                    throw new FileNotFoundException("Ocorreu um erro ao gerar o arquivo [" + arquivoZIP + "].");
                }

                foreach (string arq in Directory.GetFiles(PastaSalvarInformacoesTransmissao(), "*.*", SearchOption.TopDirectoryOnly))
                {
                    // Compares file names only. For example, with a.bin, b.bin and the zip
                    // present, a.bin and b.bin are deleted and the zip is kept.
                    if (Path.GetFileName(arq) != Path.GetFileName(arquivoZIP))
                    {
                        Funcoes.TentaApagarArquivo(arq);
                    }
                }

                CriaArquivoSinalizacao();
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().Name, CategoriaLogAplicacao.Comunicacao);
            }
        }

        /// <summary>
        /// Writes two files on every call and returns the signal file path. The signal file gets a
        /// fixed text and a timestamp. The hardkey-info file gets the given text after
        /// CriptografiaMGV6.ColocaCriptografiaOperador, so it exists on non-firmware paths as well.
        /// </summary>
        protected virtual string CriaArquivoSinalizacao(string informacoesHardkey = "")
        {
            string nomeArquivo = ObtemArquivoSinalizacao();

            File.WriteAllText(nomeArquivo, "Arquivos para Balança" + Environment.NewLine + DateTime.Now.ToString());

            informacoesHardkey = CriptografiaMGV6.ColocaCriptografiaOperador(informacoesHardkey);

            File.WriteAllText(ObtemArquivoSinalizacaoInfoHK(), informacoesHardkey);

            return nomeArquivo;
        }

        protected virtual string CriaArquivoPedidoEstado()
        {
            string nomeArquivo = ObtemArquivoPedidoEstado();

            File.WriteAllText(nomeArquivo, DateTime.Now.ToString());

            return nomeArquivo;
        }
        /// <summary>
        /// The request content is the enum name, a pipe, and the enum's numeric value, for example
        /// the name Acumulados followed by the number behind TipoRecepcao.Acumulados.
        /// </summary>
        protected virtual string CriaArquivoPedidoAcumulados(TipoRecepcao tipoRecepcao)
        {
            string nomeArquivo = ObtemArquivoPedidoAcumulados();

            File.WriteAllText(nomeArquivo, tipoRecepcao.ToString() + " | " + ((int)tipoRecepcao).ToString());

            return nomeArquivo;
        }

        protected virtual string ObtemArquivoZipFTP()
        {
            string arquivoZip = Metodos.CompositeFullPath(
                                    PastaSalvarInformacoesTransmissao(),
                                    ConstantesComuns.ArquivoDadosCompactadoFTPBalanca);

            return arquivoZip;
        }


        /// <summary>
        /// FinalizaFTP.txt is also the name TerminouConexaoEntrada waits on. The signal a batch
        /// uploads is therefore the file the next batch waits to disappear.
        /// </summary>
        protected virtual string ObtemArquivoSinalizacao()
        {
            string arquivoFinalizaFTP = Metodos.CompositeFullPath(
                                            PastaSalvarInformacoesTransmissao(),
                                            "FinalizaFTP.txt");

            return arquivoFinalizaFTP;
        }

        protected virtual string ObtemArquivoSinalizacaoInfoHK()
        {
            string arquivoFinalizaFTPInfoHK = Metodos.CompositeFullPath(
                                            PastaSalvarInformacoesTransmissao(),
                                            "FinalizaFTPInfoHK.txt");

            return arquivoFinalizaFTPInfoHK;
        }

        protected virtual string ObtemArquivoPedidoEstado()
        {
            string arquivoEstado = Metodos.CompositeFullPath(
                                        PastaSalvarInformacoesTransmissao(),
                                        ConstantesComuns.ArquivoPedidoEstado);

            return arquivoEstado;
        }

        protected virtual string ObtemArquivoPedidoAcumulados()
        {
            string arquivoAcumulados = Metodos.CompositeFullPath(
                                        PastaSalvarInformacoesTransmissao(),
                                        ConstantesComuns.ArquivoPedidoAcumulados);

            return arquivoAcumulados;
        }

        /// <summary>
        /// Chooses the ZIP or the plain return name. VerificaSeChegouArquivoRetornoAcumulados uses
        /// the same switch for the remote name, so the two must stay in step.
        /// </summary>
        protected virtual string ObtemArquivoRetornoAcumulados()
        {
            string nomeArquivo = string.Empty;

            if (AcumuladosFormatoZip)
            {
                nomeArquivo = Metodos.CompositeFullPath(PastaSalvarInformacoesTransmissao(), ConstantesComuns.ArquivoRetornoAcumuladosZIP);
            }
            else
            {
                nomeArquivo = Metodos.CompositeFullPath(PastaSalvarInformacoesTransmissao(), ConstantesComuns.ArquivoRetornoAcumulados);
            }

            return nomeArquivo;
        }

        protected virtual string ObtemArquivoRetornoEstado()
        {
            string arquivoEstado = Metodos.CompositeFullPath(
                                        PastaSalvarInformacoesTransmissao(),
                                        ConstantesComuns.ArquivoRetornoEstado);

            return arquivoEstado;
        }

        private string ObtemArquivoBaixaTransacoesFTP()
        {
            string arquivoAcumulados = Metodos.CompositeFullPath(
                                        PastaSalvarInformacoesTransmissao(),
                                        ConstantesComuns.ArquivoBaixaTransacoesFTP);

            return arquivoAcumulados;
        }

        private string ObtemArquivoBaixaAdicionaisFTP()
        {
            string arquivoAcumulados = Metodos.CompositeFullPath(
                                        PastaSalvarInformacoesTransmissao(),
                                        ConstantesComuns.ArquivoBaixaDadosAdicionaisFTP);

            return arquivoAcumulados;
        }

        private string ObtemArquivoBaixaZIPTransacoesFTP()
        {
            string arquivoAcumulados = Metodos.CompositeFullPath(
                                        PastaSalvarInformacoesTransmissao(),
                                        ConstantesComuns.ArquivoBaixaTransacoesFTP_ZIP);

            return arquivoAcumulados;
        }

        private string ObtemArquivoCancelarComunicacaoFTP()
        {
            string arquivoAcumulados = Metodos.CompositeFullPath(
                                        PastaSalvarInformacoesTransmissao(),
                                        ConstantesComuns.ArquivoCancelarComunicacaoFTP);

            return arquivoAcumulados;
        }

        /// <summary>
        /// The media path is the staging path with ConstantesComuns.PastaMidias appended by plain
        /// string concatenation, so any separator has to come from the constant. Pass false when
        /// only reading, so a missing folder is not created.
        /// </summary>
        protected virtual string ObtemPastaComMidias(bool criaSeNaoExistir = true)
        {
            string subDiretorio = PastaSalvarInformacoesTransmissao() + ConstantesComuns.PastaMidias;
            if (!Directory.Exists(subDiretorio) && criaSeNaoExistir)
            {
                Directory.CreateDirectory(subDiretorio);
            }
            return subDiretorio;
        }


        /// <summary>
        /// For BalancaPrixMTA instances, the remote state folder is removed and the method pauses
        /// 200 ms before the base check. This keeps an older state reply from being read as the new
        /// one.
        /// </summary>
        protected override bool VerificaEstadoDetalhadoBalanca(bool atualizaEstado, int tentativa)
        {
            this.Tentativa = tentativa;
            bool ret;
            if (this is BalancaPrixMTA)
            {
                // Apaga apenas a pasta de STATE
                ApagaPastaRemota((byte)INDEX_ACAO_PARA_APAGAR_ARQUIVOS.ESTADO);
                Thread.Sleep(200);
            }

            ret = base.VerificaEstadoDetalhadoBalanca(atualizaEstado, tentativa);
            return ret;
        }

        /// <summary>
        /// Asks the scale for its load state. It clears the staging folder, writes the state
        /// request and the signal, waits up to 7 s for the previous signal to clear, uploads the
        /// request and then the signal, and pauses 500 ms. Any failure or exception returns false.
        /// VerificaSeChegouArquivoRetornoEstado reads the reply.
        /// </summary>
        protected override bool TxPedidoNCarga()
        {
            bool retorno = false;
            try
            {
                LimpaPastaTransmissao();
                this.CriaArquivoPedidoEstado();
                this.CriaArquivoSinalizacao();

                if (TerminouConexaoEntrada(7000))
                {
                    if (this.TerminouUploadArquivosFTP(this.ObtemArquivoPedidoEstado(), true))
                    {
                        if (this.TerminouUploadArquivosFTP(ObtemArquivoSinalizacao(), false))
                        {
                            Thread.Sleep(500);
                            retorno = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().Name, CategoriaLogAplicacao.Comunicacao);
            }
            return retorno;
        }

        /// <summary>
        /// Polls once per second until FileExists stops reporting FinalizaFTP.txt or the timeout
        /// passes. The check runs before the time test, so at least one check always happens. With
        /// 7000 ms, checks run at about 0, 1 and so on up to 6 s, and a file still reported at the
        /// last check returns false.
        /// </summary>
        private bool TerminouConexaoEntrada(int timeout)
        {
            bool conectou = false;
            DateTime inicio = DateTime.Now;

            do
            {
                conectou = !this.FileExists("FinalizaFTP.txt", true);
                if (conectou)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(1000);
                }
            } while (DateTime.Now.Subtract(inicio).TotalMilliseconds < timeout);

            return conectou;
        }

        /// <summary>
        /// Uploads the file, then checks the same path with FileExists. The second argument is
        /// passed straight to FileExists and only matters when Upload succeeded.
        /// </summary>
        private bool TerminouUploadArquivosFTP(string arquivo, bool arquivoPodeNaoExistir)
        {
            bool retorno = this.Upload(arquivo, true);

            if (retorno)
            {
                retorno = this.FileExists(arquivo, arquivoPodeNaoExistir);
            }

            return retorno;
        }

        /// <summary>
        /// Uploads the media files in at most two passes. After each pass, ListFiles supplies the
        /// remote names, which are compared case-insensitively by file name. Only files not found
        /// are kept for the next pass: with 3 media files and 2 found remotely, the second pass
        /// sends only the missing one. An empty folder, or a listing that fails, ends the loop with
        /// the last upload result.
        /// </summary>
        private bool TerminouUploadArquivosFTP(int tentativa, ref string logComunicacao)
        {
            Tentativa = tentativa;

            bool terminou = true;
            DateTime horaInicio;

            // Uses the default argument, so the media folder is created if it is missing and
            // GetFiles does not throw.
            string nomePasta = ObtemPastaComMidias();

            if (logComunicacao == null)
            {
                logComunicacao = string.Empty;
            }

            string[] arquivos = Directory.GetFiles(nomePasta);
            int tentativa2;

            for (tentativa2 = 1; tentativa2 <= 2; tentativa2++)
            {
                foreach (string strArquivo in arquivos)
                {
                    string arquivo = strArquivo;

                    horaInicio = DateTime.Now;

                    // Cancellation stops the current pass at once. The listing comparison still
                    // runs and may start the second pass, which stops at this same test.
                    if (ComunicacaoCancelada)
                    {
                        terminou = false;
                        logComunicacao += ComunicacaoCancelada + ": " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fffff") + Environment.NewLine;
                        break;
                    }
                    else
                    {
                        logComunicacao += "Tentando subir: [" + Path.GetFileName(arquivo) + "] => " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fffff");
                        terminou = Upload(arquivo, true);
                        logComunicacao += " | Tempo[" + (int)DateTime.Now.Subtract(horaInicio).TotalSeconds + " s]" + Environment.NewLine;
                    }

                    // The first failed upload ends the pass. The files after it are left for the
                    // listing comparison to report as missing.
                    if (!terminou)
                    {
                        break;
                    }
                }

                List<string> ListaArquivosRemoto = new List<string>();
                List<string> ListaArquivosLocal = new List<string>();
                if (arquivos.Length > 0)
                {
                    // Tenta verificar se Bateu a transferencia
                    if (ListFiles(true, ref ListaArquivosRemoto))
                    {
                        foreach (string arquivo in arquivos)
                        {
                            bool existe = false;
                            foreach (string arquivoRemoto in ListaArquivosRemoto)
                            {
                                if (Path.GetFileName(arquivo).ToUpper().Equals(arquivoRemoto.ToUpper()))
                                {
                                    existe = true;
                                    break;
                                }
                            }

                            // Se não achou reenvia
                            if (!existe)
                            {
                                ListaArquivosLocal.Add(arquivo);
                            }
                        }
                    }
                }

                // After the second pass this leaves terminou false and the for condition ends the
                // loop, so files still missing make the method return false.
                if (ListaArquivosLocal.Count > 0)
                {
                    //Reenvia somente os arquivos que teoricamente ficaram faltando
                    arquivos = ListaArquivosLocal.ToArray();
                    terminou = false;
                }
                else
                {
                    // Se passar aqui ta normal!
                    break;
                }


            }

            return terminou;
        }

        /// <summary>
        /// Counts only files directly inside the media folder, and returns 0 when the folder does
        /// not exist. It never creates the folder.
        /// </summary>
        protected int QtdeMidiasParaTransmitir()
        {
            int numFiles;

            string pasta = this.ObtemPastaComMidias(false);

            if (Directory.Exists(pasta))
            {
                numFiles = Directory.GetFiles(pasta).Count();
            }
            else
            {
                numFiles = 0;
            }

            return numFiles;
        }

        protected long TotalBytesMidiasParaTransmitir()
        {
            long bytesTamanhoTotal = 0;

            string pasta = this.ObtemPastaComMidias(false);

            if (Directory.Exists(pasta))
            {
                string[] arquivos = Directory.GetFiles(pasta);

                foreach (string arq in arquivos)
                {
                    FileInfo f = new FileInfo(arq);

                    bytesTamanhoTotal += f.Length;
                }
            }

            return bytesTamanhoTotal;
        }

        /// <summary>
        /// Returns the number of top-level staging files plus the number of media files.
        /// Directory.GetFiles does not descend into subfolders, so each group is counted only from
        /// its own folder.
        /// </summary>
        protected int QtdeArquivosParaTransmitir()
        {
            int qtde = QtdeMidiasParaTransmitir();

            string pasta = this.PastaSalvarInformacoesTransmissao();

            int qtdArquivosParaTransmitir = 0;

            if (Directory.Exists(pasta))
            {
                qtdArquivosParaTransmitir = Directory.GetFiles(pasta).Count();
            }

            int numFiles = qtdArquivosParaTransmitir + qtde;

            return numFiles;
        }

        /// <summary>
        /// Same split as QtdeArquivosParaTransmitir, but in bytes: the media total plus the lengths
        /// of the top-level staging files.
        /// </summary>
        protected long TotalBytesArquivosParaTransmitir()
        {
            long tamTotalTransmite = TotalBytesMidiasParaTransmitir();
            long tamTotal = tamTotalTransmite;

            string pasta = this.PastaSalvarInformacoesTransmissao();

            if (Directory.Exists(pasta))
            {
                string[] arquivos = Directory.GetFiles(pasta);

                foreach (string arq in arquivos)
                {
                    FileInfo f = new FileInfo(arq);

                    tamTotal += f.Length;
                }
            }

            return tamTotal;
        }

        #endregion


        #region Metodos para verificar se chegaram informacoes

        /// <summary>
        /// Only records whether the state reply arrived. The file is not parsed here.
        /// </summary>
        protected override void MonitoraRetornoPedidoEstadoBalanca()
        {
            chegouEstadoBalanca = VerificaSeChegouArquivoRetornoEstado();
        }
        public override event Handlers.EstadoBalancaHandler OnEstadoDetalhadoBalanca;
        /// <summary>
        /// When the reply has arrived and OnEstadoDetalhadoBalanca has subscribers, the first four
        /// lines of the return file are hex-decoded into load number, version, program version and
        /// printed labels. These are stored in InformacoesBalanca and the event is raised. A file
        /// with fewer than four lines throws, which is logged while chegouEstadoDetalhadoBalanca
        /// stays true.
        /// </summary>
        protected override void MonitoraRetornoPedidoDetalhadoEstadoBalanca()
        {

            chegouEstadoDetalhadoBalanca = VerificaSeChegouArquivoRetornoEstado();
            if (chegouEstadoDetalhadoBalanca)
            {
                try
                {
                    if (OnEstadoDetalhadoBalanca != null)
                    {
                        // The local copy is still present here because
                        // VerificaSeChegouArquivoRetornoEstado deletes stale copies before
                        // downloading, not after.
                        string[] sArquivo = File.ReadAllLines(this.ObtemArquivoRetornoEstado());

                        // Converte para ASCII
                        byte[] arr = Metodos.ConvertHexadecimalToByteList(sArquivo[0]);
                        string carga = Metodos.ConvertByteListToString(arr);

                        arr = Metodos.ConvertHexadecimalToByteList(sArquivo[1]);
                        string versao = Metodos.ConvertByteListToString(arr);

                        arr = Metodos.ConvertHexadecimalToByteList(sArquivo[2]);
                        string versaoPrograma = Metodos.ConvertByteListToString(arr);

                        arr = Metodos.ConvertHexadecimalToByteList(sArquivo[3]);
                        string etiquetas = Metodos.ConvertByteListToString(arr);

                        this.InformacoesBalanca = new Handlers.EstadoBalanca() { Balanca = this.Codigo, Transceptor = this.Transceptor,
                                                                          NumeroCargaBalanca = carga, NumeroEtiquetasImpressas = etiquetas,
                                                                          Versao = versao, VersaoPrograma = versaoPrograma };

                        OnEstadoDetalhadoBalanca(this, this.InformacoesBalanca);
                    }
                }
                catch (Exception ex)
                {
                    GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().Name, CategoriaLogAplicacao.Comunicacao);
                }
            }
        }

        /// <summary>
        /// Deletes any local return file first, so the File.Exists check afterwards is true only
        /// for a copy downloaded during this call. The download happens only when the
        /// processing-signal name is reported. On success, both remote files are deleted so the
        /// next poll does not see the same reply. Exceptions are logged and give false.
        /// </summary>
        protected bool VerificaSeChegouArquivoRetornoEstado()
        {
            bool ret;
            try
            {
                string arquivoRetorno = this.ObtemArquivoRetornoEstado();

                if (File.Exists(arquivoRetorno))
                {
                    File.Delete(arquivoRetorno);
                }

                // Verifica se o arquivo esta na pasta remota
                if (this.FileExists(ConstantesComuns.ArquivoSinalizaProcessandoFTP, false))
                {
                    // download dele
                    this.Download(Path.GetFileName(ConstantesComuns.ArquivoRetornoEstado), PastaSalvarInformacoesTransmissao());
                }

                ret = File.Exists(ObtemArquivoRetornoEstado());

                if (ret)
                {
                    this.Delete(ConstantesComuns.ArquivoRetornoEstado, true);
                    this.Delete(ConstantesComuns.ArquivoSinalizaProcessandoFTP, false);
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().Name, CategoriaLogAplicacao.Comunicacao);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Reports and consumes the scale's processing flag. When the flag is present it is
        /// deleted, so each flag the scale writes is counted only once. An exception is logged and
        /// the value found so far is returned.
        /// </summary>
        private bool BalancaEstaProcessando()
        {
            bool processando = false;
            try
            {
                string arquivoComunicando = ConstantesComuns.ArquivoBalancaProcessando;

                processando = this.FileExists(arquivoComunicando, false);

                if (processando)
                {
                    this.Delete(arquivoComunicando, false);
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().Name, CategoriaLogAplicacao.Comunicacao);
            }

            return processando;
        }

        /// <summary>
        /// Follows the same steps as the state check, except that the remote name depends on
        /// AcumuladosFormatoZip, matching ObtemArquivoRetornoAcumulados for the local path.
        /// </summary>
        private bool VerificaSeChegouArquivoRetornoAcumulados()
        {
            bool ret;

            try
            {
                string arquivoRetorno = this.ObtemArquivoRetornoAcumulados();

                if (File.Exists(arquivoRetorno))
                {
                    File.Delete(arquivoRetorno);
                }

                string nomeArquivoRetorno = ConstantesComuns.ArquivoRetornoAcumulados;
                if (AcumuladosFormatoZip)
                {
                    nomeArquivoRetorno = ConstantesComuns.ArquivoRetornoAcumuladosZIP;
                }

                // Verifica se o arquivo esta na pasta remota
                if (this.FileExists(ConstantesComuns.ArquivoSinalizaProcessandoFTP, false))
                {
                    // download dele
                    this.Download(nomeArquivoRetorno, PastaSalvarInformacoesTransmissao());
                }

                ret = File.Exists(ObtemArquivoRetornoAcumulados());

                if (ret)
                {
                    this.Delete(nomeArquivoRetorno, true);
                    this.Delete(ConstantesComuns.ArquivoSinalizaProcessandoFTP, false);
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().Name, CategoriaLogAplicacao.Comunicacao);
                ret = false;
            }

            return ret;
        }

        #endregion

        #region TxRx de Acumulados

        /// <summary>
        /// Receives accumulated data for the current attempt. On success it raises
        /// OnTrataRecepcaoBalancaTransferencia and then uploads the acknowledgement. The result is
        /// already Sucesso before the acknowledgement is sent, and the acknowledgement's outcome is
        /// not checked.
        /// </summary>
        internal override EstadoComunicacaoBalancaEnum BalancaPrix_EnviaMsgCMOVEL(int tentativa)
        {
            Tentativa = tentativa;
            DadosFast.PastaParaSalvarArquivosFTP = PastaSalvarInformacoesTransmissao();

            EstadoComunicacaoBalancaEnum retorno = EstadoComunicacaoBalancaEnum.Falha;


            if (TxRxDados(TipoRecepcao.Acumulados, tentativa) == EstadoComunicacaoBalancaEnum.Sucesso)
            {
                OnTrataRecepcaoBalancaTransferencia.Invoke(this, new EventArgs());
                retorno = EstadoComunicacaoBalancaEnum.Sucesso;
                EnviarACKMensagemEvento();
            }

            return retorno;
        }

        /// <summary>
        /// Stages the signal files, waits for the previous signal to clear, and uploads the
        /// acknowledgement set followed by the signal. The set is one ZIP file when
        /// AcumuladosFormatoZip is set; otherwise it is the transactions file and then the
        /// additional-data file, and the second is skipped if the first fails. The staging folder
        /// is not cleared first, so the acknowledgement files are taken from it as they are.
        /// </summary>
        private bool EnviarACKMensagemEvento()
        {
            bool enviado = false;

            try
            {
                this.CriaArquivoSinalizacao();

                if (TerminouConexaoEntrada(7000))
                {
                    if (AcumuladosFormatoZip)
                    {
                        if (this.TerminouUploadArquivosFTP(ObtemArquivoBaixaZIPTransacoesFTP(), true))
                        {
                            if (this.TerminouUploadArquivosFTP(ObtemArquivoSinalizacao(), false))
                            {
                                enviado = true;
                            }
                        }
                    }
                    else
                    {
                        if (this.TerminouUploadArquivosFTP(ObtemArquivoBaixaTransacoesFTP(), true) && this.TerminouUploadArquivosFTP(ObtemArquivoBaixaAdicionaisFTP(), true))
                        {
                            if (this.TerminouUploadArquivosFTP(ObtemArquivoSinalizacao(), false))
                            {
                                enviado = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().Name, CategoriaLogAplicacao.Comunicacao);
            }

            return enviado;
        }

        /// <summary>
        /// Network mode uses exactly the same file exchange as the CMOVEL path.
        /// </summary>
        internal override EstadoComunicacaoBalancaEnum BalancaPrix_EnviaMsgRedeRede(int tentativa)
        {
            EstadoComunicacaoBalancaEnum retorno = this.BalancaPrix_EnviaMsgCMOVEL(tentativa);

            return retorno;
        }

        /// <summary>
        /// Repeats request-and-wait rounds until a reply file arrives or
        /// ConfiguracaoComunicacao.NumeroTentativas rounds end without one. Each round uploads a
        /// request through ReceberDados, then polls every 500 ms until TimeOutRecepcao ms have
        /// passed. Example: with TimeOutRecepcao at 10000 and a processing flag seen at 8 s, the
        /// round waits until about 18 s. FimRx, FimRXComDados and SemTabela map to Sucesso; every
        /// other state maps to Falha.
        /// </summary>
        private EstadoComunicacaoBalancaEnum TxRxDados(TipoRecepcao recepcao, int tentativa)
        {
            EstadoComunicacaoBalancaEnum retorno = EstadoComunicacaoBalancaEnum.Transmitindo;

            try
            {
                Tentativa = tentativa;
                int ackRetorno2 = 0;
                // _retornoRedeFastRx is a field shared with other code. Starting it at ContinuaRx
                // is what lets the loop begin.
                this._retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;

                while (this._retornoRedeFastRx == RetornosRedeFastRX.ContinuaRx && ackRetorno2 < ConfiguracaoComunicacao.NumeroTentativas)
                {
                    int nIndicacaoProgresso = 20;
                    // A failed request upload skips the wait and leaves the state at ContinuaRx,
                    // so it still uses up a round.
                    if (this.ReceberDados(recepcao))
                    {
                        TimeSpan ts = new TimeSpan();

                        DateTime horaInicio = DateTime.Now;
                        long ticksInicio = horaInicio.Ticks;
                        do
                        {
                            Thread.Sleep(500);

                            if (this.VerificaSeChegouArquivoRetornoAcumulados())
                            {
                                this._retornoRedeFastRx = RetornosRedeFastRX.FimRXComDados;
                            }
                            else
                            {
                                if (this.BalancaNotificaProcessamento && nIndicacaoProgresso > 0)
                                {
                                    if (this.BalancaEstaProcessando())
                                    {
                                        nIndicacaoProgresso--;

                                        horaInicio = DateTime.Now;
                                        ticksInicio = horaInicio.Ticks;
                                    }
                                }
                            }

                            // ts is measured from ticksInicio, which only a processing flag moves
                            // forward. horaInicio here is just the current time.
                            horaInicio = DateTime.Now;
                            ts = new TimeSpan(horaInicio.Ticks - ticksInicio);

                        } while (this._retornoRedeFastRx == RetornosRedeFastRX.ContinuaRx
                                    &&
                                    ts.TotalMilliseconds < this.TimeOutRecepcao);
                    }

                    switch (this._retornoRedeFastRx)
                    {
                        // Rounds that end without a reply count toward the limit. FalhaCKS also
                        // counts, and since the loop requires ContinuaRx, it then stops.
                        case RetornosRedeFastRX.ContinuaRx:
                        case RetornosRedeFastRX.FalhaCKS:
                            ackRetorno2++;
                            break;

                        // An intermediate success restarts receiving without using up a round.
                        case RetornosRedeFastRX.SucessoIntermediario:
                            this._retornoRedeFastRx = RetornosRedeFastRX.ContinuaRx;
                            break;
                    }
                }

                if (this._retornoRedeFastRx == RetornosRedeFastRX.FimRx || this._retornoRedeFastRx == RetornosRedeFastRX.FimRXComDados
                    || this._retornoRedeFastRx == RetornosRedeFastRX.SemTabela)
                {
                    retorno = EstadoComunicacaoBalancaEnum.Sucesso;
                }
                else
                {
                    retorno = EstadoComunicacaoBalancaEnum.Falha;
                }
            }
            catch (Exception ex)
            {
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().ToString(), CategoriaLogAplicacao.Comunicacao);
                retorno = EstadoComunicacaoBalancaEnum.Falha;
                // On an exception the scale is also marked Falha with 100, the same value
                // RecebeBackupBalanca uses when it finishes.
                MarcaEstadoBalanca(tentativa, 100, EstadoComunicacaoBalancaEnum.Falha);
            }

            return retorno;
        }

        /// <summary>
        /// Clears the staging folder so no stale return file survives, then writes the
        /// accumulated-data request and the signal. It waits up to 7 s for the previous signal to
        /// clear, uploads the request and then the signal, and pauses 500 ms. Any failure or
        /// exception gives false.
        /// </summary>
        private bool ReceberDados(TipoRecepcao recepcao)
        {
            bool ret = false;

            try
            {
                this.LimpaPastaTransmissao();

                this.CriaArquivoPedidoAcumulados(recepcao);
                this.CriaArquivoSinalizacao();

                if (TerminouConexaoEntrada(7000))
                {
                    if (this.TerminouUploadArquivosFTP(ObtemArquivoPedidoAcumulados(), true))
                    {
                        if (this.TerminouUploadArquivosFTP(ObtemArquivoSinalizacao(), false))
                        {
                            Thread.Sleep(500);
                            ret = true;
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().Name, CategoriaLogAplicacao.Comunicacao);
            }

            return ret;
        }

        /// <summary>
        /// Only BalancaPrix6Touch depends on the program version in InformacoesBalanca, which is
        /// true when ComparaVersoesApp against DadosFast.VersaoBalancaCompativelComtervaloDeTara
        /// returns zero or more. Any other scale type gets true. InformacoesBalanca is read without
        /// a null check, so it has to be filled before a 6Touch call, for example by the
        /// detailed-state handler.
        /// </summary>
        public virtual bool EnvioDeTaraComIntervalo()
        {
            bool saida;
            if (this is BalancaPrix6Touch)
            {
                if (Metodos.ComparaVersoesApp(Metodos.DBNullAsString(this.InformacoesBalanca.VersaoPrograma), DadosFast.VersaoBalancaCompativelComtervaloDeTara) >= 0)
                {
                    saida = true;
                }
                else
                {
                    saida = false;
                }
            }
            else
            {
                saida = true;
            }
            return saida;
        }

        /// <summary>
        /// Same rule as EnvioDeTaraComIntervalo, but compared against
        /// DadosFast.VersaoBalancaCompativelMidiaComIntervalo.
        /// </summary>
        public virtual bool EnviaMidiaComIntervalo()
        {
            bool saida;
            if (this is BalancaPrix6Touch)
            {
                if (Metodos.ComparaVersoesApp(Metodos.DBNullAsString(this.InformacoesBalanca.VersaoPrograma), DadosFast.VersaoBalancaCompativelMidiaComIntervalo) >= 0)
                {
                    saida = true;
                }
                else
                {
                    saida = false;
                }
            }
            else
            {
                saida = true;
            }
            return saida;
        }

        #endregion

        #region Outros

        /// <summary>
        /// Empty hook run at the start of every transmission attempt. Subclasses override it to
        /// reset their own state before each attempt.
        /// </summary>
        protected virtual void ZeraVariaveisProcessoEnvio()
        {
        }

        /// <summary>
        /// Tries up to ConfiguracaoComunicacao.NumeroTentativas times to fetch NomeArquivoBackup
        /// into the backup folder for this IP, opening and closing the connection on every attempt.
        /// With a limit of zero the loop is skipped, and the method returns BackupComunicacaoFalhou
        /// with attempt 0 marked at 100.
        /// </summary>
        protected override EstadoComunicacaoBalancaEnum RecebeBackupBalanca()
        {
            EstadoComunicacaoBalancaEnum retorno = EstadoComunicacaoBalancaEnum.BackupComunicacaoFalhou;

            int tentativa = 0;
            while (tentativa < ConfiguracaoComunicacao.NumeroTentativas && retorno != EstadoComunicacaoBalancaEnum.BackupRecebidoSucesso)
            {
                // Transmitindo marks the attempt as running. It also keeps the loop going if this
                // attempt fails, since only BackupRecebidoSucesso ends the loop early.
                retorno = EstadoComunicacaoBalancaEnum.Transmitindo;
                tentativa++;
                Tentativa = tentativa;
                MarcaEstadoBalanca(tentativa, 0, retorno);

                // Se a pasta nao existir cria
                if (!Directory.Exists(Funcoes.ObtemPastaParaReceberBkpBalanca(this.IP)))
                {
                    Directory.CreateDirectory(Funcoes.ObtemPastaParaReceberBkpBalanca(this.IP));
                }

                try
                {
                    this.ProcessaProgressoNoDownload = true;

                    if (this.AbreComunicacao())
                    {
                        // The backup is downloaded only when FileExists reports it. A missing
                        // backup counts as a failed attempt and is tried again.
                        if (this.FileExists(this.NomeArquivoBackup, true))
                        {
                            if (this.Download(this.NomeArquivoBackup, Funcoes.ObtemPastaParaReceberBkpBalanca(this.IP)))
                            {
                                retorno = EstadoComunicacaoBalancaEnum.BackupRecebidoSucesso;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GeraLogComunicacao(System.Reflection.MethodBase.GetCurrentMethod().Name, ex, GetType().Name, CategoriaLogAplicacao.Comunicacao);
                }
                finally
                {
                    // Runs even after an exception, so the download progress flag is cleared and
                    // the connection closed before the next attempt.
                    this.ProcessaProgressoNoDownload = false;
                    this.FechaComunicacao();
                }
            }

            // Any result other than success at the end, including Transmitindo from the last
            // attempt, is reported as BackupComunicacaoFalhou.
            if (retorno != EstadoComunicacaoBalancaEnum.BackupRecebidoSucesso)
            {
                retorno = EstadoComunicacaoBalancaEnum.BackupComunicacaoFalhou;
            }

            MarcaEstadoBalanca(tentativa, 100, retorno);
            return retorno;
        }

        /// <summary>
        /// Returns false when DadosFast or InformacoesBalanca is null, or when
        /// TrabalhaComAuditoriaOffLine is off. Otherwise it compares the program version with
        /// DadosFast.VersaoBalancaCompativelAuditoriaOffLine and accepts a result of zero or more.
        /// </summary>
        public override bool VersaoBalancaCompativelComAuditoriaOffLine()
        {
            bool ret = false;
            if (DadosFast != null && InformacoesBalanca != null)
            {
                if (DadosFast.TrabalhaComAuditoriaOffLine)
                {
                    ret = Metodos.ComparaVersoesApp(Metodos.DBNullAsString(this.InformacoesBalanca.VersaoPrograma), DadosFast.VersaoBalancaCompativelAuditoriaOffLine) >= 0;
                }
            }
            return ret;
        }

        #endregion
    }
}
