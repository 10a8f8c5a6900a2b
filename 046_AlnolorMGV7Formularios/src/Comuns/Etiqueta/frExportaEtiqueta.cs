/*
 * Builds an export package of label definitions for the logged-in store. The user either keeps
 * "export all" checked or picks labels by hand into listaEtiquetasSelecionadas, which the
 * selection, clear and checkbox handlers share and keep bound to the list box. On export, preview
 * images, a SQL script generated by GeraScript for six tables and two version XML files are
 * written to a temporary folder and zipped to the chosen file. The version typed in txtVersaoBanco
 * names the zip, fills the XML files and is then saved as the store's current version. The box is
 * seeded with the stored version plus one, both at construction and after each successful export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.GeradorScript;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;
using DadosTabela = Alnolor.Componentes.GeradorScript.GeraScript.DadosTabela;

namespace Alnolor.MGV7.Formularios.Comuns.Etiqueta
{
    public partial class frExportaEtiqueta : frManutencaoEspecifico
    {
        /// <summary>
        /// Labels picked by hand, kept unique by Codigo. It is the list box's DataSource and is
        /// only exported while "export all" is unchecked.
        /// </summary>
        private List<EtiquetaTO> listaEtiquetasSelecionadas = new List<EtiquetaTO>();
        /// <summary>
        /// Version record read in the constructor. It is mutated and saved again after an export,
        /// so the entity that was loaded is the one written back.
        /// </summary>
        private NumeroBcoEtqTO entNumBcoTo = new NumeroBcoEtqTO();

        public frExportaEtiqueta()
        {
            InitializeComponent();
            RealizaTraducaoNoOnLoad = true;
            pbProgresso.Position = 0;
            // Must run after InitializeComponent, because it writes into the version label and
            // text box.
            ObtemVersaoAtualBancoEtiquetas();
        }

        /// <summary>
        /// Reads the store's stored version and proposes the next one. For example, a stored
        /// version of 41 shows "41" in the label and "42" in the box.
        /// </summary>
        private void ObtemVersaoAtualBancoEtiquetas()
        {
            NumeroBcoEtqNegocio objNeg = new NumeroBcoEtqNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            entNumBcoTo = objNeg.ObtemVersaoAtualBanco();

            int versaoAtual = entNumBcoTo.Versao;

            lblVersaoAtualValor.Text = versaoAtual.ToString();
            txtVersaoBanco.Text = (versaoAtual + 1).ToString();
        }

        /// <summary>
        /// Persists the typed version as current. Convert.ToInt32 throws on text that is not an
        /// integer; this method is only called inside btnExportar_Click's try block, so such an
        /// error reaches its catch.
        /// </summary>
        private void AtualizarVersaoAtualBancoEtiquetas()
        {
            NumeroBcoEtqNegocio objNeg = new NumeroBcoEtqNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            entNumBcoTo.DataAtualizacao = DateTime.Now;
            entNumBcoTo.Versao = Convert.ToInt32(txtVersaoBanco.Text);

            objNeg.Entidade = entNumBcoTo;

            objNeg.Salva();

            // The label moves to the saved version and the text box proposes the next one.
            lblVersaoAtualValor.Text = entNumBcoTo.Versao.ToString();
            txtVersaoBanco.Text = (entNumBcoTo.Versao + 1).ToString();
        }

        /// <summary>
        /// Opens frEtiquetasLoja and merges the labels it returns into the selection, skipping
        /// codes already present. For example, with codes 1 and 2 selected and the dialog returning
        /// 2 and 3, only 3 is added.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            using (frEtiquetasLoja frEtq = new frEtiquetasLoja(true))
            {
                if (frEtq.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    List<EtiquetaTO> listaSelecionadas = frEtq.EtiquetasSelecionadas.Where(obj => listaEtiquetasSelecionadas.Exists(objE => objE.Codigo == obj.Codigo) == false).ToList();

                    listaEtiquetasSelecionadas.AddRange(listaSelecionadas);

                    // The DataSource is cleared before the same List instance is reassigned. A
                    // ListBox does not reload when it is given the list it already holds, so this
                    // forces newly added items to appear.
                    lbEtiquetasSelecionadas.DataSource = null;
                    lbEtiquetasSelecionadas.ValueMember = "Codigo";
                    lbEtiquetasSelecionadas.DisplayMember = "DescricaoTO";
                    lbEtiquetasSelecionadas.DataSource = listaEtiquetasSelecionadas;
                }
            }
        }

        /// <summary>
        /// Checking the box empties any manual selection, and the selection buttons are enabled
        /// only while the box is unchecked. Unchecking leaves the list empty until the user picks
        /// labels.
        /// </summary>
        private void ckExportaTodasEtqs_CheckedChanged(object sender, EventArgs e)
        {
            if (ckExportaTodasEtqs.Checked)
            {
                listaEtiquetasSelecionadas.Clear();
                btnLimparSelecao_Click(sender, e);
            }

            btnSelecionaEtqs.Enabled = !ckExportaTodasEtqs.Checked;
            btnLimparSelecao.Enabled = !ckExportaTodasEtqs.Checked;
        }

        /// <summary>
        /// Empties the selection and rebinds so the list box shows no items. The checkbox handler
        /// also calls it.
        /// </summary>
        private void btnLimparSelecao_Click(object sender, EventArgs e)
        {
            listaEtiquetasSelecionadas.Clear();

            lbEtiquetasSelecionadas.DataSource = null;
            lbEtiquetasSelecionadas.ValueMember = "Codigo";
            lbEtiquetasSelecionadas.DisplayMember = "DescricaoTO";
            lbEtiquetasSelecionadas.DataSource = listaEtiquetasSelecionadas;
        }

        /// <summary>
        /// Returns the tables for the data script in a fixed order: tbEtiqueta first, then its
        /// support tables. tbEtiqueta, tbConfCampo and tbCompatEtiqTipoBal accept identity insert
        /// without the IF NOT EXISTS guard. The other three use the guard without identity insert.
        /// Only tbTipoBalanca has UpdateSeExistir set and a list of columns to ignore.
        /// </summary>
        private List<DadosTabela> ObtemListaTabelas()
        {
            List<DadosTabela> listaTabelasExportar = new List<DadosTabela>();

            DadosTabela dt = new DadosTabela();
            dt.ModoUpdate = true;
            dt.Tabela = "tbEtiqueta";
            dt.CampoChaveParaUpdate = "0";
            dt.UpdateSeExistir = false;
            dt.AceitaIdentityInsert = true;
            dt.CamposParaIgnorarNoUpdate = String.Empty;
            dt.UtilizaIfNotExistsAntesInserirUpdate = false;
            listaTabelasExportar.Add(dt);

            //Adiciona tabelas apoio aqui
            dt = new DadosTabela();
            dt.ModoUpdate = true;
            dt.Tabela = "tbTipoCampo";
            dt.CampoChaveParaUpdate = "0";
            dt.UpdateSeExistir = false;
            dt.AceitaIdentityInsert = false;
            dt.CamposParaIgnorarNoUpdate = String.Empty;
            dt.UtilizaIfNotExistsAntesInserirUpdate = true;
            listaTabelasExportar.Add(dt);

            dt = new DadosTabela();
            dt.ModoUpdate = true;
            dt.Tabela = "tbConfCampo";
            dt.CampoChaveParaUpdate = "0";
            dt.UpdateSeExistir = false;
            dt.AceitaIdentityInsert = true;
            dt.CamposParaIgnorarNoUpdate = String.Empty;
            dt.UtilizaIfNotExistsAntesInserirUpdate = false;
            listaTabelasExportar.Add(dt);

            dt = new DadosTabela();
            dt.ModoUpdate = true;
            dt.Tabela = "tbModeloTeclado";
            dt.CampoChaveParaUpdate = "0";
            dt.UpdateSeExistir = false;
            dt.AceitaIdentityInsert = false;
            dt.CamposParaIgnorarNoUpdate = String.Empty;
            dt.UtilizaIfNotExistsAntesInserirUpdate = true;
            listaTabelasExportar.Add(dt);

            dt = new DadosTabela();
            dt.ModoUpdate = true;
            dt.Tabela = "tbTipoBalanca";
            dt.CampoChaveParaUpdate = "0";
            dt.UpdateSeExistir = true;
            dt.AceitaIdentityInsert = false;
            // Column names, each wrapped in # and separated by spaces, that are excluded from
            // updates of tbTipoBalanca.
            dt.CamposParaIgnorarNoUpdate = "#TPB_COD_HARD_AUTOMANAGER#  #TPB_TIPO_HARD_AUTOMANAGER# #TPB_MODELO_TERMINAL_AUTOMANAGER# #TPB_VALOR_TIPO_INFORMATIVA_AUTOMANAGER#";
            dt.UtilizaIfNotExistsAntesInserirUpdate = true;
            listaTabelasExportar.Add(dt);

            dt = new DadosTabela();
            dt.ModoUpdate = true;
            dt.Tabela = "tbCompatEtiqTipoBal";
            dt.CampoChaveParaUpdate = "0";
            dt.UpdateSeExistir = false;
            dt.AceitaIdentityInsert = true;
            dt.CamposParaIgnorarNoUpdate = String.Empty;
            dt.UtilizaIfNotExistsAntesInserirUpdate = false;
            listaTabelasExportar.Add(dt);

            return listaTabelasExportar;
        }

        /// <summary>
        /// Validates the form, asks for a destination and assembles every file in a fresh temporary
        /// folder. It zips them, then saves the version. Any exception is logged and handled, and
        /// the temporary folder is removed in every case.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (!ValidaDados())
            {
                // On invalid data, message 998 is shown and nothing is written.
                MostraMensagem(998);
                return;
            }

            // The suggested name pads the version to four digits. For example, "42" becomes
            // "ETIQUETAS_MGV7_0042".
            sfdEtq.FileName = string.Format("ETIQUETAS_MGV7_{0}", txtVersaoBanco.Text.PadLeft(4, '0')); 

            using (ImagemPreviewEtiquetaNegocio objImgPreviewNegocio = new ImagemPreviewEtiquetaNegocio())
            {
                if (sfdEtq.ShowDialog() == DialogResult.OK)
                {
                    String path = Funcoes.GetDiretorioTemporarioPath();
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // The folder is cleared before use. The script below is written with
                        // AppendAllText, so a leftover SCRIPT_ETQ.SQL would otherwise be extended
                        // rather than replaced.
                        Funcoes.TentaApagarPasta(path);

                        System.IO.Directory.CreateDirectory(path);

                        // This holds a reference to the selection field, not a copy. Setting
                        // FotoEtiqueta below therefore changes the selected objects themselves.
                        List<EtiquetaTO> listaExportar = listaEtiquetasSelecionadas;

                        if (ckExportaTodasEtqs.Checked)
                        {
                            //Seleciona todas as etiquetas aqui, e coloca na listaExportar.
                            using (EtiquetaNegocio objNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                            {
                                // This export uses every label of the store. The manual
                                // selection field is left as it was.
                                listaExportar = objNegocio.SelecionaApenasCamposPrincipais();
                            }
                        }

                        List<String> listaPath = new List<string>();
                        foreach (EtiquetaTO item in listaExportar)
                        {
                            // The preview is looked up by Numero. Labels with no image, an empty
                            // image or an empty file name add no file to the package.
                            var imgPreview = objImgPreviewNegocio.RecuperaImagemPreviewEtiqueta(item.Numero);

                            if (imgPreview != null && imgPreview.Imagem != null && imgPreview.Imagem.Length > 0)
                            {
                                item.FotoEtiqueta = imgPreview.Imagem;

                                String nomeArq = EtiquetaTO.ObtemNomeArqImagemETQ(item);

                                if (nomeArq.Length > 0)
                                {
                                    String arquivoIMG = Metodos.CompositeFullPath(path, nomeArq);

                                    File.WriteAllBytes(arquivoIMG, item.FotoEtiqueta);

                                    listaPath.Add(arquivoIMG);
                                }
                            }
                        }

                        List<DadosTabela> listaMgv7 = ObtemListaTabelas();

                        pbProgresso.Position = 0;
                        pbProgresso.Properties.Step = 1;
                        // The maximum covers the script tables plus the image files collected so
                        // far.
                        pbProgresso.Properties.Maximum = listaMgv7.Count + listaPath.Count;

                        StringBuilder stbScript = new StringBuilder();

                        // The script header adds IDM_CODIGO to tbEtiqueta and
                        // TPB_CODIGO_COMPATIVEL to tbTipoBalanca when a target database lacks
                        // them. GO separates the batches so later statements can use the new
                        // columns.
                        stbScript.AppendLine(@"if not EXISTS(SELECT name FROM syscolumns WHERE ID = 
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

                        // The generated data is wrapped between the start and end stored procedure
                        // calls.
                        stbScript.AppendLine("EXEC spStartUpdateEtiqueta");
                        stbScript.AppendLine("GO");

                        var geraScript = new GeraScript();
                        // Data is read through the store's connection string, and the progress
                        // callback advances the bar while it is generated.
                        stbScript.AppendLine(geraScript.GerarDados(listaMgv7, InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada, AtualizaProgressBarDelegate));

                        stbScript.AppendLine("EXEC spEndUpdateEtiqueta");
                        stbScript.AppendLine("GO");

                        var scriptArq = Metodos.CompositeFullPath(path, "SCRIPT_ETQ.SQL");
                        File.AppendAllText(scriptArq, stbScript.ToString(), Encoding.UTF8);

                        listaPath.Add(scriptArq);

                        //Gera o arquivo em versao MGV7.
                        listaPath.Add(GerarArquivoVersaoEtiqueta(path, true));

                        //Gera o arquivo em versao MGV6.
                        listaPath.Add(GerarArquivoVersaoEtiqueta(path, false));

                        // The save dialog's chosen path becomes the archive destination, and any
                        // existing file there is deleted first.
                        String arqDestino = sfdEtq.FileName;

                        if (File.Exists(arqDestino))
                        {
                            File.Delete(arqDestino);
                        }

                        ZipUtil.AtualizaProgressBarDelegate atualizaProgresso = new ZipUtil.AtualizaProgressBarDelegate(AtualizaProgressBarDelegate);

                        // Every path collected in listaPath goes into the archive: images, the
                        // script and both version files.
                        ZipUtil.AddToZipFile(arqDestino, listaPath, "ZIP_PASSWORD_PLACEHOLDER", atualizaProgresso, false);

                        // The version is saved only after the archive is written. If any earlier
                        // step throws, the stored version and the proposed value stay unchanged.
                        AtualizarVersaoAtualBancoEtiquetas();

                        Mensagem.Alerta(this, 115372);

                        pbProgresso.Position = 0;

                        //Exibe o local onde o arquivo foi gerado
                        System.Diagnostics.Process.Start("Explorer", Path.GetDirectoryName(arqDestino));
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                        this.TrataException(ex);
                    }
                    finally
                    {
                        // Runs on success and on failure, so the temporary files do not outlive
                        // the export.
                        Funcoes.TentaApagarPasta(path);
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Writes a version XML file into tempDir and returns its path. The file is built from a
        /// new record with Codigo "1", the typed version and the current time, not from the stored
        /// record. The two calls differ only in the MGV7 or MGV6 file name.
        /// </summary>
        private string GerarArquivoVersaoEtiqueta(string tempDir, bool mgv7 = true)
        {
            var numeroNeg = new NumeroBcoEtqNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            NumeroBcoEtqTO objVersaoTo = new NumeroBcoEtqTO();

            var arquivo = String.Empty;
            if (mgv7)
            {
                arquivo = Metodos.CompositeFullPath(tempDir, "ETIQUETAS_MGV7" + "_VERSAO" + ".xml");
            }
            else
            {
                arquivo = Metodos.CompositeFullPath(tempDir, "ETIQUETAS_MGV6" + "_VERSAO" + ".xml");
            }

            objVersaoTo.DataAtualizacao = DateTime.Now;
            objVersaoTo.Codigo = "1";
            objVersaoTo.Versao = Convert.ToInt32(txtVersaoBanco.Text);

            NumeroBcoEtqNegocio.GerarArquivoVersao(arquivo, objVersaoTo);

            return arquivo;
        }

        /// <summary>
        /// Ignores its arguments and advances the bar one step per call. The refreshes repaint the
        /// bar and the form while work runs on the UI thread.
        /// </summary>
        private void AtualizaProgressBarDelegate(String arquivo, int indiceAtual, int total)
        {
            pbProgresso.PerformStep();
            pbProgresso.Refresh();
            this.Refresh();
        }
    }
}
