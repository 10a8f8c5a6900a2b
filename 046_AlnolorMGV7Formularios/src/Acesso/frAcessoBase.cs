/*
 * Base form for access screens: it turns message tags into translated text and shows it, puts
 * error marks on blank input controls, and translates its own texts on load. TraduzTag is the
 * shared lookup. MostraMensagem sends only numeric tags through it, MostraMensagemExclamacao sends
 * every tag, and ValidaDados uses tag 101 as the mark text. Each of these three methods catches
 * its own exceptions, logs them with the current user code and shows the handled error instead of
 * rethrowing. The constructor builds FErrorProvider, so it exists before any validation runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Acesso
{
    public class frAcessoBase : Alnolor.MGV7.Formularios.Base.frBase
    {
        /// <summary>
        /// ValidaDados only adds marks to this provider and clears none, so a control that was
        /// blank on an earlier check keeps its mark until other code clears it.
        /// </summary>
        internal ErrorProvider FErrorProvider;
        /// <summary>
        /// Owns FErrorProvider, so disposing this container in Dispose also disposes the provider.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frAcessoBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a fixed, untranslated message, then ends the whole application.
        /// </summary>
        protected internal override void ErroConexao()
        {
            MessageBox.Show(this, "Banco de dados inacessível.", "Banco de dados inacessível.", MessageBoxButtons.OK);
            Application.Exit();
        }

        protected void MostraMensagem(string tag)
        {
            try
            {
                string texto = tag;
                int valor;

                // Only numeric tags are translated; any other text is shown as given.
                if (int.TryParse(tag, out valor))
                {
                    // TryParse also accepts a sign and surrounding spaces, so "-5" or " 101" count
                    // as numeric and reach TraduzTag unchanged, spaces included.
                    texto = TraduzTag(tag);
                }

                Mensagem.Erro(this, texto);
            }
            catch (Exception e)
            {
                // Failures in translation or display are logged here and shown to the user rather
                // than passed to the caller.
                MGV7.Comuns.LoggerApp.GeraLog(CategoriaLogAplicacao.ErroAplicacao, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                Mensagem.Erro(this, MGV7.Comuns.Utils.Funcoes.TrataErro(e));
            }
        }

        protected void MostraMensagemExclamacao(string tag)
        {
            try
            {
                // Unlike MostraMensagem, every tag goes through translation, even non-numeric
                // text.
                string texto = TraduzTag(tag);

                Mensagem.Exclamacao(this, texto);
            }
            catch (Exception e)
            {
                MGV7.Comuns.LoggerApp.GeraLog(CategoriaLogAplicacao.ErroAplicacao, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                Mensagem.Erro(this, MGV7.Comuns.Utils.Funcoes.TrataErro(e));
            }
        }

        /// <summary>
        /// Checks every control, so each blank one gets its own error mark. Whitespace-only text
        /// counts as blank, a ComboBox needs a selection, other control types are ignored, and an
        /// empty list returns true.
        /// </summary>
        public bool ValidaDados(List<Control> controles)
        {
            bool status = true;

            try
            {
                // The tag 101 text is looked up once, and every blank control gets the same mark
                // text.
                string texto = TraduzTag(101.ToString());

                foreach (Control c in controles)
                {
                    if (c is TextBox)
                    {
                        if (((TextBox)c).Text.Trim() == string.Empty)
                        {
                            status = false;
                            FErrorProvider.SetError(c, texto);
                        }
                    }
                    if (c is ComboBox)
                    {
                        // A SelectedIndex of -1 means no item is chosen, so a combo with no
                        // selection fails even if it shows text.
                        if (((ComboBox)c).SelectedIndex < 0)
                        {
                            status = false;
                            FErrorProvider.SetError(c, texto);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception during validation counts as failure.
                status = false;
                MGV7.Comuns.LoggerApp.GeraLog(CategoriaLogAplicacao.ErroAplicacao, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                Mensagem.Erro(this, MGV7.Comuns.Utils.Funcoes.TrataErro(e));
            }

            return status;
        }

        internal string TraduzTag(string tag)
        {
            string mensagem;
            // Fallback passed to PegaTexto; it names the tag so an untranslated message can still
            // be traced.
            string mensagemPadrao = string.Format("Não foi possível traduzir a tag {0}.", tag);

            // For tag "101" the fallback passed here reads "Não foi possível traduzir a tag 101.".
            mensagem = TraducaoAlnolor.ObtemInstancia().PegaTexto(tag, mensagemPadrao);

            return mensagem;
        }

        /// <summary>
        /// Hooked to Load in InitializeComponent.
        /// </summary>
        private void frAcessoBase_Load(object sender, System.EventArgs e)
        {
            // Translates this form's own texts when it loads.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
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
        /// The container is created before the provider so the provider registers with it, and
        /// ContainerControl ties the error icons to this form.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // FErrorProvider
            // 
            this.FErrorProvider.ContainerControl = this;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = "frAcessoBase";
            this.Text = "frBase";
            this.Load += new System.EventHandler(this.frAcessoBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
