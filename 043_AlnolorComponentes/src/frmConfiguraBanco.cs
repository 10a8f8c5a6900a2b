/*
 * A Windows Forms dialog where the user picks a SQL Server instance, an authentication mode,
 * credentials and a database, and can create a new database from a script file or through a
 * caller-supplied callback. The host sets options through the Set* methods before showing the
 * form. On Load the form reads the stored configuration through InfoBanco, fills the controls and
 * lists the databases with CarregaBancos. On OK, buttonOk_Click validates the input, may create
 * the database, then writes server, mode, encrypted password, user, database and timeout into
 * InfoBanco's first configuration row and saves it. When the form is opened through
 * ExibeConfiguracao, nothing is saved and the caller gets the connection string built by
 * MontaStringConexao, which is the one place that turns the control values into a connection
 * string.
 */
using SqlFolderBrowser;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;

internal sealed class frmConfiguraBanco : Form
{
	/// <summary>
	/// Key handed to InfoBanco.Inicializa and InfoBanco.Salva through GetSSql, both when loading on
	/// Load and when saving on OK.
	/// </summary>
	private string strSetNomeBanco;

	/// <summary>
	/// Decides how the data/log folder controls behave; read by ConfiguraOpcoesArquivoBanco at Load
	/// and by GetInitialHeight on every resize.
	/// </summary>
	private CheckBanco.OpcoesConfiguracaoArquivoDoBanco OpcoesArquivoBanco;

	/// <summary>
	/// Set on the first click of the server combo, so the slow network enumeration runs only once
	/// through that path; buttonResolver can still reload the list at any time.
	/// </summary>
	private bool umaVezCarregador;

	/// <summary>
	/// True while buttonOk_Click runs, so the CarregaBancos reloads and selection changes inside it
	/// do not overwrite the new-database name, reload default folders or resize the form.
	/// </summary>
	private bool processandoConfirmacao;

	private string msgErroConexao;

	/// <summary>
	/// Text of the extra item appended to the database list; selecting it switches the form into
	/// creation mode. CarregaBancos assigns a default when it is still null.
	/// </summary>
	private string opcaoNovoBanco;

	/// <summary>
	/// Path of the creation script read by LeLinhasScript; the creation item is offered only when
	/// this is non-blank or a custom callback is set.
	/// </summary>
	private string strConfigScriptBanco;

	/// <summary>
	/// Becomes true only when OK completes the full validation path; in return mode without
	/// creation permission OK closes the form while this stays false.
	/// </summary>
	private bool confirmado;

	private string msgCriacaoBase;

	/// <summary>
	/// Prepended to the typed name for the second database, so prefix "X_" and name "Loja" create
	/// "X_Loja" as well as "Loja".
	/// </summary>
	private string prefixoSegundoBanco;

	private bool criarSegundoBanco;

	private string nomeNovoBancoSugerido;

	private string nomeServidorPadrao;

	private string msgBancoJaExiste;

	private string msgBaseCompanyAlreadyExists;

	private bool perguntarSeBancoExiste;

	private string msgCaracteresInvalidos;

	/// <summary>
	/// Names compared case-insensitively against the new database name on OK; a match blocks
	/// creation. Null skips the check.
	/// </summary>
	private List<string> bancosComEmpresa;

	/// <summary>
	/// Gate for SubstituiServidorAutomatico; when false, server names are never rewritten.
	/// </summary>
	private bool substituirServidorAutomatico;

	/// <summary>
	/// Subscribers receive the script lines before CriaBanco runs them and may replace them through
	/// the event's Script property.
	/// </summary>
	private EventHandler<ArquivoScriptEvento> CriaBancoArquivoScriptEvent;

	/// <summary>
	/// Chooses UTF-8 or the system default encoding for reading the script, and is also passed on
	/// to ScriptExec.
	/// </summary>
	private bool utilizarUTF8;

	private string msgDiretoriosNaoExistemSQL;

	/// <summary>
	/// Set only by ExibeConfiguracao; in return mode it enables the creation item and the full
	/// validation path of OK.
	/// </summary>
	private bool permitirCriacaoBanco;

	/// <summary>
	/// When set, replaces ScriptExec-based creation; it is invoked with the connection string, the
	/// database name, the data folder and the log folder.
	/// </summary>
	private ConfigurarNovoBancoCustom callbackConfigurarNovoBancoCustom;

	private string dicaCaminhoArquivos;

	/// <summary>
	/// True when the form is shown through ExibeConfiguracao. Load then takes its configuration
	/// from configuracaoInicial or the defaults instead of GetSSql, and OK does not save.
	/// </summary>
	private bool exibirParaRetornarConexao;

	/// <summary>
	/// When non-empty, assigned to every InfoBanco the form creates. Its Length is read directly,
	/// so it must not be null by Load.
	/// </summary>
	private string configArquivoXml;

	/// <summary>
	/// Same rule as configArquivoXml: non-empty overrides the INI name of every InfoBanco created
	/// here, and null is not accepted.
	/// </summary>
	private string configArquivoIni;

	private IContainer components;

	public Label Label1;

	public Label Label2;

	public Label Label3;

	public Label Label4;

	public GroupBox groupBox1;

	public Button buttonResolver;

	private ComboBox comboBoxServidores;

	private TextBox txtUsuario;

	private TextBox txtSenha;

	private RadioButton rbSQLServer;

	private RadioButton rbWindows;

	private ComboBox comboBoxBancos;

	private Panel panel1;

	public Button buttonOk;

	public Button buttonCancelar;

	public Label lblNomeNovoBanco;

	private FolderBrowserDialog folderBrowserDialog1;

	public TextBox txtNomeNovoBanco;

	private RadioButton rbAlnolor;

	private Panel panelCriarcao;

	public CheckBox chbSQLDefineCaminhoArquivos;

	private Button btnCaminhoLdf;

	private Button btnCaminhoMdf;

	private TextBox txtCaminhoLogUsuario;

	public Label lblLog;

	private TextBox txtCaminhoBancoUsuario;

	public Label lblBancoDados;

	private ToolTip toolTip1;

	/// <summary>
	/// CarregaUsuarioSenha decrypts the stored password only when this is true; ExibeConfiguracao
	/// can set it to false for plain-text configurations.
	/// </summary>
	private bool senhaConfiguracaoCriptografada = true;

	/// <summary>
	/// When not Indefinida, overrides the stored connection mode during Load.
	/// </summary>
	private CheckBanco.TipoConexaoEnum tipoConexaoInicial = CheckBanco.TipoConexaoEnum.Indefinida;

	/// <summary>
	/// Text that SubstituiServidorAutomatico puts in place of the recognised server prefixes.
	/// </summary>
	private string nomeServidorAutomatico = string.Empty;

	private string msgServidorAutomatico = string.Empty;

	private string msgBancoNaoEncontrado = string.Empty;

	/// <summary>
	/// Configuration text given to ExibeConfiguracao; when empty, Load falls back to
	/// InfoBanco.CarregaConfiguracaoInicial.
	/// </summary>
	private string configuracaoInicial = string.Empty;

	/// <summary>
	/// Timeout given to every connection string built here and saved with the configuration.
	/// </summary>
	private int timeoutConexao = 100;

	/// <summary>
	/// Default construction hides the folder-option checkbox and moves the path controls up into
	/// its place.
	/// </summary>
	public frmConfiguraBanco()
	{
		InitializeComponent();
		confirmado = false;
		OpcoesArquivoBanco = CheckBanco.OpcoesConfiguracaoArquivoDoBanco.NaoExibeOpcao;
	}

	public frmConfiguraBanco(CheckBanco.OpcoesConfiguracaoArquivoDoBanco opcoesConfiguracaoArquivoDoBanco)
	{
		InitializeComponent();
		confirmado = false;
		OpcoesArquivoBanco = opcoesConfiguracaoArquivoDoBanco;
	}

	public string GetSSql()
	{
		return strSetNomeBanco;
	}

	public void SetSSql(string pStrSSql)
	{
		strSetNomeBanco = pStrSSql;
	}

	/// <summary>
	/// Adds a handler without locking. If another thread changed the field between the read and
	/// CompareExchange, the loop combines again from the newer value, so no subscription is lost.
	/// </summary>
	public void AddCriaBancoArquivoScriptEvent(EventHandler<ArquivoScriptEvento> eventHandler)
	{
		EventHandler<ArquivoScriptEvento> eventHandler2 = CriaBancoArquivoScriptEvent;
		EventHandler<ArquivoScriptEvento> eventHandler3;
		do
		{
			eventHandler3 = eventHandler2;
			EventHandler<ArquivoScriptEvento> value = (EventHandler<ArquivoScriptEvento>)Delegate.Combine(eventHandler3, eventHandler);
			eventHandler2 = Interlocked.CompareExchange(ref CriaBancoArquivoScriptEvent, value, eventHandler3);
		}
		while ((object)eventHandler2 != eventHandler3);
	}

	/// <summary>
	/// Removal counterpart of AddCriaBancoArquivoScriptEvent, using the same compare-and-retry
	/// loop.
	/// </summary>
	public void RemoveCriaBancoArquivoScriptEvent(EventHandler<ArquivoScriptEvento> eventHandler)
	{
		EventHandler<ArquivoScriptEvento> eventHandler2 = CriaBancoArquivoScriptEvent;
		EventHandler<ArquivoScriptEvento> eventHandler3;
		do
		{
			eventHandler3 = eventHandler2;
			EventHandler<ArquivoScriptEvento> value = (EventHandler<ArquivoScriptEvento>)Delegate.Remove(eventHandler3, eventHandler);
			eventHandler2 = Interlocked.CompareExchange(ref CriaBancoArquivoScriptEvent, value, eventHandler3);
		}
		while ((object)eventHandler2 != eventHandler3);
	}

	public bool GetArquivoUtilizarEncondingUTF8()
	{
		return utilizarUTF8;
	}

	public void SetArquivoUtilizarEncondingUTF8(bool pArquivoUtilizarEncondingUTF8)
	{
		utilizarUTF8 = pArquivoUtilizarEncondingUTF8;
	}

	public string GetMsgBancoNaoEncontrado()
	{
		return msgBancoNaoEncontrado;
	}

	public void SetMsgBancoNaoEncontrado(string pValue)
	{
		msgBancoNaoEncontrado = pValue;
	}

	public bool GetSubstituirServidorAutomatico()
	{
		return substituirServidorAutomatico;
	}

	public void SetSubstituirServidorAutomatico(bool pValue)
	{
		substituirServidorAutomatico = pValue;
	}

	public string GetMsgServidorAutomatico()
	{
		return msgServidorAutomatico;
	}

	public void SetMsgServidorAutomatico(string pValue)
	{
		msgServidorAutomatico = pValue;
	}

	public string GetNomeServidorAutomatico()
	{
		return nomeServidorAutomatico;
	}

	public void SetNomeServidorAutomatico(string pValue)
	{
		nomeServidorAutomatico = pValue;
	}

	public List<string> GetBancosComEmpresa()
	{
		return bancosComEmpresa;
	}

	public void SetBancosComEmpresa(List<string> pValue)
	{
		bancosComEmpresa = pValue;
	}

	public string GetMsgDiretoriosNaoExistemSQL()
	{
		return msgDiretoriosNaoExistemSQL;
	}

	public void SetMsgDiretoriosNaoExistemSQL(string pValue)
	{
		msgDiretoriosNaoExistemSQL = pValue;
	}

	public string GetMsgCaracteresInvalidos()
	{
		return msgCaracteresInvalidos;
	}

	public void SetMsgCaracteresInvalidos(string pValue)
	{
		msgCaracteresInvalidos = pValue;
	}

	public bool GetPerguntarSeBancoExiste()
	{
		return perguntarSeBancoExiste;
	}

	public void SetPerguntarSeBancoExiste(bool pValue)
	{
		perguntarSeBancoExiste = pValue;
	}

	public string GetMsgBancoJaExiste()
	{
		return msgBancoJaExiste;
	}

	public void SetMsgBancoJaExiste(string pValue)
	{
		msgBancoJaExiste = pValue;
	}

	public string GetMsgBaseCompanyAlreadyExists()
	{
		return msgBaseCompanyAlreadyExists;
	}

	public void SetMsgBaseCompanyAlreadyExists(string pValue)
	{
		msgBaseCompanyAlreadyExists = pValue;
	}

	public string GetMsgErroConexao()
	{
		return msgErroConexao;
	}

	public void SetMsgErroConexao(string pValue)
	{
		msgErroConexao = pValue;
	}

	public string GetOpcaoNovoBanco()
	{
		return opcaoNovoBanco;
	}

	public void SetOpcaoNovoBanco(string pValue)
	{
		opcaoNovoBanco = pValue;
	}

	public bool GetConfirmado()
	{
		return confirmado;
	}

	public string GetStrConfigScriptBanco()
	{
		return strConfigScriptBanco;
	}

	public void SetStrConfigScriptBanco(string pValue)
	{
		strConfigScriptBanco = pValue;
	}

	public string GetMsgCriacaoBase()
	{
		return msgCriacaoBase;
	}

	public void SetMsgCriacaoBase(string pValue)
	{
		msgCriacaoBase = pValue;
	}

	public string GetPrefixoSegundoBanco()
	{
		return prefixoSegundoBanco;
	}

	public void SetPrefixoSegundoBanco(string pValue)
	{
		prefixoSegundoBanco = pValue;
	}

	public string GetNomeNovoBancoSugerido()
	{
		return nomeNovoBancoSugerido;
	}

	public void SetNomeNovoBancoSugerido(string pValue)
	{
		nomeNovoBancoSugerido = pValue;
	}

	public string GetNomeServidorPadrao()
	{
		return nomeServidorPadrao;
	}

	public void SetNomeServidorPadrao(string pValue)
	{
		nomeServidorPadrao = pValue;
	}

	public bool GetCriarSegundoBanco()
	{
		return criarSegundoBanco;
	}

	public void SetCriarSegundoBanco(bool pValue)
	{
		criarSegundoBanco = pValue;
	}

	public ConfigurarNovoBancoCustom GetCallbackConfigurarNovoBancoCustom()
	{
		return callbackConfigurarNovoBancoCustom;
	}

	public void SetCallbackConfigurarNovoBancoCustom(ConfigurarNovoBancoCustom pValue)
	{
		callbackConfigurarNovoBancoCustom = pValue;
	}

	/// <summary>
	/// Extra height that AjustaAltura adds in creation mode: 0 when the option is hidden, otherwise
	/// the checkbox height, minus the path block when it is checked. With the layout values 17 -
	/// (82 - 23 + 20) = -62, so the form becomes 318 instead of 397.
	/// </summary>
	private int GetInitialHeight()
	{
		if (OpcoesArquivoBanco == CheckBanco.OpcoesConfiguracaoArquivoDoBanco.NaoExibeOpcao)
		{
			return 0;
		}
		int altura = chbSQLDefineCaminhoArquivos.Height;
		if (chbSQLDefineCaminhoArquivos.Checked)
		{
			altura -= btnCaminhoLdf.Location.Y - lblBancoDados.Location.Y + btnCaminhoLdf.Height;
		}
		return altura;
	}

	public string GetDicaCaminhoArquivos()
	{
		return dicaCaminhoArquivos;
	}

	public void SetDicaCaminhoArquivos(string pValue)
	{
		dicaCaminhoArquivos = pValue;
	}

	public void SetTipoConexaoInicial(CheckBanco.TipoConexaoEnum pTipoConexao)
	{
		tipoConexaoInicial = pTipoConexao;
	}

	/// <summary>
	/// NaoExibeOpcao hides the checkbox and moves every path control up 20 pixels (23 becomes 3, 82
	/// becomes 62) to fill its space. ObrigaDeixarSQLEscolher locks the box checked, and its
	/// CheckedChanged handler then hides the path controls. Other values keep the layout from
	/// InitializeComponent.
	/// </summary>
	private void ConfiguraOpcoesArquivoBanco()
	{
		switch (OpcoesArquivoBanco)
		{
			case CheckBanco.OpcoesConfiguracaoArquivoDoBanco.NaoExibeOpcao:
				chbSQLDefineCaminhoArquivos.Visible = false;
				lblBancoDados.Location = new Point(9, 3);
				txtCaminhoBancoUsuario.Location = new Point(12, 19);
				btnCaminhoMdf.Location = new Point(369, 19);
				lblLog.Location = new Point(9, 46);
				txtCaminhoLogUsuario.Location = new Point(12, 62);
				btnCaminhoLdf.Location = new Point(369, 62);
				break;
			case CheckBanco.OpcoesConfiguracaoArquivoDoBanco.ObrigaDeixarSQLEscolher:
				chbSQLDefineCaminhoArquivos.Checked = true;
				chbSQLDefineCaminhoArquivos.Enabled = false;
				break;
		}
	}

	/// <summary>
	/// Replaces the server list with the instances found by SqlDataSourceEnumerator; when the
	/// instance column is non-empty, the server and instance are joined with a separator. Errors
	/// are shown only if a marker file exists in the common data area; otherwise the list may stay
	/// partial with no message.
	/// </summary>
	private void CarregaServidores()
	{
		Cursor = Cursors.WaitCursor;
		try
		{
			comboBoxServidores.Items.Clear();
			DataTable servidores = SqlDataSourceEnumerator.Instance.GetDataSources();
			for (int i = 0; i < servidores.Rows.Count; i++)
			{
				string servidor = servidores.Rows[i][TextosProtegidos.Obter(-742151381)].ToString();
				if (servidores.Rows[i][TextosProtegidos.Obter(-742151398)] != null && servidores.Rows[i][TextosProtegidos.Obter(-742151398)].ToString().Length > 0)
				{
					servidor = servidor + TextosProtegidos.Obter(-742176301) + servidores.Rows[i][TextosProtegidos.Obter(-742151398)].ToString();
				}
				// The enumeration can report the same instance more than once, so only the first
				// copy is kept.
				if (comboBoxServidores.Items.IndexOf(servidor) < 0)
				{
					comboBoxServidores.Items.Add(servidor);
				}
			}
		}
		catch (Exception ex)
		{
			if (File.Exists(Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComum(), TextosProtegidos.Obter(-742151305))))
			{
				MessageBox.Show(ex.ToString());
			}
		}
		finally
		{
			Cursor = Cursors.Default;
		}
	}

	private void buttonResolver_Click(object sender, EventArgs e)
	{
		CarregaServidores();
	}

	private void Label3_Click(object sender, EventArgs e)
	{
	}

	public bool GetExibirParaRetornarConexao()
	{
		return exibirParaRetornarConexao;
	}

	public void SetExibirParaRetornarConexao(bool pValue)
	{
		exibirParaRetornarConexao = pValue;
	}

	/// <summary>
	/// Builds the string from the current controls. With criptografarSenha the password is
	/// encrypted with the fixed key and masked by an InfoBanco set to the same config files,
	/// matching what OK stores. Mode codes 2, 1 and 0 are the same values OK saves and Load reads.
	/// </summary>
	private string MontaStringConexao(string banco, bool criptografarSenha)
	{
		MontadorStringConexao montador = new MontadorStringConexao();
		montador.SetServidor(comboBoxServidores.Text);
		montador.SetBanco(banco);
		montador.SetUsuario(txtUsuario.Text);
		montador.SetTimeout(timeoutConexao);
		if (criptografarSenha)
		{
			Criptografia criptografia = new Criptografia();
			InfoBanco infoBanco = new InfoBanco();
			if (GetConfigArquivoIni().Length > 0)
			{
				infoBanco.NomedoArquivoINI = GetConfigArquivoIni();
			}
			if (GetConfigArquivoXml().Length > 0)
			{
				infoBanco.NomedoArquivoXML = GetConfigArquivoXml();
			}
			criptografia.Chave = TextosProtegidos.Obter(-742171806);
			criptografia.ConfiguraStringParaDadoOperacao(txtSenha.Text);
			criptografia.Criptografa();
			montador.SetSenha(infoBanco.SenhaMascarada(criptografia.ResultadoOperacao));
		}
		else
		{
			montador.SetSenha(txtSenha.Text);
		}
		// The three radios share groupBox1, so at most one of these assignments applies.
		if (rbSQLServer.Checked)
		{
			montador.SetTipoConexao(2);
		}
		if (rbAlnolor.Checked)
		{
			montador.SetTipoConexao(1);
		}
		if (rbWindows.Checked)
		{
			montador.SetTipoConexao(0);
		}
		return montador.Monta();
	}

	/// <summary>
	/// Connects to a fixed system database, runs the listing query and fills the combo. The
	/// creation item is appended only when creation is allowed and a script or callback exists. A
	/// blank server just clears the list without connecting.
	/// </summary>
	private void CarregaBancos(bool exibirMensagem)
	{
		string complementoConexao = TextosProtegidos.Obter(-742151321);
		using (SqlConnection conexao = new SqlConnection())
		{
			Cursor = Cursors.WaitCursor;
			string bancoSelecionado = comboBoxBancos.Text;
			try
			{
				if (GetOpcaoNovoBanco() == null)
				{
					SetOpcaoNovoBanco(TextosProtegidos.Obter(-742164826));
				}
				conexao.ConnectionString = MontaStringConexao(TextosProtegidos.Obter(-742151246), false) + complementoConexao;
				comboBoxBancos.Items.Clear();
				if (comboBoxServidores.Text.Trim() != string.Empty)
				{
					conexao.Open();
					SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(TextosProtegidos.Obter(-742151263), conexao));
					DataSet dados = new DataSet();
					adapter.Fill(dados);
					foreach (DataRow linha in dados.Tables[0].Rows)
					{
						comboBoxBancos.Items.Add(linha[TextosProtegidos.Obter(-742151184)].ToString());
					}
					// In return mode the creation item appears only with permitirCriacaoBanco;
					// otherwise it appears whenever a script or callback is configured.
					if (!GetExibirParaRetornarConexao() || permitirCriacaoBanco)
					{
						if (!string.IsNullOrWhiteSpace(GetStrConfigScriptBanco()) || GetCallbackConfigurarNovoBancoCustom() != null)
						{
							comboBoxBancos.Items.Add(GetOpcaoNovoBanco());
						}
					}
				}
			}
			catch (SqlException)
			{
				// For the rbAlnolor sign-in, a failed login with the first built-in password is
				// retried once with the alternate one. On that second failure the else branch puts
				// the first password back. This ends the recursion, because the alternate password
				// no longer matches the first text.
				if (rbAlnolor.Checked && txtSenha.Text.ToUpper().Equals(TextosProtegidos.Obter(-742171817).ToUpper()))
				{
					txtSenha.Text = TextosProtegidos.Obter(-742171838);
					CarregaBancos(exibirMensagem);
				}
				else
				{
					if (rbAlnolor.Checked)
					{
						txtSenha.Text = TextosProtegidos.Obter(-742171817);
					}
					if (exibirMensagem)
					{
						MessageBox.Show(GetMsgErroConexao(), Text);
					}
				}
			}
			catch (Exception)
			{
				if (exibirMensagem)
				{
					MessageBox.Show(GetMsgErroConexao(), Text);
				}
			}
			finally
			{
				// Restores the earlier selection by text; if that database is gone,
				// FindStringExact gives -1 and the selection is cleared.
				comboBoxBancos.SelectedIndex = comboBoxBancos.FindStringExact(bancoSelecionado);
				conexao.Close();
				Cursor = Cursors.Default;
			}
		}
	}

	/// <summary>
	/// Only SQL mode enables the user and password boxes. Both boxes are cleared on every mode
	/// change, and rbAlnolor then refills them with the built-in user and first password. The
	/// database list is cleared because it depends on the credentials. Load calls this directly,
	/// passing the radio as sender.
	/// </summary>
	private void rbTipoConexao_Click(object sender, EventArgs e)
	{
		Label1.Enabled = (sender as RadioButton).Name == rbSQLServer.Name;
		txtUsuario.Enabled = Label1.Enabled;
		Label3.Enabled = Label1.Enabled;
		txtSenha.Enabled = Label1.Enabled;
		txtUsuario.Text = string.Empty;
		txtSenha.Text = string.Empty;
		if ((sender as RadioButton).Name == rbAlnolor.Name)
		{
			txtUsuario.Text = TextosProtegidos.Obter(-742151195);
			txtSenha.Text = TextosProtegidos.Obter(-742171817);
		}
		comboBoxBancos.Items.Clear();
		comboBoxBancos.SelectedIndex = -1;
	}

	/// <summary>
	/// A missing file yields an empty array instead of an exception, so ScriptExec receives no
	/// lines.
	/// </summary>
	private string[] LeLinhasScript(string arquivo)
	{
		if (File.Exists(arquivo))
		{
			if (GetArquivoUtilizarEncondingUTF8())
			{
				return File.ReadAllLines(arquivo, Encoding.UTF8);
			}
			return File.ReadAllLines(arquivo, Encoding.Default);
		}
		return new string[0];
	}

	/// <summary>
	/// Sets the static BancoNovoFoiCriado flag before running, so it stays set even if the script
	/// fails. The folder paths get a trailing separator, and when the checkbox is checked
	/// ScriptExec is told to use the server's default folders. A failure only shows a message; it
	/// does not throw, so buttonOk_Click carries on.
	/// </summary>
	private void CriaBanco(string nomeBanco)
	{
		CheckBanco.BancoNovoFoiCriado = true;
		ScriptExec script = new ScriptExec();
		script.StrConexao = MontaStringConexao(TextosProtegidos.Obter(-742151246), false);
		script.ConteudoScript = LeLinhasScript(GetStrConfigScriptBanco());
		if (CriaBancoArquivoScriptEvent != null)
		{
			ArquivoScriptEvento evento = new ArquivoScriptEvento(script.ConteudoScript);
			CriaBancoArquivoScriptEvent(this, evento);
			script.ConteudoScript = evento.Script;
		}
		script.Banco = nomeBanco;
		script.PastaArqLDF = txtCaminhoLogUsuario.Text + Path.DirectorySeparatorChar;
		script.PastaArqMDF = txtCaminhoBancoUsuario.Text + Path.DirectorySeparatorChar;
		script.UtilizaPastasDefaultParaArquivosDoBanco = chbSQLDefineCaminhoArquivos.Checked;
		script.ShowProgress = true;
		script.MensagemCriacaoBase = GetMsgCriacaoBase();
		script.UtilizaEncodingUTF8 = GetArquivoUtilizarEncondingUTF8();
		if (!script.Run())
		{
			string erro = string.Empty;
			if (script.LastException != null)
			{
				erro = script.LastException.Message;
			}
			MessageBox.Show(TextosProtegidos.Obter(-742151188) + erro, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	public string GetConfigArquivoXml()
	{
		return configArquivoXml;
	}

	public void SetConfigArquivoXml(string pValue)
	{
		configArquivoXml = pValue;
	}

	public string GetConfigArquivoIni()
	{
		return configArquivoIni;
	}

	public void SetConfigArquivoIni(string pValue)
	{
		configArquivoIni = pValue;
	}

	/// <summary>
	/// Compares trimmed, upper-cased text against every combo item, casting each to string; the
	/// creation item itself is one of those items.
	/// </summary>
	private bool BancoExisteNaLista(string nomeBanco)
	{
		foreach (object item in comboBoxBancos.Items)
		{
			if (((string)item).Trim().ToUpper().Equals(nomeBanco.Trim().ToUpper()))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Either confirms an existing database or creates a new one, then writes the configuration.
	/// Any early return leaves the dialog open so the user can correct the input.
	/// </summary>
	private void buttonOk_Click(object sender, EventArgs e)
	{
		// A rewritten server name stops the confirmation, so the user sees the new name before
		// pressing OK again.
		if (SubstituiServidorAutomatico())
		{
			return;
		}
		processandoConfirmacao = true;
		try
		{
			// In return mode without creation permission, validation and saving are skipped and
			// the dialog just closes with OK.
			if (!GetExibirParaRetornarConexao() || permitirCriacaoBanco)
			{
				Criptografia criptografia = new Criptografia();
				InfoBanco infoBanco;
				if (comboBoxBancos.Text == GetOpcaoNovoBanco())
				{
					if (BancoExisteNaLista(txtNomeNovoBanco.Text))
					{
						// The list entry is upper-cased but not trimmed, while the typed name is
						// both upper-cased and trimmed.
						if (GetBancosComEmpresa() != null && GetBancosComEmpresa().Find(banco => banco.ToUpper().Equals(txtNomeNovoBanco.Text.ToUpper().Trim())) != null)
						{
							MessageBox.Show(GetMsgBaseCompanyAlreadyExists(), Text);
							return;
						}
						// Defaults to No, so pressing Enter on the question cancels reuse of the
						// existing database.
						if (GetPerguntarSeBancoExiste() && MessageBox.Show(GetMsgBancoJaExiste(), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
						{
							return;
						}
					}
					if (Metodos.VerificaSeHaCaracteresInvalidos(txtNomeNovoBanco.Text))
					{
						MessageBox.Show(GetMsgCaracteresInvalidos(), Text);
						return;
					}
					// Folders the user chose are checked on the server itself, because the server,
					// not this machine, creates the files there.
					if (!chbSQLDefineCaminhoArquivos.Checked)
					{
						SQLServerFolderBrowse navegador = new SQLServerFolderBrowse();
						navegador.StringConexao = MontaStringConexao(TextosProtegidos.Obter(-742151246), false);
						if (!navegador.PathExists(txtCaminhoBancoUsuario.Text))
						{
							txtCaminhoBancoUsuario.Select();
							MessageBox.Show(GetMsgDiretoriosNaoExistemSQL(), Text);
							return;
						}
						if (!navegador.PathExists(txtCaminhoLogUsuario.Text))
						{
							txtCaminhoLogUsuario.Select();
							MessageBox.Show(GetMsgDiretoriosNaoExistemSQL(), Text);
							return;
						}
					}
					if (GetCallbackConfigurarNovoBancoCustom() == null)
					{
						CriaBanco(txtNomeNovoBanco.Text);
						if (GetCriarSegundoBanco())
						{
							CriaBanco(GetPrefixoSegundoBanco() + txtNomeNovoBanco.Text);
						}
					}
					else
					{
						CheckBanco.BancoNovoFoiCriado = true;
						string conexao = MontaStringConexao(txtNomeNovoBanco.Text, false);
						string pastaLdf = txtCaminhoLogUsuario.Text + Path.DirectorySeparatorChar;
						string pastaMdf = txtCaminhoBancoUsuario.Text + Path.DirectorySeparatorChar;
						GetCallbackConfigurarNovoBancoCustom().Invoke(conexao, txtNomeNovoBanco.Text, pastaMdf, pastaLdf);
						if (GetCriarSegundoBanco())
						{
							string segundoBanco = GetPrefixoSegundoBanco() + txtNomeNovoBanco.Text;
							conexao = MontaStringConexao(segundoBanco, false);
							GetCallbackConfigurarNovoBancoCustom().Invoke(conexao, segundoBanco, pastaMdf, pastaLdf);
						}
					}
					// Reloads the list to see the result; if the new name is missing, the creation
					// failed and the dialog stays open.
					CarregaBancos(true);
					comboBoxBancos.SelectedIndex = comboBoxBancos.FindStringExact(txtNomeNovoBanco.Text);
					if (comboBoxBancos.SelectedIndex == -1)
					{
						return;
					}
				}
				else
				{
					// Reloads before confirming, so a database dropped since the last listing is
					// reported instead of being saved.
					string bancoSelecionado = comboBoxBancos.Text;
					CarregaBancos(true);
					if (!comboBoxBancos.Items.Contains(bancoSelecionado))
					{
						MessageBox.Show(msgBancoNaoEncontrado, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					comboBoxBancos.SelectedIndex = comboBoxBancos.FindStringExact(bancoSelecionado);
				}
				// Rewrites row 0 of the stored configuration with the server, the mode code, the
				// password encrypted and masked the same way as MontaStringConexao, the user, the
				// database and the timeout.
				infoBanco = new InfoBanco();
				if (GetConfigArquivoIni().Length > 0)
				{
					infoBanco.NomedoArquivoINI = GetConfigArquivoIni();
				}
				if (GetConfigArquivoXml().Length > 0)
				{
					infoBanco.NomedoArquivoXML = GetConfigArquivoXml();
				}
				infoBanco.Inicializa(GetSSql());
				infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742164959)] = comboBoxServidores.Text;
				if (rbSQLServer.Checked)
				{
					CheckBanco.TipoDeConexaoSelecionada = CheckBanco.TipoConexaoEnum.SQL;
					infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742163431)] = 2.ToString();
				}
				if (rbAlnolor.Checked)
				{
					CheckBanco.TipoDeConexaoSelecionada = CheckBanco.TipoConexaoEnum.Alnolor;
					infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742163431)] = 1.ToString();
				}
				if (rbWindows.Checked)
				{
					CheckBanco.TipoDeConexaoSelecionada = CheckBanco.TipoConexaoEnum.Windows;
					infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742163431)] = 0.ToString();
				}
				criptografia.Chave = TextosProtegidos.Obter(-742171806);
				criptografia.ConfiguraStringParaDadoOperacao(txtSenha.Text);
				criptografia.Criptografa();
				infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742172431)] = infoBanco.SenhaMascarada(criptografia.ResultadoOperacao);
				infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742172443)] = txtUsuario.Text;
				infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742164931)] = comboBoxBancos.Text;
				infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742172439)] = timeoutConexao;
				// In return mode nothing is written, but the dialog is still confirmed so the
				// caller can build the string.
				if (!GetExibirParaRetornarConexao() && !infoBanco.Salva(GetSSql()))
				{
					MessageBox.Show(GetMsgErroConexao(), Text);
					return;
				}
				confirmado = true;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
		finally
		{
			// Runs on every early return too, so the selection handler is never left disabled.
			processandoConfirmacao = false;
		}
	}

	/// <summary>
	/// Order matters here. File options are laid out first, then the configuration source is
	/// chosen, then the mode is applied, because rbTipoConexao_Click clears the credentials that
	/// CarregaUsuarioSenha fills afterwards. The database list loads without messages, and the
	/// selection handler is called explicitly so the form height is set even when no selection
	/// change event fired.
	/// </summary>
	private void frmConfiguraBanco_Load(object sender, EventArgs e)
	{
		Criptografia criptografia = new Criptografia();
		InfoBanco infoBanco = new InfoBanco();
		toolTip1.SetToolTip(chbSQLDefineCaminhoArquivos, GetDicaCaminhoArquivos());
		ConfiguraOpcoesArquivoBanco();
		if (GetConfigArquivoIni().Length > 0)
		{
			infoBanco.NomedoArquivoINI = GetConfigArquivoIni();
		}
		if (GetConfigArquivoXml().Length > 0)
		{
			infoBanco.NomedoArquivoXML = GetConfigArquivoXml();
		}
		if (GetExibirParaRetornarConexao())
		{
			if (configuracaoInicial.Length == 0)
			{
				infoBanco.CarregaConfiguracaoInicial();
			}
			else
			{
				infoBanco.InicializaSemBdSql(configuracaoInicial);
			}
		}
		else
		{
			infoBanco.Inicializa(GetSSql());
		}
		if (tipoConexaoInicial != CheckBanco.TipoConexaoEnum.Indefinida)
		{
			infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742163431)] = (int)tipoConexaoInicial;
		}
		// Prefers an exact match in the server list, then the stored text, then
		// GetNomeServidorPadrao when both are blank.
		comboBoxServidores.SelectedIndex = comboBoxServidores.FindStringExact(infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742164959)].ToString());
		if (comboBoxServidores.SelectedIndex == -1)
		{
			comboBoxServidores.Text = infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742164959)].ToString();
		}
		if (comboBoxServidores.Text.Trim() == string.Empty)
		{
			comboBoxServidores.Text = GetNomeServidorPadrao();
		}
		// Any other code leaves the designer's Windows radio checked and the credential boxes as
		// they were.
		switch (Convert.ToInt32(infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742163431)].ToString()))
		{
			case 2:
				rbSQLServer.Checked = true;
				rbTipoConexao_Click(rbSQLServer, e);
				CarregaUsuarioSenha(criptografia, infoBanco);
				break;
			case 1:
				rbAlnolor.Checked = true;
				rbTipoConexao_Click(rbAlnolor, e);
				// For rbAlnolor, stored credentials are loaded only from a caller-supplied
				// configuration. Otherwise the built-in credentials set by rbTipoConexao_Click are
				// kept.
				if (configuracaoInicial.Length != 0)
				{
					CarregaUsuarioSenha(criptografia, infoBanco);
				}
				break;
			case 0:
				rbWindows.Checked = true;
				rbTipoConexao_Click(rbWindows, e);
				break;
		}
		CarregaBancos(false);
		comboBoxBancos.SelectedIndex = -1;
		if (infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742164931)].ToString() != string.Empty)
		{
			comboBoxBancos.SelectedIndex = comboBoxBancos.FindStringExact(infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742164931)].ToString());
		}
		comboBoxBancos_SelectedIndexChanged(sender, e);
	}

	/// <summary>
	/// Reads the user as stored. The password is unmasked and decrypted with the same fixed key
	/// used for saving, or taken as plain text when senhaConfiguracaoCriptografada is false.
	/// </summary>
	private void CarregaUsuarioSenha(Criptografia criptografia, InfoBanco infoBanco)
	{
		txtUsuario.Text = infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742172443)].ToString();
		if (senhaConfiguracaoCriptografada)
		{
			criptografia.Chave = TextosProtegidos.Obter(-742171806);
			criptografia.DadoOperacao = infoBanco.SenhaDesmascarada(infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742172431)].ToString());
			criptografia.Descriptografa();
			txtSenha.Text = criptografia.ResultadoOperacaoString;
			return;
		}
		txtSenha.Text = infoBanco.Configuracao.Rows[0][TextosProtegidos.Obter(-742172431)].ToString();
	}

	/// <summary>
	/// Refreshes the list each time the combo gains focus, showing a message if the connection
	/// fails.
	/// </summary>
	private void comboBoxBancos_Enter(object sender, EventArgs e)
	{
		SubstituiServidorAutomatico();
		CarregaBancos(true);
	}

	private void buttonCancelar_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Runs the folder query and puts the directory of the first row's file path into both the data
	/// and log boxes. Only SqlException is caught; an empty result leaves both boxes unchanged.
	/// </summary>
	private void CarregaPastasPadrao()
	{
		SqlConnection conexao = new SqlConnection();
		Cursor = Cursors.WaitCursor;
		try
		{
			conexao.ConnectionString = MontaStringConexao(TextosProtegidos.Obter(-742151246), false);
			conexao.Open();
			SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(TextosProtegidos.Obter(-742149072), conexao));
			DataSet dados = new DataSet();
			adapter.Fill(dados);
			if (dados.Tables[0].Rows.Count > 0)
			{
				txtCaminhoBancoUsuario.Text = Path.GetDirectoryName(dados.Tables[0].Rows[0][TextosProtegidos.Obter(-742149079)].ToString());
				txtCaminhoLogUsuario.Text = Path.GetDirectoryName(dados.Tables[0].Rows[0][TextosProtegidos.Obter(-742149079)].ToString());
			}
		}
		catch (SqlException)
		{
			MessageBox.Show(GetMsgErroConexao(), Text);
		}
		finally
		{
			conexao.Close();
			Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Choosing the creation item fills in the suggested name and asks the server for default
	/// folders, which costs a round trip on each selection.
	/// </summary>
	private void comboBoxBancos_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (!processandoConfirmacao)
		{
			if (comboBoxBancos.SelectedItem != null && comboBoxBancos.SelectedItem.ToString() == GetOpcaoNovoBanco())
			{
				txtNomeNovoBanco.Text = GetNomeNovoBancoSugerido();
				CarregaPastasPadrao();
			}
			AjustaAltura();
		}
	}

	/// <summary>
	/// Creation mode is 380 plus GetInitialHeight; otherwise 260. The bottom-anchored button panel
	/// moves with the lower edge.
	/// </summary>
	private void AjustaAltura()
	{
		if (comboBoxBancos.SelectedItem != null && comboBoxBancos.SelectedItem.ToString() == GetOpcaoNovoBanco())
		{
			Height = 380 + GetInitialHeight();
			return;
		}
		Height = 260;
	}

	/// <summary>
	/// The connection is tested first because the folder dialog browses the server's file system
	/// through the same connection string.
	/// </summary>
	private void btnCaminhoMdf_Click(object sender, EventArgs e)
	{
		if (!TestaConexao(true))
		{
			return;
		}
		using (frmDialog dialogo = new frmDialog())
		{
			dialogo.StringConexao = MontaStringConexao(TextosProtegidos.Obter(-742151246), false);
			dialogo.Text = lblBancoDados.Text;
			if (dialogo.ShowDialog() == DialogResult.OK)
			{
				txtCaminhoBancoUsuario.Text = dialogo.PastaSelecionada;
			}
		}
	}

	/// <summary>
	/// Same flow as btnCaminhoMdf_Click, but the selected folder goes into the log path box.
	/// </summary>
	private void btnCaminhoLdf_Click(object sender, EventArgs e)
	{
		if (!TestaConexao(true))
		{
			return;
		}
		using (frmDialog dialogo = new frmDialog())
		{
			dialogo.StringConexao = MontaStringConexao(TextosProtegidos.Obter(-742151246), false);
			dialogo.Text = lblLog.Text;
			if (dialogo.ShowDialog() == DialogResult.OK)
			{
				txtCaminhoLogUsuario.Text = dialogo.PastaSelecionada;
			}
		}
	}

	/// <summary>
	/// Return mode with the stored defaults, no password encryption and no database creation.
	/// </summary>
	public string ExibeConfiguracao()
	{
		return ExibeConfiguracao(string.Empty, false, false);
	}

	public string ExibeConfiguracao(string configuracao, bool criptografarSenha, bool permitirCriarBanco)
	{
		return ExibeConfiguracao(configuracao, criptografarSenha, permitirCriarBanco, true, CheckBanco.TipoConexaoEnum.Indefinida);
	}

	/// <summary>
	/// Switches to return mode before ShowDialog so Load chooses the right configuration source. A
	/// blank configuration keeps the earlier configuracaoInicial. Returns an empty string when the
	/// dialog is not confirmed with OK.
	/// </summary>
	public string ExibeConfiguracao(string configuracao, bool criptografarSenha, bool permitirCriarBanco, bool senhaCriptografada, CheckBanco.TipoConexaoEnum tipoConexao)
	{
		SetExibirParaRetornarConexao(true);
		permitirCriacaoBanco = permitirCriarBanco;
		senhaConfiguracaoCriptografada = senhaCriptografada;
		tipoConexaoInicial = tipoConexao;
		if (configuracao.Trim().Length > 0)
		{
			configuracaoInicial = configuracao;
		}
		if (ShowDialog() == DialogResult.OK)
		{
			return MontaStringConexao(comboBoxBancos.Text, criptografarSenha);
		}
		return string.Empty;
	}

	/// <summary>
	/// Enumerates servers lazily on the first click, then tries to reselect the text that was typed
	/// before the list was rebuilt.
	/// </summary>
	private void comboBoxServidores_Click(object sender, EventArgs e)
	{
		SubstituiServidorAutomatico();
		string servidor = comboBoxServidores.Text;
		if (!umaVezCarregador)
		{
			umaVezCarregador = true;
			CarregaServidores();
			comboBoxServidores.SelectedIndex = comboBoxServidores.FindStringExact(servidor);
		}
	}

	/// <summary>
	/// Checks the upper-cased server text against three prefixes. When replacement is enabled it
	/// shows the optional message, rewrites the text and returns true; otherwise nothing changes
	/// and it returns false. An exact match of the first prefix is replaced whole. The other two
	/// prefixes are replaced on the upper-cased text, so their result ends up upper case.
	/// </summary>
	private bool SubstituiServidorAutomatico()
	{
		string servidor = comboBoxServidores.Text;
		if (servidor.ToUpper().StartsWith(TextosProtegidos.Obter(-742149090)) || servidor.ToUpper().StartsWith(TextosProtegidos.Obter(-742149119)) || servidor.ToUpper().StartsWith(TextosProtegidos.Obter(-742149001)))
		{
			if (GetSubstituirServidorAutomatico())
			{
				if (msgServidorAutomatico.Length != 0)
				{
					MessageBox.Show(msgServidorAutomatico, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				if (servidor.ToUpper().Equals(TextosProtegidos.Obter(-742149090)))
				{
					servidor = GetNomeServidorAutomatico();
				}
				if (servidor.ToUpper().StartsWith(TextosProtegidos.Obter(-742149090)))
				{
					servidor = servidor.Replace(TextosProtegidos.Obter(-742170159), GetNomeServidorAutomatico());
				}
				if (servidor.ToUpper().StartsWith(TextosProtegidos.Obter(-742149119)))
				{
					servidor = servidor.ToUpper().Replace(TextosProtegidos.Obter(-742149119), GetNomeServidorAutomatico());
				}
				if (servidor.ToUpper().StartsWith(TextosProtegidos.Obter(-742149001)))
				{
					servidor = servidor.ToUpper().Replace(TextosProtegidos.Obter(-742149001), GetNomeServidorAutomatico());
				}
				comboBoxServidores.Text = servidor;
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Any exception counts as failure; the message is shown only when requested. The connection is
	/// disposed by the using block.
	/// </summary>
	private bool TestaConexao(bool exibirMensagem)
	{
		bool conectou = false;
		try
		{
			using (SqlConnection conexao = new SqlConnection(MontaStringConexao(TextosProtegidos.Obter(-742151246), false)))
			{
				conexao.Open();
				conectou = true;
			}
		}
		catch
		{
			if (exibirMensagem)
			{
				MessageBox.Show(GetMsgErroConexao(), Text);
			}
			conectou = false;
		}
		return conectou;
	}

	/// <summary>
	/// Checked hides both path rows, because the server then picks the file folders; the height is
	/// recomputed to match.
	/// </summary>
	private void chbSQLDefineCaminhoArquivos_CheckedChanged(object sender, EventArgs e)
	{
		lblBancoDados.Visible = !chbSQLDefineCaminhoArquivos.Checked;
		txtCaminhoBancoUsuario.Visible = !chbSQLDefineCaminhoArquivos.Checked;
		btnCaminhoMdf.Visible = !chbSQLDefineCaminhoArquivos.Checked;
		lblLog.Visible = !chbSQLDefineCaminhoArquivos.Checked;
		txtCaminhoLogUsuario.Visible = !chbSQLDefineCaminhoArquivos.Checked;
		btnCaminhoLdf.Visible = !chbSQLDefineCaminhoArquivos.Checked;
		AjustaAltura();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls and their layout. Windows mode starts checked. The database combo is
	/// DropDownList, so only listed items can be chosen, and both path boxes are read-only, so only
	/// the folder dialogs or the default-folder query fill them.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(frmConfiguraBanco));
		comboBoxServidores = new ComboBox();
		Label2 = new Label();
		txtUsuario = new TextBox();
		txtSenha = new TextBox();
		Label1 = new Label();
		Label3 = new Label();
		Label4 = new Label();
		groupBox1 = new GroupBox();
		rbSQLServer = new RadioButton();
		rbAlnolor = new RadioButton();
		rbWindows = new RadioButton();
		buttonResolver = new Button();
		comboBoxBancos = new ComboBox();
		panel1 = new Panel();
		buttonOk = new Button();
		buttonCancelar = new Button();
		lblNomeNovoBanco = new Label();
		txtNomeNovoBanco = new TextBox();
		folderBrowserDialog1 = new FolderBrowserDialog();
		panelCriarcao = new Panel();
		chbSQLDefineCaminhoArquivos = new CheckBox();
		btnCaminhoLdf = new Button();
		btnCaminhoMdf = new Button();
		txtCaminhoLogUsuario = new TextBox();
		lblLog = new Label();
		txtCaminhoBancoUsuario = new TextBox();
		lblBancoDados = new Label();
		toolTip1 = new ToolTip(components);
		groupBox1.SuspendLayout();
		panel1.SuspendLayout();
		panelCriarcao.SuspendLayout();
		SuspendLayout();
		comboBoxServidores.FormattingEnabled = true;
		comboBoxServidores.Location = new Point(189, 6);
		comboBoxServidores.Name = TextosProtegidos.Obter(-742149017);
		comboBoxServidores.Size = new Size(206, 21);
		comboBoxServidores.TabIndex = 1;
		comboBoxServidores.Click += new EventHandler(comboBoxServidores_Click);
		Label2.AutoSize = true;
		Label2.Location = new Point(9, 6);
		Label2.Name = TextosProtegidos.Obter(-742149040);
		Label2.Size = new Size(171, 13);
		Label2.TabIndex = 0;
		Label2.Text = TextosProtegidos.Obter(-742164867);
		txtUsuario.Enabled = false;
		txtUsuario.Location = new Point(189, 114);
		txtUsuario.Name = TextosProtegidos.Obter(-742149045);
		txtUsuario.Size = new Size(206, 20);
		txtUsuario.TabIndex = 5;
		txtSenha.Enabled = false;
		txtSenha.Location = new Point(189, 143);
		txtSenha.Name = TextosProtegidos.Obter(-742148936);
		txtSenha.PasswordChar = '*';
		txtSenha.Size = new Size(206, 20);
		txtSenha.TabIndex = 7;
		txtSenha.UseSystemPasswordChar = true;
		Label1.AutoSize = true;
		Label1.Enabled = false;
		Label1.Location = new Point(9, 117);
		Label1.Name = TextosProtegidos.Obter(-742148951);
		Label1.Size = new Size(103, 13);
		Label1.TabIndex = 4;
		Label1.Text = TextosProtegidos.Obter(-742164776);
		Label3.AutoSize = true;
		Label3.Enabled = false;
		Label3.Location = new Point(9, 143);
		Label3.Name = TextosProtegidos.Obter(-742148961);
		Label3.Size = new Size(108, 13);
		Label3.TabIndex = 6;
		Label3.Text = TextosProtegidos.Obter(-742164673);
		Label3.Click += new EventHandler(Label3_Click);
		Label4.AutoSize = true;
		Label4.Location = new Point(9, 169);
		Label4.Name = TextosProtegidos.Obter(-742148979);
		Label4.Size = new Size(166, 13);
		Label4.TabIndex = 8;
		Label4.Text = TextosProtegidos.Obter(-742164718);
		groupBox1.Controls.Add(rbSQLServer);
		groupBox1.Controls.Add(rbAlnolor);
		groupBox1.Controls.Add(rbWindows);
		groupBox1.Location = new Point(12, 59);
		groupBox1.Name = TextosProtegidos.Obter(-742148880);
		groupBox1.Size = new Size(383, 49);
		groupBox1.TabIndex = 3;
		groupBox1.TabStop = false;
		groupBox1.Text = TextosProtegidos.Obter(-742164614);
		rbSQLServer.AutoSize = true;
		rbSQLServer.Location = new Point(276, 19);
		rbSQLServer.Name = TextosProtegidos.Obter(-742148885);
		rbSQLServer.Size = new Size(80, 17);
		rbSQLServer.TabIndex = 2;
		rbSQLServer.TabStop = true;
		rbSQLServer.Text = TextosProtegidos.Obter(-742148923);
		rbSQLServer.UseVisualStyleBackColor = true;
		rbSQLServer.Click += new EventHandler(rbTipoConexao_Click);
		rbAlnolor.AutoSize = true;
		rbAlnolor.Location = new Point(148, 19);
		rbAlnolor.Name = TextosProtegidos.Obter(-742148812);
		rbAlnolor.Size = new Size(101, 17);
		rbAlnolor.TabIndex = 1;
		rbAlnolor.TabStop = true;
		rbAlnolor.Text = TextosProtegidos.Obter(-742148827);
		rbAlnolor.UseVisualStyleBackColor = true;
		rbAlnolor.Click += new EventHandler(rbTipoConexao_Click);
		rbWindows.AutoSize = true;
		rbWindows.Checked = true;
		rbWindows.Location = new Point(18, 19);
		rbWindows.Name = TextosProtegidos.Obter(-742148846);
		rbWindows.Size = new Size(69, 17);
		rbWindows.TabIndex = 0;
		rbWindows.TabStop = true;
		rbWindows.Text = TextosProtegidos.Obter(-742148862);
		rbWindows.UseVisualStyleBackColor = true;
		rbWindows.Click += new EventHandler(rbTipoConexao_Click);
		buttonResolver.Image = Recursos.ImagemPesquisar();
		buttonResolver.Location = new Point(235, 33);
		buttonResolver.Name = TextosProtegidos.Obter(-742148752);
		buttonResolver.Size = new Size(160, 23);
		buttonResolver.TabIndex = 2;
		buttonResolver.Text = TextosProtegidos.Obter(-742164902);
		buttonResolver.TextImageRelation = TextImageRelation.ImageBeforeText;
		buttonResolver.UseVisualStyleBackColor = true;
		buttonResolver.Click += new EventHandler(buttonResolver_Click);
		comboBoxBancos.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBoxBancos.FormattingEnabled = true;
		comboBoxBancos.Location = new Point(189, 169);
		comboBoxBancos.MaxDropDownItems = 12;
		comboBoxBancos.Name = TextosProtegidos.Obter(-742148760);
		comboBoxBancos.Size = new Size(206, 21);
		comboBoxBancos.TabIndex = 9;
		comboBoxBancos.SelectedIndexChanged += new EventHandler(comboBoxBancos_SelectedIndexChanged);
		comboBoxBancos.Enter += new EventHandler(comboBoxBancos_Enter);
		panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		panel1.BackgroundImageLayout = ImageLayout.Zoom;
		panel1.Controls.Add(buttonOk);
		panel1.Controls.Add(buttonCancelar);
		panel1.Location = new Point(0, 330);
		panel1.Name = TextosProtegidos.Obter(-742148775);
		panel1.Size = new Size(404, 33);
		panel1.TabIndex = 18;
		buttonOk.Image = Recursos.ImagemOk();
		buttonOk.Location = new Point(320, 3);
		buttonOk.Name = TextosProtegidos.Obter(-742148785);
		buttonOk.Size = new Size(75, 24);
		buttonOk.TabIndex = 1;
		buttonOk.Text = TextosProtegidos.Obter(-742167133);
		buttonOk.TextImageRelation = TextImageRelation.ImageBeforeText;
		buttonOk.UseVisualStyleBackColor = true;
		buttonOk.Click += new EventHandler(buttonOk_Click);
		buttonCancelar.DialogResult = DialogResult.Cancel;
		buttonCancelar.Image = Recursos.ImagemCancelar();
		buttonCancelar.Location = new Point(235, 3);
		buttonCancelar.Name = TextosProtegidos.Obter(-742170523);
		buttonCancelar.Size = new Size(75, 24);
		buttonCancelar.TabIndex = 0;
		buttonCancelar.Text = TextosProtegidos.Obter(-742164642);
		buttonCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
		buttonCancelar.UseVisualStyleBackColor = true;
		buttonCancelar.Click += new EventHandler(buttonCancelar_Click);
		lblNomeNovoBanco.AutoSize = true;
		lblNomeNovoBanco.Location = new Point(9, 200);
		lblNomeNovoBanco.Name = TextosProtegidos.Obter(-742148685);
		lblNomeNovoBanco.Size = new Size(147, 13);
		lblNomeNovoBanco.TabIndex = 10;
		lblNomeNovoBanco.Text = TextosProtegidos.Obter(-742164657);
		txtNomeNovoBanco.Location = new Point(189, 196);
		txtNomeNovoBanco.Name = TextosProtegidos.Obter(-742148690);
		txtNomeNovoBanco.Size = new Size(206, 20);
		txtNomeNovoBanco.TabIndex = 11;
		panelCriarcao.Controls.Add(chbSQLDefineCaminhoArquivos);
		panelCriarcao.Controls.Add(btnCaminhoLdf);
		panelCriarcao.Controls.Add(btnCaminhoMdf);
		panelCriarcao.Controls.Add(txtCaminhoLogUsuario);
		panelCriarcao.Controls.Add(lblLog);
		panelCriarcao.Controls.Add(txtCaminhoBancoUsuario);
		panelCriarcao.Controls.Add(lblBancoDados);
		panelCriarcao.Location = new Point(0, 222);
		panelCriarcao.Name = TextosProtegidos.Obter(-742184153);
		panelCriarcao.Size = new Size(404, 110);
		panelCriarcao.TabIndex = 19;
		chbSQLDefineCaminhoArquivos.AutoSize = true;
		chbSQLDefineCaminhoArquivos.Location = new Point(12, 3);
		chbSQLDefineCaminhoArquivos.Name = TextosProtegidos.Obter(-742148736);
		chbSQLDefineCaminhoArquivos.Size = new Size(357, 17);
		chbSQLDefineCaminhoArquivos.TabIndex = 24;
		chbSQLDefineCaminhoArquivos.Text = TextosProtegidos.Obter(-742164533);
		chbSQLDefineCaminhoArquivos.UseVisualStyleBackColor = true;
		chbSQLDefineCaminhoArquivos.CheckedChanged += new EventHandler(chbSQLDefineCaminhoArquivos_CheckedChanged);
		btnCaminhoLdf.Location = new Point(369, 82);
		btnCaminhoLdf.Name = TextosProtegidos.Obter(-742148650);
		btnCaminhoLdf.Size = new Size(26, 20);
		btnCaminhoLdf.TabIndex = 23;
		btnCaminhoLdf.Text = TextosProtegidos.Obter(-742148666);
		btnCaminhoLdf.UseVisualStyleBackColor = true;
		btnCaminhoLdf.Click += new EventHandler(btnCaminhoLdf_Click);
		btnCaminhoMdf.Location = new Point(369, 39);
		btnCaminhoMdf.Name = TextosProtegidos.Obter(-742148664);
		btnCaminhoMdf.Size = new Size(26, 20);
		btnCaminhoMdf.TabIndex = 20;
		btnCaminhoMdf.Text = TextosProtegidos.Obter(-742148666);
		btnCaminhoMdf.UseVisualStyleBackColor = true;
		btnCaminhoMdf.Click += new EventHandler(btnCaminhoMdf_Click);
		txtCaminhoLogUsuario.Location = new Point(12, 82);
		txtCaminhoLogUsuario.Name = TextosProtegidos.Obter(-742148550);
		txtCaminhoLogUsuario.ReadOnly = true;
		txtCaminhoLogUsuario.Size = new Size(356, 20);
		txtCaminhoLogUsuario.TabIndex = 22;
		lblLog.AutoSize = true;
		lblLog.Location = new Point(9, 66);
		lblLog.Name = TextosProtegidos.Obter(-742148591);
		lblLog.Size = new Size(215, 13);
		lblLog.TabIndex = 21;
		lblLog.Text = TextosProtegidos.Obter(-742164485);
		txtCaminhoBancoUsuario.Location = new Point(12, 39);
		txtCaminhoBancoUsuario.Name = TextosProtegidos.Obter(-742148595);
		txtCaminhoBancoUsuario.ReadOnly = true;
		txtCaminhoBancoUsuario.Size = new Size(356, 20);
		txtCaminhoBancoUsuario.TabIndex = 19;
		lblBancoDados.AutoSize = true;
		lblBancoDados.Location = new Point(9, 23);
		lblBancoDados.Name = TextosProtegidos.Obter(-742148488);
		lblBancoDados.Size = new Size(230, 13);
		lblBancoDados.TabIndex = 18;
		lblBancoDados.Text = TextosProtegidos.Obter(-742164567);
		toolTip1.AutoPopDelay = 15000;
		toolTip1.InitialDelay = 500;
		toolTip1.IsBalloon = true;
		toolTip1.ReshowDelay = 100;
		toolTip1.ToolTipIcon = ToolTipIcon.Info;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = buttonCancelar;
		ClientSize = new Size(402, 361);
		ControlBox = false;
		Controls.Add(panel1);
		Controls.Add(panelCriarcao);
		Controls.Add(txtNomeNovoBanco);
		Controls.Add(lblNomeNovoBanco);
		Controls.Add(comboBoxBancos);
		Controls.Add(buttonResolver);
		Controls.Add(groupBox1);
		Controls.Add(Label4);
		Controls.Add(Label3);
		Controls.Add(Label1);
		Controls.Add(txtSenha);
		Controls.Add(txtUsuario);
		Controls.Add(Label2);
		Controls.Add(comboBoxServidores);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = (Icon)resources.GetObject(TextosProtegidos.Obter(-742170255));
		MaximizeBox = false;
		Name = TextosProtegidos.Obter(-742148524);
		StartPosition = FormStartPosition.CenterScreen;
		Text = TextosProtegidos.Obter(-742164970);
		Load += new EventHandler(frmConfiguraBanco_Load);
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		panel1.ResumeLayout(false);
		panelCriarcao.ResumeLayout(false);
		panelCriarcao.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
