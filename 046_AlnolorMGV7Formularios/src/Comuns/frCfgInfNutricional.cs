/*
 * Loads and saves the logged-in store's single nutritional-information configuration record: an
 * active flag and an optional image code. On Load the image combo is filled from ImagemNegocio. If
 * the store has no record, a default one with code "1" is inserted, and the first record is then
 * shown. The combo and the code text box mirror each other: picking in the combo copies its text
 * and shows the picture, and leaving the text box selects the matching combo entry or resets both.
 * OnSalvar validates, asks for confirmation when active, updates the record, calls
 * ModificaImagensItem and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns
{
    public partial class frCfgInfNutricional : frManutencaoEspecifico
    {
        public frCfgInfNutricional()
        {
            InitializeComponent();
        }

        private void btnImg_Click(object sender, EventArgs e)
        {
            // Adding string.Empty turns a null selection into "", so the Trim check below skips
            // reselection when nothing was chosen.
            String cod = cbImgCodigo.SelectedValue + string.Empty;
            // The image form is shown modally and disposed before this returns, so the refresh
            // below already sees images added or edited there.
            ExibirFormulario<Alnolor.MGV7.Formularios.Comuns.Configuracao.frCadImagem>(cod);

            // Rebuilding the list leaves the selection at -1, so the previous code is reapplied
            // afterwards. The text box is only set if that code still exists in the refreshed
            // list.
            AtualizaListaImagem(cbImgCodigo);

            if (cod.Trim().Length > 0)
            {
                PreencherValorCombo(cbImgCodigo, Convert.ToInt32(cod));

                if (cbImgCodigo.SelectedValue != null)
                {
                    txtImgCodigo.Text = cod;
                }
            }
        }

        protected void ExibirFormulario<T>(string CodigoAberturaTela) where T : Form
        {

            var type = typeof(T);
            string classType = type.FullName;
            // The form is created by reflection from the type's full name in its own assembly, so
            // T needs a public parameterless constructor.
            var form = (Form)type.Assembly.CreateInstance(classType);

            // Only maintenance forms that are not frManutencaoEspecifico receive the opening
            // search code; for any other form the code is ignored.
            if (form is frManutencao && !(form is frManutencaoEspecifico))
            {
                (form as frManutencao).CodigoPesquisaAberturaTela = CodigoAberturaTela;
            }

            // The form is shown only if it was not already disposed, but it is disposed in either
            // case.
            if (true == !form.IsDisposed)
                form.ShowDialog();
            form.Dispose();
        }

        private void frCfgInfNutricional_Load(object sender, EventArgs e)
        {
            // The list is bound before the record is read so PreencherValorCombo can find the
            // stored code among the items.
            AtualizaListaImagem(cbImgCodigo);
            using (var negocio = new CfgINNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                // With no record yet, an inactive record with no image is inserted first, so
                // Primeiro has a row to load.
                if (negocio.QuantidadeRegistros() == 0)
                {
                    negocio.FCfgINTO.Codigo = "1";//é unicoTO nao tem chave primaria
                    negocio.FCfgINTO.Ativo = false;
                    negocio.FCfgINTO.CodigoImagem = null;
                    negocio.NovoRegistro = true;
                    negocio.Salva();
                }

                negocio.Primeiro();

                // A null CodigoImagem leaves the combo unselected, as AtualizaListaImagem left it.
                PreencherValorCombo(cbImgCodigo, negocio.FCfgINTO.CodigoImagem);

                txtImgCodigo.Text = Metodos.NullAsString(negocio.FCfgINTO.CodigoImagem);
                ckAtivo.Checked = negocio.FCfgINTO.Ativo;
            }
        }

        /// <summary>
        /// The code is passed as text; with no value the current selection is left untouched.
        /// </summary>
        private void PreencherValorCombo(ValidacaoComboBox cbImagem, int? value)
        {
            if (value.HasValue){
                cbImagem.SelectedValue = value.ToString();
            }
        }

        private void frCfgInfNutricional_OnSalvar(object sender, EventArgs e)
        {
            // Being active requires an image code; the error is shown and nothing is saved.
            if (ckAtivo.Checked && txtImgCodigo.Text.Trim().Length == 0)
            {
                Mensagem.Erro(this, 115639);
                return;
            }
            // Only active saves ask for confirmation; answering No aborts without saving.
            if (ckAtivo.Checked && Mensagem.Confirmacao(this, 115640) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                using (var negocio = new CfgINNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // This always updates the existing record with code "1", which Load creates
                    // when it is missing.
                    negocio.NovoRegistro = false;
                    negocio.FCfgINTO.Codigo = "1"; //é unicoTO nao tem chave primaria

                    negocio.FCfgINTO.Ativo = ckAtivo.Checked;

                    // The image code is kept only while active, so unchecking Ativo clears it even
                    // if a code is typed. For example, text "12" with Ativo checked is stored as
                    // 12.
                    if (txtImgCodigo.Text != string.Empty && ckAtivo.Checked)
                    {
                        negocio.FCfgINTO.CodigoImagem = Convert.ToInt32(txtImgCodigo.Text);
                    }
                    else
                    {
                        negocio.FCfgINTO.CodigoImagem = null;
                    }

                    negocio.Salva();
                    negocio.ModificaImagensItem();

                    Mensagem.Alerta(this, 117142);

                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Close is inside the try, so on any failure the form stays open after
                // TrataException.
                this.TrataException(ex);
            }
            finally
            {
                // Runs on every path, including the early error, so the wait cursor never stays
                // on.
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void cbImgCodigo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text box mirrors the combo's displayed text.
            txtImgCodigo.Text = cbImgCodigo.Text;

            // A null or empty selected value (no selection, or the blank entry) clears the
            // picture; otherwise the image is loaded by its numeric code.
            if (cbImgCodigo.SelectedValue != null)
            {
                if (cbImgCodigo.SelectedValue.ToString() != string.Empty)
                {
                    int id = Convert.ToInt32(cbImgCodigo.SelectedValue);
                    MostrarImagem(id, pbImg);
                }
                else
                {
                    LimparImagem(pbImg);
                }
            }
            else
            {
                LimparImagem(pbImg);
            }
        }

        protected void AtualizaListaImagem(ComboBox cbImagem)
        {
            using (var selectNegocio = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                // A blank entry is inserted at index 0 so "no image" can be chosen;
                // txtImgCodigo_Leave resets to that index. Setting SelectedIndex to -1 leaves
                // nothing selected after binding.
                List<AbstractTO> lista1 = selectNegocio.SelecionaTOsItem();
                var tovazio = new VazioTO(string.Empty);
                lista1.Insert(0, tovazio);
                cbImagem.DisplayMember = "DescricaoTO";
                cbImagem.ValueMember = "Codigo";
                cbImagem.DataSource = lista1;
                cbImagem.SelectedIndex = -1;
            }
        }

        protected void LimparImagem(PictureBox pbImage)
        {
            pbImage.Image = null;
        }

        protected void MostrarImagem(int idImagem, PictureBox pbImage)
        {
            using (var ImagemNegocio = new ImagemNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt))
            {
                ImagemTO TO = new ImagemTO();
                try
                {
                    TO = ImagemNegocio.SelecionaPorCodigo(idImagem, true);
                    if (TO != null)
                    {
                        Image img = Image.FromStream(new MemoryStream(TO.Imagem));
                        // The old image is disposed only after the new one is assigned, so the
                        // PictureBox never shows a disposed image.
                        Image anterior = pbImage.Image;
                        pbImage.Image = img;
                        if (anterior != null)
                            anterior.Dispose();
                    }
                    else
                    {
                        pbImage.Image = null;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        private void txtImgCodigo_Leave(object sender, EventArgs e)
        {
            if (txtImgCodigo.Text.Trim().Length != 0)
            {
                // A code with no matching item leaves nothing selected, so SelectedValue then
                // reads null.
                cbImgCodigo.SelectedValue = txtImgCodigo.Text;

                if (cbImgCodigo.SelectedValue == null)
                {
                    CustomMessageBox.Erro(this.FindForm(), 117153);
                    // Selecting the blank entry raises SelectedIndexChanged, which copies its text
                    // into the box and clears the picture; Clear then empties the box.
                    cbImgCodigo.SelectedIndex = 0;
                    txtImgCodigo.Clear();
                }
            }
            else
            {
                // An empty box selects the blank entry, which clears the picture through
                // SelectedIndexChanged.
                cbImgCodigo.SelectedIndex = 0;
            }
        }
    }
}
