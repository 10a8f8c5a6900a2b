/*
 * Runs the status window for the licensing service: a background thread periodically connects to
 * the service on the host typed in the server box and refreshes the license list, the
 * connectivity/validity label, the scale list and the application list. Each refresh pass opens
 * one ClientHardKey connection, runs the four requests in a fixed order and closes it, while
 * holding a static lock and disabling the refresh button. Worker-thread updates reach the controls
 * through the Invoke-based helpers declared as delegates below. The port and polling interval come
 * from an INI file reread at load, at thread start and after the settings dialog closes. A
 * separate UI timer moves lines from a status file into the Backup tab.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using cloud.zalvivik.comuns.portable.Static;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.TOs;
using Alnolor.Componentes;
using Alnolor.Componentes.LicenciamentoPrix;

namespace LMPStatus
{
    public partial class frPrincipal : Form
    {

        public frPrincipal()
        {
            InitializeComponent();
            // The backup timer starts here, before Load runs, so the Backup tab is polled at the
            // designer's 1000 ms interval for as long as the form lives.
            timerStatusExecBackup.Start();
        }

        /// <summary>
        /// Minimum gap in milliseconds between two monitoring passes, read from the TMP key
        /// (default 10000) by VerificaArquivoINI.
        /// </summary>
        private int tempoVerificacaoServicoLMP;

        /// <summary>
        /// Port used for every service connection, read from the PORT key (default 4000).
        /// </summary>
        private int portaLMP;

        /// <summary>
        /// Loop flag for ExecutaMonitoramento; set true before the thread starts and cleared only
        /// when a pass fails after the form is disposed.
        /// </summary>
        private bool threadMonitoramentoAtiva;
        /// <summary>
        /// Time the last pass finished; resetting it to DateTime.MinValue makes the elapsed time
        /// huge, so the next loop iteration runs a pass at once.
        /// </summary>
        private DateTime threadMonitoramentoUltimaInteracao = DateTime.MinValue;
        private Thread threadMonitoramento;
        /// <summary>
        /// Static, so it is shared by every instance of this form and serializes their monitoring
        /// passes.
        /// </summary>
        private static object objetoConsulta = new object();

        /// <summary>
        /// Each delegate lets a UI helper re-invoke itself on the control's thread when called from
        /// the monitoring thread.
        /// </summary>
        private delegate void InformaLicencaCallback(ListView listView, LicencaPrixClean licenca);
        private delegate void InformaListViewMensagemCallback(ListView listView, string mensagem);
        private delegate void InformalabelMensagemCallback(System.Windows.Forms.Label label, Dictionary<string, int> totalLicencasMap);
        private delegate void SetButtonStateCallback(bool estado);
        private delegate void SetTextCallback(TextBox label, string text);
        private delegate void SetTextConectividadeCallback(Label label, string text);

        #region EVENTOS SISTEMA

        /// <summary>
        /// Builds the title, fills the server box with the local machine name, loads the INI
        /// settings and starts the monitoring thread.
        /// </summary>
        private void frPrincipal_Load(object sender, EventArgs e)
        {
            //=====================================================
            //VERIFICA NECESSIDADE DE ATUALIZACAO
			string atualizacaoDoLMP;
			bool atualizacaoAutomatica;
			try {
				// The update notice is read from the same INI file as the service settings.
				INI iniConfigAtualizador = new INI(Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComum(), "S9091.INI"));
				atualizacaoDoLMP = iniConfigAtualizador.LeINI("SETUP", "VERSAO_LMP_DISPONIVEL", "");
				// DESATIVA_AUTO is parsed as an integer and turned into a bool, so any nonzero
				// value keeps the available version and 0 discards it; a non-numeric value throws
				// and lands in the catch.
				atualizacaoAutomatica = Convert.ToBoolean(int.Parse(iniConfigAtualizador.LeINI("SETUP", "DESATIVA_AUTO", "0")));
				if (!atualizacaoAutomatica) {
					atualizacaoDoLMP = "";
				}
			} catch (Exception) {
				// Any failure reading the INI simply suppresses the update notice instead of
				// stopping the load.
				atualizacaoDoLMP = "";
				atualizacaoAutomatica = false;
			}

			// The notice survives only when a version was read and the comparison with this
			// build's version returns 1 or more.
			if (string.IsNullOrEmpty(atualizacaoDoLMP) || MetodosShared.ComparaVersoesApp(atualizacaoDoLMP.Trim().ToUpper(), "1.1.80") < 1) {
				atualizacaoDoLMP = "";
			}

			this.Text += " - Versão 1.1.80" + (string.IsNullOrEmpty(atualizacaoDoLMP) ? "" : " (Existe uma nova versão disponível: " + atualizacaoDoLMP + ")");
			txtServidor.Text = Environment.MachineName;
			VerificaArquivoINI();
            // The thread starts only after VerificaArquivoINI, so the port and interval already
            // hold INI values when it runs.
            IniciaMonitoramento();
        }

        #endregion

		#region Thread de monitoramento

		/// <summary>
		/// The thread is marked as background so it cannot keep the process alive after the form
		/// closes.
		/// </summary>
		private void IniciaMonitoramento()
        {
            threadMonitoramentoAtiva = true;
            threadMonitoramento = new Thread(new ThreadStart(ExecutaMonitoramento));
            threadMonitoramento.Name = "Monitoramento LMP";
            threadMonitoramento.IsBackground = true;
            threadMonitoramento.Start();
        }

        private void ExecutaMonitoramento()
        {
            // Rereads the INI on the worker thread before the first pass.
            VerificaArquivoINI();
            while (threadMonitoramentoAtiva)
            {
                // With the default 10000 ms and a last pass finished at 10:00:00, the next pass
                // starts on the first iteration after 10:00:10.
                if (DateTime.Now.Subtract(threadMonitoramentoUltimaInteracao).TotalMilliseconds > tempoVerificacaoServicoLMP)
                {
                    SincronizaConteudo(txtEstado, "Consultando serviço...");
                    try
                    {
                        // Holding the static lock keeps two passes from talking to the service at
                        // the same time.
                        lock (objetoConsulta)
                        {
                            // The refresh button stays disabled for the whole pass and is
                            // re-enabled in the inner finally even if a request throws.
                            AtualizaEstadoBotao(false);
                            try
                            {
                                using (ClientHardKey clientHK = new ClientHardKey())
                                {
                                    // The host is read from the server box on every pass, so
                                    // editing it takes effect on the next pass.
                                    clientHK.client.IP = txtServidor.Text;
                                    clientHK.client.Porta = portaLMP;
                                    // When the connection cannot be opened, the status box and the
                                    // validity label both switch to an unknown state and the lists
                                    // keep their previous contents.
                                    if (clientHK.client.Abre())
                                    {
                                        SincronizaConteudo(txtEstado, "Consultando informações de licenças...");
                                        // The requests run in this order on the same open
                                        // connection, each one clearing and refilling its own list
                                        // before the next starts.
                                        FazPedidoLicencas(clientHK);

                                        SincronizaConteudo(txtEstado, "Consultando informações de conectividade...");
                                        FazPedidoConectividade(clientHK);

                                        SincronizaConteudo(txtEstado, "Consultando informações de balanças...");
                                        FazPedidoListaBalancas(clientHK);

                                        SincronizaConteudo(txtEstado, "Consultando informações de produtos...");
                                        FazPedidoListaSistemas(clientHK);

                                        clientHK.client.Fecha();
                                        SincronizaConteudo(txtEstado, "Ligado");
                                    }
                                    else
                                    {
                                        SincronizaConteudo(txtEstado, "Sem conexão com serviço LMP");
                                        SincronizaConectividade(txtVigencia, "?;-");
                                    }
                                }
                            }
                            finally
                            {
                                AtualizaEstadoBotao(true);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Exceptions are swallowed so the loop keeps polling; only when the form
                        // has been disposed does the loop stop, because its controls can no longer
                        // be updated.
                        if (IsDisposed)
                            threadMonitoramentoAtiva = false;
                    }
                    finally
                    {
                        // Set in finally so a failed pass still waits a full interval before
                        // retrying.
                        threadMonitoramentoUltimaInteracao = DateTime.Now;
                    }
                }
                // The loop only checks the elapsed time here; the actual work happens at most once
                // per interval.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Shows a waiting message, then replaces it with the parsed validity result or with an
        /// unknown-state failure text when the request fails.
        /// </summary>
        private void FazPedidoConectividade(ClientHardKey clientHK)
        {
            SincronizaConectividade(txtVigencia, "?;Aguarde...");
			if (clientHK.PedeConectividade())
			{
				string conectividade = verificaVigenciaLicenca(clientHK.EstadoConectividade);

				SincronizaConectividade(txtVigencia, conectividade);
			}
			else SincronizaConectividade(txtVigencia, "?;Falha");
		}

		/// <summary>
		/// Turns the raw connectivity string into "code;text;Vigente" or "code;text;Expirou" for
		/// SincronizaConectividade, where code is the integer of the overall connection state and
		/// text holds one line per license entry.
		/// </summary>
		private string verificaVigenciaLicenca(string estadoConectividadeRecebido)
        {
            // Null characters from the fixed-size buffer are turned into spaces and trimmed before
            // any test.
            string estadoConectividade = estadoConectividadeRecebido.Replace('\0', ' ').Trim();
            // An empty string or one starting with "?" yields the unknown state, shown in black by
            // SincronizaConectividade.
            if (estadoConectividade.Length == 0 || estadoConectividade[0] == '?')
                return "?;Sem informação"; //Estado desconhecido.
            else
            {
                //Caso exista mais de uma licença para conectividade, temos que separar pelo split.
                string[] status = estadoConectividade.Split(';');
                //Primeiro validamos se está em período de vigência.

                bool licencaVigente = true;

                // Accumulates one description line per parsed entry; entries never contain ";",
                // since they come from splitting on it, so the final string keeps exactly three
                // ";"-separated fields.
                var statusEmpresa = string.Empty;
                // The overall state starts as connecting; a failure entry sets it to failure and
                // later entries cannot change that, a success entry lifts connecting to success,
                // and a connecting entry lowers success back to connecting.
                EnumEstadoConexaoCloud statusGeralConexao = EnumEstadoConexaoCloud.EstabelecendoConexaoCloud;
                foreach (string statusComVigencia in status)
                {
                    if (!string.IsNullOrEmpty(statusComVigencia))
                    {
                        // Each entry has the form "state|description", where state is the enum's
                        // integer.
                        var statuscomvigenciaempresa = statusComVigencia.Split('|');

                        EnumEstadoConexaoCloud estadoconexao = (EnumEstadoConexaoCloud)Convert.ToInt32(statuscomvigenciaempresa[0]);
                        var conectividadeComVigencia = statuscomvigenciaempresa[1];
                        // The validity date is taken from the text between the first comma and the
                        // first period; IndexOf returns -1 when no comma exists, making this 0 and
                        // skipping the entry.
                        var indeximportante = conectividadeComVigencia.IndexOf(',') + 1;

                        var indexcasadecimal = conectividadeComVigencia.IndexOf('.');
                        var qtdcaracteresgettamanhotreinata = indexcasadecimal - indeximportante;

                        // The license ID is whatever follows the last hyphen; for a description
                        // ending in "- 77" it is "77".
                        var splits = conectividadeComVigencia.Split('-');
                        string licencaID = splits[splits.Length - 1].Trim();


                        // Entries lacking the comma or the period add no line and do not change
                        // the overall state or the validity flag.
                        if (indeximportante > 0)
                        {
                            if (indexcasadecimal > 0) //Caso possua o id da licenca, exclua da leitura da data de vigencia
                            {
                                string subconectividade = conectividadeComVigencia.Substring(indeximportante, qtdcaracteresgettamanhotreinata);
                                // Removes "de " and hyphens from the date text before
                                // Convert.ToDateTime parses it with the current culture; a parse
                                // failure throws out of this method and ends the pass in the
                                // loop's catch.
                                subconectividade = subconectividade.Replace("de ", " ").Replace("-", "");

                                DateTime dataVigencia = Convert.ToDateTime(subconectividade);
                                //FenleLor usará o DateTime.UtcNow para comparar com o estado de licenca.
                                bool licencaBloqueada = VerificaLicencaBloqueada(licencaID);

	                            // A blocked license marks the whole result as expired, whatever
	                            // its connection state, and leaves the overall state unchanged.
	                            if (licencaBloqueada) {
									licencaVigente = false;
									statusEmpresa += conectividadeComVigencia + " - Licença bloqueada" + Environment.NewLine;
                                }
                                else if (estadoconexao == EnumEstadoConexaoCloud.FalhaConexaoCloud)
                                {
                                    statusGeralConexao = EnumEstadoConexaoCloud.FalhaConexaoCloud;
                                    // Only a failed-connection entry is checked against the date,
                                    // comparing it to UtcNow; each such entry overwrites the
                                    // validity flag with its own result.
                                    if (DateTime.UtcNow > dataVigencia)
                                    {
                                        licencaVigente = false;
                                        statusEmpresa += conectividadeComVigencia + " - Expirado e sem comunicação com a FenleLor" + Environment.NewLine;
                                    }
                                    else
                                    {
                                        licencaVigente = true;
                                        statusEmpresa += conectividadeComVigencia + " - Vigente mas sem comunicação com a FenleLor" + Environment.NewLine;
                                    }
                                }
                                else
                                {
                                    if (estadoconexao == EnumEstadoConexaoCloud.SucessoConexaoCloud)
                                    {
                                        if (statusGeralConexao == EnumEstadoConexaoCloud.EstabelecendoConexaoCloud)
                                            statusGeralConexao = EnumEstadoConexaoCloud.SucessoConexaoCloud;
                                        statusEmpresa += conectividadeComVigencia + " - Vigente e comunicando com a FenleLor" + Environment.NewLine;
                                    }
                                    else if (estadoconexao == EnumEstadoConexaoCloud.EstabelecendoConexaoCloud)
                                    {
                                        if (statusGeralConexao == EnumEstadoConexaoCloud.SucessoConexaoCloud)
                                            statusGeralConexao = EnumEstadoConexaoCloud.EstabelecendoConexaoCloud;
                                        statusEmpresa += conectividadeComVigencia + " - Vigente e conectando na FenleLor..." + Environment.NewLine;
                                    }
                                }
                            }
                        }
                    }
                }

                // The third field is what SincronizaConectividade reads to choose orange instead
                // of red for a failure state.
                if (licencaVigente)
                    statusEmpresa += ";Vigente";
                else
                    statusEmpresa += ";Expirou";
                return ((int)statusGeralConexao).ToString() + ";" + statusEmpresa;
            }
        }
        /// <summary>
        /// Looks up licensaID in a local file of "id=true|false" lines and reports whether it is
        /// blocked; the first matching line decides.
        /// </summary>
        private bool VerificaLicencaBloqueada(string licencaID) {
            // The file is read relative to the process's current directory and must be Base64 text
            // encoding UTF-8 content.
            try {
                // Lê o conteúdo do arquivo LIF.txt (Base64)
                string base64Conteudo = File.ReadAllText(@".\LIF.txt");

                // Converte de Base64 para string UTF-8
                byte[] bytes = Convert.FromBase64String(base64Conteudo);
                string conteudo = Encoding.UTF8.GetString(bytes);

                // Lê linha por linha
                bool valorBloqueado = false;
                using (var reader = new StringReader(conteudo)) {
                    string linha;
                    bool encontrouUltimaLicenca = true;

                    // Stops at the first line whose key equals the ID, so later duplicates of the
                    // same ID are ignored.
                    while (encontrouUltimaLicenca && (linha = reader.ReadLine()) != null) {
                        if (linha.Contains("=") && linha.Split('=')[0].Trim() == licencaID) {
                            // A value that is not "true" or "false" throws bool.Parse's exception
                            // and falls into the catch below.
                            valorBloqueado = bool.Parse(linha.Split('=')[1].Trim());
                            encontrouUltimaLicenca = false;
                        }
                    }
                }


                // False when no line matches the ID.
                return valorBloqueado;
            } catch {
                //caso nao tenha o arquivo, ou nao seja possivel ler sua estrutura, a licenca não sera bloqueada
                return false;
            }
        }

        #region Aplicativos autorizados
        /// <summary>
        /// Refills the application list and recomputes the consumed-license totals from the same
        /// entries.
        /// </summary>
        private void FazPedidoListaSistemas(ClientHardKey clientHK)
        {
            //dictionary para copôr valor total de licenças do Status
            Dictionary<string, int> totalLicencasMap = new Dictionary<string, int>();
            // Shared across all entries so a terminal ID is counted only once, even under several
            // products.
            List<string> IdsEmpresasTotalizadas = new List<string>();

            //Inicializa listview como vazia
            InformaListaSistemas(lvSistemas, null);
            // When the request fails the list stays empty and the totals label keeps its previous
            // text.
            if (clientHK.PedeListaSistemas())
            {
                foreach (Byte[] infoLic in clientHK.ListaSistemas)
                {
                    string licenca = Metodos.ConvertByteListToString(infoLic).Replace('\0', ' ').Trim();
                    InformaListaSistemas(lvSistemas, licenca);

                    //adiciona no dictionary a qtde de licenças para label
                    TotalizaLicencas(licenca,ref totalLicencasMap, ref IdsEmpresasTotalizadas);
                }
                // The label is rewritten only after every entry has been totalized.
                MontaMensagemTotal(lblLicencasConsumidas, totalLicencasMap);
            }
        }

        //apresenta valor total de licenças consumidas na label lblLicencasConsumidas
        private void MontaMensagemTotal(System.Windows.Forms.Label label, Dictionary<string, int> totalLicencasMap) {
            // Called from the monitoring thread, so the first call marshals itself to the UI
            // thread.
            if (label.InvokeRequired) {
                InformalabelMensagemCallback d = new InformalabelMensagemCallback(MontaMensagemTotal);
                this.Invoke(d, new object[] { label, totalLicencasMap });
            }
            else {
                string totaLicencaTexto = "Licenças consumidas:";
                foreach (var produto in totalLicencasMap.Keys) {
                    // For totals A=2 and B=1 the label reads "Licenças consumidas:   A = 2   ,   B
                    // = 1   ," including the trailing comma.
                    totaLicencaTexto += $"   {produto} = {totalLicencasMap[produto]}   ,";
                }

                label.Text = totaLicencaTexto;
            }
        }

        //realiza soma por tipo de produto
        private void TotalizaLicencas(string msg,ref Dictionary<string, int> totalLicencasMap, ref List<string> idsTotalizados) {
            if (string.IsNullOrEmpty(msg))
                return;

            string[] splited = msg.Split(';');
            if (splited.Length >= 3) {
                // With "A;T1;x", "A;T2;y" and "B;T1;z" the totals are A=2 and B is never added,
                // because T1 was already counted under A.
                if (!idsTotalizados.Contains(splited[1])) {
                    if (totalLicencasMap.ContainsKey(splited[0])) {
                        totalLicencasMap[splited[0]] += 1;
                    }
                    else {
                        totalLicencasMap[splited[0]] = 1;
                    }

                    idsTotalizados.Add(splited[1]);
                }
                
            }
        }

        /// <summary>
        /// A null message clears the list; any other message adds one row, and strings with fewer
        /// than three fields are ignored.
        /// </summary>
        private void InformaListaSistemas(ListView listview, string mensagem)
        {
            if (listview.InvokeRequired)
            {
                InformaListViewMensagemCallback d = new InformaListViewMensagemCallback(InformaListaSistemas);
                this.Invoke(d, new object[] { listview, mensagem });
            }
            else
            {
                //null zera lista
                if (mensagem == null)
                {
                    listview.Items.Clear();
                }
                else
                {
                    if (!string.IsNullOrEmpty(mensagem))
                    {
                        string[] splited = mensagem.Split(';');
                        if (splited.Length >= 3)
                        {
                            // Columns are filled as terminal ID, terminal, product, then the
                            // optional date or an empty string, matching the designer's column
                            // order.
                            listview.Items.Add(splited[1]);
                            listview.Items[listview.Items.Count - 1].SubItems.Add(splited[2]);
                            listview.Items[listview.Items.Count - 1].SubItems.Add(splited[0]);
                            listview.Items[listview.Items.Count - 1].SubItems.Add(splited.Length > 3 ? splited[3] : string.Empty);
                        }
                    }
                }
            }
        }
        #endregion

        #region Balanças
        /// <summary>
        /// Clears the scale list, then adds one row per returned entry; a failed request leaves it
        /// empty.
        /// </summary>
        private void FazPedidoListaBalancas(ClientHardKey clientHK)
        {
            //Inicializa listview como vazia
            InformaListaBalancas(lvBalancas, null);
            if (clientHK.PedeListaBalancas())
            {
                foreach (Byte[] infoLic in clientHK.ListaBalancas)
                {
                    string licenca = Metodos.ConvertByteListToString(infoLic).Replace('\0', ' ').Trim();
                    InformaListaBalancas(lvBalancas, licenca);
                }
            }
        }

        /// <summary>
        /// Same contract as InformaListaSistemas, but with three columns: address, client address,
        /// product.
        /// </summary>
        private void InformaListaBalancas(ListView listview, string mensagem)
        {
            if (listview.InvokeRequired)
            {
                InformaListViewMensagemCallback d = new InformaListViewMensagemCallback(InformaListaBalancas);
                this.Invoke(d, new object[] { listview, mensagem });
            }
            else
            {
                //null zera lista
                if (mensagem == null)
                {
                    listview.Items.Clear();
                }
                else
                {
                    if (!string.IsNullOrEmpty(mensagem))
                    {
                        string[] splited = mensagem.Split(';');
                        if (splited.Length >= 3)
                        {
                            // Fields are placed as [1], [2], [0] to match the address, client
                            // address and product columns.
                            listview.Items.Add(splited[1]);
                            listview.Items[listview.Items.Count - 1].SubItems.Add(splited[2]);
                            listview.Items[listview.Items.Count - 1].SubItems.Add(splited[0]);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Marshals to the UI thread when needed and toggles only the refresh button.
        /// </summary>
        private void AtualizaEstadoBotao(bool estado)
        {
            if (btnAtualizar.InvokeRequired)
            {
                SetButtonStateCallback d = new SetButtonStateCallback(AtualizaEstadoBotao);
                this.Invoke(d, new object[] { estado });
            }
            else
            {
                btnAtualizar.Enabled = estado;
            }
        }

        #region Licenças
        /// <summary>
        /// Clears the license list, then adds a row for each returned license that has both a
        /// software name and a version code; a failed request reports "Falha" in the status box.
        /// </summary>
        private void FazPedidoLicencas(ClientHardKey clientHK)
        {
            //Inicializa listview como vazia
            InformaLicenca(lvLicencas, null);
            if (clientHK.PedeLicencasV2())
            {
                foreach (Alnolor.Componentes.LicenciamentoPrix.InfoLicencaServerRecV2 infoLic in clientHK.RetornoLicencasServerHKV2.Licencas)
                {
                    LicencaPrixClean licPrix = new LicencaPrixClean();
                    // The byte fields arrive as null-padded buffers, so each is converted, padding
                    // turned into spaces and trimmed.
                    licPrix.Licencas = (int)infoLic.NumLicencas;
                    licPrix.NSerie = Alnolor.Componentes.Metodos.ConvertByteListToString(infoLic.NumeroSerie).Replace('\0', ' ').Trim();
                    licPrix.Software = Alnolor.Componentes.Metodos.ConvertByteListToString(infoLic.Software).Replace('\0', ' ').Trim();
                    licPrix.Versao = Alnolor.Componentes.Metodos.ConvertByteListToString(infoLic.Codigo).Replace('\0', ' ').Trim();
                    licPrix.Funcionalidades = Alnolor.Componentes.Metodos.ConvertByteListToString(infoLic.Funcionalidades).Replace('\0', ' ').Trim();
                    licPrix.IdLicencaFenleLor = Alnolor.Componentes.Metodos.ConvertByteListToString(infoLic.IdLicenca).Replace('\0', ' ').Trim();

                    if (!string.IsNullOrEmpty(licPrix.Software) && !string.IsNullOrEmpty(licPrix.Versao))
                    {
                        InformaLicenca(lvLicencas, licPrix);
                    }
                }
            }
            else
                SincronizaConteudo(txtEstado, "Falha");
        }

        /// <summary>
        /// Rows are keyed by the software name, so two licenses for the same software share one row
        /// and the later one overwrites its columns.
        /// </summary>
        private void InformaLicenca(ListView listView, LicencaPrixClean licenca)
        {
            if (listView.InvokeRequired)
            {
                InformaLicencaCallback d = new InformaLicencaCallback(InformaLicenca);
                this.Invoke(d, new object[] { listView, licenca });
            }
            else
            {
                //null zera lista
                if (licenca == null)
                {
                    listView.Items.Clear();
                }
                else
                {
                    if (!listView.Items.ContainsKey(licenca.Software))
                    {
                        // A new row starts with the serial number as its text plus five empty
                        // subitems, so indexes 1 to 5 used below always exist.
                        listView.Items.Add(licenca.Software, licenca.NSerie, -1);
                        listView.Items[licenca.Software].SubItems.Add(string.Empty);
                        listView.Items[licenca.Software].SubItems.Add(string.Empty);
                        listView.Items[licenca.Software].SubItems.Add(string.Empty);
                        listView.Items[licenca.Software].SubItems.Add(string.Empty);
                        listView.Items[licenca.Software].SubItems.Add(string.Empty);
                    }
                    listView.Items[licenca.Software].SubItems[1].Text = licenca.Software;
                    // A license count of 0 is shown as unlimited.
                    if (licenca.Licencas == 0)
                        listView.Items[licenca.Software].SubItems[2].Text = "ilimitado";
                    else
                        listView.Items[licenca.Software].SubItems[2].Text = licenca.Licencas.ToString();
                    listView.Items[licenca.Software].SubItems[3].Text = licenca.Funcionalidades;
                    listView.Items[licenca.Software].SubItems[4].Text = licenca.Versao;
                    // The last column holds the cloud license ID.
                    listView.Items[licenca.Software].SubItems[5].Text = licenca.IdLicencaFenleLor;
                }
            }
        }
        #endregion

        /// <summary>
        /// Invokes on the text box itself and skips the update when the box is being disposed.
        /// </summary>
        private void SincronizaConteudo(TextBox textBox, string texto)
        {
            if (textBox.InvokeRequired)
            {
                if (textBox != null && !textBox.Disposing)
                {
                    SetTextCallback d = new SetTextCallback(SincronizaConteudo);
                    textBox.Invoke(d, new object[] { textBox, texto });
                }
            }
            else
            {
                textBox.Text = texto;
            }
        }

        /// <summary>
        /// Expects "code;text" or "code;text;validity" and colors the label by the code.
        /// </summary>
        private void SincronizaConectividade(Label label, string texto)
        {
            if (label.InvokeRequired)
            {
                SetTextConectividadeCallback d = new SetTextConectividadeCallback(SincronizaConectividade);
                this.Invoke(d, new object[] { label, texto });
            }
            else
            {
                //!IMPORTANTE O ESTADO JÁ VIRÁ COERENTE COM O ESQUEMA DE LEITURA->CONECTANDO|?
                string[] litletxt = texto.Split(';');

                // The label always shows the second field, so the message must contain at least
                // one ";".
                label.Text = litletxt[1];

                switch (litletxt[0].ToUpper())
                {
                    case "?":  //Desconhecido
                        label.ForeColor = Color.Black;
                        break;
                    case "0": //Conectando
                        label.ForeColor = Color.Orange;
                        break;
                    case "1":  //Online. Só fica verde quando todas as vigencias e conectividade está ok
                        label.ForeColor = Color.Green;
                        break;
                    case "2":  //Erro. 
                        label.ForeColor = Color.Red;
                        // A failure code is red unless its text is not "Falha" and the third field
                        // is "Vigente", in which case it is orange; for "2;...;Vigente" the label
                        // turns orange.
                        if (litletxt[1].ToUpper() != "FALHA")
                        {
                            if (litletxt[2].ToUpper() == "VIGENTE")
                                label.ForeColor = Color.Orange;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the port and polling interval; non-numeric values make int.Parse throw.
        /// </summary>
        private void VerificaArquivoINI()
        {
            INI iniConfig = new INI(Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComum(), "S9091.INI"));
            portaLMP = int.Parse(iniConfig.LeINI("SETUP", "PORT", "4000"));
            // Both values are plain fields written here and read by the monitoring thread on its
            // next iteration.
            tempoVerificacaoServicoLMP = int.Parse(iniConfig.LeINI("SETUP", "TMP", "10000")); ;
        }

        #endregion

        #region Eventos campo/botões

        //fecha programa
        private void btnSair_Click(object sender, EventArgs e)
        {
            // Stops the backup timer before closing so no tick runs during shutdown.
            timerStatusExecBackup.Stop();
            this.Close();
        }

        //atualiza informação
        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            // Does not query the service itself; it only lets the monitoring thread start a pass
            // on its next iteration.
            this.threadMonitoramentoUltimaInteracao = DateTime.MinValue;
        }

        //abre tela de configurações
        private void btnConfiguracao_Click(object sender, EventArgs e)
        {
            using (frConfiguracaoLMP tela = new frConfiguracaoLMP())
            {
                tela.ShowDialog();
            }
            // Reloads the port and interval the settings dialog may have changed; the new values
            // apply from the next pass.
            VerificaArquivoINI();
        }

        //verificação de campo para mostrar botões de configuração de acordo com maquina selecionada
        private void txtServidor_Leave(object sender, EventArgs e)
        {
            // The messages and settings buttons are enabled only while the server box holds the
            // local machine name.
            btnMensagensCloud.Enabled = txtServidor.Text == Environment.MachineName;
            btnConfiguracao.Enabled = txtServidor.Text == Environment.MachineName;
        }
        #endregion

        //Botão abre tela de mensagens cloud
        private void btnMensagensCloud_Click(object sender, EventArgs e)
        {
            using (frConsultaMsgsIoT tela = new frConsultaMsgsIoT())
            {
                tela.ShowDialog();
            }
        }



        #region Código da Aba de Backups

        /// <summary>
        /// Public and static so other code can hold the same lock while writing the status file.
        /// </summary>
        public static object locker = new object();
        /// <summary>
        /// Moves pending status lines into the Backup list, selects the last one so it stays in
        /// view, then deletes the file so each line is shown once.
        /// </summary>
        private void timerStatusExecBackup_Tick(object sender, EventArgs e)
        {
            string caminho = InfoProduto.AreaSalvacaoDadosComum() + @"\status.txt";
			try {
				lock (locker) {
					if (File.Exists(caminho)) {
						var lines = File.ReadAllLines(caminho);
						foreach (var item in lines) {
							listStatusExecBackup.Items.Add(item);
							listStatusExecBackup.Refresh();
							listStatusExecBackup.SelectedIndex = listStatusExecBackup.Items.Count - 1;
						}
						File.Delete(caminho);
					}
				}

			} catch (Exception ex) {
				// A read or delete failure is logged as a timestamped line instead of stopping the
				// timer.
				listStatusExecBackup.Items.Add($"{DateTime.Now}: Erro na geração de status: {ex.Message}");
			}

		}

		//limpa logs(Teste tela BackupV3)
		private void btnLimpaLogs_Click(object sender, EventArgs e)
        {
            // Clearing also deletes any pending status file, so lines not yet picked up by the
            // timer are discarded.
            var arquivoStatusBackup = InfoProduto.AreaSalvacaoDadosComum() + @"\status.txt";
            listStatusExecBackup.Items.Clear();
            if (File.Exists(arquivoStatusBackup))
                File.Delete(arquivoStatusBackup);
        }
        #endregion

        //forçar atualização de estado na aba licengas
        private void btnAtualizaCloud_Click(object sender, EventArgs e)
        {
			// Runs synchronously on the UI thread, and the button is disabled until the request
			// finishes or fails.
			btnAtualizaCloud.Enabled = false;
			try {
				using (ClientHardKey clientHK = new ClientHardKey()) {
					clientHK.client.IP = txtServidor.Text;
					clientHK.client.Porta = portaLMP;
					if (clientHK.client.Abre()) {
						// Asks the service to run its cloud query now, then closes the connection.
						clientHK.SolicitaForcarConsulta();
						clientHK.client.Fecha();
					}
				}
			} finally {
				// Whether or not the connection opened, the next monitoring pass is forced so the
				// display reflects the outcome.
				this.threadMonitoramentoUltimaInteracao = DateTime.MinValue;
				btnAtualizaCloud.Enabled = true;
			}
		}

		/// <summary>
		/// Opens the help page address with the shell's default handler.
		/// </summary>
		private void button1_Click(object sender, EventArgs e) {
            Process.Start("https://ajuda.example/LMP/Html_Pages/Help.html");
        }
    }
}
