using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// The handlers and helpers that the MGV7 slices of this screen call, taken from the MGV6
    /// copy of the class and written with the MGV7 types.
    /// </summary>
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        private bool verificaCargaRemotaConfiguradaCorretamente()
        {
            // Only the first schedule slot is checked. A remote load scheduled in that slot needs
            // an import folder, so an empty folder shows alert 1549 and returns false. An
            // unchecked first slot always passes, even if other slots are checked.
            if (FListaCheckBoxAgendamento[0].Checked)
            {
                if (txtPastaImportacaoArquivo.Text != "")
                {
                    return true;
                }
                else
                {
                    int chaveMensagem = int.Parse("1549");
                    CustomMessageBox.Alerta(this, chaveMensagem, MessageBoxButtons.OK);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// An empty record and an updated record both refill the whole form. Errors are logged with
        /// the current user and then handled by the base form, so a bad value does not escape the
        /// event.
        /// </summary>
        private void configuracaoAplicacaoNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void configuracaoAplicacaoNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void VerificaTrabalharComCentavos()
        {
            // Prices are rewritten only when the saved cents setting differs from the checkbox.
            // Clearing the box runs the "without cents" update on items and future prices, and
            // checking it runs the "with cents" update. Leaving the box unchanged touches no
            // prices.
            if ((UsaCentavosMarcado != ckTrabalharCentavos.Checked))
            {
                // Both business objects are built for the logged-in store and disposed when the
                // block ends, so prices of other stores are not rewritten.
                using (ItemNegocio itemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                using (PrecoFuturoNegocio precoFuturoNegocio = new PrecoFuturoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // Havia centavos e foi retirado
                    if ((UsaCentavosMarcado) && (!ckTrabalharCentavos.Checked))
                    {
                        itemNegocio.AtualizaPrecos("atualizaPrecoSemCentavos");
                        precoFuturoNegocio.AtualizaPrecos(false);
                    }
                    else // Não havia centavos e adicionou
                    {
                        itemNegocio.AtualizaPrecos("atualizaPrecoComCentavos");
                        precoFuturoNegocio.AtualizaPrecos(true);
                    }
                }
            }
        }

        /// <summary>
        /// This is the reverse of the mapping in PreencheTela. When no other level button is
        /// checked, the result is NCO or NCOComMenuBalAdm depending on the contingency password
        /// checkbox. So a form with no level button checked is read back as an NCO level.
        private NivelGerencOperadoresEnum RetornaNivelOperadorSelecionado()
        {
            if (rb_NCO_Desligado.Checked)
                return NivelGerencOperadoresEnum.Desabilitado;
            else if (rb_NCO_GerencOP.Checked)
                return NivelGerencOperadoresEnum.Habilitado;
            else if (rb_NCO_ModoAuditoriaBalOffLine.Checked)
                return NivelGerencOperadoresEnum.ModoAuditoriaBalancaOFFLine;
            else if (rb_NCO_GerencOP_OFFLine.Checked)
                return NivelGerencOperadoresEnum.GerenciamentoOperadoresOFFLine;
            else
            {
                if (ckSenhaContingencia.Checked)
                    return NivelGerencOperadoresEnum.ModoAuditoriaSenhaContingencia;
                else
                    return NivelGerencOperadoresEnum.ModoAuditoria;
            }
        }

        /// <summary>
        /// Builds the label field order as the integer codes of the data types joined by "|". For
        /// example, types 3, 1 and 7 give "3|1|7".
        /// </summary>
        private string MontaOrdemCamposEtq()
        {
            string ordemCampos = string.Empty;

            foreach (OrdemCamposEtiquetaTO item in lbOrdemCamposEtq.DataSource as List<OrdemCamposEtiquetaTO>)
            {
                ordemCampos += Convert.ToInt32(item.TipoDado).ToString() + "|";
            }
            // This drops the trailing "|". The list bound to lbOrdemCamposEtq must hold at least
            // one item, because Substring throws when the string is empty.
            ordemCampos = ordemCampos.Substring(0, ordemCampos.Length - 1);
            return ordemCampos;
        }

        /// <summary>
        /// Returns true when no problem was found. Every failed check sets it to false and marks
        /// the control involved, so all problems are shown at once.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            bool existeErro = true;
            string mensagemErro = traducao.TraduzTag(Convert.ToInt32("20000"));
            string tituloJanela = traducao.TraduzTag(Convert.ToInt32("20000"));

            if (txtNomeCliente.Text.Trim().Equals(string.Empty) ||
                CamposAgendamentoPreenchidos())
            {
                existeErro = false;
            }

            foreach (TipoDadoEnum opcoesCadastro in FListaCheckBoxOpcaoCadastroManual.Keys)
            {
                Control _tela = FListaCheckBoxOpcaoCadastroManual[opcoesCadastro].Parent;
                // A data type whose panel Tag is true must be enabled for manual entry, for file
                // import, or for both.
                if (!FListaCheckBoxOpcaoCadastroManual[opcoesCadastro].Checked && //NÃO Digitação manual
                    !FListaCheckBoxOpcaoCadastroViaArquivo[opcoesCadastro].Checked && //NÃO Importação via balança
                    Convert.ToBoolean(_tela.Tag) == true) //o campo em questão está ativo
                {
                    existeErro = false;
                    FProvedorErros.SetError(FListaLabelOpcaoCadastro[opcoesCadastro], mensagemErro);
                }
            }

            if (ckUtilizaLogotipo.Checked && string.IsNullOrEmpty(txtCaminhoLogotipo.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(txtCaminhoLogotipo, mensagemErro);
            }

            if (ckUtilizaPlanoFundo.Checked && string.IsNullOrEmpty(txtCaminhoPlanoFundo.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(txtCaminhoPlanoFundo, mensagemErro);
            }

            //Controle de validade
            if (existeErro && tcCtrlConfigAplicacao.TabPages.Contains(pControleValidade))
            {
                existeErro = ucCfgControleValidade1.Valida();
            }

            //Pasta de comunicação com o Mit Manager
            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.MITManager)
                && !ValidaPastaLog(txtPastaLogAlnolor.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(txtPastaLogAlnolor, TraducaoAlnolor.TraduzTagCache("1516"));
            }
            // If the path is only a valid folder, the default file name is added. For example,
            // "C:\Logs" becomes "C:\Logs\LGMGV7.LOG".
            if (ValidaPastaLog(txtPastaLogAlnolor.Text) && !txtPastaLogAlnolor.Text.ToUpper().Contains(".LOG"))
            {
                txtPastaLogAlnolor.Text = Path.Combine(txtPastaLogAlnolor.Text, "LGMGV7.LOG");
            }
            // An empty MIT Manager folder is allowed. A non-empty one must already exist.
            if (txtPastaMITManager.Text.Trim().Length != 0 && !Directory.Exists(txtPastaMITManager.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(txtPastaMITManager, TraducaoAlnolor.TraduzTagCache("1516"));
            }

            return existeErro;
        }

        private void txtPastaImportacao_TextChanged(object sender, EventArgs e)
        {
            // Typing in a folder box clears its mark, and the folder is checked again on the next
            // save.
            FProvedorErros.SetError((TextBox)sender, "");
        }

        /// <summary>
        /// Returns true when every import folder is either empty or exists. An empty folder box is
        /// accepted.
        /// </summary>
        private bool ValidaPastasDeImportacao()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            bool existeErro = true;
            string mensagemErro = TraducaoAlnolor.TraduzTagCache("1516");

            if (txtPastaImportacaoArquivo.Text != string.Empty && !Directory.Exists(this.txtPastaImportacaoArquivo.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(this.txtPastaImportacaoArquivo, mensagemErro);
            }

            if (txtPastaImportacaoImagem.Text != string.Empty && !Directory.Exists(this.txtPastaImportacaoImagem.Text))
            {
                existeErro = false;
                FProvedorErros.SetError(this.txtPastaImportacaoImagem, mensagemErro);
            }
            return existeErro;
        }

        private void txtCaminhoPlanoFundo_TextChanged(object sender, EventArgs e)
        {
            if (!ckUtilizaPlanoFundo.Checked || !string.IsNullOrEmpty(txtCaminhoPlanoFundo.Text))
                FProvedorErros.SetError(txtCaminhoPlanoFundo, string.Empty);
        }

        /// <summary>
        /// A path containing ".LOG" anywhere, in any case, is treated as a file, and its folder
        /// before the last backslash must exist. For example, "C:\Logs\A.LOG" checks "C:\Logs". A
        /// path with no backslash, or with one only at the start, is rejected. Any other path must
        /// be an existing folder.
        /// </summary>
        private bool ValidaPastaLog(string caminho)
        {
            bool retorno = false;
            if (caminho.ToUpper().Contains(".LOG"))
            {
                int posicaoBarra = caminho.LastIndexOf(Path.DirectorySeparatorChar);
                if (posicaoBarra > 0 && Directory.Exists(caminho.Substring(0, posicaoBarra)))
                {
                    retorno = true;
                }
            }
            else if (Directory.Exists(caminho))
            {
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Returns true if any of the nine start or end boxes is blank after trimming.
        /// </summary>
        private bool CamposAgendamentoPreenchidos()
        {
            if (txtAgendamento1CRInicio.Text.Trim().Equals(string.Empty) ||
                txtAgendamento1CRTermino.Text.Trim().Equals(string.Empty) ||
                txtAgendamento2CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento2CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento3CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento3CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento4CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento4CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento5CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento5CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento6CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento6CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento7CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento7CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento8CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento8CRTermino.Text.Trim().Equals(string.Empty) || 
                txtAgendamento9CRInicio.Text.Trim().Equals(string.Empty) || 
                txtAgendamento9CRTermino.Text.Trim().Equals(string.Empty))
            {
                return true;
            }
            return false;
        }

        private void ckAIC_CheckedChanged(object sender, EventArgs e)
        {
            // The error mark is only cleared when a box is checked. Unchecking does not mark
            // anything until the next save.
            if (((CheckBox)sender).Checked)
            {
                foreach (TipoDadoEnum opcoesCadastro in FListaLabelOpcaoCadastro.Keys)
                {
                    if (FListaCheckBoxOpcaoCadastroManual[opcoesCadastro].Name.Equals(((CheckBox)sender).Name)
                        || FListaCheckBoxOpcaoCadastroViaArquivo[opcoesCadastro].Name.Equals(((CheckBox)sender).Name))
                    {
                        FProvedorErros.SetError(FListaLabelOpcaoCadastro[opcoesCadastro], string.Empty);
                    }
                }
            }
        }

        private bool ConfirmaDados()
        {
            // The prompt appears only when one of the check digit options is being turned on and
            // was off in the saved configuration.
            if ((ckDigitoVerificadorItem.Checked && !FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDvAtual) ||
                (ckDvNaImportacao.Checked && !FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao))
            {
                int codigoMensagem = Convert.ToInt32("1144");
                if (DialogResult.Cancel == CustomMessageBox.Alerta(this, codigoMensagem, MessageBoxButtons.OKCancel))
                {
                    // Cancelling puts both options back as saved and stops the save, so the one
                    // being turned on is off again and one cleared by it is on again.
                    ckDigitoVerificadorItem.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDvAtual;
                    ckDvNaImportacao.Checked = FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao;
                    return false;
                }
            }
            return true;
        }

        private void configuracaoAplicacaoNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        private void configuracaoAplicacaoNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        private void DefineValorRadioButton(ManutencaoArquivoEnum tipoManutencaoArquivo, RadioButton completo, RadioButton parcial)
        {
            // Values other than TODOS and PARCIAL leave both buttons as they were.
            switch (tipoManutencaoArquivo)
            {
                case ManutencaoArquivoEnum.TODOS:
                    completo.Checked = true;
                    break;
                case ManutencaoArquivoEnum.PARCIAL:
                    parcial.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets one radio button from the stored load option. Passing null for alterados is allowed
        /// for groups with no "changed only" choice; a stored Alterados then leaves all of that
        /// group's buttons as they were. Values outside the three cases also change nothing.
        /// </summary>
        private void DefineValorRadioButton(OpcoesComunicacaoEnum tipoCarga, RadioButton naoEnviar, RadioButton completo, RadioButton alterados) {
            switch (tipoCarga) {
                case OpcoesComunicacaoEnum.NaoEnviar:
                    naoEnviar.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.Completo:
                    completo.Checked = true;
                    break;
                case OpcoesComunicacaoEnum.Alterados:
                    if (alterados != null)
                        alterados.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Leaves the combo box unchanged when the data group has no entry, so a missing key keeps
        /// the current selection and throws no exception.

        /// <summary>
        /// Same rule for check boxes: no entry means the current Checked state is kept.
        /// </summary>
        private void DefineValorSeExistirNaLista(CheckBox checkBox, TipoDadoEnum tipoDado, Dictionary<TipoDadoEnum, Boolean> lista) {
            if (lista.ContainsKey(tipoDado))
                checkBox.Checked = lista[tipoDado];
        }

        /// Keeps the nine schedule windows a contiguous run from the first: checking window N
        /// enables N+1 and locks N-1, so only the last checked window can be unchecked and windows
        /// are released in reverse order.
        /// </summary>
        private void ManipulaControlesAgendamento(int indice) {
            CheckBox ck = FListaCheckBoxAgendamento[indice];

            // A window cannot be switched on while ValidaDados fails; the box is reverted to
            // unchecked, which raises CheckedChanged again and runs the else branch with Checked
            // false, so the times are reset and the neighbours get their unchecked state.
            if (ck.Checked && !ValidaDados()) {
                FListaCheckBoxAgendamento[indice].Checked = false;
                CustomMessageBox.Erro(this, Convert.ToInt32("998"));
            }
            else {
                MaskedTextBox txtInicio = FListaTextBoxAgendamentoInicio[indice];
                MaskedTextBox txtTermino = FListaTextBoxAgendamentoTermino[indice];

                txtInicio.Enabled = ck.Checked;
                txtTermino.Enabled = ck.Checked;

                // An unchecked window is reset to "00:00" in both fields, so a disabled window
                // never keeps stale times.
                if (!ck.Checked) {
                    txtInicio.Text = "00:00";
                    txtTermino.Text = "00:00";
                }

                // Guards the last window: for index 8 there is no next checkbox, so nothing is
                // enabled after it.
                if (indice + 1 < FListaCheckBoxAgendamento.Count) {
                    FListaCheckBoxAgendamento[indice + 1].Enabled = ck.Checked;
                }

                // Guards the first window: index 0 has no previous checkbox, so it stays enabled.
                if (indice - 1 >= 0) {
                    FListaCheckBoxAgendamento[indice - 1].Enabled = !ck.Checked;
                }
            }
        }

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
        /// Every data group read here must exist in ListaCargaAutomaticaManual; the dictionary
        /// indexer throws KeyNotFoundException on a missing group. Groups passed with null as the
        /// last argument have no changed-only option.
        /// </summary>
        private void DefineValorRadioButtonOpcoesCarga()
        {
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CampoExtra1],
                            rbCAMCampoExtra1NaoEnviar, rbCAMCampoExtra1Completo, rbCAMCampoExtra1Alterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CampoExtra2],
                            rbCAMCampoExtra2NaoEnviar, rbCAMCampoExtra2Completo, rbCAMCampoExtra2Alterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CampoExtra3], 
                rbCAMCampoExtra3NaoEnviar, rbCAMCampoExtra3Completo, rbCAMCampoExtra3Alterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CampoExtra4], 
                rbCAMCampoExtra4NaoEnviar, rbCAMCampoExtra4Completo, rbCAMCampoExtra4Alterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Configuracao], 
                rbCAMConfiguracaoNaoEnviar, rbCAMConfiguracaoCompleto, null);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Conservacao], 
                rbCAMConservacaoNaoEnviar, rbCAMConservacaoCompleto, rbCAMConservacaoAlterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Fornecedor], 
                rbCAMFornecedorNaoEnviar, rbCAMFornecedorCompleto, rbCAMFornecedorAlterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Fracionador], 
                rbCAMFracionadorNaoEnviar, rbCAMFracionadorCompleto, rbCAMFracionadorAlterado);
            
            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Imagem], 
                rbCAMImagemNaoEnviar, rbCAMImagemCompleto, null);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.InformacaoExtra], 
                rbCAMInfoExtraNaoEnviar, rbCAMInfoExtraCompleto, rbCAMInfoExtraAlterado);

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.InformacaoNutricional], 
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

            DefineValorRadioButton(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Midia], 
                rbCAMMidiasNaoEnviar, rbCAMMidiasCompleto, rbCAMMidiasAlterado);
        }

        /// <summary>
        /// The chosen folder is stored as a UNC path when GetUNCPath can resolve one, so the
        /// setting does not depend on the mapped drive letter of this machine.
        /// </summary>
        public void btnPastaImportacaoArquivo_Click(object sender, EventArgs e) {
            try {
                FolderBrowserDialog fbd = new FolderBrowserDialog();

                // Opens the dialog at the current folder when one is already set, otherwise at the
                // dialog's default.
                if (!string.IsNullOrEmpty(txtPastaImportacaoArquivo.Text)) {
                    fbd.SelectedPath = txtPastaImportacaoArquivo.Text;
                }

                if (fbd.ShowDialog() == DialogResult.OK) {
                    txtPastaImportacaoArquivo.Text = Metodos.GetUNCPath(fbd.SelectedPath);
                }
            }
            catch (Exception ex) {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        public void btnPastaImportacaoImagem_Click(object sender, EventArgs e) {
            try {
                FolderBrowserDialog fbd = new FolderBrowserDialog();

                if (!string.IsNullOrEmpty(txtPastaImportacaoImagem.Text)) {
                    fbd.SelectedPath = txtPastaImportacaoImagem.Text;
                }

                if (fbd.ShowDialog() == DialogResult.OK) {
                    txtPastaImportacaoImagem.Text = Metodos.GetUNCPath(fbd.SelectedPath);
                }
            }
            catch (Exception ex) {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        public void btnPlanoFundo_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = FTraducaoFiltroFundo;
            if (ofd.ShowDialog() == DialogResult.OK) {
                try {
                    System.Drawing.Image planoFundoAnterior = pbPlanoFundo.Image;
                    pbPlanoFundo.Image = System.Drawing.Image.FromFile(ofd.FileName);
                    planoFundoAnterior?.Dispose();
                    txtCaminhoPlanoFundo.Text = ofd.FileName;
                    FArquivoPlanoFundo = Formatacao.ArquivoParaByte(txtCaminhoPlanoFundo.Text);
                }
                catch (Exception ex) {
                    MostraMensagem("1515");
                    LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
            }
        }

        private void ckUtilizaPlanoFundo_CheckedChanged(object sender, EventArgs e) {
            Boolean planoFundo = ckUtilizaPlanoFundo.Checked;

            btnPlanoFundo.Enabled = planoFundo;
            gbApresentacaoPlanoFundo.Enabled = planoFundo;

            // Same reset for the background; its display options are disabled with it.
            if (!planoFundo) {
                System.Drawing.Image planoFundoAnterior = pbPlanoFundo.Image;
                pbPlanoFundo.Image = null;
                planoFundoAnterior?.Dispose();
                txtCaminhoPlanoFundo.Text = String.Empty;
                FArquivoPlanoFundo = new byte[0];
                FProvedorErros.SetError(txtCaminhoPlanoFundo, String.Empty);
            }
        }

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
        /// A source that is unchecked has its item options disabled and cleared; a checked source
        /// only enables them and keeps the user's previous choices.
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
        /// The shared handler runs first, then the item options are adjusted to the new state of
        /// both sources.
        /// </summary>
        private void ckAICItem_CheckedChanged(object sender, EventArgs e)
        {
            ckAIC_CheckedChanged(sender, e);
            CarregaAICItemCheckbox();
        }

        /// <summary>
        /// Returns the schedule to its start state: every window off and locked, times at "00:00",
        /// and only the first checkbox enabled so the chain can be started again.
        /// </summary>
        private void LimpaControlesAgendamento() {
            foreach (CheckBox ck in FListaCheckBoxAgendamento)
                ck.Checked = false;

            // Runs after the unchecking loop, because unchecking fires
            // ManipulaControlesAgendamento, which enables neighbouring checkboxes; disabling
            // afterwards overrides those changes.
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

            // With an empty list no checkbox exists to enable, so indexing is skipped.
            if (FListaCheckBoxAgendamento.Count > 0)
                FListaCheckBoxAgendamento[0].Enabled = true;

        }

        /// <summary>
        /// Index order matters: position i in all three lists must be the same window, because
        /// ManipulaControlesAgendamento pairs them by index and uses i+1 and i-1 as its neighbours.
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

        /// <summary>
        /// Must run after the designer code has created the radio buttons. Any button field that is
        /// still null here makes the dictionary indexer throw ArgumentNullException, because a
        /// Dictionary key cannot be null.
        /// </summary>
        private void MapeamentoRadioButtonsManutencaoArquivo()
        {
            // A new dictionary is built on every call and replaces the old one, so calling this
            // again drops any earlier mappings instead of adding to them.
            FDicManutencaoArquivo = new Dictionary<RadioButton, KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>>();
            // Indexer assignment, not Add, is used, so mapping the same button twice never throws.
            // The later assignment silently wins, and the first pair for that button is lost. Keep
            // each button on exactly one line.
            FDicManutencaoArquivo[rbMATBalancaCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Balanca, ManutencaoArquivoEnum.TODOS);
            // The CampoExtra1 to CampoExtra4 buttons map to CampoExtra1 to 4, the types the importers read, in the same numeric
            // order. Swapping a digit sends one field's setting to another.
            FDicManutencaoArquivo[rbMATCampoExtra1Completo] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.CampoExtra1, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATCampoExtra2Completo] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.CampoExtra2, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATCampoExtra3Completo] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.CampoExtra3, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATCampoExtra4Completo] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.CampoExtra4, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATConservacaoCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Conservacao, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATDepartamentoCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Departamento, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATFornecedorCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Fornecedor, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATFracionadorCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Fracionador, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATInfoExtraCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum
                >(TipoDadoEnum.InformacaoExtra, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATInfoNutricionalCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.InformacaoNutricional, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATItemCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Item, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATMensagemCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Mensagem, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATTaraCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Tara, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATTecladoCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Teclado, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATTextoGenericoCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.TextoGenerico, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATPercGlaciamentoCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Glaciamento, ManutencaoArquivoEnum.TODOS);
            // The Operadores buttons map to Operadores. The control name and the enum name differ
            // here, so match by this line rather than by the name.
            FDicManutencaoArquivo[rbMATOperadoresCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Operadores, ManutencaoArquivoEnum.TODOS);
            FDicManutencaoArquivo[rbMATMidiaCompleto] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Midias, ManutencaoArquivoEnum.TODOS);

            // Partial-update buttons. They mirror the block above one for one, giving 19 × 2 = 38
            // entries in total. When a data type or button pair is added, it needs a line in both
            // blocks, or one of its buttons will have no mapping.
            FDicManutencaoArquivo[rbMATBalancaParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Balanca, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATCampoExtra1Parcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.CampoExtra1, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATCampoExtra2Parcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.CampoExtra2, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATCampoExtra3Parcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.CampoExtra3, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATCampoExtra4Parcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.CampoExtra4, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATConservacaoParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Conservacao, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATDepartamentoParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Departamento, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATFornecedorParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Fornecedor, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATFracionadorParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Fracionador, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATInfoExtraParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.InformacaoExtra, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATInfoNutricionalParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.InformacaoNutricional, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATItemParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Item, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATMensagemParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Mensagem, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATTaraParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Tara, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATTecladoParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Teclado, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATTextoGenericoParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.TextoGenerico, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATPercGlaciamentoParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Glaciamento, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATOperadoresParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Operadores, ManutencaoArquivoEnum.PARCIAL);
            FDicManutencaoArquivo[rbMATMidiaParcial] = new KeyValuePair<TipoDadoEnum, ManutencaoArquivoEnum>(TipoDadoEnum.Midias, ManutencaoArquivoEnum.PARCIAL);
        }

      /// <summary>
      /// Builds the lookup that turns each option button into the data type and send mode it stands
      /// for. Each button is a key by reference, so one button maps to exactly one pair. Every type
      /// gets a "don't send" and a "complete" button, but only some types get a "changes only"
      /// button.
      /// </summary>
      private void MapeamentoRadioButtonsCargaAutoManual()
      {
         // A fresh dictionary is created on each call, so running this again drops any earlier
         // mapping instead of adding to it. Entries are set through the indexer, which overwrites
         // an existing key rather than throwing as Add would.
         FDicCargaAutoManual = new Dictionary<RadioButton, KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>>();
         // Não Enviar
         FDicCargaAutoManual[rbCAMCampoExtra1NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra1, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMCampoExtra2NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra2, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMCampoExtra3NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMCampoExtra4NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.NaoEnviar);
         // General configuration is keyed as Configuracao. It has no "changes only" button below,
         // so this type can only resolve to NaoEnviar or Completo.
         FDicCargaAutoManual[rbCAMConfiguracaoNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Configuracao, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMConservacaoNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Conservacao, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMFornecedorNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fornecedor, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMFracionadorNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fracionador, OpcoesComunicacaoEnum.NaoEnviar);
         // Imagem and LimparImagem are separate types with their own buttons. Neither has a
         // "changes only" option.
         FDicCargaAutoManual[rbCAMImagemNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Imagem, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMInfoExtraNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InformacaoExtra, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMInfoNutricionalNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InformacaoNutricional, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMItemNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Item, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMLimparImagemNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.LimparImagem, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMMensagemNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Mensagem, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMTaraNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Tara, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMTecladoNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Teclado, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMTextoGenericoNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.TextoGenerico, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMCampoExtra3NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMCampoExtra4NaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.NaoEnviar);
         FDicCargaAutoManual[rbCAMMidiasNaoEnviar] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Midia, OpcoesComunicacaoEnum.NaoEnviar);
         // Enviar Apenas Completo
         FDicCargaAutoManual[rbCAMCampoExtra1Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra1, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMCampoExtra2Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra2, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMCampoExtra3Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMCampoExtra4Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMConfiguracaoCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Configuracao, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMConservacaoCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Conservacao, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMFornecedorCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fornecedor, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMFracionadorCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fracionador, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMImagemCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Imagem, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMInfoExtraCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InformacaoExtra, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMInfoNutricionalCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InformacaoNutricional, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMItemCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Item, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMLimparImagemCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.LimparImagem, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMMensagemCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Mensagem, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMTaraCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Tara, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMTecladoCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Teclado, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMTextoGenericoCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.TextoGenerico, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMCampoExtra3Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMCampoExtra4Completo] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.Completo);
         FDicCargaAutoManual[rbCAMMidiasCompleto] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Midia, OpcoesComunicacaoEnum.Completo);
         // Enviar Apenas Alterado
         FDicCargaAutoManual[rbCAMCampoExtra1Alterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra1, OpcoesComunicacaoEnum.Alterados);
         FDicCargaAutoManual[rbCAMCampoExtra2Alterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra2, OpcoesComunicacaoEnum.Alterados);
         FDicCargaAutoManual[rbCAMCampoExtra3Alterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.Alterados);
         FDicCargaAutoManual[rbCAMCampoExtra4Alterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.Alterados);
         FDicCargaAutoManual[rbCAMConservacaoAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Conservacao, OpcoesComunicacaoEnum.Alterados);
         FDicCargaAutoManual[rbCAMFornecedorAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fornecedor, OpcoesComunicacaoEnum.Alterados);
         FDicCargaAutoManual[rbCAMFracionadorAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Fracionador, OpcoesComunicacaoEnum.Alterados);
         FDicCargaAutoManual[rbCAMInfoExtraAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InformacaoExtra, OpcoesComunicacaoEnum.Alterados);
         FDicCargaAutoManual[rbCAMInfoNutricionalAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.InformacaoNutricional, OpcoesComunicacaoEnum.Alterados);
         FDicCargaAutoManual[rbCAMItemAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Item, OpcoesComunicacaoEnum.Alterados);
         // Midias appears in all three groups, so it supports every send mode.
         FDicCargaAutoManual[rbCAMMidiasAlterado] = new KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum>(TipoDadoEnum.Midia, OpcoesComunicacaoEnum.Alterados);
      }

      /// <summary>
      /// Puts every data type on "complete" as the starting choice. This relies on WinForms radio
      /// behaviour: checking one button unchecks its siblings in the same container. It only works
      /// if each type's buttons share a parent and no other type's buttons sit in that parent.
      /// Because each line touches a different type, the order of these lines does not change the
      /// result. Any CheckedChanged handlers on these buttons may fire while this runs.

        private void HabilitaControlesTela()
        {
            FuncionalidadesSistemaNegocio.CarregaListas();

            #region Combos para configurações de cadastros de

            ckCentralizaInformacaoExtra.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra);
            ckCentralizaFornecedor.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor);
            ckCentralizaFracionador.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador);
            ckCentralizaConservacao.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao);
            ckCentralizaCampoExtra1.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra1);
            ckCentralizaCampoExtra2.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra2);
            ckCentralizaCampoExtra3.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra3);
            ckCentralizaCampoExtra4.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra4);
            ckCentralizaTextoGenerico.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.TextoGenerico);
            #endregion

            #region Manutenção de Arquivo

            pMAInfExtra.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra);
            pMAInfNutri.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoNutricional);
            pMACE1.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra1);
            pMACE2.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra2);
            pMACE3.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra3);
            pMACE4.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra4);
            pMAConservacao.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao);
            pMAFornecedor.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor);
            pMAFracionador.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador);
            pMAGlaciamento.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Glaciamento);
            pMAMensagem.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.MensagemPublicitaria);
            pMAOperadores.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Operadores);
            pMATara.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Tara);
            pMATeclado.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Teclado);
            pMATextoGenerico.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.TextoGenerico);
            pMAMidia.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Midias);
            #endregion

            #region Carga Automatica

            // Itens que só fazem sentido quando o Mit Comp. Som.. Está instalado..
            pICSom.Tag = pICSom.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Som);

            pICImagem.Tag = pICImagem.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem);

            pICFornecedor.Tag = pICFornecedor.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor);

            pICCE1.Tag = pICCE1.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra1);

            pICCE2.Tag = pICCE2.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra2);

            pICCE3.Tag = pICCE3.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra3);

            pICCE4.Tag = pICCE4.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra4);

            pICInfExtra.Tag = pICInfExtra.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra);

            pICGlaciamento.Tag = pICGlaciamento.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Glaciamento);

            pICFracionador.Tag = pICFracionador.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador);

            pICConservacao.Tag = pICConservacao.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao);

            pICTara.Tag = pICTara.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Tara);

            pICInfoNutricional.Tag = pICInfoNutricional.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoNutricional);

            pICOperador.Tag = pICOperador.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Operadores);

            pICCMidias.Tag = pICCMidias.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Midias);
            
            #endregion

            #region Manutenção Automatica

            pCAMFornecedor.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor);

            pCAMTara.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Tara);

            pCAMFracionador.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador);

            pCAMTextoGenerico.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.TextoGenerico);

            pCAMMensagem.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.MensagemPublicitaria);

            pCAMTeclado.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Teclado);

            pCAMInfoExtra.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra);

            pCAMInfoNutricional.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoNutricional);

            pCAMConservacao.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao);

            pCAMCampoExtra1.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra1);

            pCAMCampoExtra2.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra2);

            pCAMLimparImagem.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem);

            pCAMImagem.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem);

            pCAMCampoExtra3.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra3);

            pCAMCampoExtra4.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra4);

            pCAMMidias.Visible = FuncionalidadesSistemaNegocio
                .FuncionalidadeAtiva(CadastrosSistemaEnum.Midias);

            #endregion

            #region Outras configurações
            tbEscondeAbas.Visible = false;
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CargaAutomatica))
            {
                // A page cannot belong to two TabControls at once, so the page is parked in the
                // always-hidden tbEscondeAbas before it is removed from the visible control. The
                // page object and its child controls stay alive, so code that reads or writes them
                // still works while the tab is not shown.
                tbEscondeAbas.TabPages.Add(pCargaAutomatica);
                tcCtrlConfigAplicacao.TabPages.Remove(pCargaAutomatica);
            }

            // The remote load tab is hidden only when all three load features are inactive. Any
            // one of them keeps it visible.
            if ((!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CargaPar)) &&
                (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CargaRemota)) &&
                (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CargaAutConservacao)))
            {
                tbEscondeAbas.TabPages.Add(pCargaRemota);
                tcCtrlConfigAplicacao.TabPages.Remove(pCargaRemota);
            }

            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Operadores))
            {
                tbEscondeAbas.TabPages.Add(pControleOperadores);
                tcCtrlConfigAplicacao.TabPages.Remove(pControleOperadores);
            }

            // Operator settings are disabled when access control is off. The reader-login box
            // always follows the group's state.
            using (var acessoSistemaNegocio = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                grpOperadores.Enabled = !acessoSistemaNegocio.ControleAcessoDesativado();
                ckLoginViaLeitor.Enabled = grpOperadores.Enabled;
            }

            #region Controle de operadores por sncronizaçao global
            // In store mode, global sync overrides the operator settings. This runs only when the
            // group is still enabled, so it can disable the group but never enable it again.
            if (InformacoesMGV.ModoLoja && grpOperadores.Enabled)
            {
                using (ConfiguracaoSistemaNegocio csn = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    csn.CarregaConfiguracaoAtual();
                    grpOperadores.Enabled = !csn.SincronizacaoGlobalHabilitada;
                    ckLoginViaLeitor.Enabled = grpOperadores.Enabled;
                }
            }
            #endregion

            cbRegraArredondamentoPT.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.TelaFechamentoPrecoTotalPorLoja);

            // The validity tab needs both the licensed feature and the control panel right.
            // Missing either one hides it. The Load handler can still try to select this tab.
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ValidadeProduto) || !FuncoesAcesso.TemPermisao(TipoAcessoEnum.TelaPainelControle))
            {
                tbEscondeAbas.TabPages.Add(pControleValidade);
                tcCtrlConfigAplicacao.TabPages.Remove(pControleValidade);
            }
            #endregion

            ckSalvarAssociacaoManual.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PesagemPreCodificada);

            grpPastaLogAlnolor.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.LogCargaAutomatica);

            #region [Verificacoes de configuração Controle Centralizado e Carga Remota]

            var configCentralizada = ConfiguracaoSistemaNegocio.VerificaControleCentralizado();
            var flagCargaRemotaHabilitada = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CargaRemota);

            // The remote load address is locked when a central control applies or when remote load
            // is not licensed. The two labels below explain which of these applies.
            if (configCentralizada || !flagCargaRemotaHabilitada)
            {
                txtEndIpCargaRemota.Enabled = false;
                lblIpCargaRemota.Enabled = false;
                btnIps.Enabled = false;
            }


            lblMsgCfgCentralizada.Visible = configCentralizada;
            lblAvisoCargaRemotaDesabilitada.Visible = !flagCargaRemotaHabilitada;


            #endregion
        }

        private void rb_NCO_Desligado_CheckedChanged(object sender, EventArgs e)
        {
            // The contingency password option applies only in audit mode. Leaving that mode clears
            // it and disables it along with its label.
            if (!rb_NCO_ModoAuditoria.Checked)
                ckSenhaContingencia.Checked = false;

            ckSenhaContingencia.Enabled = rb_NCO_ModoAuditoria.Checked;
            lbSenhaContingencia.Enabled = rb_NCO_ModoAuditoria.Checked;
        }

        /// <summary>
        /// Writes an audit log entry after configuration changes are saved, for the logged-in
        /// store.
        /// </summary>
        private void FConfiguracaoAplicacaoNegocio_onAposAlterar(object sender, EventArgs e)
        {
            LogAlnolorMessageNegocio
                .ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt)
                .GeraLogProcesso10SemBalanca
                (EventosLogEnumP10.AlterarConfiguracoesAplicacaoNoMGV
                , RetornoMsgLogEnum.Sucesso
                , LogAlnolorMessageSituacaoEnum.Sucesso);
        }

        private void frCadConfigurarAplicacao_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only when the deactivate-items option differs from its value on opening is
            // AssociacaoManual(true) run.
            if (_estadoDesativaItensAoEntrarNaTela != ckDesativaItem.Checked)
                AssociacaoManual(true);
            this.frm_FormClosed(sender, e);
        }

        /// <summary>
        /// The two check-digit options are mutually exclusive: checking one clears the other. The
        /// clearing fires the other handler, which ends because the condition is then false.

        private void btnMoverAcimaVideo_Click(object sender, EventArgs e)
        {
            List<OrdemCamposEtiquetaTO> lista =
                lbOrdemCamposEtq.DataSource as List<OrdemCamposEtiquetaTO>;

            // IndexOf returns -1 with no selection; the swap then indexes -1 and throws.
            int primeiraPosicao = lista.IndexOf(lbOrdemCamposEtq.SelectedItem as OrdemCamposEtiquetaTO);

            // The first item cannot move up.
            if (primeiraPosicao != 0)
            {
                OrdemCamposEtiquetaTO guardaTO = lista[primeiraPosicao];

                lista[primeiraPosicao] = lista[(primeiraPosicao - 1)];
                lista[(primeiraPosicao - 1)] = guardaTO;

                // The list is swapped in place, then rebound so the ListBox shows the new order.
                ConfiguraOrdemCamposEtiquetaNoListBox(lista, lbOrdemCamposEtq, "TipoDadoTraduzido");

                // Selection follows the moved item.
                lbOrdemCamposEtq.SelectedIndex = primeiraPosicao - 1;
            }
        }

        private void btnPadraoOrdemCamposETQ_Click(object sender, EventArgs e)
        {
            // 1142 is the message resource id asking to confirm the reset.
            int resourceMensagem = System.Convert.ToInt32("1142");

            if (DialogResult.OK == CustomMessageBox.Alerta(this, resourceMensagem, MessageBoxButtons.OKCancel))
            {
                List<OrdemCamposEtiquetaTO> lista =
                    ConfiguracaoAplicacaoNegocio.ObtemOrdemCamposEtiqueta(
                        ConfiguracaoAplicacaoTO.OrdemCamposEtiquetaDefault());

                ConfiguraOrdemCamposEtiquetaNoListBox(lista, lbOrdemCamposEtq, "TipoDadoTraduzido");
            }
        }

        private void btnMoverAbaixo_Click(object sender, EventArgs e)
        {
            List<OrdemCamposEtiquetaTO> lista =
                lbOrdemCamposEtq.DataSource as List<OrdemCamposEtiquetaTO>;

            int primeiraPosicao = lista.IndexOf(lbOrdemCamposEtq.SelectedItem as OrdemCamposEtiquetaTO);

            // The last item cannot move down. With no selection the index is -1 and the swap
            // throws.
            if (primeiraPosicao != (lista.Count - 1))
            {
                OrdemCamposEtiquetaTO guardaTO = lista[primeiraPosicao];

                lista[primeiraPosicao] = lista[(primeiraPosicao + 1)];
                lista[(primeiraPosicao + 1)] = guardaTO;

                ConfiguraOrdemCamposEtiquetaNoListBox(lista, lbOrdemCamposEtq, "TipoDadoTraduzido");

                lbOrdemCamposEtq.SelectedIndex = primeiraPosicao + 1;
            }
        }

        /// <summary>
        /// Binds the label field order to the list box, showing each item by the given member.
        /// DataSource is cleared first so that the same list, reordered, is shown again.
        /// </summary>
        private void ConfiguraOrdemCamposEtiquetaNoListBox(List<OrdemCamposEtiquetaTO> lista, ListBox listBox, string membroExibicao)
        {
            listBox.DataSource = null;
            listBox.DataSource = lista;
            listBox.DisplayMember = membroExibicao;
        }

        #region Membros escritos a partir dos chamadores

        /// <summary>
        /// The settings screen has no read-only mode in MGV7: it always opens for editing.
        /// </summary>
        private ModoTelaEnum ModoTela
        {
            get { return ModoTelaEnum.Manutencao; }
        }

        private readonly TraducaoAlnolor acoesTraducao = TraducaoAlnolor.ObtemInstancia();

        private ControleSimultaneidade Simultaneidade;

        private ArredondamentoPrecoTotalEnum RegraArredondamentoPT;

        /// <summary>
        /// The application settings that this screen edits.
        /// </summary>
        private IConfiguracoes CTLConfig
        {
            get { return new ConfiguracaoAplicacaoMGV(this.FConfiguracaoAplicacaoNegocio); }
        }

        /// <summary>
        /// Translates the screen now, so that Load does not translate it a second time.
        /// </summary>
        private void AplicaTraducao()
        {
            this.RealizaTraducaoNoOnLoad = false;
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
        }

        /// <summary>
        /// Keeps the active tab; the tab members of AbasEnum follow the page order.
        /// </summary>
        private void CarregarAba()
        {
            this.FAbaAtiva = (AbasEnum)this.tcCtrlConfigAplicacao.SelectedIndex;
        }

        private void EventoPadrao(AbasEnum aba)
        {
            this.btnPadrao_Click(this.btnPadrao, EventArgs.Empty);
        }

        /// <summary>
        /// The per-type choices of the automatic load are shown only in manual mode.
        /// </summary>
        private void CarregaFiltroDadosCRManual()
        {
            this.pEscolhaManual.Visible = this.rbTipoTransCAManual.Checked;
        }

        private void ValidarOpcoesOperadores()
        {
            this.rb_NCO_Desligado_CheckedChanged(this.rb_NCO_Desligado, EventArgs.Empty);
        }

        /// <summary>
        /// The preview, the path and the byte copy are set in that order inside one try; if the
        /// image cannot be loaded, none of them changes and message 1515 is shown.
        /// </summary>
        private void Logotipo_Click()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = FTraducaoFiltroLogo;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.Drawing.Image logotipoAnterior = pbLogotipo.Image;
                    pbLogotipo.Image = System.Drawing.Image.FromFile(ofd.FileName);
                    logotipoAnterior?.Dispose();
                    txtCaminhoLogotipo.Text = ofd.FileName;
                    // The file is read into memory here, so the stored setting keeps the picture
                    // even if the file later moves or is deleted.
                    FArquivoLogotipo = Formatacao.ArquivoParaByte(txtCaminhoLogotipo.Text);
                }
                catch (Exception ex)
                {
                    MostraMensagem("1515");
                    LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
            }
        }

        /// <summary>
        /// Loads a picture chosen by the user into the logo or the background, through the
        /// button handler of the preview it goes to.
        /// </summary>
        private void CarregarManutencaoArquivoBitmap(AbasEnum aba, Button botao, TextBox txtCaminho, PictureBox pbImagem, string filtro)
        {
            if (pbImagem == pbLogotipo)
                Logotipo_Click();
            else
                btnPlanoFundo_Click(botao, EventArgs.Empty);
        }

        /// <summary>
        /// The nutrition settings group is not shown for Colombia, whose standard has no options
        /// here.
        /// </summary>
        private void CarregarGroupBoxInformacaoNutricional()
        {
            this.gbConfiguracoesInformacaoNutricional.Visible = this.padraoInfNutricionalPainelControle != EnumPadraoInfoNutricional.Colombia;
        }

        private void cbInfoNutri_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbInfoNutri.SelectedValue is EnumPadraoInfoNutricional)
                this.CarregarPadraoIndo();
        }

        /// <summary>
        /// The label captions are used only when more than one label is chosen.
        /// </summary>
        private void cbOpcaoSelecaoEtiqueta_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbOpcaoSelecaoEtiqueta.SelectedValue is OpcaoSelecaoEtiquetaEnum)
                this.pnlLegendasEtq.Enabled = (OpcaoSelecaoEtiquetaEnum)this.cbOpcaoSelecaoEtiqueta.SelectedValue != OpcaoSelecaoEtiquetaEnum.UmaEtiqueta;
        }

        /// <summary>
        /// The three price captions are used only by the three-price options.
        /// </summary>
        private void cbOpcaoUsoPreco_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrecoPromocionalEnum opcao = (PrecoPromocionalEnum)this.ucCfgTpCodigoBarras.cbOpcaoUsoPreco.SelectedIndex;
            bool tresPrecos = opcao == PrecoPromocionalEnum.Preco3 || opcao == PrecoPromocionalEnum.PrecoPromocionalCom3Preco || opcao == PrecoPromocionalEnum.PrecoPromocionalCom3PrecoeSSD;
            this.ucCfgTpCodigoBarras.txtLegendaPreco1.Enabled = tresPrecos;
            this.ucCfgTpCodigoBarras.txtLegendaPreco2.Enabled = tresPrecos;
            this.ucCfgTpCodigoBarras.txtLegendaPreco3.Enabled = tresPrecos;
        }

        /// <summary>
        /// The reference values are typed only when the "high in" marks are calculated.
        /// </summary>
        private void ckCalculoAutomaticoAltoEm_CheckedChanged(object sender, EventArgs e)
        {
            this.txtReferenciaRDC429Acucar.Enabled = this.ckCalculoAutomaticoAltoEm.Checked;
            this.txtReferenciaRDC429GorduraSaturadas.Enabled = this.ckCalculoAutomaticoAltoEm.Checked;
            this.txtReferenciaRDC429Sodio.Enabled = this.ckCalculoAutomaticoAltoEm.Checked;
        }

        /// <summary>
        /// The three reference values are saved as numbers; one that is not a number of zero or
        /// more is marked and refuses the save.
        /// </summary>
        private bool ValidaConfiguracaoInformacaoNutricional()
        {
            bool valido = true;
            foreach (Control referencia in new Control[] { txtReferenciaRDC429Acucar, txtReferenciaRDC429GorduraSaturadas, txtReferenciaRDC429Sodio })
            {
                double valor;
                if (!double.TryParse(referencia.Text, out valor) || valor < 0)
                {
                    valido = false;
                    FProvedorErros.SetError(referencia, TraducaoAlnolor.TraduzTagCache("20000"));
                }
            }
            return valido;
        }

        /// <summary>
        /// Marks again the "high in" flags of every nutrition table of the store with the saved
        /// reference values.
        /// </summary>
        private void AtualizaInformacoesNutricionais()
        {
            using (InformacaoNutricionalNegocio negocio = new InformacaoNutricionalNegocio(InformacoesMGV.CodigoLojaLogada))
            {
                foreach (InformacaoNutricionalTO infoNutri in negocio.ConsultaInfNutricionaisNaoAssociadasBalanca(new List<string>()))
                {
                    InformacaoNutricionalNegocio.PreencheValoresAltoEmAutomaticamente(FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO, infoNutri);
                    negocio.AtualizaDados(infoNutri);
                    negocio.Salva();
                }
            }
        }

        /// <summary>
        /// With the feature on and a single price in use, the items whose promotional price is
        /// above the price are listed.
        /// </summary>
        private void VerificaSeHaItensComPrecoPromoMaior(bool funcionalidadeAtiva)
        {
            if (!funcionalidadeAtiva || FConfiguracaoAplicacaoNegocio.VerificaTrePrecosAtivo())
                return;
            using (ItemNegocio itemNegocio = new ItemNegocio(InformacoesMGV.CodigoLojaLogada))
            {
                if (itemNegocio.ItensComPrecoPromocionalMaiorQuePreco().Count == 0)
                    return;
            }
            using (frAlertaItens frAlerta = new frAlertaItens())
            {
                frAlerta.ShowDialog(this);
            }
        }

        /// <summary>
        /// A change of the price option is carried to the parameters of every scale of the store.
        /// </summary>
        private void AjustaParametrosBalancaTresPrecos(PrecoPromocionalEnum anterior, PrecoPromocionalEnum novo)
        {
            if (anterior == novo)
                return;
            using (ParametroBalancaNegocio negocio = new ParametroBalancaNegocio(InformacoesMGV.CodigoLojaLogada))
            {
                foreach (ParametroBalancaTO parametro in negocio.SelecionaTodosParametros())
                {
                    parametro.PrecoPromocional = novo;
                    negocio.AtualizaDados(parametro);
                    negocio.Salva();
                }
            }
        }

        /// <summary>
        /// Removes the warning icon of a tab.
        /// </summary>
        private void OcultaAlertaErro(TabPage aba)
        {
            aba.ImageIndex = -1;
        }

        /// <summary>
        /// Shows the warning icon on each tab that holds a control marked with an error.
        /// </summary>
        private void VerificaErrosControles(TabControl abas)
        {
            foreach (TabPage aba in abas.TabPages)
            {
                foreach (Control controle in ControleChainBarras.TodoControleDe(aba))
                {
                    if (!string.IsNullOrEmpty(FProvedorErros.GetError(controle)))
                    {
                        aba.ImageIndex = 0;
                        break;
                    }
                }
            }
        }

        #endregion

        #region Handlers do layout tomados da copia MGV6

        private void btnBuscaPastaMitManager_Click(object sender, EventArgs e)
        {
            try
            {
                var configFolderBrowser = new FolderBrowserDialog();

                // Starts the browser at the current folder when one is set. Otherwise the dialog's
                // own default folder is used.
                if (!string.IsNullOrEmpty(txtPastaMITManager.Text))
                {
                    configFolderBrowser.SelectedPath = txtPastaMITManager.Text;
                }

                if (configFolderBrowser.ShowDialog() == DialogResult.OK)
                {
                    txtPastaMITManager.Text = configFolderBrowser.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                  MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void ckInibirCR_CheckedChanged(object sender, EventArgs e)
        {
            ckTransCRCompleto.Enabled = !ckInibirCR.Checked;
            ckTransCRAlterados.Enabled = !ckInibirCR.Checked;
            ckReceberAcumuladosCR.Enabled = !ckInibirCR.Checked;
            if (ckInibirCR.Checked)
            {
                ckTransCRCompleto.Checked = false;
                ckTransCRAlterados.Checked = false;
                ckReceberAcumuladosCR.Checked = false;
            }
        }

        private void ckDvNaImportacao_CheckedChanged(object sender, EventArgs e)
        {
            if (ckDigitoVerificadorItem.Checked && ckDvNaImportacao.Checked)
            {
                ckDigitoVerificadorItem.Checked = false;
            }
        }


        private void btnBuscaPastaLogAlnolor_Click(
            object sender,
            EventArgs e)
        {
            try
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                // Opens the dialog at the current path when one is set; the text may hold a file
                // name from an earlier choice.
                if (!string.IsNullOrEmpty(txtPastaLogAlnolor.Text))
                {
                    dialog.SelectedPath = txtPastaLogAlnolor.Text;
                }

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtPastaLogAlnolor.Text = dialog.SelectedPath;

                    if (!string.IsNullOrEmpty(txtPastaLogAlnolor.Text))
                    {
                        // If LGTOLEDO.LOG already exists in the chosen folder it is used;
                        // otherwise the text points to LGMGV7.LOG there. The field therefore holds
                        // a file path, not a folder.
                        if (File.Exists(Path.Combine(txtPastaLogAlnolor.Text, "LGTOLEDO.LOG")))
                        {
                            txtPastaLogAlnolor.Text = Path.Combine(txtPastaLogAlnolor.Text, "LGTOLEDO.LOG");
                        }
                        else
                        {
                            txtPastaLogAlnolor.Text = Path.Combine(txtPastaLogAlnolor.Text, "LGMGV7.LOG");
                        }
                    }
                }
                dialog.Dispose();
            }
            catch (Exception x)
            {
                LoggerApp.GeraLog
                    (CategoriaLogAplicacao.ERRO, x,
                        this.GetType().ToString(),
                        MethodBase.GetCurrentMethod().Name,
                        InformacoesMGV.CodigoUsuarioCorrente,
                        null);
                TrataException(x);
            }
        }

        private void txtCaminhoLogotipo_TextChanged(object sender, EventArgs e)
        {
            // The mark is cleared once the path is no longer required or has been filled in.
            if (!ckUtilizaLogotipo.Checked || !string.IsNullOrEmpty(txtCaminhoLogotipo.Text))
                FProvedorErros.SetError(txtCaminhoLogotipo, string.Empty);
        }


        /// <summary>
        /// Complete and changed-only transfer cannot both be checked; checking one clears the
        /// other, but clearing one never checks the other, so both may be off.
        /// </summary>
        private void ckTransCRAlterados_CheckedChanged(object sender, EventArgs e) {
            if (ckTransCRAlterados.Checked) {
                ckTransCRCompleto.Checked = false;
            }
        }

        private void ckTransCRCompleto_CheckedChanged(object sender, EventArgs e) {
            if (ckTransCRCompleto.Checked) {
                ckTransCRAlterados.Checked = false;
            }
        }


        private void rbTipoTransCACompleto_CheckedChanged(object sender, EventArgs e) {
            if (rbTipoTransCACompleto.Checked) {
                pEscolhaManual.Visible = false;
            }
        }

        private void rbTipoTransCAAlterados_CheckedChanged(object sender, EventArgs e) {
            if (rbTipoTransCAAlterados.Checked) {
                pEscolhaManual.Visible = false;
            }
        }

        /// <summary>
        /// In manual mode, when the manual load list is empty it is filled with the defaults before
        /// the radio buttons are set, because DefineValorRadioButtonOpcoesCarga reads each key
        /// directly.
        /// </summary>
        private void rbTipoTransCAManual_CheckedChanged(object sender, EventArgs e) {
            if (rbTipoTransCAManual.Checked) {
                pEscolhaManual.Visible = true;

                InicializarCargaAutoManual();

                if (FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual.Count <= 0)
                {
                    FConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = FConfiguracaoAplicacaoNegocio.RecuperaCargaAutomaticaManualPadrao();
                }
                DefineValorRadioButtonOpcoesCarga();
            }


        }



        private void ckUtilizaLogotipo_CheckedChanged(object sender, EventArgs e) {
            Boolean logotipo = ckUtilizaLogotipo.Checked;

            btnLogotipo.Enabled = logotipo;

            // Turning the logo off clears the preview, path and bytes together and removes any
            // error marker, so an empty logo is saved as an empty array rather than null.
            if (!logotipo) {
                System.Drawing.Image logotipoAnterior = pbLogotipo.Image;
                pbLogotipo.Image = null;
                logotipoAnterior?.Dispose();
                txtCaminhoLogotipo.Text = String.Empty;
                FArquivoLogotipo = new byte[0];
                FProvedorErros.SetError(txtCaminhoLogotipo, String.Empty);
            }
        }


      /// <summary>
      /// Puts every data type on "complete" as the starting choice. This relies on WinForms radio
      /// behaviour: checking one button unchecks its siblings in the same container. It only works
      /// if each type's buttons share a parent and no other type's buttons sit in that parent.
      /// Because each line touches a different type, the order of these lines does not change the
      /// result. Any CheckedChanged handlers on these buttons may fire while this runs.
      /// </summary>
      private void InicializarCargaAutoManual()
      {
         // There are 18 types here, one Completo button each, and they match the Completo entries
         // in the mapping above. A type added to the mapping but not here starts with whatever the
         // designer left checked.
         rbCAMCampoExtra1Completo.Checked = true;
         rbCAMCampoExtra2Completo.Checked = true;
         rbCAMConfiguracaoCompleto.Checked = true;
         rbCAMConservacaoCompleto.Checked = true;
         rbCAMFornecedorCompleto.Checked = true;
         rbCAMFracionadorCompleto.Checked = true;
         rbCAMImagemCompleto.Checked = true;
         rbCAMInfoExtraCompleto.Checked = true;
         rbCAMInfoNutricionalCompleto.Checked = true;
         rbCAMItemCompleto.Checked = true;
         rbCAMLimparImagemCompleto.Checked = true;
         rbCAMMensagemCompleto.Checked = true;
         rbCAMTaraCompleto.Checked = true;
         rbCAMTecladoCompleto.Checked = true;
         rbCAMTextoGenericoCompleto.Checked = true;
         // CampoExtra3 and CampoExtra4 are set after the other types. Since each is its own group,
         // this placement does not change the outcome.
         rbCAMCampoExtra3Completo.Checked = true;
         rbCAMCampoExtra4Completo.Checked = true;
         rbCAMMidiasCompleto.Checked = true;
      }

        private void btnLogotipo_Click(object sender, EventArgs e)
        {
            this.Logotipo_Click();
        }

        #endregion
    }
}
