/*
 * Edits the current security policy through a WinForms screen built on frManutencaoEspecifico,
 * with FPoliticaSegurancaNegocio as its Cadastro. Load either starts a blank record or loads the
 * current one, copies it into the controls with PreencheCampos, lets GerenciaControlesTela enable
 * or clear the integration fields, and snapshots the visible values into valoresOriginais. Saving
 * validates in a fixed order, copies the controls back into the shared FPoliticaSegurancaTO and
 * calls Salva. On success it logs every control whose text differs from the snapshot, then takes a
 * new snapshot. Closing compares the controls with a freshly loaded policy and asks for
 * confirmation when anything differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Controles.Enums;
using Alnolor.MGV6.Formularios.Controles.VOs;
using Alnolor.MGV6.Formularios.Properties;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Comuns.Politicas
{
    /// <summary>
    /// Tela para cadastrar a política de segurança
    /// </summary>
    public class frPoliticas : frManutencaoEspecifico
    {
        /// <summary>
        /// Business object created in InitializeComponent, assigned as the form's Cadastro, and
        /// wired there to the OnDadoAtualizado, OnErroCadastro and OnErroConexao handlers below.
        /// Its FPoliticaSegurancaTO is read by PreencheCampos and written by the save handler.
        /// </summary>
        public PoliticaSegurancaNegocio FPoliticaSegurancaNegocio;

        /// <summary>
        /// True only while frPoliticas_Load runs; it is reset in the finally block even when Load
        /// throws. It keeps the SIMAC alert from popping up when PreencheCampos selects the stored
        /// integration type.
        /// </summary>
        private bool loading;

        /// <summary>
        /// Snapshot of (control, value text, label text) filled at the end of Load and after each save.
        /// GeraLogAlteracao reads it by index.
        /// </summary>
        private readonly List<Tuple<Control, string, string>> valoresOriginais = new List<Tuple<Control, string, string>>();

        public frPoliticas()
        {
            InitializeComponent();
        }

        private void frPoliticas_Load(object sender, EventArgs e)
        {
            try
            {
                loading = true;
                base.Cadastro = FPoliticaSegurancaNegocio;

                // The dialog text is translated from the tag number stored in the dialog's Tag in
                // the designer.
                folderBrowserDialog1.Description = TraducaoAlnolor.ObtemInstancia().TraduzTag(folderBrowserDialog1.Tag.ToString());

                // In store mode the combo is bound to a trimmed translated list; otherwise it is
                // filled with every TipoCriptografiaEnum value.
                if (InformacoesMGV.ModoLoja)
                    TrataTipoIntegracaoLoja();
                else
                    cbTipoIntegracao.PreencheComEnum(typeof(TipoCriptografiaEnum));

                // With DialogResult set to None, pressing the close button does not by itself end
                // a modal dialog, so the form's own close handling decides.
                btnFechar.DialogResult = DialogResult.None;

                base.Cadastro = FPoliticaSegurancaNegocio;
                // With no stored rows the screen starts as a new record with cleared fields;
                // otherwise the current policy is loaded into FPoliticaSegurancaTO before
                // PreencheCampos reads it.
                if (((Cadastro)FPoliticaSegurancaNegocio).QuantidadeRegistros(null) == 0)
                {
                    ((Cadastro)FPoliticaSegurancaNegocio).NovoRegistro = true;
                    ((Cadastro)FPoliticaSegurancaNegocio).LimpaCampos();
                }
                else
                {
                    ((Cadastro)FPoliticaSegurancaNegocio).NovoRegistro = false;
                    FPoliticaSegurancaNegocio.CarregaPoliticaSegurancaAtual();
                }

                // PreencheCampos sets the combo before the key and folder texts, so those texts
                // are filled even when the chosen type disables them. The GerenciaControlesTela
                // call that follows clears them again.
                PreencheCampos();
                GerenciaControlesTela();

                // Applies the initial advanced-options state directly, because the designer never
                // raises CheckedChanged. The box starts unchecked, so the form opens collapsed.
                ckExibirOpcoesAvancadas_CheckedChanged(ckExibirOpcoesAvancadas, new EventArgs());
                // The snapshot is taken last, after fields were filled and disabled fields
                // cleared, so it matches exactly what the user sees.
                CarregaValoresTela(valoresOriginais);
            }
            catch (Exception ex)
            {
                // The error is logged with this class, the method name and the current user, then
                // passed to the base class's TrataException.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                loading = false;
            }
        }

        /// <summary>
        /// Appends (control, current text, label text) tuples, first for every checkbox found by
        /// CarregaCheckBoxes in control-tree order, then for six fixed controls. GeraLogAlteracao
        /// pairs two lists built here by position, so both must come from this method with the same
        /// layout.
        /// </summary>
        private void CarregaValoresTela(List<Tuple<Control, string, string>> lista)
        {
            // Checkbox values are stored as "True" or "False" through Checked.ToString().
            CarregaCheckBoxes(this, lista);

            lista.Add(new Tuple<Control, string, string>(txtPortaTCP, txtPortaTCP.Text, lbPortaTCP.Text));
            lista.Add(new Tuple<Control, string, string>(edTempoEsperaItensIndividuais, edTempoEsperaItensIndividuais.Text, lbTempoEspera.Text));
            lista.Add(new Tuple<Control, string, string>(cbTipoIntegracao, cbTipoIntegracao.Text, lblTipoIntegracao.Text));
            lista.Add(new Tuple<Control, string, string>(txtChaveCripto, txtChaveCripto.Text, lblChaveCripto.Text));
            // The folder is labelled with grpLocal.Text, which GerenciaControlesTela changes with
            // the integration type. A log line therefore uses whichever caption was shown when the
            // older snapshot was taken.
            lista.Add(new Tuple<Control, string, string>(txtPastaChaveCripto, txtPastaChaveCripto.Text, grpLocal.Text));
            lista.Add(new Tuple<Control, string, string>(txtPastaAtualizacao, txtPastaAtualizacao.Text, grpArqAtualizacao.Text));
        }

        /// <summary>
        /// Walks the control tree depth-first. A CheckBox is recorded and not descended into, and
        /// other controls are searched only when they have children.
        /// </summary>
        private void CarregaCheckBoxes(Control controle, List<Tuple<Control, string, string>> lista)
        {
            // The advanced-options box only resizes the form and is not a policy value, so it
            // never enters the snapshot or the change log.
            if (controle is CheckBox && controle != ckExibirOpcoesAvancadas)
                lista.Add(new Tuple<Control, string, string>(controle, (controle as CheckBox).Checked.ToString(), (controle as CheckBox).Text));
            else if (controle.Controls.Count > 0)
            {
                foreach (Control c in controle.Controls)
                    CarregaCheckBoxes(c, lista);
            }
        }

        /// <summary>
        /// Trata os tipos de integração para o modo loja
        /// </summary>
        private void TrataTipoIntegracaoLoja()
        {
            // Builds the translated list for the enum, removes the entry at position 4 and binds
            // the rest by Texto and Valor. After that, SelectedValue returns the enum value rather
            // than the text.
            IList<ItemComboBoxVO> lista = PopulaComboBox.MontaListaTraduzida(typeof(TipoCriptografiaEnum));
            lista.RemoveAt(4);

            cbTipoIntegracao.DisplayMember = "Texto";
            cbTipoIntegracao.ValueMember = "Valor";
            cbTipoIntegracao.DataSource = lista;
            // Selecting the first entry leaves the combo with a value before PreencheCampos
            // applies the stored one.
            cbTipoIntegracao.SelectedIndex = 0;
        }

        /// <summary>
        /// Gerencia os controles da tela
        /// </summary>
        public void GerenciaControlesTela()
        {
            // Defaults for when no type is selected: key hidden and disabled, folder group disabled.
            txtChaveCripto.Visible = false;
            // These defaults hold when SelectedValue is null, for example before any item is
            // selected.
            txtChaveCripto.Enabled = false;
            grpLocal.Enabled = false;

            //Código que trata o tipo de integração (Texto, XML ou Imac ou UnixFS)
            if (cbTipoIntegracao.SelectedValue != null)
            {
                // The update-file folder group appears only for UnixFS. Its path is validated on
                // save only for UnixFS.
                grpArqAtualizacao.Visible = (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.UnixFS;

                // The folder group caption changes with the type: UnixFS and SIMAC each get their
                // own tag, and every other type gets the group's designer tag.
                if ((TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.UnixFS)
                    grpLocal.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(115744);
                else if ((TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.SIMAC)
                    grpLocal.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(115682);
                else
                    grpLocal.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(115226);

                // The key box is shown and editable only for Criptografia, and its label follows
                // the same visibility.
                txtChaveCripto.Visible = (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.Criptografia;
                txtChaveCripto.Enabled = (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.Criptografia;
                lblChaveCripto.Visible = txtChaveCripto.Visible;
                // After the double negation, the folder group is enabled for TXT, XML, SIMAC or
                // UnixFS. For Criptografia, for example, the inner test is true, the negation
                // makes it false and the UnixFS test is false, so the group is disabled and its
                // path is cleared below.
                grpLocal.Enabled = !((TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue != TipoCriptografiaEnum.TXT && (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue != TipoCriptografiaEnum.XML
                                        && (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue != TipoCriptografiaEnum.SIMAC)
                                   || (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.UnixFS;
            }

            //Limpa os campos desabilitados para que o valor não fique na memória caso o usuário troque a integração
            if (!txtChaveCripto.Enabled) txtChaveCripto.Clear();
            // Only the key-folder box is cleared here; the update-file folder keeps its text when
            // its group is hidden.
            if (!grpLocal.Enabled) txtPastaChaveCripto.Text = "";
        }

        /// <summary>
        /// Preenche os campos da Política de Segurança
        /// </summary>
        public void PreencheCampos()
        {
            // Copies every field of the business object's FPoliticaSegurancaTO into its control
            // without validating. It is called on Load, after OnDadoAtualizado and after restoring
            // defaults.
            PoliticaSegurancaTO politicaSegurancaTO = FPoliticaSegurancaNegocio.FPoliticaSegurancaTO;

            ckUtilizaControleAcesso.Checked = politicaSegurancaTO.UtilizaControleAcesso;
            ckPermiteAcessoP4.Checked = politicaSegurancaTO.PermiteAcessoDataP4;
            ckPermiteAcessoP4FlexP5.Checked = politicaSegurancaTO.PermiteAcessoCadastroP4FlexP5;
            ckDataValidade.Checked = politicaSegurancaTO.SolicitacaoValidadeP4FlexP5;
            ckDataRetroativa.Checked = politicaSegurancaTO.UtilizaDataRetroativa;
            ckDataHoraSO.Checked = politicaSegurancaTO.UtilizaDataHoraSo;
            ckPermiteSolicitacaoFornecedorBalanca.Checked = politicaSegurancaTO.PermiteSolicitacaoFornecedorBalanca;
            // Assigning SelectedValue raises cbTipoIntegracao_SelectedValueChanged, which runs
            // GerenciaControlesTela before the key and folder texts below are set.
            cbTipoIntegracao.SelectedValue = politicaSegurancaTO.AlgoritimoCriptografia;
            txtChaveCripto.Text = politicaSegurancaTO.ChaveCriptografia;
            txtDataAlteracao.Text = politicaSegurancaTO.Data.ToString("dd/MM/yyyy - HH:mm");
            txtPastaChaveCripto.Text = politicaSegurancaTO.LocalChaveCriptografia;
            ckPermiteSolicitacaoTara.Checked = politicaSegurancaTO.PermiteSolicitacaoTara;
            ckAtivaCargaRemotaTCP.Checked = politicaSegurancaTO.AtivaCargaRemotaTCP;
            ckAtivaModoAuditoriaPorDepartamento.Checked = politicaSegurancaTO.AtivaModoAuditoriaPorDepartamento;
            // The port is shown as plain digits, which is the same form AlterouCampos uses for its
            // string comparison.
            txtPortaTCP.Text = politicaSegurancaTO.CargaRemotaPortaTcp.ToString();
            // NumericUpDown throws when the value falls outside its Minimum and Maximum, set to 3
            // and 10 in the designer.
            edTempoEsperaItensIndividuais.Value = politicaSegurancaTO.TempoEsperaItensIndividuais;
            txtPastaAtualizacao.Text = politicaSegurancaTO.LocalArquivoAtualizacao;
            ckHabilitaImpressaoSemTampa.Checked = politicaSegurancaTO.PermiteImpressaoSemTampaImpressor;
            ckPermitePrecoNoEAN13.Checked = politicaSegurancaTO.PermitePrecoNoEAN13;
        }

        /// <summary>
        /// Reloads the stored policy through a new PoliticaSegurancaNegocio for the store or
        /// head-office code and compares it field by field with the controls, so edits already held
        /// in the form's own TO do not hide a difference.
        /// </summary>
        private bool AlterouCampos(object sender)
        {
            var politica = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            var boPolitica = politica.CarregaPoliticaSegurancaAtual();

            // The comparison is by value and not by normalized input. A stored port of 2305
            // against the text "02305" counts as a change, and so does a key with trailing spaces,
            // even though save trims the key.
            return (ckUtilizaControleAcesso.Checked != boPolitica.UtilizaControleAcesso)
                   || (ckPermiteAcessoP4.Checked != boPolitica.PermiteAcessoDataP4)
                   || (ckPermiteAcessoP4FlexP5.Checked != boPolitica.PermiteAcessoCadastroP4FlexP5)
                   || (ckDataValidade.Checked != boPolitica.SolicitacaoValidadeP4FlexP5)
                   || (ckDataRetroativa.Checked != boPolitica.UtilizaDataRetroativa)
                   || (ckDataHoraSO.Checked != boPolitica.UtilizaDataHoraSo)
                   || (ckPermiteSolicitacaoFornecedorBalanca.Checked != boPolitica.PermiteSolicitacaoFornecedorBalanca)
                   || (ckPermiteSolicitacaoTara.Checked != boPolitica.PermiteSolicitacaoTara)
                   || ((TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue != boPolitica.AlgoritimoCriptografia)
                   || (!txtChaveCripto.Text.Equals(boPolitica.ChaveCriptografia))
                   || (!txtPastaChaveCripto.Text.Equals(boPolitica.LocalChaveCriptografia))
                   || (ckAtivaCargaRemotaTCP.Checked != boPolitica.AtivaCargaRemotaTCP)
                   || (ckAtivaModoAuditoriaPorDepartamento.Checked != boPolitica.AtivaModoAuditoriaPorDepartamento)
                   || ((((boPolitica.CargaRemotaPortaTcp.ToString() != txtPortaTCP.Text)
                        || (boPolitica.TempoEsperaItensIndividuais != (int)edTempoEsperaItensIndividuais.Value)
                        || (boPolitica.LocalArquivoAtualizacao != txtPastaAtualizacao.Text))))
                   || (boPolitica.PermiteImpressaoSemTampaImpressor != ckHabilitaImpressaoSemTampa.Checked)
                   || (ckPermitePrecoNoEAN13.Checked != boPolitica.PermitePrecoNoEAN13);
        }

        /// <summary>
        /// Raised by the business object when its data is refreshed; the controls are refilled from
        /// FPoliticaSegurancaTO.
        /// </summary>
        private void FPoliticaSegurancaNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheCampos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void FPoliticaSegurancaNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        private void FPoliticaSegurancaNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        /// <summary>
        /// Setting DialogResult to Abort gives a caller that shows this form modally Abort as the
        /// result before the base handling runs.
        /// </summary>
        protected internal override void ErroConexao()
        {
            DialogResult = DialogResult.Abort;
            base.ErroConexao();
        }

        private void frPoliticas_OnSalvar(object sender, EventArgs e)
        {
            // Each failed check marks its control through errorProvider1 and stops without saving;
            // only a clean pass reaches Salva.
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            errorProvider1.Clear();
            int porta;

            // Checks run in order and stop at the first failure: connection, key when in use,
            // port present, then port an int within 1024 to 10000 as checked by Validador, and
            // finally folders.
            if (!FPoliticaSegurancaNegocio.ValidaConexao(true))
            {
                ErroConexao();
            }
            else if (txtChaveCripto.Enabled && txtChaveCripto.Text.Trim().Length == 0)
            {
                // When the key is missing, the advanced options are expanded so the marked key
                // box, which sits in grpCripto, becomes visible.
                errorProvider1.SetError(txtChaveCripto, traducao.TraduzTag(20000));
                ckExibirOpcoesAvancadas.Checked = true;
            }
            else if (txtPortaTCP.Text.Trim().Length == 0)
                errorProvider1.SetError(txtPortaTCP, traducao.TraduzTag(20000));
            else if (!int.TryParse(txtPortaTCP.Text, out porta) || !Validador.ValidaIntervalo(porta, 1024, 10000))
                errorProvider1.SetError(txtPortaTCP, traducao.TraduzTag("1510"));
            else
            {
                // ValidaPasta also writes the normalized path back into the box. On failure the
                // advanced options are expanded so the flagged folder box can be seen.
                if (grpLocal.Enabled)
                    if (!ValidaPasta(txtPastaChaveCripto))
                    {
                        ckExibirOpcoesAvancadas.Checked = true;
                        return;
                    }

                // The update folder is checked only for UnixFS, the only type for which its group
                // is visible.
                if ((TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.UnixFS)
                    if (!ValidaPasta(txtPastaAtualizacao))
                    {
                        ckExibirOpcoesAvancadas.Checked = true;
                        return;
                    }

                // The controls are written into the same TO instance that Salva persists and that
                // PreencheCampos reads.
                var politicaSegurancaTO = FPoliticaSegurancaNegocio.FPoliticaSegurancaTO;
                politicaSegurancaTO.AlgoritimoCriptografia = (TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue;
                politicaSegurancaTO.ChaveCriptografia = txtChaveCripto.Text.Trim();
                politicaSegurancaTO.Data = DateTime.Now;
                politicaSegurancaTO.LocalChaveCriptografia = txtPastaChaveCripto.Text;
                politicaSegurancaTO.PermiteAcessoCadastroP4FlexP5 = ckPermiteAcessoP4FlexP5.Checked;
                politicaSegurancaTO.PermiteAcessoDataP4 = ckPermiteAcessoP4.Checked;
                politicaSegurancaTO.SolicitacaoValidadeP4FlexP5 = ckDataValidade.Checked;
                politicaSegurancaTO.UtilizaControleAcesso = ckUtilizaControleAcesso.Checked;
                politicaSegurancaTO.PermiteSolicitacaoFornecedorBalanca = ckPermiteSolicitacaoFornecedorBalanca.Checked;
                politicaSegurancaTO.PermiteSolicitacaoTara = ckPermiteSolicitacaoTara.Checked;
                politicaSegurancaTO.UtilizaDataHoraSo = ckDataHoraSO.Checked;
                politicaSegurancaTO.UtilizaDataRetroativa = ckDataRetroativa.Checked;
                politicaSegurancaTO.AtivaModoAuditoriaPorDepartamento = ckAtivaModoAuditoriaPorDepartamento.Checked;
                // The conversion cannot fail at this point, because TryParse already succeeded
                // above on the same text.
                politicaSegurancaTO.CargaRemotaPortaTcp = Convert.ToInt32(txtPortaTCP.Text);
                politicaSegurancaTO.TempoEsperaItensIndividuais = (int)edTempoEsperaItensIndividuais.Value;
                politicaSegurancaTO.LocalArquivoAtualizacao = txtPastaAtualizacao.Text;
                politicaSegurancaTO.PermiteImpressaoSemTampaImpressor = ckHabilitaImpressaoSemTampa.Checked;
                politicaSegurancaTO.PermitePrecoNoEAN13 = ckPermitePrecoNoEAN13.Checked;

                // Recomputed at save time: the first save of a blank screen inserts, and once a
                // row exists, later saves from the same screen are treated as updates.
                if (((Cadastro) FPoliticaSegurancaNegocio).QuantidadeRegistros(null) == 0)
                    ((Cadastro) FPoliticaSegurancaNegocio).NovoRegistro = true;
                else
                    ((Cadastro) FPoliticaSegurancaNegocio).NovoRegistro = false;

                politicaSegurancaTO.AtivaCargaRemotaTCP = ckAtivaCargaRemotaTCP.Checked;

                if (((Cadastro) FPoliticaSegurancaNegocio).Salva())
                {
                    // The change log must run before the snapshot is replaced, because it diffs
                    // the old snapshot against the current controls. Refreshing it afterwards
                    // means the next save logs only later edits.
                    GeraLogAlteracao();
                    valoresOriginais.Clear();
                    CarregaValoresTela(valoresOriginais);

                    string mensagem = traducao.TraduzTag("1183");
                    string titulo = traducao.TraduzTag("1051");

                    CustomMessageBox.Custom(this, mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Builds a second list with CarregaValoresTela and compares it position by position with
        /// valoresOriginais. Each differing text adds one line: old label, the text of tag 115753,
        /// old value, the text of tag 115754, new value. For example, a port change gives the port
        /// label, then 2305, then 3000.
        /// </summary>
        private void GeraLogAlteracao()
        {
            var listaAtuais = new List<Tuple<Control, string, string>>();
            CarregaValoresTela(listaAtuais);

            var builder = new StringBuilder();

            string traduzDe = TraducaoAlnolor.TraduzTagCache(115753, "");
            string traduzPara = TraducaoAlnolor.TraduzTagCache(115754, "");

            for (int i = 0; i < listaAtuais.Count; i++)
            {
                Tuple<Control, string, string> tupleAntiga = valoresOriginais[i];
                Tuple<Control, string, string> tupleAtual = listaAtuais[i];

                if (tupleAntiga.Item2 != tupleAtual.Item2)
                {
                    builder.AppendLine(tupleAntiga.Item3 + " " + traduzDe + " " + tupleAntiga.Item2 + " " + traduzPara + " " + tupleAtual.Item2);
                }
            }

            // Nothing is logged when no value changed.
            if (builder.Length > 0)
            {
                string msg = TraducaoAlnolor.TraduzTagCache(115755, "Modificações nas políticas de segurança:XXX") + Environment.NewLine + builder.ToString();
                LoggerApp.GeraLog(msg, CategoriaLogAplicacao.INFORMACAO, null, null, InformacoesMGV.CodigoUsuarioCorrente, false, true);
            }
        }

        /// <summary>
        /// Valida o campo passado.
        /// </summary>
        /// <param name="txtPasta"></param>
        /// <returns> Retorna o boleano igual True se o campo passado for válido ou False caso contrário.</returns>
        private bool ValidaPasta(TextBox txtPasta)
        {
            // Normalizes the path in the box and then checks it. On failure it marks the box and
            // returns false.
            string texto = txtPasta.Text;

            // Only one trailing separator is removed, so "C:\dados\" becomes "C:\dados" before it
            // is passed through Metodos.GetUNCPath and trimmed.
            if (texto.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.InvariantCulture))
                texto = texto.Remove(texto.Length - 1);

            texto = Metodos.GetUNCPath(texto).Trim();
            // The normalized text replaces what the user typed even when the check below fails.
            txtPasta.Text = texto;

            // A path is rejected when it is empty, has an invalid path character or any of the
            // listed characters (including '/'), or is not rooted. For example, "dados\saida"
            // fails as relative and "C:\a;b" fails on ';'.
            if (texto.Length == 0 || texto.IndexOfAny(Path.GetInvalidPathChars()) != -1 || texto.IndexOfAny(new char[] { '/', '*', '"', '{', '}', '+', ',', ';', '^', '|' }) != -1 || !Path.IsPathRooted(texto))
            {
                errorProvider1.SetError(txtPasta, TraducaoAlnolor.ObtemInstancia().TraduzTag(119033));
                return false;
            }

            return true;
        }

        private void btnPadrao_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a connection the defaults are not applied and the base connection-error
                // handling runs.
                if (!FPoliticaSegurancaNegocio.ValidaConexao(true))
                {
                    ErroConexao();
                    return;
                }

                var mensagem = Convert.ToInt32("1142");

                // Defaults are applied only on Yes. Afterwards the controls are refilled from the
                // business object, but nothing is saved from this screen until Salvar.
                if (DialogResult.Yes == CustomMessageBox.Alerta(this, mensagem, MessageBoxButtons.YesNo))
                {
                    FPoliticaSegurancaNegocio.ValorPadrao();
                    PreencheCampos();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void frPoliticas_OnFechar(object sender, EventArgs e)
        {
            // Closes immediately when the controls match the stored policy; otherwise it closes
            // only if the user answers Yes.
            if (AlterouCampos(sender))
            {
                var mensagem = Convert.ToInt32("1150");
                if (DialogResult.Yes == CustomMessageBox.Alerta(this, mensagem, MessageBoxButtons.YesNo))
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Gerencia os controles da tela de acordo com o tipo de integração selecionado
        /// </summary>
        private void cbTipoIntegracao_SelectedValueChanged(object sender, EventArgs e)
        {
            // The hint label and all error marks are reset on every change, so a message from the
            // previous type does not remain.
            lblMsgTipoIntegracao.Text = string.Empty;
            GerenciaControlesTela();
            errorProvider1.Clear();

            // SelectedIndex is -1 when nothing is selected, and in that case the SelectedValue
            // cast below is not attempted.
            if (cbTipoIntegracao.SelectedIndex != -1)
            {
                if ((TipoCriptografiaEnum)cbTipoIntegracao.SelectedValue == TipoCriptografiaEnum.SIMAC)
                {
                    lblMsgTipoIntegracao.Text = TraducaoAlnolor.TraduzTagCache(115730, "");

                    // The hint label is set in every case, but the pop-up alert appears only for a
                    // change made by the user, not for the one made by Load.
                    if (!loading)
                        Mensagem.Alerta(this, 115730);
                }
            }
        }

        private void txtChaveCripto_TextChanged(object sender, EventArgs e)
        {
            // Clear removes the error marks of every control, not only the key box.
            errorProvider1.Clear();
        }

        private void ckPermiteAcessoP4FlexP5_CheckedChanged(object sender, EventArgs e)
        {
            // This reruns the same visibility and clearing logic that a combo change triggers.
            GerenciaControlesTela();
        }

        private void ckUtilizaControleAcesso_CheckedChanged(object sender, EventArgs e)
        {
            GerenciaControlesTela();
        }

        /// <summary>
        /// Switches the form between two fixed heights and shows or hides the integration and scale
        /// groups to match.
        /// </summary>
        private void ckExibirOpcoesAvancadas_CheckedChanged(object sender, EventArgs e)
        {
            if (ckExibirOpcoesAvancadas.Checked)
            {
                Height = 649;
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
            // If the box was left empty, the text is reset to Minimum so the control does not stay
            // blank.
            if (edTempoEsperaItensIndividuais.Text.Trim().Length == 0)
            {
                edTempoEsperaItensIndividuais.Text = edTempoEsperaItensIndividuais.Minimum.ToString();
            }
        }

        private void btnSelecionaPastaArquivoCripto_Click(object sender, EventArgs e)
        {
            // Both folder buttons share folderBrowserDialog and pass the chosen path through
            // Metodos.GetUNCPath before showing it.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                txtPastaChaveCripto.Text = Metodos.GetUNCPath(folderBrowserDialog.SelectedPath);
        }

        private void btnPastaAtualizacao_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                txtPastaAtualizacao.Text = Metodos.GetUNCPath(folderBrowserDialog.SelectedPath);
        }

        /// <summary>
        /// Libera os recursos utilizados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components container, which owns the combo and
            // errorProvider1, and then lets the base form dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It binds FPoliticaSegurancaNegocio to table tbPoliticaSeguranca with
        /// key PSG_CODIGO, wires its events, and sets the form's Cadastro, OnSalvar, OnFechar and
        /// Load handlers. Captions ending in X are replaced at run time from the numeric tag in
        /// each control's Tag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnPadrao = new System.Windows.Forms.Button();
            this.ckPermiteAcessoP4FlexP5 = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckUtilizaControleAcesso = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.txtDataAlteracao = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.lbDataAlteracao = new System.Windows.Forms.Label();
            this.cbTipoIntegracao = new Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lblTipoIntegracao = new System.Windows.Forms.Label();
            this.lblChaveCripto = new System.Windows.Forms.Label();
            this.txtChaveCripto = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.FPoliticaSegurancaNegocio = new Alnolor.MGV6.Negocio.Persistencia.PoliticaSegurancaNegocio();
            this.grpBalancas = new System.Windows.Forms.GroupBox();
            this.ckPermitePrecoNoEAN13 = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckHabilitaImpressaoSemTampa = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaModoAuditoriaPorDepartamento = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckPermiteSolicitacaoTara = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckPermiteSolicitacaoFornecedorBalanca = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckDataHoraSO = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckPermiteAcessoP4 = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckDataRetroativa = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckDataValidade = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.grpLocal = new System.Windows.Forms.GroupBox();
            this.txtPastaChaveCripto = new System.Windows.Forms.TextBox();
            this.btnSelecionaPastaArquivoCripto = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.grbControleAcesso = new System.Windows.Forms.GroupBox();
            this.grpCripto = new System.Windows.Forms.GroupBox();
            this.grpArqAtualizacao = new System.Windows.Forms.GroupBox();
            this.txtPastaAtualizacao = new System.Windows.Forms.TextBox();
            this.btnPastaAtualizacao = new System.Windows.Forms.Button();
            this.lblMsgTipoIntegracao = new System.Windows.Forms.Label();
            this.ckExibirOpcoesAvancadas = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edTempoEsperaItensIndividuais = new System.Windows.Forms.NumericUpDown();
            this.lbTempoEspera = new System.Windows.Forms.Label();
            this.txtPortaTCP = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.lbPortaTCP = new System.Windows.Forms.Label();
            this.ckAtivaCargaRemotaTCP = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.grpBalancas.SuspendLayout();
            this.grpLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.grbControleAcesso.SuspendLayout();
            this.grpCripto.SuspendLayout();
            this.grpArqAtualizacao.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTempoEsperaItensIndividuais)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pPrincipal.Size = new System.Drawing.Size(790, 631);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnPadrao);
            this.pBotoes.Location = new System.Drawing.Point(704, 0);
            this.pBotoes.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pBotoes.Size = new System.Drawing.Size(86, 631);
            this.pBotoes.TabIndex = 1;
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnPadrao, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.TabIndex = 0;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(8, 79);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.TabIndex = 0;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.groupBox1);
            this.pTraducao.Controls.Add(this.ckExibirOpcoesAvancadas);
            this.pTraducao.Controls.Add(this.grpCripto);
            this.pTraducao.Controls.Add(this.grbControleAcesso);
            this.pTraducao.Controls.Add(this.grpBalancas);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pTraducao.Size = new System.Drawing.Size(704, 631);
            this.pTraducao.TabIndex = 0;
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 590);
            this.pSair.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pSair.TabIndex = 3;
            // 
            // btnPadrao
            // 
            this.btnPadrao.Image = Resources.standard;
            this.btnPadrao.Location = new System.Drawing.Point(7, 39);
            this.btnPadrao.Name = "btnPadrao";
            this.btnPadrao.Size = new System.Drawing.Size(75, 25);
            this.btnPadrao.TabIndex = 1;
            this.btnPadrao.Tag = "1139";
            this.btnPadrao.Text = "PadrãoX";
            this.btnPadrao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPadrao.UseVisualStyleBackColor = true;
            this.btnPadrao.Click += new System.EventHandler(this.btnPadrao_Click);
            // 
            // ckPermiteAcessoP4FlexP5
            // 
            this.ckPermiteAcessoP4FlexP5.AutoSize = true;
            this.ckPermiteAcessoP4FlexP5.ControleNavegacao = null;
            this.ckPermiteAcessoP4FlexP5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckPermiteAcessoP4FlexP5.Location = new System.Drawing.Point(3, 16);
            this.ckPermiteAcessoP4FlexP5.Name = "ckPermiteAcessoP4FlexP5";
            this.ckPermiteAcessoP4FlexP5.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.ckPermiteAcessoP4FlexP5.Size = new System.Drawing.Size(668, 21);
            this.ckPermiteAcessoP4FlexP5.TabIndex = 0;
            this.ckPermiteAcessoP4FlexP5.Tag = "115220";
            this.ckPermiteAcessoP4FlexP5.Text = "Permite acesso ao cadastro e alteração de data via Prix 4 Flex e Prix 5XX";
            this.ckPermiteAcessoP4FlexP5.UseVisualStyleBackColor = true;
            this.ckPermiteAcessoP4FlexP5.CheckedChanged += new System.EventHandler(this.ckPermiteAcessoP4FlexP5_CheckedChanged);
            // 
            // ckUtilizaControleAcesso
            // 
            this.ckUtilizaControleAcesso.AutoSize = true;
            this.ckUtilizaControleAcesso.ControleNavegacao = null;
            this.ckUtilizaControleAcesso.Location = new System.Drawing.Point(6, 22);
            this.ckUtilizaControleAcesso.Name = "ckUtilizaControleAcesso";
            this.ckUtilizaControleAcesso.Size = new System.Drawing.Size(172, 17);
            this.ckUtilizaControleAcesso.TabIndex = 0;
            this.ckUtilizaControleAcesso.Tag = "115214";
            this.ckUtilizaControleAcesso.Text = "Utiliza o Controle de AcessoXX";
            this.ckUtilizaControleAcesso.UseVisualStyleBackColor = true;
            this.ckUtilizaControleAcesso.CheckedChanged += new System.EventHandler(this.ckUtilizaControleAcesso_CheckedChanged);
            // 
            // txtDataAlteracao
            // 
            this.txtDataAlteracao.CausesValidation = false;
            this.txtDataAlteracao.ControleNavegacao = null;
            this.txtDataAlteracao.Enabled = false;
            this.txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            this.txtDataAlteracao.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataAlteracao.Location = new System.Drawing.Point(551, 34);
            this.txtDataAlteracao.MaxLength = 0;
            this.txtDataAlteracao.Name = "txtDataAlteracao";
            this.txtDataAlteracao.Obrigatorio = false;
            this.txtDataAlteracao.Preset = PresetProvedorValidacaoEnum.Data;
            this.txtDataAlteracao.ProvedorValidacao = null;
            this.txtDataAlteracao.ReadOnly = true;
            this.txtDataAlteracao.Size = new System.Drawing.Size(113, 20);
            this.txtDataAlteracao.TabIndex = 4;
            this.txtDataAlteracao.TabStop = false;
            this.txtDataAlteracao.TagErro = 0;
            this.txtDataAlteracao.Text = "27/03/2008 - 15:45";
            this.txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDataAlteracao
            // 
            this.lbDataAlteracao.AutoSize = true;
            this.lbDataAlteracao.Location = new System.Drawing.Point(548, 17);
            this.lbDataAlteracao.Name = "lbDataAlteracao";
            this.lbDataAlteracao.Size = new System.Drawing.Size(106, 13);
            this.lbDataAlteracao.TabIndex = 3;
            this.lbDataAlteracao.Tag = "2002";
            this.lbDataAlteracao.Text = "Data de alteraçãoXX";
            // 
            // cbTipoIntegracao
            // 
            this.cbTipoIntegracao.ControleNavegacao = null;
            this.cbTipoIntegracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoIntegracao.FormattingEnabled = true;
            this.cbTipoIntegracao.Location = new System.Drawing.Point(122, 16);
            this.cbTipoIntegracao.MaxDropDownItems = 18;
            this.cbTipoIntegracao.Name = "cbTipoIntegracao";
            this.cbTipoIntegracao.Obrigatorio = false;
            this.cbTipoIntegracao.Size = new System.Drawing.Size(166, 21);
            this.cbTipoIntegracao.TabIndex = 1;
            this.cbTipoIntegracao.ValidaMesmoInvisivelOuDisable = false;
            this.cbTipoIntegracao.SelectedValueChanged += new System.EventHandler(this.cbTipoIntegracao_SelectedValueChanged);
            // 
            // lblTipoIntegracao
            // 
            this.lblTipoIntegracao.AutoSize = true;
            this.lblTipoIntegracao.Location = new System.Drawing.Point(6, 21);
            this.lblTipoIntegracao.Name = "lblTipoIntegracao";
            this.lblTipoIntegracao.Size = new System.Drawing.Size(110, 13);
            this.lblTipoIntegracao.TabIndex = 0;
            this.lblTipoIntegracao.Tag = "115208";
            this.lblTipoIntegracao.Text = "Tipo de integraçãoXX";
            // 
            // lblChaveCripto
            // 
            this.lblChaveCripto.AutoSize = true;
            this.lblChaveCripto.Location = new System.Drawing.Point(8, 39);
            this.lblChaveCripto.Name = "lblChaveCripto";
            this.lblChaveCripto.Size = new System.Drawing.Size(261, 13);
            this.lblChaveCripto.TabIndex = 2;
            this.lblChaveCripto.Tag = "115225";
            this.lblChaveCripto.Text = "Chave de criptografia para importação / exportaçãoxx";
            // 
            // txtChaveCripto
            // 
            this.txtChaveCripto.ControleNavegacao = null;
            this.txtChaveCripto.ExpressaoRegular = "";
            this.txtChaveCripto.Location = new System.Drawing.Point(11, 55);
            this.txtChaveCripto.MaxLength = 255;
            this.txtChaveCripto.Name = "txtChaveCripto";
            this.txtChaveCripto.Obrigatorio = false;
            this.txtChaveCripto.Preset = PresetProvedorValidacaoEnum.Nenhum;
            this.txtChaveCripto.ProvedorValidacao = null;
            this.txtChaveCripto.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtChaveCripto.Size = new System.Drawing.Size(643, 20);
            this.txtChaveCripto.TabIndex = 3;
            this.txtChaveCripto.TagErro = 0;
            this.txtChaveCripto.ValidaEmTempoDeDigitacao = true;
            this.txtChaveCripto.TextChanged += new System.EventHandler(this.txtChaveCripto_TextChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(24, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(521, 27);
            this.label6.TabIndex = 1;
            this.label6.Tag = "115215";
            this.label6.Text = "Se não ativado, o acesso ao cadastro e a configuração do MGV estarão abertos para qualquer usuário.XX";
            // 
            // FPoliticaSegurancaNegocio
            // 
            this.FPoliticaSegurancaNegocio.CamposCadastro = "*";
            this.FPoliticaSegurancaNegocio.CamposListaRegistro = "*";
            this.FPoliticaSegurancaNegocio.Chave = "PSG_CODIGO";
            this.FPoliticaSegurancaNegocio.Codigo = "";
            this.FPoliticaSegurancaNegocio.Conexao = null;
            this.FPoliticaSegurancaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FPoliticaSegurancaNegocio.Filtro = null;
            this.FPoliticaSegurancaNegocio.GroupBy = null;
            this.FPoliticaSegurancaNegocio.IndiceAtual = "";
            this.FPoliticaSegurancaNegocio.Join = null;
            this.FPoliticaSegurancaNegocio.LogErro = null;
            this.FPoliticaSegurancaNegocio.MensagemErroCadastro = null;
            this.FPoliticaSegurancaNegocio.NomeCampoSequencial = null;
            this.FPoliticaSegurancaNegocio.NovoRegistro = false;
            this.FPoliticaSegurancaNegocio.Ordem = "PSG_CODIGO";
            this.FPoliticaSegurancaNegocio.RealizaAuditoria = false;
            this.FPoliticaSegurancaNegocio.SalvarEmLote = false;
            this.FPoliticaSegurancaNegocio.StringConexao = null;
            this.FPoliticaSegurancaNegocio.Tabela = "tbPoliticaSeguranca";
            this.FPoliticaSegurancaNegocio.TabelaModoSupervisao = "";
            this.FPoliticaSegurancaNegocio.TabelaRegistrosEmLote = null;
            this.FPoliticaSegurancaNegocio.TrabalharDesconectado = true;
            this.FPoliticaSegurancaNegocio.Transaction = null;
            this.FPoliticaSegurancaNegocio.UltimaExcecao = null;
            this.FPoliticaSegurancaNegocio.UtilizaSP = false;
            this.FPoliticaSegurancaNegocio.ValorCampoSequencial = 0;
            this.FPoliticaSegurancaNegocio.OnDadoAtualizado += new System.EventHandler(this.FPoliticaSegurancaNegocio_OnDadoAtualizado);
            this.FPoliticaSegurancaNegocio.OnErroCadastro += new System.EventHandler(this.FPoliticaSegurancaNegocio_OnErroCadastro);
            this.FPoliticaSegurancaNegocio.OnErroConexao += new System.EventHandler(this.FPoliticaSegurancaNegocio_OnErroConexao);
            // 
            // grpBalancas
            // 
            this.grpBalancas.Controls.Add(this.ckPermitePrecoNoEAN13);
            this.grpBalancas.Controls.Add(this.ckHabilitaImpressaoSemTampa);
            this.grpBalancas.Controls.Add(this.ckAtivaModoAuditoriaPorDepartamento);
            this.grpBalancas.Controls.Add(this.ckPermiteSolicitacaoTara);
            this.grpBalancas.Controls.Add(this.ckPermiteSolicitacaoFornecedorBalanca);
            this.grpBalancas.Controls.Add(this.ckDataHoraSO);
            this.grpBalancas.Controls.Add(this.ckPermiteAcessoP4);
            this.grpBalancas.Controls.Add(this.ckDataRetroativa);
            this.grpBalancas.Controls.Add(this.ckDataValidade);
            this.grpBalancas.Controls.Add(this.ckPermiteAcessoP4FlexP5);
            this.grpBalancas.Location = new System.Drawing.Point(12, 105);
            this.grpBalancas.Name = "grpBalancas";
            this.grpBalancas.Size = new System.Drawing.Size(674, 231);
            this.grpBalancas.TabIndex = 2;
            this.grpBalancas.TabStop = false;
            this.grpBalancas.Tag = "115286";
            this.grpBalancas.Text = "Controle de Acesso das Balanças";
            // 
            // ckPermitePrecoNoEAN13
            // 
            this.ckPermitePrecoNoEAN13.AutoSize = true;
            this.ckPermitePrecoNoEAN13.ControleNavegacao = null;
            this.ckPermitePrecoNoEAN13.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckPermitePrecoNoEAN13.Location = new System.Drawing.Point(3, 205);
            this.ckPermitePrecoNoEAN13.Name = "ckPermitePrecoNoEAN13";
            this.ckPermitePrecoNoEAN13.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.ckPermitePrecoNoEAN13.Size = new System.Drawing.Size(668, 21);
            this.ckPermitePrecoNoEAN13.TabIndex = 18;
            this.ckPermitePrecoNoEAN13.Tag = "2002058";
            this.ckPermitePrecoNoEAN13.Text = "Permite definição de preço para produtos EAN-13 por unidadeXX";
            this.ckPermitePrecoNoEAN13.UseVisualStyleBackColor = true;
            // 
            // ckHabilitaImpressaoSemTampa
            // 
            this.ckHabilitaImpressaoSemTampa.AutoSize = true;
            this.ckHabilitaImpressaoSemTampa.ControleNavegacao = null;
            this.ckHabilitaImpressaoSemTampa.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckHabilitaImpressaoSemTampa.Location = new System.Drawing.Point(3, 184);
            this.ckHabilitaImpressaoSemTampa.Name = "ckHabilitaImpressaoSemTampa";
            this.ckHabilitaImpressaoSemTampa.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.ckHabilitaImpressaoSemTampa.Size = new System.Drawing.Size(668, 21);
            this.ckHabilitaImpressaoSemTampa.TabIndex = 17;
            this.ckHabilitaImpressaoSemTampa.Tag = "119200";
            this.ckHabilitaImpressaoSemTampa.Text = "Habilita função de impressão sem a tampa do impressorXX";
            this.ckHabilitaImpressaoSemTampa.UseVisualStyleBackColor = true;
            // 
            // ckAtivaModoAuditoriaPorDepartamento
            // 
            this.ckAtivaModoAuditoriaPorDepartamento.AutoSize = true;
            this.ckAtivaModoAuditoriaPorDepartamento.ControleNavegacao = null;
            this.ckAtivaModoAuditoriaPorDepartamento.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckAtivaModoAuditoriaPorDepartamento.Location = new System.Drawing.Point(3, 163);
            this.ckAtivaModoAuditoriaPorDepartamento.Name = "ckAtivaModoAuditoriaPorDepartamento";
            this.ckAtivaModoAuditoriaPorDepartamento.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.ckAtivaModoAuditoriaPorDepartamento.Size = new System.Drawing.Size(668, 21);
            this.ckAtivaModoAuditoriaPorDepartamento.TabIndex = 16;
            this.ckAtivaModoAuditoriaPorDepartamento.Tag = "116831";
            this.ckAtivaModoAuditoriaPorDepartamento.Text = "Ativa modo auditoria por departamento.XX";
            this.ckAtivaModoAuditoriaPorDepartamento.UseVisualStyleBackColor = true;
            // 
            // ckPermiteSolicitacaoTara
            // 
            this.ckPermiteSolicitacaoTara.AutoSize = true;
            this.ckPermiteSolicitacaoTara.ControleNavegacao = null;
            this.ckPermiteSolicitacaoTara.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckPermiteSolicitacaoTara.Location = new System.Drawing.Point(3, 142);
            this.ckPermiteSolicitacaoTara.Name = "ckPermiteSolicitacaoTara";
            this.ckPermiteSolicitacaoTara.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.ckPermiteSolicitacaoTara.Size = new System.Drawing.Size(668, 21);
            this.ckPermiteSolicitacaoTara.TabIndex = 14;
            this.ckPermiteSolicitacaoTara.Tag = "116750";
            this.ckPermiteSolicitacaoTara.Text = "Permite a solicitação de tara nas balanças Prix 4 Due, Prix 5 Plus e Linha Prix 6.XX";
            this.ckPermiteSolicitacaoTara.UseVisualStyleBackColor = true;
            // 
            // ckPermiteSolicitacaoFornecedorBalanca
            // 
            this.ckPermiteSolicitacaoFornecedorBalanca.AutoSize = true;
            this.ckPermiteSolicitacaoFornecedorBalanca.ControleNavegacao = null;
            this.ckPermiteSolicitacaoFornecedorBalanca.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckPermiteSolicitacaoFornecedorBalanca.Location = new System.Drawing.Point(3, 121);
            this.ckPermiteSolicitacaoFornecedorBalanca.Name = "ckPermiteSolicitacaoFornecedorBalanca";
            this.ckPermiteSolicitacaoFornecedorBalanca.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.ckPermiteSolicitacaoFornecedorBalanca.Size = new System.Drawing.Size(668, 21);
            this.ckPermiteSolicitacaoFornecedorBalanca.TabIndex = 13;
            this.ckPermiteSolicitacaoFornecedorBalanca.Tag = "116712";
            this.ckPermiteSolicitacaoFornecedorBalanca.Text = "Permite a solicitação de fornecedor nas balanças Prix 5 Plus e Linha Prix 6.XX";
            this.ckPermiteSolicitacaoFornecedorBalanca.UseVisualStyleBackColor = true;
            // 
            // ckDataHoraSO
            // 
            this.ckDataHoraSO.AutoSize = true;
            this.ckDataHoraSO.ControleNavegacao = null;
            this.ckDataHoraSO.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckDataHoraSO.Location = new System.Drawing.Point(3, 100);
            this.ckDataHoraSO.Name = "ckDataHoraSO";
            this.ckDataHoraSO.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.ckDataHoraSO.Size = new System.Drawing.Size(668, 21);
            this.ckDataHoraSO.TabIndex = 12;
            this.ckDataHoraSO.Tag = "115224";
            this.ckDataHoraSO.Text = "Utiliza configurações data e hora do SO XX";
            this.ckDataHoraSO.UseVisualStyleBackColor = true;
            // 
            // ckPermiteAcessoP4
            // 
            this.ckPermiteAcessoP4.AutoSize = true;
            this.ckPermiteAcessoP4.ControleNavegacao = null;
            this.ckPermiteAcessoP4.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckPermiteAcessoP4.Location = new System.Drawing.Point(3, 79);
            this.ckPermiteAcessoP4.Name = "ckPermiteAcessoP4";
            this.ckPermiteAcessoP4.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.ckPermiteAcessoP4.Size = new System.Drawing.Size(668, 21);
            this.ckPermiteAcessoP4.TabIndex = 10;
            this.ckPermiteAcessoP4.Tag = "115222";
            this.ckPermiteAcessoP4.Text = "Permite acesso a alteração de data via Prix 4XX";
            this.ckPermiteAcessoP4.UseVisualStyleBackColor = true;
            // 
            // ckDataRetroativa
            // 
            this.ckDataRetroativa.AutoSize = true;
            this.ckDataRetroativa.ControleNavegacao = null;
            this.ckDataRetroativa.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckDataRetroativa.Location = new System.Drawing.Point(3, 58);
            this.ckDataRetroativa.Name = "ckDataRetroativa";
            this.ckDataRetroativa.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.ckDataRetroativa.Size = new System.Drawing.Size(668, 21);
            this.ckDataRetroativa.TabIndex = 9;
            this.ckDataRetroativa.Tag = "115221";
            this.ckDataRetroativa.Text = "Permite a utilização de data retroativa no Modo RestritoXX";
            this.ckDataRetroativa.UseVisualStyleBackColor = true;
            // 
            // ckDataValidade
            // 
            this.ckDataValidade.AutoSize = true;
            this.ckDataValidade.ControleNavegacao = null;
            this.ckDataValidade.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckDataValidade.Location = new System.Drawing.Point(3, 37);
            this.ckDataValidade.Name = "ckDataValidade";
            this.ckDataValidade.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.ckDataValidade.Size = new System.Drawing.Size(668, 21);
            this.ckDataValidade.TabIndex = 11;
            this.ckDataValidade.Tag = "115223";
            this.ckDataValidade.Text = "Permite a solicitação de data de validade na balança Prix 4 e Prix 5 XX";
            this.ckDataValidade.UseVisualStyleBackColor = true;
            // 
            // grpLocal
            // 
            this.grpLocal.Controls.Add(this.txtPastaChaveCripto);
            this.grpLocal.Controls.Add(this.btnSelecionaPastaArquivoCripto);
            this.grpLocal.Location = new System.Drawing.Point(9, 76);
            this.grpLocal.Name = "grpLocal";
            this.grpLocal.Size = new System.Drawing.Size(645, 50);
            this.grpLocal.TabIndex = 4;
            this.grpLocal.TabStop = false;
            this.grpLocal.Tag = "115226";
            this.grpLocal.Text = "Local de armazenamento do arquivo com a chave de criptografia para importação / exportaçãoXX";
            // 
            // txtPastaChaveCripto
            // 
            this.txtPastaChaveCripto.Location = new System.Drawing.Point(5, 23);
            this.txtPastaChaveCripto.MaxLength = 1024;
            this.txtPastaChaveCripto.Name = "txtPastaChaveCripto";
            this.txtPastaChaveCripto.Size = new System.Drawing.Size(365, 20);
            this.txtPastaChaveCripto.TabIndex = 4;
            // 
            // btnSelecionaPastaArquivoCripto
            // 
            this.btnSelecionaPastaArquivoCripto.Location = new System.Drawing.Point(395, 19);
            this.btnSelecionaPastaArquivoCripto.Name = "btnSelecionaPastaArquivoCripto";
            this.btnSelecionaPastaArquivoCripto.Size = new System.Drawing.Size(28, 23);
            this.btnSelecionaPastaArquivoCripto.TabIndex = 5;
            this.btnSelecionaPastaArquivoCripto.Text = "...";
            this.btnSelecionaPastaArquivoCripto.UseVisualStyleBackColor = true;
            this.btnSelecionaPastaArquivoCripto.Click += new System.EventHandler(this.btnSelecionaPastaArquivoCripto_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Pasta de armazenamento da chave de criptografiaXX";
            this.folderBrowserDialog1.Tag = "115227";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // grbControleAcesso
            // 
            this.grbControleAcesso.Controls.Add(this.ckUtilizaControleAcesso);
            this.grbControleAcesso.Controls.Add(this.label6);
            this.grbControleAcesso.Controls.Add(this.txtDataAlteracao);
            this.grbControleAcesso.Controls.Add(this.lbDataAlteracao);
            this.grbControleAcesso.Location = new System.Drawing.Point(12, 9);
            this.grbControleAcesso.Name = "grbControleAcesso";
            this.grbControleAcesso.Size = new System.Drawing.Size(674, 72);
            this.grbControleAcesso.TabIndex = 0;
            this.grbControleAcesso.TabStop = false;
            this.grbControleAcesso.Tag = "115213";
            this.grbControleAcesso.Text = "Controle de Acesso do MGV 6 XX";
            // 
            // grpCripto
            // 
            this.grpCripto.Controls.Add(this.grpArqAtualizacao);
            this.grpCripto.Controls.Add(this.lblMsgTipoIntegracao);
            this.grpCripto.Controls.Add(this.lblTipoIntegracao);
            this.grpCripto.Controls.Add(this.cbTipoIntegracao);
            this.grpCripto.Controls.Add(this.grpLocal);
            this.grpCripto.Controls.Add(this.lblChaveCripto);
            this.grpCripto.Controls.Add(this.txtChaveCripto);
            this.grpCripto.Location = new System.Drawing.Point(12, 428);
            this.grpCripto.Name = "grpCripto";
            this.grpCripto.Size = new System.Drawing.Size(674, 190);
            this.grpCripto.TabIndex = 3;
            this.grpCripto.TabStop = false;
            this.grpCripto.Tag = "115287";
            this.grpCripto.Text = "Integração de DadosXXX";
            // 
            // grpArqAtualizacao
            // 
            this.grpArqAtualizacao.Controls.Add(this.txtPastaAtualizacao);
            this.grpArqAtualizacao.Controls.Add(this.btnPastaAtualizacao);
            this.grpArqAtualizacao.Location = new System.Drawing.Point(11, 133);
            this.grpArqAtualizacao.Name = "grpArqAtualizacao";
            this.grpArqAtualizacao.Size = new System.Drawing.Size(645, 50);
            this.grpArqAtualizacao.TabIndex = 6;
            this.grpArqAtualizacao.TabStop = false;
            this.grpArqAtualizacao.Tag = "115743";
            this.grpArqAtualizacao.Text = "Local do arquivo de atualizaçãoXX";
            // 
            // txtPastaAtualizacao
            // 
            this.txtPastaAtualizacao.Location = new System.Drawing.Point(4, 27);
            this.txtPastaAtualizacao.MaxLength = 1024;
            this.txtPastaAtualizacao.Name = "txtPastaAtualizacao";
            this.txtPastaAtualizacao.Size = new System.Drawing.Size(365, 20);
            this.txtPastaAtualizacao.TabIndex = 4;
            // 
            // btnPastaAtualizacao
            // 
            this.btnPastaAtualizacao.Location = new System.Drawing.Point(394, 23);
            this.btnPastaAtualizacao.Name = "btnPastaAtualizacao";
            this.btnPastaAtualizacao.Size = new System.Drawing.Size(28, 23);
            this.btnPastaAtualizacao.TabIndex = 5;
            this.btnPastaAtualizacao.Text = "...";
            this.btnPastaAtualizacao.UseVisualStyleBackColor = true;
            this.btnPastaAtualizacao.Click += new System.EventHandler(this.btnPastaAtualizacao_Click);
            // 
            // lblMsgTipoIntegracao
            // 
            this.lblMsgTipoIntegracao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgTipoIntegracao.Location = new System.Drawing.Point(294, 16);
            this.lblMsgTipoIntegracao.Name = "lblMsgTipoIntegracao";
            this.lblMsgTipoIntegracao.Size = new System.Drawing.Size(360, 36);
            this.lblMsgTipoIntegracao.TabIndex = 5;
            this.lblMsgTipoIntegracao.Tag = "115225";
            this.lblMsgTipoIntegracao.Text = "Chave de criptografia para importação / exportaçãoxx";
            // 
            // ckExibirOpcoesAvancadas
            // 
            this.ckExibirOpcoesAvancadas.AutoSize = true;
            this.ckExibirOpcoesAvancadas.Location = new System.Drawing.Point(12, 87);
            this.ckExibirOpcoesAvancadas.Name = "ckExibirOpcoesAvancadas";
            this.ckExibirOpcoesAvancadas.Size = new System.Drawing.Size(159, 17);
            this.ckExibirOpcoesAvancadas.TabIndex = 1;
            this.ckExibirOpcoesAvancadas.Tag = "115515";
            this.ckExibirOpcoesAvancadas.Text = "Exibir opções avançadasXX";
            this.ckExibirOpcoesAvancadas.UseVisualStyleBackColor = true;
            this.ckExibirOpcoesAvancadas.CheckedChanged += new System.EventHandler(this.ckExibirOpcoesAvancadas_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.edTempoEsperaItensIndividuais);
            this.groupBox1.Controls.Add(this.lbTempoEspera);
            this.groupBox1.Controls.Add(this.txtPortaTCP);
            this.groupBox1.Controls.Add(this.lbPortaTCP);
            this.groupBox1.Controls.Add(this.ckAtivaCargaRemotaTCP);
            this.groupBox1.Location = new System.Drawing.Point(12, 342);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(674, 80);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // edTempoEsperaItensIndividuais
            // 
            this.edTempoEsperaItensIndividuais.Location = new System.Drawing.Point(340, 55);
            this.edTempoEsperaItensIndividuais.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.edTempoEsperaItensIndividuais.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.edTempoEsperaItensIndividuais.Name = "edTempoEsperaItensIndividuais";
            this.edTempoEsperaItensIndividuais.Size = new System.Drawing.Size(74, 20);
            this.edTempoEsperaItensIndividuais.TabIndex = 45;
            this.edTempoEsperaItensIndividuais.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.edTempoEsperaItensIndividuais.Leave += new System.EventHandler(this.edTempoEsperaItensIndividuais_Leave);
            // 
            // lbTempoEspera
            // 
            this.lbTempoEspera.AutoSize = true;
            this.lbTempoEspera.Location = new System.Drawing.Point(67, 59);
            this.lbTempoEspera.Name = "lbTempoEspera";
            this.lbTempoEspera.Size = new System.Drawing.Size(248, 13);
            this.lbTempoEspera.TabIndex = 46;
            this.lbTempoEspera.Tag = "1530";
            this.lbTempoEspera.Text = "Tempo de Espera de Itens Individuais (Minutos):XX";
            // 
            // txtPortaTCP
            // 
            this.txtPortaTCP.ControleNavegacao = null;
            this.txtPortaTCP.ExpressaoRegular = "";
            this.txtPortaTCP.Location = new System.Drawing.Point(340, 31);
            this.txtPortaTCP.MaxLength = 5;
            this.txtPortaTCP.Name = "txtPortaTCP";
            this.txtPortaTCP.Obrigatorio = true;
            this.txtPortaTCP.Preset = PresetProvedorValidacaoEnum.Customizado;
            this.txtPortaTCP.ProvedorValidacao = null;
            this.txtPortaTCP.Size = new System.Drawing.Size(74, 20);
            this.txtPortaTCP.TabIndex = 44;
            this.txtPortaTCP.TagErro = 1510;
            this.txtPortaTCP.Text = "2305";
            this.txtPortaTCP.ValidaEmTempoDeDigitacao = false;
            // 
            // lbPortaTCP
            // 
            this.lbPortaTCP.AutoSize = true;
            this.lbPortaTCP.Location = new System.Drawing.Point(67, 35);
            this.lbPortaTCP.Name = "lbPortaTCP";
            this.lbPortaTCP.Size = new System.Drawing.Size(70, 13);
            this.lbPortaTCP.TabIndex = 43;
            this.lbPortaTCP.Tag = "1103";
            this.lbPortaTCP.Text = "Porta TCPXX";
            // 
            // ckAtivaCargaRemotaTCP
            // 
            this.ckAtivaCargaRemotaTCP.AutoSize = true;
            this.ckAtivaCargaRemotaTCP.ControleNavegacao = null;
            this.ckAtivaCargaRemotaTCP.Location = new System.Drawing.Point(14, 11);
            this.ckAtivaCargaRemotaTCP.Name = "ckAtivaCargaRemotaTCP";
            this.ckAtivaCargaRemotaTCP.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.ckAtivaCargaRemotaTCP.Size = new System.Drawing.Size(169, 21);
            this.ckAtivaCargaRemotaTCP.TabIndex = 16;
            this.ckAtivaCargaRemotaTCP.Tag = "116768";
            this.ckAtivaCargaRemotaTCP.Text = "Ativa Carga Remota TCP.XX";
            this.ckAtivaCargaRemotaTCP.UseVisualStyleBackColor = true;
            // 
            // frPoliticas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Cadastro = this.FPoliticaSegurancaNegocio;
            this.ClientSize = new System.Drawing.Size(790, 631);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frPoliticas";
            this.Tag = "115205";
            this.Text = "Políticas de SegurançaXX";
            this.OnSalvar += new System.EventHandler(this.frPoliticas_OnSalvar);
            this.OnFechar += new System.EventHandler(this.frPoliticas_OnFechar);
            this.Load += new System.EventHandler(this.frPoliticas_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            this.grpBalancas.ResumeLayout(false);
            this.grpBalancas.PerformLayout();
            this.grpLocal.ResumeLayout(false);
            this.grpLocal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.grbControleAcesso.ResumeLayout(false);
            this.grbControleAcesso.PerformLayout();
            this.grpCripto.ResumeLayout(false);
            this.grpCripto.PerformLayout();
            this.grpArqAtualizacao.ResumeLayout(false);
            this.grpArqAtualizacao.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTempoEsperaItensIndividuais)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container created first in InitializeComponent; the combo and errorProvider1 register
        /// with it so that Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnPadrao;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckPermiteAcessoP4FlexP5;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckUtilizaControleAcesso;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtDataAlteracao;
        private System.Windows.Forms.Label lbDataAlteracao;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtChaveCripto;
        private System.Windows.Forms.Label lblChaveCripto;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox cbTipoIntegracao;
        private System.Windows.Forms.Label lblTipoIntegracao;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox grpBalancas;
        private System.Windows.Forms.GroupBox grpLocal;
        /// <summary>
        /// Only its Description is set in Load; the folder buttons open folderBrowserDialog
        /// instead.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox grbControleAcesso;
        private System.Windows.Forms.GroupBox grpCripto;
        /// <summary>
        /// A plain CheckBox, not a ValidacaoCheckBox. CarregaCheckBoxes skips it explicitly, since
        /// it matches the CheckBox test like the policy boxes do.
        /// </summary>
        private System.Windows.Forms.CheckBox ckExibirOpcoesAvancadas;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckAtivaModoAuditoriaPorDepartamento;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckPermiteSolicitacaoTara;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckPermiteSolicitacaoFornecedorBalanca;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckDataHoraSO;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckPermiteAcessoP4;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckDataRetroativa;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckDataValidade;
        private System.Windows.Forms.GroupBox groupBox1;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckAtivaCargaRemotaTCP;
        /// <summary>
        /// Accepts whole values from 3 to 10, as set in the designer. The save handler casts Value
        /// to int.
        /// </summary>
        private System.Windows.Forms.NumericUpDown edTempoEsperaItensIndividuais;
        private System.Windows.Forms.Label lbTempoEspera;
        /// <summary>
        /// Its designer text is 2305 and MaxLength is 5. The save handler still parses the text and
        /// checks its range before storing it.
        /// </summary>
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtPortaTCP;
        private System.Windows.Forms.Label lbPortaTCP;
        private System.Windows.Forms.Label lblMsgTipoIntegracao;
        private System.Windows.Forms.GroupBox grpArqAtualizacao;
        private System.Windows.Forms.TextBox txtPastaAtualizacao;
        private System.Windows.Forms.Button btnPastaAtualizacao;
        private System.Windows.Forms.TextBox txtPastaChaveCripto;
        private System.Windows.Forms.Button btnSelecionaPastaArquivoCripto;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckHabilitaImpressaoSemTampa;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckPermitePrecoNoEAN13;
    }
}
