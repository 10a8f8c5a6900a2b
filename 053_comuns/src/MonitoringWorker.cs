/*
 * Runs a polling thread that keeps local copies of software versions in step with the cloud. Start
 * creates the thread once, guarded by a lock and the _monitoraAtivado flag. Run loops while that
 * flag stays true and sleeps one second per pass. On the first pass, and later whenever more than
 * 60 s have passed and IsLicenseCloudEnabled is true, it walks every inherited licence that has
 * both an integration configuration and a connection string. For each one it reads the monitored
 * products from that database, asks the cloud for their newest versions, stamps the check date,
 * and stores any newer version in the local version table. Errors in a pass are logged and the
 * loop continues.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using System.Diagnostics;
using priralix.iot.cloud.prix.core.API;
using priralix.iot.cloud.prix.core.TOs;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Log;
using Alnolor.Componentes;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;
using cloud.zalvivik.comuns.TO;
using cloud.zalvivik.comuns.portable.EventArgsShared;

/// <summary>
/// Classe que gerencia os métodos de monitoramento de versões e download de software
/// </summary>
sealed internal class MonitoringWorker : DeviceLicenseService
{
    /// <summary>
    /// Created by Start; Run executes on it.
    /// </summary>
    Thread _threadMonitoramento;
    /// <summary>
    /// Set once the first licence database has had its table and constraints created. As an
    /// instance field it makes every later licence and pass skip those create calls.
    /// </summary>
    bool _monitoraVersaoSoftware;
    /// <summary>
    /// Loop condition for Run and re-entry guard for Start. Run and
    /// ProcessaRetornoBuscaVersaoSoftwareMaisNova also check it between items and return once it is
    /// false.
    /// </summary>
    bool _monitoraAtivado;
    /// <summary>
    /// Lock object that serializes calls to Start.
    /// </summary>
    object _controleMonitoramento = new object();

    public MonitoringWorker() : base() { }


    /// <summary>
    /// Método que inicia o Monitoramento download de versão software
    /// </summary>
    public void Start(bool monitoraVersaoSoftware)
    {
        // The lock and the flag check together make a second Start do nothing while monitoring is
        // on, so only one thread is created.
        lock (_controleMonitoramento)
        {
            if (!_monitoraAtivado)
            {
                try
                {
                    _threadMonitoramento = new Thread(new ThreadStart(Run));
                    _threadMonitoramento.Name = StringDecoder.ff(-400555808);
                    // With true the thread is a background thread and does not keep the process
                    // alive at exit; with false it does.
                    _threadMonitoramento.IsBackground = monitoraVersaoSoftware;
                    // Set before Start so Run's while condition is already true when the thread
                    // begins.
                    _monitoraAtivado = true;
                    _threadMonitoramento.Start();
                }
                catch (Exception ex)
                {
                    // Resetting the flag on failure lets a later Start try again.
                    _monitoraAtivado = false;
                    string info = DescribeProcess(Process.GetCurrentProcess());
                    LoggerLMP.GeraMonitoramentoDownload(StringDecoder.ff(-400555339) + info + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
                }
            }
        }


    }


    /// <summary>
    /// Thread de monitoração dos dados de devices(versão)
    /// </summary>
    public void Run()
    {
        try
        {
            LoggerLMP.GeraMonitoramentoDownload(StringDecoder.ff(-400555843), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Normal);

        }
        catch (Exception ex)
        {
            LoggerLMP.GeraMonitoramentoDownload(StringDecoder.ff(-400554124) + ex.ToString() + Environment.NewLine, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);

        }

        // sw times the gap between version checks, logMonitoraSitema times the heartbeat log, and
        // aguarde is that gap in seconds.
        Stopwatch sw = new Stopwatch();
        Stopwatch logMonitoraSitema = new Stopwatch();
        int aguarde = 60;

        while (_monitoraAtivado)
        {
            try
            {
                // Heartbeat log: written on the first pass and again whenever at least 10 minutes
                // have passed.
                if (!logMonitoraSitema.IsRunning || logMonitoraSitema.Elapsed.TotalMinutes >= 10)
                {
                    LoggerLMP.GeraMonitoramentoDownload(StringDecoder.ff(-400554238), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Normal);
                    logMonitoraSitema.Restart();
                }

                // The first pass runs without the licence check because sw is not yet running.
                // Later checks need more than 60 s since the last one and cloud licensing on.
                // Example: if a check ends at t=0, the next runs on the first one-second pass
                // after t=60 s; with licensing off the condition is re-tested every second, while
                // the flag itself refreshes every 5 s.
                if (!sw.IsRunning || (sw.Elapsed.TotalSeconds > aguarde && IsLicenseCloudEnabled()))
                {

                    // inicia o componente ApiCallAdministrativo
                    ApiCallAdministrativo _ApiCallAdministrativo = new ApiCallAdministrativo(HelperLMP.MontaProxySettingsLMP(), Debugger.IsAttached);
                    // Subscribed for each check and removed in the finally, so the short-lived
                    // client's log lines reach the download log.
                    _ApiCallAdministrativo.OnGeraLog += _ApiCallAdministrativo_onGeraLog;
                    try
                    {
                        foreach (DadoLicencaLMP licencaLMP in Licenses)
                        {
                            // Returning here still runs the finally below, so the stopwatch
                            // restarts and the handler is removed.
                            if (!_monitoraAtivado)
                                return;


                            // Licences missing either value are skipped without logging.
                            if (!string.IsNullOrEmpty(licencaLMP.ConfiguracaoIntegracao) && !string.IsNullOrEmpty(licencaLMP.StringConexao))
                            {
                                using (MonitoramentoVersaoSoftwareNegocio monitoramentoVersaoSoftwareNegocio =
                                    new MonitoramentoVersaoSoftwareNegocio(licencaLMP.StringConexao))
                                {
                                    monitoramentoVersaoSoftwareNegocio.StringConexao = licencaLMP.StringConexao;

                                    if (!_monitoraVersaoSoftware)
                                    {
                                        monitoramentoVersaoSoftwareNegocio.CreateTable();
                                        monitoramentoVersaoSoftwareNegocio.CreateConstraints();
                                        _monitoraVersaoSoftware = true;
                                    }

                                    // A null list means no cloud query for this licence; an empty
                                    // list still sends an empty query.
                                    List<MonitoramentoDownloadTO> monitoramentoSoftwares = monitoramentoVersaoSoftwareNegocio.EncontraSoftwaresMonitoradosUltimaVersao();

                                    if (monitoramentoSoftwares != null)
                                    {
                                        List<InfoVersaoSoftwareTO> infoVersaoSoftware = new List<InfoVersaoSoftwareTO>();
                                        foreach (MonitoramentoDownloadTO item in monitoramentoSoftwares)
                                        {
                                            InfoVersaoSoftwareTO info = new InfoVersaoSoftwareTO();
                                            info.Produto = item.Produto;
                                            //como a cloud retorna uma lista sempre querendo a mais nova, enviaremos como versao local a proia cloud, para que seja aceito a ultima versao do sistema
                                            info.VersaoLocal = item.UltimaVersaoDownload;
                                            infoVersaoSoftware.Add(info);
                                        }


                                        DadosRetornoAPI retorno = _ApiCallAdministrativo.ExecutaConsultaVersaoSoftwareMaisNova(infoVersaoSoftware);
                                        // Every listed product gets its last-check date updated
                                        // whether or not the cloud query succeeded, because the
                                        // result is inspected only afterwards.
                                        AtualizaData(monitoramentoVersaoSoftwareNegocio, monitoramentoSoftwares);
                                        // procura software mais novo separado por device
                                        ProcessaRetornoBuscaVersaoSoftwareMaisNova(retorno, licencaLMP, _ApiCallAdministrativo);
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Restarting in finally makes a failed check also wait the full interval
                        // instead of retrying every second.
                        sw.Restart();
                        _ApiCallAdministrativo.OnGeraLog -= _ApiCallAdministrativo_onGeraLog;
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure anywhere in a pass, including a null Licenses list, is logged, and the
                // loop carries on after the sleep.
                string erro = ex.ToString();
                LoggerLMP.GeraMonitoramentoDownload(StringDecoder.ff(-400553999) + erro + Environment.NewLine, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro);
            }
            // The one-second sleep sets how often the flag and the timers are polled.
            Thread.Sleep(1000);
        }
    }

    /// <summary>
    /// For each product, looks up its monitoring row by the PRODUTO column using the product's
    /// integer value as text. Only when a row is found does it set the last-check time and save;
    /// products without a row are skipped.
    /// </summary>
    private static void AtualizaData(MonitoramentoVersaoSoftwareNegocio monitoramentoVersaoSoftwareNegocio, List<MonitoramentoDownloadTO> MonitoramentoList)
    {
        foreach (var item in MonitoramentoList)
        {
            if (monitoramentoVersaoSoftwareNegocio.Localiza("PRODUTO", ((int)item.Produto).ToString(), true))
            {
                monitoramentoVersaoSoftwareNegocio.Entidade.DataUltimaVefificacao = DateTime.Now;
                monitoramentoVersaoSoftwareNegocio.Salva();
            }
        }
    }

    /// <summary>
    /// Walks the cloud's answer only when it reports success. It downloads each product whose local
    /// version is empty, or whose cloud version compares greater than the local one under
    /// MetodosShared.ComparaVersoesApp. Because Run sends the last downloaded version as
    /// VersaoLocal, a product is fetched again only when the cloud offers something past that
    /// download.
    /// </summary>
    private void ProcessaRetornoBuscaVersaoSoftwareMaisNova(DadosRetornoAPI retorno, DadoLicencaLMP licencaLMP, ApiCallAdministrativo _ApiCallAdministrativo)
    {
        // processa os retornos das solicitações de mais novos da cloud e encaminha para download caso tenha verão mais nova
        if (retorno.Sucesso)
        {
            foreach (InfoVersaoSoftwareTO resultado in retorno.RetornoObj as List<InfoVersaoSoftwareTO>)
            {
                if (!_monitoraAtivado)
                    return;

                // se o device não tiver versao de software local a versão atual será trazida
                bool atualizaVersaoLocal = string.IsNullOrEmpty(resultado.VersaoLocal);
                // se não houver conteúdo na variavel Versão local máquina compara as versões
                if (!atualizaVersaoLocal)
                    atualizaVersaoLocal = MetodosShared.ComparaVersoesApp(resultado.VersaoCloud, resultado.VersaoLocal) > 0;

                //Se a versão da base da cloud for a mais nova
                if (atualizaVersaoLocal)
                {
                    // A failed download is skipped without logging here. Since the product's
                    // recorded version stays unchanged, it is considered again on the next check.
                    DadosRetornoAPI retornoDownload = _ApiCallAdministrativo.ExecutaDownloadVersaoSoftwareZ(resultado.VersaoSoftwareId, false);
                    if (retornoDownload.Sucesso)
                    {
                        FileBase64ContainerTO fileDownloaded = retornoDownload.RetornoObj as FileBase64ContainerTO;
                        // The file arrives as base64 text and is stored as raw bytes.
                        byte[] arquivoVersaoBytes = Convert.FromBase64String(fileDownloaded.FileContent);
                        using (VersaoSoftwareNegocio versaoSoftwareNegocio = new VersaoSoftwareNegocio())
                        {
                            versaoSoftwareNegocio.StringConexao = licencaLMP.StringConexao;
                            // Any row found by a lookup on this VersaoSoftwareId value is deleted
                            // first, so the new row takes its place instead of sitting beside it.
                            if (versaoSoftwareNegocio.Localiza(StringDecoder.ff(-400554099), resultado.VersaoSoftwareId.ToString(), true))
                                versaoSoftwareNegocio.Exclui();
                            versaoSoftwareNegocio.Novo();
                            versaoSoftwareNegocio.Entidade.Arquivo = arquivoVersaoBytes;
                            versaoSoftwareNegocio.Entidade.CRC = fileDownloaded.CRC;
                            versaoSoftwareNegocio.Entidade.Produto = resultado.Produto;
                            versaoSoftwareNegocio.Entidade.Versao = fileDownloaded.Versao;
                            versaoSoftwareNegocio.Entidade.VersaoSoftwareId = fileDownloaded.VersaoSoftawareId;
                            versaoSoftwareNegocio.Entidade.NomeArquivo = fileDownloaded.FileName;                              
                            versaoSoftwareNegocio.Entidade.Data = DateTime.Now;
                            versaoSoftwareNegocio.Entidade.DataImplantacao = fileDownloaded.DataImplantacao;
                            // Dependency fields are stored as empty strings for every downloaded
                            // version.
                            versaoSoftwareNegocio.Entidade.Dependencias_CRC = string.Empty;
                            versaoSoftwareNegocio.Entidade.Dependencias_JSON = string.Empty;
                            // A failed save is only logged, at normal level, and the monitoring
                            // row below is still updated.
                            if (!versaoSoftwareNegocio.Salva())
                            {
                                LoggerLMP.GeraMonitoramentoDownload($"Download e Salvo desktop: SMCore id:{resultado.VersaoSoftwareId} Salvar:{versaoSoftwareNegocio.MsgErroNaoTratado}, Salvar Ext." +
                                $" {versaoSoftwareNegocio.MsgErroConcorrencia} , ultima" +
                                $"msg:{versaoSoftwareNegocio.MensagemErroCadastro}", Alnolor.Componentes.Logger.CategoriaLogAplicacao.Normal);
                            }
                            using (MonitoramentoVersaoSoftwareNegocio monitoramentoVersaoSoftwareNegocio = new MonitoramentoVersaoSoftwareNegocio(licencaLMP.StringConexao))
                            {
                                monitoramentoVersaoSoftwareNegocio.StringConexao = licencaLMP.StringConexao;

                                // Atualiza versão do device na máquina do cliente

                                if (monitoramentoVersaoSoftwareNegocio.Localiza("PRODUTO", ((int)resultado.Produto).ToString(), true))
                                {
                                    // Recording the downloaded version makes it the local version
                                    // sent on the next query, which is what stops the same version
                                    // from being downloaded again.
                                    monitoramentoVersaoSoftwareNegocio.Entidade.UltimaVersaoDownload = fileDownloaded.Versao;
                                    monitoramentoVersaoSoftwareNegocio.Salva();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    private void _ApiCallAdministrativo_onGeraLog(object sender, LogEventArgs e)
    {
        // Forwards log lines from the API client into the download monitoring log at normal level.
        LoggerLMP.GeraMonitoramentoDownload(e.MontaLog(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Normal);
    }
}
