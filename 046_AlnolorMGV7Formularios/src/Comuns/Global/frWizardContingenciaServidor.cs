/*
 * A Windows Forms wizard for server contingency that takes the user from a welcome page through
 * communication servers, an optional web service page and backup/restore to an end page. Each
 * configuration page has a button that first checks the database connection and then opens its own
 * modal dialog. The Next and Back handlers find their target page by name through StepIndex, and
 * they skip the web service page whenever VerificaWebService finds no active row. Three flags,
 * shared by the button handlers and the Next handler, decide whether Next is enabled when a page
 * is entered. Finish, or Cancel confirmed with Yes, closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Wizard;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Comuns.Global
{
	public class frWizardContingenciaServidor : Alnolor.MGV7.Formularios.Base.frBase
	{
		private TipoAppEnum tipoWizard;
		/// <summary>
		/// Comes from the same ObtemInstancia accessor that the translation methods call locally;
		/// the constructor uses it to set the caption.
		/// </summary>
		private readonly TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();
		/// <summary>
		/// Built and titled in InitializeComponent but not added to WizardSteps; the welcome page
		/// the wizard shows is pagBemVindoCS.
		/// </summary>
		private StartStep pagBemVindo;
		private WizardControl wizardControl1;
		private FinishStep pagFim;
		private Label lblFim;
		private TextBox textBox1;
		private StartStep startStep1;
		private StartStep pagBemVindoCS;
		private IntermediateStep pagCfgComunicacao;
		/// <summary>
		/// Its onButtonClick goes to ucBtnConfigComunicacao_onButtonClick, which sets Configurado
		/// only when the dialog reports a change.
		/// </summary>
		private Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv.ucBotaoWizard ucBtnConfigComunicacao;
		private TextBox txtPagComunicacao;
		private ImageList imageList1;
		private IntermediateStep pagCfgBackupRestore;
		private IntermediateStep pagCfgWebService;
		private TextBox txtPagWebService;
		private Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv.ucBotaoWizard ucBtnWebService;
		private Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv.ucBotaoWizard ucBtnBackup;
		private TextBox txtBackupRestore;
		private TextBox txtPagBemVindo;
		private System.ComponentModel.IContainer components = null;

		#region CONSTANTES

		/// <summary>
		/// Numeric values are translation tag codes passed to TraduzTag or Mensagem; the string is
		/// a row filter.
		/// </summary>
		public struct CONSTANTES
		{
			public const int MSG_CANCELAR_ASSISTENTE = 115406;
			public const int COD_CONFIGURACAO_CONTINGENCIA_DE_SERVIDOR = 116099;

			public const int COD_ITEM_CONFIGURADO = 115525;

			public const int COD_TITULO_PAG_BEM_VINDO = 116056;
			public const int COD_TEXTO_PAG_BEM_VINDO = 116055;
			public const int COD_TITULO_PAG_COMUNICACAO = 116060;
			public const int COD_TEXTO_PAG_COMUNICACAO = 116057;
			public const int COD_TITULO_PAG_WEBSERVICE = 116735;
			public const int COD_TEXTO_PAG_WEBSERVICE = 116058;
			public const int COD_TITULO_PAG_BACKUP_RESTORE = 115380;
			public const int COD_TEXTO_PAG_BACKUP_RESTORE = 116059;
			public const int COD_BACK_BUTTON = 115429;
			public const int COD_NEXT_BUTTON = 115430;
			public const int COD_CANCEL_BUTTON = 115437;
			public const int COD_FINISH_BUTTON = 115436;
			public const int COD_HELP_BUTTON = 74;
			public const int COD_TITULO_PAG_FIM = 115459;

			public const int COD_MSG_CONFIGURACAO_CENTRALIZADA = 116065;

			/// <summary>
			/// DataTable.Select filter. With no wildcards, LIKE matches the whole description, and
			/// only rows flagged active count.
			/// </summary>
			public const string QUERY_RETORNA_STATUS_WEBSERVICE = "FCD_DESCRICAO like 'Web Service' and FCD_ATIVA = 1";
		}

		#endregion CONSTANTES

		public frWizardContingenciaServidor(TipoAppEnum tipoWizard)
		{
			this.tipoWizard = tipoWizard;
			InitializeComponent();
			// This runs after InitializeComponent, which assigns the designer's placeholder
			// caption; in the reverse order the placeholder would win.
			this.Text = FTraducao.TraduzTag(CONSTANTES.COD_CONFIGURACAO_CONTINGENCIA_DE_SERVIDOR);
		}

		/// <summary>
		/// These flags outlive page changes, so a page already configured keeps Next enabled when
		/// the user comes back to it.
		/// </summary>
		private bool ComunicacaoFoiConfigurado = false;
		private bool WebServiceFoiConfigurado = false;
		private bool BackupRestoreFoiConfigurado = false;

		/// <summary>
		/// Realiza a carga do Wizard.
		/// </summary>
		private void frWizardContingenciaServidor_Load(object sender, EventArgs e)
		{
			//Traduzir todos componentes do assistente
			TraducaoAlnolor ftc = TraducaoAlnolor.ObtemInstancia();
			// Page titles, body texts and button captions are set from tag codes first; the loop
			// then passes each page to the translation service and applies the header styling.
			RealizaTraducao();
			TraduzUcBtnWizard();

			// Visits the five steps in the order they were added in InitializeComponent.
			foreach (WizardStep pagina in wizardControl1.WizardSteps)
			{
				// Each page is translated and then restyled by type; FinishStep pages match
				// neither branch and keep their designer look.
				ftc.RealizaTraducao(pagina);
				//Formatando as páginas intermediarias.
				if (pagina is IntermediateStep)
				{
					(pagina as IntermediateStep).HeaderPair.BackColor1 = System.Drawing.Color.White;
					(pagina as IntermediateStep).HeaderPair.BackColor2 = System.Drawing.Color.Blue;
					(pagina as IntermediateStep).HeaderPair.Gradient = 180;
					(pagina as IntermediateStep).TitleAppearence.TextColor = System.Drawing.Color.White;
					(pagina as IntermediateStep).TitleAppearence.Font = new System.Drawing.Font("Microsoft Sans Serif", 14, System.Drawing.GraphicsUnit.Point);
					(pagina as IntermediateStep).TitleAppearence.TextShadowColor = System.Drawing.Color.Black;
					(pagina as IntermediateStep).TitleAppearence.Xshift = 1;
					(pagina as IntermediateStep).TitleAppearence.Yshift = 1;
				}
				//Formatando passos iniciais
				else if (pagina is StartStep)
				{
					(pagina as StartStep).LeftPair.BackColor1 = System.Drawing.Color.White;
					(pagina as StartStep).LeftPair.BackColor2 = System.Drawing.Color.Blue;
					(pagina as StartStep).LeftPair.Gradient = 180;
					(pagina as StartStep).TitleAppearence.Font = new System.Drawing.Font("Microsoft Sans Serif", 14, System.Drawing.GraphicsUnit.Point);
					(pagina as StartStep).TitleAppearence.Xshift = 1;
					(pagina as StartStep).TitleAppearence.Yshift = 1;

				}
			}
		}

		#region matodos de tradução

		/// <summary>
		/// Realiza a tradução dos itens do formulário.
		/// </summary>
		private void RealizaTraducao()
		{
			TraducaoAlnolor ftc = TraducaoAlnolor.ObtemInstancia();

			// Titles go to the step objects and body texts to the read-only text boxes inside
			// them; pagFim gets no title here, and its message goes in lblFim.
			pagBemVindoCS.Title = ftc.TraduzTag(CONSTANTES.COD_TITULO_PAG_BEM_VINDO);
			txtPagBemVindo.Text = ftc.TraduzTag(CONSTANTES.COD_TEXTO_PAG_BEM_VINDO);

			pagCfgComunicacao.Title = ftc.TraduzTag(CONSTANTES.COD_TITULO_PAG_COMUNICACAO);
			txtPagComunicacao.Text = ftc.TraduzTag(CONSTANTES.COD_TEXTO_PAG_COMUNICACAO);

			pagCfgWebService.Title = ftc.TraduzTag(CONSTANTES.COD_TITULO_PAG_WEBSERVICE);
			txtPagWebService.Text = ftc.TraduzTag(CONSTANTES.COD_TEXTO_PAG_WEBSERVICE);

			pagCfgBackupRestore.Title = ftc.TraduzTag(CONSTANTES.COD_TITULO_PAG_BACKUP_RESTORE);
			txtBackupRestore.Text = ftc.TraduzTag(CONSTANTES.COD_TEXTO_PAG_BACKUP_RESTORE);

			lblFim.Text = ftc.TraduzTag(CONSTANTES.COD_TITULO_PAG_FIM);
		}

		/// <summary>
		/// Realiza a tradução dos itens do botão.
		/// </summary>
		private void TraduzUcBtnWizard()
		{
			TraducaoAlnolor ftc = TraducaoAlnolor.ObtemInstancia();

			string codConfigurado = ftc.TraduzTag(CONSTANTES.COD_ITEM_CONFIGURADO);

			// All three buttons share the same "configured" text.
			ucBtnConfigComunicacao.TextoConfigurado = codConfigurado;
			// Each button reuses its page's title tag, so the button text and the page header
			// always match.
			ucBtnConfigComunicacao.TextBotao = ftc.TraduzTag(CONSTANTES.COD_TITULO_PAG_COMUNICACAO);

			ucBtnWebService.TextoConfigurado = codConfigurado;
			ucBtnWebService.TextBotao = ftc.TraduzTag(CONSTANTES.COD_TITULO_PAG_WEBSERVICE);

			ucBtnBackup.TextoConfigurado = codConfigurado;
			ucBtnBackup.TextBotao = ftc.TraduzTag(CONSTANTES.COD_TITULO_PAG_BACKUP_RESTORE);

			// These replace the designer's placeholder captions on the wizard's own navigation
			// buttons.
			wizardControl1.BackButtonText = ftc.TraduzTag(CONSTANTES.COD_BACK_BUTTON);
			wizardControl1.NextButtonText = ftc.TraduzTag(CONSTANTES.COD_NEXT_BUTTON);
			wizardControl1.CancelButtonText = ftc.TraduzTag(CONSTANTES.COD_CANCEL_BUTTON);
			wizardControl1.FinishButtonText = ftc.TraduzTag(CONSTANTES.COD_FINISH_BUTTON);
			wizardControl1.HelpButtonText = ftc.TraduzTag(CONSTANTES.COD_HELP_BUTTON);
		}

		#endregion

		/// <summary>
		/// Realiza a validação da conexão antes de abrir a configuração para gravação do arquivo.
		/// </summary>
		private bool ValidaConexao()
		{
			// The connection string is read again on each call, so a change made by an earlier
			// dialog is picked up on the next click.
			string conexao = ControleConexoesBancos.Objeto.StringConexaoMatriz;
			// The wait cursor covers only the validation call and is restored before the result is
			// returned; callers return early on false.
			Cursor.Current = Cursors.WaitCursor;
			Boolean retorno = Validador.ValidaConexao(true,conexao);
			Cursor.Current = Cursors.Default;
			return retorno;
		}

		/// <summary>
		/// Evento do formulário.
		/// </summary>
		private void ucBtnConfigComunicacao_onButtonClick(object sender, EventArgs e)
		{
			// Nothing opens unless the connection string held in StringConexaoMatriz passes
			// validation.
			if (!ValidaConexao()) return;

			// The dialog is disposed when the using block ends, after Modificou has been read.
			using (CfgServidores.frCfgServidores frCarrega = new CfgServidores.frCfgServidores())
			{
				// ShowDialog blocks until the user closes the dialog, so Modificou reflects the
				// finished session.
				frCarrega.ShowDialog();
				// Only a dialog that reports a change marks the step as configured and unlocks
				// Next; closing it without changes leaves Next disabled.
				if (frCarrega.Modificou)
				{
					(sender as Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv.ucBotaoWizard).Configurado = true;
					wizardControl1.NextButton.Enabled = true;
					ComunicacaoFoiConfigurado = true;
				}
			}
		}

		/// <summary>
		/// Sobrescreve o usercontrol do web service. 
		/// Tive que criar esse método por não ter como passar o serviço para o user control.
		/// </summary>
		private void ucBtnWebService_onButtonClick(object sender, EventArgs e)
		{
			if (!ValidaConexao()) return;

			// Follows the same sequence as the communication button: validate, show modal, and
			// mark configured only on Modificou.
			using (frConfiguracaoServico frCarrega = new frConfiguracaoServico())
			{
				frCarrega.ShowDialog();
				if (frCarrega.Modificou)
				{
					(sender as Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv.ucBotaoWizard).Configurado = true;
					wizardControl1.NextButton.Enabled = true;
					WebServiceFoiConfigurado = true;
				}
			}
		}

		/// <summary>
		/// Sobrescreve o usercontrol do backup e restore. 
		/// Tive que criar esse método por não ter como passar o objeto de backup e restore para o user control.
		/// </summary>
		private void ucBtnBackup_onButtonClick(object sender, EventArgs e)
		{
			if (!ValidaConexao()) return;
			// Same sequence; the backup flag set here decides whether Next starts disabled on the
			// backup/restore page.
			using (BackupRestore.frConfiguraBackup frCarrega = new BackupRestore.frConfiguraBackup())
			{
				frCarrega.ShowDialog();
				if (frCarrega.Modificou)
				{
					(sender as Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv.ucBotaoWizard).Configurado = true;
					wizardControl1.NextButton.Enabled = true;
					BackupRestoreFoiConfigurado = true;
				}
			}
		}

		#region Botões do Wizard

		private void wizardControl1_CancelButtonClick(object sender, System.EventArgs e)
		{
			// The wizard closes only on Yes; any other answer keeps the user on the current page.
			if (Mensagem.Confirmacao(this, CONSTANTES.MSG_CANCELAR_ASSISTENTE) == DialogResult.Yes)
			{
				Close();
			}
		}

		/// <summary>
		/// Finish is reachable only from the last page, where Back and Cancel have been disabled,
		/// and closes with no further checks.
		/// </summary>
		private void wizardControl1_FinishButtonClick(object sender, System.EventArgs e)
		{
			Close();
		}

		private void wizardControl1_HelpButtonClick(object sender, System.EventArgs e)
		{
			// Opens the help page for this wizard; the meaning of the false argument is defined by
			// FuncoesFormularios.
			FuncoesFormularios.AbrePaginaHelp("contingencia_servidor.html", false);
		}

		/// <summary>
		/// Configura qual página será carregada quando o botão de voltar for clicado.
		/// </summary>
		private void wizardControl1_BackButtonClick(object sender, CancelEventArgs e)
		{
			// The index is read once before any jump, so setting CurrentStepIndex in one branch
			// cannot make a later branch match. Only the branch for the page the user was on runs.
			int index = wizardControl1.CurrentStepIndex;
			// From the end page, Back always lands on backup/restore, whether or not the web
			// service page was shown on the way forward.
			if (index == StepIndex(pagFim.Name))
			{
				wizardControl1.CurrentStepIndex = StepIndex(pagCfgBackupRestore.Name);
				// Coming back from a later page means this one was already passed, so Next is
				// re-enabled unconditionally.
				wizardControl1.NextButton.Enabled = true;
			}
			if (index == StepIndex(pagCfgBackupRestore.Name))
			{
				// Going back skips the web service page when that feature is inactive, mirroring
				// the forward path in the Next handler.
				if (VerificaWebService())
				{
					wizardControl1.CurrentStepIndex = StepIndex(pagCfgWebService.Name);
					wizardControl1.NextButton.Enabled = true;
				}
				else
				{
					wizardControl1.CurrentStepIndex = StepIndex(pagCfgComunicacao.Name);
					wizardControl1.NextButton.Enabled = true;
				}
			}
			// Reached only when the web service is active, since otherwise that page is never
			// entered.
			if (index == StepIndex(pagCfgWebService.Name))
			{
				wizardControl1.CurrentStepIndex = StepIndex(pagCfgComunicacao.Name);
				wizardControl1.NextButton.Enabled = true;
			}
			// The welcome page needs no flag check, so Next is simply re-enabled there.
			if (index == StepIndex(pagCfgComunicacao.Name))
			{
				wizardControl1.CurrentStepIndex = StepIndex(pagBemVindoCS.Name);
				wizardControl1.NextButton.Enabled = true;
			}
		}

		/// <summary>
		/// Configura qual página será carregada quando o botão de próximo for clicado.
		/// </summary>
		private void wizardControl1_NextButtonClick(object sender, System.EventArgs e)
		{
			// The index is read once before any jump, so only the branch for the page being left
			// runs, even though the checks are separate ifs.
			int index = wizardControl1.CurrentStepIndex;
			// Step indices follow the AddRange order: 0 welcome, 1 communication, 2 web service, 3
			// backup/restore, 4 end. With the web service inactive, Next goes 0, 1, 3, 4; with it
			// active, 0, 1, 2, 3, 4.
			if (index == StepIndex(pagBemVindoCS.Name))
			{
				// Next stays disabled on the communication page until its dialog reports a change;
				// once configured, returning here keeps Next enabled. Both branches warn about
				// differing central addresses each time the page is entered.
				if (!ComunicacaoFoiConfigurado)
				{
					wizardControl1.CurrentStepIndex = StepIndex(pagCfgComunicacao.Name);
					wizardControl1.NextButton.Enabled = false;
					VerificaConfiguracaoCentralizada();
				}
				else
				{
					wizardControl1.CurrentStepIndex = StepIndex(pagCfgComunicacao.Name);
					VerificaConfiguracaoCentralizada();
				}
			}
			// VerificaWebService queries the database each time this page is left, so the choice
			// reflects the stored state at that moment.
			if (index == StepIndex(pagCfgComunicacao.Name))
			{
				// The web service page is shown only when the feature is active; otherwise the
				// wizard goes straight to backup/restore.
				if (VerificaWebService())
				{
					wizardControl1.CurrentStepIndex = StepIndex(pagCfgWebService.Name);
					// A page configured on an earlier pass keeps Next enabled; otherwise its
					// dialog must report a change first.
					if (!WebServiceFoiConfigurado)
					{
						wizardControl1.NextButton.Enabled = false;
					}
				}
				else
				{
					wizardControl1.CurrentStepIndex = StepIndex(pagCfgBackupRestore.Name);
					if (!BackupRestoreFoiConfigurado)
					{
						wizardControl1.NextButton.Enabled = false;
					}
				}
			}
			if (index == StepIndex(pagCfgWebService.Name))
			{
				wizardControl1.CurrentStepIndex = StepIndex(pagCfgBackupRestore.Name);
				if (!BackupRestoreFoiConfigurado)
				{
					wizardControl1.NextButton.Enabled = false;
				}
			}
			if (index == StepIndex(pagCfgBackupRestore.Name))
			{
				// Reaching the last page always re-enables Next, since backup/restore was either
				// configured or already passed.
				wizardControl1.CurrentStepIndex = StepIndex(pagFim.Name);
				wizardControl1.NextButton.Enabled = true;
			}
			// On the last page Back and Cancel are turned off, so the only way out is Finish.
			if (wizardControl1.CurrentStepIndex == StepIndex(pagFim.Name))
			{
				wizardControl1.BackButtonEnabled = false;
				wizardControl1.CancelButtonEnabled = false;
			}
		}
		#endregion

		/// <summary>
		/// The designer hides and disables the EULA button; this handler has an empty body.
		/// </summary>
		private void wizardControl1_EulaButtonClick(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Método responsável por capturar o indece da aba quando necessitar colocar na perspectiva de qual página será carregada.
		/// </summary>
		public int StepIndex(string stepName)
		{
			// A linear search by Name that returns the first match in WizardSteps order; for
			// example "pagCfgBackupRestore" gives 3. An empty collection or an unknown name gives
			// -1. Every caller here passes the Name of a step in the list.
			if (this.wizardControl1.WizardSteps.Count != 0)
			{
				for (int i = 0; i < this.wizardControl1.WizardSteps.Count; i++)
				{
					if (this.wizardControl1.WizardSteps[i].Name == stepName)
					{
						//retorna o indece da pagina que achar
						return i;
					}
				}
			}
			//retorna um indece não valido por não achar a página
			return -1;
		}

		/// <summary>
		/// Método responsável por verificar as configurações de Servidores Aplicação /Consulta de Saldo/Gerenciador Web
		/// </summary>
		private void VerificaConfiguracaoCentralizada()
		{
			// The business object is disposed when the block ends; CarregaConfiguracaoAtual runs
			// before the three address properties are read.
			using (Negocio.Persistencia.ConfiguracaoSistemaNegocio cfgNegocio = new Negocio.Persistencia.ConfiguracaoSistemaNegocio(-1))
			{
				cfgNegocio.CarregaConfiguracaoAtual();

				string ipAplicacao = cfgNegocio.IPCargaRemota;
				string ipConsulta = cfgNegocio.IPControle;
				string ipGerWeb = cfgNegocio.IPGerenciadorWeb;

				// Every address is compared with ipAplicacao, so any one differing fires the
				// warning. Example: "A", "A", "B" gives false; three nulls compare equal and give
				// no warning.
				bool centralizado = new[] { ipAplicacao, ipConsulta, ipGerWeb }.All(x => x == ipAplicacao);

				if (centralizado == false)
				{
					// This is only a warning. The Next handler has already changed the page and
					// does not undo it.
					Mensagem.Exclamacao(this, CONSTANTES.COD_MSG_CONFIGURACAO_CENTRALIZADA);
				}
			}
		}

		/// <summary>
		/// Método responsável por verificar se o Web Service está ativo
		/// </summary>
		private bool VerificaWebService()
		{
			// With no tables in the DataSet the result stays false, so the web service page is
			// skipped.
			bool webServiceAtivo = false;

			// Called on every Next from the communication page and every Back from backup/restore,
			// and disposed after each query.
			using (Negocio.Persistencia.FuncionalidadesSistemaNegocio funcioanlidade = new Negocio.Persistencia.FuncionalidadesSistemaNegocio(-1))
			{
				DataSet ds = funcioanlidade.ListaRegistros(false);
				// Each table overwrites webServiceAtivo, so the answer comes from the last table
				// in ds.Tables. For example, tables [match, no match] give false; with a single
				// table it is whether that table has a matching row.
				foreach (DataTable t in ds.Tables)
				{
					DataRow[] result = t.Select(CONSTANTES.QUERY_RETORNA_STATUS_WEBSERVICE);

					if (result.Count() > 0)
					{
						webServiceAtivo = true;
					}
					else
					{
						webServiceAtivo = false;
					}
				}
			}

			return webServiceAtivo;
		}

		#region Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container holds imageList1; base.Dispose handles the form and its
			// child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout: adds the five steps to wizardControl1 in display order and wires the
		/// navigation handlers and the three configuration buttons. Most captions set here are
		/// overwritten at construction and load by the translation methods, and Back starts
		/// disabled on the first page.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frWizardContingenciaServidor));
            this.pagBemVindo = new Alnolor.Componentes.Wizard.StartStep();
            this.txtPagBemVindo = new System.Windows.Forms.TextBox();
            this.wizardControl1 = new Alnolor.Componentes.Wizard.WizardControl();
            this.pagBemVindoCS = new Alnolor.Componentes.Wizard.StartStep();
            this.pagCfgComunicacao = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.ucBtnConfigComunicacao = new Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv.ucBotaoWizard();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtPagComunicacao = new System.Windows.Forms.TextBox();
            this.pagCfgWebService = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.ucBtnWebService = new Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv.ucBotaoWizard();
            this.txtPagWebService = new System.Windows.Forms.TextBox();
            this.pagCfgBackupRestore = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.ucBtnBackup = new Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv.ucBotaoWizard();
            this.txtBackupRestore = new System.Windows.Forms.TextBox();
            this.pagFim = new Alnolor.Componentes.Wizard.FinishStep();
            this.lblFim = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.startStep1 = new Alnolor.Componentes.Wizard.StartStep();
            this.pagBemVindoCS.SuspendLayout();
            this.pagCfgComunicacao.SuspendLayout();
            this.pagCfgWebService.SuspendLayout();
            this.pagCfgBackupRestore.SuspendLayout();
            this.pagFim.SuspendLayout();
            this.SuspendLayout();
            // 
            // pagBemVindo
            // 
            this.pagBemVindo.BindingImage = null;
            this.pagBemVindo.Icon = null;
            this.pagBemVindo.Name = "pagBemVindo";
            this.pagBemVindo.Subtitle = "";
            this.pagBemVindo.Title = "Bem vindo ao assistente de contingência de servidorXX";
            // 
            // txtPagBemVindo
            // 
            this.txtPagBemVindo.BackColor = System.Drawing.Color.White;
            this.txtPagBemVindo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPagBemVindo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtPagBemVindo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPagBemVindo.Location = new System.Drawing.Point(171, 60);
            this.txtPagBemVindo.Multiline = true;
            this.txtPagBemVindo.Name = "txtPagBemVindo";
            this.txtPagBemVindo.ReadOnly = true;
            this.txtPagBemVindo.Size = new System.Drawing.Size(391, 107);
            this.txtPagBemVindo.TabIndex = 10;
            this.txtPagBemVindo.TabStop = false;
            this.txtPagBemVindo.Tag = "116055";
            this.txtPagBemVindo.Text = "Este assistente  a troca de um servidor de contigência para um servidor oficial, p" +
    "ermitindo a configuração das principais opções.  Clique em \"Próximo\" para inicia" +
    "r.XX";
            // 
            // wizardControl1
            // 
            this.wizardControl1.BackButton.Enabled = false;
            this.wizardControl1.BackButton.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.arrow_left;
            this.wizardControl1.BackButton.Location = new System.Drawing.Point(300, 7);
            this.wizardControl1.BackButton.Name = "BackButton";
            this.wizardControl1.BackButton.Size = new System.Drawing.Size(75, 25);
            this.wizardControl1.BackButton.TabIndex = 1;
            this.wizardControl1.BackButton.Tag = "115429";
            this.wizardControl1.BackButton.Text = "AnteriorX";
            this.wizardControl1.BackButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.wizardControl1.BackButtonEnabled = false;
            this.wizardControl1.BackButtonText = "AnteriorX";
            this.wizardControl1.BackButtonVisible = true;
            this.wizardControl1.CancelButton.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.wizardControl1.CancelButton.Location = new System.Drawing.Point(492, 7);
            this.wizardControl1.CancelButton.Name = "CancelButton";
            this.wizardControl1.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.wizardControl1.CancelButton.TabIndex = 3;
            this.wizardControl1.CancelButton.Text = "CancelarX";
            this.wizardControl1.CancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.wizardControl1.CancelButtonEnabled = true;
            this.wizardControl1.CancelButtonText = "CancelarX";
            this.wizardControl1.CancelButtonVisible = true;
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.EulaButtonEnabled = false;
            this.wizardControl1.EulaButtonText = "eula";
            this.wizardControl1.EulaButtonVisible = false;
            this.wizardControl1.FinishButtonText = "FinalizarX";
            this.wizardControl1.FreeNavigation = true;
            this.wizardControl1.HelpButton.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.Help16x16;
            this.wizardControl1.HelpButton.Location = new System.Drawing.Point(10, 7);
            this.wizardControl1.HelpButton.Name = "HelpButton";
            this.wizardControl1.HelpButton.Size = new System.Drawing.Size(75, 25);
            this.wizardControl1.HelpButton.TabIndex = 4;
            this.wizardControl1.HelpButton.Text = "AjudaX";
            this.wizardControl1.HelpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.wizardControl1.HelpButtonEnabled = true;
            this.wizardControl1.HelpButtonText = "AjudaX";
            this.wizardControl1.HelpButtonVisible = true;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.NextButton.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.arrow_right;
            this.wizardControl1.NextButton.Location = new System.Drawing.Point(397, 7);
            this.wizardControl1.NextButton.Name = "NextButton";
            this.wizardControl1.NextButton.Size = new System.Drawing.Size(75, 25);
            this.wizardControl1.NextButton.TabIndex = 2;
            this.wizardControl1.NextButton.Text = "PróximoX";
            this.wizardControl1.NextButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.wizardControl1.NextButton.UseVisualStyleBackColor = true;
            this.wizardControl1.NextButtonEnabled = true;
            this.wizardControl1.NextButtonText = "PróximoX";
            this.wizardControl1.NextButtonVisible = true;
            this.wizardControl1.Size = new System.Drawing.Size(574, 439);
            this.wizardControl1.WizardSteps.AddRange(new Alnolor.Componentes.Wizard.WizardStep[] {
            this.pagBemVindoCS,
            this.pagCfgComunicacao,
            this.pagCfgWebService,
            this.pagCfgBackupRestore,
            this.pagFim});
            this.wizardControl1.BackButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_BackButtonClick);
            this.wizardControl1.CancelButtonClick += new System.EventHandler(this.wizardControl1_CancelButtonClick);
            this.wizardControl1.FinishButtonClick += new System.EventHandler(this.wizardControl1_FinishButtonClick);
            this.wizardControl1.HelpButtonClick += new System.EventHandler(this.wizardControl1_HelpButtonClick);
            this.wizardControl1.NextButtonClick += new Alnolor.Componentes.Wizard.GenericCancelEventHandler<Alnolor.Componentes.Wizard.WizardControl>(this.wizardControl1_NextButtonClick);
            this.wizardControl1.EulaButtonClick += new System.EventHandler(this.wizardControl1_EulaButtonClick);
            // 
            // pagBemVindoCS
            // 
            this.pagBemVindoCS.BindingImage = null;
            this.pagBemVindoCS.Controls.Add(this.txtPagBemVindo);
            this.pagBemVindoCS.Icon = null;
            this.pagBemVindoCS.LeftPair.BackColor1 = System.Drawing.Color.White;
            this.pagBemVindoCS.LeftPair.BackColor2 = System.Drawing.Color.White;
            this.pagBemVindoCS.Name = "pagBemVindoCS";
            this.pagBemVindoCS.Subtitle = "";
            this.pagBemVindoCS.Title = "Bem vindo ao assistente de contigência de servidorXX";
            // 
            // pagCfgComunicacao
            // 
            this.pagCfgComunicacao.BindingImage = null;
            this.pagCfgComunicacao.Controls.Add(this.ucBtnConfigComunicacao);
            this.pagCfgComunicacao.Controls.Add(this.txtPagComunicacao);
            this.pagCfgComunicacao.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pagCfgComunicacao.Name = "pagCfgComunicacao";
            this.pagCfgComunicacao.Subtitle = "";
            this.pagCfgComunicacao.Tag = "116060";
            this.pagCfgComunicacao.Title = "Configuração de Servidor de comunicaçãoXX";
            // 
            // ucBtnConfigComunicacao
            // 
            this.ucBtnConfigComunicacao.Configurado = false;
            this.ucBtnConfigComunicacao.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucBtnConfigComunicacao.ImageIndex = 16;
            this.ucBtnConfigComunicacao.ImageList = this.imageList1;
            this.ucBtnConfigComunicacao.ImagemBotao = null;
            this.ucBtnConfigComunicacao.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBtnConfigComunicacao.Location = new System.Drawing.Point(302, 311);
            this.ucBtnConfigComunicacao.Name = "ucBtnConfigComunicacao";
            this.ucBtnConfigComunicacao.ObjetoNegocio = null;
            this.ucBtnConfigComunicacao.Size = new System.Drawing.Size(269, 85);
            this.ucBtnConfigComunicacao.TabIndex = 17;
            this.ucBtnConfigComunicacao.TextBotao = "Configurações dos servidores de comunicaçãoXX";
            this.ucBtnConfigComunicacao.TextoConfigurado = "";
            this.ucBtnConfigComunicacao.onButtonClick += new System.EventHandler(this.ucBtnConfigComunicacao_onButtonClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "users.png");
            this.imageList1.Images.SetKeyName(1, "Config-Tools.png");
            this.imageList1.Images.SetKeyName(2, "configuracao.png");
            this.imageList1.Images.SetKeyName(3, "edit.png");
            this.imageList1.Images.SetKeyName(4, "new.png");
            this.imageList1.Images.SetKeyName(5, "politicaSeg.png");
            this.imageList1.Images.SetKeyName(6, "sair.png");
            this.imageList1.Images.SetKeyName(7, "SaveApply64.png");
            this.imageList1.Images.SetKeyName(8, "select_48x48.png");
            this.imageList1.Images.SetKeyName(9, "user_security.png");
            this.imageList1.Images.SetKeyName(10, "wireless64.png");
            this.imageList1.Images.SetKeyName(11, "aplicar.png");
            this.imageList1.Images.SetKeyName(12, "user_profile.png");
            this.imageList1.Images.SetKeyName(13, "Activity Monitor.png");
            this.imageList1.Images.SetKeyName(14, "barcode_48_hot.png");
            this.imageList1.Images.SetKeyName(15, "Prix5_32_32.png");
            this.imageList1.Images.SetKeyName(16, "binary-tree48.png");
            this.imageList1.Images.SetKeyName(17, "copias_seguranca.png");
            this.imageList1.Images.SetKeyName(18, "world_32_32.png");
            this.imageList1.Images.SetKeyName(19, "Calendar.png");
            // 
            // txtPagComunicacao
            // 
            this.txtPagComunicacao.BackColor = System.Drawing.SystemColors.Control;
            this.txtPagComunicacao.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPagComunicacao.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtPagComunicacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPagComunicacao.Location = new System.Drawing.Point(22, 129);
            this.txtPagComunicacao.Multiline = true;
            this.txtPagComunicacao.Name = "txtPagComunicacao";
            this.txtPagComunicacao.ReadOnly = true;
            this.txtPagComunicacao.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPagComunicacao.Size = new System.Drawing.Size(543, 91);
            this.txtPagComunicacao.TabIndex = 16;
            this.txtPagComunicacao.TabStop = false;
            this.txtPagComunicacao.Tag = "115497";
            this.txtPagComunicacao.Text = "Através desta opção é possível configurar os hardwares e timeouts que serão utili" +
    "zados no MGV 6.\r\n\r\nClique na opção abaixo para configurar.X";
            // 
            // pagCfgWebService
            // 
            this.pagCfgWebService.BindingImage = null;
            this.pagCfgWebService.Controls.Add(this.ucBtnWebService);
            this.pagCfgWebService.Controls.Add(this.txtPagWebService);
            this.pagCfgWebService.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pagCfgWebService.Name = "pagCfgWebService";
            this.pagCfgWebService.Subtitle = "";
            this.pagCfgWebService.Title = "Configuração do Web Service XX";
            // 
            // ucBtnWebService
            // 
            this.ucBtnWebService.Configurado = false;
            this.ucBtnWebService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucBtnWebService.ImageIndex = 18;
            this.ucBtnWebService.ImageList = this.imageList1;
            this.ucBtnWebService.ImagemBotao = null;
            this.ucBtnWebService.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBtnWebService.Location = new System.Drawing.Point(302, 311);
            this.ucBtnWebService.Name = "ucBtnWebService";
            this.ucBtnWebService.ObjetoNegocio = null;
            this.ucBtnWebService.Size = new System.Drawing.Size(269, 85);
            this.ucBtnWebService.TabIndex = 20;
            this.ucBtnWebService.TextBotao = "Configurações de Web ServiceXX";
            this.ucBtnWebService.TextoConfigurado = "";
            this.ucBtnWebService.onButtonClick += new System.EventHandler(this.ucBtnWebService_onButtonClick);
            // 
            // txtPagWebService
            // 
            this.txtPagWebService.BackColor = System.Drawing.SystemColors.Control;
            this.txtPagWebService.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPagWebService.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtPagWebService.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPagWebService.Location = new System.Drawing.Point(19, 112);
            this.txtPagWebService.Multiline = true;
            this.txtPagWebService.Name = "txtPagWebService";
            this.txtPagWebService.ReadOnly = true;
            this.txtPagWebService.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPagWebService.Size = new System.Drawing.Size(530, 91);
            this.txtPagWebService.TabIndex = 19;
            this.txtPagWebService.TabStop = false;
            this.txtPagWebService.Tag = "115546";
            this.txtPagWebService.Text = "Através desta opção é possível configurar o serviço de Web Service do MGV6. \r\n\r\nC" +
    "lique na opção abaixo para configurar.X";
            // 
            // pagCfgBackupRestore
            // 
            this.pagCfgBackupRestore.BindingImage = null;
            this.pagCfgBackupRestore.Controls.Add(this.ucBtnBackup);
            this.pagCfgBackupRestore.Controls.Add(this.txtBackupRestore);
            this.pagCfgBackupRestore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pagCfgBackupRestore.Name = "pagCfgBackupRestore";
            this.pagCfgBackupRestore.Subtitle = "";
            this.pagCfgBackupRestore.Tag = " ";
            this.pagCfgBackupRestore.Title = "Backup/Restore do MGV 6";
            // 
            // ucBtnBackup
            // 
            this.ucBtnBackup.Configurado = false;
            this.ucBtnBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucBtnBackup.ImageIndex = 17;
            this.ucBtnBackup.ImageList = this.imageList1;
            this.ucBtnBackup.ImagemBotao = null;
            this.ucBtnBackup.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBtnBackup.Location = new System.Drawing.Point(302, 311);
            this.ucBtnBackup.Name = "ucBtnBackup";
            this.ucBtnBackup.ObjetoNegocio = null;
            this.ucBtnBackup.Size = new System.Drawing.Size(269, 85);
            this.ucBtnBackup.TabIndex = 34;
            this.ucBtnBackup.Tag = "115578";
            this.ucBtnBackup.TextBotao = "Configurações do BackupXX";
            this.ucBtnBackup.TextoConfigurado = "";
            this.ucBtnBackup.onButtonClick += new System.EventHandler(this.ucBtnBackup_onButtonClick);
            // 
            // txtBackupRestore
            // 
            this.txtBackupRestore.BackColor = System.Drawing.SystemColors.Control;
            this.txtBackupRestore.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBackupRestore.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.txtBackupRestore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBackupRestore.Location = new System.Drawing.Point(12, 120);
            this.txtBackupRestore.Multiline = true;
            this.txtBackupRestore.Name = "txtBackupRestore";
            this.txtBackupRestore.ReadOnly = true;
            this.txtBackupRestore.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBackupRestore.Size = new System.Drawing.Size(543, 140);
            this.txtBackupRestore.TabIndex = 33;
            this.txtBackupRestore.TabStop = false;
            this.txtBackupRestore.Tag = "115379";
            this.txtBackupRestore.Text = "Através desta opção é possível configurar as opções de Backup/Restore do MGV 6.\r\n\r" +
    "\nClique na opção abaixo para configurar.X";
            // 
            // pagFim
            // 
            this.pagFim.BindingImage = null;
            this.pagFim.Controls.Add(this.lblFim);
            this.pagFim.Name = "pagFim";
            // 
            // lblFim
            // 
            this.lblFim.AutoSize = true;
            this.lblFim.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFim.Location = new System.Drawing.Point(120, 175);
            this.lblFim.Name = "lblFim";
            this.lblFim.Size = new System.Drawing.Size(346, 20);
            this.lblFim.TabIndex = 0;
            this.lblFim.Tag = "115459";
            this.lblFim.Text = "Fim do processo! Seu sistema foi configurado!X";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(177, 68);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(391, 107);
            this.textBox1.TabIndex = 9;
            this.textBox1.TabStop = false;
            this.textBox1.Tag = "115428";
            this.textBox1.Text = "Este assistente permite configurar as principais opções do MGV6 de forma simples.  " +
    "\r\n\r\nClique em \"Próximo\" para inciar a configuração.X";
            // 
            // startStep1
            // 
            this.startStep1.BindingImage = ((System.Drawing.Image)(resources.GetObject("startStep1.BindingImage")));
            this.startStep1.Icon = null;
            this.startStep1.Name = "startStep1";
            // 
            // frWizardContingenciaServidor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(574, 439);
            this.ControlBox = false;
            this.Controls.Add(this.wizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frWizardContingenciaServidor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "116099";
            this.Text = "Assistente de configuração de contingência de servidorXX";
            this.Load += new System.EventHandler(this.frWizardContingenciaServidor_Load);
            this.pagBemVindoCS.ResumeLayout(false);
            this.pagBemVindoCS.PerformLayout();
            this.pagCfgComunicacao.ResumeLayout(false);
            this.pagCfgComunicacao.PerformLayout();
            this.pagCfgWebService.ResumeLayout(false);
            this.pagCfgWebService.PerformLayout();
            this.pagCfgBackupRestore.ResumeLayout(false);
            this.pagCfgBackupRestore.PerformLayout();
            this.pagFim.ResumeLayout(false);
            this.pagFim.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
