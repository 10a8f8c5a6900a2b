/*
 * Masked text box that validates its text against a required flag, a regular expression and an
 * optional AbstractProvedorValidacao. Failures are shown through its ErrorProvider and reported to
 * a frBase form through Invalida. Validation runs on Validating and also on every TextChanged when
 * ValidaEmTempoDeDigitacao is set. Before each check, a Preset other than Nenhum or Customizado
 * reloads the expression and the provider from LeitorPreset. Text changes also move a linked
 * Navegacao into insert/edit state unless the form ignores status changes. On leaving, decimal
 * masks under Decimais or Customizado and masks under Inteiros get their text padded with zeros,
 * and on entering the caret is moved to the start.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.Atributos;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;

namespace Alnolor.MGV7.Formularios.Controles
{
    /// <summary>
    /// Controle visual para a entrada de textos em formulários.
    /// </summary>
    public class ValidacaoMaskedTextBox : MaskedTextBox
    {
        private ErrorProvider FProvedorErros;
        private Componentes.Navegacao FControleNavegacao;
        private TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();
        /// <summary>
        /// Translation tag for format errors; when it is left at 0, Erro falls back to tag 20007.
        /// </summary>
        private int FTagErro = 0;
        /// <summary>
        /// Pattern used by Valida; it is replaced from LeitorPreset for any preset other than
        /// Nenhum and Customizado.
        /// </summary>
        private string FExpressaoRegular = string.Empty;
        private AbstractProvedorValidacao FProvedorValidacao = null;
        private PresetProvedorValidacaoEnum FPreset = PresetProvedorValidacaoEnum.Nenhum;
        /// <summary>
        /// Boxes start out required.
        /// </summary>
        private bool FObrigatorio = true;
        /// <summary>
        /// When true, every TextChanged runs Valida and shows or clears the error at once.
        /// </summary>
        private bool FValidaEmTempoDeDigitacao = true;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Retorna o controle ErrorProvider referente
        /// ao controle de validação, permitindo que seja
        /// posicionado conforme a this do formulário
        /// em tempo de edição.
        /// </summary>
        public ErrorProvider ProvedorErros
        {
            get { return FProvedorErros; }
        }

        /// <summary>
        /// Define o texto a ser apresentado
        /// no evendo de validação do controle.
        /// </summary>
        public int TagErro
        {
            get { return FTagErro; }
            set { FTagErro = value; }
        }

        /// <summary>
        /// Expressão regular
        /// a ser usada na validação do controle
        /// </summary>
        public string ExpressaoRegular
        {
            get { return FExpressaoRegular; }
            set
            {
                // The pattern is checked before it is stored, so an invalid expression raises
                // ExpressaoRegularInvalidaException and the previous value is kept.
                if (ExpressaoRegularAttribute.ValidaPadraoExpressaoRegular(value))
                {
                    FExpressaoRegular = value;
                }
                else
                {
                    throw new ExpressaoRegularInvalidaException(FTraducao.TraduzTag(20002));
                }
            }
        }

        public Componentes.Navegacao ControleNavegacao
        {
            get { return FControleNavegacao; }
            set
            {
                // Unhooks from the old navigator so it stops clearing this box's errors; removing
                // before adding on the new one keeps a single subscription when the same navigator
                // is assigned again.
                if (FControleNavegacao != null)
                {
                    FControleNavegacao.AposIncluir -= FControleNavegacao_AposIncluir;
                }
                FControleNavegacao = value;
                if (FControleNavegacao != null)
                {
                    FControleNavegacao.AposIncluir -= FControleNavegacao_AposIncluir;
                    FControleNavegacao.AposIncluir += FControleNavegacao_AposIncluir;
                }
            }
        }

        /// <summary>
        /// Provedor de validação de 
        /// regras diferentes da ExpressaoRegular
        /// </summary>
        public AbstractProvedorValidacao ProvedorValidacao
        {
            get { return FProvedorValidacao; }
            set
            {
                // Re-hooking here only ensures that the AposIncluir handler is attached exactly
                // once.
                FProvedorValidacao = value;
                if (FControleNavegacao != null)
                {
                    FControleNavegacao.AposIncluir -= FControleNavegacao_AposIncluir;
                    FControleNavegacao.AposIncluir += FControleNavegacao_AposIncluir;
                }
            }
        }

        /// <summary>
        /// Define o preset de padrões a serem
        /// usados na validação do controle.
        /// Ao selecionar qualquer valor diferente de 'Nenhum',
        /// a ExpressaoRegular
        /// e o ProvedorValidacao atuais serão sobrepostos.
        /// </summary>
        public PresetProvedorValidacaoEnum Preset
        {
            get { return FPreset; }
            set { FPreset = value; }
        }

        public bool Obrigatorio
        {
            get { return FObrigatorio; }
            set { FObrigatorio = value; }
        }

        /// <summary>
        /// Define se a validação vai ser realizada em tempo de digitação
        /// </summary>
        public bool ValidaEmTempoDeDigitacao
        {
            get { return FValidaEmTempoDeDigitacao; }
            set { FValidaEmTempoDeDigitacao = value; }
        }

        public ValidacaoMaskedTextBox()
        {
            InitializeComponent();
        }
        #region Controles
        /// <summary>
        /// A newly included record starts with no error shown.
        /// </summary>
        private void FControleNavegacao_AposIncluir(object sender, EventArgs e)
        {
            FProvedorErros.Clear();
        }

        #endregion Controles

        #region Validacao

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // The old error is cleared first, and base.OnValidating raises Validating before the
            // own checks, so external handlers also run for disabled boxes. e.Cancel is never set,
            // so focus can leave an invalid box.
            this.FProvedorErros.Clear();
            base.OnValidating(e);
            if (!this.Enabled)
            {
                return;
            }
            else if (Obrigatorio && this.Text == string.Empty)
            {
                // An empty required box gets tag 20000 regardless of Preset; with Preset Nenhum,
                // Valida alone would accept it.
                Erro(20000);
            }
            else if (!Valida())
            {
                // Format failures use TagErro, so each box can show its own message.
                Erro(FTagErro);
            }
        }

        /// <summary>
        /// Apresentar mensagem de erro
        /// </summary>
        /// <param name="mensagem"></param>
        private void Erro(int mensagemTag)
        {
            string msg;
            // A TagErro left at 0 falls back to the generic tag 20007.
            if (mensagemTag == 0)
            {
                msg = FTraducao.TraduzTag(20007);
            }
            else
            {
                msg = FTraducao.TraduzTag(mensagemTag);
            }
            FProvedorErros.SetError(this, msg);

            Form wForm = base.FindForm();
            if (wForm is Base.frBase)
            {
                ((Base.frBase)wForm).Invalida(this);
            }
        }

        /// <summary>
        /// Validar os dados do controle
        /// </summary>
        /// <returns></returns>
        private bool Valida()
        {
            bool wResult = false;

            if (!this.Enabled)
            {
                return true;
            }

            // An empty optional box passes before any pattern is applied.
            if (!Obrigatorio && this.Text == string.Empty)
            {
                wResult = true;
            }
            else if (Preset != PresetProvedorValidacaoEnum.Nenhum)
            {
                // Presets are resolved again on every call, so a change to Preset takes effect on
                // the next check with no other setup.
                DefineValidadores();

                // With Customizado and no ExpressaoRegular set, the empty pattern matches any text
                // and leaves the provider as the only check. A pattern that is not anchored lets
                // IsMatch succeed on any matching substring.
                Regex wExpressaoRegular = new Regex(FExpressaoRegular);

                wResult = wExpressaoRegular.IsMatch(this.Text);

                // The provider runs only after the pattern has matched.
                if (wResult && ProvedorValidacao != null)
                {
                    wResult = ProvedorValidacao.Valida(this.Text);
                }
            }
            else
            {
                // With Preset Nenhum no format is enforced.
                wResult = true;
            }

            return wResult;
        }

        /// <summary>
        /// Sempre que cada controle for desabilitado
        /// retirar quaisquer erros pendentes, se 
        /// este controle estiver com o erro sendo apresentado
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            if (!this.Enabled)
            {
                this.FProvedorErros.Clear();
            }

            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Define que a ExpressaoRegular
        /// e o ProvedorValidacao devem
        /// ser reconfigurados conforme os parametros
        /// do Enum PresetProvedorValidacaoEnum
        /// </summary>
        private void DefineValidadores()
        {
            // Customizado keeps whatever ExpressaoRegular and ProvedorValidacao were set directly.
            if (FPreset != PresetProvedorValidacaoEnum.Nenhum &&
                FPreset != PresetProvedorValidacaoEnum.Customizado)
            {
                FExpressaoRegular = LeitorPreset.ObtemExpressaoRegular(FPreset);
                AbstractProvedorValidacao wProvedorValidacao = LeitorPreset.ObtemProvedorValidacao(FPreset);

                // The preset's provider replaces the current one only when none is set or the
                // types differ, so a same-type provider assigned by the caller keeps its settings,
                // and a null from LeitorPreset never clears an existing provider.
                if (FProvedorValidacao == null || wProvedorValidacao != null && wProvedorValidacao.GetType() != FProvedorValidacao.GetType())
                {
                    FProvedorValidacao = wProvedorValidacao;
                }
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The ErrorProvider lives in components, and TextChanged is wired here so that typing-time
        /// validation starts together with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            this.TextChanged += new System.EventHandler(this.ValidacaoTextBox_TextChanged);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

        
        #endregion

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == 8 && ProvedorValidacao != null && !ProvedorValidacao.TrataBackspace)
            {
                base.OnKeyPress(e);
            }
            else if (e.KeyChar == 22 || e.KeyChar == 3)
            {
                base.OnKeyPress(e);
            }
            else
                base.OnKeyPress(e);
        }

        private void ValidacaoTextBox_TextChanged(object sender, EventArgs e)
        {
            // A frBase form with IgnoraAlteracaoSituacaoCadastro set keeps text changes from
            // touching the navigator.
            bool ehPrincipal = true;
            if (this.FindForm() is Base.frBase)
                ehPrincipal = !(this.FindForm() as Base.frBase).IgnoraAlteracaoSituacaoCadastro;
            // Text changes made in code, including the zero padding in OnLeave, also reach this
            // handler and can move the navigator into edit state.
            if (FControleNavegacao != null && ehPrincipal && this.Enabled)
                if (FControleNavegacao.StatusNavegacao != Componentes.StatusNavegacao.snVazio)
                    FControleNavegacao.EstadoInsercaoEdicao();
            if (FValidaEmTempoDeDigitacao)
            {
                // Valida has no separate required check, so while typing an empty required box
                // fails only if the preset's pattern rejects empty text.
                if (Valida())
                {
                    FProvedorErros.Clear();
                }
                else
                {
                    Erro(FTagErro);
                }
            }
        }

        /// <summary>
        /// Delegate used to post PosicionaCursor through BeginInvoke.
        /// </summary>
        private delegate void OnPosicionaCursorDelegate(int posicao);

        /// <summary>
        /// Ao sair do controle, completa o texto com zeros
        /// conforme a máscara definida.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            // Leave is raised before any padding is applied, so Leave handlers see the unpadded
            // text.
            base.OnLeave(e);

            

            // Decimal padding needs a '.' in the mask, because its position splits the integer
            // width from the decimal width.
            if ((FPreset == PresetProvedorValidacaoEnum.Decimais ||
                FPreset == PresetProvedorValidacaoEnum.Customizado)
                && Mask.Contains("."))
            {
                string s;
                // The integer width is the number of mask characters before the first '.'; the
                // same index is used to cut Text, which is padded to the mask length first.
                string texto = this.Text.PadRight(Mask.Length);
                int parteInteiraTamanho = Mask.Substring(0, Mask.IndexOf(".")).Length;
                string parteInteiraValue = texto.Substring(0, Mask.IndexOf(".")).Replace(" ", string.Empty).PadLeft(parteInteiraTamanho, '0');
                int parteDecimalTamanho = Mask.Substring(Mask.IndexOf(".") + 1).Length;
                // Example with mask "000.00": the Text "12 ,5 " gives the integer part "012" and
                // the decimals "50", giving "012,50". The Text "12 ," ends with a comma and gets
                // "012,00".
                if (this.Text.EndsWith(","))
                    s = string.Empty.PadRight(parteDecimalTamanho, '0');
                else
                    s = texto.Substring(Mask.IndexOf(".") + 1).Replace(' ', '0').PadRight(parteDecimalTamanho, '0');
                // The separator written back is always a comma.
                this.Text = parteInteiraValue + "," + s;
            }
            else if (FPreset == PresetProvedorValidacaoEnum.Inteiros &&
                !String.IsNullOrEmpty(Mask))
            {
                // Pads on the left to the full mask length; for example, mask "00000" with Text
                // "42" gives "00042", and text already as long as the mask is left unchanged.
                int firstIndexToMask = Mask.Length;
                string maskedValue = this.Text.PadLeft(firstIndexToMask, '0');
                this.Text = maskedValue;
            }
        }

        private void PosicionaCursor(int posicao)
        {
            this.SelectionStart = posicao;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // BeginInvoke posts the caret move to the message queue, so it runs after the current
            // focus handling has finished and leaves the caret at position 0.
            this.BeginInvoke(new OnPosicionaCursorDelegate(PosicionaCursor), 0);
        }
    }
}
