/*
 * Imports an .etq label package into one or more label databases, driven by the buttons laid out
 * in the designer half of the form. Selecting a file enables OK; after a confirmation,
 * ImportarEtiqueta unzips the package into a temporary folder, saves the preview images it holds,
 * and runs the extracted SQL script against each target database in turn, logging each step to
 * txtLog. The target is either every store returned by LojaNegocio, or the single connection in
 * ConBDImportacao when the form is opened for database import. The Fechar button only sets the
 * cancelar flag, which the store loop checks before each store. The Load handler must run first,
 * since it fills msgTraducao and reads the current version that every later step relies on.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Transactions;
using System.Windows.Forms;
using System.Collections.Generic;

using Alnolor.Componentes;
using Logger = Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Etiqueta
{
    public partial class frImportarEtiqueta : frBase
    {
        #region CONSTRUTORES

        /// <summary>
        /// Holds the translated status and result texts; filled in the Load handler, and read by
        /// the import and the button handlers afterwards.
        /// </summary>
        private MensagemImportarEtiqueta msgTraducao;
        /// <summary>
        /// Set by the Fechar button and read only between stores, so a store whose script is
        /// already running still finishes.
        /// </summary>
        private bool cancelar;

        /// <summary>
        /// Connection string of the single target database; it must be set before the form loads
        /// when TelaParent is ImportacaoBancoDeDados, since both the version lookup and the import
        /// use it.
        /// </summary>
        public string ConBDImportacao { get; set; }

        private EnumTelaParent TelaParent { get; set; }

        /// <summary>
        /// Version data read from the package's version XML; filled on first use and then reused
        /// for every later store.
        /// </summary>
        private NumeroBcoEtqTO entNumeroBcoEtqTO { get; set; }           
       
        private void Construtor()
        {

            InitializeComponent();
            lblStatus.Text = string.Empty;
            pbProgresso.Position = 0;
            pbLoja.Position = 0;
            // The "all stores" warning is shown only in central mode.
            lblMsgTodasLojas.Visible = InformacoesMGV.ModoCentralLoja;


        }

        private CheckBanco checkBD = new CheckBanco();

        public frImportarEtiqueta()
        {
            // The parameterless form works against the store list, as it does when opened from the
            // control panel.
            TelaParent = Comuns.Etiqueta.frImportarEtiqueta.EnumTelaParent.PainelControle;
            Construtor();
        }

        public frImportarEtiqueta(EnumTelaParent telaParent)
        {
            TelaParent = telaParent;
            Construtor();
        }

        public enum EnumTelaParent {
            PainelControle,
            ImportacaoBancoDeDados
        }
        #endregion

        #region MÉTODOS PRIVADOS


        /// <summary>
        /// Reads the label database version and shows it in the header: for the control panel it
        /// uses the logged-in store's code, otherwise it queries ConBDImportacao.
        /// </summary>
        private void ObtemVersaoAtualBancoEtiquetas()
        {
            NumeroBcoEtqTO numeroBcoEtqTO = new NumeroBcoEtqTO();
            if (TelaParent == EnumTelaParent.PainelControle)
            {
                using (NumeroBcoEtqNegocio negocio = new NumeroBcoEtqNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    numeroBcoEtqTO = negocio.ObtemVersaoAtualBanco();
                }
            }
            else
            {
                using (NumeroBcoEtqNegocio negocio = new NumeroBcoEtqNegocio())
                {
                    numeroBcoEtqTO = negocio.ObtemVersaoAtualBanco(ConBDImportacao);
                }
            }
            lblVersaoAtualValor.Text = numeroBcoEtqTO.Versao.ToString();
        }

        private void frTiposBalancaEtiqueta_Load(object sender, EventArgs e)
        {

            // Only the database-import mode reads translations from the XML file on disk; every
            // other mode uses the cached translation service.
            var usaTraducaoPadrao = TelaParent != EnumTelaParent.ImportacaoBancoDeDados;

            msgTraducao = new MensagemImportarEtiqueta();


            if (usaTraducaoPadrao)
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
                string arquivoTraducao = Funcoes.GetTraducaoXMLPath();
                // When the translation file is missing, nothing is translated and the msgTraducao
                // texts keep the defaults of a new MensagemImportarEtiqueta.
                if (System.IO.File.Exists(arquivoTraducao))
                {
                    Alnolor.Componentes.Traducao traducao = new Alnolor.Componentes.Traducao();

                    traducao.Idioma = Funcoes.GetCodigoIdiomaInstalacao(Funcoes.GetLanguageMGV7());
                    traducao.DataSetTextoIdioma = new System.Data.DataSet();
                    traducao.DataSetTextoIdioma.ReadXml(arquivoTraducao);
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
            
            // Runs after translation so the version label is filled on a form whose texts are
            // already set.
            ObtemVersaoAtualBancoEtiquetas();


        }


        /// <summary>
        /// Appends a line to the on-screen log and scrolls to it, so the newest entry stays
        /// visible.
        /// </summary>
        private void Log(string texto)
        {
            txtLog.Text += texto + Environment.NewLine;

            txtLog.SelectionStart = txtLog.TextLength;
            txtLog.ScrollToCaret();

            // Forces a repaint and message pumping only when the current second is even,
            // throttling the cost of DoEvents; the pumping is also what lets a click on Fechar
            // reach its handler during the long loop.
            if (DateTime.Now.Second % 2 == 0)
            {
                txtLog.Refresh();
                Application.DoEvents();
            }
        }

        private string ObtemPastaLog() {
            return Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG");
        }

        /// <summary>
        /// Runs the whole import on the UI thread: clear temp folder, unzip, save images, build the
        /// target list, run the script per store and report. Errors inside one store are logged and
        /// the loop moves on; any other error aborts the import and goes to the outer catch.
        /// </summary>
        private void ImportarEtiqueta()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            string pasta = Funcoes.GetDiretorioTemporarioPath();
            string scriptExec = Metodos.CompositeFullPath(pasta, "SCRIPT_ETQ.SQL");
            string arquivoVersoes = Metodos.CompositeFullPath(pasta, "ETIQUETAS_MGV7_VERSAO.xml");
            string arquivoVersoesAntiga = Metodos.CompositeFullPath(pasta, "ETIQUETAS_MGV6_VERSAO.xml");

            txtLog.Clear();

            // Blocks starting a second import or changing the file while this one runs; Fechar
            // stays enabled so it can request cancellation.
            btnImportarArquivo.Enabled = false;
            btnSelecionarArquivo.Enabled = false;
            cancelar = false;

            try
            {
                //apaga todos os arquivos atuais
                Funcoes.TentaApagarPasta(pasta);
                // Starts from an empty folder so files from an earlier package can't be imported
                // by mistake.
                Directory.CreateDirectory(pasta);

                lblStatus.Text = msgTraducao.DESCOMPACTANDO_ETIQUETAS;
                lblStatus.Refresh();
                Log(msgTraducao.DESCOMPACTANDO_ETIQUETAS);

                // Extracts the package into the temporary folder; AtualizaProgressBarDelegate is
                // called back during extraction to step pbProgresso.
                ZipUtil.UnZipFiles(FdArquivoImportacao.FileName, pasta,
                                   "<ZIP_PASSWORD>", false, true, false,
                                   new ZipUtil.AtualizaProgressBarDelegate(AtualizaProgressBarDelegate));

                lblStatus.Text = msgTraducao.COPIANDO_ETIQUETAS;
                pbProgresso.Position = 0;
                // One progress step per extracted file, whether or not it is an image.
                pbProgresso.Properties.Maximum = Directory.GetFiles(pasta).Length;
                pbProgresso.Properties.Step = 1;
                Log(msgTraducao.COPIANDO_ETIQUETAS);
                Application.DoEvents();

                //copia as imagens
                using (ImagemPreviewEtiquetaNegocio negocio = new ImagemPreviewEtiquetaNegocio())
                {
                    foreach (string nomeArqECaminho in Directory.GetFiles(pasta))
                    {
                        string ext = Path.GetExtension(nomeArqECaminho).ToUpper();

                        // Extensions are compared after ToUpper, so "photo.Png" matches; any other
                        // file is skipped here but still advances the bar.
                        if (ext == ".JPG" || ext == ".JPEG" || ext == ".GIF" || ext == ".PNG" || ext == ".BMP")
                        {
                            byte[] data = System.IO.File.ReadAllBytes(nomeArqECaminho); // Load and read the entire file into byte array
                            // The label number is read from the five characters after the first
                            // three of the file name, e.g. "ETQ00012.jpg" gives "00012", i.e. 12.
                            // A shorter name or non-digits throw, which aborts the whole import
                            // via the outer catch.
                            int index = Convert.ToInt32(Path.GetFileName(nomeArqECaminho).Substring(3, 5));// os 3 primeiros caracteres são por causa do nome do arquivo
                            // A line is logged only when the save reports true; a false result
                            // passes silently.
                            if (negocio.SalvaImagemPreviewEtiqueta(index, data))
                            {
                                Log(string.Format("Imagem da etiqueta {0} alterada com sucesso", index));
                            }
                        }

                        pbProgresso.PerformStep();
                        pbProgresso.Refresh();
                        Refresh();
                    }
                }


                //lista de loja
                List<LojaTO> listaLojas = new List<LojaTO>();
                // Database-import mode targets just the one connection; other modes target every
                // store in the list.
                if (TelaParent == frImportarEtiqueta.EnumTelaParent.ImportacaoBancoDeDados)
                {
                    listaLojas.Add(new LojaTO
                    { StringConexaoSenhaDesmascarada = ConBDImportacao });
                }
                else
                {
                    listaLojas = LojaNegocio.RetornaListaSomenteLojas(true);
                }

                //inicializa progressbar
                lblStatus.Text = msgTraducao.ATUALIZANDO_ETIQUETAS_DAS_LOJAS;
                lblStatus.Refresh();
                pbProgresso.Position = 0;
                pbProgresso.Properties.Maximum = listaLojas.Count;
                pbProgresso.Properties.Step = 1;
                Refresh();
                Application.DoEvents();


                // In database-import mode the script section between the TBTIPOBALANCA markers is
                // cut out: text before "--START#TBTIPOBALANCA" is kept and text resumes at
                // "--END#TBTIPOBALANCA", so the end marker line itself stays. If either marker is
                // missing, IndexOf returns -1 and Substring throws.
                if (TelaParent == frImportarEtiqueta.EnumTelaParent.ImportacaoBancoDeDados)
                {
                    String conteudoScript = File.ReadAllText(scriptExec, Encoding.UTF8);

                    String finalDocumentHtml = conteudoScript.Substring(0, conteudoScript.IndexOf("--START#TBTIPOBALANCA"));
                    finalDocumentHtml = finalDocumentHtml + conteudoScript.Substring(conteudoScript.IndexOf("--END#TBTIPOBALANCA"));

                    File.WriteAllText(scriptExec, finalDocumentHtml, Encoding.UTF8);
                }

                // Collects the codes of failed stores, each followed by a comma, e.g. "3,7,".
                string lojasComErro = string.Empty;
                Log(msgTraducao.ATUALIZANDO_ETIQUETAS_DAS_LOJAS);

                int countLojaProcessada = 0;
                // The script is read once and the same lines are handed to every store.
                var linhas = File.ReadAllLines(scriptExec, Encoding.UTF8);

                foreach (LojaTO loja in listaLojas)
                {
                    countLojaProcessada++;

                    Log("Banco:  " + countLojaProcessada.ToString() + " de " + listaLojas.Count.ToString());

                    // Checked after the "Banco x de n" line is logged, so the store at which
                    // cancellation is noticed still shows up in the log.
                    if (cancelar)
                        break;

                    try
                    {

                        pbLoja.Position = 0;
                        pbLoja.Properties.Maximum = 100;
                        pbLoja.Refresh();

                        ScriptExec se = new ScriptExec();
                        se.ConteudoScript = linhas;
                        se.StrConexao = loja.StringConexaoSenhaDesmascarada;
                        se.ShowProgress = false;
                        se.UtilizaEncodingUTF8 = true;
                        // Progress is reported every 50 steps, which limits how often the UI is
                        // updated.
                        se.Passo = 50;//cada atualização atualiza a interface visual
                        // Each store writes script errors to its own log file, named after the
                        // store code.
                        se.ArquivoLog = Metodos.CompositeFullPath(
                            ObtemPastaLog(), "LOG_ERRO_SCRIPT_ETQ_LOJA_" + Metodos.NullAsString(loja.Codigo));
                        // Removing before adding leaves exactly one subscription of se_onProgresso
                        // on this instance.
                        se.onProgresso -= new ScriptExec.ProgressoEventHandler(se_onProgresso);
                        se.onProgresso += new ScriptExec.ProgressoEventHandler(se_onProgresso);
                        // Captures the UI thread's context so se_onProgresso can marshal bar
                        // updates back to it.
                        se.ContextoUI = SynchronizationContext.Current;
                        se.MensagemCriacaoBase = string.Format("{0} {1}", msgTraducao.AGUARDE_ATUALIZANDO_ETIQUETAS_DA_LOJA, loja.Codigo);

                        var teste = se.Run();
                        // A failed run is turned into an exception, the script's own if it has
                        // one, so the catch below handles it like any other store error.
                        if (!teste)
                        {
                            Log("Loja: " + loja.Codigo + " - ERRO");
                            if (se.LastException != null)
                                throw se.LastException;
                            throw new Exception("ScriptExec não foi processado com êxito.");
                        }

                        pbLoja.Position = pbLoja.Properties.Maximum;
                        Log("Loja: " + loja.Codigo + " - OK");

                        // The version is updated only after a successful script run; the MGV7
                        // version file is preferred, the MGV6 one is the fallback, and with
                        // neither the stored version is left unchanged.
                        if (File.Exists(arquivoVersoes))
                            AtualizarVersaoAtualBancoEtiquetas(arquivoVersoes, loja.StringConexaoSenhaDesmascarada);
                        else if (File.Exists(arquivoVersoesAntiga))
                            AtualizarVersaoAtualBancoEtiquetas(arquivoVersoesAntiga, loja.StringConexaoSenhaDesmascarada);

                        pbProgresso.PerformStep();
                        pbProgresso.Refresh();
                        Refresh();
                    }
                    catch (Exception Erro)
                    {
                        // A failing store does not stop the loop; its code is recorded and the
                        // next store is processed.
                        lojasComErro += loja.Codigo + ",";
                        string aMessage = Erro.Message + " -  " + Erro.InnerException;
                        // For SQL errors, the error code and script line number are added to help
                        // locate the failing statement.
                        if (Erro is System.Data.SqlClient.SqlException)
                            aMessage += " - ErrorCode: " + ((System.Data.SqlClient.SqlException)Erro).ErrorCode + " - LineNumber: " + ((System.Data.SqlClient.SqlException)Erro).LineNumber;

                        LoggerApp.GeraLog("Ocorreu um erro durante a importação de etiquetas da loja: " + loja.Codigo + ". Erro: " + aMessage, Logger.CategoriaLogAplicacao.Erro, true, true);
                        Log("Loja: " + loja.Codigo + " - ERRO: " + aMessage);
                    }
                }

                // Cancellation takes precedence over the error list, and the success message
                // appears only when no store failed.
                if (cancelar)
                {
                    Alnolor.MGV7.Comuns.Mensagem.Alerta(this, "Processo cancelado.");
                }
                else if (lojasComErro.Length > 0)
                {
                    Mensagem.Alerta(this, string.Format(TraducaoAlnolor.TraduzTagCache(130532), lojasComErro));
                    Log(string.Format(TraducaoAlnolor.TraduzTagCache(130532), lojasComErro));
                }
                else
                {
                    pbLoja.Position = pbLoja.Properties.Maximum;
                    MostraMensagemAlerta(msgTraducao.ATUALIZADO_COM_SUCESSO);
                    Log(msgTraducao.ATUALIZADO_COM_SUCESSO);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex,
                                    GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
            finally
            {
                // Cleanup runs on every path: the temporary files are removed, the buttons
                // re-enabled and the shown version re-read, even after a failure.
                Funcoes.TentaApagarPasta(pasta);
                btnImportarArquivo.Enabled = true;
                btnSelecionarArquivo.Enabled = true;
                ObtemVersaoAtualBancoEtiquetas();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Called by ScriptExec with the current percentage. The value is copied to a local because
        /// an anonymous delegate can't capture a ref parameter, and Send waits until the UI thread
        /// has updated the bar.
        /// </summary>
        private void se_onProgresso(object sender, ref int porcentagemAtual)
        {
            ScriptExec se = (ScriptExec)sender;

            int percentual = porcentagemAtual;
            se.ContextoUI.Send(delegate
            {
                AtualizaProgressBar(percentual);
            }, null);
        }

        private void AtualizaProgressBar(int percentual)
        {
            // Skips the repaint and DoEvents when the percentage hasn't changed.
            if (percentual != pbLoja.Position)
            {
                pbLoja.Position = percentual;
                pbLoja.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The version data comes from the first XML read and is then written to each store's
        /// database; if the XML gives null, the next call tries to read it again and no version is
        /// written.
        /// </summary>
        private void AtualizarVersaoAtualBancoEtiquetas(string nomeArqECaminho, string StringConexaoSenhaDesmascarada)
        {
            if (entNumeroBcoEtqTO == null)
            {
                entNumeroBcoEtqTO = NumeroBcoEtqNegocio.ObtemVersaoBancoEiquetasFromXML(nomeArqECaminho);
            }

            if (entNumeroBcoEtqTO != null)
            {
                NumeroBcoEtqNegocio.AtualizaVersaoPorLoja(entNumeroBcoEtqTO, StringConexaoSenhaDesmascarada);
            }
        }

        /// <summary>
        /// Extraction callback; its arguments are ignored and each call just steps pbProgresso by
        /// one.
        /// </summary>
        private void AtualizaProgressBarDelegate(string arquivo, int indiceAtual, int total)
        {
            //atualiza o progressBar
            pbProgresso.PerformStep();
            pbProgresso.Refresh();

            //deixa a barra de progresso rodar
            Refresh();
        }

        #endregion

        #region EVENTOS

        /// <summary>
        /// The import runs only after the user confirms the all-stores warning.
        /// </summary>
        private void btnImportarArquivo_Click(object sender, EventArgs e)
        {
            string msgConfirmacao = msgTraducao.IMPORTACAO_PARA_TODAS_AS_LOJAS;
            if (Mensagem.Confirmacao(this, msgConfirmacao) == DialogResult.Yes)
            {
                ImportarEtiqueta();
            }
        }

        /// <summary>
        /// Only a file with an .etq extension, in any case, is accepted; the OK button is enabled
        /// after that.
        /// </summary>
        private void btnSelecionarArquivo_Click(object sender, EventArgs e)
        {
            if (FdArquivoImportacao.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (!Path.GetExtension(FdArquivoImportacao.FileName).ToUpper().Equals(".ETQ"))
                {
                    Mensagem.Erro(this, msgTraducao.ARQUIVO_INVALIDO);
                    return;
                }
                txtArquivo.Text = FdArquivoImportacao.FileName;
                this.btnImportarArquivo.Enabled = true;
            }
        }

        /// <summary>
        /// Only raises the flag; the store loop sees it when it starts the next store.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            cancelar = true;
        }
        #endregion
    }
}
