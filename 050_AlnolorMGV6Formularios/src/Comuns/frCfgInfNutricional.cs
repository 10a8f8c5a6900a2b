/*
 * Edits one configuration record, always saved with code "1", that switches the nutritional image
 * on or off and chooses which stored image it uses. On load, the image combo is filled from
 * ImagemNegocio with a blank first entry, a default inactive record is created if none exists, and
 * the first record fills the combo, code box and checkbox. The code text box and the combo mirror
 * each other: changing the combo copies its text and shows the picture, and leaving the box
 * selects the matching combo item or rejects an unknown code. Saving validates, asks for
 * confirmation when active, writes the record, calls ModificaImagensItem and closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Comuns.Configuracao;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Utils;
using Alnolor.MGV6.Negocio;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Comuns
{
    public partial class frCfgInfNutricional : frManutencaoEspecifico
    {
        public frCfgInfNutricional()
        {
            InitializeComponent();
        }

        private void btnImg_Click(object sender, EventArgs e)
        {
            // Concatenating with string.Empty turns a null SelectedValue into "", so the length
            // check below treats "nothing selected" as empty.
            string valorRetorno = cbImgCodigo.SelectedValue + string.Empty;

            // Exibindo tela de manutenção de Imagens
            this.ExibirFormulario<frCadImagem>(valorRetorno);

            // Atualiza a lista de imagens 
            AtualizaListaImagem(cbImgCodigo);

            // AtualizaListaImagem resets the selection to -1, so the code chosen before the dialog
            // is selected again here.
            if (valorRetorno.Trim().Length > 0)
            {
                PreencherValorCombo(cbImgCodigo, Convert.ToInt32(valorRetorno));
                // The code is copied back only when an item with that code still exists after the
                // list was rebuilt.
                if (cbImgCodigo.SelectedValue != null)
                    txtImgCodigo.Text = valorRetorno;
            }
        }

        /// <summary>
        /// Creates T through its public parameterless constructor, found in T's own assembly, and
        /// shows it modally. The opening code is passed only to frManutencao forms that are not
        /// frManutencaoEspecifico. A form that is already disposed after construction is not shown,
        /// and the form is disposed once the dialog returns.
        /// </summary>
        protected void ExibirFormulario<T>(string CodigoAberturaTela) where T : System.Windows.Forms.Form
        {
            Type type = typeof(T);
            string fullName = type.FullName;
            Form form = (Form)type.Assembly.CreateInstance(fullName);

            if (form is frManutencao && !(form is frManutencaoEspecifico))
                (form as frManutencao).CodigoPesquisaAberturaTela = CodigoAberturaTela;

            if (!form.IsDisposed)
                form.ShowDialog();
            form.Dispose();
        }

        private void frCfgInfNutricional_Load(object sender, EventArgs e)
        {
            // Atualiza Lista de Imagens no formulario
            AtualizaListaImagem(cbImgCodigo);
            using (CfgINNegocio cfgInNeg = new CfgINNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                // When the table is empty, a default record with code "1", inactive and with no
                // image, is saved first so that Primeiro has a row to load.
                if (cfgInNeg.QuantidadeRegistros() == 0)
                {
                    cfgInNeg.FCfgINTO.Codigo = "1";
                    cfgInNeg.FCfgINTO.Ativo = false;
                    cfgInNeg.FCfgINTO.CodigoImagem = null;
                    cfgInNeg.NovoRegistro = true;
                    cfgInNeg.Salva();
                }
                cfgInNeg.Primeiro();
                PreencherValorCombo(cbImgCodigo, cfgInNeg.FCfgINTO.CodigoImagem);
                // NullAsString turns a null image code into text for the box.
                txtImgCodigo.Text = Metodos.NullAsString(cfgInNeg.FCfgINTO.CodigoImagem);
                ckAtivo.Checked = cfgInNeg.FCfgINTO.Ativo;
            }
        }

        /// <summary>
        /// A null code leaves the current selection untouched. Otherwise the code is matched
        /// against the Codigo value member in its string form; for example, 12 selects the item
        /// whose value is "12".
        /// </summary>
        private void PreencherValorCombo(ValidacaoComboBox cbImagem, int? value)
        {
            if (value != null)
                cbImagem.SelectedValue = value.ToString();
        }

        private void frCfgInfNutricional_OnSalvar(object sender, EventArgs e)
        {
            // An active configuration needs an image code, so the save stops with an error message
            // when the box is empty.
            if (ckAtivo.Checked && txtImgCodigo.Text.Trim().Length == 0)
            {
                Mensagem.Erro(this, 115639);
                return;
            }

            //Solicita Confirmação Para Alterar o valor
            if (ckAtivo.Checked)
                if (Mensagem.Confirmacao(this, 115640) == System.Windows.Forms.DialogResult.No)
                    return;
            // The finally block restores the cursor even if saving throws.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                using (CfgINNegocio cfgINNegocio = new CfgINNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // The record is written as an existing one with code "1", the record that Load
                    // creates when the table is empty.
                    cfgINNegocio.NovoRegistro = false;
                    cfgINNegocio.FCfgINTO.Codigo = "1";
                    cfgINNegocio.FCfgINTO.Ativo = ckAtivo.Checked;
                    // The image code is kept only while the configuration is active, so unchecking
                    // stores null.
                    if (txtImgCodigo.Text != String.Empty && ckAtivo.Checked)
                        cfgINNegocio.FCfgINTO.CodigoImagem = Convert.ToInt32(txtImgCodigo.Text);
                    else
                        cfgINNegocio.FCfgINTO.CodigoImagem = null;

                    cfgINNegocio.Salva();
                    cfgINNegocio.ModificaImagensItem();

                    // Mensagem de aplicação realizada com sucesso!
                    Mensagem.Alerta(this, 117142);
                    // The form closes only after a successful save; on an exception TrataException
                    // handles it and the form stays open.
                    Close();
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// An empty selected value, or no selection at all (index -1), clears the picture instead
        /// of looking up an image.
        /// </summary>
        private void cbImgCodigo_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtImgCodigo.Text = cbImgCodigo.Text;
            if (cbImgCodigo.SelectedValue != null)
            {
                if (cbImgCodigo.SelectedValue.ToString() != string.Empty)
                {
                    int codigo = Convert.ToInt32(cbImgCodigo.SelectedValue);
                    MostrarImagem(codigo, pbImg);
                }
                else
                    LimparImagem(pbImg);
            }
            else
            {
                LimparImagem(pbImg);
            }
        }

        /// <summary>
        /// Atualiza a lista de imagens
        /// </summary>
        /// <param name="cbImagem">Combo Imagem</param>
        protected void AtualizaListaImagem(ComboBox cbImagem)
        {
            // Inserts an empty entry at index 0, so index 0 means "no image" (the reset used in
            // txtImgCodigo_Leave). SelectedIndex is then set to -1, so nothing is selected until
            // the caller picks a value.
            using (ImagemNegocio imgNeg = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                List<AbstractTO> listaImagens = imgNeg.SelecionaTOsItem();
                VazioTO vaziTO = new VazioTO(String.Empty);
                listaImagens.Insert(0, vaziTO);
                cbImagem.DisplayMember = "DescricaoTO";
                cbImagem.ValueMember = "Codigo";
                cbImagem.DataSource = listaImagens;
                cbImagem.SelectedIndex = -1;
            }
        }

        protected void LimparImagem(PictureBox pbImage)
        {
            pbImage.Image = null;
        }

        /// <summary>
        /// Decodes the stored bytes into an Image and replaces the picture, disposing the previous
        /// image only after the swap so the box never shows a disposed image. The MemoryStream is
        /// not closed because Image.FromStream needs its stream for the lifetime of the image. When
        /// no image is found, the box is cleared without disposing the old one.
        /// </summary>
        protected void MostrarImagem(int idImagem, PictureBox pbImage)
        {
            using (ImagemNegocio imgNeg = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                MemoryStream ms;
                ImagemTO informacaoNutricional = new ImagemTO();

                try
                {
                    informacaoNutricional = imgNeg.SelecionaPorCodigo(idImagem, true);
                    if (informacaoNutricional != null)
                    {
                        ms = new MemoryStream(informacaoNutricional.Imagem);
                        Image objImage = Image.FromStream(ms);
                        Image imagemAnterior = pbImage.Image;
                        pbImage.Image = objImage;
                        if (imagemAnterior != null)
                            imagemAnterior.Dispose();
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

        /// <summary>
        /// When the box is left, a typed code selects the combo item with that value. An unknown
        /// code shows an error, resets the combo to the blank entry and clears the box. Empty text
        /// also resets the combo to the blank entry. Setting the selection raises
        /// SelectedIndexChanged, which rewrites the box from the combo text.
        /// </summary>
        private void txtImgCodigo_Leave(object sender, EventArgs e)
        {
            if (txtImgCodigo.Text.Trim().Length != 0)
            {
                cbImgCodigo.SelectedValue = txtImgCodigo.Text;
                if (cbImgCodigo.SelectedValue == null)
                {
                    CustomMessageBox.Erro(this.FindForm(), 117153);
                    cbImgCodigo.SelectedIndex = 0;
                    txtImgCodigo.Clear();
                }
            }
            else
                cbImgCodigo.SelectedIndex = 0;

        }
    }
}
