/*
 * Exports the logged-in store's label data as one zip package and then records the exported
 * version. The package holds a SQL script, label image files and a version XML. The constructor
 * reads the stored version and proposes the next one in txtVersaoBanco. The user either keeps
 * "export all" checked or picks labels into listaEtiquetasSelecionadas, which the list box
 * displays. The export handler builds every file in a TEMP folder, zips them to the chosen path
 * and saves the new version. The progress bar is shared: the script generator and the zip routine
 * both call AtualizaProgressBarDelegate, and each call advances it one step.
 */
#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 1573
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using DevExpress.XtraEditors;

using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.Componentes.GeradorScript.GeraScript;


namespace Alnolor.MGV6.Formularios.Comuns.Etiqueta
{
    public class frExportaEtiqueta : frManutencaoEspecifico
    {
        private Button btnSelecionaEtqs;
        private CheckBox ckExportaTodasEtqs;
        private ListBox lbEtiquetasSelecionadas;
        private Button btnLimparSelecao;
        private Button btnExportar;
        private Label label1;
        private SaveFileDialog sfdEtq;
        private ProgressBarControl pbProgresso;
        private Controles.ValidacaoTextBox txtVersaoBanco;
        private Label lblVersao;
        private ErrorProvider errorProvider1;
        /// <summary>
        /// Holds the entity read at startup; AtualizarVersaoAtualBancoEtiquetas reuses it with a
        /// new date and version when saving.
        /// </summary>
        private NumeroBcoEtqTO entNumBcoTo = new NumeroBcoEtqTO();
        /// <summary>
        /// The list box is bound to this same list instance, so it is always cleared in place and
        /// never replaced.
        /// </summary>
        List<EtiquetaTO> listaEtiquetasSelecionadas = new List<EtiquetaTO>();
        private Label lblVersaoAtualValor;
        private Label lblVersaoAtualDesc;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ckExportaTodasEtqs starts checked in the designer, which is why both selection buttons
        /// start disabled.
        /// </summary>
        public frExportaEtiqueta()
        {
            InitializeComponent();
            RealizaTraducaoNoOnLoad = true;
            pbProgresso.Position = 0;

            ObtemVersaoAtualBancoEtiquetas();
        }

        /// <summary>
        /// Reads the version for the logged-in store. The label shows it and the text box proposes
        /// the next one: stored 7 shows "7" and proposes "8".
        /// </summary>
        private void ObtemVersaoAtualBancoEtiquetas()
        {
            var db = new NumeroBcoEtqNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            
            entNumBcoTo = db.ObtemVersaoAtualBanco();
            int versao = entNumBcoTo.Versao;
            lblVersaoAtualValor.Text = versao.ToString();            
            txtVersaoBanco.Text = (versao + 1).ToString();            
        }

        /// <summary>
        /// Saves the typed version with the current time, then moves the display forward. Exporting
        /// as 8 leaves the label at "8" and the box at "9". Convert.ToInt32 throws on text that is
        /// not an integer.
        /// </summary>
        private void AtualizarVersaoAtualBancoEtiquetas()
        {
            var db = new NumeroBcoEtqNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            entNumBcoTo.DataAtualizacao = DateTime.Now;
            entNumBcoTo.Versao = Convert.ToInt32(txtVersaoBanco.Text);
            db.Entidade = entNumBcoTo;
            db.Salva();
            lblVersaoAtualValor.Text = entNumBcoTo.Versao.ToString(); ;
            txtVersaoBanco.Text = (entNumBcoTo.Versao + 1).ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (Configuracao.frEtiquetasLoja frm = new Configuracao.frEtiquetasLoja(true))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Keeps only picked labels whose Codigo is not already listed, so choosing the
                    // same label twice leaves one entry.
                    List<EtiquetaTO> listaNaoExiste = frm.EtiquetasSelecionadas.Where<EtiquetaTO>(obj => !listaEtiquetasSelecionadas.Exists(objE => objE.Codigo == obj.Codigo)).ToList();
                    listaEtiquetasSelecionadas.AddRange(listaNaoExiste);

                    // DataSource is set to null first so the list box rebinds and shows new items,
                    // because the same list object is assigned again.
                    lbEtiquetasSelecionadas.DataSource = null;
                    lbEtiquetasSelecionadas.ValueMember = "Codigo";
                    lbEtiquetasSelecionadas.DisplayMember = "DescricaoTO";
                    lbEtiquetasSelecionadas.DataSource = listaEtiquetasSelecionadas;
                }
            }
        }

        /// <summary>
        /// Checking clears the manual selection and its display. Unchecking only re-enables the
        /// buttons, and the list stays empty.
        /// </summary>
        private void ckExportaTodasEtqs_CheckedChanged(object sender, EventArgs e)
        {
            if(ckExportaTodasEtqs.Checked )
            {
                listaEtiquetasSelecionadas.Clear();
                btnLimparSelecao_Click(sender, e);                
            }
            btnSelecionaEtqs.Enabled = !ckExportaTodasEtqs.Checked;
            btnLimparSelecao.Enabled = !ckExportaTodasEtqs.Checked;
        }

        private void btnLimparSelecao_Click(object sender, EventArgs e)
        {
            listaEtiquetasSelecionadas.Clear();

            lbEtiquetasSelecionadas.DataSource = null;
            lbEtiquetasSelecionadas.ValueMember = "Codigo";
            lbEtiquetasSelecionadas.DisplayMember = "DescricaoTO";
            lbEtiquetasSelecionadas.DataSource = listaEtiquetasSelecionadas;
        }

        /// <summary>
        /// Describes the six tables given to GeraScript.GerarDados. Only tbTipoBalanca updates rows
        /// that already exist and has fields to skip. AceitaIdentityInsert and
        /// UtilizaIfNotExistsAntesInserirUpdate are opposite in every entry: identity insert is on
        /// for tbEtiqueta, tbConfCampo and tbCompatEtiqTipoBal, and the if-not-exists guard is on
        /// for the other three.
        /// </summary>
        private List<DadosTabela> ObtemListaTabelas()
        {
            List<DadosTabela> listaTabelas = new List<DadosTabela>();

            DadosTabela  dados = new DadosTabela ();
            dados.ModoUpdate = true;
            dados.Tabela = "tbEtiqueta";
            dados.CampoChaveParaUpdate = "0";
            dados.UpdateSeExistir = false;
            dados.AceitaIdentityInsert = true;
            dados.CamposParaIgnorarNoUpdate = string.Empty;
            dados.UtilizaIfNotExistsAntesInserirUpdate = false;
            listaTabelas.Add(dados);

            dados = new DadosTabela();
            dados.ModoUpdate = true;
            dados.Tabela = "tbTipoCampo";
            dados.CampoChaveParaUpdate = "0";
            dados.UpdateSeExistir = false;
            dados.AceitaIdentityInsert = false;
            dados.CamposParaIgnorarNoUpdate = string.Empty;
            dados.UtilizaIfNotExistsAntesInserirUpdate = true;
            listaTabelas.Add(dados);


            dados = new DadosTabela();
            dados.ModoUpdate = true;
            dados.Tabela = "tbConfCampo";
            dados.CampoChaveParaUpdate = "0";
            dados.UpdateSeExistir = false;
            dados.AceitaIdentityInsert = true;
            dados.CamposParaIgnorarNoUpdate = string.Empty;
            dados.UtilizaIfNotExistsAntesInserirUpdate = false;
            listaTabelas.Add(dados);


            dados = new DadosTabela();
            dados.ModoUpdate = true;
            dados.Tabela = "tbModeloTeclado";
            dados.CampoChaveParaUpdate = "0";
            dados.UpdateSeExistir = false;
            dados.AceitaIdentityInsert = false;
            dados.CamposParaIgnorarNoUpdate = string.Empty;
            dados.UtilizaIfNotExistsAntesInserirUpdate = true;
            listaTabelas.Add(dados);


            dados = new DadosTabela();
            dados.ModoUpdate = true;
            dados.Tabela = "tbTipoBalanca";
            dados.CampoChaveParaUpdate = "0";
            dados.UpdateSeExistir = true;
            dados.AceitaIdentityInsert = false;
            // Each skipped field name is wrapped in # marks and separated by spaces.
            dados.CamposParaIgnorarNoUpdate = "#TPB_COD_HARD_AUTOMANAGER#  #TPB_TIPO_HARD_AUTOMANAGER#" +
                                              " #TPB_MODELO_TERMINAL_AUTOMANAGER# #TPB_VALOR_TIPO_INFORMATIVA_AUTOMANAGER#";
            dados.UtilizaIfNotExistsAntesInserirUpdate = true;
            listaTabelas.Add(dados);


            dados = new DadosTabela();
            dados.ModoUpdate = true;
            dados.Tabela = "tbCompatEtiqTipoBal";
            dados.CampoChaveParaUpdate = "0";
            dados.UpdateSeExistir = false;
            dados.AceitaIdentityInsert = true;
            dados.CamposParaIgnorarNoUpdate = string.Empty;
            dados.UtilizaIfNotExistsAntesInserirUpdate = false;
            listaTabelas.Add(dados);

            return listaTabelas;
        }

        /// <summary>
        /// Flow: validate, ask for the target file, build the script, images and version XML in
        /// TEMP, zip them, then save the version.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (!ValidaDados())
            {
                MostraMensagem(998);
                return;
            }

            // Pads the version to four digits for the default name, so "8" becomes
            // ETIQUETAS_MGV6_0008. The text box accepts at most four characters.
            sfdEtq.FileName = string.Format("ETIQUETAS_MGV6_{0}", txtVersaoBanco.Text.PadLeft(4,'0') );
            if (sfdEtq.ShowDialog() == DialogResult.OK)
            {                
                
                // The folder is deleted and recreated before use, and deleted again in finally
                // whether the export succeeds or fails.
                string tempDir = InfoProduto.AreaSalvacaoDadosComum().IncluiBarra() + "TEMP\\";
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Funcoes.TentaApagarPasta(tempDir);
                    Directory.CreateDirectory(tempDir);

                    // This is the field's list itself, not a copy.
                    List<EtiquetaTO> listaExportar = listaEtiquetasSelecionadas;

                    if (ckExportaTodasEtqs.Checked)
                    {
                        using (var obj = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                        {
                            // When every label is exported, the full list read from the database
                            // is used. The selection field is left as it was.
                            listaExportar = obj.SelecionaApenasCamposPrincipais();
                        }
                    }

                    List<string> listaArquivos = new List<string>();
                    // The selection only decides which image files go in the package. The data
                    // script below is built from the table list and the connection, not from
                    // listaExportar. A label whose image name comes back empty adds no file.
                    foreach (EtiquetaTO item in listaExportar)
                    {
                        string nomeImg = EtiquetaTO.ObtemNomeArqImagemETQ(item.Numero);
                        if (nomeImg.Length>0)
                            listaArquivos.Add(nomeImg);
                    }

                    var listaTabelas = ObtemListaTabelas();

                    pbProgresso.Position = 0;
                    pbProgresso.Properties.Step = 1;
                    // Maximum is one step per table plus one per image. With 6 tables and 3 images
                    // it is 9.
                    pbProgresso.Properties.Maximum = listaTabelas.Count + listaArquivos.Count;

                    StringBuilder codSqlPreUpdate = new StringBuilder();
                    // Adds two columns when they are missing, so the script runs on databases
                    // without them. GO splits the text into separate batches.
                    codSqlPreUpdate.AppendLine(@"if not EXISTS(SELECT name FROM syscolumns WHERE ID = 
                                                       (SELECT id FROM sysobjects WHERE name='tbEtiqueta') and name = 'IDM_CODIGO')
                                                        begin 
                                                            ALTER TABLE tbEtiqueta ADD  IDM_CODIGO INT NULL DEFAULT 1
                                                        end
                                                        GO

                                                        if NOT EXISTS(SELECT name FROM syscolumns WHERE ID = 
                                                        (SELECT id FROM sysobjects WHERE name='tbTipoBalanca') and name = 'TPB_CODIGO_COMPATIVEL')
                                                        begin
                                                            ALTER TABLE tbTipoBalanca ADD TPB_CODIGO_COMPATIVEL INT NULL
                                                        end
                                                        GO");

                    // The generated data sits between the start and end procedure calls.
                    codSqlPreUpdate.AppendLine("EXEC spStartUpdateEtiqueta");
                    codSqlPreUpdate.AppendLine("GO");

                    GeraScript GS = new GeraScript();

                    // GerarDados reads the rows through the store connection and reports progress
                    // through the same delegate as the zip.
                    codSqlPreUpdate.AppendLine(GS.GerarDados(listaTabelas, InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada, AtualizaProgressBarDelegate));
                    
                    codSqlPreUpdate.AppendLine("EXEC spEndUpdateEtiqueta");
                    codSqlPreUpdate.AppendLine("GO");

                    string arqScripSql = Metodos.CompositeFullPath(tempDir, "SCRIPT_ETQ.SQL");
                    // AppendAllText appends, but the folder was just recreated, so the script
                    // starts empty. The file is written as UTF-8.
                    File.AppendAllText(arqScripSql, codSqlPreUpdate.ToString(), Encoding.UTF8);

                    listaArquivos.Add(arqScripSql);
                    // The version XML is the last file added before zipping.
                    listaArquivos.Add(GerarArquivoVersaoEtiqueta(tempDir));

                    string arqSaida = sfdEtq.FileName;
                    // Removes any earlier file at the chosen path before the zip is written.
                    if (File.Exists(arqSaida))
                        File.Delete(arqSaida);

                    ZipUtil.AtualizaProgressBarDelegate delg = AtualizaProgressBarDelegate;                    
                    
                    ZipUtil.AddToZipFile(arqSaida, listaArquivos, "<ZIP_PASSWORD>", delg, false);

                    // The version is stored only after the zip is written. An exception earlier
                    // leaves the stored version unchanged.
                    AtualizarVersaoAtualBancoEtiquetas();




                    Mensagem.Alerta(this, 115372);
                    pbProgresso.Position = 0;
                    // Opens Explorer on the folder that holds the package.
                    System.Diagnostics.Process.Start("Explorer", Path.GetDirectoryName(arqSaida));



                }
                catch (Exception ex)
                {
                    // Logs the exception with the user code, then TrataException reports it.
                    LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                    TrataException(ex);
                }
                finally
                {
                    Funcoes.TentaApagarPasta(tempDir);
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Builds its own entity with Codigo "1" and the typed version, writes it as
        /// ETIQUETAS_MGV6_VERSAO.xml in the temp folder and returns the path. It does not touch
        /// entNumBcoTo.
        /// </summary>
        private string GerarArquivoVersaoEtiqueta(string tempDir)
        {
            NumeroBcoEtqNegocio bco = new NumeroBcoEtqNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            NumeroBcoEtqTO numBcoEtqTO = new NumeroBcoEtqTO();

            string arqNumeroBcEtq = Metodos.CompositeFullPath(tempDir, "ETIQUETAS_MGV6_VERSAO.xml");

            numBcoEtqTO.DataAtualizacao = DateTime.Now;
            numBcoEtqTO.Codigo = "1";
            numBcoEtqTO.Versao  = Convert.ToInt32(txtVersaoBanco.Text);

            NumeroBcoEtqNegocio.GerarArquivoVersao(arqNumeroBcEtq, numBcoEtqTO);
            return arqNumeroBcEtq;
        }

        /// <summary>
        /// The arguments are ignored, and every call is one step. The forced repaints let the bar
        /// move while the export runs inside the click handler.
        /// </summary>
        private void AtualizaProgressBarDelegate(string arquivo, int indiceAtual, int total)
        {
            pbProgresso.PerformStep();            
            pbProgresso.Refresh();
            this.Refresh();
        }

        /// <summary>
        /// Disposes the designer container, which owns errorProvider1, then the base form.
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
        /// Designer layout. It sets the checkbox checked, disables both selection buttons, and
        /// limits the version box to four characters of integer input.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSelecionaEtqs = new System.Windows.Forms.Button();
            this.ckExportaTodasEtqs = new System.Windows.Forms.CheckBox();
            this.lbEtiquetasSelecionadas = new System.Windows.Forms.ListBox();
            this.btnLimparSelecao = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.sfdEtq = new System.Windows.Forms.SaveFileDialog();
            this.pbProgresso = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblVersao = new System.Windows.Forms.Label();
            this.txtVersaoBanco = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblVersaoAtualDesc = new System.Windows.Forms.Label();
            this.lblVersaoAtualValor = new System.Windows.Forms.Label();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(435, 480);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnExportar);
            this.pBotoes.Location = new System.Drawing.Point(349, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 480);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnExportar, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(7, 217);
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(8, 217);
            this.btnCancelar.Visible = false;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.lblVersaoAtualValor);
            this.pTraducao.Controls.Add(this.lblVersaoAtualDesc);
            this.pTraducao.Controls.Add(this.txtVersaoBanco);
            this.pTraducao.Controls.Add(this.lblVersao);
            this.pTraducao.Controls.Add(this.pbProgresso);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.btnLimparSelecao);
            this.pTraducao.Controls.Add(this.lbEtiquetasSelecionadas);
            this.pTraducao.Controls.Add(this.ckExportaTodasEtqs);
            this.pTraducao.Controls.Add(this.btnSelecionaEtqs);
            this.pTraducao.Size = new System.Drawing.Size(350, 480);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 439);
            // 
            // btnSelecionaEtqs
            // 
            this.btnSelecionaEtqs.Enabled = false;
            this.btnSelecionaEtqs.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.barcode_zoom_16_hot;
            this.btnSelecionaEtqs.Location = new System.Drawing.Point(15, 141);
            this.btnSelecionaEtqs.Name = "btnSelecionaEtqs";
            this.btnSelecionaEtqs.Size = new System.Drawing.Size(151, 23);
            this.btnSelecionaEtqs.TabIndex = 0;
            this.btnSelecionaEtqs.Tag = "115632";
            this.btnSelecionaEtqs.Text = "Selecionar EtiquetasXX";
            this.btnSelecionaEtqs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelecionaEtqs.UseVisualStyleBackColor = true;
            this.btnSelecionaEtqs.Click += new System.EventHandler(this.button1_Click);
            // 
            // ckExportaTodasEtqs
            // 
            this.ckExportaTodasEtqs.AutoSize = true;
            this.ckExportaTodasEtqs.Checked = true;
            this.ckExportaTodasEtqs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckExportaTodasEtqs.Location = new System.Drawing.Point(12, 91);
            this.ckExportaTodasEtqs.Name = "ckExportaTodasEtqs";
            this.ckExportaTodasEtqs.Size = new System.Drawing.Size(168, 17);
            this.ckExportaTodasEtqs.TabIndex = 1;
            this.ckExportaTodasEtqs.Tag = "115631";
            this.ckExportaTodasEtqs.Text = "Exportar todas as etiquetasXX";
            this.ckExportaTodasEtqs.UseVisualStyleBackColor = true;
            this.ckExportaTodasEtqs.CheckedChanged += new System.EventHandler(this.ckExportaTodasEtqs_CheckedChanged);
            // 
            // lbEtiquetasSelecionadas
            // 
            this.lbEtiquetasSelecionadas.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbEtiquetasSelecionadas.FormattingEnabled = true;
            this.lbEtiquetasSelecionadas.Location = new System.Drawing.Point(12, 193);
            this.lbEtiquetasSelecionadas.Name = "lbEtiquetasSelecionadas";
            this.lbEtiquetasSelecionadas.Size = new System.Drawing.Size(326, 251);
            this.lbEtiquetasSelecionadas.TabIndex = 2;
            // 
            // btnLimparSelecao
            // 
            this.btnLimparSelecao.Enabled = false;
            this.btnLimparSelecao.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.ico_limpeza16x16;
            this.btnLimparSelecao.Location = new System.Drawing.Point(187, 141);
            this.btnLimparSelecao.Name = "btnLimparSelecao";
            this.btnLimparSelecao.Size = new System.Drawing.Size(151, 23);
            this.btnLimparSelecao.TabIndex = 3;
            this.btnLimparSelecao.Tag = "115633";
            this.btnLimparSelecao.Text = "Limpar SeleçãoXX";
            this.btnLimparSelecao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLimparSelecao.UseVisualStyleBackColor = true;
            this.btnLimparSelecao.Click += new System.EventHandler(this.btnLimparSelecao_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.export;
            this.btnExportar.Location = new System.Drawing.Point(7, 9);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(75, 25);
            this.btnExportar.TabIndex = 10067;
            this.btnExportar.Tag = "110204";
            this.btnExportar.Text = "ExportarX";
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 177);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(198, 13);
            this.label1.TabIndex = 4;
            this.label1.Tag = "115634";
            this.label1.Text = "Etiquetas selecionas para exportaçãoXX";
            // 
            // sfdEtq
            // 
            this.sfdEtq.DefaultExt = "etq";
            this.sfdEtq.FileName = "EtiquetasMGV";
            this.sfdEtq.Filter = "Etiquetas MGV  *.etq|*.etq";
            // 
            // pbProgresso
            // 
            this.pbProgresso.EditValue = 50;
            this.pbProgresso.Location = new System.Drawing.Point(12, 450);
            this.pbProgresso.Name = "pbProgresso";
            this.pbProgresso.Properties.EndColor = System.Drawing.Color.Navy;
            this.pbProgresso.Properties.LookAndFeel.SkinName = "Black";
            this.pbProgresso.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pbProgresso.Properties.StartColor = System.Drawing.Color.Cyan;
            this.pbProgresso.Properties.Step = 1;
            this.pbProgresso.Size = new System.Drawing.Size(326, 18);
            this.pbProgresso.TabIndex = 6;
            // 
            // lblVersao
            // 
            this.lblVersao.AutoSize = true;
            this.lblVersao.Location = new System.Drawing.Point(12, 43);
            this.lblVersao.Name = "lblVersao";
            this.lblVersao.Size = new System.Drawing.Size(129, 13);
            this.lblVersao.TabIndex = 7;
            this.lblVersao.Tag = "117078";
            this.lblVersao.Text = "Versão da ExportaçãoXX:";
            // 
            // txtVersaoBanco
            // 
            this.txtVersaoBanco.ControleNavegacao = null;
            this.txtVersaoBanco.ExpressaoRegular = "";
            this.txtVersaoBanco.Location = new System.Drawing.Point(12, 59);
            this.txtVersaoBanco.MaxLength = 4;
            this.txtVersaoBanco.Name = "txtVersaoBanco";
            this.txtVersaoBanco.Obrigatorio = true;
            this.txtVersaoBanco.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtVersaoBanco.ProvedorValidacao = null;
            this.txtVersaoBanco.Size = new System.Drawing.Size(100, 20);
            this.txtVersaoBanco.TabIndex = 0;
            this.txtVersaoBanco.TagErro = ((short)(0));
            this.txtVersaoBanco.ValidaEmTempoDeDigitacao = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblVersaoAtualDesc
            // 
            this.lblVersaoAtualDesc.Location = new System.Drawing.Point(12, 15);
            this.lblVersaoAtualDesc.Name = "lblVersaoAtualDesc";
            this.lblVersaoAtualDesc.Size = new System.Drawing.Size(77, 13);
            this.lblVersaoAtualDesc.TabIndex = 8;
            this.lblVersaoAtualDesc.Tag = "117081";
            this.lblVersaoAtualDesc.Text = "Versão AtualX:";
            // 
            // lblVersaoAtualValor
            // 
            this.lblVersaoAtualValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersaoAtualValor.Location = new System.Drawing.Point(102, 15);
            this.lblVersaoAtualValor.Name = "lblVersaoAtualValor";
            this.lblVersaoAtualValor.Size = new System.Drawing.Size(35, 13);
            this.lblVersaoAtualValor.TabIndex = 9;
            this.lblVersaoAtualValor.Tag = "";
            this.lblVersaoAtualValor.Text = "1000";
            // 
            // frExportaEtiqueta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 480);
            this.DoubleBuffered = true;
            this.Name = "frExportaEtiqueta";
            this.Tag = "115630    ";
            this.Text = "Exportação de EtiquetasXX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
