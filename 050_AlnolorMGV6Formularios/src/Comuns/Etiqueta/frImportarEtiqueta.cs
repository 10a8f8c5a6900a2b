/*
 * Imports a packed label file into one or more store databases and shows its progress in a modal
 * form. The user picks an .etq file, confirms, and ImportarEtiqueta unzips it into a TEMP folder,
 * moves the image files into the ETIQUETAS folder, and runs the extracted SQL script against each
 * store's connection string. TelaParent, fixed by the constructor, decides the source of data
 * throughout: the registered store list and cached translations (PainelControle), or the single
 * connection in ConBDImportacao and a translation XML on disk (ImportacaoBancoDeDados). The
 * version label is read on load and read again after every import attempt.
 */
#region .: Using :.

using System;
using System.IO;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Data;
using System.Reflection;

using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.LogAtualizacao;

using Alnolor.MGV6.Comuns;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using DevExpress.XtraEditors;
using Alnolor.MGV6.Negocio;
using Alnolor.MGV6.Comuns.ArquivoEdsAlnolor;
using Alnolor.MGV6.Comuns.Enumerador;
#endregion
namespace Alnolor.MGV6.Formularios.Comuns.Etiqueta
{
    public class frImportarEtiqueta : frBase
    {
        #region .: Propriedades :.

        /// <summary>
        /// Connection string of the database being imported into; only read when TelaParent is
        /// ImportacaoBancoDeDados, so it must be set before the form loads in that mode.
        /// </summary>
        public string ConBDImportacao
        { set; get; }

        /// <summary>
        /// Holds the translated status and prompt texts; filled in the Load handler, so it must not
        /// be used before Load runs.
        /// </summary>
        private MensagemImportarEtiqueta msgTraducao;
        
        public enum EnumTelaParent
        {
            PainelControle,
            ImportacaoBancoDeDados
        }
        private EnumTelaParent TelaParent { get; set; }

        /// <summary>
        /// Version read from the package XML, kept after its first successful read and reused for
        /// every later store and later import while the form lives.
        /// </summary>
        private NumeroBcoEtqTO entNumeroBcoEtqTO { get; set; }


        /// <summary>
        /// Shared body of both constructors, run after TelaParent is set. The warning that all
        /// stores will be changed is shown only in central-store mode.
        /// </summary>
        private void Construtor()
        {
            InitializeComponent();

            lblStatus.Text = string.Empty;
            pbProgresso.Position = 0;
            pbLoja.Position = 0;


            lblMsgTodasLojas.Visible = InformacoesMGV.ModoCentralLoja;

        }
        #endregion 

        #region .: Construtores :.
        public frImportarEtiqueta()
        {
            TelaParent = EnumTelaParent.PainelControle;
            Construtor();
        }

        public frImportarEtiqueta(EnumTelaParent telaParent)
        {
            TelaParent = telaParent;
            Construtor();
        }

        #endregion

        #region .: Campos :.
        Alnolor.Componentes.CheckBanco checkBD = new CheckBanco();
        /// <summary>
        /// Set by the close button and read once per store in ImportarEtiqueta, so a store already
        /// running its script finishes before the loop stops.
        /// </summary>
        bool cancelar = false;
        #endregion


        /// <summary>
        /// Shows the label database version in the form. In PainelControle mode it reads from the
        /// logged store by its code; otherwise it reads through the ConBDImportacao connection
        /// string.
        /// </summary>
        private void ObtemVersaoAtualBancoEtiquetas()
        {
            NumeroBcoEtqTO bancoEtiquetaTO = new NumeroBcoEtqTO();

            if (TelaParent == EnumTelaParent.PainelControle)
            {
                using (NumeroBcoEtqNegocio OBJ = new NumeroBcoEtqNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    bancoEtiquetaTO = OBJ.ObtemVersaoAtualBanco();
                }
            }
            else
            {
                using (NumeroBcoEtqNegocio OBJ = new NumeroBcoEtqNegocio())
                {
                    bancoEtiquetaTO = OBJ.ObtemVersaoAtualBanco(ConBDImportacao);
                }
            }
            lblVersaoAtualValor.Text = bancoEtiquetaTO.Versao.ToString();
        }

        /// <summary>
        /// Fills msgTraducao and translates the form, then shows the current version.
        /// PainelControle uses the cached translation service. The import mode reads Traducao.XML
        /// from the common data area in the installation language; if that file is absent, the form
        /// is left untranslated and the messages keep whatever MensagemImportarEtiqueta starts
        /// with.
        /// </summary>
        private void frTiposBalancaEtiqueta_Load(object sender, EventArgs e)
        {
            var parentIsPainelControle = TelaParent != EnumTelaParent.ImportacaoBancoDeDados;
            msgTraducao = new MensagemImportarEtiqueta();

            if (parentIsPainelControle)
            {
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

                msgTraducao.AGUARDE_ATUALIZANDO_ETIQUETAS_DA_LOJA = TraducaoAlnolor.TraduzTagCache(130527);
                msgTraducao.DESCOMPACTANDO_ETIQUETAS = TraducaoAlnolor.TraduzTagCache(130524);
                msgTraducao.COPIANDO_ETIQUETAS = TraducaoAlnolor.TraduzTagCache(130525);
                msgTraducao.ATUALIZANDO_ETIQUETAS_DAS_LOJAS = TraducaoAlnolor.TraduzTagCache(130526);
                msgTraducao.ATUALIZADO_COM_SUCESSO = TraducaoAlnolor.TraduzTagCache(130521);
                msgTraducao.MSG_CONFIRMA_OPERACAO = TraducaoAlnolor.TraduzTagCache(3);
                msgTraducao.IMPORTACAO_PARA_TODAS_AS_LOJAS = TraducaoAlnolor.TraduzTagCache(130528);
                Funcoes.TraduzCheckBanco(checkBD);
            }
            else
            {
                var caminho = InfoProduto.AreaSalvacaoDadosComum() + @"\" + "Traducao.XML";
                if (File.Exists(caminho))
                {
                    var traducao = new Traducao();
                    traducao.Idioma = Funcoes.GetCodigoIdiomaInstalacao(Funcoes.GetLanguageMGV6());
                    traducao.DataSetTextoIdioma = new DataSet();
                    traducao.DataSetTextoIdioma.ReadXml(caminho);
                    traducao.RealizaTraducao(this);

                    msgTraducao.AGUARDE_ATUALIZANDO_ETIQUETAS_DA_LOJA = traducao.PegaMensagem(130527);
                    msgTraducao.DESCOMPACTANDO_ETIQUETAS = traducao.PegaMensagem(130524);
                    msgTraducao.COPIANDO_ETIQUETAS = traducao.PegaMensagem(130525);
                    msgTraducao.ATUALIZANDO_ETIQUETAS_DAS_LOJAS = traducao.PegaMensagem(130526);
                    msgTraducao.ATUALIZADO_COM_SUCESSO = traducao.PegaMensagem(130521);
                    msgTraducao.MSG_CONFIRMA_OPERACAO = traducao.PegaMensagem(3);
                    msgTraducao.IMPORTACAO_PARA_TODAS_AS_LOJAS = traducao.PegaMensagem(130528);
                    Funcoes.TraduzCheckBanco(checkBD, traducao);
                }
            }
            ObtemVersaoAtualBancoEtiquetas();
        }

        /// <summary>
        /// Appends a line to the log box and scrolls to it. The box is repainted and pending
        /// messages are pumped only when the current second is even, for example at second 14 but
        /// not at 15, so a run of quick calls does not repaint on every line.
        /// </summary>
        private void Log(string texto)
        {
            txtLog.Text += texto + Environment.NewLine;
            txtLog.SelectionStart = txtLog.TextLength;
            txtLog.ScrollToCaret();
            if (DateTime.Now.Second % 2 == 0)
            {
                txtLog.Refresh();
                Application.DoEvents();
            }
        }

        private string ObtemPastaLog()
        {
            var caminhoDeSalvarArquivo = InfoProduto.AreaSalvacaoDadosComum();
            var pasta = Metodos.CompositeFullPath(caminhoDeSalvarArquivo, "LOG");
            return pasta;
        }

        /// <summary>
        /// Runs the whole import on the UI thread: extract, move images, trim the script in import
        /// mode, run it per store, then report. Store failures are collected and do not stop the
        /// loop; any other failure ends the run in the outer catch.
        /// </summary>
        private void ImportarEtiqueta()
        {
            Cursor.Current = Cursors.WaitCursor;

            // Everything is extracted into TEMP under the common data area, which is emptied
            // before and after each run.
            var dir = Metodos.IncluiBarra(InfoProduto.AreaSalvacaoDadosComum()) + @"TEMP\";
            var arqTableSql = Metodos.CompositeFullPath(dir, "SCRIPT_ETQ.SQL");
            var arqEtiquetaVersao = Metodos.CompositeFullPath(dir, "ETIQUETAS_MGV6_VERSAO.xml");

            txtLog.Clear();
            btnImportarArquivo.Enabled = false;
            btnSelecionarArquivo.Enabled = false;

            // Clears a cancel request left over from an earlier run.
            cancelar = false;

            try
            {
                // Removes leftovers from a previous run so that only files from this package are
                // moved and executed.
                Funcoes.TentaApagarPasta(dir);

                Directory.CreateDirectory(dir);

                lblStatus.Text = msgTraducao.DESCOMPACTANDO_ETIQUETAS;
                lblStatus.Refresh();
                Log(msgTraducao.DESCOMPACTANDO_ETIQUETAS);

                //               Extrai os arquivos do pacote de etiquetas
                ZipUtil.UnZipFiles(FdArquivoImportacao.FileName, dir, "ZIP_KEY_PLACEHOLDER", false, true, false, AtualizaProgressBarDelegate);


                lblStatus.Text = msgTraducao.COPIANDO_ETIQUETAS;

                pbProgresso.Position = 0;
                // One step per extracted file, images or not; for example, 40 files give a maximum
                // of 40 with step 1.
                pbProgresso.Properties.Maximum = Directory.GetFiles(dir).Length;
                pbProgresso.Properties.Step = 1;

                Log(msgTraducao.COPIANDO_ETIQUETAS);
                Application.DoEvents(); 
                //               Copia as etiquetas extraidas para a pasta ETIQUETAS
                foreach (string Arquivo in Directory.GetFiles(dir))
                {
                    // Only image extensions are moved, compared in upper case so ".png" and ".PNG"
                    // both match; the SQL script and version XML stay in TEMP for the later steps.
                    string Extensao = Path.GetExtension(Arquivo).ToUpper();
                    if (Extensao == ".JPG" || Extensao == ".JPEG" || Extensao == ".GIF" || Extensao == ".PNG" || Extensao == ".BMP")
                    {
                        string DestinoArquivoEtiqueta = Metodos.IncluiBarra(InfoProduto.AreaSalvacaoDadosComum()) + @"ETIQUETAS\" + Path.GetFileName(Arquivo);
                        // File.Move throws when the destination already exists, so an older image
                        // with the same name is deleted first.
                        if (File.Exists(DestinoArquivoEtiqueta)) File.Delete(DestinoArquivoEtiqueta);

                        Log("De: " + Arquivo + " para " + DestinoArquivoEtiqueta);
                        File.Move(Arquivo, DestinoArquivoEtiqueta);
                    }
                    pbProgresso.PerformStep();
                    pbProgresso.Refresh();
                    this.Refresh();
                }
 

                //               Recupera a lista de lojas cadastradas para rodar os scripts delas                 
                List<LojaTO> listaLojasTO = new List<LojaTO>();

                // Import mode builds a single store entry that holds only the target connection
                // string; its Codigo is left unset.
                if (TelaParent == EnumTelaParent.ImportacaoBancoDeDados)
                {
                    listaLojasTO.Add(new LojaTO { StringConexaoSenhaDesmascarada = ConBDImportacao });
                }
                else
                {
                    listaLojasTO = LojaNegocio.RetornaListaSomenteLojas("");
                }


                lblStatus.Text = msgTraducao.ATUALIZANDO_ETIQUETAS_DAS_LOJAS;
                lblStatus.Refresh();

                pbProgresso.Position = 0;
                pbProgresso.Properties.Maximum = listaLojasTO.Count;
                pbProgresso.Properties.Step = 1;

                this.Refresh();
                Application.DoEvents();

                if (TelaParent == EnumTelaParent.ImportacaoBancoDeDados)
                {
                    var conteudo = File.ReadAllText(arqTableSql, Encoding.UTF8);
                    // Import mode cuts out the block between the two markers and keeps the end
                    // marker line onward. For "A--START#TBTIPOBALANCA x --END#TBTIPOBALANCA B" the
                    // result is "A--END#TBTIPOBALANCA B". If either marker is missing, IndexOf
                    // gives -1, Substring throws, and the outer catch handles it.
                    var conteudoParaExecutarScript = conteudo.Substring(0, conteudo.IndexOf("--START#TBTIPOBALANCA"));
                    conteudoParaExecutarScript += conteudo.Substring(conteudo.IndexOf("--END#TBTIPOBALANCA"));
                    File.WriteAllText(arqTableSql, conteudoParaExecutarScript, Encoding.UTF8);
                }


                // Comma-separated codes of failed stores; failures in stores 3 and 7 give "3,7,".
                var lojasComErro = String.Empty;

                //                Executa o script em cada loja
                Log(msgTraducao.ATUALIZANDO_ETIQUETAS_DAS_LOJAS);
                var cont = 0;
                // The script is read once, after any trimming, and the same lines are handed to
                // every store.
                var array = File.ReadAllLines(arqTableSql, Encoding.UTF8);
                foreach (LojaTO LojaTO in listaLojasTO)
                {
                    cont++;
                    Log("Banco:  " + cont + " de " + listaLojasTO.Count);
                    // Checked after the counter is logged, so a cancel still logs the next store
                    // number before stopping.
                    if (cancelar) break;
                    try
                    {

                        pbLoja.Position = 0;
                        pbLoja.Properties.Maximum = 100;
                        pbLoja.Refresh();
                        // A new executor per store, writing its error log to a file named with
                        // that store's code under the LOG folder.
                        var se = new ScriptExec();
                        se.ConteudoScript = array;
                        se.StrConexao = LojaTO.StringConexaoSenhaDesmascarada;
                        se.ShowProgress = false;
                        se.UtilizaEncodingUTF8 = true;
                        se.Passo = 50;
                        se.ArquivoLog = Metodos.CompositeFullPath(
                            ObtemPastaLog(), "LOG_ERRO_SCRIPT_ETQ_LOJA_" + Metodos.NullAsString(LojaTO.Codigo));

                        se.onProgresso -= se_onProgresso;
                        se.onProgresso += se_onProgresso;
                        // Captured here on the UI thread so se_onProgresso can post percentages
                        // back to this thread's controls.
                        se.ContextoUI = SynchronizationContext.Current;

                        se.MensagemCriacaoBase = string.Format("{0} {1}", msgTraducao.AGUARDE_ATUALIZANDO_ETIQUETAS_DA_LOJA, LojaTO.Codigo);

                        // A failed run is turned into an exception, so the catch below records it
                        // with the same handling as any other error for this store.
                        if (!se.Run())
                        {
                            Log("Loja: " + LojaTO.Codigo + " - ERRO");

                            if (se.LastException != null) throw se.LastException;
                            else throw new Exception("ScriptExec não foi processado com êxito.");
                        }
                        else
                        {
                            pbLoja.Position = pbLoja.Properties.Maximum;
                            Log("Loja: " + LojaTO.Codigo + " - OK");

                            //atualiza a versão na loja
                            if (File.Exists(arqEtiquetaVersao)) 
                            {
                                // The version is written only after the script succeeded, and only
                                // when the package carried the version XML.
                                AtualizarVersaoAtualBancoEtiquetas(arqEtiquetaVersao, LojaTO.StringConexaoSenhaDesmascarada);
                            }
                        }

                        pbProgresso.PerformStep();
                        pbProgresso.Refresh();
                        this.Refresh();
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and shown, and the loop moves on to the next store.
                        lojasComErro = lojasComErro + LojaTO.Codigo + ",";

                        string mensagemErro = ex.Message + " -  " + ex.InnerException;

                        // For SQL Server errors the error code and script line number are added to
                        // help find the failing statement.
                        if (ex is System.Data.SqlClient.SqlException)
                           mensagemErro = mensagemErro + " - ErrorCode: "+ (ex as System.Data.SqlClient.SqlException).ErrorCode + " - LineNumber: " + (ex as System.Data.SqlClient.SqlException).LineNumber;

                        LoggerApp.GeraLog("Ocorreu um erro durante a importação de etiquetas da loja: " + LojaTO.Codigo + ". Erro: " + mensagemErro, CategoriaLogAplicacao.Erro, true, true);

                        Log("Loja: " + LojaTO.Codigo + " - ERRO: " + mensagemErro);
                    }
                }

                // A cancel skips both the failure and success messages.
                if (cancelar) Mensagem.Alerta(this, "Processo cancelado.");
                else
                {
                    if (lojasComErro.Length > 0)
                    {
                        Mensagem.Alerta(this, String.Format(TraducaoAlnolor.TraduzTagCache(130532), lojasComErro));
                        Log(String.Format(TraducaoAlnolor.TraduzTagCache(130532), lojasComErro));
                    }
                    else
                    {
                        pbLoja.Position = pbLoja.Properties.Maximum;
                        MostraMensagemAlerta(msgTraducao.ATUALIZADO_COM_SUCESSO);
                        Log(msgTraducao.ATUALIZADO_COM_SUCESSO);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached by failures outside the per-store loop: extraction, file moves, loading
                // the store list or trimming the script.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
            finally
            {
                // Always runs: clears TEMP, enables both buttons again, and reads the version
                // again so the label shows the result of this run.
                Funcoes.TentaApagarPasta(dir);
                btnImportarArquivo.Enabled = true;
                btnSelecionarArquivo.Enabled = true;
                ObtemVersaoAtualBancoEtiquetas();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Progress handler raised by ScriptExec. The ref value is copied to a local because an
        /// anonymous method cannot capture a ref parameter; Send then runs the update on the saved
        /// UI context and waits for it.
        /// </summary>
        private void se_onProgresso(object sender, ref int porcentagemAtual)
        {
            var se = (ScriptExec)sender;
            int percentual = porcentagemAtual;

            se.ContextoUI.Send(delegate (object a)
            {
                AtualizaProgressBar(percentual);
            }, null);
        }

        /// <summary>
        /// Skips work when the percentage has not changed, which avoids a repaint and message pump
        /// for each repeated value.
        /// </summary>
        private void AtualizaProgressBar(int percentual)
        {
            if (percentual != pbLoja.Position)
            {
                pbLoja.Position = percentual;
                pbLoja.Refresh();
                Application.DoEvents();
            }
        }

        

        /// <summary>
        /// Reads the package's version XML on the first call only and writes that version to the
        /// given store. If the read returns null, nothing is written and the next call tries the
        /// XML again.
        /// </summary>
        private  void AtualizarVersaoAtualBancoEtiquetas  (string nomeArqECaminho, string StringConexaoSenhaDesmascarada)
        {
            //  L¨˘ o texto do arquivo XML
            if (entNumeroBcoEtqTO == null)
                entNumeroBcoEtqTO = NumeroBcoEtqNegocio.ObtemVersaoBancoEiquetasFromXML(nomeArqECaminho);

            if (entNumeroBcoEtqTO != null)
            {
                NumeroBcoEtqNegocio.AtualizaVersaoPorLoja(entNumeroBcoEtqTO, StringConexaoSenhaDesmascarada);
            }
        }

        /// <summary>
        /// Extraction callback that moves the main bar one step per reported file; its arguments
        /// are not used.
        /// </summary>
        private void AtualizaProgressBarDelegate(string arquivo, int indiceAtual, int total)
        {
            pbProgresso.PerformStep();
            pbProgresso.Refresh();
            this.Refresh();
        }
        /// <summary>
        /// Asks for confirmation before importing. When exactly one store is registered, the
        /// general confirmation text replaces the warning about all stores.
        /// </summary>
        private void btnImportarArquivo_Click(object sender, EventArgs e)
        {
            string msgImportarTodasAsLojas = msgTraducao.IMPORTACAO_PARA_TODAS_AS_LOJAS;

            if (LojaNegocio.RetornaListaSomenteLojas("").Count == 1)
                msgImportarTodasAsLojas = msgTraducao.MSG_CONFIRMA_OPERACAO;

            if (Mensagem.Confirmacao(this, msgImportarTodasAsLojas) == DialogResult.Yes)
            {
                ImportarEtiqueta();
            }
        }

        /// <summary>
        /// Accepts only an .etq extension, compared in upper case. A valid choice shows the path
        /// and enables the import button, which starts disabled.
        /// </summary>
        private void btnSelecionarArquivo_Click(object sender, EventArgs e)
        {
            if (FdArquivoImportacao.ShowDialog() == DialogResult.OK)
            {
                if (!Path.GetExtension(FdArquivoImportacao.FileName).ToUpper().Equals(".ETQ"))
                {
                    Mensagem.Erro(this, msgTraducao.ARQUIVO_INVALIDO);
                }
                else
                {
                    txtArquivo.Text = FdArquivoImportacao.FileName;
                    btnImportarArquivo.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Only sets the flag; the import loop notices it before starting the next store.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            cancelar = true;
        }

        #region .: Designer :.

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnImportarArquivo;
        private System.Windows.Forms.OpenFileDialog FdArquivoImportacao;
        private System.Windows.Forms.TextBox txtArquivo;
        private System.Windows.Forms.Label lblArquivo;
        private System.Windows.Forms.Button btnSelecionarArquivo;
        private System.Windows.Forms.Label lblStatus;
        private DevExpress.XtraEditors.ProgressBarControl pbProgresso;
        private System.Windows.Forms.Label lblVersaoAtualValor;
        private System.Windows.Forms.Label lblVersaoAtualDesc;
        private System.Windows.Forms.Label lblMsgTodasLojas;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.ProgressBarControl pbLoja;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form layout. The import button starts disabled, the file box is read-only
        /// through Enabled false, and the Load handler is attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnImportarArquivo = new System.Windows.Forms.Button();
            this.FdArquivoImportacao = new System.Windows.Forms.OpenFileDialog();
            this.txtArquivo = new System.Windows.Forms.TextBox();
            this.lblArquivo = new System.Windows.Forms.Label();
            this.btnSelecionarArquivo = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pbProgresso = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblVersaoAtualValor = new System.Windows.Forms.Label();
            this.lblVersaoAtualDesc = new System.Windows.Forms.Label();
            this.lblMsgTodasLojas = new System.Windows.Forms.Label();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pbLoja = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoja.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.delete_x_16;
            this.btnCancelar.Location = new System.Drawing.Point(396, 145);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(77, 23);
            this.btnCancelar.TabIndex = 38;
            this.btnCancelar.Tag = "130066";
            this.btnCancelar.Text = "Fechar";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnImportarArquivo
            // 
            this.btnImportarArquivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportarArquivo.Enabled = false;
            this.btnImportarArquivo.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.ok_16_hot;
            this.btnImportarArquivo.Location = new System.Drawing.Point(396, 13);
            this.btnImportarArquivo.Name = "btnImportarArquivo";
            this.btnImportarArquivo.Size = new System.Drawing.Size(77, 23);
            this.btnImportarArquivo.TabIndex = 37;
            this.btnImportarArquivo.Tag = "18063";
            this.btnImportarArquivo.Text = "OK";
            this.btnImportarArquivo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImportarArquivo.UseVisualStyleBackColor = true;
            this.btnImportarArquivo.Click += new System.EventHandler(this.btnImportarArquivo_Click);
            // 
            // FdArquivoImportacao
            // 
            this.FdArquivoImportacao.DefaultExt = "etq";
            this.FdArquivoImportacao.FileName = "EtiquetasMGV";
            this.FdArquivoImportacao.Filter = "Etiquetas MGV  *.etq|*.etq";
            // 
            // txtArquivo
            // 
            this.txtArquivo.Enabled = false;
            this.txtArquivo.Location = new System.Drawing.Point(11, 57);
            this.txtArquivo.Name = "txtArquivo";
            this.txtArquivo.Size = new System.Drawing.Size(303, 20);
            this.txtArquivo.TabIndex = 42;
            // 
            // lblArquivo
            // 
            this.lblArquivo.AutoSize = true;
            this.lblArquivo.Location = new System.Drawing.Point(8, 41);
            this.lblArquivo.Name = "lblArquivo";
            this.lblArquivo.Size = new System.Drawing.Size(317, 13);
            this.lblArquivo.TabIndex = 43;
            this.lblArquivo.Tag = "130522";
            this.lblArquivo.Text = "Selecione o arquivo que contém as etiquetas a serem importadas:";
            // 
            // btnSelecionarArquivo
            // 
            this.btnSelecionarArquivo.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.search_16_h;
            this.btnSelecionarArquivo.Location = new System.Drawing.Point(321, 55);
            this.btnSelecionarArquivo.Name = "btnSelecionarArquivo";
            this.btnSelecionarArquivo.Size = new System.Drawing.Size(38, 23);
            this.btnSelecionarArquivo.TabIndex = 44;
            this.btnSelecionarArquivo.UseVisualStyleBackColor = true;
            this.btnSelecionarArquivo.Click += new System.EventHandler(this.btnSelecionarArquivo_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 129);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(47, 13);
            this.lblStatus.TabIndex = 46;
            this.lblStatus.Text = "lblStatus";
            // 
            // pbProgresso
            // 
            this.pbProgresso.EditValue = 50;
            this.pbProgresso.Location = new System.Drawing.Point(13, 145);
            this.pbProgresso.Name = "pbProgresso";
            this.pbProgresso.Properties.EndColor = System.Drawing.Color.Navy;
            this.pbProgresso.Properties.LookAndFeel.SkinName = "Black";
            this.pbProgresso.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pbProgresso.Properties.StartColor = System.Drawing.Color.Cyan;
            this.pbProgresso.Properties.Step = 1;
            this.pbProgresso.Size = new System.Drawing.Size(346, 18);
            this.pbProgresso.TabIndex = 47;
            // 
            // lblVersaoAtualValor
            // 
            this.lblVersaoAtualValor.AutoSize = true;
            this.lblVersaoAtualValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersaoAtualValor.Location = new System.Drawing.Point(75, 18);
            this.lblVersaoAtualValor.Name = "lblVersaoAtualValor";
            this.lblVersaoAtualValor.Size = new System.Drawing.Size(35, 13);
            this.lblVersaoAtualValor.TabIndex = 49;
            this.lblVersaoAtualValor.Tag = "";
            this.lblVersaoAtualValor.Text = "1000";
            // 
            // lblVersaoAtualDesc
            // 
            this.lblVersaoAtualDesc.AutoSize = true;
            this.lblVersaoAtualDesc.Location = new System.Drawing.Point(8, 18);
            this.lblVersaoAtualDesc.Name = "lblVersaoAtualDesc";
            this.lblVersaoAtualDesc.Size = new System.Drawing.Size(70, 13);
            this.lblVersaoAtualDesc.TabIndex = 48;
            this.lblVersaoAtualDesc.Tag = "117081";
            this.lblVersaoAtualDesc.Text = "Versão Atual:";
            // 
            // lblMsgTodasLojas
            // 
            this.lblMsgTodasLojas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgTodasLojas.Location = new System.Drawing.Point(15, 99);
            this.lblMsgTodasLojas.Name = "lblMsgTodasLojas";
            this.lblMsgTodasLojas.Size = new System.Drawing.Size(458, 18);
            this.lblMsgTodasLojas.TabIndex = 50;
            this.lblMsgTodasLojas.Tag = "130533";
            this.lblMsgTodasLojas.Text = "Atenção: As etiquetas serão atualizadas em TODAS as lojas!!!XX";
            this.lblMsgTodasLojas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(15, 219);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(456, 209);
            this.txtLog.TabIndex = 51;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "Log";
            // 
            // pbLoja
            // 
            this.pbLoja.EditValue = 50;
            this.pbLoja.Location = new System.Drawing.Point(13, 169);
            this.pbLoja.Name = "pbLoja";
            this.pbLoja.Properties.EndColor = System.Drawing.Color.Navy;
            this.pbLoja.Properties.LookAndFeel.SkinName = "Black";
            this.pbLoja.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pbLoja.Properties.StartColor = System.Drawing.Color.Cyan;
            this.pbLoja.Properties.Step = 1;
            this.pbLoja.Size = new System.Drawing.Size(346, 18);
            this.pbLoja.TabIndex = 53;
            // 
            // frImportarEtiqueta
            // 
            this.ClientSize = new System.Drawing.Size(483, 442);
            this.Controls.Add(this.pbLoja);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.lblMsgTodasLojas);
            this.Controls.Add(this.lblVersaoAtualValor);
            this.Controls.Add(this.lblVersaoAtualDesc);
            this.Controls.Add(this.pbProgresso);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSelecionarArquivo);
            this.Controls.Add(this.lblArquivo);
            this.Controls.Add(this.txtArquivo);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnImportarArquivo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frImportarEtiqueta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "130520";
            this.Text = "Importação de Etiqueta";
            this.Load += new System.EventHandler(this.frTiposBalancaEtiqueta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoja.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
