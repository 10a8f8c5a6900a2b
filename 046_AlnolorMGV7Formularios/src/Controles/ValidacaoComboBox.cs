/*
 * Combo box that marks a required but empty selection through an ErrorProvider and moves a linked
 * Navegacao into insert/edit state when the selection changes. Valida runs from OnValidating and
 * clears the previous error first. Unless ValidaMesmoInvisivelOuDisable is set, it lets hidden or
 * disabled combos pass, and it raises onErroValidacao when the check fails. The error is cleared
 * on each selection change, when the combo is disabled, and after the navigator's AposIncluir or
 * AposIgnorar, whose handlers are hooked at validation time. PreencheComEnum binds the list to
 * translated enum items and preselects the enum's DefaultValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;

namespace Alnolor.MGV7.Formularios.Controles
{
    /// <summary>
    /// Controle visual que apresenta uma lista
    /// de itens para uma seleção única.
    /// Permite validar o preenchimento obrigatório.
    /// </summary>
    public class ValidacaoComboBox : ComboBox
    {
        /// <summary>
        /// Shared translator instance that supplies the message text for error tags.
        /// </summary>
        private TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();
        private Componentes.Navegacao FControleNavegacao;
        private bool FObrigatorio;
        private ErrorProvider FProvedorErros;

        public Componentes.Navegacao ControleNavegacao
        {
            get { return FControleNavegacao; }
            set
            {
                FControleNavegacao = value;
            }
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Raised from OnValidating each time Valida fails; it carries no details, because the
        /// message is already on the ErrorProvider.
        /// </summary>
        public event System.EventHandler onErroValidacao;
        /// <summary>
        /// When false, Valida treats a hidden or disabled combo as valid, so a required field the
        /// user cannot reach produces no error.
        /// </summary>
        public bool ValidaMesmoInvisivelOuDisable { get; set; } = false;

        public bool Obrigatorio
        {
            get { return FObrigatorio; }
            set { FObrigatorio = value; }
        }

        public ValidacaoComboBox()
        {
            // The handler is attached before InitializeComponent, which creates the FProvedorErros
            // that the handler clears.
            this.SelectedIndexChanged += new System.EventHandler(this.ValidacaoComboBox_SelectedIndexChanged);
            InitializeComponent();
        }

        public ValidacaoComboBox(IContainer container)
            : this()
        {
            // Registers the combo with a designer container, so the container disposes it together
            // with its other components.
            container.Add(this);
        }

        #region Eventos

        private void ValidacaoComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // On a frBase form with IgnoraAlteracaoSituacaoCadastro set, selection changes must
            // leave the navigator alone; on any other form the change counts.
            bool ehPrincipal = true;
            if (this.FindForm() is Base.frBase)
                ehPrincipal = !(this.FindForm() as Base.frBase).IgnoraAlteracaoSituacaoCadastro;
            if (FControleNavegacao != null && ehPrincipal && this.Enabled)
            {
                // An empty navigator (snVazio) has no record to edit and stays as it is; any other
                // status switches to insert/edit state.
                if (FControleNavegacao.StatusNavegacao != Componentes.StatusNavegacao.snVazio)
                {
                    FControleNavegacao.EstadoInsercaoEdicao();
                }
            }
            // A new selection removes the previous error; a required combo is only checked again
            // on the next Validating.
            FProvedorErros.Clear();
        }
       
        #endregion Eventos

        #region Controles
        /// <summary>
        /// Clears a stale error after the navigator's AposIncluir; the AposIgnorar handler below
        /// does the same.
        /// </summary>
        private void FControleNavegacao_AposIncluir(object sender, System.EventArgs e)
        {
            FProvedorErros.Clear();
        }
        private void FControleNavegacao_AposIgnorar(object sender, System.EventArgs e)
        {
            FProvedorErros.Clear();
        }

        #endregion Controles

        #region Validacao

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (!Valida())
                if (onErroValidacao != null)
                    onErroValidacao(this, new EventArgs());
            // The navigator handlers are wired here, so they exist only after the first
            // validation; removing before adding keeps a single subscription however often
            // Validating runs.
            if (FControleNavegacao != null)
            {
                FControleNavegacao.AposIncluir -= FControleNavegacao_AposIncluir;
                FControleNavegacao.AposIgnorar -= FControleNavegacao_AposIgnorar;
                FControleNavegacao.AposIncluir += FControleNavegacao_AposIncluir;
                FControleNavegacao.AposIgnorar += FControleNavegacao_AposIgnorar;
            }
            // base.OnValidating raises the Validating event after the own check; e.Cancel is never
            // set here, so focus can still leave an invalid combo.
            base.OnValidating(e);
        }

        /// <summary>
        /// Validar os dados do controle
        /// </summary>
        /// <returns></returns>
        private bool Valida()
        {
            // Clearing first ensures that a passing check never leaves an older error visible.
            FProvedorErros.Clear();

            if (!ValidaMesmoInvisivelOuDisable)
            {
                if (!this.Enabled || !this.Visible)
                {
                    return true;
                }
            }

            // Text is the displayed text, so a combo with nothing selected and nothing typed
            // fails, while any typed text passes.
            if (Obrigatorio && string.IsNullOrEmpty(Text))
            {
                Erro(FTraducao.TraduzTag(20000));
                return false;
            }

            return true;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Disabling the combo drops its error whatever ValidaMesmoInvisivelOuDisable says.
            if (!this.Enabled)
            {
                FProvedorErros.Clear();
            }

            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Apresentar mensagem de erro
        /// </summary>
        /// <param name="mensagem"></param>
        private void Erro(string mensagem)
        {
            // Shows the message next to the control, then lets a frBase form record this control
            // as invalid through Invalida.
            FProvedorErros.SetError(this, mensagem);

            Form wForm = FindForm();
            if (wForm is Base.frBase)
            {
                ((Base.frBase)wForm).Invalida(this);
            }
        }
        #endregion

        public void PreencheComEnum(System.Type TipoEnumerador)
        {
            // Reads the enum's DefaultValue attribute; the result is null when the enum declares
            // none.
            object defaultValueEnum = Componentes.Atributos.LeitorAtributo.RecuperaDefaultValueAttribute(TipoEnumerador);

            IList<ItemComboBoxVO> listaItensCombo = PopulaComboBox.MontaListaTraduzida(TipoEnumerador);

            // DisplayMember and ValueMember name the ItemComboBoxVO properties that are shown and
            // returned. Assigning DataSource and the selection raises SelectedIndexChanged, so the
            // navigation handler above runs here too.
            this.DisplayMember = "Texto";
            this.ValueMember = "Valor";
            // With no DefaultValue the first item is chosen, which requires the translated list to
            // hold at least one item.
            this.DataSource = listaItensCombo;

            // Se existir algum item com o valor igual
            // ao valor do atributo DefaultValue, seleciona-o
            // na combobox.
            if (defaultValueEnum != null)
                this.SelectedValue = defaultValueEnum;
            else
                this.SelectedIndex = 0;
        }
        /// <summary>
        /// Disposing the components container also disposes the ErrorProvider created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary>
        /// Creates the ErrorProvider inside components, so that Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
