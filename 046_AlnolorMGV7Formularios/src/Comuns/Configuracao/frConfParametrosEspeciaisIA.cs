/*
 * A Windows Forms dialog that edits part of the AI settings held in a ParametroBalancaTO. On load,
 * the JSON in ParametrosEspeciaisIAData is turned into a ParametrosEspeciaisIA object, and four of
 * its values are shown in two numeric fields, a check box and a combo box. Saving builds a new
 * settings object from those four controls plus fixed constants, writes it back to the TO as an
 * object and as JSON, and stores it through FParametrosBalancaNegocio. The default button shows
 * default values without touching the stored JSON. Closing compares the controls against the
 * loaded object and asks before discarding changes.
 */
using System;
using System.Windows.Forms;
using cloud.zalvivik.comuns.Enums;
using Newtonsoft.Json;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;
using ParametrosEspeciaisIATO = cloud.zalvivik.MGV.Shared.TO.ParametrosEspeciaisIATO;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public class frConfParametrosEspeciaisIA : frManutencaoEspecifico
    {
        private const char SEPARADOR_EMAILS = ',';

        /// <summary>
        /// The TO this form edits in place: PreencheTela, the save handler and btnPadrao_Click all
        /// overwrite its ParametrosEspeciaisIA and ParametrosEspeciaisIAData.
        /// </summary>
        private readonly ParametroBalancaTO parametrosBalancaTO;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent with designer values for table tbParametrosBalanca and
        /// key PBL_CODIGO; the save handler loads the edited TO into it with AtualizaDados before
        /// calling Salva.
        /// </summary>
        private ParametroBalancaNegocio FParametrosBalancaNegocio;

        private ErrorProvider errorProviderParamsIA;

        private Button btnPadrao;

        private TableLayoutPanel tpConfigIA;
        private Label label8;
        private ToolTip toolTipInfoParametros;
        private TableLayoutPanel tableLayoutPanel20;
        private Label label29;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label26;
        private Label lblReconhecimentoItensCorrelatos;
        private Label label3;
        private NumericUpDown numReconhecimentoItensCorrelatos;
        private TableLayoutPanel tableLayoutPanel21;
        private Label lblLimite;
        private NumericUpDown numLimite;
        private TableLayoutPanel tableLayoutPanel16;
        private ValidacaoComboBox cbTipoTecladoItens;
        private ValidacaoCheckBox ckAgrupamentoTeclas;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;

        /// <summary>
        /// Setup errors are logged with the current user code and passed to TrataException rather
        /// than thrown to the caller.
        /// </summary>
        public frConfParametrosEspeciaisIA(ParametroBalancaTO parametrosBalancaTO)
        {
            try
            {
                this.parametrosBalancaTO = parametrosBalancaTO;
                this.InitializeComponent();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        #region Eventos

        /// <summary>
        /// The combo must be filled before PreencheTela sets its SelectedValue, or the loaded value
        /// would have no matching item.
        /// </summary>
        private void frConfParametrosEspeciais_Load(object sender, EventArgs e)
        {
            try
            {
                this.AdicionaTooltips();
                PreencheComboBoxes();
                this.PreencheTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void AjustaTelaParaGeracaoOperador()
        {
        }

        /// <summary>
        /// Each field and its label get the same translated text, so hovering over either one shows
        /// the hint.
        /// </summary>
        private void AdicionaTooltips()
        {
            this.toolTipInfoParametros.SetToolTip(this.numReconhecimentoItensCorrelatos, TraducaoAlnolor.TraduzTagCache(123233, ""));
            this.toolTipInfoParametros.SetToolTip(this.lblReconhecimentoItensCorrelatos, TraducaoAlnolor.TraduzTagCache(123233, ""));
            this.toolTipInfoParametros.SetToolTip(this.numLimite, TraducaoAlnolor.TraduzTagCache(27555, ""));
            this.toolTipInfoParametros.SetToolTip(this.lblLimite, TraducaoAlnolor.TraduzTagCache(27555, ""));
        }

        private void PreencheComboBoxes()
        {
            // The items are the values of EnumTipoExibicaoReconhecimentoItens, so SelectedValue
            // can be cast back to that enum when saving and when comparing.
            this.cbTipoTecladoItens.PreencheComEnum(typeof(EnumTipoExibicaoReconhecimentoItens));
        }

        /// <summary>
        /// Rebuilds ParametrosEspeciaisIA from the JSON, or uses a new default object when the JSON
        /// is null or empty. That object becomes the baseline AlterouCampos compares against.
        /// Assigning a NumericUpDown Value outside its Minimum/Maximum throws
        /// ArgumentOutOfRangeException; numLimite allows 0 to 200, and the other field keeps the
        /// control defaults.
        /// </summary>
        private void PreencheTela()
        {
            if (!string.IsNullOrEmpty(this.parametrosBalancaTO.ParametrosEspeciaisIAData))
            {
                this.parametrosBalancaTO.ParametrosEspeciaisIA = JsonConvert.DeserializeObject<ParametrosEspeciaisIATO>(this.parametrosBalancaTO.ParametrosEspeciaisIAData);
            }
            else
            {
                this.parametrosBalancaTO.ParametrosEspeciaisIA = new ParametrosEspeciaisIATO();
            }

            this.numReconhecimentoItensCorrelatos.Value = this.parametrosBalancaTO.ParametrosEspeciaisIA.ReconhecimentoItemCorrelatos;
            this.ckAgrupamentoTeclas.Checked = this.parametrosBalancaTO.ParametrosEspeciaisIA.UtilizaAgrupamentoTeclas;
            this.cbTipoTecladoItens.SelectedValue = this.parametrosBalancaTO.ParametrosEspeciaisIA.TipoExibicaoReconhecimento;
            this.numLimite.Value = this.parametrosBalancaTO.ParametrosEspeciaisIA.Limite;
        }

        /// <summary>
        /// Planar and Tradicional get a threshold of 500, and every other model gets 11. The values
        /// are compared as int because the TO's enum type differs from the local
        /// EnumModeloReconhecimento.
        /// </summary>
        private void AjustaThresholdDefault()
        {
            if ((int)parametrosBalancaTO.ParametrosEspeciaisIA.ModeloReconhecimento == (int)EnumModeloReconhecimento.Planar || (int)parametrosBalancaTO.ParametrosEspeciaisIA.ModeloReconhecimento == (int)EnumModeloReconhecimento.Tradicional)
            {
                parametrosBalancaTO.ParametrosEspeciaisIA.ThresholdReconhecimento = 500;
            }
            else
            {
                parametrosBalancaTO.ParametrosEspeciaisIA.ThresholdReconhecimento = 11;
            }
        }

        /// <summary>
        /// When validation fails, only a translated message is shown, and neither the TO nor the
        /// database is changed.
        /// </summary>
        private void frConfParametrosEspeciais_OnSalvar(object sender, EventArgs e)
        {
            try
            {
                if (ValidaDados())
                {
                    // The object is assigned first so the JSON on the next line matches it.
                    // AtualizaDados then receives the TO with both forms set before Salva runs.
                    // The confirmation appears only when Salva returns true.
                    this.parametrosBalancaTO.ParametrosEspeciaisIA = PreencheObjetoParametrosEspeciaisIA();
                    this.parametrosBalancaTO.ParametrosEspeciaisIAData = JsonConvert.SerializeObject(this.parametrosBalancaTO.ParametrosEspeciaisIA);
                    FParametrosBalancaNegocio.AtualizaDados(this.parametrosBalancaTO);
                    if (FParametrosBalancaNegocio.Salva())
                    {
                        string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag("1183");
                        string texto = TraducaoAlnolor.ObtemInstancia().TraduzTag("1051");

                        CustomMessageBox.Custom(this, titulo, texto, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    this.MostraMensagem(System.Convert.ToInt32("998"));
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private bool ValidaParametrosEspeciais()
        {
            errorProviderParamsIA.Clear();

            return true;
        }

        /// <summary>
        /// Only four values come from the screen, and every other field is a fixed constant. Saving
        /// therefore replaces any other values that were in the stored JSON; for example,
        /// ModeloReconhecimento is always Fisher with ThresholdReconhecimento 11, matching the else
        /// branch of AjustaThresholdDefault.
        /// </summary>
        private ParametrosEspeciaisIATO PreencheObjetoParametrosEspeciaisIA()
        {
            ParametrosEspeciaisIATO parametrosEspeciaisIATO = new ParametrosEspeciaisIATO()
            {
                ReconhecimentoItem = 100,
                ReconhecimentoItemCorrelatos = (int)this.numReconhecimentoItensCorrelatos.Value,
                Emails = string.Empty,
                AtivaCorrelatosAutomaticos = false,
                UtilizaAgrupamentoTeclas = this.ckAgrupamentoTeclas.Checked,
                TipoExibicaoReconhecimento = (EnumTipoExibicaoReconhecimentoItens)this.cbTipoTecladoItens.SelectedValue,
                ValidacaoVoz = 50,
                AlgoritmoDeteccaoFace = (cloud.zalvivik.MGV.Shared.Enum.EnumAlgoritmoDeteccaoFace)EnumAlgoritmoDeteccaoFace.nao_utilizar_haar_cascade_por_farocessamento,
                FatorEscalaDeteccao = 1.05m,
                QtdVizinhosProximos = 5,
                QtdFotosAnalisadas = 20,
                QtdFotosIdentificadas = 14,
                QtdFotosCapturadasTreinamento = 100,
                ModeloReconhecimento = (cloud.zalvivik.MGV.Shared.Enum.EnumModeloReconhecimento)EnumModeloReconhecimento.Fisher,
                TempoEsperaReconhecimento = 250,
                ThresholdReconhecimento = 11,
                QtdComponentesReconhecimento = 150,
                RaioReconhecimento = 1,
                QtdVizinhosReconhecimento = 2,
                PlanoCartesianoReconhecimento = 8,
                GeracaoReconhecimentoOperador = (cloud.zalvivik.MGV.Shared.Enum.EnumGeracaoReconhecimentoOperador)EnumGeracaoReconhecimentoOperador.somente_automatica,
                LocalProcessamento = (cloud.zalvivik.MGV.Shared.Enum.EnumLocalProcessamentoIA)EnumLocalProcessamentoIA.ProcessaNoWM,
                Altura = 90,
                Comprimento = 90,
                Limite = this.numLimite.Value,
                PercentualAtivacaoIzix = 20,
                RespostaSonoraAtiva = true
            };

            return parametrosEspeciaisIATO;
        }

        /// <summary>
        /// Asks for confirmation, then points the TO at serialized defaults so PreencheTela shows
        /// them. It then restores the original JSON and rebuilds ParametrosEspeciaisIA from it. As
        /// a result, the screen shows defaults while the TO still holds the saved values, so
        /// AlterouCampos reports a change and Save writes the defaults.
        /// </summary>
        private void btnPadrao_Click(object sender, EventArgs e)
        {
            try
            {
                int idTag = System.Convert.ToInt32("3064");

                if (DialogResult.OK == CustomMessageBox.Alerta(this, idTag, MessageBoxButtons.OKCancel))
                {
                    string parametrosOriginais = this.parametrosBalancaTO.ParametrosEspeciaisIAData;
                    this.parametrosBalancaTO.ParametrosEspeciaisIAData = JsonConvert.SerializeObject(new ParametrosEspeciaisIATO());
                    this.AjustaThresholdDefault();
                    this.PreencheTela();
                    this.parametrosBalancaTO.ParametrosEspeciaisIAData = parametrosOriginais;
                    this.parametrosBalancaTO.ParametrosEspeciaisIA = string.IsNullOrEmpty(this.parametrosBalancaTO.ParametrosEspeciaisIAData)
                        ? new ParametrosEspeciaisIATO()
                        : JsonConvert.DeserializeObject<ParametrosEspeciaisIATO>(this.parametrosBalancaTO.ParametrosEspeciaisIAData);
                } 
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// When fields were changed, the form closes only if the user answers Yes; otherwise it
        /// stays open. Unchanged forms close without asking.
        /// </summary>
        private void btnFechar_Click(object sender, EventArgs e)
        {
            if (this.AlterouCampos(sender, e))
            {
                int idTag = System.Convert.ToInt32("1150");
                if (DialogResult.Yes == CustomMessageBox.Alerta(this, idTag, MessageBoxButtons.YesNo))
                {
                    this.Close();
                    return;
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Returns true when any of the four controls differs from ParametrosEspeciaisIA. For
        /// example, a Limite of 0.55 on screen against 0.50 loaded counts as changed.
        /// </summary>
        private bool AlterouCampos(object sender, EventArgs e)
        {
            return !(this.numReconhecimentoItensCorrelatos.Value == this.parametrosBalancaTO.ParametrosEspeciaisIA.ReconhecimentoItemCorrelatos
                && this.ckAgrupamentoTeclas.Checked == this.parametrosBalancaTO.ParametrosEspeciaisIA.UtilizaAgrupamentoTeclas
                && (EnumTipoExibicaoReconhecimentoItens)this.cbTipoTecladoItens.SelectedValue == this.parametrosBalancaTO.ParametrosEspeciaisIA.TipoExibicaoReconhecimento
                && this.numLimite.Value == this.parametrosBalancaTO.ParametrosEspeciaisIA.Limite);
        }
        private void cbGeracaoOperador_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ao perder o foco (Leave) do NumericUpDown, faz a validação e verifica se o texto está vázio (Null/Empty)
        /// Hoje comportamento do controle NumericUpDown aceita valor vazio no Texto.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumericUpDown_Leave(object sender, EventArgs e)
        {
            // Shared by both numeric fields through their Leave event; any other sender is
            // ignored.
            NumericUpDown numericUpDown = sender as NumericUpDown;

            if (numericUpDown == null)
            {
                return;
            }

            // Any Value below Minimum is raised to Minimum when the field loses focus.
            if (numericUpDown.Value < numericUpDown.Minimum)
            {
                numericUpDown.Value = numericUpDown.Minimum;
            }

            // When the user cleared the text, it is refilled with the current Value so the screen
            // shows the number that will be saved.
            if (String.IsNullOrEmpty(numericUpDown.Text))
            {
                numericUpDown.Text = numericUpDown.Value.ToString();
            }
        }

        #endregion

        #region Designer
        /// <summary>
        /// Disposing components also releases the error provider, the tooltip and the combo, which
        /// were created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three sections in pTraducao and adds btnPadrao to the button panel. btnCancelar
        /// is hidden. btnFechar has DialogResult None, so only its Click handler decides whether
        /// the form closes. numLimite's decimals use scale 2, so an increment of 1 means 0.01 and
        /// the initial value of 55 means 0.55. The Load and OnSalvar events are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frConfParametrosEspeciaisIA));
            this.errorProviderParamsIA = new ErrorProvider(this.components);
            this.btnPadrao = new System.Windows.Forms.Button();
            this.tpConfigIA = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label26 = new System.Windows.Forms.Label();
            this.lblReconhecimentoItensCorrelatos = new System.Windows.Forms.Label();
            this.numReconhecimentoItensCorrelatos = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.label29 = new System.Windows.Forms.Label();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLimite = new System.Windows.Forms.Label();
            this.numLimite = new System.Windows.Forms.NumericUpDown();
            this.toolTipInfoParametros = new System.Windows.Forms.ToolTip(this.components);
            this.FParametrosBalancaNegocio = new Alnolor.MGV7.Negocio.Persistencia.ParametroBalancaNegocio();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.cbTipoTecladoItens = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.ckAgrupamentoTeclas = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderParamsIA)).BeginInit();
            this.tpConfigIA.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReconhecimentoItensCorrelatos)).BeginInit();
            this.tableLayoutPanel20.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLimite)).BeginInit();
            this.tableLayoutPanel16.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Margin = new System.Windows.Forms.Padding(4);
            this.pPrincipal.Size = new System.Drawing.Size(676, 205);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnPadrao);
            this.pBotoes.Location = new System.Drawing.Point(590, 0);
            this.pBotoes.Margin = new System.Windows.Forms.Padding(4);
            this.pBotoes.Size = new System.Drawing.Size(86, 205);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnPadrao, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(6, 11);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(2);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(6, 69);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Location = new System.Drawing.Point(7, 13);
            this.btnFechar.Margin = new System.Windows.Forms.Padding(4);
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // pTraducao
            // 
            this.pTraducao.AutoScroll = true;
            this.pTraducao.AutoScrollMargin = new System.Drawing.Size(0, 20);
            this.pTraducao.Controls.Add(this.tableLayoutPanel1);
            this.pTraducao.Controls.Add(this.tableLayoutPanel20);
            this.pTraducao.Controls.Add(this.tpConfigIA);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Margin = new System.Windows.Forms.Padding(4);
            this.pTraducao.Size = new System.Drawing.Size(590, 205);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 158);
            this.pSair.Margin = new System.Windows.Forms.Padding(4);
            this.pSair.Size = new System.Drawing.Size(86, 47);
            // 
            // errorProviderParamsIA
            // 
            this.errorProviderParamsIA.ContainerControl = this;
            // 
            // btnPadrao
            // 
            this.btnPadrao.Image = ((System.Drawing.Image)(resources.GetObject("btnPadrao.Image")));
            this.btnPadrao.Location = new System.Drawing.Point(6, 41);
            this.btnPadrao.Name = "btnPadrao";
            this.btnPadrao.Size = new System.Drawing.Size(75, 23);
            this.btnPadrao.TabIndex = 200009;
            this.btnPadrao.Tag = "3062";
            this.btnPadrao.Text = "PadrãoXX";
            this.btnPadrao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPadrao.UseVisualStyleBackColor = true;
            this.btnPadrao.Click += new System.EventHandler(this.btnPadrao_Click);
            // 
            // tpConfigIA
            // 
            this.tpConfigIA.BackColor = System.Drawing.Color.White;
            this.tpConfigIA.ColumnCount = 1;
            this.tpConfigIA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpConfigIA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tpConfigIA.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tpConfigIA.Controls.Add(this.label8, 0, 0);
            this.tpConfigIA.Location = new System.Drawing.Point(8, 11);
            this.tpConfigIA.Name = "tpConfigIA";
            this.tpConfigIA.RowCount = 2;
            this.tpConfigIA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tpConfigIA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tpConfigIA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tpConfigIA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tpConfigIA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tpConfigIA.Size = new System.Drawing.Size(577, 53);
            this.tpConfigIA.TabIndex = 10042;
            this.tpConfigIA.TabStop = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tpConfigIA.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.11559F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.72154F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.75F));
            this.tableLayoutPanel3.Controls.Add(this.label26, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblReconhecimentoItensCorrelatos, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.numReconhecimentoItensCorrelatos, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 26);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(571, 24);
            this.tableLayoutPanel3.TabIndex = 10022;
            this.tableLayoutPanel3.TabStop = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Dock = System.Windows.Forms.DockStyle.Left;
            this.label26.Location = new System.Drawing.Point(556, 0);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(13, 24);
            this.label26.TabIndex = 10047;
            this.label26.Text = "%";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReconhecimentoItensCorrelatos
            // 
            this.lblReconhecimentoItensCorrelatos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblReconhecimentoItensCorrelatos.AutoSize = true;
            this.lblReconhecimentoItensCorrelatos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReconhecimentoItensCorrelatos.Location = new System.Drawing.Point(17, 5);
            this.lblReconhecimentoItensCorrelatos.Margin = new System.Windows.Forms.Padding(17, 0, 3, 0);
            this.lblReconhecimentoItensCorrelatos.Name = "lblReconhecimentoItensCorrelatos";
            this.lblReconhecimentoItensCorrelatos.Size = new System.Drawing.Size(274, 13);
            this.lblReconhecimentoItensCorrelatos.TabIndex = 10024;
            this.lblReconhecimentoItensCorrelatos.Tag = "123208";
            this.lblReconhecimentoItensCorrelatos.Text = "Percentual de Validação do Reconhecimento de ItemXX";
            this.lblReconhecimentoItensCorrelatos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numReconhecimentoItensCorrelatos
            // 
            this.numReconhecimentoItensCorrelatos.Location = new System.Drawing.Point(475, 2);
            this.numReconhecimentoItensCorrelatos.Margin = new System.Windows.Forms.Padding(2);
            this.numReconhecimentoItensCorrelatos.Name = "numReconhecimentoItensCorrelatos";
            this.numReconhecimentoItensCorrelatos.Size = new System.Drawing.Size(77, 20);
            this.numReconhecimentoItensCorrelatos.TabIndex = 10045;
            this.numReconhecimentoItensCorrelatos.Leave += new System.EventHandler(this.NumericUpDown_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(577, 23);
            this.label8.TabIndex = 10021;
            this.label8.Tag = "123201";
            this.label8.Text = "Configurações de ImagemXX";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(422, 5);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(214, 13);
            this.label3.TabIndex = 200013;
            this.label3.Tag = "123355";
            this.label3.Text = "Forma de Apresentação do Itens na TelaXX";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel20.ColumnCount = 1;
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel20.Controls.Add(this.label29, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.tableLayoutPanel21, 0, 1);
            this.tableLayoutPanel20.Location = new System.Drawing.Point(8, 129);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.RowCount = 2;
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel20.Size = new System.Drawing.Size(577, 55);
            this.tableLayoutPanel20.TabIndex = 10046;
            this.tableLayoutPanel20.TabStop = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(0, 0);
            this.label29.Margin = new System.Windows.Forms.Padding(0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(577, 23);
            this.label29.TabIndex = 10021;
            this.label29.Tag = "2002775";
            this.label29.Text = "Configurações do Reconhecimento de OperadoresXX";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel21.ColumnCount = 2;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel21.Controls.Add(this.lblLimite, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.numLimite, 1, 0);
            this.tableLayoutPanel21.Location = new System.Drawing.Point(3, 26);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 1;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel21.Size = new System.Drawing.Size(571, 26);
            this.tableLayoutPanel21.TabIndex = 10022;
            this.tableLayoutPanel21.TabStop = true;
            // 
            // lblLimite
            // 
            this.lblLimite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLimite.AutoSize = true;
            this.lblLimite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimite.Location = new System.Drawing.Point(3, 6);
            this.lblLimite.Name = "lblLimite";
            this.lblLimite.Size = new System.Drawing.Size(48, 13);
            this.lblLimite.TabIndex = 200012;
            this.lblLimite.Tag = "27548";
            this.lblLimite.Text = "LimiteXX";
            this.lblLimite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numLimite
            // 
            this.numLimite.DecimalPlaces = 2;
            this.numLimite.Dock = System.Windows.Forms.DockStyle.Right;
            this.numLimite.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.numLimite.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numLimite.Location = new System.Drawing.Point(468, 2);
            this.numLimite.Margin = new System.Windows.Forms.Padding(2);
            this.numLimite.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numLimite.Name = "numLimite";
            this.numLimite.Size = new System.Drawing.Size(101, 20);
            this.numLimite.TabIndex = 200011;
            this.numLimite.Value = new decimal(new int[] {
            55,
            0,
            0,
            131072});
            this.numLimite.Leave += new System.EventHandler(this.NumericUpDown_Leave);
            // 
            // toolTipInfoParametros
            // 
            this.toolTipInfoParametros.AutomaticDelay = 1000;
            this.toolTipInfoParametros.AutoPopDelay = 10000;
            this.toolTipInfoParametros.InitialDelay = 300;
            this.toolTipInfoParametros.IsBalloon = true;
            this.toolTipInfoParametros.ReshowDelay = 200;
            this.toolTipInfoParametros.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // FParametrosBalancaNegocio
            // 
            this.FParametrosBalancaNegocio.AdiantaDataEmbalagem = false;
            this.FParametrosBalancaNegocio.ApresentacaoEAN13 = 0;
            this.FParametrosBalancaNegocio.AtivaAcumulados = false;
            this.FParametrosBalancaNegocio.AtivaAcumuladosAtual = false;
            this.FParametrosBalancaNegocio.AtivaApresentacaoRelogio = false;
            this.FParametrosBalancaNegocio.AtivaBeeper = false;
            this.FParametrosBalancaNegocio.AtivaComandoImpr = false;
            this.FParametrosBalancaNegocio.AtivaDataRetroativa = false;
            this.FParametrosBalancaNegocio.AtivaDataSacrificio = false;
            this.FParametrosBalancaNegocio.AtivaGerenciamentoOperadores = false;
            this.FParametrosBalancaNegocio.AtivaImprDataEmbalagem = false;
            this.FParametrosBalancaNegocio.AtivaImprDataValidade = false;
            this.FParametrosBalancaNegocio.AtivaImprHora = false;
            this.FParametrosBalancaNegocio.AtivaImprImagemCabecalho = false;
            this.FParametrosBalancaNegocio.AtivaImprImagemRodape = false;
            this.FParametrosBalancaNegocio.AtivaImprInformacaoExtra = false;
            this.FParametrosBalancaNegocio.AtivaImprInformacaoNutricional = false;
            this.FParametrosBalancaNegocio.AtivaImprLote = false;
            this.FParametrosBalancaNegocio.AtivaImprPLU = false;
            this.FParametrosBalancaNegocio.AtivaImprTara = false;
            this.FParametrosBalancaNegocio.AtivaImprTextoGenerico = false;
            this.FParametrosBalancaNegocio.AtivaModoCodigo = false;
            this.FParametrosBalancaNegocio.AtivaModoComunicaOpera = false;
            this.FParametrosBalancaNegocio.AtivaModoQuebra = false;
            this.FParametrosBalancaNegocio.AtivaModuloSom = false;
            this.FParametrosBalancaNegocio.AtivaReimpressao = false;
            this.FParametrosBalancaNegocio.AtivaSupressao = false;
            this.FParametrosBalancaNegocio.AtivaTaraProgramada = false;
            this.FParametrosBalancaNegocio.AtivaTecla123 = false;
            this.FParametrosBalancaNegocio.AtivaTeclado = false;
            this.FParametrosBalancaNegocio.AtivaTeclaFixaPreco = false;
            this.FParametrosBalancaNegocio.AtivaTeclaImprimir = false;
            this.FParametrosBalancaNegocio.AtivaTeclaLiga = false;
            this.FParametrosBalancaNegocio.AtivaTeclaTara = false;
            this.FParametrosBalancaNegocio.AvancaEtiqueta = true;
            this.FParametrosBalancaNegocio.BloqueiaAtivaTaraPredeterminada = false;
            this.FParametrosBalancaNegocio.BloqueiaImpressaoAtePesoRetornarZero = false;
            this.FParametrosBalancaNegocio.BloqueiaTecladoParaLogin = false;
            this.FParametrosBalancaNegocio.BloqueioImpressaoAbaixoPesoMinimo = false;
            this.FParametrosBalancaNegocio.CamposCadastro = "*";
            this.FParametrosBalancaNegocio.CamposCode128 = null;
            this.FParametrosBalancaNegocio.CamposListaRegistro = "*";
            this.FParametrosBalancaNegocio.CamposQRCode = null;
            this.FParametrosBalancaNegocio.CamposQRCodeLegenda = null;
            this.FParametrosBalancaNegocio.Chave = "PBL_CODIGO";
            this.FParametrosBalancaNegocio.Codigo = "";
            this.FParametrosBalancaNegocio.ColetaAutomaticaFotosTreinamento = false;
            this.FParametrosBalancaNegocio.Conexao = null;
            this.FParametrosBalancaNegocio.ConfiguracaoFormatoData = 0;
            this.FParametrosBalancaNegocio.ConfiguracaoFormatoDataSacrificio = 0;
            this.FParametrosBalancaNegocio.ConfiguracaoFormatoDataValidade = 0;
            this.FParametrosBalancaNegocio.ConfiguracaoGS1 = TipoGS1Enum.Nenhum;
            this.FParametrosBalancaNegocio.ConfiguracaoPermiteAttAutomaticaFirmware = false;
            this.FParametrosBalancaNegocio.ConsideraImgItemParte2aEtq = false;
            this.FParametrosBalancaNegocio.ContarDia = false;
            this.FParametrosBalancaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FParametrosBalancaNegocio.CorFrisoLED = null;
            this.FParametrosBalancaNegocio.DataHora = new System.DateTime(2008, 6, 12, 14, 53, 29, 207);
            this.FParametrosBalancaNegocio.DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 = false;
            this.FParametrosBalancaNegocio.DesativarImpressao = false;
            this.FParametrosBalancaNegocio.Descricao = "";
            this.FParametrosBalancaNegocio.DigitacaoLote = false;
            this.FParametrosBalancaNegocio.DigitoDestaque = 0;
            this.FParametrosBalancaNegocio.EspacamentoLegenda = Alnolor.MGV7.Comuns.Enums.ConfiguracaoLegendaEnum.Normal;
            this.FParametrosBalancaNegocio.ExibeCodigoItemTecladoAcessoRapido = false;
            this.FParametrosBalancaNegocio.ExibePrecoTecladoAcessoRapido = false;
            this.FParametrosBalancaNegocio.Faixa1 = 0D;
            this.FParametrosBalancaNegocio.Faixa2 = 0D;
            this.FParametrosBalancaNegocio.Filtro = null;
            this.FParametrosBalancaNegocio.FlexibilizacaoGeralDados = false;
            this.FParametrosBalancaNegocio.FParametrosBalancaTO = new Alnolor.MGV7.Comuns.TOs.ParametroBalancaTO();
            this.FParametrosBalancaNegocio.GroupBy = null;
            this.FParametrosBalancaNegocio.HabilitaFalaBalanca = false;
            this.FParametrosBalancaNegocio.HabilitaFrisoLED = false;
            this.FParametrosBalancaNegocio.HabilitaIntegracaoMIT = false;
            this.FParametrosBalancaNegocio.HabilitaPrecoPorFaixa = false;
            this.FParametrosBalancaNegocio.HabilitaReconhecimentoOperador = false;
            this.FParametrosBalancaNegocio.Imprime13Digitos = false;
            this.FParametrosBalancaNegocio.ImprimeApenasPrimeiraParteEtq = false;
            this.FParametrosBalancaNegocio.ImprimeDadosFlexiveis = false;
            this.FParametrosBalancaNegocio.ImprimeEmPapelContinuo = false;
            this.FParametrosBalancaNegocio.ImprimeFundoReverso = false;
            this.FParametrosBalancaNegocio.ImprimeIdentificacaoAIQRCode = true;
            this.FParametrosBalancaNegocio.ImprimeInformacaoNutricionalComoQRCode = false;
            this.FParametrosBalancaNegocio.ImprimeLegendaQRCode = false;
            this.FParametrosBalancaNegocio.ImprimeUltimoDigitoEAN13 = true;
            this.FParametrosBalancaNegocio.IndiceAtual = "";
            this.FParametrosBalancaNegocio.InverteImprEtiqueta = false;
            this.FParametrosBalancaNegocio.Join = null;
            this.FParametrosBalancaNegocio.LegendaPreco1 = "Preço1";
            this.FParametrosBalancaNegocio.LegendaPreco2 = "Preço2";
            this.FParametrosBalancaNegocio.LegendaPreco3 = "Preço3";
            this.FParametrosBalancaNegocio.LogErro = null;
            this.FParametrosBalancaNegocio.MensagemErroCadastro = null;
            this.FParametrosBalancaNegocio.MetodoReconhecimentoItem = Alnolor.MGV7.Comuns.Enums.MetodoReconhecimentoItemEnum.ReconhecimentoAutomatico;
            this.FParametrosBalancaNegocio.ModoAutoServico = false;
            this.FParametrosBalancaNegocio.MontaDigitalLinkQRCode = false;
            this.FParametrosBalancaNegocio.NomeCampoSequencial = null;
            this.FParametrosBalancaNegocio.NovoRegistro = false;
            this.FParametrosBalancaNegocio.NumeroDigitosCodigoEAN13 = 0;
            this.FParametrosBalancaNegocio.Ordem = "PBL_CODIGO";
            this.FParametrosBalancaNegocio.OtimizaImpr = false;
            this.FParametrosBalancaNegocio.ParametrosEspeciaisIA = null;
            this.FParametrosBalancaNegocio.ParametrosEspeciaisIAData = null;
            this.FParametrosBalancaNegocio.ParametrosFitaLed = null;
            this.FParametrosBalancaNegocio.ParametrosFitaLedData = null;
            this.FParametrosBalancaNegocio.PermiteConfiguracaoCodigoBarras = false;
            this.FParametrosBalancaNegocio.PermiteImpressaoPrecoUnitarioZerado = true;
            this.FParametrosBalancaNegocio.PesoMinimoParaImpressao = 0;
            this.FParametrosBalancaNegocio.PrecoPromocional = Alnolor.MGV7.Comuns.Enums.PrecoPromocionalEnum.NenhumPreco;
            this.FParametrosBalancaNegocio.PrecoSolicitado = false;
            this.FParametrosBalancaNegocio.RealizaAuditoria = false;
            this.FParametrosBalancaNegocio.SalvarEmLote = false;
            this.FParametrosBalancaNegocio.Senha = "";
            this.FParametrosBalancaNegocio.SolicitaDataValidadeInvesDias = false;
            this.FParametrosBalancaNegocio.SolicitaNumeroEtiquetasAoImprimirItemEan13 = false;
            this.FParametrosBalancaNegocio.StringConexao = null;
            this.FParametrosBalancaNegocio.SuprimirRDC429_AltoEm = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_ColPorcao100g = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_ColVD = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_LinhaPorcao = false;
            this.FParametrosBalancaNegocio.SuprimirRDC429_PorcaoEmbalagem = false;
            this.FParametrosBalancaNegocio.Tabela = "tbParametrosBalanca";
            this.FParametrosBalancaNegocio.TabelaModoSupervisao = "";
            this.FParametrosBalancaNegocio.TabelaRegistrosEmLote = null;
            this.FParametrosBalancaNegocio.TamanhoLegenda = Alnolor.MGV7.Comuns.Enums.ConfiguracaoLegendaEnum.Normal;
            this.FParametrosBalancaNegocio.TempoEmSegundosParaRetornarTelaPrincipal = 0;
            this.FParametrosBalancaNegocio.TempoVisualizacaoDescritivo = Alnolor.MGV7.Comuns.Enums.TempoVisualizacaoDisplayEnum.Normal;
            this.FParametrosBalancaNegocio.TempoVisualizacaoPreco = Alnolor.MGV7.Comuns.Enums.TempoVisualizacaoDisplayEnum.Normal;
            this.FParametrosBalancaNegocio.TipoQRCode = cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode.NaoUtilizar;
            this.FParametrosBalancaNegocio.TipoReconhecimentoItem = Alnolor.MGV7.Comuns.Enums.ReconhecimentoItemEnum.Nenhum;
            this.FParametrosBalancaNegocio.TiposDeSolicitacaoTara = cloud.zalvivik.MGV.Shared.Enum.EnumTiposSolicitacoesTara.Digitada;
            this.FParametrosBalancaNegocio.ToleranciaMinutosFalhaConexaoMGV = 10;
            this.FParametrosBalancaNegocio.TrabalharDesconectado = true;
            this.FParametrosBalancaNegocio.Transaction = null;
            this.FParametrosBalancaNegocio.UltimaExcecao = null;
            this.FParametrosBalancaNegocio.UrlDigitalLink = "https://links.example/dl/gs1/";
            this.FParametrosBalancaNegocio.UtilizaIndicadorUso = false;
            this.FParametrosBalancaNegocio.UtilizaSP = false;
            this.FParametrosBalancaNegocio.ValorCampoSequencial = 0;
            this.FParametrosBalancaNegocio.ValorDigito128Personalizavel = 0;
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel16.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel16.ColumnCount = 3;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.72028F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.7972F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.33094F));
            this.tableLayoutPanel16.Controls.Add(this.cbTipoTecladoItens, 2, 0);
            this.tableLayoutPanel16.Controls.Add(this.ckAgrupamentoTeclas, 0, 0);
            this.tableLayoutPanel16.Location = new System.Drawing.Point(3, 27);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 1;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel16.Size = new System.Drawing.Size(572, 23);
            this.tableLayoutPanel16.TabIndex = 10052;
            this.tableLayoutPanel16.TabStop = true;
            // 
            // cbTipoTecladoItens
            // 
            this.cbTipoTecladoItens.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbTipoTecladoItens.ControleNavegacao = null;
            this.cbTipoTecladoItens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoTecladoItens.FormattingEnabled = true;
            this.cbTipoTecladoItens.Location = new System.Drawing.Point(474, 2);
            this.cbTipoTecladoItens.Margin = new System.Windows.Forms.Padding(2);
            this.cbTipoTecladoItens.Name = "cbTipoTecladoItens";
            this.cbTipoTecladoItens.Obrigatorio = false;
            this.cbTipoTecladoItens.Size = new System.Drawing.Size(96, 21);
            this.cbTipoTecladoItens.TabIndex = 200011;
            this.cbTipoTecladoItens.ValidaMesmoInvisivelOuDisable = false;
            // 
            // ckAgrupamentoTeclas
            // 
            this.ckAgrupamentoTeclas.AutoSize = true;
            this.ckAgrupamentoTeclas.ControleNavegacao = null;
            this.ckAgrupamentoTeclas.Location = new System.Drawing.Point(19, 3);
            this.ckAgrupamentoTeclas.Margin = new System.Windows.Forms.Padding(19, 3, 3, 0);
            this.ckAgrupamentoTeclas.Name = "ckAgrupamentoTeclas";
            this.ckAgrupamentoTeclas.Size = new System.Drawing.Size(184, 17);
            this.ckAgrupamentoTeclas.TabIndex = 200012;
            this.ckAgrupamentoTeclas.Tag = "123354";
            this.ckAgrupamentoTeclas.Text = "Utiliza Agrupamento de TeclasXX";
            this.ckAgrupamentoTeclas.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel16, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 70);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(578, 53);
            this.tableLayoutPanel1.TabIndex = 10047;
            this.tableLayoutPanel1.TabStop = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(578, 23);
            this.label2.TabIndex = 10021;
            this.label2.Tag = "123353";
            this.label2.Text = "Tela de Retorno do Reconhecimento de ItensXX";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frConfParametrosEspeciaisIA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(676, 205);
            this.ControlBox = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frConfParametrosEspeciaisIA";
            this.Tag = "123200";
            this.Text = "Parâmetros Especiais de IAXX";
            this.OnSalvar += new System.EventHandler(this.frConfParametrosEspeciais_OnSalvar);
            this.Load += new System.EventHandler(this.frConfParametrosEspeciais_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderParamsIA)).EndInit();
            this.tpConfigIA.ResumeLayout(false);
            this.tpConfigIA.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numReconhecimentoItensCorrelatos)).EndInit();
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel20.PerformLayout();
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLimite)).EndInit();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
