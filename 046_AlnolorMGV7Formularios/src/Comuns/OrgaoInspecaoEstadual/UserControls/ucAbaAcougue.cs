/*
 * Runs a user-control tab that holds a department combo and three image slots, each made of a code
 * text box, a combo and a picture box. Callers read and write the chosen codes through the
 * nullable properties, whose setters keep the text box, the combo and the preview picture box in
 * step. Inicializar must run after the constructor to load the combo lists, because the
 * constructor only builds the controls. Typing a code and leaving the text box selects the
 * matching combo item. The image button opens the image form and then reloads all three image
 * lists.
 */
using System;
using System.Reflection;

using System.Windows.Forms;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Controles;

namespace Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls
{
    public partial class ucAbaAcougue : ucOrgaoInspecaoEstadualBase
    {
        public int? CodImgGeral
        {
            get { return ObterValorCombo(cbImgGeral); }
            set
            {
                // The text box, then the combo, are filled first; the handler is then called
                // directly with the combo as sender so the matching picture box shows the new
                // selection.
                PrencherTextBoxImage(txtImgGeral, value);
                PrencherValorCombo(cbImgGeral, value);
                cbImagem_SelectedIndexChanged(cbImgGeral, null);
            }
        }

        public int? CodImgInspecionada
        {
            get { return ObterValorCombo(cbImgInspecionada); }
            set
            {
                PrencherTextBoxImage(txtImgInspecionada, value);
                PrencherValorCombo(cbImgInspecionada, value);
                cbImagem_SelectedIndexChanged(cbImgInspecionada, null);
            }
        }

        public int? CodImgReinspecionada
        {
            get { return ObterValorCombo(cbImgReinspecionada); }
            set
            {
                PrencherTextBoxImage(txtImgReinspecionada, value);
                PrencherValorCombo(cbImgReinspecionada, value);
                cbImagem_SelectedIndexChanged(cbImgReinspecionada, null);
            }
        }

        public int? CodDepartamento
        {
            get { return ObterValorCombo(cbDepartamento); }
            // The department has no picture box, so unlike the image setters nothing else needs
            // refreshing here.
            set { PrencherValorCombo(cbDepartamento, value); }
        }

        public ucAbaAcougue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Inicializar os combos de imagens.
        /// </summary>
        public void Inicializar()
        {
            AtualizaListaImagem(cbImgGeral);
            AtualizaListaImagem(cbImgInspecionada);
            AtualizaListaImagem(cbImgReinspecionada);
            AtualizaListaDepartamento(cbDepartamento);
            // Runs after the three image lists are loaded, once every image combo has its items.
            HabilitarCadastroImagem(pnlCadImagens);
        }

        /// <summary>
        /// Mostrar a imagem da escolhida pelo combo.
        /// </summary>
        /// <param name="sender">origem</param>
        /// <param name="e">evento</param>
        private void cbImagem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Controles.ValidacaoComboBox cb = (Controles.ValidacaoComboBox)sender;
                string nome = cb.Name;
                // If the sender matches none of the three combos, this detached picture box
                // receives the show or clear call, so nothing visible changes.
                PictureBox pb = new PictureBox();
                if (nome == cbImgGeral.Name)
                    pb = pbImgGenerica;
                else if (nome == cbImgInspecionada.Name)
                    pb = pbImgInspecionado;
                else if (nome == cbImgReinspecionada.Name)
                    pb = pbImgReinspecionado;

                // A null or empty selected value clears the picture; any other value must convert
                // to an integer, otherwise the exception is caught and logged below.
                if (cb.SelectedValue != null)
                {
                    if (cb.SelectedValue.ToString() != string.Empty)
                    {
                        int codImg = Convert.ToInt32(cb.SelectedValue);
                        MostrarImagem(codImg, pb);
                    }
                    else
                        LimparImagem(pb);
                }
                else
                {
                    LimparImagem(pb);
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }

        }

        /// <summary>
        /// Preenche o combo ao digitar um codigo.
        /// </summary>
        /// <param name="sender">origem</param>
        /// <param name="e">evento</param>
        private void txtImagem_Leave(object sender, EventArgs e)
        {
            try
            {
                TextBox txt = (TextBox)sender;
                string nome = txt.Name;
                ComboBox cb = new ComboBox();
                if (nome == txtImgGeral.Name)
                    cb = cbImgGeral;
                else if (nome == txtImgInspecionada.Name)
                    cb = cbImgInspecionada;
                else if (nome == txtImgReinspecionada.Name)
                    cb = cbImgReinspecionada;

                // Empty or blank text leaves the combo as it is.
                if (txt.Text.Trim() != string.Empty)
                {
                    // FindStringExact compares against the item text, and a match at index 0 is
                    // handled like no match; assigning the typed text as SelectedValue relies on
                    // that text also being the item's value.
                    if (cb.FindStringExact(txt.Text) > 0)
                    {
                        cb.SelectedValue = txt.Text;
                    }
                    else
                    {
                        CustomMessageBox.Erro(this.FindForm(), 117153);
                        // On a rejected code the error message is shown, then both the combo
                        // selection and the typed text are cleared.
                        cb.SelectedValue = string.Empty;
                        txt.Text = string.Empty;
                    }
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Cadastrar ou alterar uma imagem.
        /// </summary>
        /// <param name="sender">origem</param>
        /// <param name="e">evento</param>
        private void btnImagemItem_Click(object sender, EventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                string name = btn.Name;
                string codImg = string.Empty;
                // A null SelectedValue plus an empty string yields an empty code, which is passed
                // to the image form when no image is chosen.
                if (name == btnImgGeral.Name)
                    codImg = cbImgGeral.SelectedValue + string.Empty;
                else if (name == btnImgInspecionado.Name)
                    codImg = cbImgInspecionada.SelectedValue + string.Empty;
                else if (name == btnImgReinspecionado.Name)
                    codImg = cbImgReinspecionada.SelectedValue + string.Empty;

                ExibirFormulario<frCadImagem>(codImg);

                // The form may have added or changed images, so the lists are reloaded while each
                // combo keeps its earlier choice.
                AtualizaTodosCombosEPreecheValorAnterior();

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.CRITICO, ex, this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Only the three image combos are reloaded; the department combo is left untouched.
        /// </summary>
        public void AtualizaTodosCombosEPreecheValorAnterior()
        {
            AtualizaEPreecheValorAnterior(cbImgGeral);
            AtualizaEPreecheValorAnterior(cbImgInspecionada);
            AtualizaEPreecheValorAnterior(cbImgReinspecionada);
        }
    }
}
