/*
 * Text box with the same required, expression and provider validation as the masked box, plus
 * keystroke filtering. With typing-time validation on and a provider set, each typed character
 * goes to the provider's ValidaEntrada, which returns the new text that replaces the old one. When
 * the provider is an EtiquetaProvedorValidacao, the box acts as a fixed label: input is wrapped
 * into lines of QuantidadeCaracteresPorLinha, capped by a character limit derived from
 * QuantidadeMaximaDeLinhas, and pasted text is merged and rewrapped. FTextoAtual keeps the last
 * accepted label text, so a paste that is too large can be undone. Ctrl+C copies through
 * CopiaTexto, and the Inteiros preset converts the text on leaving.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using System.Collections.Generic;
using System.Text;
using Alnolor.MGV7.Formularios.Controles.Atributos;

namespace Alnolor.MGV7.Formularios.Controles
{
    /// <summary>
    /// Controle visual para a entrada de textos em formulários.
    /// </summary>
    public class ValidacaoTextBox : TextBox
    {
        public ErrorProvider ProvedorErros
        {
            get { return FProvedorErros; }
        }
        public int TagErro
        {
            get { return FTagErro; }
            set { FTagErro = value; }
        }
        public string ExpressaoRegular
        {
            get { return FExpressaoRegular; }
            set
            {
                // An invalid pattern raises ExpressaoRegularInvalidaException, and the previous
                // pattern stays.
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
                // Unhooks from the old navigator; removing before adding on the new one keeps a
                // single AposIncluir subscription even when the same navigator is assigned again.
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
        public AbstractProvedorValidacao ProvedorValidacao
        {
            get { return FProvedorValidacao; }
            set
            {
                // Re-hooking here only ensures a single AposIncluir subscription.
                FProvedorValidacao = value;
                if (FControleNavegacao != null)
                {
                    FControleNavegacao.AposIncluir -= FControleNavegacao_AposIncluir;
                    FControleNavegacao.AposIncluir += FControleNavegacao_AposIncluir;
                }
            }
        }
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
        public bool ValidaEmTempoDeDigitacao
        {
            get { return FValidaEmTempoDeDigitacao; }
            set { FValidaEmTempoDeDigitacao = value; }
        }

        private TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();
        /// <summary>
        /// Last label text accepted by ValidaEntrada; it is restored when a paste would exceed the
        /// label limit.
        /// </summary>
        private string FTextoAtual = string.Empty;
        /// <summary>
        /// Set by Ctrl+V on a label box and reset by the next ValidaEntrada, which then merges the
        /// clipboard text.
        /// </summary>
        private bool eventoColarDisparado = false;
        private int FPosicaoCursorAtual = 0;
        private ErrorProvider FProvedorErros;
        private int FTagErro = 0;
        /// <summary>
        /// Translation tag used when a label box reaches its character limit.
        /// </summary>
        private int FTagErroLimiteMaxDeCaracteresAtingido = 17028;
        private string FExpressaoRegular = string.Empty;
        private AbstractProvedorValidacao FProvedorValidacao = null;
        private PresetProvedorValidacaoEnum FPreset = PresetProvedorValidacaoEnum.Nenhum;
        /// <summary>
        /// Boxes start out required.
        /// </summary>
        private bool FObrigatorio = true;
        private bool FValidaEmTempoDeDigitacao = true;
        private Componentes.Navegacao FControleNavegacao;

        private System.ComponentModel.IContainer components;

        public ValidacaoTextBox()
        {
            InitializeComponent();
        }

        #region Controles
        private void FControleNavegacao_AposIncluir(object sender, EventArgs e)
        {
            FProvedorErros.Clear();
        }

        #endregion Controles

        #region Validacao

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Clears the old error first and raises Validating through base before the own checks;
            // e.Cancel is never set.
            this.FProvedorErros.Clear();
            base.OnValidating(e);
            if (!this.Enabled || !this.Visible)
            {
                return;
            }
            else if (Obrigatorio && this.Text.Trim() == String.Empty)
            {
                // Trim makes whitespace-only text count as empty for the required check, while
                // Valida compares the untrimmed text.
                Erro(20000);
            }
            else if (!Valida())
            {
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
            // Tag 0 falls back to the generic tag 20007.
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

            // Hidden or disabled boxes always pass.
            if (!this.Enabled || !this.Visible)
            {
                return true;
            }

            // Only a truly empty optional box skips the pattern; whitespace-only text is still
            // checked.
            if (!Obrigatorio && this.Text == String.Empty)
            {
                wResult = true;
            }
            else if (Preset != PresetProvedorValidacaoEnum.Nenhum)
            {
                // Presets are resolved on each call, so the pattern and provider follow the
                // current Preset.
                DefineValidadores();

                // An empty pattern matches anything, and a pattern that is not anchored succeeds
                // on any matching substring.
                Regex wExpressaoRegular = new Regex(FExpressaoRegular);

                wResult = wExpressaoRegular.IsMatch(this.Text);

                if (wResult && ProvedorValidacao != null)
                {
                    wResult = ProvedorValidacao.Valida(this.Text);
                }
            }
            else
            {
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
            if (FPreset != PresetProvedorValidacaoEnum.Nenhum &&
                FPreset != PresetProvedorValidacaoEnum.Customizado)
            {
                FExpressaoRegular = LeitorPreset.ObtemExpressaoRegular(FPreset);
                AbstractProvedorValidacao wProvedorValidacao = LeitorPreset.ObtemProvedorValidacao(FPreset);

                // Keeps a caller-set provider of the same type along with its settings; a null
                // from LeitorPreset leaves the current provider in place.
                if (FProvedorValidacao == null || wProvedorValidacao != null && wProvedorValidacao.GetType() != FProvedorValidacao.GetType())
                {
                    FProvedorValidacao = wProvedorValidacao;
                }
            }
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

        #region Copiar e Colar

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Delete produces no KeyPress, so its effect on the text is validated here after the
            // key is released.
            if (e.KeyCode == Keys.Delete)
            {
                ValidaEntrada();
            }
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Backspace (char 8) goes straight to the base control when the provider does not
            // handle backspace.
            if (e.KeyChar == 8 && ProvedorValidacao != null && !ProvedorValidacao.TrataBackspace)
            {
                base.OnKeyPress(e);
            }
            else
            {
                int selectionStart, caret;

                string outString;

                // Because && binds tighter than ||, backspace always takes this branch, while
                // Ctrl+X (24) takes it only when text is selected. The base control edits the
                // text, and the navigator moves to edit state.
                if (e.KeyChar == 8 || e.KeyChar == 24 && this.SelectionLength > 0)
                {
                    base.OnKeyPress(e);

                    if (FValidaEmTempoDeDigitacao)
                    {
                        bool ehPrincipal = true;
                        if (this.FindForm() is Base.frBase)
                            ehPrincipal = !(this.FindForm() as Base.frBase).IgnoraAlteracaoSituacaoCadastro;
                        if (FControleNavegacao != null && this.Enabled && ehPrincipal)
                            if (FControleNavegacao.StatusNavegacao != Componentes.StatusNavegacao.snVazio)
                                FControleNavegacao.EstadoInsercaoEdicao();
                    }
                    else
                    {
                        // Without typing-time validation, any error still shown is removed.
                        if (FProvedorErros != null)
                            FProvedorErros.Clear();
                    }
                }
                else if ((e.KeyChar == 22 || e.KeyChar == 26) || e.KeyChar == 3)
                {
                    // Copy (3), paste (22) and undo (26) go to the base control, except that copy
                    // is dropped on a read-only box.
                    if ((e.KeyChar == 3) && this.ReadOnly == true)
                        return;

                    // Copiar e Colar
                    base.OnKeyPress(e);
                }
                else
                {
                    // For a label box with no selection, typing stops at lines × characters per
                    // line, plus 2 for each CRLF between lines; for example, 3 lines of 10 give 30
                    // + 4 = 34 characters.
                    if((ProvedorValidacao is EtiquetaProvedorValidacao) && this.SelectionLength == 0 && this.Text.Length >= (
                        ((EtiquetaProvedorValidacao)ProvedorValidacao).QuantidadeCaracteresPorLinha * ((EtiquetaProvedorValidacao)ProvedorValidacao).QuantidadeMaximaDeLinhas) + (((EtiquetaProvedorValidacao)ProvedorValidacao).QuantidadeMaximaDeLinhas - 1) * 2)
                    {
                        Erro(FTagErroLimiteMaxDeCaracteresAtingido);
                        e.Handled = true;
                    }
                        
                    // Only a keystroke that was not already rejected reaches the provider.
                    if (e.Handled == false)
                    {
                        // Resolves the preset first, so the provider used below matches the
                        // current Preset.
                        DefineValidadores();
                        if (ValidaEmTempoDeDigitacao && ProvedorValidacao != null)
                        {
                            // beforeText is Text with the selection removed, which is what remains
                            // once the key replaces the selection; the provider returns the full
                            // text after the key is inserted at selectionStart.
                            int end = this.SelectionStart + this.SelectionLength;
                            string beforeText = this.Text.Substring(0, this.SelectionStart);
                            beforeText += this.Text.Substring(end, this.Text.Length - end);
                            selectionStart = this.SelectionStart;
                            outString = beforeText;
                            caret = beforeText.Length;

                            // A box that is full with nothing selected keeps beforeText and drops
                            // the key; label boxes are exempt because their limit is checked by
                            // line count rather than by MaxLength.
                            if (!(this.Text.Length >= this.MaxLength && this.SelectionLength <= 0) || FProvedorValidacao is EtiquetaProvedorValidacao)
                            {
                                outString = ProvedorValidacao.ValidaEntrada(
                                    beforeText,
                                    e.KeyChar,
                                    selectionStart);
                            }

                            // A result longer than a non-zero MaxLength is discarded and reported
                            // with TagErro.
                            if (this.MaxLength != 0 && outString.Length > this.MaxLength)
                            {
                                outString = beforeText;
                                Erro(FTagErro);
                            }

                            if (outString != beforeText)
                            {
                                this.Text = outString;
                            }
                            // The caret moves by how much the text grew. For example, Text "1234"
                            // with the caret at 2 and a provider result of "12534" gives a growth
                            // of 1, so the caret ends at 3. A rejected key with no selection
                            // leaves the caret where it was.
                            caret = this.Text.Length - caret;
                            selectionStart += caret;
                            if (selectionStart <= this.Text.Length && selectionStart >= 0)
                            {
                                this.Select(selectionStart, 0);
                            }
                            // Marking the key handled keeps the base control from inserting the
                            // character a second time.
                            e.Handled = true;
                        }
                    }
                    // base.OnKeyPress still raises KeyPress for subscribers, even when the key was
                    // handled here.
                    base.OnKeyPress(e);
                    this.ScrollToCaret();

                    if (FValidaEmTempoDeDigitacao)
                        ValidaEntrada();
                    else
                    {
                        if (FProvedorErros != null) FProvedorErros.Clear();
                    }
                }
            }
        }

        private void ValidaEntrada()
        {
            // Read-only boxes are neither validated nor changed.
            if (this.ReadOnly == true)
                return;
            
            bool ehPrincipal = true;
            if (this.FindForm() is Base.frBase)
                ehPrincipal = !(this.FindForm() as Base.frBase).IgnoraAlteracaoSituacaoCadastro;
            if (FControleNavegacao != null && this.Enabled && ehPrincipal)
                if (FControleNavegacao.StatusNavegacao != Componentes.StatusNavegacao.snVazio)
                    FControleNavegacao.EstadoInsercaoEdicao();

            #region EtiquetaProvedorValidacao

            if (ProvedorValidacao is EtiquetaProvedorValidacao)
            {
                string textoOriginal = this.Text;
                string textoOriginal2 = this.Text;
                string textoFusao = this.Text;
                string texteCopiado = string.Empty;

                // Ctrl+V on a label box sets this flag; the clipboard text is appended to the end
                // of the current text, not inserted at the caret.
                if (eventoColarDisparado)
                {
                    // Fundindo o texto que foi colado ao texto
                    texteCopiado = Clipboard.GetText();
                    textoFusao += texteCopiado;
                    eventoColarDisparado = false;
                }

                #region Matematica

                int selectionStart = this.SelectionStart;

                int maximoDeLinhas = ((EtiquetaProvedorValidacao)ProvedorValidacao).QuantidadeMaximaDeLinhas;
                int tamanhoLinha = ((EtiquetaProvedorValidacao)ProvedorValidacao).QuantidadeCaracteresPorLinha;
                int quantidadeCaracteresMaxima = maximoDeLinhas * tamanhoLinha;
                // Limit that includes the CRLF pairs between lines; for example, 2 lines of 20
                // give 40 + 2 = 42.
                int ceqTamanhoLinhaQuantidadeMaximaLinhaMenos1 = quantidadeCaracteresMaxima + (maximoDeLinhas - 1) * 2;

                #endregion Matematica

                // Only a merged paste can make textoFusao longer than the current text; when it
                // reaches the limit, the last accepted text is put back and the error is shown.
                if (textoOriginal.Length < textoFusao.Length && textoFusao.Length >= ceqTamanhoLinhaQuantidadeMaximaLinhaMenos1)
                {
                    // Permite apenas o limite do tamanho da etiqueta

                    int selStart = textoOriginal.Length - textoFusao.Length;

                    if (selectionStart - selStart > 0)
                        selectionStart -= selStart;

                    this.Text = FTextoAtual;
                    this.Select(selectionStart, 0);

                    Erro(FTagErroLimiteMaxDeCaracteresAtingido);
                    return;
                }

                // Line breaks are left out when the merged text is compared with the raw character
                // capacity; a paste that fits replaces the text to be wrapped with the merged
                // text.
                string textoTemporario = textoFusao.Replace("\r\n", "");

                if (textoTemporario.Length < quantidadeCaracteresMaxima && texteCopiado != string.Empty)
                {
                    int selLength = textoFusao.Length - textoOriginal.Length;
                    textoOriginal = textoFusao;
                }

                // Rewraps the text to the line width, and FTextoAtual keeps the result for later
                // restores.
                textoOriginal = TrataTextoEtiqueta(textoOriginal, tamanhoLinha);
                FTextoAtual = textoOriginal;
                FPosicaoCursorAtual = this.SelectionStart;
                this.Text = textoOriginal;

                if (texteCopiado != string.Empty)
                {
                    int selStart = selectionStart;

                    int offset = 2;
                    int offsetSelectionStart = tamanhoLinha;
                    // Line boundaries in the wrapped text lie first at tamanhoLinha and then every
                    // tamanhoLinha + 2 (the CRLF), for example 10, 22 and 34 for a width of 10. If
                    // the paste crossed a boundary at or before the caret, the caret is pushed 2
                    // past the inserted CRLF, and only the first crossing is counted.
                    for (int i = 1; i < maximoDeLinhas; i++)
                    {
                        if (selectionStart >= offsetSelectionStart && selectionStart - texteCopiado.Length <= offsetSelectionStart)
                        {
                            selStart += offset;
                            break;
                        }
                        offsetSelectionStart = (tamanhoLinha + 2) + offsetSelectionStart;
                    }

                    selectionStart = selStart;
                }

                // After a paste, the caret is shifted by the difference between the lengths before
                // and after wrapping, as long as the shifted position stays above 0.
                if (texteCopiado != string.Empty && selectionStart - (textoOriginal2.Length - this.Text.Length) > 0)
                    selectionStart -= (textoOriginal2.Length - this.Text.Length);

                this.Select(selectionStart, 0);
            }

            #endregion EtiquetaProvedorValidacao

            // Every path that reaches this point, including boxes without a label provider, ends
            // with a full Valida that shows or clears the error.
            if (Valida())
            {
                FProvedorErros.Clear();
            }
            else
            {
                Erro(FTagErro);
            }
        }

        private void CopiaTexto()
        {
            // Nothing is copied from a read-only box or when there is no selection; otherwise the
            // selected text replaces the clipboard text.
            if (this.ReadOnly == true || string.IsNullOrEmpty(this.SelectedText))
                return;

            System.Windows.Forms.Clipboard.SetText(this.SelectedText);
        }

        /// <summary>
        /// Example with width 5: "abcdefg\r\nxy" gives "abcde\r\nfgxy", because the overflow "fg"
        /// is carried into the next line rather than becoming a line of its own; "abcdefghijkl"
        /// gives "abcde\r\nfghij\r\nkl".
        /// </summary>
        private string TrataTextoEtiqueta(string texto, int qtdCaracteresLinha)
        {
            string linha;
            string[] textoSplit;
            StringBuilder novoTexto = new StringBuilder();
            string proximaLinha = string.Empty;
            int cont = 1;

            textoSplit = texto.Split(new string[] { "\r\n" }, StringSplitOptions.None);

            foreach (string t in textoSplit)
            {
                linha = proximaLinha + t;
                if (linha.Length > qtdCaracteresLinha)
                {
                    // The width check keeps a width of 0 from looping without end, since
                    // Substring(0) would never shorten the line.
                    while (qtdCaracteresLinha > 0 && linha.Length > qtdCaracteresLinha)
                    {
                        novoTexto.Append(linha.Substring(0, qtdCaracteresLinha));
                        novoTexto.Append("\r\n");
                        linha = linha.Substring(qtdCaracteresLinha);
                    }
                    proximaLinha = linha;
                }
                else if (linha.Length > 0 || cont < textoSplit.Length)
                {
                    // Empty segments are kept as blank lines, except the last one, so a text
                    // ending in CRLF does not gain an extra blank line.
                    novoTexto.Append(linha);
                    novoTexto.Append("\r\n");
                    proximaLinha = string.Empty;
                }

                cont++;
            }

            if (proximaLinha.Length > 0)
            {
                novoTexto.Append(proximaLinha);
                novoTexto.Append("\r\n");
            }

            linha = novoTexto.ToString();
            // The CRLF appended after the last line is removed unless the input itself ended with
            // one.
            if (linha.LastIndexOf("\r\n") > -1 && !texto.EndsWith("\r\n"))
                return linha.Remove(linha.LastIndexOf("\r\n"));
            else
                return linha;
        }

        protected override void OnLeave(EventArgs e)
        {
            // Text is replaced with the result of Componentes.Metodos.TiraZerosEsquerda before
            // base.OnLeave, so Leave handlers see the converted value; the change also raises
            // TextChanged.
            if (FPreset == PresetProvedorValidacaoEnum.Inteiros)
            {
                this.Text = Componentes.Metodos.TiraZerosEsquerda(this.Text);
            }
            base.OnLeave(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control)
            {
                // For a label box the flag makes ValidaEntrada merge the clipboard text; other
                // boxes are only revalidated as they stand, and the base control still handles the
                // key.
                if (ProvedorValidacao is EtiquetaProvedorValidacao)
                {
                    eventoColarDisparado = true;
                    // For a label box the key press is suppressed so that the paste only goes
                    // through ValidaEntrada and is not inserted by the base control.
                    e.SuppressKeyPress = true;
                }

                ValidaEntrada();
            }

            if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control)
            {
                // CopiaTexto does the copy and skips read-only boxes and empty selections;
                // suppressing the key keeps the base control from copying as well.
                e.SuppressKeyPress = true;

                CopiaTexto();
            }

            base.OnKeyDown(e);
        }

        #endregion

        #endregion
    }
}
