/*
 * Keeps the remote-load TCP server and the per-store TCP links in step with the store list and the
 * current security policy. Inicializa starts a background thread that, every 2.5 seconds while its
 * flag is set, checks the license and, only when it is valid, runs one VerificaLojas pass. That
 * pass reloads the stores and the shared IP dictionary only when the stores file date moves
 * forward, then starts, restarts or stops the server and each store's link according to the
 * policy. Encerra clears the flag, joins the thread, then stops the server and every store in the
 * last loaded list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WM;

namespace CargaRemota.Controller
{
    /// <summary>
    /// Used through the lazily created Instancia; Inicializa must run before the control thread
    /// exists, and Encerra relies on that thread having been created to wait for it.
    /// </summary>
    internal class LojasControllerTCP
    {
        /// <summary>
        /// Read by the loop condition and passed by reference to Funcoes.Wait between passes, so
        /// clearing it in Encerra is what ends the loop.
        /// </summary>
        private bool threadAtiva;

        private Thread threadControle;

        private List<string> listaIps;

        /// <summary>
        /// Starts false, so a license that is invalid on the very first check is not logged as a
        /// transition; it only becomes true after one check sees a valid license.
        /// </summary>
        private bool ultimoStatusLicenca;

        private static LojasControllerTCP _Instancia;

        /// <summary>
        /// Starting at DateTime.MinValue makes any real file date compare as newer, so the first
        /// pass always loads the stores.
        /// </summary>
        private DateTime ultimaAtualizacaoArquivoLojas = DateTime.MinValue;

        /// <summary>
        /// Replaced as a whole on each reload rather than edited; Encerra stops the stores in
        /// whatever list was loaded last.
        /// </summary>
        private List<LojaTO> lstLojas = new List<LojaTO>();

        /// <summary>
        /// Compara o estado atual com o anterior. Retorna true SOMENTE na transição
        /// de "licença válida" para "licença inválida".
        /// </summary>
        private bool LicencaParouDeFuncionar()
        {
            return this.ultimoStatusLicenca && !Licenciamento.LicencaValidaCacheada();
        }

        /// <summary>
        /// Log único no momento em que o serviço para por falta de licença válida.
        /// </summary>
        private void LogaSeLicencaParouAgora(string nomeServico)
        {
            if (this.LicencaParouDeFuncionar())
            {
                string mensagem = "Sua licença não parece válida! Por esta razão o serviço {0} não esta executando suas funções.XX";
                mensagem = string.Format(TraducaoAlnolor.TraduzTagCache(130554, mensagem), nomeServico);
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), mensagem, CategoriaLogAplicacao.Shutdown);
            }
        }

        /// <summary>
        /// Creates the instance on first read and returns the same one afterwards.
        /// </summary>
        public static LojasControllerTCP Instancia
        {
            get
            {
                if (_Instancia == null)
                {
                    _Instancia = new LojasControllerTCP();
                }
                return _Instancia;
            }
        }

        /// <summary>
        /// Failures here, for example in loading the configured stores, are only written to the TCP
        /// log, and the control thread is then not started.
        /// </summary>
        public void Inicializa()
        {
            try
            {
                LojaNegocio.ObtemLojasConfiguradas();
                this.listaIps = Funcoes.RetornaEnderecosComputador(true, true);
                this.threadAtiva = true;
                this.threadControle = new Thread(ControleThread);
                this.threadControle.Name = "threadCargaRemotaTCPController";
                // As a background thread it does not keep the process alive on its own.
                this.threadControle.IsBackground = true;
                this.threadControle.Start();
            }
            catch (Exception ex)
            {
                MethodBase methodBase = MethodBase.GetCurrentMethod();
                string mensagemErro;
                string MensagemErro = (mensagemErro = string.Format("Erro no método {0}.{1}: {2}; StackTrace: {3}", this.GetType().ToString(), methodBase.Name, ex.Message, ex.StackTrace));
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(0, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.EventoGenerico, null);
            }
        }

        public void Encerra()
        {
            try
            {
                // Clearing the flag first lets the loop end after its current pass. The loop is
                // joined before the server and the stores in the current list are stopped.
                this.threadAtiva = false;
                if (this.threadControle != null)
                {
                    this.threadControle.Join();
                }
                TCPIPTOL.Objeto.EncerraServidorTCP();
                if (lstLojas != null && lstLojas.Count > 0)
                {
                    foreach (LojaTO loja in lstLojas)
                    {
                        try
                        {
                            TCPIPTOL.Objeto.Encerra(loja.CodigoInt);
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                MethodBase methodBase = MethodBase.GetCurrentMethod();
                string mensagemErro;
                string MensagemErro = (mensagemErro = string.Format("Erro no método {0}.{1}: {2}; StackTrace: {3}", this.GetType().ToString(), methodBase.Name, ex.Message, ex.StackTrace));
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(0, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.EventoGenerico, null);
            }
        }

        /// <summary>
        /// One control pass. Exceptions are logged to both logs and followed by a one-second pause,
        /// which adds to the loop's 2.5-second wait for about 3.5 seconds before the next pass.
        /// </summary>
        private void VerificaLojas()
        {
            try
            {
                DateTime dtArquivoLojas = DateTime.MinValue;
                using (ConfiguracaoSistemaNegocio cn = new ConfiguracaoSistemaNegocio())
                {
                    dtArquivoLojas = cn.ConsultaDataArquivoLojas();
                }
                // Only a strictly later date triggers a reload; an equal or earlier date from the
                // configuration leaves the list and dictionary as they are.
                if (this.ultimaAtualizacaoArquivoLojas.CompareTo(dtArquivoLojas) < 0)
                {
                    // The new date is recorded only after the store list is reloaded and the
                    // dictionary rebuilt, so a failed reload is retried on the next pass.
                    this.lstLojas = LojaNegocio.RetornaListaSomenteLojas(true);
                    LojaNegocio.ObtemLojasConfiguradas();
                    // The dictionary is cleared and refilled under one lock on itself. Stores
                    // without an IP are left out. If two stores give the same corrected IP, only
                    // the first is kept.
                    lock (TCPIPTOL.Objeto.DicLojas)
                    {
                        TCPIPTOL.Objeto.DicLojas.Clear();
                        foreach (LojaTO loja in this.lstLojas)
                        {
							if (!string.IsNullOrEmpty(loja.EnderecoIP))
							{
								string chave = Funcoes.CorrigeIP(loja.EnderecoIP);
								if (!TCPIPTOL.Objeto.DicLojas.ContainsKey(chave))
								{
									TCPIPTOL.Objeto.DicLojas.Add(chave, loja);
								}
							}
                        }
                    }
                    this.ultimaAtualizacaoArquivoLojas = dtArquivoLojas;
                }
                // The connection used to gate the whole server step comes from the central store
                // in central mode, otherwise from the first store in the list; with neither, an
                // empty string is validated.
                string stringConexao = string.Empty;
                if (InformacoesMGV.ModoCentral && InformacoesMGV.LojaCentral != null)
                {
                    stringConexao = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                }
                else if (this.lstLojas != null && this.lstLojas.Count > 0)
                {
                    stringConexao = this.lstLojas[0].StringConexaoSenhaDesmascarada;
                }
                // When this connection fails, no policy is read and the server and store links are
                // left untouched for this pass.
                if (Validador.ValidaConexao(false, stringConexao))
                {
                    PoliticaSegurancaTO ps = null;
					using (PoliticaSegurancaNegocio psn = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
					{
						ps = psn.CarregaPoliticaSegurancaAtual();
					}
                    // With TCP load enabled, a stopped server is started on the policy port, and a
                    // running one on a different port, for example 5000 when the policy now says
                    // 5001, is stopped and started again on the new port.
                    if (ps.AtivaCargaRemotaTCP)
                    {
                        if (!TCPIPTOL.Objeto.ServidorIniciado)
                        {
                            TCPIPTOL.Objeto.InicializaServidorTCP(ps.CargaRemotaPortaTcp);
                        }
                        else if (TCPIPTOL.Objeto.PortaServidorTCP != ps.CargaRemotaPortaTcp)
                        {
                            TCPIPTOL.Objeto.EncerraServidorTCP();
                            TCPIPTOL.Objeto.InicializaServidorTCP(ps.CargaRemotaPortaTcp);
                        }
                    }
                    else if (TCPIPTOL.Objeto.ServidorIniciado)
                    {
                        TCPIPTOL.Objeto.EncerraServidorTCP();
                    }

                    if (this.lstLojas != null)
                    {
                        // Each store is handled on its own connection; a store whose connection
                        // fails this pass is skipped and keeps its current state.
                        foreach (LojaTO loja in this.lstLojas)
                        {
                            if (Validador.ValidaConexao(false, loja.StringConexaoSenhaDesmascarada))
                            {
                                if (ps.AtivaCargaRemotaTCP)
                                {
                                    // The check avoids setting up a store's link again on every
                                    // 2.5-second pass when it is already running with the same
                                    // connection string.
                                    if (!TCPIPTOL.Objeto.LojaInicializada(loja.CodigoInt, loja.StringConexaoSenhaDesmascarada))
                                    {
                                        TCPIPTOL.Objeto.Inicializa(loja.CodigoInt, loja.StringConexaoSenhaDesmascarada);
                                    }
                                }
                                else
                                {
                                    TCPIPTOL.Objeto.Encerra(loja.CodigoInt);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MethodBase methodBase = MethodBase.GetCurrentMethod();
                string mensagemErro;
                string MensagemErro = (mensagemErro = string.Format("Erro no método {0}.{1}: {2}; StackTrace: {3}", this.GetType().ToString(), methodBase.Name, ex.Message, ex.StackTrace));
                LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(0, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.EventoGenerico, null);
                LoggerApp.GeraLog(MensagemErro, CategoriaLogAplicacao.Error, false, true);
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Body of the control thread. One pass's exception is logged and the loop continues, so a
        /// single failure does not stop it.
        /// </summary>
        private void ControleThread()
        {
            while (this.threadAtiva)
            {
                try
                {
                    if (this.ValidaLicenca())
                    {
                        this.VerificaLojas();
                    }
                }
                catch (Exception ex)
                {
                    MethodBase methodBase = MethodBase.GetCurrentMethod();
                    string mensagemErro;
                    string MensagemErro = (mensagemErro = string.Format("Erro no método {0}.{1}: {2}; StackTrace: {3}", this.GetType().ToString(), methodBase.Name, ex.Message, ex.StackTrace));
                    LogCargaRemotaTCP.Objeto.GravaLogCargaRemotaTCP(0, string.Empty, 0, Metodos.ConvertStringToByteList(mensagemErro), TipoInformacaoCargaRemotaTCP.EventoGenerico, null);
                    LoggerApp.GeraLog(MensagemErro, CategoriaLogAplicacao.Error, false, true);
                }
                // Waits 2500 ms between passes; the flag is passed by reference so the wait can
                // see Encerra clear it.
                Funcoes.Wait(2500, ref this.threadAtiva);
            }
        }

        /// <summary>
        /// Runs the inactivation of unlicensed stores, then logs a valid-to-invalid change, then
        /// stores the new status. The log must run before the field is updated, because it compares
        /// the previous status with the current one; swapping the order would hide every
        /// transition.
        /// </summary>
        private bool ValidaLicenca()
        {
            
            try
            {
                LojaNegocio.VerificaEInativaLojasSemLicencaACadaXHoras();
                this.LogaSeLicencaParouAgora("CargaRemota (TCP)");
                this.ultimoStatusLicenca = Licenciamento.LicencaValidaCacheada();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.Error);
            }
            return this.ultimoStatusLicenca;
        }
    }
}
