using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Midias;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Globalization;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Formulario que manuntem os cadastros da entidade Item.
    /// </summary>

    public partial class frCadItem : frManutencao
    {
        #region itemNegocio_OnDadoAtualizado
        /// <summary>
        /// Evento responsável por gerenciar o componentes que estão na tela de acordo com os dados 
        /// da classe TO que vão sendo selecionado através dos botões navegacao
        /// </summary>
        private void itemNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                // Loads configuration and combo lists first, because every following step reads
                // FConfiguracao and sets SelectedValue on combos that must already be filled.
                TestaInicializacaoBasica();

                //Lista paravalidar quais deptos estão associados a este item
                FListaDeptosAssociados = new List<int>();
                foreach (DeptosItemTO deptoItem in FItemNegocio.GetListaDeptosAssociados())
                {
                    FListaDeptosAssociados.Add(deptoItem.CodigoDepto);
                }

                FListaFornecedoressAssociados = new List<int>();
                foreach(FornecedorItemTO fornItem in FItemNegocio.GetListaFornecedoresAssociados())
                {
                    FListaFornecedoressAssociados.Add(fornItem.CodigoDoFornecedor);
                }

                // Codes longer than six characters are not shown, so the field keeps whatever text
                // it held before for such items.
                if (FItemNegocio.Codigo.Length <= 6)
                {
                    txtCodigoItem.Text = FItemNegocio.Codigo;
                }

                // Without cents the price is shown as a whole number padded to six digits, e.g.
                // 1234 becomes "001234"; Convert.ToInt32 rounds to the nearest even integer, so
                // 12.5 shows as "000012".
                if (!FConfiguracao.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                {
                    txtPreco.Text = Convert.ToInt32(FItemNegocio.Preco).ToString().PadLeft(6, '0');
                    txtPrecoPromocional.Text =
                        Convert.ToInt32(FItemNegocio.PrecoPromocional).ToString().PadLeft(6, '0');
                }
                else
                {
                    // With cents the value is rounded to two places, formatted in the current
                    // culture and padded to seven characters, e.g. 12.5 becomes "0012.50" or
                    // "0012,50" depending on the decimal separator.
                    txtPreco.Text = decimal.Round(FItemNegocio.Preco,2).ToString(CultureInfo.CurrentCulture).PadLeft(7,'0');
                    txtPrecoPromocional.Text = decimal.Round(FItemNegocio.PrecoPromocional, 2).ToString(CultureInfo.CurrentCulture).PadLeft(7, '0');
                }


                SetaDescritivo();
                txtDiasValidade.Text = Convert.ToString(FItemNegocio.DiasValidade);
                SelecionaTipoVenda();
                ckApresentacaoValidadeBalanca.Checked = FItemNegocio.AtivaValidadeBalanca;
                ckApresentacaoValidadeFornecedor.Checked = FItemNegocio.SolicitaFornecedorNaBalanca;
                ckEmbalagem.Checked = FItemNegocio.AtivaImprDataEmbalagem;
                ckValidade.Checked = FItemNegocio.AtivaImprDataValidade;
                txtCodigoEspecial.Text = FItemNegocio.CodEspecial;
                txtEAN.Text = FItemNegocio.CodEAN;
                txtLote.Text = FItemNegocio.Lote;
                txtIndicadorUso.Text = FItemNegocio.IndicadorUso;
                // Combo values are compared as strings, so each code is converted with ToString to
                // match the list values.
                cbDepartamento.SelectedValue = FItemNegocio.CodDepartamento.ToString();

                txtInfoExtra.Text = FItemNegocio.CodInfoExtra.ToString();
                cbInfExtra.SelectedValue = FItemNegocio.CodInfoExtra.ToString();

                txtInfoNutricional.Text = FItemNegocio.CodInfoNutricional.ToString();
                cbInfNutricional.SelectedValue = FItemNegocio.CodInfoNutricional.ToString();

                txtFornecedor.Text = FItemNegocio.CodFornecedor.ToString();
                cbFornecedor.SelectedValue = FItemNegocio.CodFornecedor.ToString();

                txtTaraPreDeterminada.Text = FItemNegocio.CodTara.ToString();
                cbTara.SelectedValue = FItemNegocio.CodTara.ToString();

                txtImagemItem.Text = FItemNegocio.CodImagem.ToString();
                cbImagem.SelectedValue = FItemNegocio.CodImagem.ToString();

                txtSomItem.Text = FItemNegocio.CodSom.ToString();
                cbSom.SelectedValue = FItemNegocio.CodSom.ToString();

                txtFracionador.Text = FItemNegocio.CodFracionador.ToString();
                cbFracionador.SelectedValue = FItemNegocio.CodFracionador.ToString();

                txtConservacao.Text = FItemNegocio.CodConservacao.ToString();
                cbConservacao.SelectedValue = FItemNegocio.CodConservacao.ToString();

                txtGlaciamento.Text = FItemNegocio.CodGlaciamento.ToString();
                cbGlaciamento.SelectedValue = FItemNegocio.CodGlaciamento.ToString();

                txtCampoExtra1.Text = FItemNegocio.CodCampoExtra1.ToString();
                cbCampoExtra1.SelectedValue = FItemNegocio.CodCampoExtra1.ToString();
                // The order of text box and combo differs between fields; the combo change
                // handlers may overwrite the text box, so changing this order can change what is
                // displayed.
                cbCampoExtra2.SelectedValue = FItemNegocio.CodCampoExtra2.ToString();
                txtCampoExtra2.Text = FItemNegocio.CodCampoExtra2.ToString();
                txtCampoExtra3.Text = FItemNegocio.CodCampoExtra3.ToString();
                cbCampoExtra3.SelectedValue = FItemNegocio.CodCampoExtra3.ToString();
                txtCampoExtra4.Text = FItemNegocio.CodCampoExtra4.ToString();
                cbCampoExtra4.SelectedValue = FItemNegocio.CodCampoExtra4.ToString();
                
                cbMidia.SelectedValue = FItemNegocio.CodMidia.ToString();
                txtMidia.Text = FItemNegocio.CodMidia.ToString();
                
                txtData.Text = FItemNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
                cbAtivo.Checked = FItemNegocio.Ativo;
                ckSolicitaTaraNaOperacao.Checked = FItemNegocio.FSolicitaTaraOpereracao;
                // Runs last so that the record count reflects the record that was just loaded.
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                // Every handler logs and then hands the exception to TrataException, so an error
                // never escapes the event and closes the form.
                LoggerApp.GeraLog(CategoriaLogAplicacao.LOG_METODOS, ex, GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod()
                                  .Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #endregion

        public override int ObtemQuantidadeRegistros()
        {
            // The double cast through object lets the navigator's Cadastro be treated as INegocio
            // without a compile-time conversion between the two types.
            INegocio _Negocio = (INegocio)(object)this.navGeral.Cadastro;
            return _Negocio.ContaRegistros();
        }

        #region btnAlinhaEsquerda_Click

        /// <summary>
        /// Evento responsável por alinhar a esquerda todo o descritivo de um item.
        /// </summary>
        private void btnAlinhaEsquerda_Click(object sender, EventArgs e)
        {
            try
            {
                // Alignment only runs when at least one of the four description lines has text;
                // with all four empty nothing is changed and the record is not put into editing
                // state.
                if ((!String.IsNullOrEmpty(txtLinhaDescritivo1.Text) || !String.IsNullOrEmpty(txtLinhaDescritivo2.Text) ||
                     !String.IsNullOrEmpty(txtLinhaDescritivo3.Text)) ||
                    !String.IsNullOrEmpty(txtLinhaDescritivo4.Text))
                {
                    // The record is put into editing state before the text changes so that the new
                    // alignment is saved with the item.
                    this.navGeral.EstadoInsercaoEdicao();
                    FAlinhamentoTexto = (TipoAlinhamentoEnum)Enum.Parse(typeof(TipoAlinhamentoEnum), "Esquerda");
                    AlinhaTexto();
                }
               
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LOG_METODOS, ex, GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod()
                                  .Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #endregion

        #region btnAlinhaCentro_Click

        /// <summary>
        /// Evento responsável por alinhar no centro todo o descritivo de um item.
        /// </summary>
        private void btnAlinhaCentro_Click(object sender, EventArgs e)
        {
            try
            {
                if ((!String.IsNullOrEmpty(txtLinhaDescritivo1.Text) || !String.IsNullOrEmpty(txtLinhaDescritivo2.Text) ||
                     !String.IsNullOrEmpty(txtLinhaDescritivo3.Text)) ||
                    !String.IsNullOrEmpty(txtLinhaDescritivo4.Text))
                {
                    this.navGeral.EstadoInsercaoEdicao();
                    // The enum value is parsed from its name, so renaming the Centro member breaks
                    // this call at run time, not at compile time.
                    FAlinhamentoTexto = (TipoAlinhamentoEnum)Enum.Parse(typeof(TipoAlinhamentoEnum), "Centro");
                    AlinhaTexto();
                }
                
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LOG_METODOS, ex, GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod()
                                  .Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Returns null when building the search form fails; the exception is logged and shown to
        /// the user first.
        /// </summary>
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            LeitorXmlPesquisaAvancada _LeitorXmlPesquisa;
            PesquisaAvancadaVO _PesquisaAvancada;
            ItemNegocio _Negocio;
            frPesquisaAvancada _Form = null;

            try
            {
                _LeitorXmlPesquisa = new LeitorXmlPesquisaAvancada();
                _PesquisaAvancada = _LeitorXmlPesquisa.ObtemPesquisaAvancada("XMLItem.xml");
                _Negocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                _Form = new frPesquisaAvancada(_PesquisaAvancada);
                _Form.ObjetoNegocio = _Negocio;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LOG_METODOS, ex, GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod()
                                  .Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }

            return _Form;
        }

        #region ckApresentacaoValidadeBalanca_CheckedChanged
        /// <summary>
        /// Evento responsável por habilitar e desabilitar o campo de dias de validade.
        /// </summary>
        /// <remarks>É habilitado somente quando o checkbox ckApresentacaoValidadeBalanca não está selecionado</remarks>
        private void ckApresentacaoValidadeBalanca_CheckedChanged(object sender, EventArgs e)
        {
            // When the scale asks for the validity, the number of days is hidden; unchecking it
            // resets the days to zero before the field is shown again.
            if (ckApresentacaoValidadeBalanca.Checked) 
            {
                txtDiasValidade.Visible = false;
                txtDiasValidade.Enabled = false;
                lbDiasValidade.Visible = false;
            } 
            else 
            {
                txtDiasValidade.Text = "0";

                txtDiasValidade.Visible = true;
                txtDiasValidade.Enabled = true;
                lbDiasValidade.Visible = true;
               
            }
           

        }
        #endregion





        #region navGeral_AposIgnorar

        /// <summary>
        /// Evento responsável por limpar eventuais erros encontrados após a alteração de um cadastro
        /// </summary>
        private void navGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                this.FProvedorErros.Clear();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LOG_METODOS, ex, GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod()
                                  .Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #endregion


        #region NavGeral_AposIncluir

        private void NavGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                this.btnAlinhaCentro.Enabled = true;
                this.btnAlinhaEsquerda.Enabled = true;
                // Combos are enabled again after an insert, because inserting leaves them in the
                // state set by the previous record.
                HabilitaCombo();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LOG_METODOS, ex, GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod()
                                  .Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Método responsável por habilitar os combobox
        /// </summary>
        private void HabilitaCombo()
        {

            // A combo is enabled only when its code box is enabled, its list is bound, and it has
            // more than one entry; the first entry is the blank option, so a list with only that
            // entry has nothing to choose.
            cbTara.Enabled = txtTaraPreDeterminada.Enabled && cbTara.DataSource != null && cbTara.Items.Count > 1;

            cbInfExtra.Enabled = txtInfoExtra.Enabled && cbInfExtra.DataSource != null && cbInfExtra.Items.Count > 1;

            cbInfNutricional.Enabled = txtInfoNutricional.Enabled && cbInfNutricional.DataSource != null && cbInfNutricional.Items.Count > 1 ;

            cbFornecedor.Enabled = txtFornecedor.Enabled && cbFornecedor.DataSource != null && cbFornecedor.Items.Count > 1;

            cbFracionador.Enabled = txtFracionador.Enabled && cbFracionador.DataSource != null && cbFracionador.Items.Count > 1;

            cbConservacao.Enabled = txtConservacao.Enabled && cbConservacao.DataSource != null && cbConservacao.Items.Count > 1;

            cbCampoExtra1.Enabled = txtCampoExtra1.Enabled && cbCampoExtra1.DataSource != null && cbCampoExtra1.Items.Count > 1;

            cbCampoExtra2.Enabled = txtCampoExtra2.Enabled && cbCampoExtra2.DataSource != null && cbCampoExtra2.Items.Count > 1;

            cbCampoExtra3.Enabled = txtCampoExtra3.Enabled && cbCampoExtra3.DataSource != null && cbCampoExtra3.Items.Count > 1;

            cbCampoExtra4.Enabled = txtCampoExtra4.Enabled && cbCampoExtra4.DataSource != null && cbCampoExtra4.Items.Count > 1;

            cbImagem.Enabled = txtImagemItem.Enabled && cbImagem.DataSource != null && cbImagem.Items.Count > 1;

            cbSom.Enabled = txtSomItem.Enabled && cbSom.DataSource != null && cbSom.Items.Count > 1;

            cbGlaciamento.Enabled = txtGlaciamento.Enabled && cbGlaciamento.DataSource != null && cbGlaciamento.Items.Count > 1;

            cbMidia.Enabled = txtMidia.Enabled && cbMidia.DataSource != null && cbMidia.Items.Count > 1;
        }

        private void frCadItem_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Associations are saved only when something was saved or edited during the session,
            // which _Alteracao marks.
            if (this._Alteracao)
                AssociacaoManual(true);
        }

        #region navGeral_AposSalvar

        /// <summary>
        /// Evento responsável por salvar o estado da tela
        /// </summary>
        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                // The code is re-parsed to drop leading zeros, e.g. "000123" becomes "123".
                if (txtCodigoItem.Text != string.Empty)
                {
                    int codigoItem = Convert.ToInt32(txtCodigoItem.Text);
                    // Navigation is detached while the text is rewritten so that setting Text does
                    // not trigger a record lookup, then it is attached again.
                    txtCodigoItem.ControleNavegacao = null;
                    txtCodigoItem.Text = codigoItem.ToString();
                    txtCodigoItem.ControleNavegacao = this.navGeral;
                    if(!string.IsNullOrEmpty(FItemNegocio.Lote))
                    txtLote.Text = ItemTO.FormataLote(FItemNegocio.Lote);
                }
                // Marks the session as changed so that closing the form runs the manual
                // association.
                this._Alteracao = true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LOG_METODOS, ex, GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod()
                                  .Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }

            // Errors are cleared even when the post-save handling fails.
            this.FProvedorErros.Clear();
        }

        #endregion

        #region txtLinhaDescritivo1_TextChanged

        /// <summary>
        /// Evento responsável remover o erro após o usuario digitar a descrição 
        /// </summary>
        private void txtLinhaDescritivo1_TextChanged(object sender, EventArgs e)
        {
            // Entering text in either line clears the error on both lines, since the rule requires
            // only one of the two.
            if (txtLinhaDescritivo1.Text.Length > 0)
            {
                this.FProvedorErros.SetError(txtLinhaDescritivo1, string.Empty);
                this.FProvedorErros.SetError(txtLinhaDescritivo2, string.Empty);
            }
        }

        #endregion

        #region txtLinhaDescritivo2_TextChanged

        /// <summary>
        /// Evento responsável remover o erro após o usuario digitar a descrição 
        /// </summary>
        private void txtLinhaDescritivo2_TextChanged(object sender, EventArgs e)
        {
            if (txtLinhaDescritivo2.Text.Length > 0)
            {
                this.FProvedorErros.SetError(txtLinhaDescritivo2, string.Empty);
                this.FProvedorErros.SetError(txtLinhaDescritivo1, string.Empty);
            }
        }

        #endregion

        #region txtLinhaDescritivo1_Leave

        /// <summary>
        /// Evento responsável por validar se a linha descritivo1 está em Branco no saida do campo descritivo que é obrigatório 
        /// </summary>
        private void txtLinhaDescritivo1_Leave(object sender, EventArgs e)
        {
            // Shows the required-description error only when both of the first two lines are
            // empty.
            if (txtLinhaDescritivo1.Text.Length == 0
                && txtLinhaDescritivo2.Text.Length == 0)
            {
                this.FProvedorErros.SetError(txtLinhaDescritivo1,
                                             TraducaoAlnolor.ObtemInstancia().TraduzTag("20000"));
            }
        }

        #endregion

        #region txtLinhaDescritivo2_Leave

        /// <summary>
        ///  Evento responsável por validar se a linha descritivo2 está em Branco no saida do campo descritivo que é obrigatório 
        /// </summary>
        private void txtLinhaDescritivo2_Leave(object sender, EventArgs e)
        {
            if (txtLinhaDescritivo1.Text.Length == 0
                && txtLinhaDescritivo2.Text.Length == 0)
            {
                this.FProvedorErros.SetError(txtLinhaDescritivo1,
                                             TraducaoAlnolor.ObtemInstancia().TraduzTag("20000"));
            }
        }

        #endregion

        #region InicializaTelaCadastroItens

        /// <summary>
        /// Método responsável por inicializar os campos e botoes da tela de itens.
        /// </summary>
        private void InicializaTelaCadastroItens()
        {
            TestaInicializacaoBasica();

            txtPreco.BorderStyle = this.EstiloBorda;
            txtPrecoPromocional.BorderStyle = this.EstiloBorda;



            // Without cents the price fields accept only digits, and at most six of them, which
            // matches the padding used when loading.
            if (!FConfiguracao.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                txtPreco.Properties.Mask.EditMask = "d";
                txtPreco.Properties.MaxLength = 6;
                txtPrecoPromocional.Properties.Mask.EditMask = "d";
                txtPrecoPromocional.Properties.MaxLength = 6;
            }
            AlteraSelecaoEAN();
            

            //Se a Loja não tiver a aplicação configurada para utilizar o indicador de uso,
            //então esta logica desabilita o campo
            txtIndicadorUso.Visible = FConfiguracao.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso;
            txtIndicadorUso.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso;
            lbIndicadorUso.Visible = FConfiguracao.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso;

            //Se a Loja não tiver a aplicação configurada para desativar o Item,então esta logica desabilita o campo
            cbAtivo.Visible = FConfiguracao.FConfiguracaoAplicacaoTO.DesativaITtem;

            //Define a Tag de erro que as linhas do descritivo vão exibir na mensagem de erro.
            txtLinhaDescritivo1.TagErro = 20007;
            txtLinhaDescritivo2.TagErro = 20007;

            // The length of the item code depends on two settings. It is 4 with a check digit and
            // the in/out scale, 5 with only one of the two, and 6 with neither. Case 6 keeps the
            // previous TagErro.
            if (FConfiguracao.FConfiguracaoAplicacaoTO.UtilizaDv || FConfiguracao.FConfiguracaoAplicacaoTO.CalculaDvNaImportacao)
            {
                if (FConfiguracao.UtilizaBalancaEntradaSaida)
                {
                    txtCodigoItem.MaxLength = 4;
                    txtCodigoItem.TagErro = int.Parse("8515");
                }
                else
                {
                    txtCodigoItem.MaxLength = 5;
                    txtCodigoItem.TagErro = int.Parse("8516");
                }
            }
            else
            {
                if (FConfiguracao.UtilizaBalancaEntradaSaida)
                {
                    txtCodigoItem.MaxLength = 5;
                    txtCodigoItem.TagErro = int.Parse("8516");
                }
                else
                {
                    txtCodigoItem.MaxLength = 6;
                }
            }

            // Visibility of the scale prompts depends on the security policy of the store, or of
            // the head office when applicable. The PoliticaSegurancaNegocio object is disposed
            // after it is read.
            using (PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                PoliticaSegurancaTO _politicaSeguranca = politicaSegurancaNegocio.ConsultaPoliticaSeguranca();
                this.ckApresentacaoValidadeBalanca.Visible = _politicaSeguranca.SolicitacaoValidadeP4FlexP5;
                ckApresentacaoValidadeFornecedor.Visible = _politicaSeguranca.PermiteSolicitacaoFornecedorBalanca;
                btnFornecedorAssociado.Visible = _politicaSeguranca.PermiteSolicitacaoFornecedorBalanca;
                this.ckSolicitaTaraNaOperacao.Visible = _politicaSeguranca.PermiteSolicitacaoTara;
                configuracaoPermitePrecoNoEAN13 = _politicaSeguranca.PermitePrecoNoEAN13;

            }
            
            
            // Buttons, fields, registries and entities start disabled; they are enabled again when
            // a record is inserted or edited.
            ConfiguraBotoes(TipoDadoEnum.AIC_ITEM, false);
            DesabilitaBotoes();
            DesabilitaCampos();
            DesabilitaCadastros();
            DesabilitaEntidades();

            if (!FConfiguracao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote)
            {
                pnlFornecedor.Visible = false;
                txtLote.Visible = false;
                lbLote.Visible = false;

            }

            //Caso o usuario seja um moderador, não habilitar o botão pois este fica para ele aprovar ou não.
            if (!VerificaSeHabilitaEdicaoSomentePreco())
                btnAssociar.Enabled = FConfiguracao.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente;
            else
            {
                btnAssociar.Enabled = false;
            }

            AtualizaTituloLojaCentral();


            // Removing the handler before adding it keeps a single subscription when
            // initialization runs more than once.
            FItemNegocio.onRegistroExcluido -= _onRegistroExcluido;
            FItemNegocio.onRegistroExcluido += _onRegistroExcluido;

            // Ends in the ignore state so the screen opens in navigation mode, with no pending
            // edit.
            navGeral.FazIgnorar();

         
        }

        #endregion

        #region DesabilitaBotoes

        /// <summary>
        /// Desabilita os botões incluir e excluir
        /// </summary>
        protected void DesabilitaBotoes()
        {
            // Users who may only edit the price cannot insert or delete items.
            if (VerificaSeHabilitaEdicaoSomentePreco())
            {
                this.navGeral.ConfigBotoesNavegacao.botaoInclusao = false;
                this.navGeral.ConfigBotoesNavegacao.botaoExcluir = false;
            }

        }

        #endregion

        #region TestaInicializacaoBasica

        /// <summary>
        /// Efetua a inicialização de tela caso a mesma não tenha iniciado corretamente
        /// </summary>
        private void TestaInicializacaoBasica()
        {
            // Runs only once per form. Later calls find FConfiguracao already set and do nothing.
            if (FConfiguracao == null)
            {
                FConfiguracao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                FConfiguracao.CarregaConfiguracaoAtual();

                cbTipoVenda.PreencheComEnum(typeof(TipoVendaEnum));
                
                PreencherListas();
                
            }
        }
        #endregion

        #region frCadItem_Load

        /// <summary>
        /// Evento responsável por disparar a criação da tela de menu
        /// quando a mesma é apresentada
        /// </summary>
        private void frCadItem_Load(object sender, EventArgs e)
        {
            try
            {
                // This must be loaded before navigation, because moving to the first record fires
                // the data-updated event.
                padraoInfNutricional = ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional(InformacoesMGV.CodigoLojaLogada);

                // An empty search code opens on the first record; otherwise the record chosen by
                // the caller is kept and only the navigation state is set.
                if (this.CodigoPesquisaAberturaTela == "")
                    this.navGeral.FazPrimeiro();
                else
                    this.navGeral.EstadoNavegacao();


                InicializaTelaCadastroItens();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LOG_METODOS, ex, GetType().ToString(),
                                  System.Reflection.MethodInfo.GetCurrentMethod()
                                  .Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #endregion


        private void cbTipoVenda_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbTipoVenda.SelectedValue != null)
            {
                TipoVendaEnum tipoVenda = (TipoVendaEnum)cbTipoVenda.SelectedValue;
                this.AlteraSelecaoEAN();
                // The special-code panel appears only for pre-measured items when the EAN-13
                // setting is store-plus-complement. During an insert the code is derived from the
                // item code.
                pnlCodigoEspecial.Visible = tipoVenda == TipoVendaEnum.PreMedido && FConfiguracao.FConfiguracaoAplicacaoTO.ConfiguracaoEan13 == TipoCodigoBarrasEnum.E13LojaComplemento;
                pnlEAN.Visible = tipoVenda == TipoVendaEnum.PFFixo || tipoVenda == TipoVendaEnum.PPK;
                if (pnlCodigoEspecial.Visible)
                {
                    if(navGeral.StatusNavegacao == StatusNavegacao.snInsercaoEdicao)
                    {
                        txtCodigoEspecial.Text = ItemNegocio.ObtemCodigoEspecial(txtCodigoItem.Text);
                    }
                }
                else
                {
                    // Hiding the panel clears the special code, so an item whose sale type changes
                    // does not keep an old one.
                    txtCodigoEspecial.Text = string.Empty;
                }

                switch (tipoVenda)
                {
                    case TipoVendaEnum.PreMedido:
                    case TipoVendaEnum.PPK:
                    case TipoVendaEnum.Descritivo:
                        ckSolicitaTaraNaOperacao.Enabled = false;
                        break;
                    default:
                        ckSolicitaTaraNaOperacao.Enabled = true;
                        break;
                }

                // Pre-measured and PPK items always have the tare prompt unchecked as well as
                // disabled. Descritivo items only have it disabled, so their stored value is kept.
                if(tipoVenda == TipoVendaEnum.PreMedido || tipoVenda == TipoVendaEnum.PPK)
                {
                    ckSolicitaTaraNaOperacao.Checked = false;
                }

            }
        }

        #region btnDeptosAssociados_Click

        /// <summary>
        /// Evento responsável por chamar o formulário frDeptosAssociados
        /// o qual tem responsabilidade de apresentar os Departamentos 
        /// existentes no sistema e realizar as suas associações 
        /// com os itens.
        /// </summary>
        private void btnDeptosAssociados_Click(object sender, EventArgs e)
        {

            // Association needs a valid item code. An empty or non-numeric code converts to 0 and
            // shows the code field's error message.
            if (Metodos.TryConvert(this.txtCodigoItem.Text, 0) == 0)
            {
                Mensagem.Alerta(this, Convert.ToInt32(txtCodigoItem.TagErro));
                txtCodigoItem.Focus();
                return;

            }

            //Formata o codigo do item com seis digitos e em seguida concatena a sua descrição
            int codigoItem = Convert.ToInt32(this.txtCodigoItem.Text);
            // The code is padded to six digits for display, e.g. 42 becomes "000042 - " followed
            // by the description.
            string codigoItemEDescricao = codigoItem.ToString("000000");
            if ((txtLinhaDescritivo1.Text.Length != 0) || (txtLinhaDescritivo2.Text.Length != 0))
                codigoItemEDescricao = codigoItemEDescricao + " - " + txtLinhaDescritivo1.Text + " " +
                                       txtLinhaDescritivo2.Text;

            int deptoPadraoItem = 0;
            if (cbDepartamento.SelectedValue != null)
                deptoPadraoItem = Convert.ToInt32(cbDepartamento.SelectedValue);

            //Apresenta o formulário passando o codigo e descrição do item para que o 
            //lookup <frDeptosAssociados funcione devidamente
            frDeptosAssociados frDepAs = new frDeptosAssociados(FListaDeptosAssociados
                , 115147
                , 115148
                , codigoItemEDescricao, deptoPadraoItem);
            if (frDepAs.ShowDialog() == DialogResult.OK)
            {
                // -1 means no department was selected, so no code can match it in the list.
                int codDepartamentoSelecionado = -1;
                if (cbDepartamento.SelectedIndex != -1)
                    codDepartamentoSelecionado = Convert.ToInt32(cbDepartamento.SelectedValue);

                FListaDeptosAssociados = frDepAs.ListaDeptosAssociados;
                this.navGeral.EstadoInsercaoEdicao();

                //se tem so um depto associados, então seta no combo, pois nestes casos só tem um
                if (FListaDeptosAssociados.Count == 1)
                {
                    cbDepartamento.SelectedValue = FListaDeptosAssociados[0].ToString();
                }
                else
                {
                    //senão, caso tenha mais de um selecionado, e no foco estiver
                    //um departamento ainda selecionado, então o mantem
                    if (FListaDeptosAssociados.Contains(codDepartamentoSelecionado))
                        cbDepartamento.SelectedValue = codDepartamentoSelecionado.ToString();
                    else
                        cbDepartamento.SelectedIndex = -1;
                }

            }
        }

        #endregion

        #region TextBox Events

        private void txtPreco_TextChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
        }

        private void txtPreco_Click(object sender, EventArgs e)
        {
            (sender as DevExpress.XtraEditors.TextEdit).SelectAll();
            this.FProvedorErros.Clear();
        }

        private void btnMidia_Click(object sender, EventArgs e)
        {
            try
            {
                // Concatenating string.Empty turns a null SelectedValue into an empty code.
                this.ExibirFormulario<frCadMidia>(cbMidia.SelectedValue + string.Empty);
                _Alteracao = true;

                // The selection is saved before the list is reloaded and restored afterwards,
                // because reloading resets it.
                string codigoSelecionado = cbMidia.SelectedValue + string.Empty;
                this.AtualizaLista<MidiaNegocio>(cbMidia);
                cbMidia.SelectedValue = codigoSelecionado;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LOG_METODOS, ex, GetType().ToString(),
                   System.Reflection.MethodInfo.GetCurrentMethod()
                   .Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);

            }
        }

        private void cbMidia_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMidia.SelectedItem != null)
            {
                AbstractTO selectedItem = (AbstractTO)cbMidia.SelectedItem;
                if (!String.IsNullOrEmpty(selectedItem.Codigo))
                    txtMidia.Text = selectedItem.Codigo;
                else
                    txtMidia.Text = String.Empty;
            }
        }

        private void txtMidia_Leave(object sender, EventArgs e)
        {
            if (txtMidia.Text.Trim() != string.Empty)
            {
                // Index 0 is the blank entry, so only a match past it counts as a real media item;
                // an unknown code shows an error and clears both fields.
                if (cbMidia.FindStringExact(txtMidia.Text) > 0)
                {
                    cbMidia.SelectedValue = txtMidia.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("8088"));
                    cbMidia.SelectedValue = String.Empty;
                    txtMidia.Text = String.Empty;
                }
            }
            else
            {
                //se for vazio, então seleciona o campo em branco(primeiro que sempre foi)
                cbMidia.SelectedIndex = 0;
                txtMidia.Text = String.Empty;
            }
        }

        #endregion

        private void FItemNegocio_onAposAlterar(object sender, EventArgs e)
        {
            using (LogAlnolorMessageNegocio _logNegocio = new LogAlnolorMessageNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                // Each item change is logged as pending so it can later be sent to the scales.
                _logNegocio.GeraLogProcesso10SemBalanca(EventosLogEnumP10.ManutencaoItemLoja,
                    RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.Pendenteenvioparabalana);
            }
        }

        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            using (LogAlnolorMessageNegocio _logNegocio = new LogAlnolorMessageNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                // Deletions are also logged as pending so they reach the scales.
                _logNegocio.GeraLogProcesso10SemBalanca(EventosLogEnumP10.ExcluirItemLoja,
                    RetornoMsgLogEnum.Sucesso, LogAlnolorMessageSituacaoEnum.Pendenteenvioparabalana);
            }
        }

    }

}
