/*
 * Base Windows Forms form that keeps every instance in one static list, validates child controls,
 * shows translated message boxes and reacts to a lost database connection by closing the other
 * open forms. Validation works through shared state: ValidaDados sets the valid flag and runs
 * ValidateChildren, each Invalida call records a control and raises OnInvalida, and the handler
 * wired in the constructor clears the flag. When the flag ends up false, OnFormularioInvalido
 * receives the collected controls. On load, outside design mode, every AcessoBanco field of the
 * concrete form is pointed at the current store before the base Load runs. Message helpers accept
 * either numeric translation tags or literal text.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Argumentos;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using System.Reflection;

namespace Alnolor.MGV7.Formularios.Base
{
    /// <summary>
    /// Classe para criação de formulários.
    /// </summary>
    public class frBase : Form
    {
        public frBase()
        {
            // Registration in the shared list is what lets ErroConexao reach this form later;
            // OnClosed and Dispose remove it again.
            FFormularios.Add(this);
            // Without this subscription, Invalida would raise the event but ValidaDados would
            // still report the form as valid.
            OnInvalida += new OnInvalidaDelegate(frBase_OnInvalidate);
        }

        #region Atributos

        private bool _IgnoraAlteracaoSituacaoCadastro = false;
        /// <summary>
        /// Main forms are skipped by the close sweep in ErroConexao, and they make the connection
        /// message appear even when the shared list is empty.
        /// </summary>
        private bool _FormularioPrincipal = false;
        private BorderStyles estiloBorda;


        public bool IgnoraAlteracaoSituacaoCadastro
        {
            get { return _IgnoraAlteracaoSituacaoCadastro; }
            set { _IgnoraAlteracaoSituacaoCadastro = value; }
        }
        public bool FormularioPrincipal
        {
            get { return _FormularioPrincipal; }
            set { _FormularioPrincipal = value; }
        }
        /// <summary>
        /// The value is recomputed on every read: HotFlat when XP styles are enabled, otherwise
        /// Style3D. The backing field only holds the last result.
        /// </summary>
        public BorderStyles EstiloBorda
        {
            get
            {
                estiloBorda = BorderStyles.Style3D;
                if (Metodos.XPStyleHabilitado())
                {
                    estiloBorda = BorderStyles.HotFlat;
                }

                return estiloBorda;
            }
        }

        #endregion

        #region Validação

        public event OnInvalidaDelegate OnInvalida;
        public delegate void OnInvalidaDelegate(object sender, EventArgs e);

        public event OnFormularioInvalidoDelegate OnFormularioInvalido;
        public delegate void OnFormularioInvalidoDelegate(object sender, ListaControlesEventArgs e);

        /// <summary>
        /// This stays null until the first ValidaDados call, so Invalida calls made before that
        /// only raise the event and record nothing.
        /// </summary>
        private IList<Control> FControlesInvalidos;

        private bool FFormularioValido;
        /// <summary>
        /// Suffix is added only in central mode with a logged store that has a non-empty
        /// description. It is appended to the current Text, not assigned.
        /// </summary>
        protected void AtualizaTituloLojaCentral()
        {
            if (InformacoesMGV.ModoCentral && InformacoesMGV.LojaLogada != null && !string.IsNullOrEmpty(InformacoesMGV.LojaLogada.DescricaoTO))
                this.Text += " - " + TraducaoAlnolor.ObtemInstancia().TraduzTag(1003) + " " + InformacoesMGV.LojaLogada.DescricaoTO;
        }
        private void frBase_OnInvalidate(object sender, EventArgs e)
        {
            FFormularioValido = false;
        }

        public bool FormularioValido
        {
            get { return FFormularioValido; }
        }
        #endregion

        #region Erros

        /// <summary>
        /// The static list is swapped for a new empty one before closing, so the removals done by
        /// OnClosed during the loop touch the new list and not the one being iterated. Forms that
        /// are not frBase, or are main forms, are dropped from tracking without being closed.
        /// </summary>
        protected internal virtual void ErroConexao()
        {
            Validador.ClearPoolCx();
            var tempFormularios = FFormularios;
            FFormularios = new List<Form>();

            if (tempFormularios.Count > 0 || this.FormularioPrincipal)
                MostraMensagem("Banco de dados inacessível.");

            foreach (var formulario in tempFormularios)
            {
                if (formulario is frBase && !(formulario as frBase).FormularioPrincipal)
                {
                    TryFecharFormulario(formulario);
                }
            }
        }

        /// <summary>
        /// Only the exception itself and its direct InnerException are checked; a connection
        /// failure nested deeper is shown as a normal translated error.
        /// </summary>
        protected internal virtual void TrataException(Exception erro)
        {
            if (erro is ImpossivelAcessarBancoDeDadosException 
                || (erro.InnerException is ImpossivelAcessarBancoDeDadosException))
                ErroConexao();
            else
                MostraMensagem(Funcoes.TrataErro(erro));
        }

        /// <summary>
        /// Swallowing the exception keeps one failing Close from stopping the sweep over the
        /// remaining forms.
        /// </summary>
        private bool TryFecharFormulario(Form form)
        {
            try
            {
                form.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            if (FFormularios.Contains(this))
                FFormularios.Remove(this);

            base.OnClosed(e);
        }

        public virtual void LimpaErrosForm()
        {
            LimpaErrosFormRecursivo(this);
        }

        /// <summary>
        /// Error providers are cleared only on leaf controls. A validation box that has its own
        /// child controls is descended into, but its own provider is not cleared.
        /// </summary>
        private void LimpaErrosFormRecursivo(Control controle)
        {
            if (controle.Controls.Count > 0)
                for (int i = 0; i < controle.Controls.Count; i++)
                    LimpaErrosFormRecursivo(controle.Controls[i]);
            else
            {
                if (controle is ValidacaoTextBox && (controle as ValidacaoTextBox).ProvedorErros != null)
                    (controle as ValidacaoTextBox).ProvedorErros.Clear();
                else if (controle is ValidacaoMaskedTextBox && (controle as ValidacaoMaskedTextBox).ProvedorErros != null)
                    (controle as ValidacaoMaskedTextBox).ProvedorErros.Clear();
            }
        }
        #endregion

        #region OnLoad

        protected override void OnLoad(EventArgs e)
        {
            // In the designer neither the store setup nor base.OnLoad runs, so Load handlers in
            // derived forms do not fire there.
            if (!DesignMode)
            {
                ApontaLojaSelecionada();
                base.OnLoad(e);
            }
        }

        protected void ApontaLojaSelecionada()
        {
            // Reflection runs on the runtime type, so fields declared in derived forms are
            // covered. IsSubclassOf excludes fields whose declared type is exactly AcessoBanco.
            foreach (FieldInfo fieldInfo in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetField))
            {
                if (fieldInfo.FieldType.IsSubclassOf(typeof(AcessoBanco)))
                {
                    AcessoBanco conexao = (AcessoBanco)fieldInfo.GetValue(this);
                    if (conexao != null)
                    {
                        // Order of choice: the central store when in central mode and the
                        // connection uses the headquarters link, then the logged store, and
                        // otherwise CodigoLojaOuMatriz().
                        if (InformacoesMGV.ModoCentral && conexao.UtilizaConexaoMatriz && InformacoesMGV.LojaCentral != null)
                        {
                            conexao.NumeroUnidadeNegocio = Convert.ToInt32(InformacoesMGV.LojaCentral.Codigo);
                            continue;
                        }
                        else if (InformacoesMGV.LojaLogada != null)
                        {
                            conexao.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
                            continue;
                        }
                        conexao.NumeroUnidadeNegocio = InformacoesMGV.CodigoLojaOuMatriz();
                    }
                }
            }
        }

        #endregion
        

        /// <summary>
        /// Exibe uma mensagem personalizada em um formulário.
        /// A mensagem se fecha automaticamente após determinados segundos.
        /// </summary>
        /// <param name="segundos">Total de segundos em que a mensagem ficará visível</param>
        /// <param name="mensagem">Mensagem a ser exibida</param>
        /// <param name="titulo">Título da caixa de mensagem</param>
        /// <param name="erro">define se a mensagem é um aviso ou um erro</param>
        /// <returns>Resultado de qual botão foi pressionado antes da caixa de mensagem fechar</returns>
        public DialogResult ExibeMensagemPersonalizada(int segundos, string mensagem, string titulo, bool erro)
        {
            // The using block disposes the timed dialog as soon as ShowDialog returns.
            using (frMensagemComTempo frMensagemComTempo = new frMensagemComTempo(segundos, mensagem, titulo, erro))
                return frMensagemComTempo.ShowDialog();
        }

        /// <summary>
        /// Exibe uma mensagem personalizada em um formulário.
        /// A mensagem se fecha automaticamente após determinados segundos.
        /// </summary>
        /// <param name="segundos">Total de segundos em que a mensagem ficará visível</param>
        /// <param name="tagMensagem">Tag da mensagem a ser exibida e traduzida conforme Idioma</param>
        /// <param name="tagTitulo">Tag do título a ser exibida e traduzida conforme Idioma</param>
        /// <param name="erro">define se a mensagem é um aviso ou um erro</param>
        /// <returns>Resultado de qual botão foi pressionado antes da caixa de mensagem fechar</returns>
        public DialogResult ExibeMensagemPersonalizada(int segundos, int tagMensagem, int tagTitulo, bool erro)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            string mensagem = traducao.TraduzTag(tagMensagem);
            string titulo = traducao.TraduzTag(tagTitulo);

            using (frMensagemComTempo frMensagemComTempo = new frMensagemComTempo(segundos, mensagem, titulo, erro))
                return frMensagemComTempo.ShowDialog();
        }

        public DialogResult ExibeMensagemPersonalizada(int segundos, int tagMensagem, int tagTitulo, bool erro, bool exibeBotaoAlternativo, string textoBotaoAlternativo, out bool botaoAlternativoPressionado)
        {
            // The message is resolved through the cached translation, and the title is translated
            // by the overload that receives it.
            return ExibeMensagemPersonalizada(segundos, TraducaoAlnolor.TraduzTagCache(tagMensagem), tagTitulo, erro, exibeBotaoAlternativo, textoBotaoAlternativo, out botaoAlternativoPressionado);
        }

        public DialogResult ExibeMensagemPersonalizada(int segundos, string mensagem, int tagTitulo, bool erro, bool exibeBotaoAlternativo, string textoBotaoAlternativo, out bool botaoAlternativoPressionado)
        {
            string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(tagTitulo);

            using (frMensagemComTempo frMensagemComTempo = new frMensagemComTempo(segundos, mensagem, titulo, erro, exibeBotaoAlternativo, textoBotaoAlternativo))
            {
                DialogResult resultado = frMensagemComTempo.ShowDialog();
                // The alternate-button state is read before the using block disposes the dialog.
                botaoAlternativoPressionado = frMensagemComTempo.BotaoAlternativoPressionado;
                return resultado;
            }

        }
        private void frBase_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When testaExistenciaBalanca is true and no balance records exist, false is returned
        /// before any change is made. LojaLogada is dereferenced without a null check, so a store
        /// must be logged in.
        /// </summary>
        public bool AssociacaoManual(bool testaExistenciaBalanca)
        {
            if (testaExistenciaBalanca)
                using (BalancaNegocio balancaContagem = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    if (balancaContagem.ContaRegistros() <= 0)
                        return false;

            using (BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                try
                {
                    using(var Config = new ConfiguracaoAplicacaoNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        Config.CarregaConfiguracaoAtual();


                        // Existing associations are removed first, according to the stored
                        // configuration flag. Then they are rebuilt with null arguments.
                        balancaNegocio.DesassociaDadosBalancas(Config.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente,
                                                           AssociacaoAutomaticaEnum.MGV);

                        balancaNegocio.AssociaDadosBalancas(null, null);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // The error is logged and then passed to TrataException, so a connection
                    // failure also triggers the close sweep. The method then falls through to
                    // return false.
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                    TrataException(ex);
                }
            }
            return false;
        }
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Removal here covers forms that are disposed without ever being closed.
            if (disposing)
                FFormularios.Remove(this);
            if (disposing && (Fcomponents != null))
            {
                Fcomponents.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer Fcomponents;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmBase";
            this.Load += new System.EventHandler(this.frBase_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// This list is static, so it is shared by every frBase in the process.
        /// </summary>
        private static IList<Form> FFormularios = new List<Form>();

        /// <summary>
        /// The lock object belongs to each instance, so it only serializes ValidaDados calls on the
        /// same form.
        /// </summary>
        private object FSincronismo = new object();

        /// <summary>
        /// Example: two child validators call Invalida. The flag goes from true to false, the list
        /// holds both controls, OnFormularioInvalido receives them, and false is returned.
        /// </summary>
        public bool ValidaDados()
        {
            lock (FSincronismo)
            {
                FFormularioValido = true;
                FControlesInvalidos = new List<Control>();

                // ValidateChildren raises Validating on the child controls, and that is where
                // Invalida calls are expected to happen.
                ValidateChildren();

                if (!FFormularioValido)
                {
                    FormularioInvalido();
                }
            }

            return FFormularioValido;
        }

        private void FormularioInvalido()
        {
            if (OnFormularioInvalido != null)
            {
                OnFormularioInvalido(this, new ListaControlesEventArgs(FControlesInvalidos));
            }
        }

        public void Invalida(Control control)
        {
            // Controls are collected only once ValidaDados has created the list; the event still
            // fires in any case.
            if (FControlesInvalidos != null)
            {
                FControlesInvalidos.Add(control);
            }
            if (OnInvalida != null)
            {
                OnInvalida(this, EventArgs.Empty);
            }
        }

        public void MostraMensagem(int tag)
        {
            CustomMessageBox.Erro(this, tag);
        }

        /// <summary>
        /// A string that parses as an integer is treated as a tag. For example, "42" shows
        /// TraduzTag(42), while "Falha" is shown unchanged.
        /// </summary>
        public void MostraMensagem(string tag)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            string resultado = tag;
            int tagErro;
            if (Int32.TryParse(tag, out tagErro))
            {
                resultado = traducao.TraduzTag(tagErro);
            }

            CustomMessageBox.Erro(this, resultado);
        }
        
        /// <summary>
        /// infoAuxiliar is appended only after a numeric tag is translated. Literal text is shown
        /// without it.
        /// </summary>
        public void MostraMensagem(string tag, string infoAuxiliar)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            string resultado = tag;
            int tagErro;
            if (Int32.TryParse(tag, out tagErro))
            {
                resultado = traducao.TraduzTag(tagErro) + infoAuxiliar;
            }

            CustomMessageBox.Erro(this, resultado);
        }

        /// <summary>
        /// The translated text is used as a format string with parametro filling {0}. The ToString
        /// assignment is overwritten before use.
        /// </summary>
        public void MostraMensagem(int tag, string parametro)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            var mensagem = tag.ToString();
            mensagem = traducao.TraduzTag(tag);
            mensagem = string.Format(mensagem, parametro);
            CustomMessageBox.Erro(this, mensagem);
        }

        /// <summary>
        /// Same tag-or-text rule as MostraMensagem, but the result is shown as an alert box.
        /// </summary>
        protected void MostraMensagemAlerta(string tag)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            string resultado = tag;
            int tagErro;
            if (Int32.TryParse(tag, out tagErro))
            {
                resultado = traducao.TraduzTag(tagErro);
            }

            CustomMessageBox.Alerta(this, resultado);
        }

        /// <summary>
        /// Same tag-or-text rule, shown as an exclamation box.
        /// </summary>
        protected void MostraMensagemExclamacao(string tag)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            string resultado = tag;
            int tagErro;
            if (Int32.TryParse(tag, out tagErro))
            {
                resultado = traducao.TraduzTag(tagErro);
            }

            CustomMessageBox.Exclamacao(this, resultado);
        }
    }
}
