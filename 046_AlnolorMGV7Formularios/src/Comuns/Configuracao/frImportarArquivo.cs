/*
 * Runs a WinForms screen that imports text files into one store or into every listed store. The
 * user ticks one box per kind of data, and the ticks are saved to and restored from imp.dat. On
 * import, the code checks the ticks and turns each ticked box into an entity and a file path, from
 * file dialogs or from fixed names. Files that exist are copied into a history folder, checked one
 * by one with the shared ImportarArquivo, imported in priority order, re-associated with the
 * scales, and any error logs are offered to the user. In central mode with no logged store, the
 * whole run repeats for each store in FListaLojaBalancas. It does this by swapping the global
 * InformacoesMGV.LojaLogada and rebuilding FConfiguracaoAplicacao, which every later step reads.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frImportarArquivo : frManutencaoEspecifico
    {
        #region Membros

        /// <summary>
        /// Created once in Load and shared by validation and import. Each call site sets
        /// NumeroUnidadeNegocio to the current store first, because the store can change between
        /// calls in the multi-store loop.
        /// </summary>
        private ImportarArquivo ImportarArquivo;
        /// <summary>
        /// Error-log paths keyed by entity. ValidaSelecaoParaLoja rebuilds them for each store, and
        /// ImportaArquivoValido appends them to that store's logs only while FImportacaoTodasLojas
        /// is true.
        /// </summary>
        private Dictionary<EntidadeImportacaoEnum, string> lstLogTodasLojas;
        /// <summary>
        /// Translated text of tag 110506, read once in the constructor.
        /// </summary>
        private String FDescricaoCaixaDialogo;
        /// <summary>
        /// Stores handed in by the two-argument constructor. Load prints their codes in
        /// txtRelacaodeLojas, and btnImportar_Click imports into each value in enumeration order.
        /// </summary>
        private Dictionary<String, LojaBalancasTO> FListaLojaBalancas;
        /// <summary>
        /// Snapshot of the ticks taken by VerificaSelecaoPadrao before the multi-store loop. Each
        /// store is judged against the user's original choice, not against Enabled states left by
        /// the previous store.
        /// </summary>
        private Dictionary<CadastrosSistemaEnum, Boolean> dicSelecaoPadrao;
        /// <summary>
        /// Snapshot of ckFornecedores.Checked taken with dicSelecaoPadrao. ValidaSelecaoParaLoja
        /// compares it with each store's supplier-lot setting.
        /// </summary>
        private Boolean FUtilizaCadastroFornecedorLote;
        /// <summary>
        /// True only inside the multi-store loop of btnImportar_Click. It turns on the per-store
        /// checks in RealizaImportacao and the log merge in ImportaArquivoValido.
        /// </summary>
        private Boolean FImportacaoTodasLojas;
        /// <summary>
        /// Configuration of the store being handled. It is recreated whenever the current store
        /// changes, and it is reloaded with CarregaConfiguracaoAtual before its flags are read.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;

        #endregion

        #region Construtores

        /// <summary>
        /// Builds the controls, then enables the four group boxes and the default button only when
        /// the user holds the import permission. A failure is logged and handed to TrataException,
        /// so construction does not throw to the caller.
        /// </summary>
        public frImportarArquivo ()
        {
            try
            {
                InitializeComponent ();

                Boolean temAcessoTela = FuncoesAcesso.TemPermisao (TipoAcessoEnum.ImportarArquivos);
                btnDefinirComoPadrao.Enabled = temAcessoTela;
                gbArquivosCadastro.Enabled = temAcessoTela;
                gbArquivosConfiguracao.Enabled = temAcessoTela;
                gbArquivosMGVIII.Enabled = temAcessoTela;
                grpLojas.Enabled = temAcessoTela;

                FDescricaoCaixaDialogo = TraducaoAlnolor.ObtemInstancia ().TraduzTag ("110506");
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog (CategoriaLogAplicacao.Excecao,
                                e, GetType ().ToString (), MethodBase.GetCurrentMethod ().Name,
                                InformacoesMGV.CodigoUsuarioCorrente,
                                null);
                TrataException (e);
            }
        }

        /// <summary>
        /// Multi-store entry point. It chains to the parameterless constructor, so the controls and
        /// permission states exist before the store list is kept for Load and btnImportar_Click.
        /// </summary>
        public frImportarArquivo (Dictionary<string, LojaBalancasTO> listaLojaBalancas)
            : this ()
        {
            FListaLojaBalancas = listaLojaBalancas;
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Chooses between two modes. In central mode with no logged store, it works as business
        /// unit 0, leaves feature visibility alone and shows the store list. Otherwise it applies
        /// the current store's features, configuration, departments and saved ticks, then hides the
        /// store list. Any exception is logged and passed to TrataException.
        /// </summary>
        private void frImportarArquivo_Load (object sender, EventArgs e)
        {
            try
            {
                ImportarArquivo = new ImportarArquivo ();
                // Central mode with no logged store means the import will run once per store, so
                // store-specific hiding and disabling are left to ValidaSelecaoParaLoja at import
                // time.
                if (InformacoesMGV.ModoCentral && InformacoesMGV.LojaLogada == null)
                {
                    // Unit 0 stands for no particular store. AtualizaListaDepartamento(0)
                    // therefore disables the MGV III group, since departments belong to a store.
                    ImportarArquivo.NumeroUnidadeNegocio = 0;
                    FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio (0);
                    AtualizaListaDepartamento (0);
                    CarregaOpcoesSelecionadas (0);
                    grpLojas.Visible = true;
                    String lojasImportar = String.Empty;
                    foreach (var item in FListaLojaBalancas)
                    {
                        // Example trace: stores with codes 1 and 12 build ", 001, 012".
                        // Substring(1) drops the first comma and Trim drops the leading space,
                        // giving "001, 012".
                        lojasImportar += ", " + item.Value.Loja.CodigoInt.ToString ("000");
                    }
                    lojasImportar = lojasImportar.Substring (1).Trim ();
                    txtRelacaodeLojas.Text = lojasImportar;
                }
                else
                {
                    // This must run first. It sets Visible on the optional boxes from the active
                    // features, and configuraCheckbox later disables every box left hidden.
                    DesabilitaEntidades ();
                    ImportarArquivo.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
                    FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio (InformacoesMGV.LojaLogada.CodigoInt);
                    AtualizaListaDepartamento (InformacoesMGV.LojaLogada.CodigoInt);
                    // The saved ticks are applied before DesabilitaOpcoes. A box saved as ticked
                    // but not allowed for this store is then unticked and disabled, not shown
                    // ticked.
                    CarregaOpcoesSelecionadas (InformacoesMGV.LojaLogada.CodigoInt);
                    DesabilitaOpcoes ();
                    grpLojas.Visible = false;
                    // The store list is hidden in this mode, so the form shrinks by that group's
                    // height to close the empty band at the bottom.
                    Height -= grpLojas.Height;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog (CategoriaLogAplicacao.Excecao,
                                ex, GetType ().ToString (), MethodBase.GetCurrentMethod ().Name,
                                InformacoesMGV.CodigoUsuarioCorrente,
                                null);
                TrataException (ex);
            }
        }

        /// <summary>
        /// Reloads the store configuration and passes each listed box to configuraCheckbox. A box
        /// ends up disabled and unticked when its text-file type is not allowed or the box is
        /// hidden. ckMensagens, ckTeclas, ckExclusaoItem, ckBalancas, ckParametrosBalanca,
        /// ckConfiguracao and ckConfiguracaoMGV5 are not passed and keep their state.
        /// </summary>
        private void DesabilitaOpcoes()
        {
            FConfiguracaoAplicacao.CarregaConfiguracaoAtual ();

            configuraCheckbox (ckItens, TipoDadoEnum.AIC_ITEM);
            configuraCheckbox (ckInformacoesExtras, TipoDadoEnum.AIC_INFO_EXTRA);
            configuraCheckbox (ckInformacoesNutricionais, TipoDadoEnum.AIC_INFO_NUTRICIONAL);
            configuraCheckbox (ckFornecedores, TipoDadoEnum.AIC_FORNECEDOR);
            configuraCheckbox (ckFracionadores, TipoDadoEnum.AIC_FRACIONADOR);
            // ckItensPadraoMGVIII shares TipoDadoEnum.AIC_ITEM with ckItens, so both follow the same
            // configuration flag.
            configuraCheckbox (ckItensPadraoMGVIII, TipoDadoEnum.AIC_ITEM);
            configuraCheckbox (ckCamposExtras1, TipoDadoEnum.AIC_CAMPO_EXTRA_1);
            configuraCheckbox (ckCamposExtras2, TipoDadoEnum.AIC_CAMPO_EXTRA_2);
            configuraCheckbox (ckCamposExtras3, TipoDadoEnum.AIC_CAMPO_EXTRA_3);
            configuraCheckbox (ckCamposExtras4, TipoDadoEnum.AIC_CAMPO_EXTRA_4);
            configuraCheckbox (ckConservacoes, TipoDadoEnum.AIC_CONSERVACAO);
            configuraCheckbox (ckDepartamentos, TipoDadoEnum.AIC_DEPARTAMENTO);
            // ckDeptosBal shares TipoDadoEnum.AIC_DEPARTAMENTO with ckDepartamentos.
            configuraCheckbox (ckDeptosBal, TipoDadoEnum.AIC_DEPARTAMENTO);
            configuraCheckbox (ckTaras, TipoDadoEnum.AIC_TARA);
            configuraCheckbox (ckPrecosPromocionais, TipoDadoEnum.AIC_ITEM_PROMOCIONAL);
            configuraCheckbox (ckArquivoOperadores, TipoDadoEnum.AIC_OPERADOR);
            configuraCheckbox (ckArquivoGlaciamento, TipoDadoEnum.AIC_GLACIAMENTO);
            configuraCheckbox (ckMidias, TipoDadoEnum.AIC_MIDIAS);
        }

        /// <summary>
        /// Only ever turns a box off, never back on, so a box disabled for lack of permission stays
        /// disabled. Example: with ListaCadArquivoTexto[AIC_TARA] false, ckTaras becomes disabled
        /// and unticked even if imp.dat had it ticked.
        /// </summary>
        private void configuraCheckbox(CheckBox cb, TipoDadoEnum tipodado)
        {
            if (!FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[tipodado] || !cb.Visible)
            {
                cb.Enabled = false;
                cb.Checked = false;
            }
        }

        /// <summary>
        /// Restores the ticks kept in imp.dat under the common data area. Each line reads
        /// name=bool, for example "ckItens=True". Only check boxes in the three option panels whose
        /// Name appears in the file are changed; every other box keeps its designer default. When
        /// the file is absent nothing changes, and the finally block closes the stream on every
        /// path.
        /// </summary>
        private void CarregaOpcoesSelecionadas(int lojaLogada)
        {
            Hashtable opcoesSelecionadas = null;
            FileStream stream = null;

            try
            {
                string file = InfoProduto.AreaSalvacaoDadosComum() + "\\imp.dat";
                if (File.Exists(file))
                {
                    opcoesSelecionadas = new Hashtable();
                    stream = new FileStream(file, FileMode.Open, FileAccess.Read);
                    StreamReader leitor = new StreamReader(stream);
                    string linha;
                    while ((linha = leitor.ReadLine()) != null)
                    {
                        // "ckItens=True" splits into "ckItens" and "True". A line such as "a=b=c"
                        // gives three parts, and a value TryParse rejects also fails, so either
                        // line is skipped.
                        string[] partes = linha.Split('=');
                        bool selecionado;
                        if (partes.Length == 2 && Boolean.TryParse(partes[1], out selecionado))
                            opcoesSelecionadas[partes[0]] = selecionado;
                    }

                    foreach (Control c in pOpcoesCadastro.Controls)
                        TestaControleSelecionado(c, opcoesSelecionadas);

                    foreach (Control c in pOpcoesConfiguracao.Controls)
                        TestaControleSelecionado(c, opcoesSelecionadas);

                    foreach (Control c in pOpcoesMGVIII.Controls)
                        TestaControleSelecionado(c, opcoesSelecionadas);

                    // With unit 0 the MGV III group is disabled, so a saved tick there is cleared
                    // instead of being restored into a box the user cannot change.
                    if (lojaLogada == 0)
                    {
                        ckItensPadraoMGVIII.Checked = false;
                    }
                }
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }


        /// <summary>
        /// The box Name is the key, so renaming a box in the designer makes its saved value go
        /// unread. Non-checkbox controls in the panels are ignored.
        /// </summary>
        private void TestaControleSelecionado(Control controle, Hashtable opcoesSelecionadas)
        {
            if (controle is CheckBox)
            {
                if (opcoesSelecionadas.Contains((controle as CheckBox).Name))
                    (controle as CheckBox).Checked = (bool)opcoesSelecionadas[(controle as CheckBox).Name];
            }
        }

        /// <summary>
        /// Writes every check box of the three option panels to imp.dat as Name=Checked, one per
        /// line, and FileMode.Create replaces any earlier file. Errors are only logged, so closing
        /// the form or setting defaults goes on even when the file cannot be written. Hashtable
        /// order makes the line order arbitrary, and CarregaOpcoesSelecionadas does not depend on
        /// it.
        /// </summary>
        private void SalvaOpcoesSelecionadas()
        {
            Hashtable opcoesSelecionadas = null;
            FileStream stream = null;
            try
            {
                opcoesSelecionadas = new Hashtable();

                foreach (Control c in pOpcoesCadastro.Controls)
                    SalvaControleSelecionado(c, opcoesSelecionadas);

                foreach (Control c in pOpcoesConfiguracao.Controls)
                    SalvaControleSelecionado(c, opcoesSelecionadas);

                foreach (Control c in pOpcoesMGVIII.Controls)
                    SalvaControleSelecionado(c, opcoesSelecionadas);

                stream = new FileStream (InfoProduto.AreaSalvacaoDadosComum () + "\\imp.dat", FileMode.Create, FileAccess.Write);
                StreamWriter escritor = new StreamWriter (stream);
                // A bool prints as "True" or "False", both of which Boolean.TryParse in
                // CarregaOpcoesSelecionadas reads back.
                foreach (DictionaryEntry opcao in opcoesSelecionadas)
                    escritor.WriteLine (opcao.Key + "=" + opcao.Value);
                escritor.Flush ();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog (CategoriaLogAplicacao.Excecao,
                                    ex, GetType ().Name, MethodBase.GetCurrentMethod ().Name,
                                    InformacoesMGV.CodigoUsuarioCorrente,
                                    null);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Hashtable.Add throws on a repeated key, so check box names across the three panels must
        /// stay unique. Such a throw happens before the file is opened, and imp.dat then keeps its
        /// earlier content.
        /// </summary>
        private void SalvaControleSelecionado(Control controle, Hashtable opcoesSelecionadas)
        {
            if (controle is CheckBox)
                opcoesSelecionadas.Add((controle as CheckBox).Name, (controle as CheckBox).Checked);
        }

        private void frImportarArquivo_OnErroConexao (object sender, EventArgs e)
        {
            ErroConexao ();
        }

        /// <summary>
        /// The department choice only affects the MGV III item file, so the combo is usable only
        /// while that box is ticked. Unticking also blanks its text.
        /// </summary>
        private void ckItensPadraoMGVIII_CheckedChanged (object sender, EventArgs e)
        {
            CheckBox check = (CheckBox)sender;

            if (check.Checked)
            {
                cbDepartamento.Enabled = true;
            }
            else
            {
                cbDepartamento.Enabled = false;
                cbDepartamento.Text = "";
            }
        }

        /// <summary>
        /// For unit 0 it only disables the MGV III group. For a real store it re-applies the
        /// permission to that group and binds the store's departments, showing DPT_NOME and
        /// returning DPT_CODIGO as the value. Exceptions are logged and passed to TrataException.
        /// </summary>
        private void AtualizaListaDepartamento (int lojaLogada)
        {
            try
            {
                if (lojaLogada == 0)
                {
                    gbArquivosMGVIII.Enabled = false;
                }
                else
                {
                    gbArquivosMGVIII.Enabled = FuncoesAcesso.TemPermisao (TipoAcessoEnum.ImportarArquivos);
                    DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio (lojaLogada);
                    DataTable dt = departamentoNegocio.Seleciona ("selecionarTodos").Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        // A blank row goes at index 0 only when departments exist, and
                        // ValidaDadosImportacao treats index 0 as no choice. Example: departments
                        // A and B give the rows blank, A, B, and picking A gives SelectedIndex 1.
                        DataRow dr = dt.NewRow ();
                        dt.Rows.InsertAt (dr, 0);
                    }
                    cbDepartamento.DataSource = dt;
                    cbDepartamento.DisplayMember = "DPT_NOME";
                    cbDepartamento.ValueMember = "DPT_CODIGO";
                }


            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog (CategoriaLogAplicacao.Excecao,
                                 ex, GetType ().ToString (), MethodBase.GetCurrentMethod ().Name,
                                InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException (ex);
            }
        }

        /// <summary>
        /// Hides each optional box whose system feature is inactive, then also hides ckFornecedores
        /// when the logged store does not use supplier lots. The visibility set here feeds
        /// configuraCheckbox and AtribuiControleSelecionado, which both skip hidden boxes. Any
        /// exception goes to ErroConexao.
        /// </summary>
        private void DesabilitaEntidades()
        {
            try
            {
                // The feature lists are loaded before FuncionalidadeAtiva is queried below.
                FuncionalidadesSistemaNegocio.CarregaListas ();

                ckCamposExtras1.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.CampoExtra1);
                ckCamposExtras2.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.CampoExtra2);
                ckCamposExtras3.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.CampoExtra3);
                ckCamposExtras4.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.CampoExtra4);
                ckConservacoes.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.Conservacao);
                ckFracionadores.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.Fracionador);
                ckTaras.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.Tara);
                ckFornecedores.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.Fornecedor);
                ckInformacoesNutricionais.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.InformacaoNutricional);
                ckInformacoesExtras.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.InformacaoExtra);
                ckMensagens.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.MensagemPublicitaria);
                ckTeclas.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.Teclado);
                ckArquivoGlaciamento.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.Glaciamento);
                ckArquivoOperadores.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.Operadores);
                ckMidias.Visible = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva (CadastrosSistemaEnum.Midias);

                FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio (InformacoesMGV.LojaLogada.CodigoInt);
                FConfiguracaoAplicacao.CarregaConfiguracaoAtual ();
                if (FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote == false)
                {
                    ckFornecedores.Visible = false;
                }
            }
            catch (Exception)
            {
                ErroConexao ();
            }
        }

        /// <summary>
        /// Returns true when at least one box is ticked in any of the three panels. It checks the
        /// panels in order and stops at the first hit. When MGV III items are ticked, a real
        /// department above the blank row is also required. Each kind of failure shows its own
        /// message. Ticks count here whether or not the box is visible or enabled.
        /// </summary>
        private Boolean ValidaDadosImportacao ()
        {
            Boolean importar = ValidaControle (pOpcoesCadastro);

            //Caso não tenha sido um arquivo de cadastro, verificar se é um arquivo de configuração
            if (!importar)
                importar = ValidaControle (pOpcoesConfiguracao);

            //Caso não tenha sido um arquivo de configuração, verificar se é um arquivo MGV III
            if (!importar)
                importar = ValidaControle (pOpcoesMGVIII);

            if (!importar)
            {
                MostraMensagem ("110501");
            }
            else
            {
                if (ckItensPadraoMGVIII.Checked)
                {
                    if (!(cbDepartamento.SelectedIndex > 0))
                    {
                        importar = false;
                        MostraMensagem ("110502");
                    }
                }
            }

            return importar;
        }


        /// <summary>
        /// Returns at the first ticked check box and ignores other control types. A panel with
        /// nothing ticked gives false.
        /// </summary>
        private Boolean ValidaControle (FlowLayoutPanel flowLayout)
        {

            Boolean possuiChecked = false;
            foreach (Control control in flowLayout.Controls)
            {
                if (control is CheckBox && ((CheckBox)control).Checked)
                {
                    possuiChecked = true;
                    break;
                }
            }
            return possuiChecked;
        }

        /// <summary>
        /// Import handler. The clicked button stays disabled for the whole run and is re-enabled in
        /// finally, even after an exception. In multi-store mode it imports into each store after
        /// confirmation; otherwise it imports once for the logged store. Afterwards it lists any
        /// selected files that were missing.
        /// </summary>
        private void btnImportar_Click (object sender, EventArgs e)
        {
            try
            {

                ((Button)sender).Enabled = false;
                // Holds the paths that were missing on disk. In the multi-store loop each store
                // overwrites it, so the list shown afterwards comes from the last store that
                // returned a result.
                Dictionary<EntidadeImportacaoEnum, string> dcLosgRealizados = null;
                List<LojaTO> lojasSelecionadas = new List<LojaTO> ();
                if (InformacoesMGV.ModoCentral && InformacoesMGV.LojaLogada == null)
                {
                    // The confirmation text inserts the store list shown in txtRelacaodeLojas.
                    // Answering No skips the import and leaves dcLosgRealizados null.
                    string perguntaValidacao = string.Format (
                                                TraducaoAlnolor.TraduzTagCache (117048, string.Empty), txtRelacaodeLojas.Text);

                    if (Mensagem.Confirmacao (this, perguntaValidacao) == DialogResult.Yes)
                    {
                        string tituloForm = this.Text;
                        // The snapshot is taken before the loop because ValidaSelecaoParaLoja
                        // changes Enabled for each store and must compare against the user's
                        // original ticks.
                        VerificaSelecaoPadrao ();
                        FImportacaoTodasLojas = true;
                        foreach (LojaBalancasTO item in FListaLojaBalancas.Values)
                        {
                            try
                            {
                                // Swaps the global current store. The business objects and helpers
                                // below read InformacoesMGV.LojaLogada, so this choice decides
                                // where the data goes.
                                InformacoesMGV.LojaLogada = item.Loja;
                                this.Text = tituloForm + " - " + item.Loja.Nome;
                                // A fresh configuration is built per store, because settings such
                                // as the item pattern, the folder and the supplier-lot flag can
                                // differ between stores.
                                FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio (InformacoesMGV.LojaLogada.CodigoInt);
                                dcLosgRealizados = RealizaImportacao ();

                                lojasSelecionadas.Add (item.Loja);
                            }
                            catch (Exception)
                            {
                                // A failure for one store shows a fixed message and the loop moves
                                // on; that store is not added to lojasSelecionadas.
                                ExibeMensagemPersonalizada (10, "Não foi possível acessar o banco de dados.", "Mensagem de erro", true);
                            }
                        }
                        // Setting the store back to null returns the form to the central state
                        // Load chose, and the title suffix added for each store is then removed.
                        InformacoesMGV.LojaLogada = null;
                        FImportacaoTodasLojas = false;
                        // Re-enables the boxes that ValidaSelecaoParaLoja may have disabled for
                        // the last store, so the next run starts from the user's choices.
                        HabilitaSelecaoPadrao ();
                        this.Text = tituloForm;
                    }
                }
                else
                {
                    dcLosgRealizados = RealizaImportacao ();
                    lojasSelecionadas.Add (InformacoesMGV.LojaLogada);
                }

                // A non-empty result means some chosen files were not on disk. Their paths are
                // listed under a translated header in frDetalhesArquivoLog.
                if (dcLosgRealizados != null && dcLosgRealizados.Count > 0)
                {
                    String msg = TraducaoAlnolor.ObtemInstancia ().TraduzTag (110029);
                    StringBuilder erro = new StringBuilder ();
                    erro.AppendLine (msg + Environment.NewLine);
                    foreach (KeyValuePair<EntidadeImportacaoEnum, string> item in dcLosgRealizados)
                    {
                        erro.AppendLine (item.Value);
                    }
                    frDetalhesArquivoLog log = new frDetalhesArquivoLog (erro);
                    log.ShowDialog (this);
                }
            }
            finally
            {
                ((Button)sender).Enabled = true;
            }
        }

        /// <summary>
        /// Re-enables the option boxes after the multi-store loop. It covers every box
        /// ValidaSelecaoParaLoja changes, plus ckExclusaoItem; ckItens, ckPrecosPromocionais and
        /// the configuration and MGV III boxes are left as they are.
        /// </summary>
        private void HabilitaSelecaoPadrao ()
        {
            this.ckCamposExtras1.Enabled = true;
            this.ckCamposExtras2.Enabled = true;
            this.ckCamposExtras3.Enabled = true;
            this.ckCamposExtras4.Enabled = true;
            this.ckConservacoes.Enabled = true;
            this.ckFracionadores.Enabled = true;
            this.ckTaras.Enabled = true;
            this.ckFornecedores.Enabled = true;
            this.ckInformacoesNutricionais.Enabled = true;
            this.ckInformacoesExtras.Enabled = true;
            this.ckMensagens.Enabled = true;
            this.ckTeclas.Enabled = true;
            this.ckFornecedores.Enabled = true;
            this.ckArquivoGlaciamento.Enabled = true;
            this.ckArquivoOperadores.Enabled = true;
            this.ckMidias.Enabled = true;
            this.ckExclusaoItem.Enabled = true;
        }

        /// <summary>
        /// Records the ticks by feature enum. ValidaSelecaoParaLoja and VerificaLog read every key
        /// written here, so a key missing here would raise KeyNotFoundException there. ExclusaoItem
        /// is included for VerificaLog.
        /// </summary>
        private void VerificaSelecaoPadrao ()
        {
            dicSelecaoPadrao = new Dictionary<CadastrosSistemaEnum, bool> ();
            this.dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra1] = this.ckCamposExtras1.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra2] = this.ckCamposExtras2.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra3] = this.ckCamposExtras3.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra4] = this.ckCamposExtras4.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.Conservacao] = this.ckConservacoes.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.Fracionador] = this.ckFracionadores.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.Tara] = this.ckTaras.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.Fornecedor] = this.ckFornecedores.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.InformacaoNutricional] = this.ckInformacoesNutricionais.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.InformacaoExtra] = this.ckInformacoesExtras.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.MensagemPublicitaria] = this.ckMensagens.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.Teclado] = this.ckTeclas.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.Operadores] = this.ckArquivoOperadores.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.Glaciamento] = this.ckArquivoGlaciamento.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.Midias] = this.ckMidias.Checked;
            this.dicSelecaoPadrao[CadastrosSistemaEnum.ExclusaoItem] = this.ckExclusaoItem.Checked;
            this.FUtilizaCadastroFornecedorLote = this.ckFornecedores.Checked;
        }

        /// <summary>
        /// The whole run for the current store. It checks the ticks, reloads the configuration,
        /// sets up the dialogs, gathers paths from the ticked boxes, swaps in .mim files, copies
        /// history and imports. It returns the missing-file paths on success, and null when
        /// validation fails, the folder dialog is cancelled or an exception is caught.
        /// </summary>
        private Dictionary<EntidadeImportacaoEnum, String> RealizaImportacao ()
        {
            try
            {
                Dictionary<EntidadeImportacaoEnum, String> dcSelecionado = new Dictionary<EntidadeImportacaoEnum, String> ();
                if (ValidaDadosImportacao ())
                {
                    // Reloaded so the folder and flags match the database at click time. An empty
                    // folder falls back to the program's startup folder, which is used both as the
                    // dialog start and in the fixed-name branch of AtribuiSelecionados.
                    FConfiguracaoAplicacao.CarregaConfiguracaoAtual ();
                    if (String.IsNullOrEmpty (FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos))
                    {
                        FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = Application.StartupPath;
                    }

                    // Reset clears the title, file name and filter left by the previous run before
                    // new values are set.
                    this.FdArquivoImportacao.Reset ();

                    this.FdArquivoImportacao.InitialDirectory =
                        FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos;

                    PoliticaSegurancaNegocio politicaSegurancaNegocio =
                        new PoliticaSegurancaNegocio (InformacoesMGV.CodigoLojaOuMatriz ());

                    politicaSegurancaNegocio.CarregaPoliticaSegurancaAtual ();

                    // The file filter follows the security policy: without encryption it offers
                    // .txt and .cad, and with encryption .mim and .txt.
                    if (politicaSegurancaNegocio.FPoliticaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.NaoUtiliza)
                        this.FdArquivoImportacao.Filter = "(*.txt ou *.cad)|*.txt;*.cad";
                    else
                        this.FdArquivoImportacao.Filter = "(*.mim ou *.txt)|*.mim;*.txt";

                    // The folder prompt appears only when both flags are false. That is the one
                    // case in which AtribuiSelecionados builds paths from
                    // FdPastaImportacao.SelectedPath. Cancelling stops this store's run with null.
                    if (!FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos &&
                        !FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel)
                    {
                        FdPastaImportacao.SelectedPath = FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos;

                        if (FdPastaImportacao.ShowDialog (this) == DialogResult.Cancel)
                        {
                            return null;
                        }
                    }

                    // In multi-store mode the Enabled states and the missing-feature logs are set
                    // up for this store before the boxes are read.
                    if (FImportacaoTodasLojas)
                        ValidaSelecaoParaLoja();

                    foreach (Control control in pOpcoesCadastro.Controls)
                        AtribuiControleSelecionado(control, dcSelecionado);

                    foreach (Control control in pOpcoesConfiguracao.Controls)
                        AtribuiControleSelecionado(control, dcSelecionado);

                    foreach (Control control in pOpcoesMGVIII.Controls)
                        AtribuiControleSelecionado(control, dcSelecionado);

                    // The extension step comes first, so the history copy and the existence test
                    // use the .mim file when one exists. SalvaArqHist then moves missing paths
                    // into dcRemovidos, and only existing files reach processing.
                    Dictionary<EntidadeImportacaoEnum, String> dcRemovidos = new Dictionary<EntidadeImportacaoEnum, string> ();
                    dcSelecionado = AjustaExtensaoArquivos (dcSelecionado);
                    SalvaArqHist (ref dcSelecionado, ref dcRemovidos);
                    ProcessaArquivosImportacao (dcSelecionado);
                    return dcRemovidos;
                }
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog (CategoriaLogAplicacao.Excecao,
                                    ex, GetType ().ToString (), MethodBase.GetCurrentMethod ().Name,
                                    InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException (ex);
                return null;
            }
        }

        /// <summary>
        /// Changes paths only when the policy uses encryption. Each path is swapped for its .mim
        /// sibling when that file exists, and kept unchanged otherwise. Without encryption the same
        /// dictionary object is returned.
        /// </summary>
        Dictionary<EntidadeImportacaoEnum, String> AjustaExtensaoArquivos (Dictionary<EntidadeImportacaoEnum, String> dcSelecionado)
        {
            Dictionary<EntidadeImportacaoEnum, String> dicSelecionadoRetorno = new Dictionary<EntidadeImportacaoEnum, string> ();

            PoliticaSegurancaNegocio politicaSegurancaNegocio =
               new PoliticaSegurancaNegocio (InformacoesMGV.CodigoLojaOuMatriz ());

            politicaSegurancaNegocio.CarregaPoliticaSegurancaAtual ();

            if (politicaSegurancaNegocio.FPoliticaSegurancaTO.AlgoritimoCriptografia != TipoCriptografiaEnum.NaoUtiliza)
            {
                foreach (var item in dcSelecionado)
                {
                    // Example: C:\Imp\ITENSMGV.TXT becomes C:\Imp\ITENSMGV.mim when that file
                    // exists; otherwise the .TXT path is kept.
                    String com = Metodos.CompositeFullPath (System.IO.Path.GetDirectoryName (item.Value), System.IO.Path.GetFileNameWithoutExtension (item.Value) + ".mim");
                    if (System.IO.File.Exists (com))
                        dicSelecionadoRetorno.Add (item.Key, com);
                    else
                        dicSelecionadoRetorno.Add (item.Key, item.Value);
                }

                return dicSelecionadoRetorno;
            }
            else
            {
                return dcSelecionado;
            } 
        }

        /// <summary>
        /// Only boxes that are ticked and visible produce entries. A box hidden by
        /// DesabilitaEntidades is skipped even if imp.dat left it ticked.
        /// </summary>
        private void AtribuiControleSelecionado (Control controle, Dictionary<EntidadeImportacaoEnum, String> dcSelecionado)
        {
            if (controle is CheckBox && ((CheckBox)controle).Checked && ((CheckBox)controle).Visible)
            {
                CheckBox checkBox = (CheckBox)controle;
                AtribuiSelecionados (checkBox, dcSelecionado);
            }
        }
        /// <summary>
        /// Runs for each store in the multi-store loop. An optional box stays enabled only if it
        /// was ticked in the snapshot and its feature is active in this store. ckFornecedores also
        /// needs the store's supplier-lot setting. It then rebuilds lstLogTodasLojas with an error
        /// log for each ticked type this store lacks.
        /// </summary>
        private void ValidaSelecaoParaLoja()
        {
            FuncionalidadesSistemaNegocio funcionalidadesSistemaNegocio = 
                new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz ());
            Dictionary<CadastrosSistemaEnum, Boolean> dic = funcionalidadesSistemaNegocio.DicionarioDeCadastrosDoSistema ();

            // Example: CampoExtra1 ticked (true) but inactive in this store (false) gives Enabled
            // false. An unticked box gives false whatever the feature says.
            ckCamposExtras1.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra1] & dic[CadastrosSistemaEnum.CampoExtra1];
            ckCamposExtras2.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra2] & dic[CadastrosSistemaEnum.CampoExtra2];
            ckCamposExtras3.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra3] & dic[CadastrosSistemaEnum.CampoExtra3];
            ckCamposExtras4.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.CampoExtra4] & dic[CadastrosSistemaEnum.CampoExtra4];
            ckConservacoes.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Conservacao] & dic[CadastrosSistemaEnum.Conservacao];
            ckFracionadores.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Fracionador] & dic[CadastrosSistemaEnum.Fracionador];
            ckTaras.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Tara] & dic[CadastrosSistemaEnum.Tara];
            ckFornecedores.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Fornecedor] & dic[CadastrosSistemaEnum.Fornecedor];
            ckInformacoesNutricionais.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.InformacaoNutricional] & dic[CadastrosSistemaEnum.InformacaoNutricional];
            ckInformacoesExtras.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.InformacaoExtra] & dic[CadastrosSistemaEnum.InformacaoExtra];
            ckMensagens.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.MensagemPublicitaria] & dic[CadastrosSistemaEnum.MensagemPublicitaria];
            ckTeclas.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Teclado] & dic[CadastrosSistemaEnum.Teclado];
            ckArquivoGlaciamento.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Glaciamento] & dic[CadastrosSistemaEnum.Glaciamento];
            ckArquivoOperadores.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Operadores] & dic[CadastrosSistemaEnum.Operadores];
            ckMidias.Enabled = dicSelecaoPadrao[CadastrosSistemaEnum.Midias] & dic[CadastrosSistemaEnum.Midias];

            // Reloaded so the supplier-lot flag reflects the current store. This line overrides
            // the Enabled that the feature check gave ckFornecedores above.
            FConfiguracaoAplicacao.CarregaConfiguracaoAtual();
            ckFornecedores.Enabled = FUtilizaCadastroFornecedorLote & FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;

            // A new dictionary per store, so logs from the previous store are not carried over.
            lstLogTodasLojas = new Dictionary<EntidadeImportacaoEnum, String>();

            VerificaLog(CadastrosSistemaEnum.CampoExtra1, @"ErroExportacaoCampoExtra1.log",
                        EntidadeImportacaoEnum.CampoExtra1, dic);
            VerificaLog(CadastrosSistemaEnum.CampoExtra2, @"ErroExportacaoCampoExtra2.log",
                        EntidadeImportacaoEnum.CampoExtra2, dic);
            VerificaLog(CadastrosSistemaEnum.CampoExtra3, @"ErroExportacaoCampoExtra3.log",
                        EntidadeImportacaoEnum.CampoExtra3, dic);
            VerificaLog(CadastrosSistemaEnum.CampoExtra4, @"ErroExportacaoCampoExtra4.log",
                        EntidadeImportacaoEnum.CampoExtra4, dic);
            VerificaLog(CadastrosSistemaEnum.Conservacao, @"ErroExportacaoConservacao.log",
                        EntidadeImportacaoEnum.Conservacao, dic);
            VerificaLog(CadastrosSistemaEnum.Fracionador, @"ErroExportacaoFracionador.log",
                        EntidadeImportacaoEnum.Fracionador, dic);
            VerificaLog(CadastrosSistemaEnum.Tara, @"ErroExportacaoTara.log",
                        EntidadeImportacaoEnum.Tara, dic);
            VerificaLog(CadastrosSistemaEnum.InformacaoNutricional, @"ErroExportacaoInformacaoNutricional.log",
                        EntidadeImportacaoEnum.InformacaoNutricional, dic);
            VerificaLog(CadastrosSistemaEnum.InformacaoExtra, @"ErroExportacaoInformacaoExtra.log",
                        EntidadeImportacaoEnum.InformacaoExtra, dic);
            VerificaLog(CadastrosSistemaEnum.MensagemPublicitaria, @"ErroExportacaoMensagem.log",
                        EntidadeImportacaoEnum.Mensagem, dic);
            VerificaLog(CadastrosSistemaEnum.Teclado, @"ErroExportacaoTeclas.log",
                        EntidadeImportacaoEnum.Teclas, dic);
            VerificaLog(CadastrosSistemaEnum.Midias, @"ErroExportacaoMidias.log",
                        EntidadeImportacaoEnum.Midias, dic);
            VerificaLog(CadastrosSistemaEnum.ExclusaoItem, @"ErroExportacaoExclusaoItens.log",
                        EntidadeImportacaoEnum.ExclusaoItens, dic);
            // The supplier log is written only when the supplier box was ticked and this store
            // does not use supplier lots, and it is recorded under FornecedorREC.
            if (FUtilizaCadastroFornecedorLote && !(FUtilizaCadastroFornecedorLote == FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote))
                VerificaLog(CadastrosSistemaEnum.Fornecedor, @"ErroExportacaoFornecedor.log",
                        EntidadeImportacaoEnum.FornecedorREC, dic);
            VerificaLog(CadastrosSistemaEnum.Operadores, @"ErroExportacaoOperador.log",
                        EntidadeImportacaoEnum.Operador, dic);
            VerificaLog(CadastrosSistemaEnum.Glaciamento, @"ErroExportacaoGlaciamento.log",
                        EntidadeImportacaoEnum.Glaciamento, dic);
        }

        /// <summary>
        /// The condition reduces to "ticked in the snapshot and inactive in this store": true and
        /// true differs from false. It writes an error log named after the type for the current
        /// store and records its path. Each call passes a distinct entity, so the Add never repeats
        /// a key within one rebuild.
        /// </summary>
        void VerificaLog(CadastrosSistemaEnum cadastrosSistemaEnum, string arquivo, EntidadeImportacaoEnum entidadeImportacaoEnum, Dictionary<CadastrosSistemaEnum, bool> dic)
        {
            if (this.dicSelecaoPadrao[cadastrosSistemaEnum] && !(this.dicSelecaoPadrao[cadastrosSistemaEnum] == dic[cadastrosSistemaEnum]))
            {
                LogErroImportacao logErro = new LogErroImportacao();
                logErro.NomeArquivoLogImportacao = arquivo;
                logErro.NumeroUnidadeNegocio = InformacoesMGV.CodigoLojaOuMatriz();

                logErro.GravaLogErro("46500", new string[] { "1" });

                LogArquivoException logArquivoException = logErro.RetornaErro();
                lstLogTodasLojas.Add(entidadeImportacaoEnum, logArquivoException.CaminhoArquivoLog);
            }
        }

        /// <summary>
        /// Copies each existing file into a history folder under the program path's ARQHIST, built
        /// from the current time and store code, overwriting a same-named copy. Paths that do not
        /// exist go to dcRemovidos. dcSelecionado is replaced by the existing files only, hence the
        /// ref. Old history folders are then removed through the importer.
        /// </summary>
        private void SalvaArqHist(ref Dictionary<EntidadeImportacaoEnum, string> dcSelecionado, ref Dictionary<EntidadeImportacaoEnum, string> dcRemovidos)
        {
            Dictionary<EntidadeImportacaoEnum, String> dcNovo = new Dictionary<EntidadeImportacaoEnum, string>();

            string diretorioPastaHist = Funcoes.GetArqHistDir(DateTime.Now,InformacoesMGV.LojaLogada.CodigoInt);
            string diretorio = Funcoes.GetAppPath() + @"ARQHIST\" + diretorioPastaHist;

            // The folder is created on the first run for its period, so File.Copy below has a
            // target directory.
            if (!Directory.Exists(diretorio))
                Directory.CreateDirectory(diretorio);

            foreach (KeyValuePair<EntidadeImportacaoEnum, string> pair in dcSelecionado)
            {
                string arq = diretorio + Path.GetFileName(pair.Value);
                if (File.Exists(pair.Value))
                {
                    File.Copy(pair.Value, arq, true);
                    dcNovo.Add(pair.Key, pair.Value);
                }
                else
                    dcRemovidos.Add(pair.Key, pair.Value);
            }

            dcSelecionado = dcNovo;

            ImportarArquivo importarArquivo = new ImportarArquivo();
            importarArquivo.ApagaPastasAntigasArqHist();
        }

        /// <summary>
        /// Turns one ticked box into one or two entries. With variable file names, an open-file
        /// dialog asks for each file, and cancelling skips only that file. With fixed names, the
        /// entity description is used as the file name, under the configured folder when location
        /// is inhibited or under the folder picked in RealizaImportacao when it is not.
        /// </summary>
        private void AtribuiSelecionados (CheckBox checkedBox,
                                          Dictionary<EntidadeImportacaoEnum, String> dcSelecionado)
        {
            EntidadeImportacaoEnum entidadeArquivo = SelecionaEntidadeImportacao (checkedBox);

            if (FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos)
            {
                if (FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel)
                {
                    // With the ITENSMGVTXITENS item pattern, Itens needs two files. The first goes
                    // under ItemMGV and the second under ItemTX, so the two keys never
                    // collide.
                    if (checkedBox.Equals (ckItens) && FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoItem == TipoArquivoItemEnum.ITENSMGVTXITENS)
                    {
                        FdArquivoImportacao.Title = checkedBox.Text + " ITENSMGV";
                    }
                    else
                    {
                        FdArquivoImportacao.Title = checkedBox.Text;
                    }

                    FdArquivoImportacao.FileName = string.Empty;
                    if (FdArquivoImportacao.ShowDialog (this) != DialogResult.Cancel)
                    {
                        // Each box maps to its own entity. The only second entry comes from
                        // ckItens under ItemTX, so these Adds do not collide.
                        dcSelecionado.Add (entidadeArquivo, FdArquivoImportacao.FileName);
                    }
                    if (checkedBox.Equals (ckItens) && FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoItem == TipoArquivoItemEnum.ITENSMGVTXITENS)
                    {
                        FdArquivoImportacao.FileName = string.Empty;
                        if (FdArquivoImportacao.ShowDialog (this) != DialogResult.Cancel)
                        {
                            dcSelecionado.Add (EntidadeImportacaoEnum.ItemTX, FdArquivoImportacao.FileName);
                        }
                    }
                }
                else
                {
                    // Fixed file name taken from the entity's description, joined to the
                    // configured folder. Whether it exists is tested later in SalvaArqHist.
                    String fileName = Alnolor.MGV7.Comuns.Utils.Enumerador.RecuperaDescricao (entidadeArquivo);
                    String strPath = FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos +
                                     System.IO.Path.DirectorySeparatorChar;
                    dcSelecionado.Add (entidadeArquivo, strPath + fileName);

                    if (checkedBox.Equals (ckItens) && FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoItem == TipoArquivoItemEnum.ITENSMGVTXITENS)
                    {
                        dcSelecionado.Add (EntidadeImportacaoEnum.ItemTX,
                                           strPath + Alnolor.MGV7.Comuns.Utils.Enumerador.RecuperaDescricao (EntidadeImportacaoEnum.ItemTX));
                    }
                }
            }
            else
            {
                if (FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel)
                {
                    if (checkedBox.Equals (ckItens) && FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoItem == TipoArquivoItemEnum.ITENSMGVTXITENS)
                    {
                        FdArquivoImportacao.Title = checkedBox.Text + " ITENSMGV";
                    }
                    else
                    {
                        FdArquivoImportacao.Title = checkedBox.Text;
                    }

                    FdArquivoImportacao.FileName = string.Empty;
                    if (FdArquivoImportacao.ShowDialog (this) != DialogResult.Cancel)
                    {
                        dcSelecionado.Add (entidadeArquivo, FdArquivoImportacao.FileName);
                    }
                    if (checkedBox.Equals (ckItens) && FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoItem == TipoArquivoItemEnum.ITENSMGVTXITENS)
                    {
                        FdArquivoImportacao.FileName = string.Empty;
                        // In this branch the second dialog is retitled TXITENS, so the user can
                        // tell the two item prompts apart.
                        FdArquivoImportacao.Title = checkedBox.Text + " TXITENS";
                        if (FdArquivoImportacao.ShowDialog (this) != DialogResult.Cancel)
                        {
                            dcSelecionado.Add (EntidadeImportacaoEnum.ItemTX, FdArquivoImportacao.FileName);
                        }
                    }
                }
                else
                {
                    String fileName = Alnolor.MGV7.Comuns.Utils.Enumerador.RecuperaDescricao (entidadeArquivo);
                    // Uses the folder the user picked in RealizaImportacao's folder dialog.
                    String strPath = FdPastaImportacao.SelectedPath + System.IO.Path.DirectorySeparatorChar;
                    dcSelecionado.Add (entidadeArquivo, strPath + fileName);

                    if (checkedBox.Equals (ckItens) && FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoItem == TipoArquivoItemEnum.ITENSMGVTXITENS)
                    {
                        dcSelecionado.Add (EntidadeImportacaoEnum.ItemTX,
                                           strPath + Alnolor.MGV7.Comuns.Utils.Enumerador.RecuperaDescricao (EntidadeImportacaoEnum.ItemTX));
                    }

                }


            }
        }

        /// <summary>
        /// Reads the department code, validates each file and imports those accepted.
        /// NomeArquivoException and ArquivoNaoEncontradoException reach here only when the user
        /// answered No during validation, and then they end the run quietly with nothing imported.
        /// CampoObrigatorioException shows its message, and anything else is logged and handled.
        /// </summary>
        private void ProcessaArquivosImportacao (Dictionary<EntidadeImportacaoEnum, String> dcSelecionado)
        {
            int codigoDepartamento = 0;
            Dictionary<EntidadeImportacaoEnum, String> dcValido = new Dictionary<EntidadeImportacaoEnum, string> ();
            try
            {
                // The blank first row has a DBNull value, whose ToString is empty, so the code
                // stays 0. The same happens when no department was chosen at all.
                if (cbDepartamento.SelectedValue != null && !cbDepartamento.SelectedValue.ToString ().Equals (String.Empty))
                {
                    codigoDepartamento = Convert.ToInt32 (cbDepartamento.SelectedValue);
                }

                foreach (KeyValuePair<EntidadeImportacaoEnum, String> valor in dcSelecionado)
                {
                    if (ValidaImportacaoParaDepartamento (valor, codigoDepartamento))
                    {
                        dcValido.Add (valor.Key, valor.Value);
                    }
                }

                ImportaArquivoValido (dcValido, codigoDepartamento);
            }
            catch (NomeArquivoException)
            {
                //Foi cancelado a alteração do nome do arquivo.
            }
            catch (ArquivoNaoEncontradoException)
            {
                //Foi cancelado a importação do arquivo porque não foi encontrado o arquivo
            }
            catch (CampoObrigatorioException cEx)
            {
                //Todos os arquivos tem a colunas de PRIORIDADE de IMPORTACAO como OBRIGATORIA
                //Caso não exista alguma linha na tabela LAYOUT_ARQUIVO_MASCARA com a coluna de PRIORIDADE de IMPORTACAO não ser, 
                //o arquivo não será importado.
                MostraMensagem (cEx.Message);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog (CategoriaLogAplicacao.Excecao,
                                ex, GetType ().ToString (), MethodBase.GetCurrentMethod ().Name,
                                InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException (ex);
            }

        }

        /// <summary>
        /// Turns each known validation exception into a question. ArquivoJaExisteException signals
        /// a department mismatch, and Yes imports the file anyway. For a bad file name or a missing
        /// file, No rethrows and stops the whole batch, while Yes returns false and skips only this
        /// file.
        /// </summary>
        private Boolean ValidaImportacaoParaDepartamento (KeyValuePair<EntidadeImportacaoEnum, String> valor, int codigoDepartamento)
        {

            try
            {
                // Set again before the call, since in the multi-store loop the current store
                // changes between runs.
                ImportarArquivo.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
                ImportarArquivo.ValidaImportacao (valor.Key, valor.Value, codigoDepartamento, true);
                return true;
            }
            catch (ArquivoJaExisteException cEx)
            {
                //Foi verificado que o arquivo que esta sendo importado e para um departamento diferente do que esta definido na tela.
                //Perguntar se deseja realmente importar para o departamento do arquivo
                string msgAux = SelecionaCheckbox (valor.Key).Text + ":" + "\r\n"
                                + string.Format (TraducaoAlnolor.ObtemInstancia ().TraduzTag (cEx.Message),
                                cEx.CaminhoArquivo);

                if (DialogResult.Yes == CustomMessageBox.Confirmacao (this, msgAux, MessageBoxButtons.YesNo))
                {
                    return true;
                }
                return false;
            }
            catch (NomeArquivoException nEx)
            {
                String mensagem = SelecionaCheckbox (valor.Key).Text + ":\r\n" +
                                        TraducaoAlnolor.ObtemInstancia ().TraduzTag (nEx.Message) + " " +
                                        TraducaoAlnolor.ObtemInstancia ().TraduzTag ("110527") + "\r\n" +
                                        valor.Value;
                if (DialogResult.No == CustomMessageBox.Confirmacao (this, mensagem, MessageBoxButtons.YesNo))
                {
                    throw nEx;
                }
                return false;
            }
            catch (ArquivoNaoEncontradoException aEx)
            {
                String mensagem = SelecionaCheckbox (valor.Key).Text + ":\r\n" +
                                        string.Format (TraducaoAlnolor.ObtemInstancia ().TraduzTag ("110532"), aEx.CaminhoArquivo) + "\r\n" +
                                        TraducaoAlnolor.ObtemInstancia ().TraduzTag ("110527");
                if (DialogResult.No == CustomMessageBox.Confirmacao (this, mensagem, MessageBoxButtons.YesNo))
                {
                    throw aEx;
                }
                return false;
            }
        }

        /// <summary>
        /// Imports the valid files in priority order and requests synchronisation, then
        /// re-associates scale data and reports any logs. Encryption and decryption errors show
        /// their message and extra info; other exceptions are logged and handled, which ends the
        /// remaining work for this store.
        /// </summary>
        private void ImportaArquivoValido (Dictionary<EntidadeImportacaoEnum, String> dcValido, int codigoDepartamento)
        {
            Dictionary<EntidadeImportacaoEnum, String> dcLog = new Dictionary<EntidadeImportacaoEnum, string> ();

            try
            {
                EstadoImportacaoNegocio estadoNegocio = new EstadoImportacaoNegocio (InformacoesMGV.LojaLogada.CodigoInt);
                // One step per file plus one for the scale processing at the end. Example: three
                // files give four steps.
                estadoNegocio.MarcaInicioImportacao (dcValido.Count + 1); //Processo da balança + Processo de todos os arquivos

                ImportarArquivo.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
                // The importer returns the files in priority order, and the loop below imports in
                // that order.
                dcValido = ImportarArquivo.OrdenaPrioridadeImportacao (dcValido);
                if (dcValido != null && dcValido.Count > 0)
                {
                    foreach (KeyValuePair<EntidadeImportacaoEnum, String> par in dcValido)
                    {
                        RealizaImportacao (par, codigoDepartamento, dcLog, estadoNegocio);
                        // The file step is closed even when its import produced an error log, so
                        // the progress count stays in step with the files.
                        estadoNegocio.FimArquivo (false);
                    }

                    // Synchronisation is requested only when at least one file was imported.
                    GeraPedidoDeSincronizacao ();
                }

                Funcoes.TentaApagarDiretorioTemporario (InformacoesMGV.LojaLogada.CodigoInt);

                ImportacaoBalanca impBalanca = new ImportacaoBalanca (
                                                            new LayoutArquivoBalancaMGV7 (InformacoesMGV.LojaLogada.CodigoInt),
                                                            InformacoesMGV.LojaLogada.CodigoInt);


                String descEntidadeBalanca = impBalanca.DescricaoEntidadeBalanca ();

                // The scale step announces two processes, disassociation then association. With no
                // scales the first increment is skipped and only the final one runs.
                estadoNegocio.IniciaNovoArquivo (descEntidadeBalanca, 2, "108501");
                BalancaNegocio balancaNegocio = new BalancaNegocio (InformacoesMGV.LojaLogada.CodigoInt);
                ConfiguracaoAplicacaoNegocio configNegocio = new ConfiguracaoAplicacaoNegocio (InformacoesMGV.LojaLogada.CodigoInt);
                configNegocio.CarregaConfiguracaoAtual ();

                if (balancaNegocio.ContaRegistros () > 0)
                {
                    //Desassocia
                    balancaNegocio.DesassociaDadosBalancas (configNegocio.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente, AssociacaoAutomaticaEnum.MGV, null, null, null, null);

                    estadoNegocio.IncrementaProcesso ();

                    //Associa
                    balancaNegocio.AssociaDadosBalancas (null, null, null, null, AssociacaoAutomaticaEnum.MGV);
                }
                estadoNegocio.IncrementaProcesso ();
                estadoNegocio.FimArquivo (false);

                // In multi-store mode the logs for types this store lacks are added, so the user
                // sees them alongside the import logs.
                if (FImportacaoTodasLojas) {
                    foreach (KeyValuePair<EntidadeImportacaoEnum, String> par in lstLogTodasLojas)
                        dcLog.Add(par.Key, par.Value);
                }

                // One yes/no question per log, and Yes opens that log file. The success message
                // shows only when there were no logs and at least one file was valid; a run in
                // which every file was skipped shows nothing.
                if (dcLog.Count > 0)
                {

                    int mensagem_110523 = Convert.ToInt32 ("110523");
                    foreach (KeyValuePair<EntidadeImportacaoEnum, String> item in dcLog)
                    {
                        String mensagem = SelecionaCheckbox (item.Key).Text + ":" + "\r\n" +
                                            TraducaoAlnolor.ObtemInstancia ().TraduzTag (mensagem_110523) + "\r\n" +
                                            item.Value;
                        if (DialogResult.Yes == CustomMessageBox.Confirmacao (this, mensagem, MessageBoxButtons.YesNo))
                        {
                            frDetalhesArquivoLog log = new frDetalhesArquivoLog (item.Value, null, true);
                            log.ShowDialog (this);
                        }
                    }
                }
                else
                {
                    if (dcValido.Count > 0)
                    {
                        int mensagemSucesso = Convert.ToInt32 ("110503");
                        CustomMessageBox.Alerta (this, mensagemSucesso);
                    }
                }

            }
            catch (ErroCriptografiaException cripEx)
            {
                MostraMensagem (cripEx.Message, cripEx.InfoAuxiliar);
            }
            catch (ErroDescriptografiaException decriptEx)
            {
                MostraMensagem (decriptEx.Message, decriptEx.InfoAuxiliar);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog (CategoriaLogAplicacao.Excecao, ex, GetType ().ToString (), MethodBase.GetCurrentMethod ().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException (ex);
            }
        }

        /// <summary>
        /// Gera pedido de sincronizacao dos dados do sistema para o lado da lojas, caso esta funcionalidade esteja habilitada
        /// </summary>
        private static void GeraPedidoDeSincronizacao()
        {
            // Runs only in central mode. It looks up the current store by code and passes it as a
            // one-element array. Both objects are disposed by the using blocks.
            if (InformacoesMGV.ModoCentral)
            {
                using (PedidoDeSincronizacaoController pedidoDeSincronizacaoController = new PedidoDeSincronizacaoController())
                {

                    using (LojaNegocio lojaNegocio = new LojaNegocio())
                    {

                        LojaTO lojaTO = lojaNegocio.SelecionaLojasNoBDPeloId(InformacoesMGV.LojaLogada.CodigoInt);

                        pedidoDeSincronizacaoController.FazPedidoDeSincronizacaoAposMacroMT1(new LojaTO[] { lojaTO });
                    }
                }
            }
        }

        /// <summary>
        /// Imports one file. LogArquivoException means the import wrote an error log; its path is
        /// recorded and the batch goes on. Every other exception propagates, so
        /// ImportaArquivoValido stops the remaining files and handles it.
        /// </summary>
        private void RealizaImportacao (KeyValuePair<EntidadeImportacaoEnum, String> valor, int codigoDepartamento, Dictionary<EntidadeImportacaoEnum, String> lstLog, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                ImportarArquivo.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
                ImportarArquivo.RealizaImportacao (valor.Key, valor.Value, codigoDepartamento, estadoImportacaoNegocio, false);
            }
            catch (LogArquivoException cEx)
            {
                lstLog.Add (valor.Key, cEx.CaminhoArquivoLog);
            }
            catch (ErroCriptografiaException cripEx)
            {
                throw cripEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Compares the box with each field in turn. The result for ckFornecedores and ckItens
        /// depends on the store's configured file patterns, so FConfiguracaoAplicacao must belong
        /// to the current store when this is called.
        /// </summary>
        private EntidadeImportacaoEnum SelecionaEntidadeImportacao (CheckBox ckArquivo)
        {

            // CampoExtra1 is the fallback for any box not listed below.
            EntidadeImportacaoEnum entidadeArquivo = EntidadeImportacaoEnum.CampoExtra1;

            if (ckCamposExtras1.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.CampoExtra1;
            } else if (ckCamposExtras2.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.CampoExtra2;
            } else if (ckCamposExtras3.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.CampoExtra3;
            } else if (ckCamposExtras4.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.CampoExtra4;
            } else if (ckConservacoes.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.Conservacao;
            } else if (ckFracionadores.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.Fracionador;
            } else if (ckTaras.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.Tara;
            } else if (ckFornecedores.Equals (ckArquivo)) {
                // The RECFOR supplier pattern maps to FornecedorREC; every other pattern maps to
                // FornecedorTX.
                if (FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.RECFOR)
                {
                    entidadeArquivo = EntidadeImportacaoEnum.FornecedorREC;
                }
                else
                {
                    entidadeArquivo = EntidadeImportacaoEnum.FornecedorTX;
                }
            } else if (ckInformacoesNutricionais.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.InformacaoNutricional;
            } else if (ckInformacoesExtras.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.InformacaoExtra;
            } else if (ckMensagens.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.Mensagem;
            } else if (ckDepartamentos.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.Departamento;
            } else if (ckParametrosBalanca.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.ParametroBalanca;
            } else if (ckBalancas.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.Balanca;
            } else if (ckItensPadraoMGVIII.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.ItensPadraoMGVIII;
            } else if (ckItens.Equals (ckArquivo)) {
                // The store's item pattern picks the entity. With ITENSMGVTXITENS,
                // AtribuiSelecionados also adds a second file under ItemTX.
                switch (this.FConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoItem)
                {
                    case TipoArquivoItemEnum.TXITENS:
                        entidadeArquivo = EntidadeImportacaoEnum.ItemTX;
                        break;

                    case TipoArquivoItemEnum.CADASTRO:
                        entidadeArquivo = EntidadeImportacaoEnum.ItemCadastro;
                        break;

                    case TipoArquivoItemEnum.ITENSMGV:
                    // Both MGV item patterns import through the ItemMGV entity (ITENSMGV.TXT).
                    case TipoArquivoItemEnum.ITENSMGVTXITENS:
                        entidadeArquivo = EntidadeImportacaoEnum.ItemMGV;
                        break;
                }
            } else if (ckTeclas.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.Teclas;
            } else if (ckPrecosPromocionais.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.PrecoPromocional;
            } else if (ckConfiguracao.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.ConfiguracaoAplicacao;
            } else if (ckArquivoGlaciamento.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.Glaciamento;
            } else if (ckArquivoOperadores.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.Operador;
            } else if (ckConfiguracaoMGV5.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.ConfiguracaoAplicacaoMGV5;
            } else if (ckDeptosBal.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.DeptosBalanca;
            } else if (ckMidias.Equals (ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.Midias;
            } else if (ckExclusaoItem.Equals(ckArquivo)) {
                entidadeArquivo = EntidadeImportacaoEnum.ExclusaoItens;
            }

            return entidadeArquivo;
        }

        /// <summary>
        /// Reverse of SelecionaEntidadeImportacao, used to label messages with the box text. The
        /// four item entities all map to ckItens and both supplier entities to ckFornecedores. Any
        /// other entity falls back to ckCamposExtras1.
        /// </summary>
        private CheckBox SelecionaCheckbox (EntidadeImportacaoEnum entidadeArquivo)
        {
            switch (entidadeArquivo)
            {
                case EntidadeImportacaoEnum.CampoExtra1:
                    return ckCamposExtras1;
                case EntidadeImportacaoEnum.CampoExtra2:
                    return ckCamposExtras2;
                case EntidadeImportacaoEnum.CampoExtra3:
                    return ckCamposExtras3;
                case EntidadeImportacaoEnum.CampoExtra4:
                    return ckCamposExtras4;
                case EntidadeImportacaoEnum.Conservacao:
                    return ckConservacoes;
                case EntidadeImportacaoEnum.Fracionador:
                    return ckFracionadores;
                case EntidadeImportacaoEnum.Tara:
                    return ckTaras;
                case EntidadeImportacaoEnum.FornecedorTX:
                    return ckFornecedores;
                case EntidadeImportacaoEnum.FornecedorREC:
                    return ckFornecedores;
                case EntidadeImportacaoEnum.InformacaoNutricional:
                    return ckInformacoesNutricionais;
                case EntidadeImportacaoEnum.InformacaoExtra:
                    return ckInformacoesExtras;
                case EntidadeImportacaoEnum.Mensagem:
                    return ckMensagens;
                case EntidadeImportacaoEnum.Departamento:
                    return ckDepartamentos;
                case EntidadeImportacaoEnum.ParametroBalanca:
                    return ckParametrosBalanca;
                case EntidadeImportacaoEnum.Balanca:
                    return ckBalancas;
                case EntidadeImportacaoEnum.ItensPadraoMGVIII:
                    return ckItensPadraoMGVIII;
                case EntidadeImportacaoEnum.ItemTX:
                    return ckItens;
                case EntidadeImportacaoEnum.ItemMGV:
                    return ckItens;
                case EntidadeImportacaoEnum.ItemCadastro:
                    return ckItens;
                case EntidadeImportacaoEnum.ItemMgvTX:
                    return ckItens;
                case EntidadeImportacaoEnum.Teclas:
                    return ckTeclas;
                case EntidadeImportacaoEnum.PrecoPromocional:
                    return ckPrecosPromocionais;
                case EntidadeImportacaoEnum.ConfiguracaoAplicacao:
                    return ckConfiguracao;
                case EntidadeImportacaoEnum.Operador:
                    return ckArquivoOperadores;
                case EntidadeImportacaoEnum.Glaciamento:
                    return ckArquivoGlaciamento;
                case EntidadeImportacaoEnum.ConfiguracaoAplicacaoMGV5:
                    return ckConfiguracaoMGV5;
                case EntidadeImportacaoEnum.DeptosBalanca:
                    return ckDeptosBal;
                case EntidadeImportacaoEnum.Midias:
                    return ckMidias;
                case EntidadeImportacaoEnum.ExclusaoItens:
                    return ckExclusaoItem;
                default:
                    return ckCamposExtras1;

            }
        }
        #endregion

        /// <summary>
        /// The ticks are saved before closing, so the next Load restores them.
        /// </summary>
        private void frImportarArquivo_OnFechar (object sender, EventArgs e)
        {
            SalvaOpcoesSelecionadas ();
            Close ();
        }

        /// <summary>
        /// After a Yes, saves the current ticks to imp.dat as the default that
        /// CarregaOpcoesSelecionadas restores, then shows a notice. No leaves the file untouched.
        /// </summary>
        private void btnDefinirComoPadrão_Click(object sender, EventArgs e)
        {
            DialogResult confirmar = MessageBox.Show(TraducaoAlnolor.TraduzTagCache(116770, string.Empty), TraducaoAlnolor.TraduzTagCache("55"), MessageBoxButtons.YesNo);
            if (confirmar == DialogResult.Yes)
            {
                SalvaOpcoesSelecionadas();
                MessageBox.Show(TraducaoAlnolor.TraduzTagCache(114407, string.Empty), TraducaoAlnolor.TraduzTagCache("55"));
            }
        }
    }
}
