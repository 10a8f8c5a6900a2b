/*
 * Edits the single state inspection configuration record of the logged-in store. On load the
 * composition combo is filled, the three department tab controls are initialized, and the first
 * stored record, if any, is copied into them and into the two text lines. Saving reverses that
 * path: screen values are copied into the shared entOrgInsEstadualTO, and a business object
 * inserts it when the table is empty or updates it otherwise. Export saves first, then writes that
 * entity plus all family registry records to a chosen folder. Import hands a file to the
 * controller and then reloads the screen.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual.UserControls;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Negocio.Persistencia;
#endregion Using

namespace Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual
{
	public partial class frCfgOrgaoInspecaoEstadual : frManutencaoEspecifico
	{
		#region Atributos
		
		/// <summary>
		/// Shared by loading, saving and exporting. It stays null until a stored record is loaded
		/// or ObterDadosDeConfiguracao creates one on the first save. After an insert,
		/// entOrgaoEstafualNeg_onAposIncluir writes the generated code into it.
		/// </summary>
		private OrgaoInspecaoEstadualTO entOrgInsEstadualTO { get; set; }

		#endregion Atributos

		#region Construtores

		public frCfgOrgaoInspecaoEstadual()
		{
			InitializeComponent();
		}

		#endregion Construtores

        #region Eventos

        private void frCfgOrgaoInspecaoEstadual_Load(object sender, EventArgs e)
        {
            // Skips the database reads while the form is hosted by the Visual Studio designer,
            // where the store and the connection are not available.
            if (!this.DesignMode)
            {
                InicializaTela();
            }
        }

        /// <summary>
        /// Order matters here. The combo gets its items and a default index of 0 before the stored
        /// data is read, so an empty table leaves the first composition selected. Setting
        /// SelectedIndex runs cbComposicao_SelectedIndexChanged, which disables btnRegistro. That
        /// is why the button is enabled again as the last step.
        /// </summary>
        private void InicializaTela()
        {
            try
            {
                PreencheComboxComposicao();
                cbComposicao.SelectedIndex = 0;
                ucAbaAcougue1.Inicializar();
                ucAbaDeli1.Inicializar();
                ucAbaPeixaria1.Inicializar();
                PreencherDadosDeConfiguracao();
                btnRegistro.Enabled = true;
            }
            catch (Exception exception)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Aplicacao, exception, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exception);
            }
        }

        /// <summary>
        /// Rebuilds the three composition options for the current tab. The DELI tab uses its own
        /// tags with fallback texts. The other tabs read each tag from the attribute on the
        /// matching EnumComposicaoFamProd value. Both lists keep the same three positions, so an
        /// index stays valid when the tab changes.
        /// </summary>
        private void PreencheComboxComposicao()
        {
            cbComposicao.Items.Clear();
            if (tcConfiguracao.SelectedTab == tcConfiguracao.TabPages[tpDELI.Name])
            {
                cbComposicao.Items.Add(TraducaoAlnolor.TraduzTagCache(TagTela.TAG_DELI_QUARTA_QUINTA_LINHA_OR, "4ª {0}, 6º dígito ou {0}, 5ª {1} e 5º dígito para Orgão Responsável (default)"));
                cbComposicao.Items.Add(TraducaoAlnolor.TraduzTagCache(TagTela.TAG_DELI_QUINTA_LINHA_OR, "5ª {0}, {1} e dígito verificador para Orgão Responsável"));
                cbComposicao.Items.Add(TraducaoAlnolor.TraduzTagCache(TagTela.TAG_CONCATENARINFO, "Concatenar Informações das 2 colunas"));
            }
            else
            {
                cbComposicao.Items.Add(TraducaoAlnolor.TraduzTagCache((int)LeitorAtributo.RecuperaTraducaoTagAttribute(EnumComposicaoFamProd.TerceiraLinhaFamilia)));
                cbComposicao.Items.Add(TraducaoAlnolor.TraduzTagCache((int)LeitorAtributo.RecuperaTraducaoTagAttribute(EnumComposicaoFamProd.TerceiraQuartaLinhaFamilia)));
                cbComposicao.Items.Add(TraducaoAlnolor.TraduzTagCache((int)LeitorAtributo.RecuperaTraducaoTagAttribute(EnumComposicaoFamProd.ConcatenarLinhasFamilia)));
            }
        }

        /// <summary>
        /// Reads every record for the logged-in store but uses only the first. With an empty list,
        /// neither the controls nor entOrgInsEstadualTO are touched.
        /// </summary>
        private void PreencherDadosDeConfiguracao()
        {
            List<AbstractTO> orgInspecaoLista = new List<AbstractTO>();
            using (OrgaoInspecaoEstadualNegocio orgInspecaoNeg = new OrgaoInspecaoEstadualNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                orgInspecaoLista = orgInspecaoNeg.SelecionaTOs();
            }
            if (orgInspecaoLista.Count > 0)
            {
                this.entOrgInsEstadualTO = new OrgaoInspecaoEstadualTO();
                this.entOrgInsEstadualTO = (OrgaoInspecaoEstadualTO)orgInspecaoLista[0];
                ucAbaAcougue1.CodImgInspecionada = entOrgInsEstadualTO.CodImgInspecionadoAcougue;
                ucAbaAcougue1.CodImgReinspecionada = entOrgInsEstadualTO.CodImgReinspecionadoAcougue;
                ucAbaAcougue1.CodImgGeral = entOrgInsEstadualTO.CodImgGenericaAcougue;
                ucAbaAcougue1.CodDepartamento = entOrgInsEstadualTO.CodDepartamentoAcougue;

                ucAbaPeixaria1.CodImgInspecionada = entOrgInsEstadualTO.CodImgInspecionadoPeixaria;
                ucAbaPeixaria1.CodImgReinspecionada = entOrgInsEstadualTO.CodImgReinspecionadoPeixaria;
                ucAbaPeixaria1.CodImgGeral = entOrgInsEstadualTO.CodImgGenericaPeixaria;
                ucAbaPeixaria1.CodDepartamento = entOrgInsEstadualTO.CodDepartamentoPeixaria;

                ucAbaDeli1.CodImgInspecionada = entOrgInsEstadualTO.CodImgInspecionadoDeli;
                ucAbaDeli1.CodImgReinspecionada = entOrgInsEstadualTO.CodImgReinspecionadoDeli;
                ucAbaDeli1.CodImgGeral = entOrgInsEstadualTO.CodImgGenericaDeli;
                ucAbaDeli1.CodDepartamento = entOrgInsEstadualTO.CodDepartamentoDeli;
                // The enum is cast straight to a combo index, so the enum values must be 0, 1 and
                // 2 in the same order as the combo items.
                cbComposicao.SelectedIndex = (int)entOrgInsEstadualTO.ComposicaoFamProd;

                if(entOrgInsEstadualTO.ComposicaoFamProd == EnumComposicaoFamProd.TerceiraQuartaLinhaFamilia)
                    txtLinha4.Text = String.Empty;

                PreencheLinhas(entOrgInsEstadualTO.DescricaoDados);
            }
        }

        /// <summary>
        /// Splits the stored text on the "$#$" separator and keeps empty parts. For example,
        /// "ABC$#$DEF" fills the 4th line with "ABC" and the 5th with "DEF". Plain "ABC" fills only
        /// the 4th line and leaves the 5th line as it was. Any parts after the second are ignored.
        /// </summary>
        private void PreencheLinhas(string descricaoDados)
        {
            string[] separadores = new string[] { "$#$" };
            var linhas = descricaoDados.Split(separadores, StringSplitOptions.None);

            txtLinha4.Text = linhas[0];

            if (linhas.Length > 1)
            {
                txtLinha5.Text = linhas[1];
            }
        }

        /// <summary>
        /// Copies the screen into the entity before persisting it. The success message is shown
        /// only if both steps finish without throwing.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                ObterDadosDeConfiguracao();
                this.Salvar();
                btnRegistro.Enabled = true;
                string mensagemSalvo = TraducaoAlnolor.TraduzTagCache(117142);
                CustomMessageBox.Custom(this, mensagemSalvo, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exception)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Aplicacao, exception, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exception);
            }
        }

        /// <summary>
        /// Inverse of PreencheLinhas. It creates the entity on the first save and then overwrites
        /// every field from the screen.
        /// </summary>
        private void ObterDadosDeConfiguracao()
        {
            if (entOrgInsEstadualTO == null)
                entOrgInsEstadualTO = new OrgaoInspecaoEstadualTO();

            // Option 1 hides the 4th line, so its text is cleared. The stored value then starts
            // with the separator, as in "$#$XYZ", which PreencheLinhas splits back into "" and
            // "XYZ".
            if (cbComposicao.SelectedIndex == 1)
                txtLinha4.Clear();

            StringBuilder taggedLines = new StringBuilder();
            taggedLines.Append(txtLinha4.Text);

            // With an empty 5th line no separator is added, so the stored text is just the 4th
            // line.
            if (!string.IsNullOrEmpty(txtLinha5.Text))
                taggedLines.AppendFormat("{0}{1}", "$#$", txtLinha5.Text);


            entOrgInsEstadualTO.DescricaoDados = taggedLines.ToString();
            entOrgInsEstadualTO.CodImgInspecionadoAcougue = ucAbaAcougue1.CodImgInspecionada;
            entOrgInsEstadualTO.CodImgReinspecionadoAcougue = ucAbaAcougue1.CodImgReinspecionada;
            entOrgInsEstadualTO.CodImgGenericaAcougue = ucAbaAcougue1.CodImgGeral;
            entOrgInsEstadualTO.CodDepartamentoAcougue = ucAbaAcougue1.CodDepartamento;

            entOrgInsEstadualTO.CodImgInspecionadoPeixaria = ucAbaPeixaria1.CodImgInspecionada;
            entOrgInsEstadualTO.CodImgReinspecionadoPeixaria = ucAbaPeixaria1.CodImgReinspecionada;
            entOrgInsEstadualTO.CodImgGenericaPeixaria = ucAbaPeixaria1.CodImgGeral;
            entOrgInsEstadualTO.CodDepartamentoPeixaria = ucAbaPeixaria1.CodDepartamento;

            entOrgInsEstadualTO.CodImgInspecionadoDeli = ucAbaDeli1.CodImgInspecionada;
            entOrgInsEstadualTO.CodImgReinspecionadoDeli = ucAbaDeli1.CodImgReinspecionada;
            entOrgInsEstadualTO.CodImgGenericaDeli = ucAbaDeli1.CodImgGeral;
            entOrgInsEstadualTO.CodDepartamentoDeli = ucAbaDeli1.CodDepartamento;

            entOrgInsEstadualTO.DataAtualizacao = DateTime.Now;
            entOrgInsEstadualTO.NumeroLinhas = 2;

            // SelectedIndex 0, 1 or 2 maps directly to the enum value, matching the cast made when
            // loading.
            entOrgInsEstadualTO.ComposicaoFamProd = (EnumComposicaoFamProd)cbComposicao.SelectedIndex;
        }

        /// <summary>
        /// NovoRegistro is true only when the table holds no rows, so the first save inserts and
        /// later saves update. The handler is attached before Salva so that the code generated on
        /// insert reaches entOrgInsEstadualTO.
        /// </summary>
        private void Salvar()
        {
            using (OrgaoInspecaoEstadualNegocio orgaoEstafualNeg = new OrgaoInspecaoEstadualNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                orgaoEstafualNeg.onAposIncluir += new EventHandler(entOrgaoEstafualNeg_onAposIncluir);
                orgaoEstafualNeg.NovoRegistro = orgaoEstafualNeg.ContaRegistros() == 0 ? true : false;
                orgaoEstafualNeg.Entidade = entOrgInsEstadualTO;
                orgaoEstafualNeg.Salva();
            }
        }

        private void entOrgaoEstafualNeg_onAposIncluir(object sender, EventArgs e)
        {
            // The sender is the business object that raised the event, and its Codigo holds the
            // key of the new row.
            entOrgInsEstadualTO.Codigo = (sender as OrgaoInspecaoEstadualNegocio).Codigo;
        }
        /// <summary>
        /// The DELI tab relabels the two lines as the 14th and 15th. The other tabs use the 4th and
        /// 5th. Only the user controls on the matching side refresh their combos.
        /// </summary>
        private void tcConfiguracao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tcConfiguracao.SelectedTab == tcConfiguracao.TabPages[tpDELI.Name])
            {
                lbl4Linha.Text = TraducaoAlnolor.TraduzTagCache(TagTela.TAG_14_LINHA, "14ª Linha");
                lbl5linha.Text = TraducaoAlnolor.TraduzTagCache(TagTela.TAG_15_LINHA, "15ª Linha");
                ucAbaDeli1.AtualizaTodosCombosEPreecheValorAnterior();
            }
            else
            {
                lbl4Linha.Text = TraducaoAlnolor.TraduzTagCache(TagTela.TAG_4_LINHA, "4ª Linha");
                lbl5linha.Text = TraducaoAlnolor.TraduzTagCache(TagTela.TAG_5_LINHA, "5ª Linha");
                ucAbaAcougue1.AtualizaTodosCombosEPreecheValorAnterior();
                ucAbaPeixaria1.AtualizaTodosCombosEPreecheValorAnterior();
            }

            // The combo is rebuilt with the texts for the new tab, and the previous index is
            // restored. Because both lists share the same order, the composition choice is kept.
            int indiceComposicao = cbComposicao.SelectedIndex;
            PreencheComboxComposicao();
            cbComposicao.SelectedIndex = indiceComposicao;
        }

        private void btnRegistro_Click(object sender, EventArgs e)
        {
            // The registry dialog is modal and is disposed as soon as it closes.
            using (frCadNumRegistroFamiliaProduto cadRegistro = new frCadNumRegistroFamiliaProduto())
            {
                cadRegistro.ShowDialog();
            }
        }

        /// <summary>
        /// Export proceeds only if something exists to export and the user confirms. It saves the
        /// current screen first, so the exported entity matches what is displayed.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (ValidarExistenciaDeDados())
            {
                if (Mensagem.Confirmacao(this, 3) == DialogResult.Yes)
                {
                    ObterDadosDeConfiguracao();
                    this.Salvar();
                    RealizaExportacao();
                }
            }
            else
            {
                Mensagem.Alerta(this, 117143, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns true when either family registry records or inspection records exist for the
        /// store. Export is allowed if only one of the two is present.
        /// </summary>
        private bool ValidarExistenciaDeDados()
        {
            using (FamiliaRegistroNegocio famRegistroNeg = new FamiliaRegistroNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                List<AbstractTO> famRegistroLista = famRegistroNeg.SelecionaTOs();

                using (OrgaoInspecaoEstadualNegocio orgaoNeg = new OrgaoInspecaoEstadualNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    List<AbstractTO> orgaoNegLista = orgaoNeg.SelecionaTOs();

                    return famRegistroLista.Count > 0 || orgaoNegLista.Count > 0;
                }
            }
        }

        /// <summary>
        /// Both exports share one ExportaArquivoTO. The file path is built from the chosen folder
        /// and the enum description of the entity, so both writes target the same path. Cancelling
        /// the folder dialog returns without writing anything.
        /// </summary>
        private void RealizaExportacao()
        {
            try
            {
                using (ConfiguracaoAplicacaoNegocio confAplicaNeg = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    confAplicaNeg.CarregaConfiguracaoAtual();

                    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                    folderDialog.Reset();
                    
                    if (folderDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        ExportaArquivoTO exportArquivoTO = new ExportaArquivoTO();
                        exportArquivoTO.IgnorarCriprografia = true;
                        exportArquivoTO.EntidadeExportacao = EntidadeExportacaoEnum.OrgaoInspecaoEstadual;
                        exportArquivoTO.CaminhoArquivo = String.Format("{0}\\{1}",
                            folderDialog.SelectedPath,
                            Enumerador.RecuperaDescricao(EntidadeExportacaoEnum.OrgaoInspecaoEstadual));

                        using (OrgaoInspecaoEstadualNegocio orgaoNeg = new OrgaoInspecaoEstadualNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                        {
                            List<AbstractTO> orgaoLista = new List<AbstractTO>();
                            // Exports the in-memory entity that was just saved, instead of reading
                            // it back from the database.
                            orgaoLista.Add(entOrgInsEstadualTO);
                            orgaoNeg.ExportarOrgaoInspecaoEstadual(exportArquivoTO, orgaoLista);
                        }

                        using (FamiliaRegistroNegocio famRegistroNeg = new FamiliaRegistroNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                        {
                            List<AbstractTO> famRegistroLista = famRegistroNeg.SelecionaTOs();
                            famRegistroNeg.Exportar(exportArquivoTO, famRegistroLista);
                        }

                        Mensagem.Alerta(this, 117109);
                    }
                    else
                        return;
                }
            }
            catch (Exception exception)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Aplicacao, exception, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exception);
            }
        }

        /// <summary>
        /// The dialog opens in the configured import folder and accepts .txt or .cad files. After a
        /// successful import the screen is reloaded so that it shows the imported record.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            try
            {
                using (ConfiguracaoAplicacaoNegocio confAplicaNeg = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    confAplicaNeg.CarregaConfiguracaoAtual();

                    OpenFileDialog openDialog = new OpenFileDialog();
                    openDialog.Reset();
                    openDialog.InitialDirectory = confAplicaNeg.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos;
                    openDialog.Filter = "(*.txt ou *.cad)|*.txt;*.cad";
                    if (openDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        RealizaImportacao(openDialog);
                        Mensagem.Alerta(this, 117151);

                        PreencherDadosDeConfiguracao();
                    }
                }
            }
            catch (Exception exception)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Aplicacao, exception, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exception);
            }

        }

        /// <summary>
        /// The file is read twice. The first pass counts lines, and that count goes to the
        /// controller as the number of records along with a fresh stream.
        /// </summary>
        private void RealizaImportacao(OpenFileDialog frOpenDialog)
        {
            int qtdRegistro = System.IO.File.ReadAllLines(frOpenDialog.FileName).Length;

            using (System.IO.StreamReader arquivoStream = new System.IO.StreamReader(frOpenDialog.FileName))
            {
                OrgaoInspecaoEstadualController.ImportaArquivoDeRegistros(InformacoesMGV.LojaLogada.CodigoInt, arquivoStream, qtdRegistro);
            }
        }

        /// <summary>
        /// Option 1 hides the 4th line and its label. Any change disables btnRegistro until the
        /// next save or reinitialization enables it again.
        /// </summary>
        private void cbComposicao_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtLinha4.Visible = cbComposicao.SelectedIndex != 1;
            lbl4Linha.Visible = txtLinha4.Visible;
            btnRegistro.Enabled = false;
        }

        #endregion Eventos

        #region Métodos

        private void btnAjuda_Click(object sender, EventArgs e)
        {
            FuncoesFormularios.AbrePaginaHelp(@"arquivos_de_cadastro_registros.html", false);
        }

        #endregion Métodos

        #region Structs

        /// <summary>
        /// Translation tag numbers for the texts this form sets itself. Each one is paired with a
        /// fallback text at the call site.
        /// </summary>
        internal struct TagTela
        {
            public const int TAG_4_LINHA = 117111;
            public const int TAG_5_LINHA = 117112;
            public const int TAG_14_LINHA = 117162;
            public const int TAG_15_LINHA = 117163;
            public const int TAG_DELI_QUARTA_QUINTA_LINHA_OR = 117165;
            public const int TAG_DELI_QUINTA_LINHA_OR = 117164;
            public const int TAG_CONCATENARINFO = 117158;
        }

        #endregion Structs

        /// <summary>
        /// Reruns the full initialization, so the controls are reloaded from the stored record
        /// instead of keeping unsaved edits.
        /// </summary>
        private void btnIgnorar_Click(object sender, EventArgs e)
        {
            InicializaTela();
        }
	}
}
