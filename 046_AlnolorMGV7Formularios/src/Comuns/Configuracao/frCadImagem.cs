/*
 * Edits image records that are printed on labels. A navigator bound to FImagemNegocio drives
 * include, save, ignore and delete, and the business object's events either refill the screen or
 * clear it. An image is picked from a file, checked to decode as a Bitmap, and kept as
 * FImagemBytes. Choosing a scale model fills the label combo. Choosing a label and a print
 * position then fits a copy of the image to that label, in FImagemModificadaBytes, for the preview
 * only. FCodigoEtiqueta and FPosicionamentoEnum are the shared state the combos and radio buttons
 * keep in step. Before a save, the fields, the position and the original bytes are copied into the
 * business object, and a process log entry follows a change or a delete.
 */
#region Usingns

using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio;
using Alnolor.Componentes;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Base;
using FormataImagem = cloud.zalvivik.comuns.Static.FormataImagem;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.Utils;

using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

#endregion Usingns

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Builds on frManutencao, which supplies navGeral, TrataException, MostraMensagem,
    /// ConfiguraBotoes and the record counter used below. This class adds image loading and fitting
    /// the image to a label on top of that.
    /// </summary>
    public class frCadImagem : frManutencao
    {
        /// <summary>
        /// Bytes of the image as read from the file or from the loaded record. A save stores these
        /// bytes, and every fitting to a label starts from them.
        /// </summary>
        byte[] FImagemBytes;
        /// <summary>
        /// Copy of FImagemBytes fitted to the selected label, used only for the preview. An empty
        /// array means no fitted image exists, which makes MostraImagem blank the picture and makes
        /// the position handlers skip refitting.
        /// </summary>
        byte[] FImagemModificadaBytes;

        /// <summary>
        /// Print position chosen on screen. It starts at Cabecalho to match the designer's checked
        /// rbCabecalho, and both EditaImagemParaEtiqueta and the save read it.
        /// </summary>
        private PosicionamentoImagemEnum FPosicionamentoEnum = PosicionamentoImagemEnum.Cabecalho;

        /// <summary>
        /// Business object bound to navGeral.Cadastro in InitializeComponent. Its OnDadoAtualizado
        /// and OnCadastroVazio events refill or clear the screen.
        /// </summary>
        ImagemNegocio FImagemNegocio;

        LojaNegocio FLojaNegocio;
        TipoBalancaNegocio FTipoBalancaNegocio;
        EtiquetaNegocio FEtiquetaNegocio;
        ImagemEtiquetaNegocio FImagemEtiquetaNegocio;

        /// <summary>
        /// Code of the label chosen in cbEtiqueta, or 0 when none is chosen.
        /// cbEtiqueta_SelectedIndexChanged sets it, and a change of scale model resets it.
        /// </summary>
        int FCodigoEtiqueta;
        private Label lbCodigo;
        ValidacaoTextBox txtCodigo;
        ValidacaoTextBox txtData;
        private Label lbData;
        private Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        private Label lbNome;
        private Label lbObservacao;
        private ValidacaoTextBox txtObservacao;
        private ValidacaoTextBox txtNome;
        private GroupBox gbPosicaoImagem;
        private ValidacaoRadioButton rbRodape;
        private ValidacaoRadioButton rbItem;
        private ValidacaoRadioButton rbCabecalho;
        private Label lbVisualizacaoImagem;
        private Panel pImagem;
        private PictureBox pImagemInterno;
        private ValidacaoComboBox cbModeloBalanca;
        private System.ComponentModel.IContainer components;
        private Label lbEtiqueta;
        private Label lbModeloBalanca;
        private ValidacaoComboBox cbEtiqueta;
        private OpenFileDialog FOfdImagem;
        private EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        private Button btnAbreCaixaDialogo;

        private System.ComponentModel.IContainer FComponents = null;

        /// <summary>
        /// The designer values of the dialog's filter and title are replaced by translated text, so
        /// these assignments must come after InitializeComponent has created FOfdImagem.
        /// </summary>
        public frCadImagem()
        {
            try
            {
                InitializeComponent();

                // OpenFileDialog.Filter throws if the text is not made of description|pattern
                // pairs, so the translated text must keep that shape or the constructor ends up in
                // the catch below.
                FOfdImagem.Filter =
                    TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("6015"));
                FOfdImagem.Title =
                    TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("6016"));

                // This handler is added on top of the designer's navGeral_AposIgnorar, so both run
                // after Ignorar and both re-enable the combos.
                navGeral.AposIgnorar += new EventHandler(navGeral_AposIgnorar_CadImagem);

                // The file button starts disabled. LimpaCampos enables it through
                // HabilitaRadioButtonBotaoImagem when the screen is cleared for a new record.
                btnAbreCaixaDialogo.Enabled = false;
            }
            catch (Exception e)
            {
                // A failure while building the form is logged and handed to TrataException instead
                // of being thrown to the code that creates the form.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, e, this.GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(e);
            }
        }

        /// <summary>
        /// Ao clicar em Ignorar deve habilitar novamente o combobox de
        /// tipo de balança e etiqueta.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void navGeral_AposIgnorar_CadImagem(object sender, EventArgs e)
        {
            try
            {
                cbModeloBalanca.Enabled = true;
                cbEtiqueta.Enabled = true;
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, exc, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        /// <summary>
        /// Preenche os campos da tela.
        /// </summary>
        void PreencheTela()
        {
            // Codigo, Observacao and Nome are converted with ToString. The date uses the fixed
            // pattern dd/MM/yyyy - HH:mm, with the day before the month and a 24-hour clock.
            txtCodigo.Text = FImagemNegocio.Codigo.ToString();
            txtObservacao.Text = FImagemNegocio.Observacao.ToString();
            txtNome.Text = FImagemNegocio.Nome.ToString();
            txtData.Text = FImagemNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
            // Checking a radio button here can raise its CheckedChanged handler, which may refit
            // or blank the preview. Any preview it produces is replaced below, once the record's
            // bytes are in place.
            DefinePosicionamento(FImagemNegocio.Posicionamento);

            // The stored bytes become the source for later fitting and for the next save, so they
            // must be set before EditaImagemParaEtiqueta runs.
            FImagemBytes = FImagemNegocio.Imagem;

            // Index 0 in both combos is the blank entry, so the fitted preview is rebuilt only
            // when a real scale model and label are both selected; otherwise the fitted buffer is
            // emptied and MostraImagem clears the picture.
            FImagemModificadaBytes = new byte[0];
            if (cbModeloBalanca.SelectedIndex > 0 && cbEtiqueta.SelectedIndex > 0)
                EditaImagemParaEtiqueta(FCodigoEtiqueta);
            else
                FImagemModificadaBytes = new byte[0];

            MostraImagem(FImagemModificadaBytes);

            // A loaded record is read-only for the image and its position until Incluir enables
            // them again through LimpaCampos.
            DesabilitaRadioButtonBotaoImagem();
        }

        /// <summary>
        /// Stores the position, then checks the matching button. A value outside the three cases
        /// only stores the field and leaves the buttons as they were.
        /// </summary>
        void DefinePosicionamento(PosicionamentoImagemEnum posicionamento)
        {
            // The field is set before the button so it is correct even when the button is already
            // checked and no CheckedChanged event fires.
            FPosicionamentoEnum = posicionamento;

            switch (posicionamento)
            {
                case PosicionamentoImagemEnum.Cabecalho:
                    rbCabecalho.Checked = true;
                    break;

                case PosicionamentoImagemEnum.Item:
                    rbItem.Checked = true;
                    break;

                case PosicionamentoImagemEnum.Rodape:
                    rbRodape.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Raised by the business object when there is no record to show. The screen returns to the
        /// empty state through LimpaCampos.
        /// </summary>
        void imagemNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                LimpaCampos();
            }
            catch (Exception f)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, f, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(f);
            }
        }

        /// <summary>
        /// Raised by the business object when it has data for the screen. The fields are refilled
        /// from it first, then the record counter is refreshed.
        /// </summary>
        void imagemNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
                AtualizaQuantidadeRegistros();
            }
            catch (Exception f)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, f, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(f);
            }
        }

        void imagemNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        /// <summary>
        /// Goes to the overridden ErroConexao below, which also cancels the navigator's next
        /// action.
        /// </summary>
        void imagemNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        /*
         *  Mostra a imagem no PictureBox.
         */

        void MostraImagem(byte[] bytesImagem)
        {
            try
            {
                // The preview is shown only when both the original and the fitted bytes are
                // non-empty, so clearing either buffer blanks the picture even if a non-null array
                // is passed in.
                if (bytesImagem != null && FImagemBytes.Length != 0 && FImagemModificadaBytes.Length != 0)
                {
                    MemoryStream stImagem = new MemoryStream(bytesImagem);

                    // The stream is left open because GDI+ needs the source stream alive for as
                    // long as the Image is used; the PictureBox keeps the image after this method
                    // returns.
                    Image imImagem = Image.FromStream(stImagem);

                    // Anything that does not decode to a Bitmap is rejected with a message instead
                    // of being shown, and the previous preview stays in place.
                    if (!(imImagem is Bitmap))
                    {
                        MostraMensagem("6997");
                    }
                    else
                    {
                        pImagemInterno.Image = imImagem;
                    }
                }
                else
                {
                    pImagemInterno.Image = null;
                }
            }
            catch (Exception e)
            {
                // A decode failure shows a message and is logged but is not passed to
                // TrataException, so a bad image never aborts the caller.
                MostraMensagem("6999");

                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, e, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Passa os valores da tela para o objeto do negócio e verifica se o negócio está conectado no
        /// servidor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {   
                // The connection is checked before validation so an offline save is cancelled
                // through ErroConexao and nothing is copied into the business object.
                if ((navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    // A false result from ValidaDados shows a message and sets CancelaProximaAcao,
                    // so the navigator does not carry on with the save and the business object is
                    // left unchanged.
                    if (!ValidaDados())
                    {
                        MostraMensagem(int.Parse("998"));
                        navGeral.CancelaProximaAcao = true;
                    }
                    else
                    {
                        // The code is copied as typed. navGeral_AposSalvar later rewrites the
                        // field as a plain integer.
                        FImagemNegocio.Codigo = txtCodigo.Text;
                        FImagemNegocio.Observacao = Convert.ToString(txtObservacao.Text);
                        FImagemNegocio.Nome = Convert.ToString(txtNome.Text);
                        // The position comes from FPosicionamentoEnum, kept in step by the radio
                        // handlers, not from reading the buttons.
                        FImagemNegocio.Posicionamento = FPosicionamentoEnum;
                        // The change date is stamped on every save with the local clock, so the
                        // date on screen is replaced no matter what was loaded.
                        FImagemNegocio.Data = DateTime.Now;
                        // The original file bytes are saved, not the preview fitted to a label.
                        FImagemNegocio.Imagem = FImagemBytes;
                    }
                }
                else
                {
                    // The cancel flag is set before the error is reported, and ErroConexao sets it
                    // again.
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                }
            }
            catch (Exception f)
            {
                // Any exception while copying also cancels the next action, so the navigator does
                // not go on with a save from a half-filled business object.
                navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, f, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(f);
            }
        }

        /// <summary>
        /// Método que obtém a quantidade de registros de um determinado formulário.
        /// Questão de performance.
        /// </summary>
        /// <returns></returns>
        public override int ObtemQuantidadeRegistros()
        {
            // The count is asked of the business object bound to the navigator, here
            // FImagemNegocio. The cast throws if that object does not implement INegocio.
            INegocio negocio = (INegocio)navGeral.Cadastro;
            return negocio.ContaRegistros();
        }

        /// <summary>
        /// Designer-wired handler for Ignorar. It refreshes the counter, locks the file and
        /// position buttons again and re-enables both combos.
        /// </summary>
        void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                AtualizaQuantidadeRegistros();
                DesabilitaRadioButtonBotaoImagem();
                cbModeloBalanca.Enabled = true;
                cbEtiqueta.Enabled = true;
            }
            catch (Exception f)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, f, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(f);
            }
        }

        /// <summary>
        /// Puts the screen in its empty state for a new record: blank fields, position back to
        /// Cabecalho, no image, a rebuilt scale list, locked combos and unlocked image controls.
        /// </summary>
        void LimpaCampos()
        {
            txtNome.Text = String.Empty;
            // Checking rbCabecalho raises rbCabecalho_CheckedChanged only if it was not already
            // checked. That handler also sets FPosicionamentoEnum back to Cabecalho.
            rbCabecalho.Checked = true;

            // Emptying the original bytes is enough for MostraImagem to clear the preview, because
            // it shows nothing unless FImagemBytes is non-empty.
            FImagemBytes = new byte[0];

            MostraImagem(FImagemBytes);

            txtCodigo.Text = String.Empty;
            txtObservacao.Text = String.Empty;
            // Convert.ToString formats the current time by the current culture, unlike the fixed
            // pattern in PreencheTela.
            txtData.Text = Convert.ToString(DateTime.Now);

            // The scale list is rebuilt on every clear; a blank entry always comes first so index
            // 0 means no model.
            PopulaComboBoxTipoBalanca();

            // txtNome was just cleared, so this condition is always true and both combos are
            // always disabled here until an image is loaded.
            if (txtNome.Text.Equals(String.Empty))
            {
                cbModeloBalanca.Enabled = false;
                cbEtiqueta.Enabled = false;
            }

            HabilitaRadioButtonBotaoImagem();
        }

        /// <summary>
        /// Método de cria o formúĺario de pesquisa avançada.
        /// </summary>
        /// <returns></returns>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            // The search layout is read from XMLImagem.xml. It runs against a new ImagemNegocio
            // for the logged-in store, separate from the form's own FImagemNegocio, so searching
            // does not move the form's record.
            Controles.Utils.LeitorXmlPesquisaAvancada lLeitorXmlPesquisaAvancada;
            Controles.VOs.PesquisaAvancadaVO lPesquisaAvancadaVO;
            ImagemNegocio lImagemNegocio;

            frPesquisaAvancada lfrPesquisaAvancada = null;
            try
            {
                lLeitorXmlPesquisaAvancada =
                    new Controles.Utils.LeitorXmlPesquisaAvancada();
                lPesquisaAvancadaVO =
                    lLeitorXmlPesquisaAvancada.ObtemPesquisaAvancada("XMLImagem.xml");
                lImagemNegocio = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                lfrPesquisaAvancada =
                    new frPesquisaAvancada(lPesquisaAvancadaVO);

                lfrPesquisaAvancada.ObjetoNegocio = lImagemNegocio;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, e, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(e);
            }
            // On failure the exception is handled and null is returned, so a caller may receive no
            // search form.
            return lfrPesquisaAvancada;
        }

        /// <summary>
        /// Any dialog result other than Cancel goes on to read the chosen file.
        /// </summary>
        void AbreCaixaDialogo()
        {
            if (FOfdImagem.ShowDialog() != DialogResult.Cancel)
            {
                try
                {
                    // Obtém o caminho do arquivo
                    string ArquivoSelecionado = FOfdImagem.FileName;

                    // The file is read twice: once to check that it decodes as a Bitmap and once
                    // to keep its bytes. Only a file that passes the check changes FImagemBytes.
                    if (VerificaImagem(File.ReadAllBytes(ArquivoSelecionado)))
                    {
                        FImagemBytes = File.ReadAllBytes(ArquivoSelecionado);

                        // Atualiza o campo de texto da tela
                        txtNome.Text = Path.GetFileName(ArquivoSelecionado);

                        // Loading a valid image puts the navigator into insert/edit state, so
                        // picking a file counts as an edit even on an existing record.
                        navGeral.EstadoInsercaoEdicao();
                        cbEtiqueta.Enabled = true;
                        cbModeloBalanca.Enabled = true;

                        // Fitting uses the current FCodigoEtiqueta. With 0, when no label has been
                        // chosen yet, the preview stays as it was until a model and a label are
                        // picked.
                        EditaImagemParaEtiqueta(FCodigoEtiqueta);
                    }
                    else
                    {
                        // A file that cannot be decoded also ends here, after VerificaImagem has
                        // already reported its exception, so the user sees both that report and
                        // this message.
                        MostraMensagem("6997");
                    }
                }
                catch (IOException ioe)
                {
                    // Only IOException is caught here. Other exceptions go up to
                    // btnAbreCaixaDialogo_Click or navGeral_AposIncluir, each of which logs and
                    // handles them.
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ioe, this.GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                    TrataException(ioe);
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the scale model list as one blank VazioTO followed by the types returned by
        /// SelecionaTiposDeBalancaPorIdiomaDefault(false), which are displayed by DescricaoTO and
        /// valued by Codigo.
        /// </summary>
        void PopulaComboBoxTipoBalanca()
        {
            try
            {
                List<AbstractTO> listTipoBalanca = new List<AbstractTO>();

                VazioTO lVazioTO = new VazioTO(String.Empty);

                listTipoBalanca.Add(lVazioTO);

                IEnumerable<AbstractTO> enumAbstractTO =
                    FTipoBalancaNegocio.SelecionaTiposDeBalancaPorIdiomaDefault(false);

                // The list is bound only when at least one scale type exists; otherwise the combo
                // keeps its previous data source.
                if (enumAbstractTO != null && enumAbstractTO.Any())
                {
                    listTipoBalanca.AddRange(enumAbstractTO);

                    // Binding a new source can select its first entry, the blank one.
                    // cbModeloBalanca_SelectedIndexChanged then takes its index-0 branch and
                    // empties the label list.
                    cbModeloBalanca.DataSource = listTipoBalanca;
                    cbModeloBalanca.DisplayMember = "DescricaoTO";
                    cbModeloBalanca.ValueMember = "Codigo";
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, e, this.GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(e);
            }
        }

        /// <summary>
        /// Replaces the label list with the labels returned for the given scale type code. Unlike
        /// the scale list, no blank entry is added, and the result is bound as returned. An
        /// exception here reaches the catch in cbModeloBalanca_SelectedIndexChanged.
        /// </summary>
        void PopulaComboBoxEtiqueta(int codigoTipoBalanca)
        {
            List<EtiquetaTO> listEtiqueta =
                FEtiquetaNegocio.SelecionaEtiquetasPorTipoBalancaELoja(codigoTipoBalanca);

            cbEtiqueta.DataSource = listEtiqueta;
            cbEtiqueta.DisplayMember = "DescricaoTO";
            cbEtiqueta.ValueMember = "Codigo";
        }

        /// <summary>
        /// Each position button refits the preview only when a fitted image already exists. With an
        /// empty fitted buffer, choosing a position just records it and blanks the preview until a
        /// label is picked.
        /// </summary>
        private void rbCabecalho_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking also raises CheckedChanged, so a handler acts only for the button that
            // becomes checked. The handlers of the two buttons being cleared do nothing.
            if ((sender as ValidacaoRadioButton).Checked)
            {
                FPosicionamentoEnum = PosicionamentoImagemEnum.Cabecalho;

                // A code of 0 is passed when no label is selected; the null check below covers a
                // lookup that finds nothing.
                EtiquetaTO lEtiquetaTO = FEtiquetaNegocio.SelecionaPorCodigo(FCodigoEtiqueta, true);

                if (lEtiquetaTO != null && lEtiquetaTO.OpcImpImgCabecalho !=
                    OpcaoImpressaoImagemEnum.nao_utilizar && FImagemModificadaBytes.Length != 0)
                {
                    EditaImagemParaEtiqueta(FCodigoEtiqueta);
                }
                else
                {
                    // MostraImagem(null) always clears the picture, but FImagemModificadaBytes
                    // keeps its old content.
                    MostraImagem(null);
                }
            }
        }

        /// <summary>
        /// Same steps as rbCabecalho_CheckedChanged, but checks the label's item option,
        /// OpcImpImgItem.
        /// </summary>
        private void rbItem_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as ValidacaoRadioButton).Checked)
            {
                FPosicionamentoEnum = PosicionamentoImagemEnum.Item;

                EtiquetaTO lEtiquetaTO = FEtiquetaNegocio.SelecionaPorCodigo(FCodigoEtiqueta, true);

                if (lEtiquetaTO != null && lEtiquetaTO.OpcImpImgItem !=
                    OpcaoImpressaoImagemEnum.nao_utilizar && FImagemModificadaBytes.Length != 0)
                {
                    EditaImagemParaEtiqueta(FCodigoEtiqueta);
                }
                else
                {
                    MostraImagem(null);
                }
            }
        }

        /// <summary>
        /// Same steps as rbCabecalho_CheckedChanged, but checks the label's footer option,
        /// OpcImpImgRodape.
        /// </summary>
        private void rbRodape_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as ValidacaoRadioButton).Checked)
            {
                FPosicionamentoEnum = PosicionamentoImagemEnum.Rodape;

                EtiquetaTO lEtiquetaTO = FEtiquetaNegocio.SelecionaPorCodigo(FCodigoEtiqueta, true);

                if (lEtiquetaTO != null && lEtiquetaTO.OpcImpImgRodape !=
                   OpcaoImpressaoImagemEnum.nao_utilizar && FImagemModificadaBytes.Length != 0)
                {
                    EditaImagemParaEtiqueta(FCodigoEtiqueta);
                }
                else
                {
                    MostraImagem(null);
                }
            }
        }

        /// <summary>
        /// Evento do combo modelo balança disparado quando seu cbSelectedIndex é alterado.
        /// Este método popula o combobox da Etiqueta com  base no tipo da balança selecionada.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbModeloBalanca_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the blank entry added in PopulaComboBoxTipoBalanca. Selecting it
                // empties the label list and clears the preview.
                if (!Convert.ToInt32((sender as ValidacaoComboBox).SelectedIndex).Equals(0))
                {
                    // SelectedValue is the scale type's Codigo, because PopulaComboBoxTipoBalanca
                    // sets ValueMember to Codigo.
                    PopulaComboBoxEtiqueta(Convert.ToInt32((sender as ValidacaoComboBox).SelectedValue));
                    // The label code is reset after the list is refilled, because binding the new
                    // list can raise cbEtiqueta_SelectedIndexChanged with a code from the new
                    // list.
                    FCodigoEtiqueta = 0;
                }
                else
                {
                    cbEtiqueta.DataSource = new List<EtiquetaTO>();
                    cbEtiqueta.Text = string.Empty;
                    MostraImagem(null);
                    FCodigoEtiqueta = 0;
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, exc, this.GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        /// <summary>
        /// Fits the original bytes to the chosen label for the current position and shows the
        /// result. A code of 0 means no label is chosen, and nothing changes, not even the preview.
        /// </summary>
        void EditaImagemParaEtiqueta(int codigoEtiqueta)
        {
            if (codigoEtiqueta != 0)
            {
                // Only Imagem and Posicionamento of this ImagemTO are filled before fitting.
                ImagemTO lImagemTO = new ImagemTO();
                // The label is looked up without a null check here, so callers must pass a code
                // taken from the label combo.
                EtiquetaTO lEtiquetaTO = FEtiquetaNegocio.SelecionaPorCodigo(codigoEtiqueta, true);

                bool valido = false;
                // The image is fitted only if the label prints images in the selected area; an
                // area set to nao_utilizar leaves the preview blank.
                if (FPosicionamentoEnum == PosicionamentoImagemEnum.Cabecalho &&
                   lEtiquetaTO.OpcImpImgCabecalho != OpcaoImpressaoImagemEnum.nao_utilizar)
                {
                    valido = true;
                }
                if (FPosicionamentoEnum == PosicionamentoImagemEnum.Item &&
                   lEtiquetaTO.OpcImpImgItem != OpcaoImpressaoImagemEnum.nao_utilizar)
                {
                    valido = true;
                }
                if (FPosicionamentoEnum == PosicionamentoImagemEnum.Rodape &&
                   lEtiquetaTO.OpcImpImgRodape != OpcaoImpressaoImagemEnum.nao_utilizar)
                {
                    valido = true;
                }

                if (valido)
                {
                    lImagemTO.Imagem = FImagemBytes;
                    lImagemTO.Posicionamento = FPosicionamentoEnum;

                    // FImagemEtiquetaNegocio builds the fitted Bitmap from the original bytes, the
                    // position and the label. The Bitmap is then turned back into bytes so
                    // MostraImagem can decode it for the preview.
                    Bitmap bImagem = FImagemEtiquetaNegocio.EditaImagemParaEtiqueta(lImagemTO, lEtiquetaTO);
                    // Only the fitted copy is kept for display; the save still stores
                    // FImagemBytes, the file as it was loaded.
                    FImagemModificadaBytes = FormataImagem.TrasnformaBitmapParaArrayByte(bImagem);

                    MostraImagem(FImagemModificadaBytes);
                }
                else
                {
                    // The fitted buffer is not emptied here. For example, with position Item and a
                    // label whose item option is nao_utilizar, the picture clears but the old
                    // fitted bytes remain, so a later switch to a usable position still refits.
                    MostraImagem(null);
                }
            }
        }

        private void cbEtiqueta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 of the label list is treated as no selection. Nothing is shown when that
            // first entry is chosen, since its code is never applied.
            if (!Convert.ToInt32((sender as ValidacaoComboBox).SelectedIndex).Equals(0))
            {
                // SelectedValue is the label's Codigo, because PopulaComboBoxEtiqueta sets
                // ValueMember to Codigo.
                FCodigoEtiqueta = Convert.ToInt32((sender as ValidacaoComboBox).SelectedValue);

                // The value is read again from the combo rather than from FCodigoEtiqueta. Both
                // hold the same code at this point.
                EditaImagemParaEtiqueta(Convert.ToInt32((sender as ValidacaoComboBox).SelectedValue));
            }
            else
            {
                // Emptying the fitted buffer also makes later position changes skip refitting
                // until another label is chosen.
                FImagemModificadaBytes = new byte[0];
                MostraImagem(FImagemModificadaBytes);
            }
        }

        /// <summary>
        /// Verifica se a imagem desejada é do tipo Bitmap.
        /// </summary>
        /// <param name="imagemBytes">Bytes da imagem.</param>
        /// <returns>True se o arquivo x é Bitmap, caso contrario false.</returns>
        bool VerificaImagem(byte[] imagemBytes)
        {
            try
            {
                MemoryStream stImagem = new MemoryStream(imagemBytes);
                // The Image is disposed right after the type check; here only the check is needed,
                // not the decoded picture.
                using (Image imImagem = Image.FromStream(stImagem))
                {
                    // GDI+ decodes raster formats such as BMP, JPEG and PNG as Bitmap and WMF or
                    // EMF as Metafile, so this check accepts raster files and rejects metafiles.
                    return (imImagem is Bitmap);
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, e, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                // A file that cannot be decoded is reported through TrataException and counts as
                // not a Bitmap.
                TrataException(e);
                return false;
            }
        }

        /// <summary>
        /// Locks the file button and the three position buttons. It runs after a record is loaded
        /// and after Ignorar, so an existing record's image and position cannot be changed from
        /// here.
        /// </summary>
        void DesabilitaRadioButtonBotaoImagem()
        {
            btnAbreCaixaDialogo.Enabled = false;

            rbCabecalho.Enabled = false;
            rbItem.Enabled = false;
            rbRodape.Enabled = false;
        }

        /// <summary>
        /// Unlocks the same controls. LimpaCampos calls it so a new record can take an image and a
        /// position.
        /// </summary>
        void HabilitaRadioButtonBotaoImagem()
        {
            btnAbreCaixaDialogo.Enabled = true;

            rbCabecalho.Enabled = true;
            rbItem.Enabled = true;
            rbRodape.Enabled = true;
        }

        /// <summary>
        /// In design mode nothing is loaded. At run time the scale list is filled and the navigator
        /// buttons are configured for the image data type.
        /// </summary>
        private void frCadImagem_Load(object sender, EventArgs e)
        {
            try
            {
                if (!DesignMode)
                {
                    PopulaComboBoxTipoBalanca();

                    ConfiguraBotoes(TipoDadoEnum.AIC_IMAGEM, true);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Catches every exception that AbreCaixaDialogo lets through, beyond the IOException it
        /// handles itself.
        /// </summary>
        private void btnAbreCaixaDialogo_Click(object sender, EventArgs e)
        {
            try
            {
                AbreCaixaDialogo();
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, exc, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        /// <summary>
        /// After Incluir, unless the include was cancelled, the file dialog opens at once so a new
        /// record starts with an image.
        /// </summary>
        private void navGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                if (!navGeral.CancelaProximaAcao)
                {
                    // The code field is disabled and made optional while the file dialog is open,
                    // so its validation cannot block the dialog; both are restored afterwards and
                    // focus returns to it.
                    txtCodigo.Enabled = false;
                    txtCodigo.Obrigatorio = false;

                    try
                    {
                        AbreCaixaDialogo();
                    }
                    finally
                    {
                        txtCodigo.Enabled = true;
                        txtCodigo.Obrigatorio = true;
                    }

                    // Focus returns to the code field whether or not a file was chosen. If the
                    // dialog step throws, the finally block still restores the field, but this
                    // line is skipped.
                    txtCodigo.Focus();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, ex, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                // An empty code leaves the field untouched.
                if (!string.IsNullOrEmpty(txtCodigo.Text))
                {
                    // The code is re-rendered as a plain integer, so a leading zero allowed by the
                    // pattern is dropped, for example "07" becomes "7". Convert.ToInt32 throws on
                    // text that is not an integer, and that is caught below.
                    int valorConvertido = Convert.ToInt32(txtCodigo.Text);

                    // The navigation link is cut while the text is rewritten so the change is not
                    // seen as a new edit, and it is linked again afterwards.
                    txtCodigo.ControleNavegacao = null;
                    txtCodigo.Text = valorConvertido.ToString();
                    txtCodigo.ControleNavegacao = navGeral;
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Excecao, exc, this.GetType().ToString(),
                System.Reflection.MethodInfo.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        /// <summary>
        /// Processo chamado quando for observado erro de conexão na gravação de todos os dados cadastrados
        /// nos controles de navegação. 
        /// </summary>
        protected internal override void ErroConexao()
        {
            // The base handling runs first, then the navigator's pending action is cancelled.
            base.ErroConexao();

            // Any connection error also cancels the navigator's pending action, so a failed save
            // does not go on.
            navGeral.CancelaProximaAcao = true;
        }

        private void FImagemNegocio_onAposAlterar(object sender, EventArgs e)
        {
            // Every successful change is logged as pending to be sent, with no scale given.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.GravacaoImagem,
                RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.PendenteEnvioPBM10);
        }

        /// <summary>
        /// Deletes are logged the same way as changes, with the delete event, a success result and
        /// the pending-to-send state.
        /// </summary>
        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.ExclusaoImagem,
                RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.PendenteEnvioPBM10);
        }

        private void pImagemInterno_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Only FComponents is disposed here. The designer's components container is a
            // different field.
            if (disposing && FComponents != null)
            {
                FComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the controls and business objects and binds navGeral to
        /// FImagemNegocio with txtCodigo as its controlled edit. It subscribes the navigator,
        /// combo, radio, button and business object events handled above. The code field takes at
        /// most four characters and uses the pattern 0?[1-9][0-9]*. Both combos are left not
        /// required.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FInteirosProvedorValidacao =
                new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbData = new System.Windows.Forms.Label();
            this.lbNome = new System.Windows.Forms.Label();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtNome = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.gbPosicaoImagem = new System.Windows.Forms.GroupBox();
            this.rbRodape = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbCabecalho = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbItem = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.lbVisualizacaoImagem = new System.Windows.Forms.Label();
            this.pImagem = new System.Windows.Forms.Panel();
            this.cbEtiqueta = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbModeloBalanca = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbEtiqueta = new System.Windows.Forms.Label();
            this.lbModeloBalanca = new System.Windows.Forms.Label();
            this.pImagemInterno = new System.Windows.Forms.PictureBox();
            this.FOfdImagem = new System.Windows.Forms.OpenFileDialog();
            this.FTipoBalancaNegocio = new Alnolor.MGV7.Negocio.Persistencia.TipoBalancaNegocio();
            this.FEtiquetaNegocio = new Alnolor.MGV7.Negocio.Persistencia.EtiquetaNegocio();
            this.FImagemNegocio = new Alnolor.MGV7.Negocio.Persistencia.ImagemNegocio();
            this.FLojaNegocio = new Alnolor.MGV7.Negocio.Persistencia.LojaNegocio();
            this.FImagemEtiquetaNegocio = new Alnolor.MGV7.Negocio.Persistencia.ImagemEtiquetaNegocio();
            this.FEstadoBotoesNavegacao = new Alnolor.Componentes.EstadoBotoesNavegacao();
            this.btnAbreCaixaDialogo = new System.Windows.Forms.Button();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.gbPosicaoImagem.SuspendLayout();
            this.pImagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pImagemInterno)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FImagemNegocio;
            this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(902, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 358);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.navGeral_AposIncluir);
            this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(992, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(638, 0);
            this.btnConsultaComplexa.TabIndex = 3;
            this.btnConsultaSimples.TabIndex = 2;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.btnAbreCaixaDialogo);
            this.pTraducao.Controls.Add(this.pImagem);
            this.pTraducao.Controls.Add(this.lbVisualizacaoImagem);
            this.pTraducao.Controls.Add(this.gbPosicaoImagem);
            this.pTraducao.Controls.Add(this.txtNome);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.lbNome);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(902, 358);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(992, 388);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 358);
            this.pContador.Size = new System.Drawing.Size(992, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 4;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
            this.txtCmpPesquisa.TabIndex = 1;
            this.txtCmpPesquisa.TagErro = 6500;

            // 
            // lbCodigo
            // 
            lbCodigo.AutoSize = true;
            lbCodigo.Location = new System.Drawing.Point(12, 14);
            lbCodigo.Name = "lbCodigo";
            lbCodigo.Size = new System.Drawing.Size(54, 13);
            lbCodigo.TabIndex = 1;
            lbCodigo.Tag = "6001";
            lbCodigo.Text = "CódigoXX";

            // 
            // txtCodigo
            // 
            txtCodigo.BackColor = System.Drawing.SystemColors.Window;
            txtCodigo.ControleNavegacao = navGeral;
            txtCodigo.Enabled = false;
            txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            txtCodigo.Location = new System.Drawing.Point(14, 32);
            txtCodigo.MaxLength = 4;
            txtCodigo.Name = "txtCodigo";
            txtCodigo.Obrigatorio = true;
            txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
            txtCodigo.ShortcutsEnabled = false;
            txtCodigo.Size = new System.Drawing.Size(75, 20);
            txtCodigo.TabIndex = 4;
            txtCodigo.Tag = "";
            txtCodigo.TagErro = 6500;
            txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            txtData.ControleNavegacao = navGeral;
            txtData.Enabled = false;
            txtData.ExpressaoRegular = "";
            txtData.Location = new System.Drawing.Point(113, 32);
            txtData.MaxLength = 0;
            txtData.Name = "txtData";
            txtData.Obrigatorio = true;
            txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            txtData.ProvedorValidacao = null;
            txtData.ReadOnly = true;
            txtData.Size = new System.Drawing.Size(102, 20);
            txtData.TabIndex = 5;
            txtData.Tag = "";
            txtData.TagErro = 0;
            txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // lbData
            // 
            lbData.AutoSize = true;
            lbData.Location = new System.Drawing.Point(110, 14);
            lbData.Name = "lbData";
            lbData.Size = new System.Drawing.Size(106, 13);
            lbData.TabIndex = 10033;
            lbData.Tag = "6002";
            lbData.Text = "Data de alteraçãoXX";
            // 
            // lbNome
            // 
            lbNome.AutoSize = true;
            lbNome.Location = new System.Drawing.Point(12, 61);
            lbNome.Name = "lbNome";
            lbNome.Size = new System.Drawing.Size(49, 13);
            lbNome.TabIndex = 10034;
            lbNome.Tag = "6003";
            lbNome.Text = "NomeXX";
            // 
            // lbObservacao
            // 
            lbObservacao.AutoSize = true;
            lbObservacao.Location = new System.Drawing.Point(12, 111);
            lbObservacao.Name = "lbObservacao";
            lbObservacao.Size = new System.Drawing.Size(79, 13);
            lbObservacao.TabIndex = 10036;
            lbObservacao.Tag = "6004";
            lbObservacao.Text = "ObservaçãoXX";
            // 
            // txtObservacao
            // 
            txtObservacao.ControleNavegacao = navGeral;
            txtObservacao.ExpressaoRegular = "";
            txtObservacao.Location = new System.Drawing.Point(15, 129);
            txtObservacao.MaxLength = 100;
            txtObservacao.Multiline = true;
            txtObservacao.Name = "txtObservacao";
            txtObservacao.Obrigatorio = false;
            txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            txtObservacao.ProvedorValidacao = null;
            txtObservacao.Size = new System.Drawing.Size(261, 40);
            txtObservacao.TabIndex = 10037;
            txtObservacao.TagErro = 0;
            txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // txtNome
            // 
            txtNome.BackColor = System.Drawing.SystemColors.Control;
            txtNome.ControleNavegacao = navGeral;
            txtNome.ExpressaoRegular = "";
            txtNome.Location = new System.Drawing.Point(15, 79);
            txtNome.MaxLength = 100;
            txtNome.Name = "txtNome";
            txtNome.Obrigatorio = true;
            txtNome.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            txtNome.ProvedorValidacao = null;
            txtNome.ReadOnly = true;
            txtNome.Size = new System.Drawing.Size(217, 20);
            txtNome.TabIndex = 10038;
            txtNome.TagErro = 0;
            txtNome.ValidaEmTempoDeDigitacao = true;
            // 
            // gbPosicaoImagem
            // 
            gbPosicaoImagem.Controls.Add(rbRodape);
            gbPosicaoImagem.Controls.Add(rbCabecalho);
            gbPosicaoImagem.Controls.Add(rbItem);
            gbPosicaoImagem.Location = new System.Drawing.Point(15, 186);
            gbPosicaoImagem.Name = "gbPosicaoImagem";
            gbPosicaoImagem.Size = new System.Drawing.Size(261, 126);
            gbPosicaoImagem.TabIndex = 10039;
            gbPosicaoImagem.TabStop = false;
            gbPosicaoImagem.Tag = "6005";
            gbPosicaoImagem.Text = "Posição da imagemXX";
            // 
            // rbRodape
            // 
            rbRodape.AutoSize = true;
            rbRodape.ControleNavegacao = navGeral;
            rbRodape.Enabled = false;
            rbRodape.Location = new System.Drawing.Point(15, 97);
            rbRodape.Name = "rbRodape";
            rbRodape.Size = new System.Drawing.Size(77, 17);
            rbRodape.TabIndex = 10042;
            rbRodape.Tag = "6008";
            rbRodape.Text = "RodapéXX";
            rbRodape.UseVisualStyleBackColor = true;
            rbRodape.CheckedChanged += new System.EventHandler(this.rbRodape_CheckedChanged);
            // 
            // rbCabecalho
            // 
            rbCabecalho.AutoSize = true;
            rbCabecalho.Checked = true;
            rbCabecalho.ControleNavegacao = navGeral;
            rbCabecalho.Enabled = false;
            rbCabecalho.Location = new System.Drawing.Point(15, 27);
            rbCabecalho.Name = "rbCabecalho";
            rbCabecalho.Size = new System.Drawing.Size(90, 17);
            rbCabecalho.TabIndex = 10040;
            rbCabecalho.TabStop = true;
            rbCabecalho.Tag = "6006";
            rbCabecalho.Text = "CabeçalhoXX";
            rbCabecalho.UseVisualStyleBackColor = true;
            rbCabecalho.CheckedChanged += new System.EventHandler(this.rbCabecalho_CheckedChanged);
            // 
            // rbItem
            // 
            rbItem.AutoSize = true;
            rbItem.ControleNavegacao = navGeral;
            rbItem.Enabled = false;
            rbItem.Location = new System.Drawing.Point(15, 60);
            rbItem.Name = "rbItem";
            rbItem.Size = new System.Drawing.Size(59, 17);
            rbItem.TabIndex = 10041;
            rbItem.Tag = "6007";
            rbItem.Text = "ItemXX";
            rbItem.UseVisualStyleBackColor = true;
            rbItem.CheckedChanged += new System.EventHandler(this.rbItem_CheckedChanged);
            // 
            // lbVisualizacaoImagem
            // 
            lbVisualizacaoImagem.AutoSize = true;
            lbVisualizacaoImagem.Location = new System.Drawing.Point(305, 14);
            lbVisualizacaoImagem.Name = "lbVisualizacaoImagem";
            lbVisualizacaoImagem.Size = new System.Drawing.Size(134, 13);
            lbVisualizacaoImagem.TabIndex = 10040;
            lbVisualizacaoImagem.Tag = "6009";
            lbVisualizacaoImagem.Text = "Visualização da imagemXX";
            // 
            // pImagem
            // 
            pImagem.BackColor = System.Drawing.Color.Silver;
            pImagem.BackgroundImageLayout = ImageLayout.None;
            pImagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pImagem.Controls.Add(cbEtiqueta);
            pImagem.Controls.Add(cbModeloBalanca);
            pImagem.Controls.Add(lbEtiqueta);
            pImagem.Controls.Add(lbModeloBalanca);
            pImagem.Controls.Add(pImagemInterno);
            pImagem.Location = new System.Drawing.Point(295, 32);
            pImagem.Name = "pImagem";
            pImagem.Size = new System.Drawing.Size(602, 315);
            pImagem.TabIndex = 10041;
            // 
            // cbEtiqueta
            // 
            this.cbEtiqueta.ControleNavegacao = null;
            this.cbEtiqueta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEtiqueta.FormattingEnabled = true;
            this.cbEtiqueta.Location = new System.Drawing.Point(162, 28);
            this.cbEtiqueta.Name = "cbEtiqueta";
            this.cbEtiqueta.Obrigatorio = false;
            this.cbEtiqueta.Size = new System.Drawing.Size(202, 21);
            this.cbEtiqueta.TabIndex = 4;
            this.cbEtiqueta.ValidaMesmoInvisivelOuDisable = false;
            this.cbEtiqueta.SelectedIndexChanged += new System.EventHandler(this.cbEtiqueta_SelectedIndexChanged);
            // 
            // cbModeloBalanca
            // 
            this.cbModeloBalanca.ControleNavegacao = null;
            this.cbModeloBalanca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModeloBalanca.FormattingEnabled = true;
            this.cbModeloBalanca.Location = new System.Drawing.Point(9, 27);
            this.cbModeloBalanca.Name = "cbModeloBalanca";
            this.cbModeloBalanca.Obrigatorio = false;
            this.cbModeloBalanca.Size = new System.Drawing.Size(121, 21);
            this.cbModeloBalanca.TabIndex = 3;
            this.cbModeloBalanca.ValidaMesmoInvisivelOuDisable = false;
            this.cbModeloBalanca.SelectedIndexChanged += new System.EventHandler(this.cbModeloBalanca_SelectedIndexChanged);
            // 
            // lbEtiqueta
            // 
            this.lbEtiqueta.AutoSize = true;
            this.lbEtiqueta.Location = new System.Drawing.Point(159, 11);
            this.lbEtiqueta.Name = "lbEtiqueta";
            this.lbEtiqueta.Size = new System.Drawing.Size(60, 13);
            this.lbEtiqueta.TabIndex = 2;
            this.lbEtiqueta.Tag = "6011";
            this.lbEtiqueta.Text = "EtiquetaXX";
            // 
            // lbModeloBalanca
            // 
            this.lbModeloBalanca.AutoSize = true;
            this.lbModeloBalanca.Location = new System.Drawing.Point(6, 11);
            this.lbModeloBalanca.Name = "lbModeloBalanca";
            this.lbModeloBalanca.Size = new System.Drawing.Size(113, 13);
            this.lbModeloBalanca.TabIndex = 1;
            this.lbModeloBalanca.Tag = "6010";
            this.lbModeloBalanca.Text = "Modelo da BalançaXX";
            // 
            // pImagemInterno
            // 
            this.pImagemInterno.BackColor = System.Drawing.Color.White;
            this.pImagemInterno.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pImagemInterno.Location = new System.Drawing.Point(14, 54);
            this.pImagemInterno.Name = "pImagemInterno";
            this.pImagemInterno.Size = new System.Drawing.Size(573, 248);
            this.pImagemInterno.TabIndex = 0;
            this.pImagemInterno.TabStop = false;
            this.pImagemInterno.Click += new System.EventHandler(this.pImagemInterno_Click);
            // 
            // FOfdImagem
            // 
            this.FOfdImagem.Filter = "Imagem (*.bmp;*.jpg;*.jpeg)|*.bmp;*.jpg;*.jpegXX";
            this.FOfdImagem.Title = "Selecione uma imagem...XX";
            // 
            // FTipoBalancaNegocio
            // 
            this.FTipoBalancaNegocio.CamposCadastro = "*";
            this.FTipoBalancaNegocio.CamposListaRegistro = "*";
            this.FTipoBalancaNegocio.Chave = "TPB_CODIGO";
            this.FTipoBalancaNegocio.Codigo = "";
            this.FTipoBalancaNegocio.Conexao = null;
            this.FTipoBalancaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FTipoBalancaNegocio.Filtro = null;
            this.FTipoBalancaNegocio.IndiceAtual = "";
            this.FTipoBalancaNegocio.LogErro = null;
            this.FTipoBalancaNegocio.MensagemErroCadastro = null;
            this.FTipoBalancaNegocio.NomeCampoSequencial = null;
            this.FTipoBalancaNegocio.NovoRegistro = false;
            this.FTipoBalancaNegocio.Ordem = "TPB_CODIGO";
            this.FTipoBalancaNegocio.RealizaAuditoria = false;
            this.FTipoBalancaNegocio.SalvarEmLote = false;
            this.FTipoBalancaNegocio.StringConexao = null;
            this.FTipoBalancaNegocio.Tabela = "tbTipoBalanca";
            this.FTipoBalancaNegocio.TabelaModoSupervisao = "";
            this.FTipoBalancaNegocio.TabelaRegistrosEmLote = null;
            this.FTipoBalancaNegocio.TrabalharDesconectado = true;
            this.FTipoBalancaNegocio.Transaction = null;
            this.FTipoBalancaNegocio.UltimaExcecao = null;
            this.FTipoBalancaNegocio.UtilizaSP = false;
            this.FTipoBalancaNegocio.ValorCampoSequencial = 0;
            // 
            // FEtiquetaNegocio
            // 
            this.FEtiquetaNegocio.CamposCadastro = "*";
            this.FEtiquetaNegocio.CamposListaRegistro = "*";
            this.FEtiquetaNegocio.Chave = "ETQ_CODIGO";
            this.FEtiquetaNegocio.Codigo = "";
            this.FEtiquetaNegocio.Conexao = null;
            this.FEtiquetaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FEtiquetaNegocio.Filtro = null;
            this.FEtiquetaNegocio.IndiceAtual = "";
            this.FEtiquetaNegocio.LogErro = null;
            this.FEtiquetaNegocio.MensagemErroCadastro = null;
            this.FEtiquetaNegocio.NomeCampoSequencial = null;
            this.FEtiquetaNegocio.NovoRegistro = false;
            this.FEtiquetaNegocio.Ordem = "ETQ_CODIGO";
            this.FEtiquetaNegocio.RealizaAuditoria = false;
            this.FEtiquetaNegocio.SalvarEmLote = false;
            this.FEtiquetaNegocio.StringConexao = null;
            this.FEtiquetaNegocio.Tabela = "tbEtiqueta";
            this.FEtiquetaNegocio.TabelaModoSupervisao = "";
            this.FEtiquetaNegocio.TabelaRegistrosEmLote = null;
            this.FEtiquetaNegocio.TrabalharDesconectado = true;
            this.FEtiquetaNegocio.Transaction = null;
            this.FEtiquetaNegocio.UltimaExcecao = null;
            this.FEtiquetaNegocio.UtilizaSP = false;
            this.FEtiquetaNegocio.ValorCampoSequencial = 0;
            // 
            // FImagemNegocio
            // 
            this.FImagemNegocio.CamposCadastro = "*";
            this.FImagemNegocio.CamposListaRegistro = "*";
            this.FImagemNegocio.Chave = "IMG_CODIGO";
            this.FImagemNegocio.Codigo = "";
            this.FImagemNegocio.Conexao = null;
            this.FImagemNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FImagemNegocio.Data = new System.DateTime(2008, 6, 19, 16, 37, 30, 328);
            this.FImagemNegocio.Filtro = null;
            this.FImagemNegocio.Imagem = new byte[1];
            this.FImagemNegocio.IndiceAtual = "";
            this.FImagemNegocio.LogErro = null;
            this.FImagemNegocio.MensagemErroCadastro = null;
            this.FImagemNegocio.Nome = "";
            this.FImagemNegocio.NomeCampoSequencial = null;
            this.FImagemNegocio.NovoRegistro = false;
            this.FImagemNegocio.Observacao = "";
            this.FImagemNegocio.Ordem = "IMG_CODIGO";
            this.FImagemNegocio.RealizaAuditoria = false;
            this.FImagemNegocio.SalvarEmLote = false;
            this.FImagemNegocio.StringConexao = null;
            this.FImagemNegocio.Tabela = "tbImagem";
            this.FImagemNegocio.TabelaModoSupervisao = "";
            this.FImagemNegocio.TabelaRegistrosEmLote = null;
            this.FImagemNegocio.TrabalharDesconectado = true;
            this.FImagemNegocio.Transaction = null;
            this.FImagemNegocio.UltimaExcecao = null;
            this.FImagemNegocio.UtilizaSP = false;
            this.FImagemNegocio.ValorCampoSequencial = 0;
            this.FImagemNegocio.onAposAlterar += new System.EventHandler(this.FImagemNegocio_onAposAlterar);
            this.FImagemNegocio.OnCadastroVazio += new System.EventHandler(this.imagemNegocio_OnCadastroVazio);
            this.FImagemNegocio.OnDadoAtualizado += new System.EventHandler(this.imagemNegocio_OnDadoAtualizado);
            this.FImagemNegocio.OnErroCadastro += new System.EventHandler(this.imagemNegocio_OnErroCadastro);
            this.FImagemNegocio.OnErroConexao += new System.EventHandler(this.imagemNegocio_OnErroConexao);
            // 
            // FLojaNegocio
            // 
            this.FLojaNegocio.CamposCadastro = "*";
            this.FLojaNegocio.CamposListaRegistro = "*";
            this.FLojaNegocio.Chave = "LOJ_CODIGO";
            this.FLojaNegocio.Codigo = "";
            this.FLojaNegocio.Conexao = null;
            this.FLojaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FLojaNegocio.Filtro = null;
            this.FLojaNegocio.IndiceAtual = "";
            this.FLojaNegocio.LogErro = null;
            this.FLojaNegocio.MensagemErroCadastro = null;
            this.FLojaNegocio.NomeCampoSequencial = null;
            this.FLojaNegocio.NovoRegistro = false;
            this.FLojaNegocio.Ordem = "LOJ_CODIGO";
            this.FLojaNegocio.RealizaAuditoria = false;
            this.FLojaNegocio.SalvarEmLote = false;
            this.FLojaNegocio.StringConexao = null;
            this.FLojaNegocio.Tabela = "tbLoja";
            this.FLojaNegocio.TabelaModoSupervisao = "";
            this.FLojaNegocio.TabelaRegistrosEmLote = null;
            this.FLojaNegocio.TrabalharDesconectado = true;
            this.FLojaNegocio.Transaction = null;
            this.FLojaNegocio.UltimaExcecao = null;
            this.FLojaNegocio.UtilizaSP = false;
            this.FLojaNegocio.ValorCampoSequencial = 0;
            // 
            // FImagemEtiquetaNegocio
            // 
            this.FImagemEtiquetaNegocio.CamposCadastro = "*";
            this.FImagemEtiquetaNegocio.CamposListaRegistro = "*";
            this.FImagemEtiquetaNegocio.Chave = null;
            this.FImagemEtiquetaNegocio.Codigo = "";
            this.FImagemEtiquetaNegocio.Conexao = null;
            this.FImagemEtiquetaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FImagemEtiquetaNegocio.Dados = new byte[1];
            this.FImagemEtiquetaNegocio.EtiquetaCodigo = 0;
            this.FImagemEtiquetaNegocio.Filtro = null;
            this.FImagemEtiquetaNegocio.ImagemCodigo = 0;
            this.FImagemEtiquetaNegocio.IndiceAtual = "";
            this.FImagemEtiquetaNegocio.LogErro = null;
            this.FImagemEtiquetaNegocio.MensagemErroCadastro = null;
            this.FImagemEtiquetaNegocio.NomeCampoSequencial = null;
            this.FImagemEtiquetaNegocio.NovoRegistro = false;
            this.FImagemEtiquetaNegocio.Ordem = null;
            this.FImagemEtiquetaNegocio.RealizaAuditoria = false;
            this.FImagemEtiquetaNegocio.SalvarEmLote = false;
            this.FImagemEtiquetaNegocio.StringConexao = null;
            this.FImagemEtiquetaNegocio.Tabela = "tbTamImgEtq";
            this.FImagemEtiquetaNegocio.TabelaModoSupervisao = "";
            this.FImagemEtiquetaNegocio.TabelaRegistrosEmLote = null;
            this.FImagemEtiquetaNegocio.TrabalharDesconectado = true;
            this.FImagemEtiquetaNegocio.Transaction = null;
            this.FImagemEtiquetaNegocio.UltimaExcecao = null;
            this.FImagemEtiquetaNegocio.UtilizaSP = false;
            this.FImagemEtiquetaNegocio.Valor = 0;
            this.FImagemEtiquetaNegocio.ValorCampoSequencial = 0;
            // 
            // FEstadoBotoesNavegacao
            // 
            this.FEstadoBotoesNavegacao.botaoAnterior = true;
            this.FEstadoBotoesNavegacao.botaoExcluir = true;
            this.FEstadoBotoesNavegacao.botaoIgnorar = true;
            this.FEstadoBotoesNavegacao.botaoInclusao = true;
            this.FEstadoBotoesNavegacao.botaoPrimeiro = true;
            this.FEstadoBotoesNavegacao.botaoProximo = true;
            this.FEstadoBotoesNavegacao.botaoSair = true;
            this.FEstadoBotoesNavegacao.botaoSalvar = true;
            this.FEstadoBotoesNavegacao.botaoUltimo = true;
            // 
            // btnAbreCaixaDialogo
            // 
            this.btnAbreCaixaDialogo.Location = new System.Drawing.Point(252, 79);
            this.btnAbreCaixaDialogo.Name = "btnAbreCaixaDialogo";
            this.btnAbreCaixaDialogo.Size = new System.Drawing.Size(24, 21);
            this.btnAbreCaixaDialogo.TabIndex = 10042;
            this.btnAbreCaixaDialogo.Text = "...";
            this.btnAbreCaixaDialogo.UseVisualStyleBackColor = true;
            this.btnAbreCaixaDialogo.Click += new System.EventHandler(this.btnAbreCaixaDialogo_Click);
            // 
            // frCadImagem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 437);
            this.ContaRegistros = true;
            this.Name = "frCadImagem";
            this.Tag = "6000";
            this.Text = "Cadastro Imagem XX";
            this.Load += new System.EventHandler(this.frCadImagem_Load);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.gbPosicaoImagem.ResumeLayout(false);
            this.gbPosicaoImagem.PerformLayout();
            this.pImagem.ResumeLayout(false);
            this.pImagem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pImagemInterno)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
