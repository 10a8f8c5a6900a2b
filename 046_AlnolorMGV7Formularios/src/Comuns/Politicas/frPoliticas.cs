/*
 * Edits the current security-policy record in a Windows Forms screen. On load, the business object
 * either loads that record or starts a cleared new one, and its transfer object is copied into
 * check boxes, text boxes and the integration-type combo. Every field is then snapshotted as text
 * together with its caption. The combo selection decides, through GerenciaControlesTela, which key
 * and folder controls are shown, enabled or emptied. Saving validates the fields, copies them back
 * into the transfer object, stores it, logs the differences from the snapshot and then retakes the
 * snapshot. Closing compares the screen with a freshly loaded policy and asks for confirmation
 * before unsaved changes are discarded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Politicas
{
    /// <summary>
    /// Screen built on frManutencaoEspecifico, whose save and close events (OnSalvar, OnFechar) and
    /// Cadastro property are wired here to the policy business object.
    /// </summary>
    public class frPoliticas : frManutencaoEspecifico
    {
        /// <summary>
        /// Definição de negócio.
        /// </summary>
        public PoliticaSegurancaNegocio FPoliticaSegurancaNegocio;

        /// <summary>
        /// True only while frPoliticas_Load runs, reset in its finally block.
        /// cbTipoIntegracao_SelectedValueChanged reads it to skip the alert pop-up while the combo
        /// is filled programmatically.
        /// </summary>
        private bool loading;

        private System.ComponentModel.IContainer components;
        private Button btnPadrao;
        private ValidacaoCheckBox ckPermiteAcessoP4FlexP5;
        private ValidacaoCheckBox ckUtilizaControleAcesso;
        private ValidacaoTextBox txtDataAlteracao;
        private Label lbDataAlteracao;
        private ValidacaoTextBox txtChaveCripto;
        private Label lblChaveCripto;
        private ValidacaoComboBox cbTipoIntegracao;
        private Label lblTipoIntegracao;
        private Label label6;
        private GroupBox grpBalancas;
        private GroupBox grpLocal;
        private FolderBrowserDialog folderBrowserDialog1;
        private ErrorProvider errorProvider1;
        private GroupBox grbControleAcesso;
        private GroupBox grpCripto;
        private CheckBox ckExibirOpcoesAvancadas;
        private ValidacaoCheckBox ckAtivaModoAuditoriaPorDepartamento;
        private ValidacaoCheckBox ckPermiteSolicitacaoTara;
        private ValidacaoCheckBox ckPermiteSolicitacaoFornecedorBalanca;
        private ValidacaoCheckBox ckDataHoraSO;
        private ValidacaoCheckBox ckPermiteAcessoP4;
        private ValidacaoCheckBox ckDataRetroativa;
        private ValidacaoCheckBox ckDataValidade;
        private GroupBox groupBox1;
        private ValidacaoCheckBox ckAtivaCargaRemotaTCP;
        private NumericUpDown edTempoEsperaItensIndividuais;
        private Label lbTempoEspera;
        private ValidacaoTextBox txtPortaTCP;
        private Label lbPortaTCP;
        private Label lblMsgTipoIntegracao;
        private GroupBox grpArqAtualizacao;
        private TextBox txtPastaAtualizacao;
        private Button btnPastaAtualizacao;
        private TextBox txtPastaChaveCripto;
        private Button btnSelecionaPastaArquivoCripto;
        private FolderBrowserDialog folderBrowserDialog;
        private ValidacaoCheckBox ckPermitePrecoNoEAN13;
        private ValidacaoCheckBox ckBloqueiaIntegracaoWebService;
        private ValidacaoCheckBox cbBloqueiaUpdateEmMassa;
        private ValidacaoCheckBox ckPermiteCadastroOperadorBalanca;
        private ValidacaoCheckBox ckPermiteAttAutomatica;
        private DateTimePicker FHoraExecucao;
        private Label lbHorario;
        private ValidacaoCheckBox ckPermiteConfigFrParamBal;

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public frPoliticas()
        {
            // The designer leaves the time label and picker visible. The permission check box
            // starts unchecked, so its CheckedChanged handler never fires to hide them, and that
            // is done here instead.
            InitializeComponent();
            lbHorario.Visible = false;
            FHoraExecucao.Visible = false;
        }

        /// <summary>
        /// Evento - Form.
        /// </summary>
        private void CkPermiteConfigFrParamBal_CheckedChanged(object sender, EventArgs e)
        {
            // The null-conditional call makes a change with no subscribers a no-op. It also fires
            // when PreencheCampos sets Checked, as long as the value actually changes.
            PermiteConfigFrParamBalChanged?.Invoke(ckPermiteConfigFrParamBal.Checked);
        }

        /// <summary>
        /// Evento - Form.
        /// </summary>
        private void frPoliticas_Load(object sender, EventArgs e)
        {
            try
            {
                // Raised before the combo is filled, so the SelectedValueChanged it causes shows
                // the label text but no pop-up.
                loading = true;

                Cadastro = FPoliticaSegurancaNegocio;
                folderBrowserDialog1.Description = TraducaoAlnolor.ObtemInstancia().TraduzTag(folderBrowserDialog1.Tag.ToString());

                // In store mode the combo is bound to a trimmed list. Otherwise it gets every
                // value of TipoCriptografiaEnum.
                if (InformacoesMGV.ModoLoja)
                {
                    TrataTipoIntegracaoLoja();
                }
                else
                {
                    cbTipoIntegracao.PreencheComEnum(typeof(TipoCriptografiaEnum));
                }

                // With DialogResult None the close button does not set the form's result by
                // itself, so closing goes through frPoliticas_OnFechar and its unsaved-changes
                // check.
                btnFechar.DialogResult = DialogResult.None;

                Cadastro = FPoliticaSegurancaNegocio;
                // With no stored rows the screen starts from cleared fields as a new record.
                // Otherwise the current policy is loaded into the business object.
                if (FPoliticaSegurancaNegocio.QuantidadeRegistros() == 0)
                {
                    FPoliticaSegurancaNegocio.NovoRegistro = true;
                    FPoliticaSegurancaNegocio.LimpaCampos();
                }
                else
                {
                    FPoliticaSegurancaNegocio.NovoRegistro = false;
                    FPoliticaSegurancaNegocio.CarregaPoliticaSegurancaAtual();
                }

                // Order matters. PreencheCampos sets the combo, and that already runs
                // GerenciaControlesTela. The explicit call below runs it again after the key and
                // folder texts are filled, so text that does not fit the selected type is cleared.
                PreencheCampos();

                GerenciaControlesTela();

                // The handler is called directly because CheckedChanged only fires on a change,
                // and the unchecked start state would otherwise never apply the compact height and
                // the hidden groups.
                ckExibirOpcoesAvancadas_CheckedChanged(ckExibirOpcoesAvancadas, new EventArgs());

                // The snapshot is taken after all fields are filled and adjusted, so it holds
                // exactly what the user sees first. Striking through the controls below changes no
                // values.
                CarregaValoresTela(valoresOriginais);

                // Each feature that is off leaves its check box disabled and struck through.
                // PreencheCampos has already forced those check boxes to false.
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ClienteWebPedido))
                {
                    DesabilitaTachado(ckPermiteSolicitacaoTara);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.TBRWSMGVCLIENTE))
                {
                    DesabilitaTachado(ckPermiteSolicitacaoFornecedorBalanca);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.DepartamentosProdutoPorBalanca))
                {
                    DesabilitaTachado(ckAtivaModoAuditoriaPorDepartamento);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ATTFirmwareAutomatica))
                {
                    DesabilitaTachado(ckPermiteAttAutomatica);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                loading = false;
            }
        }

        /// <summary>
        /// Builds a new Font from the control's current font with only Strikeout set. Any bold or
        /// italic style the control had is therefore replaced.
        /// </summary>
        private void DesabilitaTachado(Control controle)
        {
            controle.Enabled = false;
            controle.Font = new Font(controle.Font, FontStyle.Strikeout);
        }

        /// <summary>
        /// Snapshot of the screen as (control, value as text, caption) triples. GeraLogAlteracao
        /// compares it by position with a fresh list, so both lists must come from
        /// CarregaValoresTela over the same control tree.
        /// </summary>
        private List<Tuple<Control, string, string>> valoresOriginais = new List<Tuple<Control, string, string>>();

        private void CarregaValoresTela(List<Tuple<Control, string, string>> lista)
        {
            // Check boxes come first, in control-tree order, followed by six fixed entries. For
            // example, the port entry records "2305" with the port label's text as its caption.
            CarregaCheckBoxes(this, lista);

            lista.Add(new Tuple<Control, string, string>(
                txtPortaTCP, 
                txtPortaTCP.Text, 
                lbPortaTCP.Text));

            lista.Add(new Tuple<Control, string, string>(
                edTempoEsperaItensIndividuais, 
                edTempoEsperaItensIndividuais.Text, 
                lbTempoEspera.Text));

            lista.Add(new Tuple<Control, string, string>(
                cbTipoIntegracao, 
                cbTipoIntegracao.Text, 
                lblTipoIntegracao.Text));

            lista.Add(new Tuple<Control, string, string>(
                txtChaveCripto, 
                txtChaveCripto.Text, 
                lblChaveCripto.Text));

            // The folder fields take their group box caption. grpLocal's caption changes with the
            // integration type, so the logged caption is the one in place when the snapshot was
            // taken.
            lista.Add(new Tuple<Control, string, string>(
                txtPastaChaveCripto, 
                txtPastaChaveCripto.Text, 
                grpLocal.Text));

            lista.Add(new Tuple<Control, string, string>(
                txtPastaAtualizacao, 
                txtPastaAtualizacao.Text,
                grpArqAtualizacao.Text));
        }

        /// <summary>
        /// Walks the tree depth-first and records each check box as "True" or "False" with its
        /// text, without descending into it. The advanced-options toggle only changes the view, so
        /// it is skipped.
        /// </summary>
        private void CarregaCheckBoxes(Control controle, List<Tuple<Control, string, string>> lista)
        {
            if (controle is CheckBox && !ReferenceEquals(controle, ckExibirOpcoesAvancadas))
            {
                lista.Add(new Tuple<Control, string, string>(
                    controle, 
                    ((CheckBox)controle).Checked.ToString(), 
                    ((CheckBox)controle).Text));
            }
            else
            {
                if (controle.Controls.Count > 0)
                {
                    foreach (Control item in controle.Controls)
                    {
                        CarregaCheckBoxes(item, lista);
                    }
                }
            }
        }

        /// <summary>
        /// Binds the combo to the translated enum list, showing Texto and storing Valor. The fifth
        /// entry is dropped so it can't be selected in store mode, and the first item is selected.
        /// </summary>
        private void TrataTipoIntegracaoLoja()
        {
            IList<ItemComboBoxVO> lista = PopulaComboBox.MontaListaTraduzida(typeof (TipoCriptografiaEnum));
            // Throws if the translated list has fewer than five entries.
            lista.RemoveAt(4);
            cbTipoIntegracao.DisplayMember = "Texto";
            cbTipoIntegracao.ValueMember = "Valor";
            cbTipoIntegracao.DataSource = lista;
            cbTipoIntegracao.SelectedIndex = 0;
        }

        /// <summary>
        /// Evento do campo Controle de Acesso.
        /// </summary>
        public void GerenciaControlesTela()
        {
            // Starts from hidden and disabled key and disabled folder group. With no selected value
            // they stay that way.
            txtChaveCripto.Visible = false;
            txtChaveCripto.Enabled = false;
            grpLocal.Enabled = false;

            // With no selected value, the key stays hidden and cleared, the folder is emptied, and
            // grpArqAtualizacao keeps whatever visibility it had.
            if (cbTipoIntegracao.SelectedValue != null)
            {
                // Example: choosing ArquivoAtualizacao shows the update-file folder group, gives
                // grpLocal the caption of tag 115744 and enables it. The key box stays hidden
                // because only PRIRALIX shows it.
                grpArqAtualizacao.Visible = (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.ArquivoAtualizacao;
                
                if ((TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.ArquivoAtualizacao)
                {
                    grpLocal.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(115744);
                }
                else if ((TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.TBRWSMGVCLIENTE)
                {
                    grpLocal.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(115682);
                }
                else
                {
                    grpLocal.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(115226);
                }

                txtChaveCripto.Visible = (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.PRIRALIX;
                txtChaveCripto.Enabled = (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.PRIRALIX;
                lblChaveCripto.Visible = txtChaveCripto.Visible;

                // Four types enable the folder group: Mercador, TEF, TBRWSMGVCLIENTE and
                // ArquivoAtualizacao. PRIRALIX is not one of them, so choosing it leaves the
                // folder empty.
                grpLocal.Enabled = (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.Mercador ||
                                   (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.TEF ||
                                   (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.TBRWSMGVCLIENTE ||
                                   (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.ArquivoAtualizacao;
            }

            // A key typed under PRIRALIX is lost when another type is chosen, and it does not come
            // back when PRIRALIX is chosen again.
            if (!txtChaveCripto.Enabled)
            {
                txtChaveCripto.Clear();
            }

            if (!grpLocal.Enabled)
            {
                txtPastaChaveCripto.Text = "";
            }
        }

        /// <summary>
        /// Preenche os campos da tela com as informações da política de segurança.
        /// </summary>
        public void PreencheCampos()
        {
            // The fields are read straight from the business object's transfer object, so this is
            // only as current as the last load, clear or ValorPadrao call.
            PoliticaSegurancaTO TO = FPoliticaSegurancaNegocio.FPoliticaSegurancaTO;

            //Preenchendo os campos
            ckUtilizaControleAcesso.Checked = TO.UtilizaControleAcesso;
            ckPermiteAcessoP4.Checked = TO.PermiteAcessoDataP4;
            ckPermiteAcessoP4FlexP5.Checked = TO.PermiteAcessoCadastroP4FlexP5;
            ckDataValidade.Checked = TO.SolicitacaoValidadeP4FlexP5;
            ckDataRetroativa.Checked = TO.UtilizaDataRetroativa;
            ckDataHoraSO.Checked = TO.UtilizaDataHoraSo;
            // When the feature is off the check box is forced to false, whatever is stored. The
            // same rule is applied to tara and audit-by-department below.
            ckPermiteSolicitacaoFornecedorBalanca.Checked = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.TBRWSMGVCLIENTE)
                                                                ? TO.PermiteSolicitacaoFornecedorBalanca
                                                                : false;
            bool isAtTBRPARTNERCOMTBRBALANCAS = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.TBRPARTNERCOMTBRBALANCAS);
            // Setting SelectedValue raises SelectedValueChanged, which runs GerenciaControlesTela.
            // That is why the key and folder texts are assigned after this line rather than before
            // it.
            cbTipoIntegracao.SelectedValue = TO.GetAlgoritimoCriptografiaLicenca(isAtTBRPARTNERCOMTBRBALANCAS);
            // Without this feature the whole integration group is disabled and struck through, but
            // its values are still filled and saved.
            if (!isAtTBRPARTNERCOMTBRBALANCAS)
            {
                DesabilitaTachado(grpCripto);
            }
            txtChaveCripto.Text = TO.ChaveCriptografia;
            // Shown as day/month/year, a hyphen and 24-hour time, which matches the designer's
            // sample text.
            txtDataAlteracao.Text = TO.Data.ToString("dd/MM/yyyy - HH:mm");
            txtPastaChaveCripto.Text = TO.LocalChaveCriptografia;
            ckPermiteSolicitacaoTara.Checked = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ClienteWebPedido)
                                                                ? TO.PermiteSolicitacaoTara
                                                                : false;
            ckAtivaCargaRemotaTCP.Checked = TO.AtivaCargaRemotaTCP;

            ckAtivaModoAuditoriaPorDepartamento.Checked = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.DepartamentosProdutoPorBalanca)
                                                                ? TO.AtivaModoAuditoriaPorDepartamento
                                                                : false;

            txtPortaTCP.Text = TO.CargaRemotaPortaTcp.ToString();
            // NumericUpDown throws if the stored value is outside the designer range of 3 to 10.
            edTempoEsperaItensIndividuais.Value = TO.TempoEsperaItensIndividuais;
            txtPastaAtualizacao.Text = TO.LocalArquivoAtualizacao;
            ckPermitePrecoNoEAN13.Checked = TO.PermitePrecoNoEAN13;
            ckPermiteAttAutomatica.Checked = TO.PermiteATTAutomaticaFirmware;
            FHoraExecucao.Value = TO.HoraInicialATTAutomaticaFirmware;
            ckBloqueiaIntegracaoWebService.Checked = TO.BloqueiaIntegracaoViaWebService;
            cbBloqueiaUpdateEmMassa.Checked = TO.BloqueiaUpdateEmMassa;
            ckPermiteCadastroOperadorBalanca.Checked = TO.PermiteCadastroOperadorBalanca;
            ckPermiteConfigFrParamBal.Checked = TO.HabilitaConfiguracaoCodigoBarrasEmParamBal;
        }

        /// <summary>
        /// Lets another screen follow the bar-code configuration permission. The only argument is
        /// the new checked state.
        /// </summary>
        public event Action<bool> PermiteConfigFrParamBalChanged;

        /// <summary>
        /// Verifica se foi alterado algum campo.
        /// </summary>
        private bool AlterouCampos(object sender)
        {
            // A new business object loads the stored policy for CodigoLojaOuMatriz, so the
            // comparison is against the database and not against the edited transfer object.
            PoliticaSegurancaTO politicaAtual = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()).CarregaPoliticaSegurancaAtual();

            bool isAtTBRPARTNERCOMTBRBALANCAS = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.TBRPARTNERCOMTBRBALANCAS);
            TipoCriptografiaEnum algoritimoCriptografiaLocalAEnviar = politicaAtual.GetAlgoritimoCriptografiaLicenca(isAtTBRPARTNERCOMTBRBALANCAS);
            if (ckUtilizaControleAcesso.Checked == politicaAtual.UtilizaControleAcesso &&
                ckPermiteAcessoP4.Checked == politicaAtual.PermiteAcessoDataP4 &&
                ckPermiteAcessoP4FlexP5.Checked == politicaAtual.PermiteAcessoCadastroP4FlexP5 &&
                ckDataValidade.Checked == politicaAtual.SolicitacaoValidadeP4FlexP5 &&
                ckDataRetroativa.Checked == politicaAtual.UtilizaDataRetroativa && ckDataHoraSO.Checked == politicaAtual.UtilizaDataHoraSo &&
                (!ckPermiteSolicitacaoFornecedorBalanca.Enabled || ckPermiteSolicitacaoFornecedorBalanca.Checked == politicaAtual.PermiteSolicitacaoFornecedorBalanca) &&
                (!ckPermiteSolicitacaoTara.Enabled || ckPermiteSolicitacaoTara.Checked == politicaAtual.PermiteSolicitacaoTara))
            {
                if (((TipoCriptografiaEnum) cbTipoIntegracao.SelectedValue == algoritimoCriptografiaLocalAEnviar) && (txtChaveCripto.Text.Equals(politicaAtual.ChaveCriptografia)) && (txtPastaChaveCripto.Text.Equals(politicaAtual.LocalChaveCriptografia)) && (ckAtivaCargaRemotaTCP.Checked == politicaAtual.AtivaCargaRemotaTCP) && (!ckAtivaModoAuditoriaPorDepartamento.Enabled || ckAtivaModoAuditoriaPorDepartamento.Checked == politicaAtual.AtivaModoAuditoriaPorDepartamento))
                {
                    // The port is compared as text, so "02305" against a stored 2305 counts as a
                    // change. The wait time is compared after truncating the decimal to int.
                    if (politicaAtual.CargaRemotaPortaTcp.ToString() == txtPortaTCP.Text && politicaAtual.TempoEsperaItensIndividuais == (int)edTempoEsperaItensIndividuais.Value && politicaAtual.LocalArquivoAtualizacao == txtPastaAtualizacao.Text && ckPermitePrecoNoEAN13.Checked == politicaAtual.PermitePrecoNoEAN13 && ckPermiteAttAutomatica.Checked == politicaAtual.PermiteATTAutomaticaFirmware && (FHoraExecucao.Value == politicaAtual.HoraInicialATTAutomaticaFirmware) &&
                        ckBloqueiaIntegracaoWebService.Checked == politicaAtual.BloqueiaIntegracaoViaWebService && cbBloqueiaUpdateEmMassa.Checked == politicaAtual.BloqueiaUpdateEmMassa && ckPermiteCadastroOperadorBalanca.Checked == politicaAtual.PermiteCadastroOperadorBalanca && ckPermiteConfigFrParamBal.Checked == politicaAtual.HabilitaConfiguracaoCodigoBarrasEmParamBal)
                    {
                        // Only this path, where every field matches, reports no change. Any single
                        // difference falls through to true.
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Dispara evento quando a atualização é realizada.
        /// </summary>
        private void FPoliticaSegurancaNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                // Refills the screen from the transfer object whenever the business object reports
                // updated data. A failure is logged and handled like the load errors.
                PreencheCampos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Disparado quando acontece algum erro no cadastro.
        /// </summary>
        private void FPoliticaSegurancaNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        /// <summary>
        /// Ocorre ao gerar erro de conexão.
        /// </summary>
        private void FPoliticaSegurancaNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        /// <summary>
        /// Trata a exceção e fecha o form no retorno <code>DialogResult</code>.
        /// </summary>
        protected internal override void ErroConexao()
        {
            // Set before the base handling so that the caller of a modal form receives Abort.
            DialogResult = DialogResult.Abort;
            base.ErroConexao();
        }

        /// <summary>
        /// Evento - Salvar.
        /// </summary>
        private void frPoliticas_OnSalvar(object sender, EventArgs e)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            // Messages from the previous attempt are cleared first. Each check below sets one
            // error and returns without saving.
            errorProvider1.Clear();

            if (!FPoliticaSegurancaNegocio.ValidaConexao(true))
            {
                ErroConexao();
                return;
            }

            // The key is required only while its box is enabled, which means PRIRALIX. Advanced
            // options are opened so the hidden group with the marked box becomes visible.
            if (txtChaveCripto.Enabled && txtChaveCripto.Text.Trim().Length == 0)
            {
                errorProvider1.SetError(txtChaveCripto, traducaoAlnolor.TraduzTag(20000));
                ckExibirOpcoesAvancadas.Checked = true;
                return;
            }

            // The emptiness check runs before int.Parse below, so a blank port is reported instead
            // of being parsed.
            if (txtPortaTCP.Text.Trim().Length == 0)
            {
                errorProvider1.SetError(txtPortaTCP, traducaoAlnolor.TraduzTag(20000));
                return;
            }

            // The port must fall in the 1024 to 10000 range passed to Validador.ValidaIntervalo.
            // For example, 80 fails with tag 1510 and 2305 passes.
            if (!Validador.ValidaIntervalo(int.Parse(txtPortaTCP.Text), 1024, 10000))
            {
                errorProvider1.SetError(txtPortaTCP, traducaoAlnolor.TraduzTag("1510"));
                return;
            }

            // The folder is checked only when grpLocal is enabled, that is for the four file-based
            // types. ValidaPasta also writes the normalized path back into the box.
            if (grpLocal.Enabled)
            {
                if (!ValidaPasta(txtPastaChaveCripto))
                {
                    ckExibirOpcoesAvancadas.Checked = true;
                    return;
                }
            }

            if ((TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.ArquivoAtualizacao)
            {
                if (!ValidaPasta(txtPastaAtualizacao))
                {
                    ckExibirOpcoesAvancadas.Checked = true;
                    return;
                }
            }

            // The same transfer object the screen was filled from is overwritten in place. If
            // Salva fails, it keeps these edited values.
            PoliticaSegurancaTO to = FPoliticaSegurancaNegocio.FPoliticaSegurancaTO;
            to.AlgoritimoCriptografia = (TipoCriptografiaEnum) cbTipoIntegracao.SelectedValue;
            to.ChaveCriptografia = txtChaveCripto.Text.Trim();
            // The change date is stamped with the local clock on every save, even if nothing else
            // changed.
            to.Data = DateTime.Now;
            to.LocalChaveCriptografia = txtPastaChaveCripto.Text;
            to.PermiteAcessoCadastroP4FlexP5 = ckPermiteAcessoP4FlexP5.Checked;
            to.PermiteAcessoDataP4 = ckPermiteAcessoP4.Checked;
            to.SolicitacaoValidadeP4FlexP5 = ckDataValidade.Checked;
            to.UtilizaControleAcesso = ckUtilizaControleAcesso.Checked;
            to.PermiteSolicitacaoFornecedorBalanca = ckPermiteSolicitacaoFornecedorBalanca.Checked;
            to.PermiteSolicitacaoTara = ckPermiteSolicitacaoTara.Checked;
            to.UtilizaDataHoraSo = ckDataHoraSO.Checked;
            to.UtilizaDataRetroativa = ckDataRetroativa.Checked;
            to.AtivaModoAuditoriaPorDepartamento = ckAtivaModoAuditoriaPorDepartamento.Checked;
            to.CargaRemotaPortaTcp = Convert.ToInt32(txtPortaTCP.Text);
            to.TempoEsperaItensIndividuais = (int)edTempoEsperaItensIndividuais.Value;
            to.LocalArquivoAtualizacao = txtPastaAtualizacao.Text;
            to.PermitePrecoNoEAN13 = ckPermitePrecoNoEAN13.Checked;
            to.PermiteATTAutomaticaFirmware = ckPermiteAttAutomatica.Checked;
            to.HoraInicialATTAutomaticaFirmware = FHoraExecucao.Value;
            to.BloqueiaIntegracaoViaWebService = ckBloqueiaIntegracaoWebService.Checked;
            to.BloqueiaUpdateEmMassa = cbBloqueiaUpdateEmMassa.Checked;
            to.PermiteCadastroOperadorBalanca = ckPermiteCadastroOperadorBalanca.Checked;
            to.HabilitaConfiguracaoCodigoBarrasEmParamBal = ckPermiteConfigFrParamBal.Checked;

            // The row count is checked again at save time, so the business object inserts when the
            // table is still empty and updates otherwise.
            if (FPoliticaSegurancaNegocio.QuantidadeRegistros() == 0)
            {
                FPoliticaSegurancaNegocio.NovoRegistro = true;
            }
            else
            {
                FPoliticaSegurancaNegocio.NovoRegistro = false;
            }

            to.AtivaCargaRemotaTCP = ckAtivaCargaRemotaTCP.Checked;

            // Logging, the new snapshot and the message happen only when Salva reports success. On
            // failure the snapshot still holds the previously saved values.
            if (FPoliticaSegurancaNegocio.Salva())
            {
                GeraLogAlteracao();
                valoresOriginais.Clear();
                CarregaValoresTela(valoresOriginais);
                // Turning on access control gets a warning-style confirmation with tag 27523. Any
                // other save gets the generic changed message.
                if (to.UtilizaControleAcesso)
                {
                    var mensagem = traducaoAlnolor.TraduzTag("27523");
                    var titulo = traducaoAlnolor.TraduzTag(GlobalMensagemEnum.Sucesso); /* 1051 */
                    CustomMessageBox.Custom(this, mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    var texto = traducaoAlnolor.TraduzTag(GlobalMensagemEnum.Alterado); /* 1183 */
                    var titulo = traducaoAlnolor.TraduzTag(GlobalMensagemEnum.Sucesso); /* 1051 */
                    CustomMessageBox.Custom(this, texto, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Rebuilds the screen values and logs one line per changed field, for example
        /// "&lt;caption&gt; De: 2305 Para: 3000". For the encryption key only its caption is
        /// written, so key values never reach the log. valoresOriginais is taken again after each
        /// save, so a second save in the same session compares against the values last saved.
        /// </summary>
        private void GeraLogAlteracao()
        {
            List<Tuple<Control, string, string>> valoresAtuais = new List<Tuple<Control, string, string>>();
            CarregaValoresTela(valoresAtuais);

            StringBuilder sb = new StringBuilder();

            var campoAlteradoDe = TraducaoAlnolor.TraduzTagCache(115753, ""); // De:
            var campoAlteradoPara = TraducaoAlnolor.TraduzTagCache(115754, ""); // Para:

            // Items are paired by index, which relies on the fresh list having the same order and
            // length as valoresOriginais.
            for (int itemAtual = 0; itemAtual < valoresAtuais.Count; itemAtual++)
            {
                Tuple<Control, string, string> itemOriginal = valoresOriginais[itemAtual];
                Tuple<Control, string, string> itemPodeSalvar = valoresAtuais[itemAtual];

                if (itemOriginal.Item2 != itemPodeSalvar.Item2)
                {
                    if (ReferenceEquals(itemOriginal.Item1, txtChaveCripto))
                    {
                        sb.AppendLine(itemOriginal.Item3);
                    }
                    else
                    {
                        sb.AppendLine(itemOriginal.Item3 + " " + campoAlteradoDe + " " + itemOriginal.Item2 + " " + campoAlteradoPara + " " + itemPodeSalvar.Item2);
                    }
                }
            }

            if (sb.Length > 0)
            {
                // Written only when at least one field differs, as a header line followed by one
                // line per changed field.
                LoggerApp.GeraLog(TraducaoAlnolor.TraduzTagCache(115755, "Modificações nas políticas de segurança:XXX") + Environment.NewLine + sb.ToString(), Componentes.Logger.CategoriaLogAplicacao.Logger, null, null, InformacoesMGV.CodigoUsuarioCorrente, false, true);
            }
        }

        private bool ValidaPasta(TextBox txtPasta)
        {
            String pasta = txtPasta.Text;
            // One trailing separator is removed before the UNC conversion. For example,
            // "C:\Dados\" becomes "C:\Dados".
            if (pasta.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                pasta = pasta.Remove(pasta.Length - 1);
            }
            pasta = Componentes.Metodos.GetUNCPath(pasta).Trim();
            // The box shows the normalized path even when validation fails, so the user sees
            // exactly what was checked.
            txtPasta.Text = pasta;
            // Rejects an empty value, invalid path characters, any of the extra listed characters,
            // and paths that are not rooted. For example, "Dados" fails as unrooted and "C:\a;b"
            // fails on the semicolon.
            if (pasta.Length == 0 || (pasta.IndexOfAny(Path.GetInvalidPathChars()) != -1) || (pasta.IndexOfAny("/*\"{}+,;^|".ToCharArray()) != -1) || (!Path.IsPathRooted(pasta)))
            {
                errorProvider1.SetError(txtPasta, TraducaoAlnolor.ObtemInstancia().TraduzTag(119033));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Carrega os valores padrão nos campos da funcionalidade.
        /// </summary>
        private void btnPadrao_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection is checked before asking, so a dead connection aborts the form
                // without a question.
                if (!FPoliticaSegurancaNegocio.ValidaConexao(true))
                {
                    ErroConexao();
                    return;
                }

                int msg = Convert.ToInt32("1142");
                if (DialogResult.Yes == CustomMessageBox.Alerta(this, msg, MessageBoxButtons.YesNo))
                {
                    // After confirmation the business object resets its values and the screen is
                    // refilled from its transfer object.
                    FPoliticaSegurancaNegocio.ValorPadrao();
                    PreencheCampos();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Evento do formulário.
        /// </summary>
        private void frPoliticas_OnFechar(object sender, EventArgs e)
        {
            // Unchanged fields close the form at once. Otherwise the form closes only if the user
            // answers Yes to the discard question (message 1150).
            if (AlterouCampos(sender))
            {
                // Deseja realmente sair sem gravar?
                int msg = Convert.ToInt32("1150");
                if (DialogResult.Yes == CustomMessageBox.Alerta(this, msg, MessageBoxButtons.YesNo))
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void cbTipoIntegracao_SelectedValueChanged(object sender, EventArgs e)
        {
            lblMsgTipoIntegracao.Text = string.Empty;
            GerenciaControlesTela();
            errorProvider1.Clear();

            // SelectedIndex -1 means nothing is selected, and the enum cast below would fail on a
            // null value.
            if (cbTipoIntegracao.SelectedIndex != -1)
            {
                if ((TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.TBRWSMGVCLIENTE)
                {
                    lblMsgTipoIntegracao.Text = TraducaoAlnolor.TraduzTagCache(115730, "");
                    // During load the label text is enough. Once the screen is up, a user choice
                    // of this type also shows the same text as an alert.
                    if (!loading)
                    {
                        Mensagem.Alerta(this, 115730);
                    }
                }
            }
        }

        private void txtChaveCripto_TextChanged(object sender, EventArgs e)
        {
            // Typing in the key box clears every error marker on the form, not only the one on the
            // key.
            errorProvider1.Clear();
        }

        private void ckPermiteAcessoP4FlexP5_CheckedChanged(object sender, EventArgs e)
        {
            // GerenciaControlesTela reads only the combo selection, so toggling this check box
            // re-applies the same layout.
            GerenciaControlesTela();
        }

        private void ckUtilizaControleAcesso_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControlesTela();
        }

        private void ckExibirOpcoesAvancadas_CheckedChanged(object sender, EventArgs e)
        {
            if (ckExibirOpcoesAvancadas.Checked)
            {
                // 756 fits the expanded layout, and 163 leaves only the access-control group and
                // this toggle visible.
                Height = 756;
            }
            else
            {
                Height = 163;
            }
            grpCripto.Visible = ckExibirOpcoesAvancadas.Checked;
            grpBalancas.Visible = ckExibirOpcoesAvancadas.Checked;
        }

        private void edTempoEsperaItensIndividuais_Leave(object sender, EventArgs e)
        {
            if (edTempoEsperaItensIndividuais.Text.Trim().Length == 0)
            {
                // An emptied box falls back to the designer minimum of 3 when focus leaves, so the
                // value is never blank.
                edTempoEsperaItensIndividuais.Text = edTempoEsperaItensIndividuais.Minimum.ToString();
            }
        }

        private void btnArqAtualizacao_Click(object sender, EventArgs e)
        {
        }

        private void btnSelecionaPastaArquivoCripto_Click(object sender, EventArgs e)
        {
            // Both folder buttons share folderBrowserDialog. Its last selected path carries over
            // between them.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtPastaChaveCripto.Text = Componentes.Metodos.GetUNCPath(folderBrowserDialog.SelectedPath);
            }
        }

        private void btnPastaAtualizacao_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtPastaAtualizacao.Text = Componentes.Metodos.GetUNCPath(folderBrowserDialog.SelectedPath);
            }
        }

        private void ckUtilizaControleAcesso_Click(object sender, EventArgs e)
        {
            // Click runs after the box has toggled, so Checked is already the new value. A
            // programmatic change does not raise Click, so PreencheCampos never shows this
            // warning.
            if (ckUtilizaControleAcesso.Checked)
            {
                var traducaotoledo = TraducaoAlnolor.ObtemInstancia();
                var texto = traducaotoledo.TraduzTag("27524");
                var titulo = traducaotoledo.TraduzTag(GlobalMensagemEnum.Sucesso);
                CustomMessageBox.Custom(this, texto, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ckPermiteAttAutomatica_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the start-time picker only while automatic updates are allowed. Its value is
            // saved either way.
            if (ckPermiteAttAutomatica.Checked)
            {
                lbHorario.Visible = true;
                FHoraExecucao.Visible = true;
            }
            else
            {
                lbHorario.Visible = false;
                FHoraExecucao.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which holds the error provider and the combo.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires their events. It configures the business
        /// object for table tbPoliticaSeguranca, keyed and ordered by PSG_CODIGO, and subscribes to
        /// its update and error events. Finally it binds the form's load, save and close events.
        /// grpCripto and the hidden groupBox1 share one location, so only the integration group is
        /// seen at that spot.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnPadrao = new Button();
            ckPermiteAcessoP4FlexP5 = new ValidacaoCheckBox();
            ckUtilizaControleAcesso = new ValidacaoCheckBox();
            txtDataAlteracao = new ValidacaoTextBox();
            lbDataAlteracao = new Label();
            cbTipoIntegracao = new ValidacaoComboBox(components);
            lblTipoIntegracao = new Label();
            lblChaveCripto = new Label();
            txtChaveCripto = new ValidacaoTextBox();
            label6 = new Label();
            FPoliticaSegurancaNegocio = new PoliticaSegurancaNegocio();
            grpBalancas = new GroupBox();
            ckPermiteAttAutomatica = new ValidacaoCheckBox();
            ckPermiteCadastroOperadorBalanca = new ValidacaoCheckBox();
            cbBloqueiaUpdateEmMassa = new ValidacaoCheckBox();
            ckBloqueiaIntegracaoWebService = new ValidacaoCheckBox();
            FHoraExecucao = new DateTimePicker();
            lbHorario = new Label();
            ckPermitePrecoNoEAN13 = new ValidacaoCheckBox();
            ckAtivaModoAuditoriaPorDepartamento = new ValidacaoCheckBox();
            ckPermiteSolicitacaoTara = new ValidacaoCheckBox();
            ckPermiteSolicitacaoFornecedorBalanca = new ValidacaoCheckBox();
            ckDataHoraSO = new ValidacaoCheckBox();
            ckPermiteAcessoP4 = new ValidacaoCheckBox();
            ckDataRetroativa = new ValidacaoCheckBox();
            ckDataValidade = new ValidacaoCheckBox();
            grpLocal = new GroupBox();
            txtPastaChaveCripto = new TextBox();
            btnSelecionaPastaArquivoCripto = new Button();
            folderBrowserDialog1 = new FolderBrowserDialog();
            errorProvider1 = new ErrorProvider(components);
            grbControleAcesso = new GroupBox();
            grpCripto = new GroupBox();
            grpArqAtualizacao = new GroupBox();
            txtPastaAtualizacao = new TextBox();
            btnPastaAtualizacao = new Button();
            lblMsgTipoIntegracao = new Label();
            ckExibirOpcoesAvancadas = new CheckBox();
            groupBox1 = new GroupBox();
            edTempoEsperaItensIndividuais = new NumericUpDown();
            lbTempoEspera = new Label();
            txtPortaTCP = new ValidacaoTextBox();
            lbPortaTCP = new Label();
            ckAtivaCargaRemotaTCP = new ValidacaoCheckBox();
            folderBrowserDialog = new FolderBrowserDialog();
            ckPermiteConfigFrParamBal = new ValidacaoCheckBox();
            pPrincipal.SuspendLayout();
            pBotoes.SuspendLayout();
            pTraducao.SuspendLayout();
            pSair.SuspendLayout();
            grpBalancas.SuspendLayout();
            grpLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            grbControleAcesso.SuspendLayout();
            grpCripto.SuspendLayout();
            grpArqAtualizacao.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)edTempoEsperaItensIndividuais).BeginInit();
            SuspendLayout();
            // 
            // pPrincipal
            // 
            pPrincipal.Margin = new Padding(6, 8, 6, 8);
            pPrincipal.Size = new Size(1185, 1054);
            // 
            // pBotoes
            // 
            pBotoes.Controls.Add(btnPadrao);
            pBotoes.Location = new Point(1056, 0);
            pBotoes.Margin = new Padding(6, 8, 6, 8);
            pBotoes.Size = new Size(129, 1054);
            pBotoes.TabIndex = 1;
            pBotoes.Controls.SetChildIndex(btnCancelar, 0);
            pBotoes.Controls.SetChildIndex(pSair, 0);
            pBotoes.Controls.SetChildIndex(btnSalvar, 0);
            pBotoes.Controls.SetChildIndex(btnPadrao, 0);
            // 
            // btnSalvar
            // 
            btnSalvar.TabIndex = 0;
            // 
            // btnCancelar
            // 
            btnCancelar.Location = new Point(12, 122);
            btnCancelar.Margin = new Padding(6, 8, 6, 8);
            btnCancelar.TabIndex = 2;
            btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            btnFechar.TabIndex = 0;
            // 
            // pTraducao
            // 
            pTraducao.Controls.Add(ckExibirOpcoesAvancadas);
            pTraducao.Controls.Add(grpCripto);
            pTraducao.Controls.Add(grbControleAcesso);
            pTraducao.Controls.Add(grpBalancas);
            pTraducao.Controls.Add(groupBox1);
            pTraducao.Dock = DockStyle.Fill;
            pTraducao.Margin = new Padding(6, 8, 6, 8);
            pTraducao.Size = new Size(1056, 1054);
            pTraducao.TabIndex = 0;
            // 
            // pSair
            // 
            pSair.Location = new Point(0, 991);
            pSair.Margin = new Padding(6, 8, 6, 8);
            pSair.TabIndex = 3;
            // 
            // btnPadrao
            // 
            btnPadrao.Image = Properties.Resources.standard;
            btnPadrao.Location = new Point(10, 60);
            btnPadrao.Margin = new Padding(4, 5, 4, 5);
            btnPadrao.Name = "btnPadrao";
            btnPadrao.Size = new Size(112, 38);
            btnPadrao.TabIndex = 1;
            btnPadrao.Tag = "1139";
            btnPadrao.Text = "PadrãoX";
            btnPadrao.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnPadrao.UseVisualStyleBackColor = true;
            btnPadrao.Click += new EventHandler(btnPadrao_Click);
            // 
            // ckPermiteAcessoP4FlexP5
            // 
            ckPermiteAcessoP4FlexP5.AutoSize = true;
            ckPermiteAcessoP4FlexP5.ControleNavegacao = null;
            ckPermiteAcessoP4FlexP5.Dock = DockStyle.Top;
            ckPermiteAcessoP4FlexP5.Location = new Point(4, 24);
            ckPermiteAcessoP4FlexP5.Margin = new Padding(4, 5, 4, 5);
            ckPermiteAcessoP4FlexP5.Name = "ckPermiteAcessoP4FlexP5";
            ckPermiteAcessoP4FlexP5.Padding = new Padding(8, 3, 3, 3);
            ckPermiteAcessoP4FlexP5.Size = new Size(1003, 30);
            ckPermiteAcessoP4FlexP5.TabIndex = 0;
            ckPermiteAcessoP4FlexP5.Tag = "115220";
            ckPermiteAcessoP4FlexP5.Text = "Permite acesso ao cadastro e alteração de data via balançaXX";
            ckPermiteAcessoP4FlexP5.UseVisualStyleBackColor = true;
            ckPermiteAcessoP4FlexP5.CheckedChanged += new EventHandler(ckPermiteAcessoP4FlexP5_CheckedChanged);
            // 
            // ckUtilizaControleAcesso
            // 
            ckUtilizaControleAcesso.AutoSize = true;
            ckUtilizaControleAcesso.ControleNavegacao = null;
            ckUtilizaControleAcesso.Location = new Point(9, 34);
            ckUtilizaControleAcesso.Margin = new Padding(4, 5, 4, 5);
            ckUtilizaControleAcesso.Name = "ckUtilizaControleAcesso";
            ckUtilizaControleAcesso.Size = new Size(249, 24);
            ckUtilizaControleAcesso.TabIndex = 0;
            ckUtilizaControleAcesso.Tag = "115214";
            ckUtilizaControleAcesso.Text = "Utiliza o Controle de AcessoXX";
            ckUtilizaControleAcesso.UseVisualStyleBackColor = true;
            ckUtilizaControleAcesso.CheckedChanged += new EventHandler(ckUtilizaControleAcesso_CheckedChanged);
            ckUtilizaControleAcesso.Click += new EventHandler(ckUtilizaControleAcesso_Click);
            // 
            // txtDataAlteracao
            // 
            txtDataAlteracao.CausesValidation = false;
            txtDataAlteracao.ControleNavegacao = null;
            txtDataAlteracao.Enabled = false;
            txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            txtDataAlteracao.ForeColor = SystemColors.WindowText;
            txtDataAlteracao.Location = new Point(826, 63);
            txtDataAlteracao.Margin = new Padding(4, 5, 4, 5);
            txtDataAlteracao.MaxLength = 0;
            txtDataAlteracao.Name = "txtDataAlteracao";
            txtDataAlteracao.Obrigatorio = false;
            txtDataAlteracao.Preset = Controles.Enums.PresetProvedorValidacaoEnum.Data;
            txtDataAlteracao.ProvedorValidacao = null;
            txtDataAlteracao.ReadOnly = true;
            txtDataAlteracao.Size = new Size(168, 26);
            txtDataAlteracao.TabIndex = 4;
            txtDataAlteracao.TabStop = false;
            txtDataAlteracao.TagErro = 0;
            txtDataAlteracao.Text = "27/03/2008 - 15:45";
            txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDataAlteracao
            // 
            lbDataAlteracao.AutoSize = true;
            lbDataAlteracao.Location = new Point(822, 37);
            lbDataAlteracao.Margin = new Padding(4, 0, 4, 0);
            lbDataAlteracao.Name = "lbDataAlteracao";
            lbDataAlteracao.Size = new Size(158, 20);
            lbDataAlteracao.TabIndex = 3;
            lbDataAlteracao.Tag = "2002";
            lbDataAlteracao.Text = "Data de alteraçãoXX";
            // 
            // cbTipoIntegracao
            // 
            cbTipoIntegracao.ControleNavegacao = null;
            cbTipoIntegracao.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTipoIntegracao.FormattingEnabled = true;
            cbTipoIntegracao.Location = new Point(183, 25);
            cbTipoIntegracao.Margin = new Padding(4, 5, 4, 5);
            cbTipoIntegracao.MaxDropDownItems = 18;
            cbTipoIntegracao.Name = "cbTipoIntegracao";
            cbTipoIntegracao.Obrigatorio = false;
            cbTipoIntegracao.Size = new Size(247, 28);
            cbTipoIntegracao.TabIndex = 1;
            cbTipoIntegracao.ValidaMesmoInvisivelOuDisable = false;
            cbTipoIntegracao.SelectedValueChanged += new EventHandler(cbTipoIntegracao_SelectedValueChanged);
            // 
            // lblTipoIntegracao
            // 
            lblTipoIntegracao.AutoSize = true;
            lblTipoIntegracao.Location = new Point(9, 32);
            lblTipoIntegracao.Margin = new Padding(4, 0, 4, 0);
            lblTipoIntegracao.Name = "lblTipoIntegracao";
            lblTipoIntegracao.Size = new Size(162, 20);
            lblTipoIntegracao.TabIndex = 0;
            lblTipoIntegracao.Tag = "115208";
            lblTipoIntegracao.Text = "Tipo de integraçãoXX";
            // 
            // lblChaveCripto
            // 
            lblChaveCripto.AutoSize = true;
            lblChaveCripto.Location = new Point(12, 60);
            lblChaveCripto.Margin = new Padding(4, 0, 4, 0);
            lblChaveCripto.Name = "lblChaveCripto";
            lblChaveCripto.Size = new Size(383, 20);
            lblChaveCripto.TabIndex = 2;
            lblChaveCripto.Tag = "115225";
            lblChaveCripto.Text = "Chave de criptografia para importação / exportaçãoxx";
            // 
            // txtChaveCripto
            // 
            txtChaveCripto.ControleNavegacao = null;
            txtChaveCripto.ExpressaoRegular = "";
            txtChaveCripto.Location = new Point(16, 85);
            txtChaveCripto.Margin = new Padding(4, 5, 4, 5);
            txtChaveCripto.MaxLength = 255;
            txtChaveCripto.Name = "txtChaveCripto";
            txtChaveCripto.Obrigatorio = false;
            txtChaveCripto.Preset = Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            txtChaveCripto.ProvedorValidacao = null;
            txtChaveCripto.ScrollBars = ScrollBars.Vertical;
            txtChaveCripto.Size = new Size(962, 26);
            txtChaveCripto.TabIndex = 3;
            txtChaveCripto.TagErro = 0;
            txtChaveCripto.ValidaEmTempoDeDigitacao = true;
            txtChaveCripto.TextChanged += new EventHandler(txtChaveCripto_TextChanged);
            // 
            // label6
            // 
            label6.Location = new Point(36, 65);
            label6.Margin = new Padding(4, 0, 4, 0);
            label6.Name = "label6";
            label6.Size = new Size(782, 42);
            label6.TabIndex = 1;
            label6.Tag = "115215";
            label6.Text = "Se não ativado, o acesso ao cadastro e a configuração do MGV estarão abertos para qualquer usuário.XX";
            // 
            // FPoliticaSegurancaNegocio
            // 
            FPoliticaSegurancaNegocio.CamposCadastro = "*";
            FPoliticaSegurancaNegocio.CamposListaRegistro = "*";
            FPoliticaSegurancaNegocio.Chave = "PSG_CODIGO";
            FPoliticaSegurancaNegocio.Codigo = "";
            FPoliticaSegurancaNegocio.Conexao = null;
            FPoliticaSegurancaNegocio.ControleTransacionalViaSQLTransaction = true;
            FPoliticaSegurancaNegocio.Filtro = null;
            FPoliticaSegurancaNegocio.GroupBy = null;
            FPoliticaSegurancaNegocio.IndiceAtual = "";
            FPoliticaSegurancaNegocio.Join = null;
            FPoliticaSegurancaNegocio.LogErro = null;
            FPoliticaSegurancaNegocio.MensagemErroCadastro = null;
            FPoliticaSegurancaNegocio.NomeCampoSequencial = null;
            FPoliticaSegurancaNegocio.NovoRegistro = false;
            FPoliticaSegurancaNegocio.Ordem = "PSG_CODIGO";
            FPoliticaSegurancaNegocio.RealizaAuditoria = false;
            FPoliticaSegurancaNegocio.SalvarEmLote = false;
            FPoliticaSegurancaNegocio.StringConexao = null;
            FPoliticaSegurancaNegocio.Tabela = "tbPoliticaSeguranca";
            FPoliticaSegurancaNegocio.TabelaModoSupervisao = "";
            FPoliticaSegurancaNegocio.TabelaRegistrosEmLote = null;
            FPoliticaSegurancaNegocio.TrabalharDesconectado = true;
            FPoliticaSegurancaNegocio.Transaction = null;
            FPoliticaSegurancaNegocio.UltimaExcecao = null;
            FPoliticaSegurancaNegocio.UtilizaSP = false;
            FPoliticaSegurancaNegocio.ValorCampoSequencial = 0;
            FPoliticaSegurancaNegocio.OnDadoAtualizado += new EventHandler(FPoliticaSegurancaNegocio_OnDadoAtualizado);
            FPoliticaSegurancaNegocio.OnErroCadastro += new EventHandler(FPoliticaSegurancaNegocio_OnErroCadastro);
            FPoliticaSegurancaNegocio.OnErroConexao += new EventHandler(FPoliticaSegurancaNegocio_OnErroConexao);
            // 
            // grpBalancas
            // 
            grpBalancas.Controls.Add(ckPermiteConfigFrParamBal);
            grpBalancas.Controls.Add(ckPermiteAttAutomatica);
            grpBalancas.Controls.Add(ckPermiteCadastroOperadorBalanca);
            grpBalancas.Controls.Add(cbBloqueiaUpdateEmMassa);
            grpBalancas.Controls.Add(ckBloqueiaIntegracaoWebService);
            grpBalancas.Controls.Add(FHoraExecucao);
            grpBalancas.Controls.Add(lbHorario);
            grpBalancas.Controls.Add(ckPermitePrecoNoEAN13);
            grpBalancas.Controls.Add(ckAtivaModoAuditoriaPorDepartamento);
            grpBalancas.Controls.Add(ckPermiteSolicitacaoTara);
            grpBalancas.Controls.Add(ckPermiteSolicitacaoFornecedorBalanca);
            grpBalancas.Controls.Add(ckDataHoraSO);
            grpBalancas.Controls.Add(ckPermiteAcessoP4);
            grpBalancas.Controls.Add(ckDataRetroativa);
            grpBalancas.Controls.Add(ckDataValidade);
            grpBalancas.Controls.Add(ckPermiteAcessoP4FlexP5);
            grpBalancas.Location = new Point(18, 169);
            grpBalancas.Margin = new Padding(4, 5, 4, 5);
            grpBalancas.Name = "grpBalancas";
            grpBalancas.Padding = new Padding(4, 5, 4, 5);
            grpBalancas.Size = new Size(1011, 515);
            grpBalancas.TabIndex = 2;
            grpBalancas.TabStop = false;
            grpBalancas.Tag = "115286";
            grpBalancas.Text = "Controle de Acesso das Balanças";
            // 
            // ckPermiteAttAutomatica
            // 
            ckPermiteAttAutomatica.AutoSize = true;
            ckPermiteAttAutomatica.ControleNavegacao = null;
            ckPermiteAttAutomatica.Dock = DockStyle.Top;
            ckPermiteAttAutomatica.Location = new Point(4, 384);
            ckPermiteAttAutomatica.Margin = new Padding(4, 5, 4, 5);
            ckPermiteAttAutomatica.Name = "ckPermiteAttAutomatica";
            ckPermiteAttAutomatica.Padding = new Padding(8, 3, 3, 3);
            ckPermiteAttAutomatica.Size = new Size(1003, 30);
            ckPermiteAttAutomatica.TabIndex = 23;
            ckPermiteAttAutomatica.Tag = "2002244";
            ckPermiteAttAutomatica.Text = "Permitir atualização automática de firmware para balanças compatíveis quando não é necessário o rompimento de lacreXX";
            ckPermiteAttAutomatica.UseVisualStyleBackColor = true;
            ckPermiteAttAutomatica.CheckedChanged += new EventHandler(ckPermiteAttAutomatica_CheckedChanged);
            // 
            // ckPermiteCadastroOperadorBalanca
            // 
            ckPermiteCadastroOperadorBalanca.AutoSize = true;
            ckPermiteCadastroOperadorBalanca.Checked = true;
            ckPermiteCadastroOperadorBalanca.CheckState = CheckState.Checked;
            ckPermiteCadastroOperadorBalanca.ControleNavegacao = null;
            ckPermiteCadastroOperadorBalanca.Dock = DockStyle.Top;
            ckPermiteCadastroOperadorBalanca.Location = new Point(4, 354);
            ckPermiteCadastroOperadorBalanca.Margin = new Padding(4, 5, 4, 5);
            ckPermiteCadastroOperadorBalanca.Name = "ckPermiteCadastroOperadorBalanca";
            ckPermiteCadastroOperadorBalanca.Padding = new Padding(8, 3, 3, 3);
            ckPermiteCadastroOperadorBalanca.Size = new Size(1003, 30);
            ckPermiteCadastroOperadorBalanca.TabIndex = 25;
            ckPermiteCadastroOperadorBalanca.Tag = "33023";
            ckPermiteCadastroOperadorBalanca.Text = "Permite Cadastro de operador na balançaXX";
            ckPermiteCadastroOperadorBalanca.UseVisualStyleBackColor = true;
            // 
            // cbBloqueiaUpdateEmMassa
            // 
            cbBloqueiaUpdateEmMassa.AutoSize = true;
            cbBloqueiaUpdateEmMassa.Checked = true;
            cbBloqueiaUpdateEmMassa.CheckState = CheckState.Checked;
            cbBloqueiaUpdateEmMassa.ControleNavegacao = null;
            cbBloqueiaUpdateEmMassa.Dock = DockStyle.Top;
            cbBloqueiaUpdateEmMassa.Location = new Point(4, 324);
            cbBloqueiaUpdateEmMassa.Margin = new Padding(4, 5, 4, 5);
            cbBloqueiaUpdateEmMassa.Name = "cbBloqueiaUpdateEmMassa";
            cbBloqueiaUpdateEmMassa.Padding = new Padding(8, 3, 3, 3);
            cbBloqueiaUpdateEmMassa.Size = new Size(1003, 30);
            cbBloqueiaUpdateEmMassa.TabIndex = 24;
            cbBloqueiaUpdateEmMassa.Tag = "37000";
            cbBloqueiaUpdateEmMassa.Text = "Bloqueia update em massa via MGV Cliente";
            cbBloqueiaUpdateEmMassa.UseVisualStyleBackColor = true;
            // 
            // ckBloqueiaIntegracaoWebService
            // 
            ckBloqueiaIntegracaoWebService.AutoSize = true;
            ckBloqueiaIntegracaoWebService.ControleNavegacao = null;
            ckBloqueiaIntegracaoWebService.Dock = DockStyle.Top;
            ckBloqueiaIntegracaoWebService.Location = new Point(4, 294);
            ckBloqueiaIntegracaoWebService.Margin = new Padding(4, 5, 4, 5);
            ckBloqueiaIntegracaoWebService.Name = "ckBloqueiaIntegracaoWebService";
            ckBloqueiaIntegracaoWebService.Padding = new Padding(8, 3, 3, 3);
            ckBloqueiaIntegracaoWebService.Size = new Size(1003, 30);
            ckBloqueiaIntegracaoWebService.TabIndex = 22;
            ckBloqueiaIntegracaoWebService.Tag = "2002297";
            ckBloqueiaIntegracaoWebService.Text = "Bloqueia uso de integração via web serviceXX";
            ckBloqueiaIntegracaoWebService.UseVisualStyleBackColor = true;
            // 
            // FHoraExecucao
            // 
            FHoraExecucao.CustomFormat = "HH:mm";
            FHoraExecucao.Format = DateTimePickerFormat.Custom;
            FHoraExecucao.Location = new Point(38, 472);
            FHoraExecucao.Margin = new Padding(4, 5, 4, 5);
            FHoraExecucao.Name = "FHoraExecucao";
            FHoraExecucao.ShowUpDown = true;
            FHoraExecucao.Size = new Size(79, 26);
            FHoraExecucao.TabIndex = 21;
            FHoraExecucao.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            // 
            // lbHorario
            // 
            lbHorario.AutoSize = true;
            lbHorario.Location = new Point(10, 449);
            lbHorario.Margin = new Padding(4, 0, 4, 0);
            lbHorario.Name = "lbHorario";
            lbHorario.Size = new Size(333, 20);
            lbHorario.TabIndex = 20;
            lbHorario.Tag = "2002245";
            lbHorario.Text = "Horário inicial para atualização automática:XX";
            // 
            // ckPermitePrecoNoEAN13
            // 
            ckPermitePrecoNoEAN13.AutoSize = true;
            ckPermitePrecoNoEAN13.ControleNavegacao = null;
            ckPermitePrecoNoEAN13.Dock = DockStyle.Top;
            ckPermitePrecoNoEAN13.Location = new Point(4, 264);
            ckPermitePrecoNoEAN13.Margin = new Padding(4, 5, 4, 5);
            ckPermitePrecoNoEAN13.Name = "ckPermitePrecoNoEAN13";
            ckPermitePrecoNoEAN13.Padding = new Padding(8, 3, 3, 3);
            ckPermitePrecoNoEAN13.Size = new Size(1003, 30);
            ckPermitePrecoNoEAN13.TabIndex = 18;
            ckPermitePrecoNoEAN13.Tag = "2002058";
            ckPermitePrecoNoEAN13.Text = "Permite definição de preço para produtos EAN-13 por unidade ou EAN-13 por pesoXX";
            ckPermitePrecoNoEAN13.UseVisualStyleBackColor = true;
            // 
            // ckAtivaModoAuditoriaPorDepartamento
            // 
            ckAtivaModoAuditoriaPorDepartamento.AutoSize = true;
            ckAtivaModoAuditoriaPorDepartamento.ControleNavegacao = null;
            ckAtivaModoAuditoriaPorDepartamento.Dock = DockStyle.Top;
            ckAtivaModoAuditoriaPorDepartamento.Location = new Point(4, 234);
            ckAtivaModoAuditoriaPorDepartamento.Margin = new Padding(4, 5, 4, 5);
            ckAtivaModoAuditoriaPorDepartamento.Name = "ckAtivaModoAuditoriaPorDepartamento";
            ckAtivaModoAuditoriaPorDepartamento.Padding = new Padding(8, 3, 3, 3);
            ckAtivaModoAuditoriaPorDepartamento.Size = new Size(1003, 30);
            ckAtivaModoAuditoriaPorDepartamento.TabIndex = 16;
            ckAtivaModoAuditoriaPorDepartamento.Tag = "116831";
            ckAtivaModoAuditoriaPorDepartamento.Text = "Ativa modo auditoria por departamento.XX";
            ckAtivaModoAuditoriaPorDepartamento.UseVisualStyleBackColor = true;
            // 
            // ckPermiteSolicitacaoTara
            // 
            ckPermiteSolicitacaoTara.AutoSize = true;
            ckPermiteSolicitacaoTara.ControleNavegacao = null;
            ckPermiteSolicitacaoTara.Dock = DockStyle.Top;
            ckPermiteSolicitacaoTara.Location = new Point(4, 204);
            ckPermiteSolicitacaoTara.Margin = new Padding(4, 5, 4, 5);
            ckPermiteSolicitacaoTara.Name = "ckPermiteSolicitacaoTara";
            ckPermiteSolicitacaoTara.Padding = new Padding(8, 3, 3, 3);
            ckPermiteSolicitacaoTara.Size = new Size(1003, 30);
            ckPermiteSolicitacaoTara.TabIndex = 14;
            ckPermiteSolicitacaoTara.Tag = "116750";
            ckPermiteSolicitacaoTara.Text = "Permite a solicitação de tara nas balanças.XX";
            ckPermiteSolicitacaoTara.UseVisualStyleBackColor = true;
            // 
            // ckPermiteSolicitacaoFornecedorBalanca
            // 
            ckPermiteSolicitacaoFornecedorBalanca.AutoSize = true;
            ckPermiteSolicitacaoFornecedorBalanca.ControleNavegacao = null;
            ckPermiteSolicitacaoFornecedorBalanca.Dock = DockStyle.Top;
            ckPermiteSolicitacaoFornecedorBalanca.Location = new Point(4, 174);
            ckPermiteSolicitacaoFornecedorBalanca.Margin = new Padding(4, 5, 4, 5);
            ckPermiteSolicitacaoFornecedorBalanca.Name = "ckPermiteSolicitacaoFornecedorBalanca";
            ckPermiteSolicitacaoFornecedorBalanca.Padding = new Padding(8, 3, 3, 3);
            ckPermiteSolicitacaoFornecedorBalanca.Size = new Size(1003, 30);
            ckPermiteSolicitacaoFornecedorBalanca.TabIndex = 13;
            ckPermiteSolicitacaoFornecedorBalanca.Tag = "116712";
            ckPermiteSolicitacaoFornecedorBalanca.Text = "Permite a solicitação de fornecedor nas balanças.XX";
            ckPermiteSolicitacaoFornecedorBalanca.UseVisualStyleBackColor = true;
            // 
            // ckDataHoraSO
            // 
            ckDataHoraSO.AutoSize = true;
            ckDataHoraSO.ControleNavegacao = null;
            ckDataHoraSO.Dock = DockStyle.Top;
            ckDataHoraSO.Location = new Point(4, 144);
            ckDataHoraSO.Margin = new Padding(4, 5, 4, 5);
            ckDataHoraSO.Name = "ckDataHoraSO";
            ckDataHoraSO.Padding = new Padding(8, 3, 3, 3);
            ckDataHoraSO.Size = new Size(1003, 30);
            ckDataHoraSO.TabIndex = 12;
            ckDataHoraSO.Tag = "115224";
            ckDataHoraSO.Text = "Utiliza configurações data e hora do SO XX";
            ckDataHoraSO.UseVisualStyleBackColor = true;
            // 
            // ckPermiteAcessoP4
            // 
            ckPermiteAcessoP4.AutoSize = true;
            ckPermiteAcessoP4.ControleNavegacao = null;
            ckPermiteAcessoP4.Dock = DockStyle.Top;
            ckPermiteAcessoP4.Location = new Point(4, 114);
            ckPermiteAcessoP4.Margin = new Padding(4, 5, 4, 5);
            ckPermiteAcessoP4.Name = "ckPermiteAcessoP4";
            ckPermiteAcessoP4.Padding = new Padding(8, 3, 3, 3);
            ckPermiteAcessoP4.Size = new Size(1003, 30);
            ckPermiteAcessoP4.TabIndex = 10;
            ckPermiteAcessoP4.Tag = "115222";
            ckPermiteAcessoP4.Text = "Permite acesso a alteração de data via balançaXX";
            ckPermiteAcessoP4.UseVisualStyleBackColor = true;
            // 
            // ckDataRetroativa
            // 
            ckDataRetroativa.AutoSize = true;
            ckDataRetroativa.ControleNavegacao = null;
            ckDataRetroativa.Dock = DockStyle.Top;
            ckDataRetroativa.Location = new Point(4, 84);
            ckDataRetroativa.Margin = new Padding(4, 5, 4, 5);
            ckDataRetroativa.Name = "ckDataRetroativa";
            ckDataRetroativa.Padding = new Padding(8, 3, 3, 3);
            ckDataRetroativa.Size = new Size(1003, 30);
            ckDataRetroativa.TabIndex = 9;
            ckDataRetroativa.Tag = "115221";
            ckDataRetroativa.Text = "Permite a utilização de data retroativa no Modo RestritoXX";
            ckDataRetroativa.UseVisualStyleBackColor = true;
            // 
            // ckDataValidade
            // 
            ckDataValidade.AutoSize = true;
            ckDataValidade.ControleNavegacao = null;
            ckDataValidade.Dock = DockStyle.Top;
            ckDataValidade.Location = new Point(4, 54);
            ckDataValidade.Margin = new Padding(4, 5, 4, 5);
            ckDataValidade.Name = "ckDataValidade";
            ckDataValidade.Padding = new Padding(8, 3, 3, 3);
            ckDataValidade.Size = new Size(1003, 30);
            ckDataValidade.TabIndex = 11;
            ckDataValidade.Tag = "115223";
            ckDataValidade.Text = "Permite a solicitação de data de validade na balançaXX";
            ckDataValidade.UseVisualStyleBackColor = true;
            // 
            // grpLocal
            // 
            grpLocal.Controls.Add(txtPastaChaveCripto);
            grpLocal.Controls.Add(btnSelecionaPastaArquivoCripto);
            grpLocal.Location = new Point(14, 117);
            grpLocal.Margin = new Padding(4, 5, 4, 5);
            grpLocal.Name = "grpLocal";
            grpLocal.Padding = new Padding(4, 5, 4, 5);
            grpLocal.Size = new Size(968, 77);
            grpLocal.TabIndex = 4;
            grpLocal.TabStop = false;
            grpLocal.Tag = "115226";
            grpLocal.Text = "Local de armazenamento do arquivo com a chave de criptografia para importação / exportaçãoXX";
            // 
            // txtPastaChaveCripto
            // 
            txtPastaChaveCripto.Location = new Point(8, 35);
            txtPastaChaveCripto.Margin = new Padding(4, 5, 4, 5);
            txtPastaChaveCripto.MaxLength = 1024;
            txtPastaChaveCripto.Name = "txtPastaChaveCripto";
            txtPastaChaveCripto.Size = new Size(546, 26);
            txtPastaChaveCripto.TabIndex = 4;
            // 
            // btnSelecionaPastaArquivoCripto
            // 
            btnSelecionaPastaArquivoCripto.Location = new Point(592, 29);
            btnSelecionaPastaArquivoCripto.Margin = new Padding(4, 5, 4, 5);
            btnSelecionaPastaArquivoCripto.Name = "btnSelecionaPastaArquivoCripto";
            btnSelecionaPastaArquivoCripto.Size = new Size(42, 35);
            btnSelecionaPastaArquivoCripto.TabIndex = 5;
            btnSelecionaPastaArquivoCripto.Text = "...";
            btnSelecionaPastaArquivoCripto.UseVisualStyleBackColor = true;
            btnSelecionaPastaArquivoCripto.Click += new EventHandler(btnSelecionaPastaArquivoCripto_Click);
            // 
            // folderBrowserDialog1
            // 
            folderBrowserDialog1.Description = "Pasta de armazenamento da chave de criptografiaXX";
            folderBrowserDialog1.Tag = "115227";
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // grbControleAcesso
            // 
            grbControleAcesso.Controls.Add(ckUtilizaControleAcesso);
            grbControleAcesso.Controls.Add(label6);
            grbControleAcesso.Controls.Add(txtDataAlteracao);
            grbControleAcesso.Controls.Add(lbDataAlteracao);
            grbControleAcesso.Location = new Point(18, 14);
            grbControleAcesso.Margin = new Padding(4, 5, 4, 5);
            grbControleAcesso.Name = "grbControleAcesso";
            grbControleAcesso.Padding = new Padding(4, 5, 4, 5);
            grbControleAcesso.Size = new Size(1011, 115);
            grbControleAcesso.TabIndex = 0;
            grbControleAcesso.TabStop = false;
            grbControleAcesso.Tag = "115213";
            grbControleAcesso.Text = "Controle de Acesso do MGV 7 XX";
            // 
            // grpCripto
            // 
            grpCripto.Controls.Add(grpArqAtualizacao);
            grpCripto.Controls.Add(lblMsgTipoIntegracao);
            grpCripto.Controls.Add(lblTipoIntegracao);
            grpCripto.Controls.Add(cbTipoIntegracao);
            grpCripto.Controls.Add(grpLocal);
            grpCripto.Controls.Add(lblChaveCripto);
            grpCripto.Controls.Add(txtChaveCripto);
            grpCripto.Location = new Point(18, 757);
            grpCripto.Margin = new Padding(4, 5, 4, 5);
            grpCripto.Name = "grpCripto";
            grpCripto.Padding = new Padding(4, 5, 4, 5);
            grpCripto.Size = new Size(1011, 292);
            grpCripto.TabIndex = 3;
            grpCripto.TabStop = false;
            grpCripto.Tag = "115287";
            grpCripto.Text = "Integração de DadosXXX";
            // 
            // grpArqAtualizacao
            // 
            grpArqAtualizacao.Controls.Add(txtPastaAtualizacao);
            grpArqAtualizacao.Controls.Add(btnPastaAtualizacao);
            grpArqAtualizacao.Location = new Point(16, 205);
            grpArqAtualizacao.Margin = new Padding(4, 5, 4, 5);
            grpArqAtualizacao.Name = "grpArqAtualizacao";
            grpArqAtualizacao.Padding = new Padding(4, 5, 4, 5);
            grpArqAtualizacao.Size = new Size(968, 77);
            grpArqAtualizacao.TabIndex = 6;
            grpArqAtualizacao.TabStop = false;
            grpArqAtualizacao.Tag = "115743";
            grpArqAtualizacao.Text = "Local do arquivo de atualizaçãoXX";
            // 
            // txtPastaAtualizacao
            // 
            txtPastaAtualizacao.Location = new Point(6, 42);
            txtPastaAtualizacao.Margin = new Padding(4, 5, 4, 5);
            txtPastaAtualizacao.MaxLength = 1024;
            txtPastaAtualizacao.Name = "txtPastaAtualizacao";
            txtPastaAtualizacao.Size = new Size(546, 26);
            txtPastaAtualizacao.TabIndex = 4;
            // 
            // btnPastaAtualizacao
            // 
            btnPastaAtualizacao.Location = new Point(591, 35);
            btnPastaAtualizacao.Margin = new Padding(4, 5, 4, 5);
            btnPastaAtualizacao.Name = "btnPastaAtualizacao";
            btnPastaAtualizacao.Size = new Size(42, 35);
            btnPastaAtualizacao.TabIndex = 5;
            btnPastaAtualizacao.Text = "...";
            btnPastaAtualizacao.UseVisualStyleBackColor = true;
            btnPastaAtualizacao.Click += new EventHandler(btnPastaAtualizacao_Click);
            // 
            // lblMsgTipoIntegracao
            // 
            lblMsgTipoIntegracao.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            lblMsgTipoIntegracao.Location = new Point(441, 25);
            lblMsgTipoIntegracao.Margin = new Padding(4, 0, 4, 0);
            lblMsgTipoIntegracao.Name = "lblMsgTipoIntegracao";
            lblMsgTipoIntegracao.Size = new Size(540, 55);
            lblMsgTipoIntegracao.TabIndex = 5;
            lblMsgTipoIntegracao.Tag = "115225";
            lblMsgTipoIntegracao.Text = "Chave de criptografia para importação / exportaçãoxx";
            // 
            // ckExibirOpcoesAvancadas
            // 
            ckExibirOpcoesAvancadas.AutoSize = true;
            ckExibirOpcoesAvancadas.Location = new Point(18, 134);
            ckExibirOpcoesAvancadas.Margin = new Padding(4, 5, 4, 5);
            ckExibirOpcoesAvancadas.Name = "ckExibirOpcoesAvancadas";
            ckExibirOpcoesAvancadas.Size = new Size(225, 24);
            ckExibirOpcoesAvancadas.TabIndex = 1;
            ckExibirOpcoesAvancadas.Tag = "115515";
            ckExibirOpcoesAvancadas.Text = "Exibir opções avançadasXX";
            ckExibirOpcoesAvancadas.UseVisualStyleBackColor = true;
            ckExibirOpcoesAvancadas.CheckedChanged += new EventHandler(ckExibirOpcoesAvancadas_CheckedChanged);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(edTempoEsperaItensIndividuais);
            groupBox1.Controls.Add(lbTempoEspera);
            groupBox1.Controls.Add(txtPortaTCP);
            groupBox1.Controls.Add(lbPortaTCP);
            groupBox1.Controls.Add(ckAtivaCargaRemotaTCP);
            groupBox1.Location = new Point(18, 757);
            groupBox1.Margin = new Padding(4, 5, 4, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4, 5, 4, 5);
            groupBox1.Size = new Size(1011, 123);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Visible = false;
            // 
            // edTempoEsperaItensIndividuais
            // 
            edTempoEsperaItensIndividuais.Location = new Point(510, 85);
            edTempoEsperaItensIndividuais.Margin = new Padding(4, 5, 4, 5);
            edTempoEsperaItensIndividuais.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            edTempoEsperaItensIndividuais.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            edTempoEsperaItensIndividuais.Name = "edTempoEsperaItensIndividuais";
            edTempoEsperaItensIndividuais.Size = new Size(111, 26);
            edTempoEsperaItensIndividuais.TabIndex = 45;
            edTempoEsperaItensIndividuais.Value = new decimal(new int[] { 3, 0, 0, 0 });
            edTempoEsperaItensIndividuais.Leave += new EventHandler(edTempoEsperaItensIndividuais_Leave);
            // 
            // lbTempoEspera
            // 
            lbTempoEspera.AutoSize = true;
            lbTempoEspera.Location = new Point(100, 91);
            lbTempoEspera.Margin = new Padding(4, 0, 4, 0);
            lbTempoEspera.Name = "lbTempoEspera";
            lbTempoEspera.Size = new Size(371, 20);
            lbTempoEspera.TabIndex = 46;
            lbTempoEspera.Tag = "1530";
            lbTempoEspera.Text = "Tempo de Espera de Itens Individuais (Minutos):XX";
            // 
            // txtPortaTCP
            // 
            txtPortaTCP.ControleNavegacao = null;
            txtPortaTCP.ExpressaoRegular = "";
            txtPortaTCP.Location = new Point(510, 48);
            txtPortaTCP.Margin = new Padding(4, 5, 4, 5);
            txtPortaTCP.MaxLength = 5;
            txtPortaTCP.Name = "txtPortaTCP";
            txtPortaTCP.Obrigatorio = true;
            txtPortaTCP.Preset = Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            txtPortaTCP.ProvedorValidacao = null;
            txtPortaTCP.Size = new Size(109, 26);
            txtPortaTCP.TabIndex = 44;
            txtPortaTCP.TagErro = 1510;
            txtPortaTCP.Text = "2305";
            txtPortaTCP.ValidaEmTempoDeDigitacao = false;
            // 
            // lbPortaTCP
            // 
            lbPortaTCP.AutoSize = true;
            lbPortaTCP.Location = new Point(100, 54);
            lbPortaTCP.Margin = new Padding(4, 0, 4, 0);
            lbPortaTCP.Name = "lbPortaTCP";
            lbPortaTCP.Size = new Size(103, 20);
            lbPortaTCP.TabIndex = 43;
            lbPortaTCP.Tag = "1103";
            lbPortaTCP.Text = "Porta TCPXX";
            // 
            // ckAtivaCargaRemotaTCP
            // 
            ckAtivaCargaRemotaTCP.AutoSize = true;
            ckAtivaCargaRemotaTCP.ControleNavegacao = null;
            ckAtivaCargaRemotaTCP.Location = new Point(21, 17);
            ckAtivaCargaRemotaTCP.Margin = new Padding(4, 5, 4, 5);
            ckAtivaCargaRemotaTCP.Name = "ckAtivaCargaRemotaTCP";
            ckAtivaCargaRemotaTCP.Padding = new Padding(8, 3, 3, 3);
            ckAtivaCargaRemotaTCP.Size = new Size(242, 30);
            ckAtivaCargaRemotaTCP.TabIndex = 16;
            ckAtivaCargaRemotaTCP.Tag = "116768";
            ckAtivaCargaRemotaTCP.Text = "Ativa Carga Remota TCP.XX";
            ckAtivaCargaRemotaTCP.UseVisualStyleBackColor = true;
            // 
            // ckPermiteConfigFrParamBal
            // 
            ckPermiteConfigFrParamBal.AutoSize = true;
            ckPermiteConfigFrParamBal.ControleNavegacao = null;
            ckPermiteConfigFrParamBal.Dock = DockStyle.Top;
            ckPermiteConfigFrParamBal.Location = new Point(4, 414);
            ckPermiteConfigFrParamBal.Margin = new Padding(4, 5, 4, 5);
            ckPermiteConfigFrParamBal.Name = "ckPermiteConfigFrParamBal";
            ckPermiteConfigFrParamBal.Padding = new Padding(8, 3, 3, 3);
            ckPermiteConfigFrParamBal.Size = new Size(1003, 30);
            ckPermiteConfigFrParamBal.TabIndex = 27;
            ckPermiteConfigFrParamBal.Tag = "37025";
            ckPermiteConfigFrParamBal.Text = "Permite configuração de código de barras nos parâmetros da balançaXX";
            ckPermiteConfigFrParamBal.UseVisualStyleBackColor = true;
            ckPermiteConfigFrParamBal.CheckedChanged += new EventHandler(CkPermiteConfigFrParamBal_CheckedChanged);
            // 
            // frPoliticas
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            Cadastro = FPoliticaSegurancaNegocio;
            ClientSize = new Size(1185, 1054);
            Margin = new Padding(6, 8, 6, 8);
            Name = "frPoliticas";
            SizeGripStyle = SizeGripStyle.Hide;
            Tag = "115205";
            Text = "Políticas de SegurançaXX";
            OnSalvar += new EventHandler(frPoliticas_OnSalvar);
            OnFechar += new EventHandler(frPoliticas_OnFechar);
            Load += new EventHandler(frPoliticas_Load);
            pPrincipal.ResumeLayout(false);
            pBotoes.ResumeLayout(false);
            pTraducao.ResumeLayout(false);
            pTraducao.PerformLayout();
            pSair.ResumeLayout(false);
            grpBalancas.ResumeLayout(false);
            grpBalancas.PerformLayout();
            grpLocal.ResumeLayout(false);
            grpLocal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            grbControleAcesso.ResumeLayout(false);
            grbControleAcesso.PerformLayout();
            grpCripto.ResumeLayout(false);
            grpCripto.PerformLayout();
            grpArqAtualizacao.ResumeLayout(false);
            grpArqAtualizacao.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)edTempoEsperaItensIndividuais).EndInit();
            ResumeLayout(false);
        }
    }
}
