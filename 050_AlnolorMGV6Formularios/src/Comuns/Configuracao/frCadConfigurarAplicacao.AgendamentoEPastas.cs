/*
 * Handles part of the application configuration form. Nine schedule slots, each a checkbox with
 * start and end time boxes, are chained so they can only be turned on and off in order.
 * Transfer-type radio buttons show a manual panel and fill per-data-type radio groups from the
 * configuration object's ListaCargaAutomaticaManual dictionary. Folder buttons store the chosen
 * folder as a UNC path, and image buttons keep the picture, its path and its bytes in
 * FArquivoLogotipo or FArquivoPlanoFundo. CarregaListaControlesAgendamento must run before the
 * schedule handlers or LimpaControlesAgendamento, because they index the lists it builds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.ExportacaoImportacao;
using Alnolor.MGV6.Comuns.TO;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Comuns.MasterGFilizola;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Negocio;
using Alnolor.MGV6.Negocio.Comum;
using Alnolor.MGV6.Negocio.Configuracao;
using Alnolor.MGV6.Negocio.Transferencia;
using Alnolor.MGV6.WebService.Negocio;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao {
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico {
        #region Métodos

        /// <summary>
        /// Checks the radio button that matches tipoCarga, out of the three passed in. An enum
        /// value not named in the switch leaves every button unchanged.
        /// </summary>
        private void DefineValorRadioButton(OpcoesComunicacaoEnum tipoCarga, RadioButton naoEnviar, RadioButton completo, RadioButton alterados) {
            switch (tipoCarga) {
                case OpcoesComunicacaoEnum.NaoEnviar:
                    naoEnviar.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.Completo:
                    completo.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.Alterado:
                    // Some data types have no "changed only" option, and their callers pass null
                    // here. For them an Alterado value checks nothing.
                    if (alterados != null)
                        alterados.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Selects the stored ManutencaoArquivoEnum for tipoDado only when the dictionary holds
        /// that key. A missing key leaves the combo's current selection as it is, where indexing
        /// directly would throw KeyNotFoundException.
        /// </summary>
        private void DefineValorSeExistirNaLista(ComboBox combobox, TipoDadoEnum tipoDado, Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> lista) {
            if (lista.ContainsKey(tipoDado))
                combobox.SelectedValue = lista[tipoDado];
        }

        /// <summary>
        /// Works like the ComboBox overload for a Boolean dictionary: a missing key leaves the
        /// checkbox's state untouched.
        /// </summary>
        private void DefineValorSeExistirNaLista(CheckBox checkBox, TipoDadoEnum tipoDado, Dictionary<TipoDadoEnum, Boolean> lista) {
            if (lista.ContainsKey(tipoDado))
                checkBox.Checked = lista[tipoDado];
        }

        #endregion

        /// <summary>
        /// Keeps the two transfer checkboxes mutually exclusive, while still allowing both to be
        /// off. Unchecking the other box raises its handler, but that handler only acts on Checked
        /// == true, so the two never loop.
        /// </summary>
        private void ckTransCRAlterados_CheckedChanged(object sender, EventArgs e) {
            if (ckTransCRAlterados.Checked) {
                ckTransCRCompleto.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of the handler above: checking Completo clears Alterados.
        /// </summary>
        private void ckTransCRCompleto_CheckedChanged(object sender, EventArgs e) {
            if (ckTransCRCompleto.Checked) {
                ckTransCRAlterados.Checked = false;
            }
        }

        /// <summary>
        /// Enables or clears the time boxes of slot indice and moves the chain. For example,
        /// checking slot 2 enables slot 3 and disables slot 1, so only the last checked slot can be
        /// unchecked. Unchecking slot 2 disables slot 3 and enables slot 1 again. indice must be a
        /// valid position in all three lists.
        /// </summary>
        private void ManipulaControlesAgendamento(int indice) {
            CheckBox ck = FListaCheckBoxAgendamento[indice];

            // Refuses to turn a slot on while ValidaDados fails. Setting Checked back to false
            // raises CheckedChanged again and re-enters this method with the box unchecked, so the
            // else branch then disables the slot's controls and resets its times.
            if (ck.Checked && !ValidaDados()) {
                FListaCheckBoxAgendamento[indice].Checked = false;
                // Shows the error message identified by this code next to the form.
                CustomMessageBox.Erro(this, Convert.ToInt32("998"));
            }
            else {
                MaskedTextBox txtInicio = FListaTextBoxAgendamentoInicio[indice];
                MaskedTextBox txtTermino = FListaTextBoxAgendamentoTermino[indice];

                // The time boxes can be edited only while their slot is checked.
                txtInicio.Enabled = ck.Checked;
                txtTermino.Enabled = ck.Checked;

                // An unchecked slot always goes back to 00:00 in both boxes, so no stale times
                // stay behind.
                if (!ck.Checked) {
                    txtInicio.Text = "00:00";
                    txtTermino.Text = "00:00";
                }

                // The last slot (index 8 of 9) has no next slot to enable.
                if (indice + 1 < FListaCheckBoxAgendamento.Count) {
                    FListaCheckBoxAgendamento[indice + 1].Enabled = ck.Checked;
                }

                // The first slot (index 0) has no previous slot to lock.
                if (indice - 1 >= 0) {
                    FListaCheckBoxAgendamento[indice - 1].Enabled = !ck.Checked;
                }
            }
        }

        /// <summary>
        /// Each of the nine handlers passes its checkbox's zero-based position. That number must
        /// match the order in which CarregaListaControlesAgendamento adds the boxes.
        /// </summary>
        private void ckAgendamento1CR_CheckedChanged(object sender, EventArgs e) {
            ManipulaControlesAgendamento(0);
        }

        private void ckAgendamento2CR_CheckedChanged(object sender, EventArgs e) {
            ManipulaControlesAgendamento(1);
        }

        private void ckAgendamento3CR_CheckedChanged(object sender, EventArgs e) {
            ManipulaControlesAgendamento(2);
        }

        private void ckAgendamento4CR_CheckedChanged(object sender, EventArgs e) {
            ManipulaControlesAgendamento(3);
        }

        private void ckAgendamento5CR_CheckedChanged(object sender, EventArgs e) {
            ManipulaControlesAgendamento(4);
        }

        private void ckAgendamento6CR_CheckedChanged(object sender, EventArgs e) {
            ManipulaControlesAgendamento(5);
        }

        private void ckAgendamento7CR_CheckedChanged(object sender, EventArgs e) {
            ManipulaControlesAgendamento(6);
        }

        private void ckAgendamento8CR_CheckedChanged(object sender, EventArgs e) {
            ManipulaControlesAgendamento(7);
        }

        private void ckAgendamento9CR_CheckedChanged(object sender, EventArgs e) {
            ManipulaControlesAgendamento(8);
        }

        /// <summary>
        /// Choosing the complete transfer hides the per-data-type manual panel. The event also
        /// fires for the button being unchecked, hence the Checked test.
        /// </summary>
        private void rbTipoTransCACompleto_CheckedChanged(object sender, EventArgs e) {
            if (rbTipoTransCACompleto.Checked) {
                pEscolhaManual.Visible = false;
            }
        }

        /// <summary>
        /// Choosing the changed-only transfer also hides the manual panel.
        /// </summary>
        private void rbTipoTransCAAlterados_CheckedChanged(object sender, EventArgs e) {
            if (rbTipoTransCAAlterados.Checked) {
                pEscolhaManual.Visible = false;
            }
        }

        /// <summary>
        /// Shows the manual panel, initializes it, makes sure the per-type dictionary has entries,
        /// and then reflects those entries in the radio groups.
        /// </summary>
        private void rbTipoTransCAManual_CheckedChanged(object sender, EventArgs e) {
            if (rbTipoTransCAManual.Checked) {
                pEscolhaManual.Visible = true;

                InicializarCargaAutoManual();

                // A dictionary that already has entries is kept as it is. Only an empty one is
                // replaced by the defaults from the business layer before the radio groups read
                // from it.
                if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual.Count <= 0)
                {
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = FConfiguracaoAplicacaoNegocio.RecuperaCargaAutomaticaManualPadrao();
                }
                // Runs after the default fill, so that every key DefineValorRadioButtonOpcoesCarga
                // indexes is expected to be present.
                DefineValorRadioButtonOpcoesCarga();
            }


        }

        /// <summary>
        /// Copies each data type's stored option into its radio group, one call per type. The
        /// dictionary is indexed directly, so every one of these keys must exist, or
        /// KeyNotFoundException is thrown.
        /// </summary>
        private void DefineValorRadioButtonOpcoesCarga()
        {
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CamposExtras1],
                            rbCAMCampoExtra1NaoEnviar, rbCAMCampoExtra1Completo, rbCAMCampoExtra1Alterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CamposExtras2],
                            rbCAMCampoExtra2NaoEnviar, rbCAMCampoExtra2Completo, rbCAMCampoExtra2Alterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CamposExtras3], 
                rbCAMCampoExtra3NaoEnviar, rbCAMCampoExtra3Completo, rbCAMCampoExtra3Alterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CamposExtras4], 
                rbCAMCampoExtra4NaoEnviar, rbCAMCampoExtra4Completo, rbCAMCampoExtra4Alterado);

            // Configuracao is one of the types called with null as the third button, as are
            // Imagem, LimparImagem, Mensagem, Tara, Teclado and TextoGenerico. Only "do not send"
            // and "complete" can be shown for these types.
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Configuracao], 
                rbCAMConfiguracaoNaoEnviar, rbCAMConfiguracaoCompleto, null);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Conservacao], 
                rbCAMConservacaoNaoEnviar, rbCAMConservacaoCompleto, rbCAMConservacaoAlterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Fornecedor], 
                rbCAMFornecedorNaoEnviar, rbCAMFornecedorCompleto, rbCAMFornecedorAlterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.OpcoesFracionador], 
                rbCAMFracionadorNaoEnviar, rbCAMFracionadorCompleto, rbCAMFracionadorAlterado);
            
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Imagem], 
                rbCAMImagemNaoEnviar, rbCAMImagemCompleto, null);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.InformacoesExtra], 
                rbCAMInfoExtraNaoEnviar, rbCAMInfoExtraCompleto, rbCAMInfoExtraAlterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.InfoNutricional], 
                rbCAMInfoNutricionalNaoEnviar, rbCAMInfoNutricionalCompleto, rbCAMInfoNutricionalAlterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Item], 
                rbCAMItemNaoEnviar, rbCAMItemCompleto, rbCAMItemAlterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.LimparImagem],
                rbCAMLimparImagemNaoEnviar, rbCAMLimparImagemCompleto, null);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Mensagem], 
                rbCAMMensagemNaoEnviar, rbCAMMensagemCompleto, null);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Tara], 
                rbCAMTaraNaoEnviar, rbCAMTaraCompleto, null);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Teclado], 
                rbCAMTecladoNaoEnviar, rbCAMTecladoCompleto, null);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.TextoGenerico], 
                rbCAMTextoGenericoNaoEnviar, rbCAMTextoGenericoCompleto, null);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Midias], 
                rbCAMMidiasNaoEnviar, rbCAMMidiasCompleto, rbCAMMidiasAlterado);
        }

        /// <summary>
        /// Lets the user pick the file import folder. The dialog opens at the current path when one
        /// is typed, and a cancelled dialog leaves the text unchanged.
        /// </summary>
        public void btnPastaImportacaoArquivo_Click(object sender, EventArgs e) {
            try {
                FolderBrowserDialog fbd = new FolderBrowserDialog();

                if (!string.IsNullOrEmpty(txtPastaImportacaoArquivo.Text)) {
                    fbd.SelectedPath = txtPastaImportacaoArquivo.Text;
                }

                if (fbd.ShowDialog() == DialogResult.OK) {
                    // The chosen folder is stored as the UNC form returned by GetUNCPath, not as
                    // the raw path from the dialog.
                    txtPastaImportacaoArquivo.Text = Componentes.Metodos.GetUNCPath(fbd.SelectedPath);
                }
            }
            catch (Exception ex) {
                // Any failure is first logged with the class, method and current user code, and
                // then handed to TrataException.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Same flow as the file import folder, for the image import folder.
        /// </summary>
        public void btnPastaImportacaoImagem_Click(object sender, EventArgs e) {
            try {
                FolderBrowserDialog fbd = new FolderBrowserDialog();

                if (!string.IsNullOrEmpty(txtPastaImportacaoImagem.Text)) {
                    fbd.SelectedPath = txtPastaImportacaoImagem.Text;
                }

                if (fbd.ShowDialog() == DialogResult.OK) {
                    txtPastaImportacaoImagem.Text = Componentes.Metodos.GetUNCPath(fbd.SelectedPath);
                }
            }
            catch (Exception ex) {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Same flow as the file import folder, for the sound import folder.
        /// </summary>
        public void btnPastaImportacaoSom_Click(object sender, EventArgs e) {
            try {
                FolderBrowserDialog fbd = new FolderBrowserDialog();

                if (!string.IsNullOrEmpty(txtPastaImportacaoSom.Text)) {
                    fbd.SelectedPath = txtPastaImportacaoSom.Text;
                }

                if (fbd.ShowDialog() == DialogResult.OK) {
                    txtPastaImportacaoSom.Text = Componentes.Metodos.GetUNCPath(fbd.SelectedPath);
                }
            }
            catch (Exception ex) {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Picks a logo image using the translated filter. The image is loaded before anything on
        /// the form changes, so a file that cannot be read leaves the picture, the path and
        /// FArquivoLogotipo as they were.
        /// </summary>
        public void btnLogotipo_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = FTraducaoFiltroLogo;

            if (ofd.ShowDialog() == DialogResult.OK) {
                try {
                    Image novoLogotipo = Image.FromFile(ofd.FileName);
                    Image logotipoAnterior = pbLogotipo.Image;
                    // The new image goes into the picture box first, and the old one is disposed
                    // only after that, so the box never holds a disposed Image.
                    pbLogotipo.Image = novoLogotipo;
                    if (logotipoAnterior != null)
                        logotipoAnterior.Dispose();
                    txtCaminhoLogotipo.Text = ofd.FileName;
                    // Keeps the file's raw bytes in FArquivoLogotipo, in addition to the path
                    // text.
                    FArquivoLogotipo = Formatacao.ArquivoParaByte(txtCaminhoLogotipo.Text);
                }
                catch (Exception ex) {
                    // On failure the user sees the message with this code, and the exception is
                    // logged rather than passed on.
                    MostraMensagem("1515");
                    LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
            }
        }

        /// <summary>
        /// Same load, swap, dispose and store sequence as btnLogotipo_Click, for the background
        /// image and FArquivoPlanoFundo.
        /// </summary>
        public void btnPlanoFundo_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = FTraducaoFiltroFundo;
            if (ofd.ShowDialog() == DialogResult.OK) {
                try {
                    Image novoPlanoFundo = Image.FromFile(ofd.FileName);
                    Image planoFundoAnterior = pbPlanoFundo.Image;
                    pbPlanoFundo.Image = novoPlanoFundo;
                    if (planoFundoAnterior != null)
                        planoFundoAnterior.Dispose();
                    txtCaminhoPlanoFundo.Text = ofd.FileName;
                    FArquivoPlanoFundo = Formatacao.ArquivoParaByte(txtCaminhoPlanoFundo.Text);
                }
                catch (Exception ex) {
                    MostraMensagem("1515");
                    LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
            }
        }

        /// <summary>
        /// The usage-indicator option is available only while the selected barcode type is EAN13. A
        /// null SelectedValue counts as "not EAN13", so it disables and clears the option. The EAN
        /// grid is refilled on every change.
        /// </summary>
        private void cbTipoEAN13_SelectedIndexChanged(object sender, EventArgs e) {
            if (cbTipoEAN13.SelectedValue != null && (TipoCodigoBarrasEnum)cbTipoEAN13.SelectedValue == TipoCodigoBarrasEnum.EAN13) {
                ckUtilizaIndicadorUsoEAN13.Enabled = true;
            }
            else {
                ckUtilizaIndicadorUsoEAN13.Enabled = false;
                ckUtilizaIndicadorUsoEAN13.Checked = false;
            }
            PreencheGridEan();
        }

        /// <summary>
        /// Ties the logo button to the checkbox. Turning the option off empties the picture box,
        /// path and error marker, and sets FArquivoLogotipo to an empty array rather than null.
        /// </summary>
        private void ckUtilizaLogotipo_CheckedChanged(object sender, EventArgs e) {
            Boolean logotipo = ckUtilizaLogotipo.Checked;

            btnLogotipo.Enabled = logotipo;

            if (!logotipo) {
                // The old image is detached before it is disposed, for the same reason as in
                // btnLogotipo_Click.
                Image logotipoAnterior = pbLogotipo.Image;
                pbLogotipo.Image = null;
                if (logotipoAnterior != null)
                    logotipoAnterior.Dispose();
                txtCaminhoLogotipo.Text = String.Empty;
                FArquivoLogotipo = new byte[0];
                FProvedorErros.SetError(txtCaminhoLogotipo, String.Empty);
            }
        }

        /// <summary>
        /// Like ckUtilizaLogotipo_CheckedChanged, but it also enables or disables the background
        /// presentation group, and it resets FArquivoPlanoFundo.
        /// </summary>
        private void ckUtilizaPlanoFundo_CheckedChanged(object sender, EventArgs e) {
            Boolean planoFundo = ckUtilizaPlanoFundo.Checked;

            btnPlanoFundo.Enabled = planoFundo;
            gbApresentacaoPlanoFundo.Enabled = planoFundo;

            if (!planoFundo) {
                Image planoFundoAnterior = pbPlanoFundo.Image;
                pbPlanoFundo.Image = null;
                if (planoFundoAnterior != null)
                    planoFundoAnterior.Dispose();
                txtCaminhoPlanoFundo.Text = String.Empty;
                FArquivoPlanoFundo = new byte[0];
                FProvedorErros.SetError(txtCaminhoPlanoFundo, String.Empty);
            }
        }

        /// <summary>
        /// Sets Enabled on the seven manual-entry item checkboxes together.
        /// </summary>
        private void ckAICItemHabilitaManual(Boolean habilita)
        {
            ckAICItemDescricaoManual.Enabled = habilita;
            ckAICItemImpDataManual.Enabled = habilita;
            ckAICItemLoteManual.Enabled = habilita;
            ckAICItemPrecoManual.Enabled = habilita;
            ckAICItemPromocionalManual.Enabled = habilita;
            ckAICItemTipoVendaManual.Enabled = habilita;
            ckAICItemValidadeManual.Enabled = habilita;
        }

        /// <summary>
        /// Sets Checked on the same seven manual-entry checkboxes.
        /// </summary>
        private void ckAICItemChecadoManual(Boolean checado)
        {
            ckAICItemDescricaoManual.Checked = checado;
            ckAICItemImpDataManual.Checked = checado;
            ckAICItemLoteManual.Checked = checado;
            ckAICItemPrecoManual.Checked = checado;
            ckAICItemPromocionalManual.Checked = checado;
            ckAICItemTipoVendaManual.Checked = checado;
            ckAICItemValidadeManual.Checked = checado;
        }
        
        /// <summary>
        /// Sets Enabled on the seven file-entry item checkboxes together.
        /// </summary>
        private void ckAICItemHabilitaArquivo(Boolean habilita)
        {
            ckAICItemDescricaoArquivo.Enabled = habilita;
            ckAICItemImpDataArquivo.Enabled = habilita;
            ckAICItemLoteArquivo.Enabled = habilita;
            ckAICItemPrecoArquivo.Enabled = habilita;
            ckAICItemPromocionalArquivo.Enabled = habilita;
            ckAICItemTipoVendaArquivo.Enabled = habilita;
            ckAICItemValidadeArquivo.Enabled = habilita;
        }

        /// <summary>
        /// Sets Checked on the same seven file-entry checkboxes.
        /// </summary>
        private void ckAICItemChecadoArquivo(Boolean checado)
        {
            ckAICItemDescricaoArquivo.Checked = checado;
            ckAICItemImpDataArquivo.Checked = checado;
            ckAICItemLoteArquivo.Checked = checado;
            ckAICItemPrecoArquivo.Checked = checado;
            ckAICItemPromocionalArquivo.Checked = checado;
            ckAICItemTipoVendaArquivo.Checked = checado;
            ckAICItemValidadeArquivo.Checked = checado;
        }

        /// <summary>
        /// Syncs each child group with its parent checkbox. An unchecked parent disables and clears
        /// all seven children. A checked parent only enables them, so the user's earlier child
        /// choices are not restored or changed.
        /// </summary>
        private void CarregaAICItemCheckbox()
        {
            if (!ckAICItemArquivo.Checked)
            {
                ckAICItemHabilitaArquivo(false);
                ckAICItemChecadoArquivo(false);
            }
            else
            {
                ckAICItemHabilitaArquivo(true);
            }

            if (!ckAICItemManual.Checked)
            {
                ckAICItemHabilitaManual(false);
                ckAICItemChecadoManual(false);
            }
            else
            {
                ckAICItemHabilitaManual(true);
            }
        }

        /// <summary>
        /// Runs the shared ckAIC_CheckedChanged logic first and then updates the item child
        /// checkboxes.
        /// </summary>
        private void ckAICItem_CheckedChanged(object sender, EventArgs e)
        {
            ckAIC_CheckedChanged(sender, e);
            CarregaAICItemCheckbox();
        }

        /// <summary>
        /// Resets the schedule to its starting state: all slots off and disabled, all times 00:00,
        /// and only slot 1 available.
        /// </summary>
        private void LimpaControlesAgendamento() {
            // Unchecking fires ManipulaControlesAgendamento for each slot, which can enable
            // neighbouring boxes. The loops that follow therefore disable every control after all
            // the unchecks have run.
            foreach (CheckBox ck in FListaCheckBoxAgendamento)
                ck.Checked = false;

            foreach (CheckBox ck in FListaCheckBoxAgendamento)
                ck.Enabled = false;

            foreach (MaskedTextBox txt in FListaTextBoxAgendamentoInicio) {
                txt.Enabled = false;
                txt.Text = "00:00";
            }

            foreach (MaskedTextBox txt in FListaTextBoxAgendamentoTermino) {
                txt.Enabled = false;
                txt.Text = "00:00";
            }

            // Re-opens the chain at its first slot. The Count check guards an empty list.
            if (FListaCheckBoxAgendamento.Count > 0)
                FListaCheckBoxAgendamento[0].Enabled = true;

        }

        /// <summary>
        /// Builds the three parallel lists. Position n of each list holds slot n+1's checkbox,
        /// start box and end box. The schedule handlers and LimpaControlesAgendamento rely on these
        /// positions, so the order of the Add calls must stay aligned across all three lists.
        /// </summary>
        private void CarregaListaControlesAgendamento() {
            FListaCheckBoxAgendamento = new List<CheckBox>();
            FListaTextBoxAgendamentoInicio = new List<MaskedTextBox>();
            FListaTextBoxAgendamentoTermino = new List<MaskedTextBox>();

            FListaCheckBoxAgendamento.Add(ckAgendamento1CR);
            FListaCheckBoxAgendamento.Add(ckAgendamento2CR);
            FListaCheckBoxAgendamento.Add(ckAgendamento3CR);
            FListaCheckBoxAgendamento.Add(ckAgendamento4CR);
            FListaCheckBoxAgendamento.Add(ckAgendamento5CR);
            FListaCheckBoxAgendamento.Add(ckAgendamento6CR);
            FListaCheckBoxAgendamento.Add(ckAgendamento7CR);
            FListaCheckBoxAgendamento.Add(ckAgendamento8CR);
            FListaCheckBoxAgendamento.Add(ckAgendamento9CR);

            FListaTextBoxAgendamentoInicio.Add(txtAgendamento1CRInicio);
            FListaTextBoxAgendamentoInicio.Add(txtAgendamento2CRInicio);
            FListaTextBoxAgendamentoInicio.Add(txtAgendamento3CRInicio);
            FListaTextBoxAgendamentoInicio.Add(txtAgendamento4CRInicio);
            FListaTextBoxAgendamentoInicio.Add(txtAgendamento5CRInicio);
            FListaTextBoxAgendamentoInicio.Add(txtAgendamento6CRInicio);
            FListaTextBoxAgendamentoInicio.Add(txtAgendamento7CRInicio);
            FListaTextBoxAgendamentoInicio.Add(txtAgendamento8CRInicio);
            FListaTextBoxAgendamentoInicio.Add(txtAgendamento9CRInicio);

            FListaTextBoxAgendamentoTermino.Add(txtAgendamento1CRTermino);
            FListaTextBoxAgendamentoTermino.Add(txtAgendamento2CRTermino);
            FListaTextBoxAgendamentoTermino.Add(txtAgendamento3CRTermino);
            FListaTextBoxAgendamentoTermino.Add(txtAgendamento4CRTermino);
            FListaTextBoxAgendamentoTermino.Add(txtAgendamento5CRTermino);
            FListaTextBoxAgendamentoTermino.Add(txtAgendamento6CRTermino);
            FListaTextBoxAgendamentoTermino.Add(txtAgendamento7CRTermino);
            FListaTextBoxAgendamentoTermino.Add(txtAgendamento8CRTermino);
            FListaTextBoxAgendamentoTermino.Add(txtAgendamento9CRTermino);
        }
    }
}
