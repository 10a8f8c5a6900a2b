/*
 * Shows a monitoring window that polls a key server over TCP and fills three data tabs (licenses,
 * sessions, scales) plus a debug log tab. A background thread, started from the Load handler,
 * loops while stopTrhead is true. Whenever more than timerUpdate milliseconds have passed since
 * lastSolicitationForAcc, it opens a ClientHardKey connection, asks for licenses, connectivity
 * state, the scale list and the system list, and pushes each result to the UI through helpers that
 * re-run themselves on the UI thread with Invoke. Several buttons reset lastSolicitationForAcc to
 * DateTime.MinValue to force the next cycle at once, and AlterarTimerAtualiza loads the port and
 * interval from the INI file that polling depends on. A separate UI timer drains a backup log file
 * into the Log tab every second, and the subscription flag set after login decides whether
 * buttonKickLMP is enabled and which dialog btnLogTela opens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LMPStatus;

public sealed partial class HardKeyStatusForm : talnevan.lmp.comuns.Translate.frTranslate
{

    #region Properties

    /// <summary>
    /// Minimum delay in milliseconds between two polling cycles, loaded by AlterarTimerAtualiza and
    /// never below 10000.
    /// </summary>
    private int timerUpdate;
    /// <summary>
    /// TCP port for ClientHardKey connections, read from the INI file by AlterarTimerAtualiza; both
    /// thread_Main and btnWeb_Click connect with it.
    /// </summary>
    private int timerPort;
    /// <summary>
    /// Loop condition of thread_Main; iniciaThread sets it to true before starting the thread, and
    /// the loop ends only when it becomes false.
    /// </summary>
    private bool stopTrhead;
    /// <summary>
    /// Polling thread; it is created with IsBackground set, so it does not keep the process alive
    /// after the last foreground thread ends.
    /// </summary>
    private Thread threadMonitoring;
    /// <summary>
    /// Subscription result from the login dialog, read and written only through the two
    /// ExibeStatusCloudServer overloads; it gates buttonKickLMP and chooses the dialog opened by
    /// btnLogTela_Click.
    /// </summary>
    private bool jaVerificouLicencas;
    /// <summary>
    /// Value passed to the constructor and forwarded to LoginForm in the Load handler.
    /// </summary>
    private bool _segmento;

    /// <summary>
    /// Getter overload paired with the setter below; returns true once the login dialog reported a
    /// subscription.
    /// </summary>
    private bool ExibeStatusCloudServer()
    {
        return jaVerificouLicencas;
    }
    private void ExibeStatusCloudServer(bool value)
    {
        jaVerificouLicencas = value;
    }

    /// <summary>
    /// Time the last polling cycle ended; starting at DateTime.MinValue makes the first loop pass
    /// poll immediately, and buttons reset it to MinValue to force an early refresh.
    /// </summary>
    private DateTime lastSolicitationForAcc = DateTime.MinValue;
    /// <summary>
    /// License ids rebuilt by UpdateTableLicensas on each cycle and handed to LicenseListDialog by
    /// btnLogTela_Click.
    /// </summary>
    private List<string> listLicensesOnDisk = new List<string>();
    /// <summary>
    /// Static, so the lock in thread_Main is shared by every instance of this form, not only this
    /// one.
    /// </summary>
    private static object _locksync = new object();
    /// <summary>
    /// Lock held while TimerAtualizaTela_Tick reads and deletes the debug backup file; it is public
    /// and static so any other code touching that file can lock the same object.
    /// </summary>
    public static object LogFileLock = new object();

    #endregion

    #region Inicialização

    /// <summary>
    /// Builds the controls, then replaces each listed caption with the result of TraduzTag for that
    /// control's tag number, passing the designer text along. Convert.ToInt32 on each Tag needs
    /// every tag listed here to hold a numeric string, as the designer sets them. The screen timer
    /// is a Windows Forms timer, so although it starts here its ticks run on the UI thread once the
    /// message loop runs.
    /// </summary>
    public HardKeyStatusForm(bool segmento = false)
    {
        InitializeComponent();
        Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(Tag), Text);
        btnWeb.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(btnWeb.Tag), btnWeb.Text);
        btnLogTela.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(btnLogTela.Tag), btnLogTela.Text);
        verLogJanelaButton.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(verLogJanelaButton.Tag), verLogJanelaButton.Text);
        btnSair.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(btnSair.Tag), btnSair.Text);
        btnLogTela.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(btnLogTela.Tag), btnLogTela.Text);
        buttonKickLMP.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(buttonKickLMP.Tag), buttonKickLMP.Text);
        btnUpdateLicence.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(btnUpdateLicence.Tag), btnUpdateLicence.Text);
        btnSupport.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(btnSupport.Tag), btnSupport.Text);
        columnHeaderSerialLoja.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(columnHeaderSerialLoja.Tag), columnHeaderSerialLoja.Text);
        columnHeaderSoftware.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(columnHeaderSoftware.Tag), columnHeaderSoftware.Text);
        columnHeaderLicencas.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(columnHeaderLicencas.Tag), columnHeaderLicencas.Text);
        columnHeader26.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(columnHeader26.Tag), columnHeader26.Text);
        columnHeaderVersao.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(columnHeaderVersao.Tag), columnHeaderVersao.Text);
        columnHeader27.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(columnHeader27.Tag), columnHeader27.Text);
        ColumnIpSessions.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(ColumnIpSessions.Tag), ColumnIpSessions.Text);
        ColumnPCUserSessions.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(ColumnPCUserSessions.Tag), ColumnPCUserSessions.Text);
        columnHeader1.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(columnHeader1.Tag), columnHeader1.Text);
        ColumnSitemaSessions.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(ColumnSitemaSessions.Tag), ColumnSitemaSessions.Text);
        ColumnUserSessions.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(ColumnUserSessions.Tag), ColumnUserSessions.Text);
        columnHeader5.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(columnHeader5.Tag), columnHeader5.Text);
        columnHeader6.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(columnHeader6.Tag), columnHeader6.Text);
        ColumnLastFileSessions.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(ColumnLastFileSessions.Tag), ColumnLastFileSessions.Text);
        columnHeaderStatus.Text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(Convert.ToInt32(columnHeaderStatus.Tag), columnHeaderStatus.Text);
        timerAtualizaTela.Start();
        _segmento = segmento;
    }

    #endregion

    #region Events

    /// <summary>
    /// Loads the updater version from the INI file, builds the window title, loads timings, starts
    /// polling and only then shows the login dialog, so the tables can already fill while the modal
    /// login is open.
    /// </summary>
    private void HardKeyStatusForm_Load(object sender, EventArgs e)
    {
        string versao;
        try
        {
            talnevan.lmp.comuns.INI _ini = new talnevan.lmp.comuns.INI(Alnolor.Componentes.Metodos.CompositeFullPath(Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum(), AppPath.ConfiguracaoFile));
            // The updater version is kept only if the upgrade flag below is a non-zero integer,
            // because Convert.ToBoolean on an int is true for any value but 0.
            versao = _ini.LeINI(AppPath.MainaSecMaisEquipamentos, AppPath.ChaveUpdater, string.Empty);

            // Int32.Parse throws on non-numeric text, which lands in the catch and clears the
            // version, the same result as a flag of 0.
            if (!Convert.ToBoolean(Int32.Parse(_ini.LeINI(AppPath.MainaSecMaisEquipamentos, AppPath.ChaveUpgradeVSAssistec, AppPath.Alert))))
            {
                versao = string.Empty;
            }
        }
        catch (Exception) { versao = string.Empty; }
        // Both sides are trimmed and upper-cased before ComparaVersoesApp; an empty version or any
        // comparison result below 1 hides the updater part of the title.
        if (string.IsNullOrEmpty(versao) || cloud.zalvivik.comuns.portable.Static.MetodosShared.ComparaVersoesApp(versao.Trim().ToUpper(), AppPath.VersaoMinimaUpdater.Trim().ToUpper()) < 1)
        {
            versao = string.Empty;
        }

        // Title is the translated base title, a separator, the translated app version with its
        // suffix and, only when versao survived the checks, the translated updater label, a space,
        // the version and a suffix.
        this.Text = string.Concat(new string[]
        {
            Text,
            AppPath.SepararoDeInformacoes,
            talnevan.lmp.comuns.Translate.Translate.TraduzTag(53, AppPath.VersionVisual),
            AppPath.VersionSuffix,
            string.IsNullOrEmpty(versao) ? string.Empty : string.Concat(talnevan.lmp.comuns.Translate.Translate.TraduzTag(139, AppPath.UpdaterLabel), AppPath.Space, versao, AppPath.UpdaterSuffix)
        });
        // The server field defaults to this machine's name; thread_Main and btnWeb_Click connect
        // to whatever text it holds at the moment they run.
        lbServer.Text = Environment.MachineName;

        // Loads port and interval on the UI thread before the polling thread starts; thread_Main
        // repeats this call when it begins.
        AlterarTimerAtualiza();
        iniciaThread();

        // LoginForm is disposed by the using block after ShowDialog returns. Only an OK result
        // stores the subscription flag; any other result leaves jaVerificouLicencas false and
        // buttonKickLMP disabled.
        using (LoginForm formLogin = new LoginForm(_segmento))
        {
            if (formLogin.ShowDialog() == DialogResult.OK)
            {
                ExibeStatusCloudServer(formLogin.HasSubscription());
                if (ExibeStatusCloudServer())
                {
                    buttonKickLMP.Enabled = true;
                }
            }
            else
            {
                buttonKickLMP.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Sets the loop flag before Start so thread_Main does not read false and leave its loop at
    /// once.
    /// </summary>
    void iniciaThread()
    {
        stopTrhead = true;
        threadMonitoring = new Thread(thread_Main) { Name = "MainStatusThread", IsBackground = true };
        threadMonitoring.Start();
    }

    /// <summary>
    /// Thread Main
    /// </summary>
    private void thread_Main()
    {
        // Reloads port and interval on the polling thread; btnLogTela_Click reloads them again
        // later, and the loop uses the new interval at its next check.
        AlterarTimerAtualiza();

        while (stopTrhead)
        {
            // With timerUpdate at 10000 this check is false for about ten seconds after each
            // cycle, the loop sleeping 1 ms per pass; a reset to DateTime.MinValue makes the
            // elapsed time huge, so the very next pass polls.
            if (DateTime.Now.Subtract(lastSolicitationForAcc).TotalMilliseconds > timerUpdate)
            {
                ChecaisTextBoxAndSetInformation(tbStatus, talnevan.lmp.comuns.Translate.Translate.TraduzTag(140, AppPath.ProgramaMonitorandoInformacoes) ?? string.Empty);
                try
                {
                    // Serializes polling cycles across all instances. The refresh button is
                    // disabled here and re-enabled in the inner finally, so it stays off for
                    // exactly one connection attempt.
                    lock (_locksync)
                    {
                        UpdateButtonState(false);
                        // Re-evaluates buttonKickLMP from the subscription flag on every cycle.
                        UpdateButtonState();
                        try
                        {
                            // A new ClientHardKey per cycle, disposed by the using block; the
                            // address comes from lbServer and the port from timerPort.
                            using (Alnolor.Componentes.ClientHardKey objHK = new Alnolor.Componentes.ClientHardKey())
                            {
                                objHK.client.IP = lbServer.Text;
                                objHK.client.Porta = timerPort;
                                // After a successful open the steps run in a fixed order: licenses
                                // (which also rebuild listLicensesOnDisk), connectivity text,
                                // scale table, session table, then Fecha, with the status box
                                // updated between steps. An exception in any step skips the rest
                                // of that cycle and is swallowed by the outer catch.
                                if (objHK.client.Abre())
                                {
                                    ChecaisTextBoxAndSetInformation(tbStatus, talnevan.lmp.comuns.Translate.Translate.TraduzTag(141, AppPath.ConectandoComMaisEquipamentos) ?? string.Empty);
                                    UpdateTableLicensas(objHK);
                                    ChecaisTextBoxAndSetInformation(tbStatus, talnevan.lmp.comuns.Translate.Translate.TraduzTag(142, AppPath.TelaApp) ?? string.Empty);
                                    UpdateLabelOnWindowsStatus(objHK);
                                    ChecaisTextBoxAndSetInformation(tbStatus, talnevan.lmp.comuns.Translate.Translate.TraduzTag(143, AppPath.DefinidoAutoConfiguracoesDoSistemaComoApp) ?? string.Empty);
                                    UpdateTableApp(objHK);
                                    ChecaisTextBoxAndSetInformation(tbStatus, talnevan.lmp.comuns.Translate.Translate.TraduzTag(144, AppPath.TelaLicensas) ?? string.Empty);
                                    UpdateWeighingScaleTable(objHK);
                                    objHK.client.Fecha();
                                    ChecaisTextBoxAndSetInformation(tbStatus, talnevan.lmp.comuns.Translate.Translate.TraduzTag(145, AppPath.ConcluidoComSucesso) ?? string.Empty);
                                }
                                else
                                {
                                    // Failed open: the status box shows the connection error and
                                    // the information box receives AppPath.ErroConexaoHardKey
                                    // through EditConsole.
                                    ChecaisTextBoxAndSetInformation(tbStatus, talnevan.lmp.comuns.Translate.Translate.TraduzTag(146, AppPath.ErroAoConectar) ?? string.Empty);
                                    EditConsole(tbLogCloud, AppPath.ErroConexaoHardKey);
                                }
                            }
                        }
                        finally { UpdateButtonState(true); }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Set in finally so a failed or throwing cycle also waits a full interval
                    // before the next attempt instead of retrying every millisecond.
                    lastSolicitationForAcc = DateTime.Now;
                }
            }
            // The 1 ms sleep keeps the loop from busy-spinning while it waits for the interval.
            Thread.Sleep(1);
        }
    }

    /// <summary>
    /// Atualiza a parte superior da tela com o estado da conectividade
    /// </summary>
    /// <param name="objHK">Objeto de conectividade com o sistema</param>
    private void UpdateLabelOnWindowsStatus(Alnolor.Componentes.ClientHardKey objHK)
    {
        // Each EditConsole call replaces the box text rather than appending, so this header line
        // is shown only until the connectivity result or the error line below overwrites it.
        this.EditConsole(this.tbLogCloud, AppPath.AppName + talnevan.lmp.comuns.Translate.Translate.TraduzTag(152, AppPath.HardKeyVersion) + AppPath.TwoPoints);
        // PedeConectividade asks the server for the state; on success the raw EstadoConectividade
        // text is decoded by TraduzEstadoConectividade.
        if (objHK.PedeConectividade())
        {
            string resposta = TraduzEstadoConectividade(objHK.EstadoConectividade);

            this.EditConsole(this.tbLogCloud, resposta);
        }
        else
        {
            this.EditConsole(this.tbLogCloud, AppPath.AppName + talnevan.lmp.comuns.Translate.Translate.TraduzTag(153, AppPath.ErrorConsultandoConectividade) + AppPath.TwoPoints);
        }
    }

    /// <summary>
    /// Traduz o estado da conectividade e transforma algumas constantes em palavras comuns
    /// </summary>
    /// <param name="estadoStr">retorno do hardkey</param>
    /// <returns>Estado geral seguido das mensagens de cada conexão</returns>
    private string TraduzEstadoConectividade(string estadoStr)
    {
        // Decodes the raw state text: items are separated by ';', each being a numeric state code,
        // '|' and a message. From each message it takes the text between the first ',' and the
        // first '.' as a timestamp, and the text after the last '-' as the key for isBredit. The
        // result is the overall state number, AppPath.TwoPoints, one line per item, and finally
        // AppPath.ComConexao or AppPath.SemConexao depending on flag.
        string tooltip, mensagem;
        talnevan.lmp.comuns.Enums.EnumEstadoConexaoCloud estado;
        bool flag;

        // NUL characters become spaces so Trim removes them; empty text or a leading '?' returns
        // the translated not-informed text.
        estadoStr = estadoStr.Replace('\0', ' ').Trim();
        if ((estadoStr.Length == 0) || ((estadoStr[0] == '?')))
        {
            return talnevan.lmp.comuns.Translate.Translate.TraduzTag(179, AppPath.NaoInformado) ?? string.Empty;
        }

        string[] sep = estadoStr.Split(new char[] { ';' });
        flag = true;
        tooltip = string.Empty;
        // The overall state starts as connected and the item loop moves it only this way: a
        // problems item sets COM_CONEXAO_COM_PROBLEMAS, which no later item undoes; a
        // no-connection item downgrades only from COM_CONEXAO; a connected item restores only from
        // SEM_CONEXAO. Items [SEM_CONEXAO, COM_CONEXAO] end as COM_CONEXAO, while
        // [COM_CONEXAO_COM_PROBLEMAS, SEM_CONEXAO] stay COM_CONEXAO_COM_PROBLEMAS.
        estado = talnevan.lmp.comuns.Enums.EnumEstadoConexaoCloud.COM_CONEXAO;

        foreach (string item in sep)
        {
            if (!string.IsNullOrEmpty(item))
            {
                string[] sepItem = item.Split(new char[] { '|' });
                // An item without a numeric code or without '|' throws here; the exception reaches
                // thread_Main's catch and ends that cycle.
                var estadoItem = (talnevan.lmp.comuns.Enums.EnumEstadoConexaoCloud)Convert.ToInt32(sepItem[0]);
                mensagem = sepItem[1];
                // sepTotal is the index just after the first ',' (0 when there is none) and index2
                // is the first '.'; for mensagem "ab,xyz.q" sepTotal is 3, index2 is 6, tamanho is
                // 3 and the substring is "xyz".
                int sepTotal = mensagem.IndexOf(',') + 1;
                int index2 = mensagem.IndexOf('.');
                int tamanho = index2 - sepTotal;

                // The last '-' segment, trimmed, is the key checked by isBredit; for "abc - def"
                // it is "def", and a message with no '-' is used whole.
                string[] versionChars = mensagem.Split(new char[] { '-' });
                string versionServer = versionChars[versionChars.Length - 1].Trim();

                // Items lacking a ',' or a '.' are skipped entirely: they add no line and change
                // neither flag nor estado.
                if (sepTotal > 0 && index2 > 0)
                {
                    string dateStr = mensagem.Substring(sepTotal, tamanho);
                    // Normalizes the timestamp text with the AppPath replacement constants before
                    // parsing.
                    dateStr = dateStr.Replace(AppPath.AndDonwKey, AppPath.Space).Replace(AppPath.OnlyAnd, string.Empty).Replace(AppPath.Spaces, AppPath.Space).Trim();

                    (string Format, System.Globalization.CultureInfo Culture)[] formatosEUsa = new[]
                    {
                        (AppPath.FormatDataHora, new System.Globalization.CultureInfo(AppPath.Us)),
                        (AppPath.FormatDataHoraMs, new System.Globalization.CultureInfo(AppPath.Us)),
                        (AppPath.FormatHoraMin, new System.Globalization.CultureInfo(AppPath.PtBr)),
                        (AppPath.FormatHHmmsstt, new System.Globalization.CultureInfo(AppPath.PtBr)),
                        (AppPath.FormatDataHora, new System.Globalization.CultureInfo(AppPath.CulturaAlternativa)),
                        (AppPath.FormatDataHoraMs, new System.Globalization.CultureInfo(AppPath.CulturaAlternativa))
                    };

                    DateTime ultimaTentativaDateTime = DateTime.Now;
                    bool parsed = false;
                    foreach (var formato in formatosEUsa)
                    {
                        // Tenta em várias culturas
                        if (DateTime.TryParseExact(dateStr, formato.Format, formato.Culture, System.Globalization.DateTimeStyles.None, out ultimaTentativaDateTime))
                        {
                            parsed = true;
                            break;
                        }
                    }

                    // Tente um parse genérico se a formatação específica falhar
                    if (!parsed)
                    {
                        // The fallback parses with the current culture; if that also fails,
                        // Convert.ToDateTime throws and thread_Main abandons the cycle.
                        ultimaTentativaDateTime = Convert.ToDateTime(dateStr);
                    }

                    // A key marked true in the local file takes priority over the item's state:
                    // the line is tagged as expired licenses, flag becomes false and estado is not
                    // changed.
                    if (isBredit(versionServer))
                    {
                        flag = false;
                        tooltip += mensagem + AppPath.SepararoDeInformacoes + talnevan.lmp.comuns.Translate.Translate.TraduzTag(147, AppPath.LicensasExpiradas) + Environment.NewLine;
                    }
                    else if (estadoItem == talnevan.lmp.comuns.Enums.EnumEstadoConexaoCloud.COM_CONEXAO_COM_PROBLEMAS)
                    {
                        estado = talnevan.lmp.comuns.Enums.EnumEstadoConexaoCloud.COM_CONEXAO_COM_PROBLEMAS;
                        // The parsed time is compared with UTC now: a past timestamp marks the
                        // problem connection as expired and clears flag, while a future one sets
                        // flag to true.
                        if (DateTime.UtcNow > ultimaTentativaDateTime)
                        {
                            flag = false;
                            tooltip += mensagem + AppPath.SepararoDeInformacoes + talnevan.lmp.comuns.Translate.Translate.TraduzTag(148, AppPath.MensagemConexaoExpirada) + Environment.NewLine;
                        }
                        else
                        {
                            flag = true;
                            tooltip += mensagem + AppPath.SepararoDeInformacoes + talnevan.lmp.comuns.Translate.Translate.TraduzTag(149, AppPath.MensagemConexaoComProblemas) + Environment.NewLine;
                        }
                    }
                    // Se for Sem Conexão
                    else if (estadoItem == talnevan.lmp.comuns.Enums.EnumEstadoConexaoCloud.SEM_CONEXAO)
                    {
                        if (estado == talnevan.lmp.comuns.Enums.EnumEstadoConexaoCloud.COM_CONEXAO)
                        {
                            estado = talnevan.lmp.comuns.Enums.EnumEstadoConexaoCloud.SEM_CONEXAO;
                        }

                        tooltip += mensagem + AppPath.SepararoDeInformacoes + talnevan.lmp.comuns.Translate.Translate.TraduzTag(150, AppPath.MensagemSemConexao) + Environment.NewLine;
                    }
                    // Se for conexão OK
                    else if (estadoItem == talnevan.lmp.comuns.Enums.EnumEstadoConexaoCloud.COM_CONEXAO)
                    {
                        if (estado == talnevan.lmp.comuns.Enums.EnumEstadoConexaoCloud.SEM_CONEXAO)
                        {
                            estado = talnevan.lmp.comuns.Enums.EnumEstadoConexaoCloud.COM_CONEXAO;
                        }

                        tooltip += mensagem + AppPath.SepararoDeInformacoes + talnevan.lmp.comuns.Translate.Translate.TraduzTag(151, AppPath.MensagemComConexao) + Environment.NewLine;
                    }
                }
            }
        }

        // flag ends with the value from the last item that set it: an expired-license item or an
        // expired problem item sets false, and a problem item with a future time sets true.
        if (flag)
        {
            tooltip += AppPath.ComConexao;
        }
        else
        {
            tooltip += AppPath.SemConexao;
        }

        // Output starts with the enum's numeric value, so callers get the state code,
        // AppPath.TwoPoints and then the accumulated lines.
        var intEstado = (int)estado;
        return intEstado.ToString() + AppPath.TwoPoints + tooltip;
    }

    /// <summary>
    /// Looks up chave in the local file AppPath.NoCloudAppJson, whose whole content is Base64 text
    /// that decodes to UTF-8 lines. The first line that contains AppPath.Brick and whose trimmed
    /// text before the first '=' equals chave decides the result: its text after the first '=' is
    /// parsed as a bool. A missing file, bad Base64, no matching line or an unparsable value all
    /// give false.
    /// </summary>
    private bool isBredit(string chave)
    {
        // Check if the file exists
        if (!File.Exists(AppPath.NoCloudAppJson))
        {
            return false;
        }

        try
        {
            // Read the file content
            string fileContent = File.ReadAllText(AppPath.NoCloudAppJson);

            // Decode the Base64 content
            byte[] decodedBytes = Convert.FromBase64String(fileContent);
            string decodedContent = Encoding.UTF8.GetString(decodedBytes);

            bool result = false;
            using (StringReader reader = new StringReader(decodedContent))
            {
                // found is cleared on the first match, so later lines with the same key are
                // ignored.
                bool found = true;
                string line;
                while (found && (line = reader.ReadLine()) != null)
                {
                    if (line.Contains(AppPath.Brick) && line.Split(new char[] { '=' })[0].Trim() == chave)
                    {
                        result = bool.Parse(line.Split(new char[] { '=' })[1].Trim());
                        found = false;
                    }
                }
            }

            return result;

        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Atualiza os dados de Tabela com os sistemas conectados
    /// </summary>
    /// <param name="objHK">Objeto de conectividade com o sistema</param>
    private void UpdateWeighingScaleTable(Alnolor.Componentes.ClientHardKey objHK)
    {
        // Clears listViewSessions, then for every system string from PedeListaSistemas adds a
        // session row, counts the system per software name and runs MonitorScaleInformation. The
        // counts end up on labelBalancas; if PedeListaSistemas fails, the table stays empty and
        // the label keeps its previous text.
        Dictionary<string, int> appCountByName = new Dictionary<string, int>();
        List<string> listApp = new List<string>();
        // Limpa a lista
        this.TableSessionSetInfo(listViewSessions, null);
        if (objHK.PedeListaSistemas())
        {
            foreach (byte[] tempSistema in objHK.ListaSistemas)
            {
                // Converte para string pq é tudo char
                string sistema = Alnolor.Componentes.Metodos.ConvertByteListToString(tempSistema).Replace('\0', ' ').Trim();

                // Each entry arrives as bytes and is turned into a ';'-separated string with NUL
                // padding trimmed; the same string feeds the session row, the counters and the
                // license check.
                this.TableSessionSetInfo(listViewSessions, sistema);

                this.TableLicencasSetInfo(sistema, ref appCountByName, ref listApp);

                this.MonitorScaleInformation(objHK, appCountByName, sistema);
            }

            // Called once after the loop so the label shows the final counts; with no systems it
            // shows only the translated prefix.
            this.TableLicencasSetInfo(labelBalancas, appCountByName);
        }
    }

    /// <summary>
    /// Label overload: rebuilds the summary from scratch as the translated prefix plus
    /// AppPath.TableText formatted with each software name and its count, in dictionary enumeration
    /// order.
    /// </summary>
    private void TableLicencasSetInfo(Label labelSistemas, Dictionary<string, int> appCountByName)
    {
        if (labelSistemas.InvokeRequired)
        {
            ShowSystemsSummaryDelegate d = new ShowSystemsSummaryDelegate(TableLicencasSetInfo);
            this.Invoke(d, new object[] { labelSistemas, appCountByName });
            return;
        }
        string text = talnevan.lmp.comuns.Translate.Translate.TraduzTag(78, AppPath.Eqpto);
        foreach (var item in appCountByName.Keys)
        {
            text += string.Format(AppPath.TableText, item, appCountByName[item]);
        }
        labelSistemas.Text = text;
    }
    /// <summary>
    /// Counts distinct systems per software: field 0 is the software name and field 1 the identity
    /// used to skip repeats. For "A;pc1;x", "A;pc2;y" and "A;pc1;z" the count for A is 2. listApp
    /// spans all software names, so a pc1 listed under another name is skipped too; strings with
    /// fewer than three fields are ignored.
    /// </summary>
    private void TableLicencasSetInfo(string sistema, ref Dictionary<string, int> appCountByName, ref List<string> listApp)
    {
        if (string.IsNullOrEmpty(sistema))
        {
            return;
        }
        string[] dataSplit = sistema.Split(new char[] { ';' });
        // Caso seja um formato compativel
        if ((dataSplit.Length >= 3) && (!listApp.Contains(dataSplit[1])))
        {
            if (appCountByName.ContainsKey(dataSplit[0]))
            {
                appCountByName[dataSplit[0]] += 1;
            }
            else
            {
                appCountByName[dataSplit[0]] = 1;
            }
            listApp.Add(dataSplit[1]);
        }
    }

    /// <summary>
    /// Confronta as licenças do servidor com o sistema informado
    /// </summary>
    /// <param name="objHK">Objeto de conectividade com o sistema</param>
    private void MonitorScaleInformation(Alnolor.Componentes.ClientHardKey objHK, Dictionary<string, int> appCountByName, string sistema)
    {
        // Walks the license records held in objHK.RetornoLicencasServerHKV2, the same property
        // UpdateTableLicensas reads after PedeLicencasV2. It converts each record's byte fields to
        // trimmed text and compares its Software with field 0 of sistema and with each counted
        // software name.
        var info = objHK.RetornoLicencasServerHKV2.Licencas;

        foreach (var item in info)
        {
            var licencaPrix = new talnevan.lmp.comuns.TOs.LicencaPrixClean();
            licencaPrix.Software = Alnolor.Componentes.Metodos.ConvertByteListToString(item.Software).Replace('\0', ' ').Trim();
            licencaPrix.Versao = Alnolor.Componentes.Metodos.ConvertByteListToString(item.Codigo).Replace('\0', ' ').Trim();
            licencaPrix.IdLicencaFenleLor = Alnolor.Componentes.Metodos.ConvertByteListToString(item.IdLicenca).Replace('\0', ' ').Trim();

            // Valida se a linha tem informações
            if (!string.IsNullOrEmpty(licencaPrix.Software) &&
                !string.IsNullOrEmpty(licencaPrix.Versao) &&
                !string.IsNullOrEmpty(sistema))
            {
                string[] dataSplit = sistema.Split(new char[] { ';' });

                // Caso seja um formato compativel
                if (dataSplit.Length >= 3 && licencaPrix.Software == dataSplit[0])
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                    });
                }

                foreach (var app in appCountByName.Keys)
                {
                    if (licencaPrix.Software == app)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                        });
                    }
                }
            }
            else
            {
                this.Invoke((MethodInvoker)delegate
                {
                });
            }
        }
    }

    /// <summary>
    /// Passing null clears the list. A non-empty string with at least three ';' fields adds one row
    /// filled with field 1, field 2, field 0 and field 3 (empty when absent), following the IP, PC
    /// user, software and user columns. Shorter strings add nothing, and calls from the polling
    /// thread are re-run on the UI thread with Invoke.
    /// </summary>
    private void TableSessionSetInfo(ListView listview, string sistema)
    {
        // Verifica se precisa entrar na thread principal
        if (listview.InvokeRequired)
        {
            AddListViewRowDelegate d = new AddListViewRowDelegate(TableSessionSetInfo);
            this.Invoke(d, new object[] { listview, sistema });
            return;
        }
        if (sistema == null)
        {
            listview.Items.Clear();
            return;
        }
        if (!string.IsNullOrEmpty(sistema))
        {
            string[] dataSplit = sistema.Split(new char[] { ';' });
            if (dataSplit.Length >= 3)
            {
                listview.Items.Add(dataSplit[1]);
                listview.Items[listview.Items.Count - 1].SubItems.Add(dataSplit[2]);
                listview.Items[listview.Items.Count - 1].SubItems.Add(dataSplit[0]);
                listview.Items[listview.Items.Count - 1].SubItems.Add(dataSplit.Length > 3 ? dataSplit[3] : string.Empty);
            }
        }
    }

    /// <summary>
    /// Atualiza os dados de Tabela com as balanças
    /// </summary>
    /// <param name="objHK">Objeto de conectividade com o sistema</param>
    private void UpdateTableApp(Alnolor.Componentes.ClientHardKey objHK)
    {
        // Limpar a lista
        TableApplicationInfo(this.listViewServer, null);
        // The table was cleared just before, so when PedeListaBalancas fails the scale tab shows
        // no rows.
        if (objHK.PedeListaBalancas())
        {
            foreach (byte[] tempBalanca in objHK.ListaBalancas)
            {
                // Converte para string pq é tudo char
                var sistema = Alnolor.Componentes.Metodos.ConvertByteListToString(tempBalanca).Replace('\0', ' ').Trim();

                TableApplicationInfo(this.listViewServer, sistema);
            }
        }
    }

    /// <summary>
    /// Same rules as TableSessionSetInfo but with three columns: field 1, field 2 and field 0 fill
    /// the scale, reading and software columns, and any further fields are dropped.
    /// </summary>
    private void TableApplicationInfo(ListView listview, string sistema)
    {
        // Verifica se precisa entrar na thread principal
        if (listview.InvokeRequired)
        {
            AddListViewRowDelegate d = new AddListViewRowDelegate(TableApplicationInfo);
            this.Invoke(d, new object[] { listview, sistema });
            return;
        }
        if (sistema == null)
        {
            listview.Items.Clear();
            return;
        }
        if (!string.IsNullOrEmpty(sistema))
        {
            string[] dataSplit = sistema.Split(new char[] { ';' });
            if (dataSplit.Length >= 3)
            {
                listview.Items.Add(dataSplit[1]);
                listview.Items[listview.Items.Count - 1].SubItems.Add(dataSplit[2]);
                listview.Items[listview.Items.Count - 1].SubItems.Add(dataSplit[0]);
            }
        }
    }

    /// <summary>
    /// Atualiza a parte de tabela com as informações das licencas
    /// </summary>
    /// <param name="objHK">Objeto de conectividade com o sistema</param>
    private void UpdateTableLicensas(Alnolor.Componentes.ClientHardKey objHK)
    {
        // Limpar a lista
        TableLicencasSetInfo(this.listViewLicencas, null);

        // Cleared every cycle, even when PedeLicencasV2 fails, in which case btnLogTela_Click then
        // passes an empty list.
        listLicensesOnDisk.Clear();

        // Every byte field is converted to trimmed text; records missing Software or Versao are
        // left out of both the table and listLicensesOnDisk.
        if (objHK.PedeLicencasV2())
        {
            var info = objHK.RetornoLicencasServerHKV2.Licencas;

            foreach (var item in info)
            {
                // Converte para string pq é tudo char
                var licencaPrix = new talnevan.lmp.comuns.TOs.LicencaPrixClean();
                // NumLicencas is cast to int; the table helper shows 0 as unlimited.
                licencaPrix.Licencas = (int)item.NumLicencas;
                licencaPrix.NSerie = Alnolor.Componentes.Metodos.ConvertByteListToString(item.NumeroSerie).Replace('\0', ' ').Trim();
                licencaPrix.Software = Alnolor.Componentes.Metodos.ConvertByteListToString(item.Software).Replace('\0', ' ').Trim();
                licencaPrix.Versao = Alnolor.Componentes.Metodos.ConvertByteListToString(item.Codigo).Replace('\0', ' ').Trim();
                licencaPrix.Funcionalidades = Alnolor.Componentes.Metodos.ConvertByteListToString(item.Funcionalidades).Replace('\0', ' ').Trim();

                licencaPrix.IdLicencaFenleLor = Alnolor.Componentes.Metodos.ConvertByteListToString(item.IdLicenca).Replace('\0', ' ').Trim();

                // Valida se a linha tem informações
                if (!string.IsNullOrEmpty(licencaPrix.Software) && !string.IsNullOrEmpty(licencaPrix.Versao))
                {
                    TableLicencasSetInfo(this.listViewLicencas, licencaPrix);

                    // Preenche a lista de licencas em disco
                    var idLicTable = System.Text.RegularExpressions.Regex.Match(licencaPrix.IdLicencaFenleLor, AppPath.RegexStr).Success ? System.Text.RegularExpressions.Regex.Match(licencaPrix.IdLicencaFenleLor, AppPath.RegexStr).Groups[1].Value.TrimStart(new char[] { '0' }) : string.Empty;

                    // The id is group 1 of AppPath.RegexStr matched against the license id, with
                    // leading zeros removed, so a captured "000123" becomes "123"; a non-matching
                    // id adds an empty string, keeping one entry per accepted record.
                    listLicensesOnDisk.Add(idLicTable);
                }
            }
        }
        else
        {
            // A failed license request is shown in the status box only, and thread_Main's next
            // status message overwrites it soon after.
            ChecaisTextBoxAndSetInformation(this.tbStatus, AppPath.ErrorConsultandoConectividade);
        }
    }

    /// <summary>
    /// Atualiza a parte de tabela com as informações das licencas
    /// </summary>
    /// <param name="dataGrid">Lista a ser atualizada</param>
    /// <param name="licencaPrix">Licença a ser inserida</param>
    private void TableLicencasSetInfo(ListView dataGrid, talnevan.lmp.comuns.TOs.LicencaPrixClean licencaPrix)
    {
        // Verifica se precisa entrar na thread principal
        if (dataGrid.InvokeRequired)
        {
            UpdateLicenseRowDelegate d = new UpdateLicenseRowDelegate(TableLicencasSetInfo);
            this.Invoke(d, new object[] { dataGrid, licencaPrix });
            return;
        }

        // null clears the table. Rows are keyed by Software, so a second license for the same
        // software overwrites the existing row's fields instead of adding a row, while the row
        // text (the serial) stays from the first record.
        if (licencaPrix == null)
        {
            dataGrid.Items.Clear();
            return;
        }

        // A new row gets the serial as its text plus six empty sub-items, so indexes 1 to 6 exist
        // before they are written; the Status sub-item at index 6 is not written here.
        if (!dataGrid.Items.ContainsKey(licencaPrix.Software))
        {
            dataGrid.Items.Add(licencaPrix.Software, licencaPrix.NSerie, -1);

            dataGrid.Items[licencaPrix.Software].SubItems.Add(string.Empty); // Software
            dataGrid.Items[licencaPrix.Software].SubItems.Add(string.Empty); // Licenças
            dataGrid.Items[licencaPrix.Software].SubItems.Add(string.Empty); // Funcionalidades
            dataGrid.Items[licencaPrix.Software].SubItems.Add(string.Empty); // Versão
            dataGrid.Items[licencaPrix.Software].SubItems.Add(string.Empty); // Id licença
            dataGrid.Items[licencaPrix.Software].SubItems.Add(string.Empty); // Status
        }
        dataGrid.Items[licencaPrix.Software].SubItems[1].Text = licencaPrix.Software;

        // A licence count of 0 is shown as AppPath.Ilimitedas; any other count, such as 5, is
        // shown as its number.
        if (licencaPrix.Licencas == 0)
            dataGrid.Items[licencaPrix.Software].SubItems[2].Text = AppPath.Ilimitedas;
        else
            dataGrid.Items[licencaPrix.Software].SubItems[2].Text = licencaPrix.Licencas.ToString();

        dataGrid.Items[licencaPrix.Software].SubItems[3].Text = licencaPrix.Funcionalidades;
        dataGrid.Items[licencaPrix.Software].SubItems[4].Text = licencaPrix.Versao;
        dataGrid.Items[licencaPrix.Software].SubItems[5].Text = licencaPrix.IdLicencaFenleLor;
    }

    /// <summary>
    /// Altera o text 
    /// </summary>
    /// <param name="textBoxStatus">Objeto para exibição</param>
    /// <param name="info">Informação a exibir</param>
    private void ChecaisTextBoxAndSetInformation(TextBox textBoxStatus, string info)
    {
        // Verifica se precisa entrar na thread principal
        if (textBoxStatus.InvokeRequired)
        {
            // Off the UI thread, the update is re-run there with Invoke, but when the box is
            // already disposing it is dropped without any message.
            if (textBoxStatus != null && !textBoxStatus.Disposing)
            {
                SetTextBoxDelegate d = new SetTextBoxDelegate(ChecaisTextBoxAndSetInformation);
                this.Invoke(d, new object[] { textBoxStatus, info });
                return;
            }
        }
        else
        {
            textBoxStatus.Text = info;
        }
    }

    /// <summary>
    /// Altera o text e a cor conforme o tipo informado
    /// </summary>
    /// <param name="textBoxStatus">Objeto para exibição</param>
    /// <param name="info">Informação a exibir</param>
    private void EditConsole(TextBox textBoxStatus, string info)
    {
        if (textBoxStatus.InvokeRequired)
        {
            SetStatusTextDelegate d = new SetStatusTextDelegate(EditConsole);
            this.Invoke(d, new object[] { textBoxStatus, info });
            return;
        }

        // info must have at least two ';' fields: field 0 is a color key, compared upper-cased
        // with AppPath constants, and field 1 is the text shown. Input without ';' throws at
        // splits[1].
        var splits = info.Split(new char[] { ';' });

        textBoxStatus.Text = splits[1];

        var typoCor = splits[0].ToUpper();
        // A key that matches none of the constants leaves the previous ForeColor in place.
        if (typoCor == AppPath.Ok)
        {
            textBoxStatus.ForeColor = System.Drawing.Color.Black;
        }
        else if (typoCor == AppPath.Alert)
        {
            textBoxStatus.ForeColor = System.Drawing.Color.Orange;
        }
        else if (typoCor == AppPath.Info)
        {
            textBoxStatus.ForeColor = System.Drawing.Color.Green;
        }
        else if (typoCor == AppPath.Erro)
        {
            textBoxStatus.ForeColor = System.Drawing.Color.Red;
            // Unless the text equals AppPath.TextoIgnorado, the error branch also reads splits[2],
            // so error messages need a third field; when that field equals AppPath.TextoAlerta the
            // color changes from red to orange.
            if (splits[1].ToUpper() != AppPath.TextoIgnorado && splits[2].ToUpper() == AppPath.TextoAlerta)
            {
                textBoxStatus.ForeColor = System.Drawing.Color.Orange;
            }
        }
    }

    /// <summary>
    /// Habilita ou desabilita o botão de atualização
    /// </summary>
    /// <param name="enable">Estado do botão</param>
    private void UpdateButtonState(bool enable)
    {
        // Enables or disables btnUpdateLicence, moving to the UI thread first when needed;
        // thread_Main uses it to keep manual refresh off during a cycle.
        if (this.btnUpdateLicence.InvokeRequired)
        {
            SetRefreshButtonDelegate d = new SetRefreshButtonDelegate(UpdateButtonState);
            this.Invoke(d, new object[] { enable });
            return;
        }

        this.btnUpdateLicence.Enabled = enable;
    }
    /// <summary>
    /// Parameterless overload sets buttonKickLMP from the subscription flag; off the UI thread it
    /// runs UpdateKickButtonState, which has the same logic, through the button's Invoke.
    /// </summary>
    private void UpdateButtonState()
    {
        if (this.buttonKickLMP.InvokeRequired)
        {
            this.buttonKickLMP.Invoke(new MethodInvoker(UpdateKickButtonState));
            return;
        }

        if (!ExibeStatusCloudServer())
        {
            buttonKickLMP.Enabled = false;
            return;
        }
        buttonKickLMP.Enabled = true;
    }

    private void UpdateKickButtonState()
    {
        if (!ExibeStatusCloudServer())
        {
            buttonKickLMP.Enabled = false;
            return;
        }
        buttonKickLMP.Enabled = true;
    }

    /// <summary>
    /// Stops the log timer, then closes the form; stopTrhead is left unchanged, and as a background
    /// thread the poller does not keep the process alive.
    /// </summary>
    private void ButtonStartStop_Click(object sender, EventArgs e)
    {
        timerAtualizaTela.Stop();
        this.Close();
    }

    private void btnUpdateLicence_Click(object sender, EventArgs e)
    {
        // Forces a refresh: the polling loop sees a huge elapsed time on its next pass and starts
        // a cycle, and the button stays disabled while a cycle runs.
        lastSolicitationForAcc = DateTime.MinValue;
    }

    /// <summary>
    /// Opens the configuration dialog when the login reported a subscription, and otherwise the
    /// license list built from listLicensesOnDisk. Timings are reloaded afterwards so INI changes
    /// take effect at the loop's next check.
    /// </summary>
    private void btnLogTela_Click(object sender, EventArgs e)
    {
        if (ExibeStatusCloudServer())
        {
            using (frConfiguracaoLMP formConfiguracao = new frConfiguracaoLMP())
            {
                formConfiguracao.ShowDialog();
            }
        }
        else
        {
            buttonKickLMP.Enabled = false;
            using (LicenseListDialog frdRecover = new LicenseListDialog(listLicensesOnDisk))
            {
                frdRecover.ShowDialog();
            }
        }

        AlterarTimerAtualiza();
    }

    /// <summary>
    /// Altera os tempos de atualização através do INI
    /// </summary>
    private void AlterarTimerAtualiza()
    {
        // Reads port and interval from the shared INI file, where Int32.Parse throws on
        // non-numeric values and nothing here catches it. Intervals under 10000 ms are raised to
        // 10000: an INI value of 3000 gives 10000, while 25000 stays 25000.
        talnevan.lmp.comuns.INI _ini = new talnevan.lmp.comuns.INI(Alnolor.Componentes.Metodos.CompositeFullPath(Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum(), AppPath.ConfiguracaoFile));

        timerPort = Int32.Parse(_ini.LeINI(AppPath.MainaSecMaisEquipamentos, AppPath.ChaPortTCP, AppPath.PortaTCPPadrao));

        if (Int32.Parse(_ini.LeINI(AppPath.MainaSecMaisEquipamentos, AppPath.TimerAtualiza, AppPath.ValorTimerAtualiza)) < 10000)
        {
            timerUpdate = 10000;
        }
        else
        {
            timerUpdate = Int32.Parse(_ini.LeINI(AppPath.MainaSecMaisEquipamentos, AppPath.TimerAtualiza, AppPath.ValorTimerAtualiza));
        }
    }

    private void SalvarQuery(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Abre a fila de mensagens
    /// </summary>
    private void buttonKickLMP_Click(object sender, EventArgs e)
    {
        // MessageQueueForm is shown modally and disposed once it closes.
        using (MessageQueueForm formMensagens = new MessageQueueForm())
        {
            formMensagens.ShowDialog();
        }
    }

    /// <summary>
    /// Carrega na tela as mensagens gravadas no log de backup
    /// </summary>
    private void TimerAtualizaTela_Tick(object sender, EventArgs e)
    {
        // Each tick, under LogFileLock, every line of the backup file is appended to the Log tab
        // with the last line selected so the list scrolls to it. The file is then deleted so the
        // next tick does not add the same lines again, and a read or delete error adds one
        // formatted line with the time and message instead.
        string backup = Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum() + AppPath.FileNameDebugBackup;
        try
        {
            lock (LogFileLock)
            {
                if (File.Exists(backup))
                {
                    foreach (string item in File.ReadAllLines(backup))
                    {
                        listBoxDebug.Items.Add(item);
                        listBoxDebug.Refresh();
                        listBoxDebug.SelectedIndex = listBoxDebug.Items.Count - 1;
                    }

                    File.Delete(backup);
                }
            }
        }
        catch (Exception ex)
        {
            listBoxDebug.Items.Add(string.Format(AppPath.ErroAoSalvarLogEmBackup, DateTime.Now, ex.Message));
        }
    }

    /// <summary>
    /// Limpa os logs de tela e de log salvos
    /// </summary>
    private void btnClear_ClickLog(object sender, EventArgs e)
    {
        // Clears the visible log and deletes the backup file so its lines are not reloaded on the
        // next tick.
        string backup = Alnolor.Componentes.InfoProduto.AreaSalvacaoDadosComum() + AppPath.FileNameDebugBackup;
        listBoxDebug.Items.Clear();
        if (File.Exists(backup))
        {
            File.Delete(backup);
        }
    }

    /// <summary>
    /// Solicita ao servidor que force uma nova consulta
    /// </summary>
    private void btnWeb_Click(object sender, EventArgs e)
    {
        // Desabilita o botão durante a solicitação
        this.btnWeb.Enabled = false;
        // Runs on the UI thread with its own connection and asks the server to force a query. The
        // finally re-enables the button and resets lastSolicitationForAcc, so the polling thread
        // fetches fresh data on its next pass even when the open fails or throws.
        try
        {
            using (Alnolor.Componentes.ClientHardKey objHK = new Alnolor.Componentes.ClientHardKey())
            {
                objHK.client.IP = lbServer.Text;
                objHK.client.Porta = timerPort;
                if (objHK.client.Abre())
                {
                    objHK.SolicitaForcarConsulta();
                    objHK.client.Fecha();
                }
            }
        }
        finally
        {
            lastSolicitationForAcc = DateTime.MinValue;
            // Habilita o botão
            this.btnWeb.Enabled = true;
        }
    }

    /// <summary>
    /// Abre a página de suporte conforme o idioma
    /// </summary>
    private void SuporteCloud_Click(object sender, EventArgs e)
    {
        // Chooses the page by the loaded language value: AppPath.SavePath for IdiomaPtBr,
        // SavePathEn for En, and SavePathEs for any other value.
        if (talnevan.lmp.comuns.Translate.Translate.valueLanguageFile.Equals(AppPath.IdiomaPtBr))
        {
            Process.Start(AppPath.SavePath);
        }
        else if (talnevan.lmp.comuns.Translate.Translate.valueLanguageFile.Equals(AppPath.En))
        {
            Process.Start(AppPath.SavePathEn);
        }
        else
        {
            Process.Start(AppPath.SavePathEs);
        }

    }

    private void tabControlMonitor_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Tab changes can only disable buttonKickLMP, doing so when no subscription was confirmed;
        // they never enable it.
        if (!ExibeStatusCloudServer())
        {
            buttonKickLMP.Enabled = false;
        }

    }

    #endregion

    /// <summary>
    /// Delegate types the helpers above use to re-invoke themselves on the UI thread through
    /// Control.Invoke, matching each helper's parameter list.
    /// </summary>
    private delegate void UpdateLicenseRowDelegate(ListView listView, talnevan.lmp.comuns.TOs.LicencaPrixClean licencaPrix);
    private delegate void SetRefreshButtonDelegate(bool enable);
    private delegate void AddListViewRowDelegate(ListView listView, string sistema);
    private delegate void ShowSystemsSummaryDelegate(Label label, Dictionary<string, int> appCountByName);
    private delegate void SetStatusTextDelegate(TextBox textBox, string info);
    private delegate void SetTextBoxDelegate(TextBox textBox, string info);
}
