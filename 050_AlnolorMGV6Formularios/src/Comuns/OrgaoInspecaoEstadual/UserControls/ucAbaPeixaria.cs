/*
 * Edits the fish-counter settings of a state inspection tab: one department code and three image
 * codes (generic, inspected and reinspected), where each image is picked in a combo box or typed
 * as a code and shown in a picture box. Inicializar binds all lists through the base class
 * helpers, so it has to run before the Cod properties are set, otherwise there are no items to
 * select. Each event handler is shared by all three image rows, and it tells the rows apart by
 * comparing the sender's Name. The image button opens frCadImagem modally and then reloads the
 * image lists.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Parametros;
using Alnolor.MGV6.Formularios.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Negocio.Persistencia.Bancos;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Formularios.Comuns.Configuracao;
using Alnolor.MGV6.Comuns.Sistema;
using Alnolor.MGV6.Comuns.Atributos;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.Componentes.Logger;


namespace Alnolor.MGV6.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls
{
    public partial class ucAbaPeixaria : ucOrgaoInspecaoEstadualBase
    {
        public int? CodImgGeral
        {
            // Null when no item is selected or the selected item has an empty value.
            get { return this.ObterValorCombo(cbImgGeral); }
            set 
            { 
                // A null value leaves both the text box and the combo unchanged, but the preview
                // is still refreshed from whatever is currently selected.
                PrencherTextBoxImage(txtImgGeral, value); 
                PrencherValorCombo(cbImgGeral, value);
                cbImagem_SelectedIndexChanged(cbImgGeral, null);
            }
        }

        public int? CodImgInspecionada
        {
            // Works the same way as CodImgGeral, for the inspected row.
            get { return this.ObterValorCombo(cbImgInspecionada); }
            set
            {
                PrencherTextBoxImage(txtImgInspecionada, value);
                PrencherValorCombo(cbImgInspecionada, value);
                cbImagem_SelectedIndexChanged(cbImgInspecionada, null);
            }
        }

        public int? CodImgReinspecionada
        {
            // Works the same way as CodImgGeral, for the reinspected row.
            get { return this.ObterValorCombo(cbImgReinspecionada); }
            set
            {
                PrencherTextBoxImage(txtImgReinspecionada, value);
                PrencherValorCombo(cbImgReinspecionada, value);
                cbImagem_SelectedIndexChanged(cbImgReinspecionada, null);
            }
        }

        public int? CodDepartamento
        {
            // The department has only a combo, with no text box and no preview.
            get { return this.ObterValorCombo(cbDepartamento); }
            set
            {
                PrencherValorCombo(cbDepartamento, value);
            }
        }

        public ucAbaPeixaria()
        {
            InitializeComponent();
        }

        public void Inicializar()
        {
            // Each image combo gets its own freshly loaded list with a blank first entry, while
            // the department list has no blank entry.
            AtualizaListaImagem(cbImgGeral);
            AtualizaListaImagem(cbImgInspecionada);
            AtualizaListaImagem(cbImgReinspecionada);
            AtualizaListaDepartamento(cbDepartamento);
            // The image panel is hidden unless the feature checked in HabilitarCadastroImagem is
            // active.
            HabilitarCadastroImagem(pnlCadImagens);

        }

        /// <summary>
        /// Shared by the three image combos. cbImgGeral is wired to SelectedValueChanged and the
        /// other two to SelectedIndexChanged, and the Cod setters also call it directly with null
        /// EventArgs.
        /// </summary>
        private void cbImagem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ValidacaoComboBox cbImagem = (ValidacaoComboBox)sender;
                string nomeComponentGrupo = cbImagem.Name;
                PictureBox pbImage = new PictureBox();

                // A sender that matches none of the three names leaves the unattached PictureBox
                // created above as the target.
                if (nomeComponentGrupo == cbImgGeral.Name) pbImage = pbImgGenerica;
                else if (nomeComponentGrupo == cbImgInspecionada.Name) pbImage = pbImgInspecionado;
                else if (nomeComponentGrupo == cbImgReinspecionada.Name) pbImage = pbImgReinspecionado;

                // No selection or an empty value clears the preview; otherwise the value is
                // converted to an image code, so "7" loads image 7.
                if (cbImagem.SelectedValue != null)
                {
                    if (cbImagem.SelectedValue.ToString() != String.Empty)
                    {
                        Int32 idImagem = Convert.ToInt32(cbImagem.SelectedValue);
                        MostrarImagem(idImagem, pbImage);
                    }
                    else
                        LimparImagem(pbImage);
                }
                else
                {
                    LimparImagem(pbImage);
                }


            }
            catch (Exception ex)
            {
                // The error is logged and then thrown again to the caller.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
        }

        private void txtImagem_Leave(object sender, EventArgs e)
        {
            try
            {
                TextBox txtImagem = (TextBox)sender;
                string nomeComponent = txtImagem.Name;
                ComboBox cbImagem = new ComboBox();

                // Maps the text box that lost focus to the combo of its row.
                if (nomeComponent == txtImgGeral.Name) cbImagem = cbImgGeral;
                else if (nomeComponent == txtImgInspecionada.Name) cbImagem = cbImgInspecionada;
                else if (nomeComponent == txtImgReinspecionada.Name) cbImagem = cbImgReinspecionada;


                // Blank text changes nothing, so the combo keeps its current selection.
                if (txtImagem.Text.Trim() != String.Empty)
                {
                    // The typed text is searched among the display texts. Index 0 is the blank
                    // entry added by AtualizaListaImagem and -1 means no match, so only a real
                    // item passes. That item is then selected by value, using the same text.
                    if (cbImagem.FindStringExact(txtImagem.Text) > 0)
                    {
                        cbImagem.SelectedValue = txtImagem.Text;
                    }
                    else
                    {
                        // For an unknown code, message 117153 is shown and both the combo and the
                        // text box are cleared.
                        CustomMessageBox.Erro(this.FindForm(), 117153);
                        cbImagem.SelectedValue = String.Empty;
                        txtImagem.Text = String.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged, not thrown again.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        private void btnImagemItem_Click(object sender, EventArgs e)
        {
            try
            {
                Button btnImagem = (Button)sender;
                string nomeComponent = btnImagem.Name;
                string codigoAberturaTela = string.Empty;

                // Passes the selected value of the clicked row as text; concatenating with an
                // empty string turns a null selection into "".
                if (nomeComponent == btnImgGeral.Name) codigoAberturaTela = cbImgGeral.SelectedValue + string.Empty;
                else if (nomeComponent == btnImgInspecionado.Name) codigoAberturaTela = cbImgInspecionada.SelectedValue + string.Empty;
                else if (nomeComponent == btnImgReinspecionado.Name) codigoAberturaTela = cbImgReinspecionada.SelectedValue + string.Empty;
                
                this.ExibirFormulario<frCadImagem>(codigoAberturaTela);

                // Runs only after the modal dialog closes, so images added or changed there show
                // up in the lists while each row keeps its previous choice.
                AtualizaTodosCombosEPreecheValorAnterior();
                
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Informacao, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Reloads only the three image combos; the department combo is not touched.
        /// </summary>
        public void AtualizaTodosCombosEPreecheValorAnterior()
        {
            AtualizaEPreecheValorAnterior(cbImgGeral);
            AtualizaEPreecheValorAnterior(cbImgInspecionada);
            AtualizaEPreecheValorAnterior(cbImgReinspecionada);
        }
    }
}
