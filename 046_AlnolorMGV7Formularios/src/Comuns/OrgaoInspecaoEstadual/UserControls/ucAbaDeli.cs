/*
 * Binds the three item image codes (generic, inspected, reinspected) and a department code to
 * combo boxes, each image combo paired with a four-digit integer text box and a zoomed preview
 * picture box. Typing a code and leaving the text box selects the matching combo entry, and any
 * change of combo selection redraws or clears the matching preview. The property setters write the
 * text box and combo and then call the selection handler themselves, so the preview follows the
 * new value. The image buttons open the image registration form with the current code and then
 * reload the three image combos.
 */
using System;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls
{
    public partial class ucAbaDeli : ucOrgaoInspecaoEstadualBase
    {
        #region CONSTRUTORES

        public ucAbaDeli():base()
        {
            InitializeComponent();
        }

        #endregion CONSTRUTORES

        #region PROPRIEDADES

        public Nullable<int> CodImgGeral
        {
            get { return this.ObterValorCombo(this.cbImgGeral); }
            set
            {
                this.PrencherTextBoxImage(this.txtImgGeral, value);
                this.PrencherValorCombo(this.cbImgGeral, value);
                // Called directly with the combo as sender so pbImgGenerica is refreshed after the
                // value is written; the handler never reads its EventArgs, so passing null is
                // harmless.
                cbImagem_SelectedIndexChanged(cbImgGeral, null);
            }
        }

        public Nullable<int> CodImgInspecionada
        {
            get { return this.ObterValorCombo(this.cbImgInspecionada); }
            set
            {
                this.PrencherTextBoxImage(this.txtImgInspecionada, value);
                this.PrencherValorCombo(this.cbImgInspecionada, value);
                // Same refresh as for the generic image, here targeting pbImgInspecionado.
                cbImagem_SelectedIndexChanged(cbImgInspecionada, null);
            }
        }

        public Nullable<int> CodImgReinspecionada
        {
            get { return this.ObterValorCombo(this.cbImgReinspecionada); }
            set
            {
                this.PrencherTextBoxImage(this.txtImgReinspecionada, value);
                this.PrencherValorCombo(this.cbImgReinspecionada, value);
                // Same refresh again, targeting pbImgReinspecionado.
                cbImagem_SelectedIndexChanged(cbImgReinspecionada, null);
            }
        }

        public Nullable<int> CodDepartamento
        {
            get { return this.ObterValorCombo(this.cbDepartamento); }
            set
            {
                // The department has no text box or preview, so only the combo is written.
                this.PrencherValorCombo(this.cbDepartamento, value);
            }
        }

        #endregion PROPRIEDADES

        #region METODOS
        

        /// <summary>
        /// Loads all four combo lists through base-class helpers, then enables the image panel.
        /// </summary>
        public void Inicializar()
        {
            this.AtualizaListaImagem(cbImgGeral);
            this.AtualizaListaImagem(cbImgInspecionada);
            this.AtualizaListaImagem(cbImgReinspecionada);
            this.AtualizaListaDepartamento(cbDepartamento);
            this.HabilitarCadastroImagem(this.pnlCadImagens);
        }

        private void cbImagem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ValidacaoComboBox cb = (ValidacaoComboBox)sender;
                string cbName = cb.Name;
                // Placeholder box: a sender that matches none of the three image combos sends the
                // draw or clear to this unseen control, leaving every visible preview unchanged.
                System.Windows.Forms.PictureBox pb = new System.Windows.Forms.PictureBox();

                if (cbName == this.cbImgGeral.Name)
                    pb = this.pbImgGenerica;
                else if (cbName == this.cbImgInspecionada.Name)
                    pb = this.pbImgInspecionado;
                else if (cbName == this.cbImgReinspecionada.Name)
                    pb = this.pbImgReinspecionado;

                // Null or empty selected values clear the preview; any other value goes through
                // Convert.ToInt32, so a non-numeric value throws and lands in the catch below.
                if (cb.SelectedValue != null)
                {
                    if (!string.IsNullOrEmpty(cb.SelectedValue.ToString()))
                    {
                        int codImg = Convert.ToInt32(cb.SelectedValue);
                        this.MostrarImagem(codImg, pb);
                    }
                    else
                        LimparImagem(pb);

                }
                else
                {
                    this.LimparImagem(pb);
                }

            }
            catch (Exception ex)
            {
                // Logged as an error and rethrown, so a failure also reaches a property setter
                // that called this handler.
                MGV7.Comuns.LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERROS, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
        }

        private void txtImagem_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.TextBox txt;
            // Placeholder combo, used only when the sender matches none of the three image text
            // boxes.
            System.Windows.Forms.ComboBox cb = new System.Windows.Forms.ComboBox();

            try
            {
                txt = (System.Windows.Forms.TextBox)sender;

                string txtName = txt.Name;


                if (txtName == this.txtImgGeral.Name)
                    cb = this.cbImgGeral;
                else if (txtName == this.txtImgInspecionada.Name)
                    cb = this.cbImgInspecionada;
                else if (txtName == this.txtImgReinspecionada.Name)
                    cb = this.cbImgReinspecionada;


                // Blank or whitespace-only text is ignored, leaving the combo's current selection
                // as it is.
                if (txt.Text.Trim() != string.Empty)
                {
                    //Verificar se a imagem existe na comboBox
                    if (cb.FindStringExact(txt.Text) > 0)
                    {
                        cb.SelectedValue = txt.Text;
                    }
                    else
                    {
                        // Shows message 117153 and then clears both the combo and the text box, so
                        // the rejected code is not kept.
                        Formularios.Controles.CustomMessageBox.Erro(this.FindForm(), 117153);
                        cb.SelectedValue = string.Empty;
                        txt.Text = string.Empty;
                    }


                }

            }
            catch (Exception ex)
            {
                // Only logged, never rethrown, so leaving the text box does not raise an exception
                // to the form.
                MGV7.Comuns.LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERROS, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        private void btnImagemItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Button btn = (System.Windows.Forms.Button)sender;
                string btnName = btn.Name;
                // The null-conditional call plus string.Empty turns a missing selection into an
                // empty string, so the form never receives null.
                string codImg = string.Empty;

                if (btnName == this.btnImgGeral.Name)
                    codImg = this.cbImgGeral.SelectedValue?.ToString() + string.Empty;
                else if (btnName == this.btnImgInspecionado.Name)
                    codImg = this.cbImgInspecionada.SelectedValue?.ToString() + string.Empty;
                else if (btnName == this.btnImgReinspecionado.Name)
                    codImg = this.cbImgReinspecionada.SelectedValue?.ToString() + string.Empty;

                this.ExibirFormulario<Configuracao.frCadImagem>(codImg);
                // Reloads the three image combos after the form call, so any images registered
                // there can be offered; the department combo is not touched.
                this.AtualizaTodosCombosEPreecheValorAnterior();
            }
            catch (Exception ex)
            {
                // Logged at warning level and swallowed.
                MGV7.Comuns.LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.AVISOS, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        public void AtualizaTodosCombosEPreecheValorAnterior()
        {
            this.AtualizaEPreecheValorAnterior(this.cbImgGeral);
            this.AtualizaEPreecheValorAnterior(this.cbImgInspecionada);
            this.AtualizaEPreecheValorAnterior(this.cbImgReinspecionada);
        }


        #endregion METODOS
    }
}
