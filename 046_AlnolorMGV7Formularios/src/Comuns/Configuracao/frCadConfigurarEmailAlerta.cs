/*
 * Edits the single alert-email configuration, which is stored in tbEmailAlerta under communication
 * type EmitirAlerta. The record is handled through a ConfiguracaoEmailAlertaNegocio created in
 * InitializeComponent. Load asks that object to refresh with the record for this communication
 * type. Its OnDadoAtualizado and OnCadastroVazio handlers both call PreencheTela, which fills the
 * account combo and copies the entity into the controls. OnSalvar runs SalvaEmailAlerta. It
 * deletes the record when the alert is disabled; otherwise it validates the controls and copies
 * them back into the entity before Salva. RetornaTipoEmail and MarcaTipoEmailAlerta translate
 * between the four radio buttons and TipoEmailEnum.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
  public class frCadConfigurarEmailAlerta : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
  {
    //--Formularios--
    private IContainer components;

    //--Outros--
    private ValidacaoRadioButton rbDesativado;
    private ValidacaoRadioButton rbComunicacaoBalSucesso;
    private ValidacaoRadioButton rbAposComuBalFalha;
    private ValidacaoRadioButton rbAposComuTodasBalancas;
    private GroupBox gbTipoEmailAlerta;
    private GroupBox gbEmail;
    private ValidacaoTextBox txtAssunto;
    private Label lbAssunto;
    private Label lbContaEmail;
    private ValidacaoComboBox cbContaEmail;
    private Label lbMensagem;
    private ValidacaoTextBox txtMensagem;
    private Panel pControles;
    /// <summary>
    /// Holds the loaded record in Entidade, which PreencheTela reads and SalvaEmailAlerta writes. A
    /// blank Codigo means no stored record is loaded.
    /// </summary>
    private Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoEmailAlertaNegocio FEmailAlertaNegocio;
    private GroupBox grpProgramasEnvio;
    private CheckBox ckCargaAutomatica;
    private CheckBox ckCargaRemota;
    private CheckBox ckCargaManual;
    /// <summary>
    /// Shows the "no service selected" error on grpProgramasEnvio and is cleared at the start of
    /// every save attempt.
    /// </summary>
    private ErrorProvider errorProvider1;
    public Button btnAjuda;

    public frCadConfigurarEmailAlerta()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Através do RadioButton selecionado devolve o seu Index.
    /// </summary>
    private int RetornaTipoEmail()
    {
      if (this.rbDesativado.Checked)
      {
        return (int)TipoEmailEnum.Desativado;
      }
      if (this.rbComunicacaoBalSucesso.Checked)
      {
        return (int)TipoEmailEnum.ComunicacaoComBalancaSucesso;
      }
      if (this.rbAposComuBalFalha.Checked)
      {
        return (int)TipoEmailEnum.AposComunicaoBalangaFalha;
      }
      if (this.rbAposComuTodasBalancas.Checked)
      {
        return (int)TipoEmailEnum.AposComunicaoTodasBalancas;
      }
      // With no radio checked this falls back to Desativado, so SalvaEmailAlerta takes the delete
      // path instead of storing a record.
      return (int)TipoEmailEnum.Desativado;
    }

    /// <summary>
    /// Marca o RadioButton correto de acordo como teor da mensagem de alerta que vem do banco.
    /// </summary>
    /// <param name="parametro">mensagem de email de alerta.</param>
    private void MarcaTipoEmailAlerta(TipoEmailEnum parametro)
    {
      // A value outside the four cases leaves every radio button as it was.
      switch (parametro)
      {
        case TipoEmailEnum.Desativado:
          this.rbDesativado.Checked = true;
          break;
        case TipoEmailEnum.ComunicacaoComBalancaSucesso:
          this.rbComunicacaoBalSucesso.Checked = true;
          break;
        case TipoEmailEnum.AposComunicaoBalangaFalha:
          this.rbAposComuBalFalha.Checked = true;
          break;
        case TipoEmailEnum.AposComunicaoTodasBalancas:
          this.rbAposComuTodasBalancas.Checked = true;
          break;
      }
    }

    /// <summary>
    /// Grava os dados do formulario.
    /// </summary>
    private void SalvaEmailAlerta()
    {
      // Clears the previous error so a corrected form no longer shows the old icon.
      this.errorProvider1.Clear();
      // A disabled alert keeps no email data, so the account, subject and message are emptied on
      // screen and stop being required.
      if (this.rbDesativado.Checked)
      {
        this.cbContaEmail.SelectedIndex = -1;
        this.txtAssunto.Clear();
        this.txtMensagem.Clear();
        this.txtAssunto.Obrigatorio = false;
        this.cbContaEmail.Obrigatorio = false;
      }
      else
      {
        // An enabled alert needs an account and a subject, and these flags are set before
        // ValidaDados runs below.
        this.txtAssunto.Obrigatorio = true;
        this.cbContaEmail.Obrigatorio = true;

        // At least one communication service must be checked. Otherwise the error is shown and the
        // method returns without saving or deleting anything.
        if (!this.ckCargaAutomatica.Checked && !this.ckCargaManual.Checked && !this.ckCargaRemota.Checked)
        {
          this.errorProvider1.SetError(this.grpProgramasEnvio, TraducaoAlnolor.TraduzTagCache(998, ""));
          return;
        }


      }

      // This repeats the disabled test through RetornaTipoEmail so it also covers the case where
      // no radio is checked. Example: no radio checked gives Desativado here, even though the
      // first branch required the fields.
      if (RetornaTipoEmail() == (int)TipoEmailEnum.Desativado)
      {
        // Exclui runs only when a stored record was loaded; a blank Codigo means there is nothing
        // to delete.
        if (this.FEmailAlertaNegocio.Codigo.Trim().Length > 0)
        {
          this.FEmailAlertaNegocio.Exclui();
        }
      }
      else
      {
        if (!this.ValidaDados())
        {
          this.MostraMensagem(998);
        }
        else
        {
          // The combo's ValueMember is Codigo, so SelectedValue carries the chosen account's code.
          this.FEmailAlertaNegocio.Entidade.CodContaEmail = Convert.ToInt32(cbContaEmail.SelectedValue);

          // Empty message and subject are stored as null rather than as empty strings.
          if (!String.IsNullOrEmpty(txtMensagem.Text))
          {
            this.FEmailAlertaNegocio.Entidade.Mensagem = this.txtMensagem.Text;
          }
          else
          {
            this.FEmailAlertaNegocio.Entidade.Mensagem = null;
          }

          if (!String.IsNullOrEmpty(txtAssunto.Text))
          {
            this.FEmailAlertaNegocio.Entidade.Assunto = this.txtAssunto.Text;
          }
          else
          {
            this.FEmailAlertaNegocio.Entidade.Assunto = null;
          }

          this.FEmailAlertaNegocio.Entidade.TipoEmailAlerta = this.RetornaTipoEmail();
          // Fixing the communication type to EmitirAlerta lets Load find this same record again
          // through SelecionaPorTipoDeComunicacao.
          this.FEmailAlertaNegocio.Entidade.TipoComunicacao = (int)EnumTipoEmailComunicao.EmitirAlerta;
          this.FEmailAlertaNegocio.Entidade.CargaManual = ckCargaManual.Checked;
          this.FEmailAlertaNegocio.Entidade.CargaAutomatica = ckCargaAutomatica.Checked;
          this.FEmailAlertaNegocio.Entidade.CargaRemota = ckCargaRemota.Checked;

          // The confirmation is shown only when Salva returns true; on false nothing is shown
          // here.
          if (this.FEmailAlertaNegocio.Salva())
          {
            string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag("1183");
            string texto = TraducaoAlnolor.ObtemInstancia().TraduzTag("1051");
            CustomMessageBox.Custom(this, titulo, texto, MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
      }
    }

    /// <summary>
    /// Faz o preenchimento do combobox de contas de email
    /// com os dados do banco.
    /// </summary>
    private void PopulaCbContaEmail()
    {
      // Only accounts for the current store or head-office code are listed.
      ContaEmailNegocio contaEmailNegocio = new ContaEmailNegocio(InformacoesMGV.CodigoLojaOuMatriz());
      try
      {
        var listaDeContaEmail = contaEmailNegocio.SelecionaTOs();
        // Rebinds only when the account count changed, so repeated PreencheTela calls keep the
        // current binding. Example: three accounts with three items already in the combo means no
        // rebind.
        if (listaDeContaEmail.Count != this.cbContaEmail.Items.Count)
        {
          this.cbContaEmail.DataSource = listaDeContaEmail;
          this.cbContaEmail.DisplayMember = "DescricaoTO";
          this.cbContaEmail.ValueMember = "Codigo";
        }
      }
      catch (Exception exception)
      {
        LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exception, this.GetType().ToString(),
            MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

        TrataException(exception);
      }
    }

    /// <summary>
    /// Faz o preenchimento de registro salvo na tela.
    /// </summary>
    private void PreencheTela()
    {
      // The combo is filled first so that setting SelectedValue below has items to match.
      this.PopulaCbContaEmail();

      // A null result means no alert record exists. The defaults are then disabled, no account
      // selected, and all three services checked.
      if (FEmailAlertaNegocio.SelecionaCodigoEmailPorTipoComunicao(EnumTipoEmailComunicao.EmitirAlerta) == null) // cadastro vazio
      {
        this.rbDesativado.Checked = true;
        this.cbContaEmail.SelectedIndex = -1;
        this.ckCargaManual.Checked = true;
        this.ckCargaAutomatica.Checked = true;
        this.ckCargaRemota.Checked = true;
      }
      else
      {
        this.txtAssunto.Text = this.FEmailAlertaNegocio.Entidade.Assunto;
        this.txtMensagem.Text = this.FEmailAlertaNegocio.Entidade.Mensagem;
        this.cbContaEmail.SelectedValue = this.FEmailAlertaNegocio.Entidade.CodContaEmail.ToString();
        // The stored int is cast to the enum; an unknown value leaves the radios unchanged.
        this.MarcaTipoEmailAlerta((TipoEmailEnum)this.FEmailAlertaNegocio.Entidade.TipoEmailAlerta);
        ckCargaManual.Checked = FEmailAlertaNegocio.Entidade.CargaManual;
        ckCargaAutomatica.Checked = FEmailAlertaNegocio.Entidade.CargaAutomatica;
        ckCargaRemota.Checked = FEmailAlertaNegocio.Entidade.CargaRemota;
      }
    }

    private void frConfigurarEmailAlerta_Load(object sender, EventArgs e)
    {
      try
      {
        // Loads the EmitirAlerta record, and the screen itself is filled by the business object's
        // event handlers.
        this.FEmailAlertaNegocio.AtualizaDados(this.FEmailAlertaNegocio.SelecionaPorTipoDeComunicacao(EnumTipoEmailComunicao.EmitirAlerta));

      }
      catch (Exception exception)
      {
        LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exception, this.GetType().ToString(),
            MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

        TrataException(exception);
      }
    }

    private void frConfigurarEmailAlerta_OnSalvar(object sender, EventArgs e)
    {
      SalvaEmailAlerta();
    }

    private void frConfigurarEmailAlerta_OnFechar(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Both this handler and OnDadoAtualizado call PreencheTela, which decides between empty
    /// defaults and stored values by itself.
    /// </summary>
    private void FEmailAlertaNegocio_OnCadastroVazio(object sender, EventArgs e)
    {
      try
      {
        this.PreencheTela();
      }
      catch (Exception exception)
      {
        LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exception, this.GetType().ToString(),
            MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

        TrataException(exception);
      }
    }

    private void FEmailAlertaNegocio_OnDadoAtualizado(object sender, EventArgs e)
    {
      try
      {
        this.PreencheTela();
      }
      catch (Exception exception)
      {
        LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exception, this.GetType().ToString(),
            MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

        TrataException(exception);
      }
    }

    /// <summary>
    /// Connection failures are reported by the base form.
    /// </summary>
    private void FEmailAlertaNegocio_OnErroConexao(object sender, EventArgs e)
    {
      this.ErroConexao();
    }

    /// <summary>
    /// Registration errors are reported by the base form.
    /// </summary>
    private void FEmailAlertaNegocio_OnErroCadastro(object sender, EventArgs e)
    {
      this.MostraErroCadastro();
    }
    
    private void btnAjuda_Click(object sender, EventArgs e)
    {
      // Opens the help page for alert configuration.
      FuncoesFormularios.AbrePaginaHelp("carga_e_transmissao_configuracao_alerta.html");
    }

    #region Código de geração do componente

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Components are released only on an explicit dispose, not from the finalizer path.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.rbDesativado = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
      this.rbComunicacaoBalSucesso = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
      this.rbAposComuBalFalha = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
      this.rbAposComuTodasBalancas = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
      this.gbTipoEmailAlerta = new System.Windows.Forms.GroupBox();
      this.gbEmail = new System.Windows.Forms.GroupBox();
      this.txtMensagem = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
      this.cbContaEmail = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
      this.txtAssunto = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
      this.lbMensagem = new System.Windows.Forms.Label();
      this.lbAssunto = new System.Windows.Forms.Label();
      this.lbContaEmail = new System.Windows.Forms.Label();
      this.pControles = new System.Windows.Forms.Panel();
      this.FEmailAlertaNegocio = new Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoEmailAlertaNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
      this.grpProgramasEnvio = new System.Windows.Forms.GroupBox();
      this.ckCargaAutomatica = new System.Windows.Forms.CheckBox();
      this.ckCargaRemota = new System.Windows.Forms.CheckBox();
      this.ckCargaManual = new System.Windows.Forms.CheckBox();
      this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
      this.btnAjuda = new System.Windows.Forms.Button();
      this.pPrincipal.SuspendLayout();
      this.pBotoes.SuspendLayout();
      this.pTraducao.SuspendLayout();
      this.pSair.SuspendLayout();
      this.gbTipoEmailAlerta.SuspendLayout();
      this.gbEmail.SuspendLayout();
      this.grpProgramasEnvio.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      this.SuspendLayout();
      // 
      // pPrincipal
      // 
      this.pPrincipal.Size = new System.Drawing.Size(402, 532);
      // 
      // pBotoes
      // 
      this.pBotoes.Controls.Add(this.btnAjuda);
      this.pBotoes.Location = new System.Drawing.Point(316, 0);
      this.pBotoes.Size = new System.Drawing.Size(86, 532);
      this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
      this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
      this.pBotoes.Controls.SetChildIndex(this.btnAjuda, 0);
      // 
      // btnSalvar
      // 
      this.btnSalvar.Location = new System.Drawing.Point(323, 9);
      // 
      // btnCancelar
      // 
      this.btnCancelar.Visible = false;
      // 
      // pTraducao
      // 
      this.pTraducao.Controls.Add(this.grpProgramasEnvio);
      this.pTraducao.Controls.Add(this.gbTipoEmailAlerta);
      this.pTraducao.Controls.Add(this.gbEmail);
      this.pTraducao.Size = new System.Drawing.Size(317, 532);
      // 
      // pSair
      // 
      this.pSair.Location = new System.Drawing.Point(0, 491);
      // 
      // rbDesativado
      // 
      this.rbDesativado.AutoSize = true;
      this.rbDesativado.ControleNavegacao = null;
      this.rbDesativado.Location = new System.Drawing.Point(7, 20);
      this.rbDesativado.Name = "rbDesativado";
      this.rbDesativado.Size = new System.Drawing.Size(93, 17);
      this.rbDesativado.TabIndex = 1;
      this.rbDesativado.TabStop = true;
      this.rbDesativado.Tag = "21002";
      this.rbDesativado.Text = "DesativadoXX";
      this.rbDesativado.UseVisualStyleBackColor = true;
      // 
      // rbComunicacaoBalSucesso
      // 
      this.rbComunicacaoBalSucesso.AutoSize = true;
      this.rbComunicacaoBalSucesso.ControleNavegacao = null;
      this.rbComunicacaoBalSucesso.Location = new System.Drawing.Point(7, 43);
      this.rbComunicacaoBalSucesso.Name = "rbComunicacaoBalSucesso";
      this.rbComunicacaoBalSucesso.Size = new System.Drawing.Size(248, 17);
      this.rbComunicacaoBalSucesso.TabIndex = 2;
      this.rbComunicacaoBalSucesso.TabStop = true;
      this.rbComunicacaoBalSucesso.Tag = "21003";
      this.rbComunicacaoBalSucesso.Text = "Após comunicação - Balanças com sucessoXX";
      this.rbComunicacaoBalSucesso.UseVisualStyleBackColor = true;
      // 
      // rbAposComuBalFalha
      // 
      this.rbAposComuBalFalha.AutoSize = true;
      this.rbAposComuBalFalha.ControleNavegacao = null;
      this.rbAposComuBalFalha.Location = new System.Drawing.Point(7, 66);
      this.rbAposComuBalFalha.Name = "rbAposComuBalFalha";
      this.rbAposComuBalFalha.Size = new System.Drawing.Size(232, 17);
      this.rbAposComuBalFalha.TabIndex = 3;
      this.rbAposComuBalFalha.TabStop = true;
      this.rbAposComuBalFalha.Tag = "21004";
      this.rbAposComuBalFalha.Text = "Após comunicação - Balanças com falhaXX";
      this.rbAposComuBalFalha.UseVisualStyleBackColor = true;
      // 
      // rbAposComuTodasBalancas
      // 
      this.rbAposComuTodasBalancas.AutoSize = true;
      this.rbAposComuTodasBalancas.ControleNavegacao = null;
      this.rbAposComuTodasBalancas.Location = new System.Drawing.Point(7, 89);
      this.rbAposComuTodasBalancas.Name = "rbAposComuTodasBalancas";
      this.rbAposComuTodasBalancas.Size = new System.Drawing.Size(229, 17);
      this.rbAposComuTodasBalancas.TabIndex = 4;
      this.rbAposComuTodasBalancas.TabStop = true;
      this.rbAposComuTodasBalancas.Tag = "21005";
      this.rbAposComuTodasBalancas.Text = "Após comunicação - Todas as balançasXX";
      this.rbAposComuTodasBalancas.UseVisualStyleBackColor = true;
      // 
      // gbTipoEmailAlerta
      // 
      this.gbTipoEmailAlerta.Controls.Add(this.rbDesativado);
      this.gbTipoEmailAlerta.Controls.Add(this.rbAposComuTodasBalancas);
      this.gbTipoEmailAlerta.Controls.Add(this.rbComunicacaoBalSucesso);
      this.gbTipoEmailAlerta.Controls.Add(this.rbAposComuBalFalha);
      this.gbTipoEmailAlerta.Location = new System.Drawing.Point(8, 7);
      this.gbTipoEmailAlerta.Name = "gbTipoEmailAlerta";
      this.gbTipoEmailAlerta.Size = new System.Drawing.Size(287, 119);
      this.gbTipoEmailAlerta.TabIndex = 1;
      this.gbTipoEmailAlerta.TabStop = false;
      this.gbTipoEmailAlerta.Tag = "21001";
      this.gbTipoEmailAlerta.Text = "Tipo de email de alertaXX";
      // 
      // gbEmail
      // 
      this.gbEmail.Controls.Add(this.txtMensagem);
      this.gbEmail.Controls.Add(this.cbContaEmail);
      this.gbEmail.Controls.Add(this.txtAssunto);
      this.gbEmail.Controls.Add(this.lbMensagem);
      this.gbEmail.Controls.Add(this.lbAssunto);
      this.gbEmail.Controls.Add(this.lbContaEmail);
      this.gbEmail.Location = new System.Drawing.Point(8, 132);
      this.gbEmail.Name = "gbEmail";
      this.gbEmail.Size = new System.Drawing.Size(287, 281);
      this.gbEmail.TabIndex = 1;
      this.gbEmail.TabStop = false;
      this.gbEmail.Tag = "21006";
      this.gbEmail.Text = "EmailXX";
      // 
      // txtMensagem
      // 
      this.txtMensagem.ControleNavegacao = null;
      this.txtMensagem.ExpressaoRegular = "";
      this.txtMensagem.Location = new System.Drawing.Point(7, 127);
      this.txtMensagem.MaxLength = 1024;
      this.txtMensagem.Multiline = true;
      this.txtMensagem.Name = "txtMensagem";
      this.txtMensagem.Obrigatorio = false;
      this.txtMensagem.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
      this.txtMensagem.ProvedorValidacao = null;
      this.txtMensagem.Size = new System.Drawing.Size(263, 148);
      this.txtMensagem.TabIndex = 7;
      this.txtMensagem.TagErro = 0;
      this.txtMensagem.ValidaEmTempoDeDigitacao = true;
      // 
      // cbContaEmail
      // 
      this.cbContaEmail.ControleNavegacao = null;
      this.cbContaEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbContaEmail.FormattingEnabled = true;
      this.cbContaEmail.Location = new System.Drawing.Point(7, 37);
      this.cbContaEmail.Name = "cbContaEmail";
      this.cbContaEmail.Obrigatorio = false;
      this.cbContaEmail.Size = new System.Drawing.Size(263, 21);
      this.cbContaEmail.TabIndex = 5;
      this.cbContaEmail.ValidaMesmoInvisivelOuDisable = false;
      // 
      // txtAssunto
      // 
      this.txtAssunto.ControleNavegacao = null;
      this.txtAssunto.ExpressaoRegular = "";
      this.txtAssunto.Location = new System.Drawing.Point(7, 82);
      this.txtAssunto.MaxLength = 255;
      this.txtAssunto.Name = "txtAssunto";
      this.txtAssunto.Obrigatorio = false;
      this.txtAssunto.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
      this.txtAssunto.ProvedorValidacao = null;
      this.txtAssunto.Size = new System.Drawing.Size(263, 20);
      this.txtAssunto.TabIndex = 6;
      this.txtAssunto.TagErro = 0;
      this.txtAssunto.ValidaEmTempoDeDigitacao = true;
      // 
      // lbMensagem
      // 
      this.lbMensagem.AutoSize = true;
      this.lbMensagem.Location = new System.Drawing.Point(4, 110);
      this.lbMensagem.Name = "lbMensagem";
      this.lbMensagem.Size = new System.Drawing.Size(73, 13);
      this.lbMensagem.TabIndex = 1;
      this.lbMensagem.Tag = "21009";
      this.lbMensagem.Text = "MensagemXX";
      // 
      // lbAssunto
      // 
      this.lbAssunto.AutoSize = true;
      this.lbAssunto.Location = new System.Drawing.Point(4, 66);
      this.lbAssunto.Name = "lbAssunto";
      this.lbAssunto.Size = new System.Drawing.Size(59, 13);
      this.lbAssunto.TabIndex = 1;
      this.lbAssunto.Tag = "21008";
      this.lbAssunto.Text = "AssuntoXX";
      // 
      // lbContaEmail
      // 
      this.lbContaEmail.AutoSize = true;
      this.lbContaEmail.Location = new System.Drawing.Point(4, 21);
      this.lbContaEmail.Name = "lbContaEmail";
      this.lbContaEmail.Size = new System.Drawing.Size(91, 13);
      this.lbContaEmail.TabIndex = 1;
      this.lbContaEmail.Tag = "21007";
      this.lbContaEmail.Text = "Conta de emailXX";
      // 
      // pControles
      // 
      this.pControles.Location = new System.Drawing.Point(3, -2);
      this.pControles.Name = "pControles";
      this.pControles.Size = new System.Drawing.Size(298, 428);
      this.pControles.TabIndex = 2;
      // 
      // FEmailAlertaNegocio
      // 
      this.FEmailAlertaNegocio.CamposCadastro = "*";
      this.FEmailAlertaNegocio.CamposListaRegistro = "*";
      this.FEmailAlertaNegocio.Chave = "EAL_CODIGO";
      this.FEmailAlertaNegocio.Codigo = "";
      this.FEmailAlertaNegocio.Conexao = null;
      this.FEmailAlertaNegocio.ControleTransacionalViaSQLTransaction = true;
      this.FEmailAlertaNegocio.Filtro = null;
      this.FEmailAlertaNegocio.IndiceAtual = "";
      this.FEmailAlertaNegocio.InsertCampoIdentity = false;
      this.FEmailAlertaNegocio.LogErro = null;
      this.FEmailAlertaNegocio.MensagemErroCadastro = null;
      this.FEmailAlertaNegocio.NomeCampoSequencial = null;
      this.FEmailAlertaNegocio.NovoRegistro = false;
      this.FEmailAlertaNegocio.Ordem = "EAL_CODIGO";
      this.FEmailAlertaNegocio.RealizaAuditoria = false;
      this.FEmailAlertaNegocio.SalvarEmLote = false;
      this.FEmailAlertaNegocio.StringConexao = null;
      this.FEmailAlertaNegocio.Tabela = "tbEmailAlerta";
      this.FEmailAlertaNegocio.TabelaModoSupervisao = "";
      this.FEmailAlertaNegocio.TabelaRegistrosEmLote = null;
      this.FEmailAlertaNegocio.TrabalharDesconectado = true;
      this.FEmailAlertaNegocio.Transaction = null;
      this.FEmailAlertaNegocio.UltimaExcecao = null;
      this.FEmailAlertaNegocio.UtilizaSP = false;
      this.FEmailAlertaNegocio.ValorCampoSequencial = 0;
      this.FEmailAlertaNegocio.OnCadastroVazio += new System.EventHandler(this.FEmailAlertaNegocio_OnCadastroVazio);
      this.FEmailAlertaNegocio.OnDadoAtualizado += new System.EventHandler(this.FEmailAlertaNegocio_OnDadoAtualizado);
      this.FEmailAlertaNegocio.OnErroCadastro += new System.EventHandler(this.FEmailAlertaNegocio_OnErroCadastro);
      this.FEmailAlertaNegocio.OnErroConexao += new System.EventHandler(this.FEmailAlertaNegocio_OnErroConexao);
      // 
      // grpProgramasEnvio
      // 
      this.grpProgramasEnvio.Controls.Add(this.ckCargaAutomatica);
      this.grpProgramasEnvio.Controls.Add(this.ckCargaRemota);
      this.grpProgramasEnvio.Controls.Add(this.ckCargaManual);
      this.grpProgramasEnvio.Location = new System.Drawing.Point(8, 429);
      this.grpProgramasEnvio.Name = "grpProgramasEnvio";
      this.grpProgramasEnvio.Size = new System.Drawing.Size(286, 91);
      this.grpProgramasEnvio.TabIndex = 2;
      this.grpProgramasEnvio.TabStop = false;
      this.grpProgramasEnvio.Tag = "21015";
      this.grpProgramasEnvio.Text = "Serviços de comunicaçãoXX";
      this.grpProgramasEnvio.UseCompatibleTextRendering = true;
      // 
      // ckCargaAutomatica
      // 
      this.ckCargaAutomatica.AutoSize = true;
      this.ckCargaAutomatica.Location = new System.Drawing.Point(12, 67);
      this.ckCargaAutomatica.Name = "ckCargaAutomatica";
      this.ckCargaAutomatica.Size = new System.Drawing.Size(124, 17);
      this.ckCargaAutomatica.TabIndex = 2;
      this.ckCargaAutomatica.Tag = "21014";
      this.ckCargaAutomatica.Text = "Carga AutomaticaXX";
      this.ckCargaAutomatica.UseVisualStyleBackColor = true;
      // 
      // ckCargaRemota
      // 
      this.ckCargaRemota.AutoSize = true;
      this.ckCargaRemota.Location = new System.Drawing.Point(12, 46);
      this.ckCargaRemota.Name = "ckCargaRemota";
      this.ckCargaRemota.Size = new System.Drawing.Size(108, 17);
      this.ckCargaRemota.TabIndex = 1;
      this.ckCargaRemota.Tag = "21013";
      this.ckCargaRemota.Text = "Carga RemotaXX";
      this.ckCargaRemota.UseVisualStyleBackColor = true;
      // 
      // ckCargaManual
      // 
      this.ckCargaManual.AutoSize = true;
      this.ckCargaManual.Location = new System.Drawing.Point(12, 25);
      this.ckCargaManual.Name = "ckCargaManual";
      this.ckCargaManual.Size = new System.Drawing.Size(106, 17);
      this.ckCargaManual.TabIndex = 0;
      this.ckCargaManual.Tag = "21012";
      this.ckCargaManual.Text = "Carga ManualXX";
      this.ckCargaManual.UseVisualStyleBackColor = true;
      // 
      // errorProvider1
      // 
      this.errorProvider1.ContainerControl = this;
      // 
      // btnAjuda
      // 
      this.btnAjuda.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.btnAjuda.Location = new System.Drawing.Point(7, 39);
      this.btnAjuda.Name = "btnAjuda";
      this.btnAjuda.Size = new System.Drawing.Size(75, 25);
      this.btnAjuda.TabIndex = 11;
      this.btnAjuda.Tag = "74";
      this.btnAjuda.Text = "AjudaX";
      this.btnAjuda.Image = Alnolor.MGV7.Formularios.Properties.Resources.Help16x16;
      this.btnAjuda.TextImageRelation = TextImageRelation.ImageBeforeText;
      this.btnAjuda.UseVisualStyleBackColor = false;
      this.btnAjuda.Click += new System.EventHandler(this.btnAjuda_Click);
      // 
      // frCadConfigurarEmailAlerta
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(402, 532);
      this.Controls.Add(this.btnSalvar);
      this.Controls.Add(this.pControles);
      this.Name = "frCadConfigurarEmailAlerta";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Tag = "21000";
      this.Text = "Configurar Email de AlertaXX";
      this.OnSalvar += new System.EventHandler(this.frConfigurarEmailAlerta_OnSalvar);
      this.OnFechar += new System.EventHandler(this.frConfigurarEmailAlerta_OnFechar);
      this.Load += new System.EventHandler(this.frConfigurarEmailAlerta_Load);
      this.Controls.SetChildIndex(this.pControles, 0);
      this.Controls.SetChildIndex(this.pPrincipal, 0);
      this.Controls.SetChildIndex(this.btnSalvar, 0);
      this.pPrincipal.ResumeLayout(false);
      this.pBotoes.ResumeLayout(false);
      this.pTraducao.ResumeLayout(false);
      this.pSair.ResumeLayout(false);
      this.gbTipoEmailAlerta.ResumeLayout(false);
      this.gbTipoEmailAlerta.PerformLayout();
      this.gbEmail.ResumeLayout(false);
      this.gbEmail.PerformLayout();
      this.grpProgramasEnvio.ResumeLayout(false);
      this.grpProgramasEnvio.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #endregion
  }
}
