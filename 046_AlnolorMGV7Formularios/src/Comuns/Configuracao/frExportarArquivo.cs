/*
 * Windows Forms screen that turns ticked boxes into a list of ExportaArquivoTO entries and hands
 * them one by one to a shared ExportacaoArquivo. Load picks the mode. With a logged store it loads
 * that store's configuration, hides boxes for inactive registries and fills the department combo.
 * In multi-store mode it uses store code 0 and shows the store list. An export run validates the
 * selection, reloads the configuration and asks for options, folder and separator. It then builds
 * the list panel by panel, maps each box to an entity, validates every entry with Yes/No prompts,
 * and only then writes the files and offers any logs. In multi-store mode btnExportar_Click
 * repeats the run for each store, with InformacoesMGV.LojaLogada pointed at that store and the
 * boxes gated against a selection snapshot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Persistencia;
using System.IO;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Export form. Each ticked box becomes an ExportaArquivoTO, which is validated, confirmed if
    /// it would overwrite a file, and written for the logged store or for each listed store in
    /// turn.
    /// </summary>
    public class frExportarArquivo : frManutencaoEspecifico
    {
        /// <summary>
        /// Created in the Load handler and shared by every file and store. Each validation and each
        /// export sets NumeroUnidadeNegocio to the current store before calling it.
        /// </summary>
        private ExportacaoArquivo ExportarArquivo;
        /// <summary>
        /// Separator returned by frExportarArquivoSeparador. It starts empty and is copied into
        /// ExportarArquivo before each file is written.
        /// </summary>
        private String FSeparadorEscolhido = "";
        /// <summary>
        /// ExportaArquivoValido shows the success message only while this is 0. It starts at 0.
        /// </summary>
        private int error = 0;
        /// <summary>
        /// Stores keyed by string. Only the values are used: Load lists their codes and
        /// btnExportar_Click loops over them.
        /// </summary>
        private Dictionary<String, LojaBalancasTO> FListaLojaBalancas;
        /// <summary>
        /// Rebuilt by ValidaSelecaoParaLoja for each store. VerificaLog adds one log path per
        /// entity that was ticked in the snapshot but whose registry is inactive for that store.
        /// </summary>
        private Dictionary<EntidadeExportacaoEnum, String> lstLogTodasLojas;
        /// <summary>
        /// Copy of the supplier box's Checked state, taken in VerificaSelecaoPadrao.
        /// ValidaSelecaoParaLoja ANDs it with each store's lot-registry setting to decide whether
        /// the supplier box stays enabled.
        /// </summary>
        private Boolean FUtilizaCadastroFornecedorLote;
        /// <summary>
        /// A snapshot of the selection, taken before a multi-store run. It is null until
        /// VerificaSelecaoPadrao runs, and ValidaSelecaoParaLoja and VerificaLog index it.
        /// </summary>
        Dictionary<CadastrosSistemaEnum, Boolean> dicSelecaoPadrao;
        /// <summary>
        /// Null in multi-store mode until btnExportar_Click creates one for each store.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;

        /// <summary>
        /// Designer controls follow. The FlowLayoutPanel that holds each box decides which
        /// validation pass sees it and which export loop reads it.
        /// </summary>
        private System.Windows.Forms.GroupBox gbArquivosGerenciamento;
        private System.Windows.Forms.FlowLayoutPanel pOpcoesGerenciamento;
        private System.Windows.Forms.CheckBox ckArquivoCampoExtra1;
        private System.Windows.Forms.CheckBox ckArquivoCampoExtra2;
        private System.Windows.Forms.CheckBox ckArquivoConservacoes;
        private System.Windows.Forms.CheckBox ckArquivoFracionadores;
        private System.Windows.Forms.CheckBox ckArquivoTaras;
        private System.Windows.Forms.CheckBox ckArquivoFornecedores;
        private System.Windows.Forms.CheckBox ckArquivoInformacoesNutricionais;
        private System.Windows.Forms.CheckBox ckArquivoInformacoesExtra;
        private System.Windows.Forms.CheckBox ckArquivoMensagens;
        private System.Windows.Forms.CheckBox ckArquivoDepartamentos;
        private System.Windows.Forms.CheckBox ckArquivoParametrosBalanca;
        private System.Windows.Forms.CheckBox ckArquivoBalancas;
        /// <summary>
        /// Its CheckedChanged handler enables cbDepartamento. When it is ticked,
        /// ValidaDadosExportacao also requires a real department row.
        /// </summary>
        private System.Windows.Forms.CheckBox ckArquivoItensPadraoMGV3;
        /// <summary>
        /// One box that maps to different item entities depending on the configured PadraoItem.
        /// </summary>
        private System.Windows.Forms.CheckBox ckArquivoItens;
        private System.Windows.Forms.CheckBox ckArquivoTeclas;
        private System.Windows.Forms.CheckBox ckArquivoPrecosPromocionais;
        private System.Windows.Forms.CheckBox ckArquivoConfiguracao;
        private System.Windows.Forms.CheckBox ckArquivoAcumulados;
        private System.Windows.Forms.CheckBox ckArquivoGeral;
        private System.Windows.Forms.Label lbDepartamento;
        /// <summary>
        /// Bound in AtualizaListaDepartamento with DPT_NOME shown and DPT_CODIGO as value. The
        /// designer starts it disabled, and it is enabled only while the MGV III box is ticked.
        /// </summary>
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbDepartamento;
        /// <summary>
        /// Folder dialog shown only with fixed file names. The path the user picks is what
        /// AtribuiSelecionados joins to each fixed file name.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog FdPastaExportacao;
        /// <summary>
        /// Reset and reconfigured at the start of every run. With variable names it is shown once
        /// for each ticked file.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog FdArquivoExportacao;
        private System.Windows.Forms.CheckBox ckArquivoGlaciamento;
        private System.Windows.Forms.CheckBox ckArquivoOperadores;
        private System.Windows.Forms.CheckBox ckOperadoresTransacoes;
        private System.Windows.Forms.CheckBox ckOperadoresTransacoesTotal;
        private System.Windows.Forms.GroupBox gbArquivosConfiguracao;
        private System.Windows.Forms.FlowLayoutPanel pOpcoesConfiguracao;
        private System.Windows.Forms.CheckBox ckDeptosBal;
        private System.Windows.Forms.GroupBox gbArquivosCadastro;
        private System.Windows.Forms.FlowLayoutPanel pOpcoesCadastro;
        private System.Windows.Forms.GroupBox gbArquivosMGVIII;
        private System.Windows.Forms.FlowLayoutPanel pOpcoesMGVIII;
        /// <summary>
        /// Its visibility is set only by DesabilitaEntidades. In multi-store mode it keeps its
        /// designer visibility, so RealizaExportacao reads its panel.
        /// </summary>
        private System.Windows.Forms.GroupBox gbTransacoes;
        private System.Windows.Forms.FlowLayoutPanel pOpcoesValidade;
        private System.Windows.Forms.CheckBox ckArquivoTransacoes;
        private System.Windows.Forms.CheckBox ckArquivoCampoExtra3;
        private System.Windows.Forms.CheckBox ckArquivoCampoExtra4;
        private System.Windows.Forms.CheckBox ckArquivoMidias;
        private System.Windows.Forms.GroupBox grpLojas;
        /// <summary>
        /// Read-only list of store codes. Load replaces the designer text in multi-store mode, and
        /// btnExportar_Click inserts the text into the confirmation prompt.
        /// </summary>
        private System.Windows.Forms.TextBox txtRelacaodeLojas;
        /// <summary>
        /// Container freed in Dispose. cbDepartamento is constructed with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used when the form is opened without a store list. Multi-store mode needs the other
        /// constructor, because Load enumerates that list.
        /// </summary>
        public frExportarArquivo()
        {
            // Must run first, because every handler and field access below uses the controls it
            // creates.
            InitializeComponent();
        }

        /// <summary>
        /// The store list is read only when ModoCentral is on and no store is logged in. The
        /// parameterless constructor leaves it null.
        /// </summary>
        public frExportarArquivo(Dictionary<String, LojaBalancasTO> listaLojaBalancas): this()
        {
            // The caller's dictionary is kept by reference, so Load and the export loop see its
            // contents as they are at that time.
            FListaLojaBalancas = listaLojaBalancas;
        }

        /// <summary>
        /// Runs when the form loads. It decides the mode from InformacoesMGV and prepares
        /// ExportarArquivo, the department combo and box visibility before any export can start.
        /// </summary>
        private void frExportarArquivo_Load(object sender, EventArgs e)
        {
            try
            {
                FuncionalidadesSistemaNegocio.CarregaListas();
                // One exporter instance serves every file of every run on this form.
                ExportarArquivo = new ExportacaoArquivo();

                // The same two-part test is repeated in btnExportar_Click and RealizaExportacao.
                // The export loop restores LojaLogada to null, so the test still holds after a
                // multi-store run.
                if (InformacoesMGV.ModoCentral && InformacoesMGV.LojaLogada == null)
                {
                    // Without a logged store, 0 is used as the unit. AtualizaListaDepartamento(0)
                    // disables the standard MGV III group, so that file cannot be chosen in
                    // multi-store mode.
                    ExportarArquivo.NumeroUnidadeNegocio = 0;
                    AtualizaListaDepartamento(0);
                    String emcodel = String.Empty;
                    // The store list must be set in this mode. A null list throws here, and the
                    // catch below logs it and leaves the text box with its designer text.
                    foreach (KeyValuePair<String, LojaBalancasTO> item in FListaLojaBalancas)
                    {
                        // ToString("000") pads to at least three digits: code 7 becomes "007", and
                        // code 1234 stays "1234".
                        emcodel += ", " + item.Value.Loja.CodigoInt.ToString("000");
                    }
                    // Each code was appended as ", " plus three digits. Substring(1) drops the
                    // leading comma and Trim drops the space. Example: stores 1 and 7 give ", 001,
                    // 007", then "001, 007". With an empty list the string is empty, Substring(1)
                    // throws, and the catch below logs it.
                    emcodel = emcodel.Substring(1).Trim();
                    txtRelacaodeLojas.Text = emcodel;
                }
                else
				{
                    // Also taken when ModoCentral is off. LojaLogada must then be non-null, or
                    // this line throws into the catch and the rest of the setup is skipped.
                    ExportarArquivo.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
                    // The configuration object is bound to the logged store's code.
                    // RealizaExportacao reloads it at the start of every run.
                    FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);    
                    FConfiguracaoAplicacao.CarregaConfiguracaoAtual();
                    // Must follow CarregaConfiguracaoAtual, because DesabilitaEntidades reads the
                    // lot-registry flag from FConfiguracaoAplicacao. In multi-store mode it is not
                    // called, and every box stays visible.
                    DesabilitaEntidades();
                    // Loads this store's departments and enables the MGV III group.
                    AtualizaListaDepartamento(InformacoesMGV.LojaLogada.CodigoInt);
                    this.grpLojas.Visible = false;
                    // The store list applies only to multi-store mode. The form shrinks by the
                    // group's height so no gap remains.
                    this.Height -= this.grpLojas.Height;
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the class name, the method name and the current user,
                // then shown by TrataException. The form stays open with whatever setup finished
                // before the failure.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO
                    , ex
                    , GetType().ToString()
                    , System.Reflection.MethodInfo.GetCurrentMethod().Name
                    , InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        #region Eventos Controles

        /// <summary>
        /// Wired in InitializeComponent only to the MGV III box, so the cast of sender to CheckBox
        /// below always succeeds.
        /// </summary>
        private void ckArquivoItensPadraoMGV3_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                cbDepartamento.Enabled = true;
            }
            else
            {
                cbDepartamento.Enabled = false;
                // Clearing the text leaves no department chosen once the MGV III box is unchecked.
                cbDepartamento.Text = "";
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Loads the store's departments into the MGV III combo. A code of 0 means no store and
        /// only disables that group.
        /// </summary>
        private void AtualizaListaDepartamento(int lojaLogada)
        {
            // A failure in the department query is logged and shown. The combo then keeps any
            // earlier binding.
            try
            {
                // 0 is the multi-store marker from Load. The group stays disabled and the combo is
                // left unbound.
                if (lojaLogada == 0)
                    gbArquivosMGVIII.Enabled = false;
                else
                {
                    gbArquivosMGVIII.Enabled = true;
                    //Todos os departamentos da loja.
                    DepartamentoNegocio depNegocio = new DepartamentoNegocio(lojaLogada);
                    // Uses the first table of the "selecionarTodos" result. The department code
                    // sets the query's scope through the DepartamentoNegocio constructor.
                    DataTable dtTmp = depNegocio.Seleciona("selecionarTodos").Tables[0];
                    if (dtTmp.Rows.Count > 0)
                    {
                        // A blank row at index 0 stands for "no department". ValidaDadosExportacao
                        // rejects SelectedIndex <= 0, and the blank row's value is DBNull, so
                        // ProcessaArquivosExportacao leaves the department code unset. With no
                        // departments no row is added and SelectedIndex stays -1, which is also
                        // rejected.
                        DataRow dr = dtTmp.NewRow();
                        dtTmp.Rows.InsertAt(dr, 0);
                    }

                    // DisplayMember and ValueMember are set after DataSource. SelectedValue then
                    // yields DPT_CODIGO, which ProcessaArquivosExportacao copies into the
                    // department TO.
                    cbDepartamento.DataSource = dtTmp;
                    cbDepartamento.DisplayMember = "DPT_NOME";
                    cbDepartamento.ValueMember = "DPT_CODIGO";
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO
                    , ex
                    , GetType().ToString()
                    , System.Reflection.MethodInfo.GetCurrentMethod().Name
                    , InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Hides the boxes of registries not active in the system. Called only when a single store
        /// is logged in.
        /// </summary>
        private void DesabilitaEntidades()
        {
            // Any failure here, including a configuration that did not load, is handled only by
            // ErroConexao. Boxes set before the failure keep their new visibility, and the rest
            // keep their designer state.
            try
            {
                // Each line only shows or hides a box. Boxes not named here, such as items,
                // departments, scales, promotions, configuration, accumulated and general, keep
                // their designer visibility. AtribuiControleSelecionado tests Checked and Enabled,
                // not Visible.
                ckArquivoCampoExtra1.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra1);

                ckArquivoCampoExtra2.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra2);

                ckArquivoCampoExtra3.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra3);

                ckArquivoCampoExtra4.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra4);

                ckArquivoConservacoes.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao);

                ckArquivoFracionadores.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador);

                ckArquivoTaras.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Tara);

                ckArquivoFornecedores.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor);

                ckArquivoInformacoesNutricionais.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoNutricional);

                ckArquivoInformacoesExtra.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra);

                ckArquivoMensagens.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.MensagemPublicitaria);

                ckArquivoTeclas.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Teclado);

                // All three operator boxes follow the single Operadores registry.
                ckArquivoOperadores.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Operadores);

                ckOperadoresTransacoes.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Operadores);

                ckOperadoresTransacoesTotal.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Operadores);

                ckArquivoGlaciamento.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Glaciamento);

                ckArquivoMidias.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Midias);

                // Runs after the Fornecedor check above and can only hide the box, never show it.
                if (!FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote)
                {
                    ckArquivoFornecedores.Visible = false;
                }
                // The transactions group needs both the feature and the access right.
                gbTransacoes.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.TRANSACOESIMPORTADAS) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.ARQUIVO_IMPORTAR_TRANSACAO_VALIDADE);
            }
            catch (Exception)
            {
                ErroConexao();
            }
        }

        /// <summary>
        /// Returns true at the first checked CheckBox. Other controls in the panel are ignored, and
        /// hidden or disabled boxes still count if checked.
        /// </summary>
        private Boolean ValidaControle(FlowLayoutPanel flowLayout)
        {
            Boolean validaSelecionarPelomenosUmItem = false;

            foreach (Control controle in flowLayout.Controls)
            {
                if (controle is CheckBox)
                {
                    if (((CheckBox)controle).Checked == true)
                    {
                        validaSelecionarPelomenosUmItem = true;
                        break;
                    }
                }
            }

            return validaSelecionarPelomenosUmItem;
        }

        /// <summary>
        /// Panels are checked in turn until one has a checked box. Returns false, after showing a
        /// message, when nothing is checked or when the MGV III items file is checked without a
        /// department.
        /// </summary>
        private Boolean ValidaDadosExportacao()
        {
            // Panel order only decides how soon the search stops. The true/false result is the
            // same in any order.
            Boolean validaSelecionarPelomenosUmItem = ValidaControle(pOpcoesCadastro);

            if (!validaSelecionarPelomenosUmItem) validaSelecionarPelomenosUmItem = ValidaControle(pOpcoesConfiguracao);            

            if (!validaSelecionarPelomenosUmItem) validaSelecionarPelomenosUmItem = ValidaControle(pOpcoesGerenciamento);

            if (!validaSelecionarPelomenosUmItem) validaSelecionarPelomenosUmItem = ValidaControle(pOpcoesMGVIII);

            if (!validaSelecionarPelomenosUmItem) validaSelecionarPelomenosUmItem = ValidaControle(pOpcoesValidade);

            

            //Valida se selecionou ao menos um item pra exportar
            if (!validaSelecionarPelomenosUmItem)
            {
                // After this message the method returns false, so RealizaExportacao stops before
                // any dialog opens.
                MostraMensagem("110501");
            }
            else
            {
                //Caso exportar o arquivo padrão 3 sem o departamento preenchido.
                if (ckArquivoItensPadraoMGV3.Checked)
                {
                    // Example: with rows [blank, A, B], choosing A gives index 1 and passes, while
                    // the blank row gives 0 and fails.
                    if (cbDepartamento.SelectedIndex <= 0)
                    {
                        validaSelecionarPelomenosUmItem = false;
                        MostraMensagem("110502");
                    }
                }
            }

            // True only when some box is ticked and, if the MGV III box is ticked, a real
            // department row is selected.
            return validaSelecionarPelomenosUmItem;
        }

        /// <summary>
        /// Wired to the base form's btnSalvar Click in InitializeComponent, so that button starts
        /// the export.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (InformacoesMGV.ModoCentral && InformacoesMGV.LojaLogada == null)
            {
                // The confirmation text takes the store list built in the Load handler as {0}.
                String question = String.Format(TraducaoAlnolor.TraduzTagCache(117049), txtRelacaodeLojas.Text);

                // Any answer but Yes leaves without exporting and without touching LojaLogada or
                // the title.
                if (Mensagem.Confirmacao(this, question) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The title is kept so each store's name can be appended during its run and
                    // the original restored afterwards.
                    String oldTitle = this.Text;
                    // The snapshot is taken once, before the loop. ValidaSelecaoParaLoja and
                    // VerificaLog index dicSelecaoPadrao, so it must exist before either runs.
                    VerificaSelecaoPadrao();
                    // Each store gets its own configuration object and a full run of
                    // RealizaExportacao, with every prompt.
                    foreach (LojaBalancasTO loja in FListaLojaBalancas.Values)
                    {
                        // Later calls read InformacoesMGV.LojaLogada, such as the store code given
                        // to ExportarArquivo and to the validation. So it is pointed at each store
                        // in turn, and set back to null after the loop to keep the form in
                        // multi-store mode.
                        InformacoesMGV.LojaLogada = loja.Loja;                        
                        // The try covers one store only. A failure leaves LojaLogada on that store
                        // until the next iteration or the reset after the loop replaces it.
                        try
                        {
                            // Example: a title "Export" and a store named "North" give "Export -
                            // North" while that store runs.
                            this.Text = oldTitle + " - " + loja.Loja.Nome;
                            // A fresh configuration for this store. RealizaExportacao loads it
                            // before use, and ValidaSelecaoParaLoja loads it again.
                            FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                            // Every dialog that RealizaExportacao opens (accumulated, general,
                            // folder, separator, save file) is shown again for each store.
                            // Cancelling one only ends that store's run, and the loop goes on to
                            // the next store.
                            RealizaExportacao();
                            // Re-enables the boxes that ValidaSelecaoParaLoja may have disabled,
                            // so the next store is judged against the same boxes.
                            HabilitaSelecaoPadrao();
                        }
                        catch (Exception ex)                        
                        {
                            // RealizaExportacao catches its own errors, so an exception here comes
                            // from the title or configuration lines. HabilitaSelecaoPadrao is then
                            // skipped for that store. Tag 59's text takes the exception message as
                            // {0}.
                            string msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(59);
                            msg = String.Format(msg, ex.Message);
                            // An error in one store is shown and the loop continues with the next
                            // store. The title and LojaLogada are restored after the loop.
                            ExibeMensagemPersonalizada(10, msg, "Mensagem de erro", true);
                        }
                    }
                    InformacoesMGV.LojaLogada = null;
                    this.Text = oldTitle;
                }
            }
            else
            {
                // Single-store path: no confirmation, no snapshot, and no per-store gating of the
                // boxes.
                RealizaExportacao();
            }
        }

        /// <summary>
        /// Turns back on exactly the boxes that ValidaSelecaoParaLoja gates. It also runs after the
        /// last store, so the form ends with them all enabled.
        /// </summary>
        private void HabilitaSelecaoPadrao()
        {
            ckArquivoCampoExtra1.Enabled = true;
            ckArquivoCampoExtra2.Enabled = true;
            ckArquivoCampoExtra3.Enabled = true;
            ckArquivoCampoExtra4.Enabled = true;
            ckArquivoConservacoes.Enabled = true;
            ckArquivoFracionadores.Enabled = true;
            ckArquivoTaras.Enabled = true;
            ckArquivoFornecedores.Enabled = true;
            ckArquivoInformacoesNutricionais.Enabled = true;
            ckArquivoInformacoesExtra.Enabled = true;
            ckArquivoMensagens.Enabled = true;
            ckArquivoTeclas.Enabled = true;
            ckArquivoFornecedores.Enabled = true;
            ckArquivoGlaciamento.Enabled = true;
            ckArquivoOperadores.Enabled = true;
            ckArquivoMidias.Enabled = true;
            ckOperadoresTransacoes.Enabled = true;
            ckOperadoresTransacoesTotal.Enabled = true;
        }

        /// <summary>
        /// Records the Checked state of every gated box before any store changes Enabled. Only
        /// Enabled is changed by the gating, never Checked, so one snapshot serves all stores.
        /// </summary>
        private void VerificaSelecaoPadrao()
        {
            //Guarda a configuração padrão de exportação
            dicSelecaoPadrao = new Dictionary<CadastrosSistemaEnum, Boolean>();
            // These keys are the ones ValidaSelecaoParaLoja and VerificaLog read. A key missing
            // here would throw KeyNotFoundException there.
            dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra1] = ckArquivoCampoExtra1.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra2] = ckArquivoCampoExtra2.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra3] = ckArquivoCampoExtra3.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra4] = ckArquivoCampoExtra4.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.Conservacao] = ckArquivoConservacoes.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.Fracionador] = ckArquivoFracionadores.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.Tara] = ckArquivoTaras.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.Fornecedor] = ckArquivoFornecedores.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.InformacaoNutricional] = ckArquivoInformacoesNutricionais.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.InformacaoExtra] = ckArquivoInformacoesExtra.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.MensagemPublicitaria] = ckArquivoMensagens.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.Teclado] = ckArquivoTeclas.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.Glaciamento] = ckArquivoGlaciamento.Checked;
            dicSelecaoPadrao[CadastrosSistemaEnum.Midias] = ckArquivoMidias.Checked;
            // Any of the three operator boxes marks Operadores as chosen, so all three are gated
            // together in ValidaSelecaoParaLoja.
            dicSelecaoPadrao[CadastrosSistemaEnum.Operadores] = (ckArquivoOperadores.Checked || ckOperadoresTransacoes.Checked || ckOperadoresTransacoesTotal.Checked);
            //serializar fornecedor por lote 
            FUtilizaCadastroFornecedorLote = ckArquivoFornecedores.Checked;
        }

        /// <summary>
        /// Realiza a seleção dos arquivos para serem exportados
        /// </summary>
        private void RealizaExportacao()
        {   
            try
            {
                // Built fresh on each run and filled by the panel loops below in panel order.
                IList<ExportaArquivoTO> lstSelecionado = new List<ExportaArquivoTO>();
                // When validation fails, its message has already been shown and nothing else
                // happens.
                if (ValidaDadosExportacao())
                {
                    // Reloaded on every run so that the folder, item layout, supplier layout and
                    // variable-name flag reflect the current store's saved configuration.
                    FConfiguracaoAplicacao.CarregaConfiguracaoAtual();
                    FdArquivoExportacao.Reset();
                    FdArquivoExportacao.InitialDirectory = FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos;
                    // SaveFileDialog.Reset on the line above turns OverwritePrompt back on, so
                    // this must come after the Reset. The overwrite question is asked later, per
                    // file, when ValidaExportacao raises ArquivoJaExisteException.
                    FdArquivoExportacao.OverwritePrompt = false; //Necessário desligar o aviso de sobrescrever para funcionar a validação.

                    // Loaded anew on each run, before the filter choice below reads
                    // AlgoritimoCriptografia.
                    PoliticaSegurancaNegocio politicaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                    politicaNegocio.CarregaPoliticaSegurancaAtual();
                    // The offered extensions depend on the encryption algorithm: TRIPLE_DES gives
                    // .txt/.cad, any other gives .mim/.txt.
                    if (politicaNegocio.FPoliticaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.TRIPLE_DES)
                    {
                        // Filter strings are description|pattern pairs. The first pair lists both
                        // extensions together, and the second allows all files.
                        FdArquivoExportacao.Filter = "(*.txt ou *.cad)|*.txt;*.cad|(*.*)|*.*";
                    }
                    else
                    {
                        FdArquivoExportacao.Filter = "(*.mim ou *.txt)|*.mim;*.txt|(*.*)|*.*";
                    }

                    // Each stays null unless its box is ticked and its dialog returns OK.
                    ExportarGeralTO geralTO = null;
                    ExportarAcumuladosTO acumuladoTO = null;

                    // Runs before the general dialog, so the accumulated options are asked first.
                    if (ckArquivoAcumulados.Checked)
                    {
                        // A new options dialog is created on each run, and its TO is read only
                        // after OK.
                        frExportarArquivoAcumulados frExportarArquivoAcumuladosDialog = new frExportarArquivoAcumulados();
                        DialogResult resultado = frExportarArquivoAcumuladosDialog.ShowDialog(this);
                        if (resultado == DialogResult.OK)
                        {
                            acumuladoTO = frExportarArquivoAcumuladosDialog.ExportarAcumuladosTO;
                        }
                        // Only Cancel aborts the export. Any other result leaves acumuladoTO null,
                        // and AtribuiControleSelecionado then drops the accumulated file without
                        // aborting.
                        if (resultado == DialogResult.Cancel)
                        {
                            return;
                        }                        
                    }

                    if (ckArquivoGeral.Checked)
                    {
                        frExportarArquivoGeral frExportarArquivoGeralDialog = new frExportarArquivoGeral();
                        DialogResult resultado = frExportarArquivoGeralDialog.ShowDialog(this);
                        if (resultado == DialogResult.OK)
                        {
                            geralTO = frExportarArquivoGeralDialog.ExportarGeralTO;
                        }
                        // Same rule as the accumulated dialog: only Cancel aborts, and otherwise a
                        // null geralTO drops the general file.
                        if (resultado == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // Preselects the configured folder. With fixed names, the folder the user then
                    // picks replaces it and is used for every path.
                    FdPastaExportacao.SelectedPath = FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos;
                    // The folder is asked for only with fixed file names. With variable names,
                    // AtribuiSelecionados opens a save dialog per file instead, starting in the
                    // same configured folder.
                    if (!FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel)
                    {
                        if (FdPastaExportacao.ShowDialog(this) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    // The separator dialog appears only when an operator transaction box is
                    // ticked.
                    if (ckOperadoresTransacoes.Checked || ckOperadoresTransacoesTotal.Checked)
                    {
                        frExportarArquivoSeparador frExportarArquivoSeparador = new frExportarArquivoSeparador();
                        frExportarArquivoSeparador.ShowDialog();
                        // Unlike the accumulated and general dialogs, any result other than OK
                        // ends the run here.
                        if (frExportarArquivoSeparador.DialogResult != System.Windows.Forms.DialogResult.OK)
                            return;

                        // FSeparadorEscolhido is a field and is never cleared. A separator chosen
                        // in an earlier run stays set even when no operator transaction box is
                        // checked.
                        FSeparadorEscolhido = frExportarArquivoSeparador.Separador;
                    }
                    // Gating comes after every dialog. The dialogs follow the raw ticks, while the
                    // list built below follows this store's gating.
                    if (InformacoesMGV.ModoCentral && InformacoesMGV.LojaLogada == null)
                        ValidaSelecaoParaLoja();

                    // The panel order fixes the order of lstSelecionado, and so the order of the
                    // save dialogs and of the exports.
                    foreach (Control conf in pOpcoesCadastro.Controls)
                        AtribuiControleSelecionado(conf, lstSelecionado,geralTO,acumuladoTO);
                    foreach (Control conf in pOpcoesConfiguracao.Controls)
                        AtribuiControleSelecionado(conf, lstSelecionado, geralTO, acumuladoTO);
                    foreach (Control conf in pOpcoesMGVIII.Controls)
                        AtribuiControleSelecionado(conf, lstSelecionado, geralTO, acumuladoTO);
                    foreach (Control conf in pOpcoesGerenciamento.Controls)
                        AtribuiControleSelecionado(conf, lstSelecionado,geralTO,acumuladoTO);
                    // The validity panel is read only while its group is visible, which requires
                    // both the feature and the access right.
                    if (this.gbTransacoes.Visible)
                    {
                        foreach (Control conf in pOpcoesValidade.Controls)
                            AtribuiControleSelecionado(conf, lstSelecionado,geralTO,acumuladoTO);
                    }


                    // Even an empty list, for example when every save dialog was cancelled, goes
                    // through and ends without a message.
                    ProcessaArquivosExportacao(lstSelecionado);
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialogs, gating or list building are logged and shown, and this
                // run then ends.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO
                    , ex
                    , GetType().ToString()
                    , System.Reflection.MethodInfo.GetCurrentMethod().Name
                    , InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Geral and Acumulados are added only when their dialog produced a TO. Unchecked boxes and
        /// non-checkbox controls are skipped.
        /// </summary>
        private void AtribuiControleSelecionado(Control controle, IList<ExportaArquivoTO> lstSelecionado,ExportarGeralTO geralTO, ExportarAcumuladosTO acumuladoTO)
        {
            if (controle is CheckBox)
            {
                CheckBox checkedBox = ((CheckBox)controle);

                // Enabled matters here: a box ValidaSelecaoParaLoja disabled for this store is
                // left out of this store's list even though it is still ticked.
                if (checkedBox.Checked && checkedBox.Enabled)
                {
                    EntidadeExportacaoEnum entExportacao = SelecionaEntidadeExportacao(checkedBox);
                    // A fresh TO per box, so no path or option is shared between files.
                    ExportaArquivoTO exportarTo = new ExportaArquivoTO();

                    Boolean isValido = true;

                    // Only Geral and Acumulados need data from their dialogs. Every other entity
                    // counts as valid.
                    switch (entExportacao)
                    {
                        case EntidadeExportacaoEnum.Geral:
                            // A false value drops the box from the list without any message.
                            isValido = geralTO != null;
                            exportarTo.Geral = geralTO;
                            break;
                        case EntidadeExportacaoEnum.Acumulados:
                            isValido = acumuladoTO != null;
                            exportarTo.Acumulados = acumuladoTO;
                            break;
                        default:
                            break;
                    }

                    if (isValido)
                        AtribuiSelecionados(checkedBox, exportarTo, entExportacao, lstSelecionado);
                }
            }
        }

        /// <summary>
        /// Fills CaminhoArquivo and EntidadeExportacao and appends the TO.
        /// ImportaArquivosNomeVariavel decides whether the path comes from a save dialog for each
        /// file or from the chosen folder plus a fixed name.
        /// </summary>
        private void AtribuiSelecionados(CheckBox checkedBox, ExportaArquivoTO exportarTo,EntidadeExportacaoEnum entidade, IList<ExportaArquivoTO> lstSelecionado)
        {
            if (FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel)
            {
                // The title tells the user which file is being named. FileName is cleared so the
                // previous file's name is not offered.
                FdArquivoExportacao.Title = checkedBox.Text;
                FdArquivoExportacao.FileName = String.Empty;

                // With variable names each selected file gets its own save dialog, titled with the
                // checkbox text. Cancel or an empty name skips just this file.
                if (FdArquivoExportacao.ShowDialog(this) != System.Windows.Forms.DialogResult.Cancel)
                {
                        // Path and entity are set before the empty-name test. When that test fails
                        // the TO is not added, so the assignments have no effect.
                        exportarTo.CaminhoArquivo = FdArquivoExportacao.FileName;
                        exportarTo.EntidadeExportacao = entidade;
                        if (String.IsNullOrEmpty(FdArquivoExportacao.FileName)) { return; }
                        lstSelecionado.Add(exportarTo);                  
                }
            }
            else
            {
                String nomeArquivoExportacao = String.Empty;
                String caminhoArquivo = String.Empty;

                if (checkedBox.Equals(ckArquivoGeral) && !exportarTo.Geral.TodosItens)
                {
                    // A single-item general file with a fixed name: the item code is zero-padded
                    // to six digits, so code "42" gives "GERAL000042.txt". Codes longer than six
                    // are kept whole. Geral is never null here, because AtribuiControleSelecionado
                    // drops Geral when its dialog returned no TO.
                    nomeArquivoExportacao = "GERAL" + (((AbstractTO)exportarTo.Geral.Item).Codigo).PadLeft(6, '0') + ".txt";
                }
                else
                {
                    // Every other file, including a general file for all items, takes the name
                    // Enumerador.RecuperaDescricao gives for its entity.
                    nomeArquivoExportacao = Enumerador.RecuperaDescricao(entidade);
                }
                          
            
                // Fixed-name mode: the file name comes from the entity's description and is placed
                // in the chosen folder.
                caminhoArquivo = FdPastaExportacao.SelectedPath + Path.DirectorySeparatorChar;
                // Example: folder C:\Exp and the name GERAL000042.txt give C:\Exp\GERAL000042.txt.
                exportarTo.CaminhoArquivo = caminhoArquivo + nomeArquivoExportacao;                  
                
                exportarTo.EntidadeExportacao = entidade;
                // Entries are appended in the order the boxes are visited, which becomes the
                // validation and export order.
                lstSelecionado.Add(exportarTo);

                // In the ITENSMGVTXITENS layout the items box yields two
                // files: the ItemMGV one mapped in SelecionaEntidadeExportacao, and this
                // extra ItemTX one in the same folder. This happens only with fixed file
                // names.
                if ((checkedBox.Equals(ckArquivoItens) && FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoItem == TipoArquivoItemEnum.ITENSMGVTXITENS)
                    )
                {
                    // The extra TO carries no Geral or Acumulados data. ProcessaArquivosExportacao
                    // attaches the department to it like any other entry.
                    ExportaArquivoTO exportaARquivoAuxiliarTO = new ExportaArquivoTO();                    
                    exportaARquivoAuxiliarTO.CaminhoArquivo = caminhoArquivo + Enumerador.RecuperaDescricao(EntidadeExportacaoEnum.ItemTX);
                    exportaARquivoAuxiliarTO.EntidadeExportacao = EntidadeExportacaoEnum.ItemTX;
                    lstSelecionado.Add(exportaARquivoAuxiliarTO);
                }
            }
        }

        /// <summary>
        /// Seleciona a entidade de exportação correspondente ao checkbox
        /// </summary>
        private EntidadeExportacaoEnum SelecionaEntidadeExportacao(CheckBox ckArquivo)
        {
            // Starting value: a checkbox not matched below, or an item layout that the switch does
            // not handle, yields CampoExtra1.
            EntidadeExportacaoEnum entidade = EntidadeExportacaoEnum.CampoExtra1;

            // Boxes are compared by reference with Equals. The chain is checked top to bottom and
            // stops at the first match.
            if (ckArquivoCampoExtra1.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.CampoExtra1;
            }
            else if (ckArquivoCampoExtra2.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.CampoExtra2;
            }
            else if (ckArquivoCampoExtra3.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.CampoExtra3;
            }
            else if (ckArquivoCampoExtra4.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.CampoExtra4;
            }
            else if (ckArquivoConservacoes.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Conservacao;
            }
            else if (ckArquivoFracionadores.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Fracionador;
            }
            else if (ckArquivoTaras.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Tara;
            }
            else if (ckArquivoFornecedores.Equals(ckArquivo))
            {
                // The single supplier box maps to the lot file or the plain supplier file,
                // depending on the configured layout. SelecionaCheckbox maps both back to this
                // box.
                if (FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.RECFOR)
                {
                    entidade = EntidadeExportacaoEnum.FornecedorREC;
                }
                else
                {
                    // Any supplier layout other than RECFOR gives FornecedorTX.
                    entidade = EntidadeExportacaoEnum.FornecedorTX;
                }
            }
            else if (ckArquivoInformacoesNutricionais.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.InformacaoNutricional;
            }
            else if (ckArquivoInformacoesExtra.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.InformacaoExtra;
            }
            else if (ckArquivoMensagens.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Mensagem;
            }
            else if (ckArquivoDepartamentos.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Departamento;
            }
            else if (ckArquivoParametrosBalanca.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.ParametroBalanca;
            }
            else if (ckArquivoBalancas.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Balanca;
            }
            else if (ckArquivoItensPadraoMGV3.Equals(ckArquivo))
            {
                // Its department is not set here; ProcessaArquivosExportacao copies it from
                // cbDepartamento.
                entidade = EntidadeExportacaoEnum.ItensPadraoMGVIII;
            }
            else if (ckArquivoItens.Equals(ckArquivo))
            {
                switch (FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoItem)
                {
                    case TipoArquivoItemEnum.TXITENS:
                        entidade = EntidadeExportacaoEnum.ItemTX;
                        break;
                    case TipoArquivoItemEnum.CADASTRO:
                        entidade = EntidadeExportacaoEnum.ItemCadastro;
                        break;
                    case TipoArquivoItemEnum.ITENSMGV:
                    case TipoArquivoItemEnum.ITENSMGVTXITENS:
                        entidade = EntidadeExportacaoEnum.ItemMGV;
                        break;
                }
            }
            else if (ckArquivoTeclas.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Teclas;
            }
            else if (ckArquivoPrecosPromocionais.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.PrecoPromocional;
            }
            else if (ckArquivoConfiguracao.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.ConfiguracaoAplicacao;
            }
            else if (ckArquivoAcumulados.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Acumulados;
            }
            else if (ckArquivoGeral.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Geral;
            }
            else if (ckArquivoGlaciamento.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Glaciamento;
            }
            else if (ckArquivoOperadores.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Operador;
            }
            else if (ckOperadoresTransacoes.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.OperadorTransacao;
            }
            else if (ckOperadoresTransacoesTotal.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.OperadorTransacaoTotal;
            }
            else if (ckDeptosBal.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.DeptosBalanca;
            }
            else if (ckArquivoTransacoes.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.TransacoesPendentes;
            }
            else if (ckArquivoMidias.Equals(ckArquivo))
            {
                entidade = EntidadeExportacaoEnum.Midias;
            }
            return entidade;
        }

        /// <summary>
        /// Attaches the department to every entry, validates them all, then exports only those that
        /// passed.
        /// </summary>
        private void ProcessaArquivosExportacao(IList<ExportaArquivoTO> lstSelecionado)
        {
            // Holds the entries that passed validation or whose overwrite the user confirmed.
            IList<ExportaArquivoTO> lstValido = new List<ExportaArquivoTO>();
            try
            {
                DepartamentoTO depItensPadraoMGV3 = new DepartamentoTO();

                // One department object is shared by all entries. When the blank row is chosen, or
                // nothing is, SelectedValue is null or empty and Codigo stays unset.
                if (cbDepartamento.SelectedValue != null && !cbDepartamento.SelectedValue.ToString().Equals(String.Empty))
                {    
                    // SelectedValue is DPT_CODIGO, because of the ValueMember set in
                    // AtualizaListaDepartamento.
                    depItensPadraoMGV3.Codigo = cbDepartamento.SelectedValue.ToString();                  
                }

                // Each entry is validated in list order, and each may prompt the user, before any
                // file is written.
                for (int x = 0; x < lstSelecionado.Count; x++)
                {
                    ExportaArquivoTO selecionado = lstSelecionado[x];
                    selecionado.DepartamentoItensMGV3 = depItensPadraoMGV3;

                    // False means the user refused an overwrite or chose to skip a file whose name
                    // was rejected.
                    if (ValidaExportacaoParaDepartamento(selecionado))
                    {
                        lstValido.Add(selecionado);
                    }
                }

                // Runs only after every entry has been validated. A NomeArquivoException rethrown
                // on a No answer reaches the empty catch below before any file is written, so even
                // entries that already passed are not exported.
                ExportaArquivoValido(lstValido);
            }
            catch (ArquivoJaExisteException)
            {
            }
            catch (NomeArquivoException)
            {
            }
            catch (CampoObrigatorioException cex)
            {
                // Exceptions reaching these handlers come from the validation loop, because
                // ExportaArquivoValido catches its own, so no file has been written yet. A missing
                // required field shows its message and ends the run, while the two file exceptions
                // above end it silently.
                MostraMensagem(cex.Message);
            }
            catch (Exception ex)
            {
                // Any other validation failure is logged and shown, and no file is exported.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO
                    , ex
                    , GetType().ToString()
                    , System.Reflection.MethodInfo.GetCurrentMethod().Name
                    , InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Runs the exports, then either offers the collected error logs or confirms success.
        /// </summary>
        private void ExportaArquivoValido(IList<ExportaArquivoTO> lstValido)
        {
            // One log path per entity for this run. RealizaExportacao adds to it when an export
            // reports a log.
            Dictionary<EntidadeExportacaoEnum, String> lstLog = new Dictionary<EntidadeExportacaoEnum, String>();
            try
            {
                // Files are written in list order. A rethrown encryption error stops the remaining
                // ones.
                foreach (ExportaArquivoTO itemLstValido in lstValido)
                {
                    RealizaExportacao(itemLstValido, lstLog);
                }

                // Any log takes precedence over the success message, even when other files
                // exported without one.
                if (lstLog.Count > 0)
                {
                    Int32 mensagem = Convert.ToInt32("110528");

                    StringBuilder fullLogs = new StringBuilder();
                    int count = 0;
                    foreach (KeyValuePair<EntidadeExportacaoEnum, String> keyPair in lstLog)
                    {
                        string contentLog;
                        // Each log file is read whole with Encoding.Default. A missing or
                        // unreadable log throws into the general catch below, so no summary is
                        // offered.
                        using (StreamReader readerLog = new StreamReader(keyPair.Value, Encoding.Default))
                            contentLog = readerLog.ReadToEnd();
                        // Each log becomes a block headed by the upper-cased text of tag 45, a
                        // running number starting at 1, and the checkbox text, followed by the log
                        // content.
                        fullLogs.Append(String.Format("[{0} {1} - {2}]", TraducaoAlnolor.ObtemInstancia().TraduzTag(45).ToUpper(), ++count, SelecionaCheckbox(keyPair.Key).Text)).Append(Environment.NewLine).Append(contentLog).Append(Environment.NewLine);
                    }

                    // The collected logs are shown only when the user confirms with OK.
                    if (System.Windows.Forms.DialogResult.OK == CustomMessageBox.Confirmacao(this, TraducaoAlnolor.ObtemInstancia().TraduzTag(mensagem), MessageBoxButtons.OKCancel))
                    {
                        //Apresenta detalhes do erro.
                        frDetalhesArquivoLog frDetalhesArquivoLog = new frDetalhesArquivoLog(fullLogs);
                        // Modal and owned by this form. It receives the whole collected text.
                        frDetalhesArquivoLog.ShowDialog(this);
                    }
                }
                else
                {
                    // The success message needs no logs and at least one validated file. If every
                    // file was dropped, nothing is shown.
                    if (lstValido.Count > 0 && error == 0)
                    {
                        Int32 mensagem = Convert.ToInt32("110505");
                        CustomMessageBox.Alerta(this, mensagem);
                    }
                }
            }
            catch (ErroCriptografiaException erroCriptografia)
            {
                // The encryption message is shown with its auxiliary info. Files written before
                // the failure stay written.
                MostraMensagem(erroCriptografia.Message, erroCriptografia.InfoAuxiliar);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO
                    , ex
                    , GetType().ToString()
                    , System.Reflection.MethodInfo.GetCurrentMethod().Name
                    , InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void RealizaExportacao(ExportaArquivoTO exportaArquivoTO
                                        , Dictionary<EntidadeExportacaoEnum, String> lstLog)
        {
            try
            {
                // Set for every file because the one ExportarArquivo instance is shared across
                // files, runs and stores.
                ExportarArquivo.SeparadorEscolhido = FSeparadorEscolhido;
                // Set for every file so the export uses the store currently in LojaLogada, which
                // changes during the multi-store loop.
                ExportarArquivo.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
                // The store code is also passed as an argument, alongside the property set above.
                ExportarArquivo.RealizaExportacao(exportaArquivoTO, InformacoesMGV.LojaLogada.CodigoInt);

            }
            catch (LogArquivoException logEx)
            {
                // The file was exported but produced a log. Its path is kept per entity and
                // offered after all files are done. Add throws if the same entity already has a
                // log; that reaches ExportaArquivoValido's catch and stops the remaining files.
                lstLog.Add(exportaArquivoTO.EntidadeExportacao, logEx.CaminhoArquivoLog);
            }
            catch (ErroCriptografiaException erroCriptografia)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO
                    , erroCriptografia
                    , GetType().ToString()
                    , System.Reflection.MethodInfo.GetCurrentMethod().Name
                    , InformacoesMGV.CodigoUsuarioCorrente);
                // Rethrown so that ExportaArquivoValido shows the encryption message and stops the
                // remaining files. Other errors, handled below, are shown and the loop goes on.
                throw erroCriptografia;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO
                    , ex
                    , GetType().ToString()
                    , System.Reflection.MethodInfo.GetCurrentMethod().Name
                    , InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Returns whether the entry should be exported.
        /// </summary>
        private Boolean ValidaExportacaoParaDepartamento(ExportaArquivoTO exportaArquivoTO)
        {
            try
            {
                // Validation uses the same store code that the export will use.
                ExportarArquivo.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
                // Returns normally when the file can be written as is. The two known problems come
                // back as exceptions handled below, and any other exception passes to
                // ProcessaArquivosExportacao.
                ExportarArquivo.ValidaExportacao(exportaArquivoTO);
                return true;
            }
            catch (ArquivoJaExisteException ex)
            {
                // Example prompt: the box text, a line break, then the translated text with the
                // existing file's path in place of {0}.
                String nomeArquivo = SelecionaCheckbox(exportaArquivoTO.EntidadeExportacao).Text;
                // ex.Message holds a translation tag whose text takes the existing file path as
                // {0}.
                String mensagemErro = nomeArquivo + ":\r\n" + String.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(ex.Message),
                                                                 ex.CaminhoArquivo);

                // Yes keeps the entry, and it is later written over the existing file. No drops
                // only this file.
                if (DialogResult.Yes == CustomMessageBox.Confirmacao(this, mensagemErro, MessageBoxButtons.YesNo))
                {
                    //Salva arquivo com a sobrescrita
                    //Realiza a exportação sem validação
                    return true;
                }
                else
                    return false;
            }
            catch (NomeArquivoException nEx)
            {
                // Built from the box text, the text for nEx.Message, the text for tag 110526 and,
                // on its own line, the target path.
                String nomeArquivo = SelecionaCheckbox(exportaArquivoTO.EntidadeExportacao).Text;
                String mensagemErro = (nomeArquivo) + ":\r\n"
                                        + TraducaoAlnolor.ObtemInstancia().TraduzTag(nEx.Message) + " "
                                        + TraducaoAlnolor.ObtemInstancia().TraduzTag("110526") + "\r\n"
                                        + exportaArquivoTO.CaminhoArquivo;

                if (DialogResult.No == CustomMessageBox.Confirmacao(this, mensagemErro, MessageBoxButtons.YesNo))
                {
                    // Answering No ends the whole export quietly (see ProcessaArquivosExportacao).
                    // Answering Yes drops only this file.
                    throw nEx;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Maps an entity back to its checkbox, whose text labels prompts and log headers. Several
        /// item entities share ckArquivoItens, and any entity not listed falls back to
        /// ckArquivoCampoExtra1.
        /// </summary>
        private CheckBox SelecionaCheckbox(EntidadeExportacaoEnum entidadeArquivo)
        {
            switch (entidadeArquivo)
            {
                case EntidadeExportacaoEnum.CampoExtra1:
                    return this.ckArquivoCampoExtra1;
                case EntidadeExportacaoEnum.CampoExtra2:
                    return this.ckArquivoCampoExtra2;
                case EntidadeExportacaoEnum.CampoExtra3:
                    return this.ckArquivoCampoExtra3;
                case EntidadeExportacaoEnum.CampoExtra4:
                    return this.ckArquivoCampoExtra4;
                case EntidadeExportacaoEnum.Conservacao:
                    return this.ckArquivoConservacoes;
                case EntidadeExportacaoEnum.Fracionador:
                    return this.ckArquivoFracionadores;
                case EntidadeExportacaoEnum.Tara:
                    return this.ckArquivoTaras;
                case EntidadeExportacaoEnum.FornecedorTX:
                    return this.ckArquivoFornecedores;
                case EntidadeExportacaoEnum.FornecedorREC:
                    return this.ckArquivoFornecedores;
                case EntidadeExportacaoEnum.InformacaoNutricional:
                    return this.ckArquivoInformacoesNutricionais;
                case EntidadeExportacaoEnum.InformacaoExtra:
                    return this.ckArquivoInformacoesExtra;
                case EntidadeExportacaoEnum.Mensagem:
                    return this.ckArquivoMensagens;
                case EntidadeExportacaoEnum.Departamento:
                    return this.ckArquivoDepartamentos;
                case EntidadeExportacaoEnum.ParametroBalanca:
                    return this.ckArquivoParametrosBalanca;
                case EntidadeExportacaoEnum.Balanca:
                    return this.ckArquivoBalancas;
                case EntidadeExportacaoEnum.ItensPadraoMGVIII:
                    return this.ckArquivoItensPadraoMGV3;
                case EntidadeExportacaoEnum.ItemMGV:
                    return this.ckArquivoItens;
                case EntidadeExportacaoEnum.ItemCadastro:
                    return this.ckArquivoItens;
                case EntidadeExportacaoEnum.ItemTX:
                    return this.ckArquivoItens;
                case EntidadeExportacaoEnum.ItemMgvTX:
                    return this.ckArquivoItens;
                case EntidadeExportacaoEnum.Teclas:
                    return this.ckArquivoTeclas;
                case EntidadeExportacaoEnum.PrecoPromocional:
                    return this.ckArquivoPrecosPromocionais;
                case EntidadeExportacaoEnum.ConfiguracaoAplicacao:
                    return this.ckArquivoConfiguracao;
                case EntidadeExportacaoEnum.Acumulados:
                    return this.ckArquivoAcumulados;
                case EntidadeExportacaoEnum.Geral:
                    return this.ckArquivoGeral;
                case EntidadeExportacaoEnum.Operador:
                    return this.ckArquivoOperadores;
                case EntidadeExportacaoEnum.Glaciamento:
                    return this.ckArquivoGlaciamento;
                case EntidadeExportacaoEnum.OperadorTransacao:
                    return this.ckOperadoresTransacoes;
                case EntidadeExportacaoEnum.OperadorTransacaoTotal:
                    return this.ckOperadoresTransacoesTotal;
                case EntidadeExportacaoEnum.TransacoesPendentes:
                    return ckArquivoTransacoes;
                case EntidadeExportacaoEnum.Midias:
                    return ckArquivoMidias;
                default:
                    return this.ckArquivoCampoExtra1;
            }
        }

        #endregion

        #region Métodos Auxiliares
        /// <summary>
        /// Gates the boxes for the current store in multi-store mode. It is called from
        /// RealizaExportacao after the dialogs and before the list is built. It reads the store's
        /// registry dictionary, disables boxes whose registry is off, applies the lot-registry rule
        /// for suppliers, and writes an error log for each registry that was ticked but is inactive
        /// here.
        /// </summary>
        private void ValidaSelecaoParaLoja()
        {
            Dictionary<CadastrosSistemaEnum, Boolean> dic = null;
            // The business object is disposed by the using block once the dictionary is read, and
            // only the returned dictionary is kept.
            using (FuncionalidadesSistemaNegocio neg = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                dic = neg.DicionarioDeCadastrosDoSistema();
            }
            // A box stays enabled only when it was checked in the snapshot and the registry is
            // active for this store. The dic indexer throws if the store's dictionary lacks a key.
            // The three operator boxes share the Operadores entry.
            ckArquivoCampoExtra1.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra1] & dic[CadastrosSistemaEnum.CampoExtra1];
            ckArquivoCampoExtra2.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra2] & dic[CadastrosSistemaEnum.CampoExtra2];
            ckArquivoCampoExtra3.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra3] & dic[CadastrosSistemaEnum.CampoExtra3];
            ckArquivoCampoExtra4.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra4] & dic[CadastrosSistemaEnum.CampoExtra4];
            ckArquivoConservacoes.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Conservacao] & dic[CadastrosSistemaEnum.Conservacao];
            ckArquivoFracionadores.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Fracionador] & dic[CadastrosSistemaEnum.Fracionador];
            ckArquivoTaras.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Tara] & dic[CadastrosSistemaEnum.Tara];
            ckArquivoFornecedores.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Fornecedor] & dic[CadastrosSistemaEnum.Fornecedor];
            ckArquivoInformacoesNutricionais.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.InformacaoNutricional] & dic[CadastrosSistemaEnum.InformacaoNutricional];
            ckArquivoInformacoesExtra.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.InformacaoExtra] & dic[CadastrosSistemaEnum.InformacaoExtra];
            ckArquivoMensagens.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.MensagemPublicitaria] & dic[CadastrosSistemaEnum.MensagemPublicitaria];
            ckArquivoTeclas.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Teclado] & dic[CadastrosSistemaEnum.Teclado];
            ckArquivoGlaciamento.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Glaciamento] & dic[CadastrosSistemaEnum.Glaciamento];
            ckArquivoMidias.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Midias] & dic[CadastrosSistemaEnum.Midias];
            ckArquivoOperadores.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Operadores] & dic[CadastrosSistemaEnum.Operadores];
            ckOperadoresTransacoes.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Operadores] & dic[CadastrosSistemaEnum.Operadores];
            ckOperadoresTransacoesTotal.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Operadores] & dic[CadastrosSistemaEnum.Operadores];
            // Reloaded so that the supplier rule below reads the current store's saved setting.
            FConfiguracaoAplicacao.CarregaConfiguracaoAtual();
            // Replaces the supplier rule set above: for suppliers, the store's lot-registry
            // setting decides, not the registry dictionary.
            ckArquivoFornecedores.Enabled = FUtilizaCadastroFornecedorLote & FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;
            // Rebuilt on each call, so entries from an earlier store never meet VerificaLog's Add.
            lstLogTodasLojas = new Dictionary<EntidadeExportacaoEnum, String>();
            // Each call pairs a registry with a fixed log file name and the entity key under which
            // the log path is stored.
            VerificaLog(CadastrosSistemaEnum.CampoExtra1, "ErroExportacaoCampoExtra1.log", EntidadeExportacaoEnum.CampoExtra1, dic);
            VerificaLog(CadastrosSistemaEnum.CampoExtra2, "ErroExportacaoCampoExtra2.log", EntidadeExportacaoEnum.CampoExtra2, dic);
            VerificaLog(CadastrosSistemaEnum.CampoExtra3, "ErroExportacaoCampoExtra3.log", EntidadeExportacaoEnum.CampoExtra3, dic);
            VerificaLog(CadastrosSistemaEnum.CampoExtra4, "ErroExportacaoCampoExtra4.log", EntidadeExportacaoEnum.CampoExtra4, dic);
            VerificaLog(CadastrosSistemaEnum.Conservacao, "ErroExportacaoConservacao.log", EntidadeExportacaoEnum.Conservacao, dic);
            VerificaLog(CadastrosSistemaEnum.Fracionador, "ErroExportacaoFracionador.log", EntidadeExportacaoEnum.Fracionador, dic);
            VerificaLog(CadastrosSistemaEnum.Tara, "ErroExportacaoTara.log", EntidadeExportacaoEnum.Tara, dic);
            // Supplier logs are stored under FornecedorREC, whatever the configured supplier
            // layout.
            VerificaLog(CadastrosSistemaEnum.Fornecedor, "ErroExportacaoFornecedor.log", EntidadeExportacaoEnum.FornecedorREC, dic);
            VerificaLog(CadastrosSistemaEnum.InformacaoNutricional, "ErroExportacaoInformacaoNutricional.log", EntidadeExportacaoEnum.InformacaoNutricional, dic);
            VerificaLog(CadastrosSistemaEnum.InformacaoExtra, "ErroExportacaoInformacaoExtra.log", EntidadeExportacaoEnum.InformacaoExtra, dic);
            VerificaLog(CadastrosSistemaEnum.MensagemPublicitaria, "ErroExportacaoMensagem.log", EntidadeExportacaoEnum.Mensagem, dic);
            VerificaLog(CadastrosSistemaEnum.Teclado, "ErroExportacaoTeclas.log", EntidadeExportacaoEnum.Teclas, dic);
            VerificaLog(CadastrosSistemaEnum.Midias, "ErroExportacaoMidias.log", EntidadeExportacaoEnum.Midias, dic);
            // Runs only when suppliers were ticked in the snapshot, this store does not use the
            // lot registry, and no supplier log exists yet. The ContainsKey test keeps the Add
            // inside VerificaLog from meeting a duplicate key. VerificaLog still applies its own
            // test against the registry dictionary.
            if (FUtilizaCadastroFornecedorLote && FUtilizaCadastroFornecedorLote != FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote && !lstLogTodasLojas.ContainsKey(EntidadeExportacaoEnum.FornecedorREC))
                VerificaLog(CadastrosSistemaEnum.Fornecedor, "ErroExportacaoFornecedor.log", EntidadeExportacaoEnum.FornecedorREC, dic);
            VerificaLog(CadastrosSistemaEnum.Glaciamento, "ErroExportacaoGlaciamento.log", EntidadeExportacaoEnum.Glaciamento, dic);
            // The three operator boxes share one log, stored under Operador.
            VerificaLog(CadastrosSistemaEnum.Operadores, "ErroExportacaoOperador.log", EntidadeExportacaoEnum.Operador, dic);  
        }

        /// <summary>
        /// Writes an error log only for a registry that was checked in the snapshot but is inactive
        /// for this store. The log path is kept in lstLogTodasLojas under the given entity.
        /// </summary>
        private void VerificaLog(CadastrosSistemaEnum cadastrosSistemaEnum, String arquivo, EntidadeExportacaoEnum entidadeExportacaoEnum, Dictionary<CadastrosSistemaEnum, Boolean> dic)
        {
            // Example: Tara ticked (true) and inactive here (false) gives true && true, so a log
            // is written. Ticked and active gives false, and an unticked box never logs.
            if (dicSelecaoPadrao[cadastrosSistemaEnum] && dicSelecaoPadrao[cadastrosSistemaEnum] != dic[cadastrosSistemaEnum])
            {
                LogErroExportacao log = new LogErroExportacao();
                log.NomeArquivoLogExportacao = arquivo;
                // The log is recorded under the current store code, which the export loop has set
                // through LojaLogada.
                log.NumeroUnidadeNegocio = InformacoesMGV.CodigoLojaOuMatriz();
                log.GravaLogErro("46500", new String[] { "1" });
                // RetornaErro gives back a LogArquivoException that carries the log path. The
                // exception is kept for its path and is not thrown.
                LogArquivoException logErro = log.RetornaErro();
                // Add throws if this entity already has a path. The dictionary is rebuilt for each
                // store, and the repeated supplier check is guarded by ContainsKey.
                lstLogTodasLojas.Add(entidadeExportacaoEnum, logErro.CaminhoArquivoLog);
            }
        }
        #endregion

        /// <summary>
        /// Handles the configuration panel's Paint event, hooked up in InitializeComponent. It adds
        /// no drawing, so the panel paints as usual.
        /// </summary>
        private void pOpcoesConfiguracao_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Frees the designer's component container only when disposing is true, then calls the
        /// base form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The Controls.Add order inside each FlowLayoutPanel fixes the
        /// order in which boxes are validated, listed and exported. The base form's btnSalvar is
        /// wired to btnExportar_Click, btnCancelar is hidden, and the MGV III box's CheckedChanged
        /// and the form's Load event are hooked here. cbDepartamento starts disabled and the save
        /// dialog's overwrite prompt starts off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frExportarArquivo));
            this.gbArquivosGerenciamento = new System.Windows.Forms.GroupBox();
            this.pOpcoesGerenciamento = new System.Windows.Forms.FlowLayoutPanel();
            this.ckOperadoresTransacoes = new System.Windows.Forms.CheckBox();
            this.ckOperadoresTransacoesTotal = new System.Windows.Forms.CheckBox();
            this.ckArquivoAcumulados = new System.Windows.Forms.CheckBox();
            this.ckArquivoGeral = new System.Windows.Forms.CheckBox();
            this.ckArquivoCampoExtra1 = new System.Windows.Forms.CheckBox();
            this.ckArquivoCampoExtra2 = new System.Windows.Forms.CheckBox();
            this.ckArquivoConservacoes = new System.Windows.Forms.CheckBox();
            this.ckArquivoFracionadores = new System.Windows.Forms.CheckBox();
            this.ckArquivoTaras = new System.Windows.Forms.CheckBox();
            this.ckArquivoFornecedores = new System.Windows.Forms.CheckBox();
            this.ckArquivoInformacoesNutricionais = new System.Windows.Forms.CheckBox();
            this.ckArquivoInformacoesExtra = new System.Windows.Forms.CheckBox();
            this.ckArquivoMensagens = new System.Windows.Forms.CheckBox();
            this.ckArquivoDepartamentos = new System.Windows.Forms.CheckBox();
            this.ckArquivoParametrosBalanca = new System.Windows.Forms.CheckBox();
            this.ckArquivoBalancas = new System.Windows.Forms.CheckBox();
            this.ckArquivoItensPadraoMGV3 = new System.Windows.Forms.CheckBox();
            this.ckArquivoItens = new System.Windows.Forms.CheckBox();
            this.ckArquivoTeclas = new System.Windows.Forms.CheckBox();
            this.ckArquivoPrecosPromocionais = new System.Windows.Forms.CheckBox();
            this.ckArquivoConfiguracao = new System.Windows.Forms.CheckBox();
            this.ckArquivoGlaciamento = new System.Windows.Forms.CheckBox();
            this.ckArquivoOperadores = new System.Windows.Forms.CheckBox();
            this.lbDepartamento = new System.Windows.Forms.Label();
            this.cbDepartamento = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.FdPastaExportacao = new System.Windows.Forms.FolderBrowserDialog();
            this.FdArquivoExportacao = new System.Windows.Forms.SaveFileDialog();
            this.gbArquivosConfiguracao = new System.Windows.Forms.GroupBox();
            this.pOpcoesConfiguracao = new System.Windows.Forms.FlowLayoutPanel();
            this.ckDeptosBal = new System.Windows.Forms.CheckBox();
            this.gbArquivosCadastro = new System.Windows.Forms.GroupBox();
            this.pOpcoesCadastro = new System.Windows.Forms.FlowLayoutPanel();
            this.ckArquivoCampoExtra3 = new System.Windows.Forms.CheckBox();
            this.ckArquivoCampoExtra4 = new System.Windows.Forms.CheckBox();
            this.ckArquivoMidias = new System.Windows.Forms.CheckBox();
            this.gbArquivosMGVIII = new System.Windows.Forms.GroupBox();
            this.pOpcoesMGVIII = new System.Windows.Forms.FlowLayoutPanel();
            this.gbTransacoes = new System.Windows.Forms.GroupBox();
            this.pOpcoesValidade = new System.Windows.Forms.FlowLayoutPanel();
            this.ckArquivoTransacoes = new System.Windows.Forms.CheckBox();
            this.grpLojas = new System.Windows.Forms.GroupBox();
            this.txtRelacaodeLojas = new System.Windows.Forms.TextBox();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbArquivosGerenciamento.SuspendLayout();
            this.pOpcoesGerenciamento.SuspendLayout();
            this.gbArquivosConfiguracao.SuspendLayout();
            this.pOpcoesConfiguracao.SuspendLayout();
            this.gbArquivosCadastro.SuspendLayout();
            this.pOpcoesCadastro.SuspendLayout();
            this.gbArquivosMGVIII.SuspendLayout();
            this.pOpcoesMGVIII.SuspendLayout();
            this.gbTransacoes.SuspendLayout();
            this.pOpcoesValidade.SuspendLayout();
            this.grpLojas.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(720, 586);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(634, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 586);
            this.pBotoes.TabIndex = 1;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Tag = "110204";
            this.btnSalvar.Text = "ExportarXX";
            this.btnSalvar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(8, 4);
            this.btnFechar.TabIndex = 0;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.grpLojas);
            this.pTraducao.Controls.Add(this.gbTransacoes);
            this.pTraducao.Controls.Add(this.gbArquivosMGVIII);
            this.pTraducao.Controls.Add(this.gbArquivosGerenciamento);
            this.pTraducao.Controls.Add(this.gbArquivosConfiguracao);
            this.pTraducao.Controls.Add(this.gbArquivosCadastro);
            this.pTraducao.Size = new System.Drawing.Size(628, 586);
            this.pTraducao.TabIndex = 0;
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 545);
            this.pSair.TabIndex = 2;
            // 
            // gbArquivosGerenciamento
            // 
            this.gbArquivosGerenciamento.Controls.Add(this.pOpcoesGerenciamento);
            this.gbArquivosGerenciamento.Location = new System.Drawing.Point(12, 271);
            this.gbArquivosGerenciamento.Name = "gbArquivosGerenciamento";
            this.gbArquivosGerenciamento.Size = new System.Drawing.Size(613, 82);
            this.gbArquivosGerenciamento.TabIndex = 2;
            this.gbArquivosGerenciamento.TabStop = false;
            this.gbArquivosGerenciamento.Tag = "110001";
            this.gbArquivosGerenciamento.Text = "OpçõesXX";
            // 
            // pOpcoesGerenciamento
            // 
            this.pOpcoesGerenciamento.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOpcoesGerenciamento.Controls.Add(this.ckOperadoresTransacoes);
            this.pOpcoesGerenciamento.Controls.Add(this.ckOperadoresTransacoesTotal);
            this.pOpcoesGerenciamento.Controls.Add(this.ckArquivoAcumulados);
            this.pOpcoesGerenciamento.Controls.Add(this.ckArquivoGeral);
            this.pOpcoesGerenciamento.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pOpcoesGerenciamento.Location = new System.Drawing.Point(12, 19);
            this.pOpcoesGerenciamento.Name = "pOpcoesGerenciamento";
            this.pOpcoesGerenciamento.Size = new System.Drawing.Size(595, 47);
            this.pOpcoesGerenciamento.TabIndex = 0;
            // 
            // ckOperadoresTransacoes
            // 
            this.ckOperadoresTransacoes.AutoSize = true;
            this.ckOperadoresTransacoes.Location = new System.Drawing.Point(3, 3);
            this.ckOperadoresTransacoes.Name = "ckOperadoresTransacoes";
            this.ckOperadoresTransacoes.Size = new System.Drawing.Size(160, 17);
            this.ckOperadoresTransacoes.TabIndex = 2;
            this.ckOperadoresTransacoes.Tag = "64514";
            this.ckOperadoresTransacoes.Text = "Operadores - TransaçõesXX";
            this.ckOperadoresTransacoes.UseVisualStyleBackColor = true;
            // 
            // ckOperadoresTransacoesTotal
            // 
            this.ckOperadoresTransacoesTotal.AutoSize = true;
            this.ckOperadoresTransacoesTotal.Location = new System.Drawing.Point(3, 26);
            this.ckOperadoresTransacoesTotal.Name = "ckOperadoresTransacoesTotal";
            this.ckOperadoresTransacoesTotal.Size = new System.Drawing.Size(210, 17);
            this.ckOperadoresTransacoesTotal.TabIndex = 3;
            this.ckOperadoresTransacoesTotal.Tag = "64515";
            this.ckOperadoresTransacoesTotal.Text = "Operadores - Transações TotalizadasX";
            this.ckOperadoresTransacoesTotal.UseVisualStyleBackColor = true;
            // 
            // ckArquivoAcumulados
            // 
            this.ckArquivoAcumulados.AutoSize = true;
            this.ckArquivoAcumulados.Location = new System.Drawing.Point(219, 3);
            this.ckArquivoAcumulados.Name = "ckArquivoAcumulados";
            this.ckArquivoAcumulados.Size = new System.Drawing.Size(157, 17);
            this.ckArquivoAcumulados.TabIndex = 0;
            this.ckArquivoAcumulados.Tag = "110201";
            this.ckArquivoAcumulados.Text = "Transações AcumuladasXX";
            this.ckArquivoAcumulados.UseVisualStyleBackColor = true;
            // 
            // ckArquivoGeral
            // 
            this.ckArquivoGeral.AutoSize = true;
            this.ckArquivoGeral.Location = new System.Drawing.Point(219, 26);
            this.ckArquivoGeral.Name = "ckArquivoGeral";
            this.ckArquivoGeral.Size = new System.Drawing.Size(125, 17);
            this.ckArquivoGeral.TabIndex = 1;
            this.ckArquivoGeral.Tag = "110202";
            this.ckArquivoGeral.Text = "Geral de CadastroXX";
            this.ckArquivoGeral.UseVisualStyleBackColor = true;
            // 
            // ckArquivoCampoExtra1
            // 
            this.ckArquivoCampoExtra1.AutoSize = true;
            this.ckArquivoCampoExtra1.Location = new System.Drawing.Point(165, 26);
            this.ckArquivoCampoExtra1.Name = "ckArquivoCampoExtra1";
            this.ckArquivoCampoExtra1.Size = new System.Drawing.Size(119, 17);
            this.ckArquivoCampoExtra1.TabIndex = 6;
            this.ckArquivoCampoExtra1.Tag = "110002";
            this.ckArquivoCampoExtra1.Text = "Campos Extras 1XX";
            this.ckArquivoCampoExtra1.UseVisualStyleBackColor = true;
            // 
            // ckArquivoCampoExtra2
            // 
            this.ckArquivoCampoExtra2.AutoSize = true;
            this.ckArquivoCampoExtra2.Location = new System.Drawing.Point(165, 49);
            this.ckArquivoCampoExtra2.Name = "ckArquivoCampoExtra2";
            this.ckArquivoCampoExtra2.Size = new System.Drawing.Size(119, 17);
            this.ckArquivoCampoExtra2.TabIndex = 7;
            this.ckArquivoCampoExtra2.Tag = "110003";
            this.ckArquivoCampoExtra2.Text = "Campos Extras 2XX";
            this.ckArquivoCampoExtra2.UseVisualStyleBackColor = true;
            // 
            // ckArquivoConservacoes
            // 
            this.ckArquivoConservacoes.AutoSize = true;
            this.ckArquivoConservacoes.Location = new System.Drawing.Point(3, 95);
            this.ckArquivoConservacoes.Name = "ckArquivoConservacoes";
            this.ckArquivoConservacoes.Size = new System.Drawing.Size(108, 17);
            this.ckArquivoConservacoes.TabIndex = 4;
            this.ckArquivoConservacoes.Tag = "110004";
            this.ckArquivoConservacoes.Text = "ConservaçõesXX";
            this.ckArquivoConservacoes.UseVisualStyleBackColor = true;
            // 
            // ckArquivoFracionadores
            // 
            this.ckArquivoFracionadores.AutoSize = true;
            this.ckArquivoFracionadores.Location = new System.Drawing.Point(165, 3);
            this.ckArquivoFracionadores.Name = "ckArquivoFracionadores";
            this.ckArquivoFracionadores.Size = new System.Drawing.Size(107, 17);
            this.ckArquivoFracionadores.TabIndex = 5;
            this.ckArquivoFracionadores.Tag = "110005";
            this.ckArquivoFracionadores.Text = "FracionadoresXX";
            this.ckArquivoFracionadores.UseVisualStyleBackColor = true;
            // 
            // ckArquivoTaras
            // 
            this.ckArquivoTaras.AutoSize = true;
            this.ckArquivoTaras.Location = new System.Drawing.Point(290, 3);
            this.ckArquivoTaras.Name = "ckArquivoTaras";
            this.ckArquivoTaras.Size = new System.Drawing.Size(67, 17);
            this.ckArquivoTaras.TabIndex = 8;
            this.ckArquivoTaras.Tag = "110006";
            this.ckArquivoTaras.Text = "TarasXX";
            this.ckArquivoTaras.UseVisualStyleBackColor = true;
            // 
            // ckArquivoFornecedores
            // 
            this.ckArquivoFornecedores.AutoSize = true;
            this.ckArquivoFornecedores.Location = new System.Drawing.Point(3, 72);
            this.ckArquivoFornecedores.Name = "ckArquivoFornecedores";
            this.ckArquivoFornecedores.Size = new System.Drawing.Size(105, 17);
            this.ckArquivoFornecedores.TabIndex = 3;
            this.ckArquivoFornecedores.Tag = "110007";
            this.ckArquivoFornecedores.Text = "FornecedoresXX";
            this.ckArquivoFornecedores.UseVisualStyleBackColor = true;
            // 
            // ckArquivoInformacoesNutricionais
            // 
            this.ckArquivoInformacoesNutricionais.AutoSize = true;
            this.ckArquivoInformacoesNutricionais.Location = new System.Drawing.Point(3, 49);
            this.ckArquivoInformacoesNutricionais.Name = "ckArquivoInformacoesNutricionais";
            this.ckArquivoInformacoesNutricionais.Size = new System.Drawing.Size(156, 17);
            this.ckArquivoInformacoesNutricionais.TabIndex = 2;
            this.ckArquivoInformacoesNutricionais.Tag = "110008";
            this.ckArquivoInformacoesNutricionais.Text = "Informações NutricionaisXX";
            this.ckArquivoInformacoesNutricionais.UseVisualStyleBackColor = true;
            // 
            // ckArquivoInformacoesExtra
            // 
            this.ckArquivoInformacoesExtra.AutoSize = true;
            this.ckArquivoInformacoesExtra.Location = new System.Drawing.Point(3, 26);
            this.ckArquivoInformacoesExtra.Name = "ckArquivoInformacoesExtra";
            this.ckArquivoInformacoesExtra.Size = new System.Drawing.Size(130, 17);
            this.ckArquivoInformacoesExtra.TabIndex = 1;
            this.ckArquivoInformacoesExtra.Tag = "110009";
            this.ckArquivoInformacoesExtra.Text = "Informações ExtrasXX";
            this.ckArquivoInformacoesExtra.UseVisualStyleBackColor = true;
            // 
            // ckArquivoMensagens
            // 
            this.ckArquivoMensagens.AutoSize = true;
            this.ckArquivoMensagens.Location = new System.Drawing.Point(290, 72);
            this.ckArquivoMensagens.Name = "ckArquivoMensagens";
            this.ckArquivoMensagens.Size = new System.Drawing.Size(95, 17);
            this.ckArquivoMensagens.TabIndex = 11;
            this.ckArquivoMensagens.Tag = "110010";
            this.ckArquivoMensagens.Text = "MensagensXX";
            this.ckArquivoMensagens.UseVisualStyleBackColor = true;
            // 
            // ckArquivoDepartamentos
            // 
            this.ckArquivoDepartamentos.AutoSize = true;
            this.ckArquivoDepartamentos.Location = new System.Drawing.Point(3, 3);
            this.ckArquivoDepartamentos.Name = "ckArquivoDepartamentos";
            this.ckArquivoDepartamentos.Size = new System.Drawing.Size(112, 17);
            this.ckArquivoDepartamentos.TabIndex = 0;
            this.ckArquivoDepartamentos.Tag = "110011";
            this.ckArquivoDepartamentos.Text = "DepartamentosXX";
            this.ckArquivoDepartamentos.UseVisualStyleBackColor = true;
            // 
            // ckArquivoParametrosBalanca
            // 
            this.ckArquivoParametrosBalanca.AutoSize = true;
            this.ckArquivoParametrosBalanca.Location = new System.Drawing.Point(231, 3);
            this.ckArquivoParametrosBalanca.Name = "ckArquivoParametrosBalanca";
            this.ckArquivoParametrosBalanca.Size = new System.Drawing.Size(146, 17);
            this.ckArquivoParametrosBalanca.TabIndex = 3;
            this.ckArquivoParametrosBalanca.Tag = "110012";
            this.ckArquivoParametrosBalanca.Text = "Balanças - ParâmetrosXX";
            this.ckArquivoParametrosBalanca.UseVisualStyleBackColor = true;
            // 
            // ckArquivoBalancas
            // 
            this.ckArquivoBalancas.AutoSize = true;
            this.ckArquivoBalancas.Location = new System.Drawing.Point(3, 26);
            this.ckArquivoBalancas.Name = "ckArquivoBalancas";
            this.ckArquivoBalancas.Size = new System.Drawing.Size(84, 17);
            this.ckArquivoBalancas.TabIndex = 1;
            this.ckArquivoBalancas.Tag = "110013";
            this.ckArquivoBalancas.Text = "BalançasXX";
            this.ckArquivoBalancas.UseVisualStyleBackColor = true;
            // 
            // ckArquivoItensPadraoMGV3
            // 
            this.ckArquivoItensPadraoMGV3.AutoSize = true;
            this.ckArquivoItensPadraoMGV3.Location = new System.Drawing.Point(3, 3);
            this.ckArquivoItensPadraoMGV3.Name = "ckArquivoItensPadraoMGV3";
            this.ckArquivoItensPadraoMGV3.Size = new System.Drawing.Size(63, 17);
            this.ckArquivoItensPadraoMGV3.TabIndex = 0;
            this.ckArquivoItensPadraoMGV3.Tag = "110014";
            this.ckArquivoItensPadraoMGV3.Text = "ItensXX";
            this.ckArquivoItensPadraoMGV3.UseVisualStyleBackColor = true;
            this.ckArquivoItensPadraoMGV3.CheckedChanged += new System.EventHandler(this.ckArquivoItensPadraoMGV3_CheckedChanged);
            // 
            // ckArquivoItens
            // 
            this.ckArquivoItens.AutoSize = true;
            this.ckArquivoItens.Location = new System.Drawing.Point(3, 3);
            this.ckArquivoItens.Name = "ckArquivoItens";
            this.ckArquivoItens.Size = new System.Drawing.Size(63, 17);
            this.ckArquivoItens.TabIndex = 0;
            this.ckArquivoItens.Tag = "110015";
            this.ckArquivoItens.Text = "ItensXX";
            this.ckArquivoItens.UseVisualStyleBackColor = true;
            // 
            // ckArquivoTeclas
            // 
            this.ckArquivoTeclas.AutoSize = true;
            this.ckArquivoTeclas.Location = new System.Drawing.Point(290, 95);
            this.ckArquivoTeclas.Name = "ckArquivoTeclas";
            this.ckArquivoTeclas.Size = new System.Drawing.Size(72, 17);
            this.ckArquivoTeclas.TabIndex = 12;
            this.ckArquivoTeclas.Tag = "110016";
            this.ckArquivoTeclas.Text = "TeclasXX";
            this.ckArquivoTeclas.UseVisualStyleBackColor = true;
            // 
            // ckArquivoPrecosPromocionais
            // 
            this.ckArquivoPrecosPromocionais.AutoSize = true;
            this.ckArquivoPrecosPromocionais.Location = new System.Drawing.Point(290, 49);
            this.ckArquivoPrecosPromocionais.Name = "ckArquivoPrecosPromocionais";
            this.ckArquivoPrecosPromocionais.Size = new System.Drawing.Size(139, 17);
            this.ckArquivoPrecosPromocionais.TabIndex = 10;
            this.ckArquivoPrecosPromocionais.Tag = "110017";
            this.ckArquivoPrecosPromocionais.Text = "Preços PromocionaisXX";
            this.ckArquivoPrecosPromocionais.UseVisualStyleBackColor = true;
            // 
            // ckArquivoConfiguracao
            // 
            this.ckArquivoConfiguracao.AutoSize = true;
            this.ckArquivoConfiguracao.Location = new System.Drawing.Point(231, 49);
            this.ckArquivoConfiguracao.Name = "ckArquivoConfiguracao";
            this.ckArquivoConfiguracao.Size = new System.Drawing.Size(145, 17);
            this.ckArquivoConfiguracao.TabIndex = 5;
            this.ckArquivoConfiguracao.Tag = "110018";
            this.ckArquivoConfiguracao.Text = "Configuração - MGV 6XX";
            this.ckArquivoConfiguracao.UseVisualStyleBackColor = true;
            // 
            // ckArquivoGlaciamento
            // 
            this.ckArquivoGlaciamento.AutoSize = true;
            this.ckArquivoGlaciamento.Location = new System.Drawing.Point(290, 26);
            this.ckArquivoGlaciamento.Name = "ckArquivoGlaciamento";
            this.ckArquivoGlaciamento.Size = new System.Drawing.Size(146, 17);
            this.ckArquivoGlaciamento.TabIndex = 9;
            this.ckArquivoGlaciamento.Tag = "110227";
            this.ckArquivoGlaciamento.Text = "Percentual GlaciamentoX";
            this.ckArquivoGlaciamento.UseVisualStyleBackColor = true;
            // 
            // ckArquivoOperadores
            // 
            this.ckArquivoOperadores.AutoSize = true;
            this.ckArquivoOperadores.Location = new System.Drawing.Point(231, 26);
            this.ckArquivoOperadores.Name = "ckArquivoOperadores";
            this.ckArquivoOperadores.Size = new System.Drawing.Size(95, 17);
            this.ckArquivoOperadores.TabIndex = 4;
            this.ckArquivoOperadores.Tag = "110228";
            this.ckArquivoOperadores.Text = "OperadoresXX";
            this.ckArquivoOperadores.UseVisualStyleBackColor = true;
            // 
            // lbDepartamento
            // 
            this.lbDepartamento.AutoSize = true;
            this.lbDepartamento.Location = new System.Drawing.Point(3, 53);
            this.lbDepartamento.Name = "lbDepartamento";
            this.lbDepartamento.Size = new System.Drawing.Size(184, 13);
            this.lbDepartamento.TabIndex = 1;
            this.lbDepartamento.Tag = "110203";
            this.lbDepartamento.Text = "Departamento a exportar os dadosXX";
            // 
            // cbDepartamento
            // 
            this.cbDepartamento.ControleNavegacao = null;
            this.cbDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDepartamento.Enabled = false;
            this.cbDepartamento.FormattingEnabled = true;
            this.cbDepartamento.Location = new System.Drawing.Point(195, 50);
            this.cbDepartamento.Name = "cbDepartamento";
            this.cbDepartamento.Obrigatorio = false;
            this.cbDepartamento.Size = new System.Drawing.Size(362, 21);
            this.cbDepartamento.TabIndex = 2;
            this.cbDepartamento.ValidaMesmoInvisivelOuDisable = false;
            // 
            // FdArquivoExportacao
            // 
            this.FdArquivoExportacao.DefaultExt = "txt";
            this.FdArquivoExportacao.OverwritePrompt = false;
            // 
            // gbArquivosConfiguracao
            // 
            this.gbArquivosConfiguracao.Controls.Add(this.pOpcoesConfiguracao);
            this.gbArquivosConfiguracao.Location = new System.Drawing.Point(12, 160);
            this.gbArquivosConfiguracao.Name = "gbArquivosConfiguracao";
            this.gbArquivosConfiguracao.Size = new System.Drawing.Size(613, 105);
            this.gbArquivosConfiguracao.TabIndex = 1;
            this.gbArquivosConfiguracao.TabStop = false;
            this.gbArquivosConfiguracao.Tag = "110537";
            this.gbArquivosConfiguracao.Text = "Arquivos de ConfiguraçãoXX";
            // 
            // pOpcoesConfiguracao
            // 
            this.pOpcoesConfiguracao.Controls.Add(this.ckArquivoDepartamentos);
            this.pOpcoesConfiguracao.Controls.Add(this.ckArquivoBalancas);
            this.pOpcoesConfiguracao.Controls.Add(this.ckDeptosBal);
            this.pOpcoesConfiguracao.Controls.Add(this.ckArquivoParametrosBalanca);
            this.pOpcoesConfiguracao.Controls.Add(this.ckArquivoOperadores);
            this.pOpcoesConfiguracao.Controls.Add(this.ckArquivoConfiguracao);
            this.pOpcoesConfiguracao.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pOpcoesConfiguracao.Location = new System.Drawing.Point(6, 19);
            this.pOpcoesConfiguracao.Name = "pOpcoesConfiguracao";
            this.pOpcoesConfiguracao.Size = new System.Drawing.Size(601, 76);
            this.pOpcoesConfiguracao.TabIndex = 0;
            this.pOpcoesConfiguracao.Paint += new System.Windows.Forms.PaintEventHandler(this.pOpcoesConfiguracao_Paint);
            // 
            // ckDeptosBal
            // 
            this.ckDeptosBal.AutoSize = true;
            this.ckDeptosBal.Location = new System.Drawing.Point(3, 49);
            this.ckDeptosBal.Name = "ckDeptosBal";
            this.ckDeptosBal.Size = new System.Drawing.Size(222, 17);
            this.ckDeptosBal.TabIndex = 2;
            this.ckDeptosBal.Tag = "110022";
            this.ckDeptosBal.Text = "Balanças - Departamentos AssociadosXX";
            this.ckDeptosBal.UseVisualStyleBackColor = true;
            // 
            // gbArquivosCadastro
            // 
            this.gbArquivosCadastro.Controls.Add(this.pOpcoesCadastro);
            this.gbArquivosCadastro.Location = new System.Drawing.Point(12, 9);
            this.gbArquivosCadastro.Name = "gbArquivosCadastro";
            this.gbArquivosCadastro.Size = new System.Drawing.Size(613, 145);
            this.gbArquivosCadastro.TabIndex = 0;
            this.gbArquivosCadastro.TabStop = false;
            this.gbArquivosCadastro.Tag = "110536";
            this.gbArquivosCadastro.Text = "Arquivos de CadastroXX";
            // 
            // pOpcoesCadastro
            // 
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoItens);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoInformacoesExtra);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoInformacoesNutricionais);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoFornecedores);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoConservacoes);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoFracionadores);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoCampoExtra1);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoCampoExtra2);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoCampoExtra3);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoCampoExtra4);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoTaras);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoGlaciamento);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoPrecosPromocionais);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoMensagens);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoTeclas);
            this.pOpcoesCadastro.Controls.Add(this.ckArquivoMidias);
            this.pOpcoesCadastro.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pOpcoesCadastro.Location = new System.Drawing.Point(6, 19);
            this.pOpcoesCadastro.Name = "pOpcoesCadastro";
            this.pOpcoesCadastro.Size = new System.Drawing.Size(601, 119);
            this.pOpcoesCadastro.TabIndex = 0;
            // 
            // ckArquivoCampoExtra3
            // 
            this.ckArquivoCampoExtra3.AutoSize = true;
            this.ckArquivoCampoExtra3.Location = new System.Drawing.Point(165, 72);
            this.ckArquivoCampoExtra3.Name = "ckArquivoCampoExtra3";
            this.ckArquivoCampoExtra3.Size = new System.Drawing.Size(119, 17);
            this.ckArquivoCampoExtra3.TabIndex = 7;
            this.ckArquivoCampoExtra3.Tag = "110032";
            this.ckArquivoCampoExtra3.Text = "Campos Extras 3XX";
            this.ckArquivoCampoExtra3.UseVisualStyleBackColor = true;
            // 
            // ckArquivoCampoExtra4
            // 
            this.ckArquivoCampoExtra4.AutoSize = true;
            this.ckArquivoCampoExtra4.Location = new System.Drawing.Point(165, 95);
            this.ckArquivoCampoExtra4.Name = "ckArquivoCampoExtra4";
            this.ckArquivoCampoExtra4.Size = new System.Drawing.Size(119, 17);
            this.ckArquivoCampoExtra4.TabIndex = 7;
            this.ckArquivoCampoExtra4.Tag = "110033";
            this.ckArquivoCampoExtra4.Text = "Campos Extras 4XX";
            this.ckArquivoCampoExtra4.UseVisualStyleBackColor = true;
            // 
            // ckArquivoMidias
            // 
            this.ckArquivoMidias.AutoSize = true;
            this.ckArquivoMidias.Location = new System.Drawing.Point(442, 3);
            this.ckArquivoMidias.Name = "ckArquivoMidias";
            this.ckArquivoMidias.Size = new System.Drawing.Size(72, 17);
            this.ckArquivoMidias.TabIndex = 13;
            this.ckArquivoMidias.Tag = "117062";
            this.ckArquivoMidias.Text = "MídiasXX";
            this.ckArquivoMidias.UseVisualStyleBackColor = true;
            // 
            // gbArquivosMGVIII
            // 
            this.gbArquivosMGVIII.Controls.Add(this.pOpcoesMGVIII);
            this.gbArquivosMGVIII.Controls.Add(this.cbDepartamento);
            this.gbArquivosMGVIII.Controls.Add(this.lbDepartamento);
            this.gbArquivosMGVIII.Location = new System.Drawing.Point(12, 359);
            this.gbArquivosMGVIII.Name = "gbArquivosMGVIII";
            this.gbArquivosMGVIII.Size = new System.Drawing.Size(607, 82);
            this.gbArquivosMGVIII.TabIndex = 3;
            this.gbArquivosMGVIII.TabStop = false;
            this.gbArquivosMGVIII.Tag = "110538";
            this.gbArquivosMGVIII.Text = "Arquivo Padrão MGV IIIXX";
            // 
            // pOpcoesMGVIII
            // 
            this.pOpcoesMGVIII.Controls.Add(this.ckArquivoItensPadraoMGV3);
            this.pOpcoesMGVIII.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pOpcoesMGVIII.Location = new System.Drawing.Point(6, 19);
            this.pOpcoesMGVIII.Name = "pOpcoesMGVIII";
            this.pOpcoesMGVIII.Size = new System.Drawing.Size(601, 25);
            this.pOpcoesMGVIII.TabIndex = 0;
            // 
            // gbTransacoes
            // 
            this.gbTransacoes.Controls.Add(this.pOpcoesValidade);
            this.gbTransacoes.Location = new System.Drawing.Point(12, 447);
            this.gbTransacoes.Name = "gbTransacoes";
            this.gbTransacoes.Size = new System.Drawing.Size(607, 53);
            this.gbTransacoes.TabIndex = 4;
            this.gbTransacoes.TabStop = false;
            this.gbTransacoes.Tag = "64517";
            this.gbTransacoes.Text = "Gestão da ValidadeXX";
            // 
            // pOpcoesValidade
            // 
            this.pOpcoesValidade.Controls.Add(this.ckArquivoTransacoes);
            this.pOpcoesValidade.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pOpcoesValidade.Location = new System.Drawing.Point(6, 19);
            this.pOpcoesValidade.Name = "pOpcoesValidade";
            this.pOpcoesValidade.Size = new System.Drawing.Size(601, 25);
            this.pOpcoesValidade.TabIndex = 0;
            // 
            // ckArquivoTransacoes
            // 
            this.ckArquivoTransacoes.AutoSize = true;
            this.ckArquivoTransacoes.Location = new System.Drawing.Point(3, 3);
            this.ckArquivoTransacoes.Name = "ckArquivoTransacoes";
            this.ckArquivoTransacoes.Size = new System.Drawing.Size(96, 17);
            this.ckArquivoTransacoes.TabIndex = 0;
            this.ckArquivoTransacoes.Tag = "64518";
            this.ckArquivoTransacoes.Text = "TransaçõesXX";
            this.ckArquivoTransacoes.UseVisualStyleBackColor = true;
            // 
            // grpLojas
            // 
            this.grpLojas.Controls.Add(this.txtRelacaodeLojas);
            this.grpLojas.Location = new System.Drawing.Point(12, 506);
            this.grpLojas.Name = "grpLojas";
            this.grpLojas.Size = new System.Drawing.Size(607, 66);
            this.grpLojas.TabIndex = 5;
            this.grpLojas.TabStop = false;
            this.grpLojas.Tag = "110231";
            this.grpLojas.Text = "Exportar para as lojasXX";
            // 
            // txtRelacaodeLojas
            // 
            this.txtRelacaodeLojas.Location = new System.Drawing.Point(8, 19);
            this.txtRelacaodeLojas.Multiline = true;
            this.txtRelacaodeLojas.Name = "txtRelacaodeLojas";
            this.txtRelacaodeLojas.ReadOnly = true;
            this.txtRelacaodeLojas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRelacaodeLojas.Size = new System.Drawing.Size(593, 34);
            this.txtRelacaodeLojas.TabIndex = 0;
            this.txtRelacaodeLojas.TabStop = false;
            this.txtRelacaodeLojas.Text = "1,2,3,\r\n7,9,12";
            // 
            // frExportarArquivo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 586);
            this.Name = "frExportarArquivo";
            this.Tag = "110200";
            this.Text = "Exportar ArquivosXX";
            this.Load += new System.EventHandler(this.frExportarArquivo_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbArquivosGerenciamento.ResumeLayout(false);
            this.pOpcoesGerenciamento.ResumeLayout(false);
            this.pOpcoesGerenciamento.PerformLayout();
            this.gbArquivosConfiguracao.ResumeLayout(false);
            this.pOpcoesConfiguracao.ResumeLayout(false);
            this.pOpcoesConfiguracao.PerformLayout();
            this.gbArquivosCadastro.ResumeLayout(false);
            this.pOpcoesCadastro.ResumeLayout(false);
            this.pOpcoesCadastro.PerformLayout();
            this.gbArquivosMGVIII.ResumeLayout(false);
            this.gbArquivosMGVIII.PerformLayout();
            this.pOpcoesMGVIII.ResumeLayout(false);
            this.pOpcoesMGVIII.PerformLayout();
            this.gbTransacoes.ResumeLayout(false);
            this.pOpcoesValidade.ResumeLayout(false);
            this.pOpcoesValidade.PerformLayout();
            this.grpLojas.ResumeLayout(false);
            this.grpLojas.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
