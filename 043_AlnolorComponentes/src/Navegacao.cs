using System;
using System.Windows.Forms;
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes
{
  /// <summary>
  /// Controle usado em Formulários de cadastro do SysDrabeVio
  /// Versão automática em funcção do BD
  /// </summary>
  public partial class Navegacao : UserControl
  {
    private Cadastro cad;
    private Panel pnPanelDbLocaliza;
    //
    private StatusNavegacao snStatus;
    //
    private bool somenteSair = false;

    private bool modoReadOnly = false;

    /// <summary>
    /// Chama a função retorna o controle ao estado inicial
    /// </summary>
    public Navegacao()
    {
      InitializeComponent();
      // No handler can be subscribed yet, so this only sets the starting state.
      AlteraStatusNavegacao(StatusNavegacao.snVazio);
      somenteSair = false;
    }
    public StatusNavegacao StatusNavegacao
    {
      get { return snStatus; }
    }
    /// <summary>
    /// Panel que é usado para localizar informações. Este item é utilizado
    /// no escopo dos objetos SY_CLI_MDI quando existe uma pesquisa inicial.
    /// Objeto de log S17.
    /// </summary>
    public Panel PanelLocaliza
    {
      get { return pnPanelDbLocaliza; }
      set { pnPanelDbLocaliza = value; }
    }
    /// <summary>
    /// Retorna o objeto de cadastro que o componente está gerenciando
    /// </summary>
    public Cadastro Cadastro
    {
      get { return cad; }
      set { cad = value; }
    }
    /// <summary>
    /// Informa ao componente que ele deverá habilitar os controles, Inclusão, Edição, Exclusão, etc .
    /// </summary>
    public bool ModoReadOnly
    {
      get
      {
        return modoReadOnly;
      }
      set
      {
        modoReadOnly = value;
      }
    }
    //
    /// <summary>
    /// Gatilho acionado quando o botão sair é apertado
    /// </summary>
    public event EventHandler<EventoPadrao> OnBotaoSairPressionado;
    //
    public event EventHandler OnBotaoExcluirPressionado;
    /// <summary>
    /// Gatilho acionado quando há mudança de estado.
    /// </summary>
    public event EventHandler OnAlteracaoEstadoNavegacao;


    /// <summary>
    /// Usado internamente para verificar se houve mudança de estado de
    /// navegação
    /// </summary>
    /// <param name="d">Novo estado de navegação.</param>
    private void AlteraStatusNavegacao(StatusNavegacao d)
    {
      // The event fires only on a real change. Repeating the same state does not notify
      // subscribers.
      if (snStatus != d)
      {
        snStatus = d;
        if (OnAlteracaoEstadoNavegacao != null)
          OnAlteracaoEstadoNavegacao(this, new EventArgs());
      }
    }

    /// <summary>
    /// Texto que aparece no botão anterior
    /// </summary>
    public String TextoAnterior
    {
      get { return this.btnAnterior.Text; }
      set { this.btnAnterior.Text = value; }
    }
    /// <summary>
    /// Texto que aparece no botão primeiro
    /// </summary>
    public String TextoPrimeiro
    {
      get { return this.btnPrimeiro.Text; }
      set { this.btnPrimeiro.Text = value; }
    }
    /// <summary>
    /// Texto que aparece no botão próximo
    /// </summary>
    public String TextoProximo
    {
      get { return this.btnProximo.Text; }
      set { this.btnProximo.Text = value; }
    }
    /// <summary>
    /// Texto que aparece no botão salvar
    /// </summary>
    public String TextoSalvar
    {
      get { return this.btnSalvar.Text; }
      set { this.btnSalvar.Text = value; }
    }
    /// <summary>
    /// Texto que aparece no botão último
    /// </summary>
    public String TextoUltimo
    {
      get { return this.btnUltimo.Text; }
      set { this.btnUltimo.Text = value; }
    }

    /// <summary>
    /// Botão sair apertado direciona para essa função
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btSair_Click(object sender, EventArgs e)
    {
      // A handler can cancel closing by leaving Arg5 false on the EventoPadrao it receives. With
      // no handler subscribed, the form always closes.
      if (OnBotaoSairPressionado != null)
      {
        EventoPadrao p = new EventoPadrao(true);
        OnBotaoSairPressionado(sender, p);
        if (!p.Arg5)
          return;
      }
      FazSair();
    }
    //
    private Form formulario;
    //
    public Form Formulario
    {
      set
      {
        formulario = value;
      }
      get
      {
        return formulario;
      }
    }
    public String TextoExcluir
    {
      get { return this.btnExcluir.Text; }
      set { this.btnExcluir.Text = value; }
    }
    public String TextoIgnorar
    {
      get { return this.btnIgnorar.Text; }
      set { this.btnIgnorar.Text = value; }
    }
    public String TextoIncluir
    {
      get { return this.btnIncluir.Text; }
      set { this.btnIncluir.Text = value; }
    }
    public String TextoSair
    {
      get { return this.btnSair.Text; }
      set { this.btnSair.Text = value; }
    }

    /// <summary>
    /// Habilita ou Desabilita o panel de controle continuamente enquanto está navegando
    /// </summary>
    /// 
    private bool desabilitaPanelControlado = false;
    public bool DesabilitaPanelControlado
    {
      set
      {
        desabilitaPanelControlado = value;
        // Applies the setting at once. Setting it to false also disables the panel until the next
        // state change enables it.
        Habilita(false);
      }
      get
      {
        return desabilitaPanelControlado;
      }
    }
    private void Habilita(bool valor)
    {
      if (PanelControlado != null)
      {
        // While DesabilitaPanelControlado is true, the panel stays disabled whatever state is
        // requested.
        if (DesabilitaPanelControlado)
        {
          PanelControlado.Enabled = false;
        }
        else
        {
          PanelControlado.Enabled = valor;
        }
      }
    }
    //
    private void HabilitaPnDbLocaliza(bool valor)
    {
      if (PanelLocaliza != null)
      {
        PanelLocaliza.Enabled = valor;
      }
    }
    private void HabilitaControles()
    {
      if (Cadastro != null)
      {
        // An empty IndiceAtual means there is no current record. The buttons then go to the empty
        // state and the controlled panel is disabled.
        if (Cadastro.IndiceAtual == string.Empty)
          EstadoVazio();
        else
          EstadoNavegacao();
        // Run after the state change so the panel follows the current record even in exit-only
        // mode.
        Habilita(Cadastro.IndiceAtual != string.Empty);
      }
    }

    public void FazPrimeiro()
    {
      if (Cadastro != null)
      {
        Cadastro.Primeiro();
        HabilitaControles();
        // Of the navigation moves, only this one refreshes the count label. The others update it
        // only when they reach the empty state through EstadoVazio.
        AtualizaLabelStatus();
      }
    }
    public void FazUltimo()
    {
      if (Cadastro != null)
      {
        Cadastro.Ultimo();
        HabilitaControles();
      }
    }
    public delegate void NavegacaoHandler();
    public NavegacaoHandler OnAnterior;
    public NavegacaoHandler OnProximo;
    public NavegacaoHandler OnPrimeiro;
    public NavegacaoHandler OnUltimo;
    //
    private void btUltimo_Click(object sender, EventArgs e)
    {
      // A delegate set here replaces the default move entirely. The host must move Cadastro and
      // refresh the buttons itself, for example by calling FazUltimo. The same applies to the
      // other three buttons.
      if (OnUltimo != null)
      {
        OnUltimo();
      }
      else
        FazUltimo();
    }
    private void btPrimeiro_Click(object sender, EventArgs e)
    {
      if (OnPrimeiro != null)
      {
        OnPrimeiro();
      }
      else
        FazPrimeiro();
    }
    private void btAnterior_Click(object sender, EventArgs e)
    {
      if (OnAnterior != null)
      {
        OnAnterior();
      }
      else
        FazAnterior();
    }
    private void btProximo_Click(object sender, EventArgs e)
    {
      if (OnProximo != null)
      {
        OnProximo();
      }
      else
        FazProximo();
    }
    /// <summary>
    /// The designer wires this handler to btnSalvar, so it saves. btNovo_Click is the one wired to
    /// btnIncluir.
    /// </summary>
    private void btIncluir_Click(object sender, EventArgs e)
    {
      FazSalvar();
    }
    private void btNovo_Click(object sender, EventArgs e)
    {
      FazNovo();
    }
    /// <summary>
    /// Botão excluir apertado, notifica o prigramador
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btExcluir_Click(object sender, EventArgs e)
    {
      // When subscribed, the handler takes over completely. No confirmation box is shown and
      // nothing is deleted unless the handler calls FazExcluir or ConfirmaExclusao.
      if (OnBotaoExcluirPressionado != null)
        OnBotaoExcluirPressionado(sender, new EventArgs());
      else if (MessageBox.Show(mensagemExcluir, captionExcluir, MessageBoxButtons.YesNo) == DialogResult.Yes)
      {
        FazExcluir();
      }
    }
    private void btIgnorar_Click(object sender, EventArgs e)
    {
      FazIgnorar();
    }

    //
    private Panel pnPanelControlado;
    /// <summary>
    /// PanelLocaliza que é utilizado para bloquear seus controles ao
    /// entrar no Estado de Edição ou Inserção.
    /// </summary>
    public Panel PanelControlado
    {
      set
      {
        pnPanelControlado = value;
      }
      get
      {
        return pnPanelControlado;
      }
    }
    public void FazAnterior()
    {
      if (Cadastro != null)
      {
        Cadastro.Anterior();
        HabilitaControles();
      }
    }

    public void FazProximo()
    {
      if (Cadastro != null)
      {
        Cadastro.Proximo();
        HabilitaControles();
      }
    }
    //
    private Control ctlEditControlado;

    public void FazNovo()
    {
      //Assim que apertado o botão Inserir chama o método Novo
      //e os eventos os tratam
      if (AntesDeInserir != null)
        AntesDeInserir(this, new EventArgs());
      // A handler of AntesDeInserir cancels by setting CancelaProximaAcao. The flag is consumed
      // here, even when Cadastro is null, so it affects only one action.
      if (cancelaProximaAcao)
      {
        cancelaProximaAcao = false;
        return;
      }
      //
      //chama o método do cadastro que insere um novo registo no cadastro
      if (Cadastro != null)
      {
        Cadastro.Novo();
        Habilita(true);
        if (EditControlado != null)
        {
          EditControlado.Enabled = true;
          EditControlado.Focus();
        }
        EstadoInsercaoEdicao();
        if (AposIncluir != null)
          AposIncluir(this, new EventArgs());
      }
    }
    /// <summary>
    /// Exclui o registro corrente na grid. O registro é excluido
    /// do BD e a grid atualizada.
    /// </summary>
    /// <returns>TRUE se o registro foi excluido.</returns>
    public bool FazExcluir()
    {
      // Stays false when Cadastro is null or Exclui reports failure. In those cases no event fires
      // and the position does not change.
      bool aceito = false;
      if (Cadastro != null)
      {
        // A NoExcluir handler replaces Cadastro.Exclui, and this method reports true without
        // calling ConfirmaExclusao. The handler must call ConfirmaExclusao to run AposExcluir, the
        // audit and the return to the first record.
        if (NoExcluir != null)
        {
          //
          //definido um evento nao-inclusao, chama o evento e foi tratado pela aplicacao
          NoExcluir(this, new EventArgs());
          aceito = true;
        }
        else if (Cadastro.Exclui())
        {
          ConfirmaExclusao();
          aceito = true;
        }
      }
      //registro excluido ou nao-aceito....
      return aceito;
    }

    public void ConfirmaExclusao()
    {
      if (AposExcluir != null)
        AposExcluir(this, new EventArgs());
      // Cadastro is used without a null check, so this must only be called while a Cadastro is
      // set. AposExcluir runs before the audit and before moving to the first record, which
      // refreshes buttons and the count.
      Cadastro.FazAuditoria();
      this.FazPrimeiro();
    }

    public void FazSalvar()
    {
      //Assim que apertado o botão Inserir chama o método Inclui
      //os EventHandle são tratados
      EventArgs e = new EventArgs();
      if (AntesDeSalvar != null)
        AntesDeSalvar(this, e);
      //
      if (cancelaProximaAcao)
      {
        cancelaProximaAcao = false;
        return;
      }
      //
      SalvaCadastro();
    }
    //

    private void SalvaCadastro()
    {
      if (Cadastro != null)
      {
        // A NoSalvar handler replaces Cadastro.Salva. The flag set here skips the built-in save
        // and ConfirmaSalvar, so the handler must save and then call ConfirmaSalvar itself.
        if (NoSalvar != null)
        {
          //definido um evento nao-inclusao, chama o evento e foi tratado pela aplicacao
          NoSalvar(this, new EventArgs());
          //
          //no evento nao-inclusao deve tratar a inclusao!!!
          cancelaProximaAcao = true;
        }
        //
        //
        bool aceito = false;
        if (cancelaProximaAcao)
        {
          cancelaProximaAcao = false;
        }
        else
          //
          //executa a inclusao natural do componente
          aceito = Cadastro.Salva();
        //
        if (aceito)
        {
          ConfirmaSalvar();
        }
      }
    }

    public void ConfirmaSalvar()
    {
      Habilita(true);
      EstadoNavegacao();
      if (EditControlado != null)
      {
        EditControlado.Enabled = false;
        EditControlado.Focus();
      }
      AtualizaLabelStatus();
      //
      if (AposSalvar != null)
        AposSalvar(this, new EventArgs());
      // Needs Cadastro set, like ConfirmaExclusao. AposSalvar sees the navigation state and the
      // updated count before the audit runs.
      Cadastro.FazAuditoria();
    }

    public void FazSair()
    {
      if (Formulario != null)
      {
        Formulario.Close();
      }
    }

    public void FazIgnorar()
    {
      if (Cadastro != null)
      {
        Cadastro.Ignora();
        this.HabilitaControles();
        if (EditControlado != null)
        {
          EditControlado.Enabled = false;
          EditControlado.Focus();
        }
        EventArgs e = new EventArgs();
        if (AposIgnorar != null)
          AposIgnorar(this, e);
      }
    }

    /// <summary>
    /// Controle que será ativado ou desativado ao entrar ou sair do
    /// Estado de Edição e Inserção.
    /// </summary>
    public Control EditControlado
    {
      set { ctlEditControlado = value; }
      get
      {
        return ctlEditControlado;
      }
    }
    //evento disparado antes de dar um Update
    public event EventHandler AntesDeSalvar;
    //
    //evento disparado em na hora de dar um UpDate antes e um Insert depois
    //
    public event EventHandler NoSalvar;
    //
    //evento disparado antes de entrar no modo no edição ou novo registo
    //
    public event EventHandler AntesDeInserir;
    //
    //Evento disparado após inclusão de um novo registro
    //
    public event EventHandler AposIncluir;
    //
    //Evento disparado após cancelar a alteração de um registro
    //
    public event EventHandler AposIgnorar;
    //
    //Evento disparado após excluir o registro
    //
    public event EventHandler AposExcluir;

    //
    //Evento disparado no lugar da exclusão padrão do registro
    //
    public event EventHandler NoExcluir;
    //
    //Evento disparado apos a gravação do registro
    //
    public event EventHandler AposSalvar;
    //
    private void AtualizaEstadoBotoesNavegacao()
    {
      // The configuration can only switch buttons off, never on. Each Estado method must call this
      // after its own assignments, or the configuration would be overwritten.
      if (this.ConfigBotoesNavegacao != null)
      {
        if (!this.ConfigBotoesNavegacao.botaoAnterior)
          btnAnterior.Enabled = false;
        if (!this.ConfigBotoesNavegacao.botaoProximo)
          btnProximo.Enabled = false;
        if (!this.ConfigBotoesNavegacao.botaoPrimeiro)
          btnPrimeiro.Enabled = false;
        if (!this.ConfigBotoesNavegacao.botaoUltimo)
          btnUltimo.Enabled = false;
        if (!this.ConfigBotoesNavegacao.botaoSalvar)
          btnSalvar.Enabled = false;
        if (!this.ConfigBotoesNavegacao.botaoInclusao)
          btnIncluir.Enabled = false;
        if (!this.ConfigBotoesNavegacao.botaoExcluir)
          btnExcluir.Enabled = false;
        if (!this.ConfigBotoesNavegacao.botaoIgnorar)
          btnIgnorar.Enabled = false;
        if (!this.ConfigBotoesNavegacao.botaoSair)
          btnSair.Enabled = false;
      }
    }
    //
    private void AtualizaLabelStatus()
    {
      if (this.LabelStatus != null)
      {
        if (this.Cadastro != null)
        {
          // With a Cadastro set, only the number is shown. The "Registros:" text appears only when
          // there is no Cadastro.
          LabelStatus.Text = Cadastro.QuantidadeRegistros().ToString();
        }
        else
          this.LabelStatus.Text = "Registros:";
      }
    }
    /// <summary>
    /// Muda o estado de navegação.
    /// </summary>
    public void EstadoNavegacao()
    {
      if (!somenteSair)
      {
        this.btnAnterior.Enabled = true;
        this.btnProximo.Enabled = true;
        this.btnPrimeiro.Enabled = true;
        this.btnUltimo.Enabled = true;
        this.btnSalvar.Enabled = false;
        this.btnIncluir.Enabled = true;
        this.btnExcluir.Enabled = true;
        this.btnIgnorar.Enabled = false;
        this.btnSair.Enabled = true;
        HabilitaPnDbLocaliza(true);
        //
        AtualizaEstadoBotoesNavegacao();
        // Raised after the buttons are set, so OnAlteracaoEstadoNavegacao handlers see the final
        // button state.
        AlteraStatusNavegacao(StatusNavegacao.snNavegacao);
        //
      }
      else
      {
        EstadoSomenteSair();
      }
    }

    public void EstadoVazio()
    {
      if (!somenteSair)
      {
        this.btnAnterior.Enabled = false;
        this.btnProximo.Enabled = false;
        this.btnPrimeiro.Enabled = false;
        this.btnUltimo.Enabled = false;
        this.btnSalvar.Enabled = false;
        this.btnIncluir.Enabled = true;
        this.btnExcluir.Enabled = false;
        this.btnIgnorar.Enabled = false;
        this.btnSair.Enabled = true;
        HabilitaPnDbLocaliza(false);
        //
        AtualizaEstadoBotoesNavegacao();
        AlteraStatusNavegacao(StatusNavegacao.snVazio);
        //
      }
      else
      {
        EstadoSomenteSair();
      }
      // Runs in both branches, so the count is refreshed even in exit-only mode.
      AtualizaLabelStatus();
    }

    /// <summary>
    /// Muda o estado de inserção ou edição.
    /// </summary>
    public void EstadoInsercaoEdicao()
    {
      // In read-only mode FazNovo still calls Cadastro.Novo and enables the panels, but the
      // buttons and StatusNavegacao stay as they were.
      if (ModoReadOnly == true)
        return;
      //
      //
      this.btnAnterior.Enabled = false;
      this.btnProximo.Enabled = false;
      this.btnPrimeiro.Enabled = false;
      this.btnUltimo.Enabled = false;
      this.btnSalvar.Enabled = true;
      this.btnIncluir.Enabled = false;
      this.btnExcluir.Enabled = false;
      this.btnIgnorar.Enabled = true;
      this.btnSair.Enabled = false;
      //
      HabilitaPnDbLocaliza(false);
      //
      AtualizaEstadoBotoesNavegacao();
      AlteraStatusNavegacao(StatusNavegacao.snInsercaoEdicao);
      //
    }

    /// <summary>
    /// Muda para o estado em que só é possível sair.
    /// </summary>
    public void EstadoSomenteSair()
    {
      this.btnAnterior.Enabled = false;
      this.btnProximo.Enabled = false;
      this.btnPrimeiro.Enabled = false;
      this.btnUltimo.Enabled = false;
      this.btnSalvar.Enabled = false;
      this.btnIncluir.Enabled = false;
      this.btnExcluir.Enabled = false;
      this.btnIgnorar.Enabled = false;
      this.btnSair.Enabled = true;
      //
      somenteSair = true;
      //
      HabilitaPnDbLocaliza(false);
      //
      AtualizaEstadoBotoesNavegacao();
      AlteraStatusNavegacao(StatusNavegacao.snSair);
      //
    }

    /// <summary>
    /// Mensagem que aparece no box de confirmação da exclusão de um registro.
    /// </summary>
    private string mensagemExcluir;

    public string MensagemExcluir
    {
      get { return mensagemExcluir; }
      set { mensagemExcluir = value; }
    }

    private string captionExcluir;
    /// <summary>
    /// Caption da mensagem de confirmação da exclusão de um registro.
    /// </summary>
    public string CaptionExcluir
    {
      get { return captionExcluir; }
      set { captionExcluir = value; }
    }
    //
    //Indica o programador quer cancelar a ação atual
    //
    private bool cancelaProximaAcao;

    /// <summary>
    /// Hosts set this from AntesDeInserir or AntesDeSalvar. FazNovo, FazSalvar and SalvaCadastro
    /// clear it when they read it.
    /// </summary>
    public bool CancelaProximaAcao
    {
      get { return cancelaProximaAcao; }
      set { cancelaProximaAcao = value; }
    }
    //
    //Determina quais os todos do painel de navegacao serão visíveis ou não
    //
    private EstadoBotoesNavegacao configBotoesNavegacao;

    public EstadoBotoesNavegacao ConfigBotoesNavegacao
    {
      get { return configBotoesNavegacao; }
      set { configBotoesNavegacao = value; }
    }
    private ToolStripStatusLabel labelStatus;
    public ToolStripStatusLabel LabelStatus
    {
      get { return labelStatus; }
      set { labelStatus = value; }
    }
  }
}
