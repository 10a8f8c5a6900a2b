/*
 * A management-data query window that hosts one query user control per tab page and routes the
 * side buttons to whichever control belongs to the selected tab. Selecting a tab runs
 * ExibeAbaAtual. It stops every control, initializes the selected one, queries it when allowed,
 * and records the tab's kind in FAbaCorrente. The print handler later reads FAbaCorrente to choose
 * a report form. Feature checks grey out and strike through tab pages and buttons that are not
 * available. ExportaRelatorios drives the same tab-selection path without user input, exporting
 * each report listed in the stored scheduling options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Comuns.Relatorios;
using Alnolor.MGV7.Formularios.UserControlsDadosGerenciais;
using Alnolor.MGV7.Negocio.Persistencia;

using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Formularios.Comuns
{
	public class frConsultarDadosGerenciais : frManutencaoEspecifico
	{
		#region CONSTANTES

		/// <summary>
		/// Holds the error code that ExportaRelatorios compares against an exception's HResult;
		/// matching exceptions are not logged.
		/// </summary>
		private struct CONSTANTES
		{
			public const int HR_ERRO_EXPORTACAO_DEV_EXPRESS = -2146233079;
		}

        #endregion  CONSTANTES

        #region  DeclaracaoVariaveis
        /// <summary>
        /// Kind of the tab shown last, set only by ExibeAbaAtual by casting the selected page's
        /// TabIndex to the enum. It stays valid because each designer tab page has a fixed TabIndex
        /// from 0 to 7, and removing a page does not renumber the others.
        /// </summary>
        private MGV7.Comuns.Enums.TipoDadosGeraisEnum FAbaCorrente;
        /// <summary>
        /// Backing field for ConfiguracaoAplicacao; stays null until the getter first runs, or
        /// until a caller assigns it.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;

        #region UserControls Dados Gerenciais
        private IContainer components;

        #endregion UserControls Dados Gerenciais

        /// <summary>
        /// Obtém ou define o valor para o(a) FConfiguracaoAplicacao
        /// </summary>
        public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get
            {
                // Lazy load: the first read builds the configuration for the logged-in store and
                // loads the current settings. Later reads return the same instance.
                if (FConfiguracaoAplicacao == null)
                {
                    FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    FConfiguracaoAplicacao.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoAplicacao;
            }
            set
            {
                FConfiguracaoAplicacao = value;
            }
        }

        private Button btnSolicitarRecepcao;
        private Button btnImprimir;
        private TabControl tcConsultas;
        private TabPage pTransacoes;
        private TabPage pEtiquetasImpressas;
        private TabPage pPerformanceVendas;
        private TabPage pControleSobrecarga;
        private TabPage pCapturaZeroInicial;
        
        private DataTable FResultadoConsultaRelatorio;
		private TabPage pTransacoesPorOperador;
		private Panel panel2;
		private Button btnExibir;
        private UserControlsDadosGerenciais.ucConsultaDadosGerenciais_TransOperadores ucConsultaDadosGerenciais_TransOperadores1;
        private ucConsultaDadosGerenciais_CapturaZeroInicial ucConsultaDadosGerenciais_CapturaZeroInicial1;
        private ucConsultaDadosGerenciais_ControleSobrecarga ucConsultaDadosGerenciais_ControleSobrecarga1;
        private ucConsultaDadosGerenciais_EtqImpressas ucConsultaDadosGerenciais_EtqImpressas1;
        private ucConsultaDadosGerenciais_Vendas ucConsultaDadosGerenciais_Vendas1;
        private Button btnExportar;
        private TabPage pModoQuebra;
        private ucConsultaDadosGerenciais_ModoQuebra ucConsultaDadosGerenciais_ModoQuebra1;
        private Button btnAgendaExportacao;
        private TabPage pTransacoesCanceladas;
        private ucConsultaDadosGerenciais_TransCanceladas ucConsultaDadosGerenciais_TransCanceladas1;
        private ucConsultaDadosGerenciaisPadrao_Transacoes ucConsultaDadosGerenciaisPadrao_Transacoes1;
        #endregion DeclaracaoVariaveis

        #region  ConstrutorOverrides
        /// <summary>
        /// The construction order matters. InitializeComponent creates the controls.
        /// DefineExibicaoDeAba may then remove the operator tab before anything queries it. Each
        /// control gets CriaObjeto before ExibeAbaAtual first calls Encerrar, Inicializar and
        /// Consultar on them.
        /// </summary>
        public frConsultarDadosGerenciais()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			DefineExibicaoDeAba();
            try
            {

                this.ucConsultaDadosGerenciais_TransOperadores1.CriaObjeto();
                ucConsultaDadosGerenciais_CapturaZeroInicial1.CriaObjeto();
                ucConsultaDadosGerenciais_ControleSobrecarga1.CriaObjeto();
                ucConsultaDadosGerenciais_EtqImpressas1.CriaObjeto();
                ucConsultaDadosGerenciaisPadrao_Transacoes1.CriaObjeto();
                ucConsultaDadosGerenciais_Vendas1.CriaObjeto();
                ucConsultaDadosGerenciais_ModoQuebra1.CriaObjeto();
                ucConsultaDadosGerenciais_TransCanceladas1.CriaObjeto();

                tcConsultas.TabIndex = (int)FAbaCorrente;

                AtualizaTituloLojaCentral();
                ExibeAbaAtual();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(),
                                  MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                
                TrataException(ex);
            }
        }

        /// <summary>
        /// Removes the per-operator transactions page when the store's operator management level is
        /// SemGerenciamento. RetornaTelaConsultaAtual then never returns the operator control,
        /// because its page can no longer be selected.
        /// </summary>
        private void DefineExibicaoDeAba()
        {
            // A separate configuration instance is used and disposed here, so the lazily loaded
            // ConfiguracaoAplicacao property is not touched during construction.
            using (ConfiguracaoAplicacaoNegocio oCANeg = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                oCANeg.CarregaConfiguracaoAtual();
                if (oCANeg.ObtemNivelGerenciamentoOperadores() == MGV7.Comuns.Enums.NivelGerencOperadoresEnum.SemGerenciamento)
                {
                    this.pTransacoesPorOperador.Hide();
                    this.tcConsultas.TabPages.Remove(this.pTransacoesPorOperador);
                }
            }
        }


        /// <summary>
        /// Runs on Load, after the constructor has already queried the first tab. It only marks
        /// pages and the scheduling button as unavailable; it does not switch tabs.
        /// </summary>
        private void frConsultarDadosGerenciais_Load(object sender, EventArgs e)
        {
            //Verificando pela funcionalidade ativa
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva
                (MGV7.Comuns.Enums.FuncionalidadesSistemaEnum.ExibirDadosModoQuebra))
                DesabilitaTachado(this.pModoQuebra);

            //Verificando pela funcionalidade ativa
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva
                (MGV7.Comuns.Enums.FuncionalidadesSistemaEnum.ExibirDadosTransacoesCanceladas))
                DesabilitaTachado(this.pTransacoesCanceladas);

            //Verificando pela funcionalidade ativa
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva
                (MGV7.Comuns.Enums.FuncionalidadesSistemaEnum.AgendaExportacaoDadosGerenciais))
                DesabilitaTachado(this.btnAgendaExportacao);
        }

        /// <summary>
        /// Greys out a control by disabling it and redrawing its current font with strikeout.
        /// ExibeAbaAtual skips querying a tab whose page was disabled this way, because it checks
        /// Parent.Enabled.
        /// </summary>
        private void DesabilitaTachado(Control controle)
        {
            controle.Enabled = false;
            controle.Font = new Font(controle.Font, FontStyle.Strikeout);
        }

        /// <summary>
        /// Opens the data-reception dialog modally, then calls ExibeAbaAtual so the current tab
        /// queries again after the dialog closes. The dialog is disposed whether or not it was
        /// shown.
        /// </summary>
        private void btnSolicitarRecepcao_Click(object sender, EventArgs e)
        {
            try
            {
                frSolicitarRecepcaoDadosGerenciais fSolicitarRecepcaoDadosGerenciais = new frSolicitarRecepcaoDadosGerenciais();
                // The dialog is shown only if it is not already disposed once its constructor
                // returns.
                if (!fSolicitarRecepcaoDadosGerenciais.IsDisposed)
                {
                    fSolicitarRecepcaoDadosGerenciais.ShowDialog();
                    ExibeAbaAtual();
                }
                fSolicitarRecepcaoDadosGerenciais.Dispose();
            }
            catch(Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), 
                                  MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// The current tab's control supplies both the result table and the filter. A null table
        /// ends the handler before any report form is built.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Recupera as informações que estão na tab atual
            UserControlsDadosGerenciais.ucConsultaDadosGerenciaisPadrao conDadosGer = RetornaTelaConsultaAtual();
            DataTable resultadoconsultaRelatorio = conDadosGer.RetornaDataTableConsulta();

            if (resultadoconsultaRelatorio == null)
                return;

            FiltroRelatorioTO filtro = conDadosGer.RecuperaFiltro();

            // Exibe a opção: 1. Gráfico / 2. Lista
            Relatorios.frImprimirRelatorioGerencial frTipoVisualizacaoRelatorio = 
                new frImprimirRelatorioGerencial();
            
            // The operator, break-mode and cancelled-transaction tabs print through their own
            // control, with no output choice. Every other tab first asks for graph or list output,
            // and nothing happens if that dialog is not confirmed with OK.
            if (FAbaCorrente == MGV7.Comuns.Enums.TipoDadosGeraisEnum.TransacoesPorOperador)
            {
                ucConsultaDadosGerenciais_TransOperadores1.ImprimirRelatorio(filtro);
            }
            else if (FAbaCorrente == MGV7.Comuns.Enums.TipoDadosGeraisEnum.ModoQuebra)
            {
                ucConsultaDadosGerenciais_ModoQuebra1.ImprimirRelatorio(filtro);
            }
            else if (FAbaCorrente == MGV7.Comuns.Enums.TipoDadosGeraisEnum.TransacoesCanceladas)
            {
                ucConsultaDadosGerenciais_TransCanceladas1.ImprimirRelatorio(filtro);
            }
            else if (DialogResult.OK == frTipoVisualizacaoRelatorio.ShowDialog())
            {
                // The default is the list report; it switches to the graph only when the chooser's
                // RelatorioGrafico flag is true.
                MGV7.Comuns.Enums.TipoRelatorioEnum tipoRelatorioEnum = MGV7.Comuns.Enums.TipoRelatorioEnum.Relatorio;
                if (frTipoVisualizacaoRelatorio.RelatorioGrafico == true)
                    tipoRelatorioEnum = MGV7.Comuns.Enums.TipoRelatorioEnum.Grafico;

                Relatorios.frRelatorioAbstract relatorio = null;

                switch (FAbaCorrente)
                {
                    case MGV7.Comuns.Enums.TipoDadosGeraisEnum.PerformanceDeVendas:
                        relatorio = ExibeRelatorioPerformanceVendas
                            (tipoRelatorioEnum, filtro, resultadoconsultaRelatorio);
                        
                        break;
                    case MGV7.Comuns.Enums.TipoDadosGeraisEnum.Transacao:
                        relatorio = ExibeRelatorioTransacao
                            (tipoRelatorioEnum, filtro, resultadoconsultaRelatorio);

                        break;
                    case MGV7.Comuns.Enums.TipoDadosGeraisEnum.EtiquetasImpressas:
                        relatorio = new frRelatorioEtiquetasImpressas(tipoRelatorioEnum, filtro, resultadoconsultaRelatorio);
                        break;
                    // Only two visualizations of the overload data map to a report form. Any other
                    // value leaves relatorio null before the lines below use it.
                    case MGV7.Comuns.Enums.TipoDadosGeraisEnum.ControleSobrecarga:
                        if (filtro.Visualizacao == MGV7.Comuns.Enums.VisualizacaoEnum.OcorrenciasPorIntervalo)
                        {
                            relatorio = new frRelatorioCtrlSobrecargaOcorrencia
                                            (tipoRelatorioEnum, filtro, resultadoconsultaRelatorio);
                        }
                        else if (filtro.Visualizacao == MGV7.Comuns.Enums.VisualizacaoEnum.PesoMedioPorIntervalo)
                        {
                            relatorio = new frRelatorioCtrlSobrecargaPesoMedio
                                            (tipoRelatorioEnum, filtro, resultadoconsultaRelatorio);
                        }
                        break;
                    case MGV7.Comuns.Enums.TipoDadosGeraisEnum.CapturaZeroInicial:
                        relatorio = new frRelatorioCapturaZeroInicial
                                        (tipoRelatorioEnum, filtro, resultadoconsultaRelatorio);
                        break;
                }

                // The report receives this form's lazily loaded configuration, so the report and
                // the form share one instance.
                relatorio.ConfiguracaoAplicacao = ConfiguracaoAplicacao;

                //Atualizar o relatório com o titulo da loja
                AtualizaTituloComLoja(relatorio);


                //Caso seja chamado através da tela de agendamento de exportação não deve exibir a tela do relatório
                if (frTipoVisualizacaoRelatorio.VisualizaRelatorio())
                {
                    relatorio.ShowDialog();
                    relatorio.Dispose();
                }
                else
                {
                    relatorio.Imprime();
                    relatorio.Dispose();
                }
            }

            // The chooser form is created on every call, even on the tabs that print without it,
            // so it is disposed here on every path that reaches this line.
            frTipoVisualizacaoRelatorio.Dispose();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Turns a per-operator query result into a fixed ten-column table for reports. Source
        /// columns are renamed: codigo_E_nome becomes Operador, Total becomes PrecoTotal. A
        /// NomeOperador column is added and looked up from the store's operator list.
        /// </summary>
        private DataTable PreparaDTOperador(DataTable ResultadoConsulta)
		{

			DataTable dtTrans = new DataTable();

			DataColumn columnOperador = new DataColumn("Operador", typeof(String));
			dtTrans.Columns.Add(columnOperador);
			columnOperador = new DataColumn("Data", typeof(String));
			dtTrans.Columns.Add(columnOperador);
			columnOperador = new DataColumn("Item", typeof(String));
			dtTrans.Columns.Add(columnOperador);
			columnOperador = new DataColumn("TipoDavenda", typeof(String));
			dtTrans.Columns.Add(columnOperador);
			columnOperador = new DataColumn("Descritivo", typeof(String));
			dtTrans.Columns.Add(columnOperador);
			columnOperador = new DataColumn("Quantidade", typeof(int));
			dtTrans.Columns.Add(columnOperador);
			columnOperador = new DataColumn("Transacoes", typeof(Double));
			dtTrans.Columns.Add(columnOperador);
			columnOperador = new DataColumn("Peso", typeof(Double));
			dtTrans.Columns.Add(columnOperador);
			columnOperador = new DataColumn("PrecoTotal", typeof(Double));
			dtTrans.Columns.Add(columnOperador);

            //Adicionar o nome
            columnOperador = new DataColumn("NomeOperador", typeof(string));
            dtTrans.Columns.Add(columnOperador);

            //Carregar os TO dos operadores
            List<AbstractTO> LOperadores = new OperadorNegocio(InformacoesMGV.LojaLogada.CodigoInt).SelecionaTOs();

            DataRow dr;
			String codigoEnome;
            // Each source row gives exactly one output row, so an empty result gives an empty
            // table with the full column set.
            foreach (DataRow dataRow in ResultadoConsulta.Rows)
            {
				dr = dtTrans.NewRow();
				dr["Operador"]= dataRow["codigo_E_nome"];
				codigoEnome = Metodos.DBNullAsString(dataRow["codigo_E_nome"].ToString());

                // Trazer o nome do operador
                dr["NomeOperador"] = string.Empty;
                // The code-and-name text must have the code before its first dash. For "12-JOAO",
                // codOperador is 12 and the name part is "JOAO". A text with no dash, or with a
                // dash at position 0, keeps NomeOperador empty.
                if (codigoEnome.IndexOf('-') > 0)
                {
                    // Convert.ToInt32 throws a FormatException when the part before the dash is
                    // not an integer, so the text must start with a numeric code.
                    int codOperador = Convert.ToInt32(codigoEnome.Substring(0, codigoEnome.IndexOf('-')));
                    string enomeOperador = codigoEnome.Substring(codigoEnome.IndexOf('-') + 1);
                    foreach (OperadorTO operador in LOperadores)
                    {
                        // An operator matches only when both the code and the name are equal. The
                        // name part is trimmed and compared in lower case against the operator's
                        // login name, also in lower case. The loop stops at the first match.
                        if ((Convert.ToInt32(operador.Codigo) == codOperador)
                        && (enomeOperador.Trim().ToLower().Equals(operador.Operador.ToLower())))
                        {
                            dr["NomeOperador"] = operador.Nome;
                            break;
                        }
                    }
                }

                dr["Data"]= dataRow["data"];
				dr["TipoDavenda"]= dataRow["TipoVenda"];
                // The item columns are optional in the source. When a column is missing, the
                // matching output field stays DBNull.
                if (ResultadoConsulta.Columns.Contains("CodigoItem"))
                {
				    dr["Item"]= dataRow["CodigoItem"];
                }
                if (ResultadoConsulta.Columns.Contains("DescricaoItem"))
                {
                    dr["Descritivo"]= dataRow["DescricaoItem"];
                }
                dr["Transacoes"]= dataRow["Transacoes"];
				dr["Peso"]= dataRow["Peso"];
				dr["Quantidade"] = dataRow["Quantidade"];
                dr["PrecoTotal"]= dataRow["Total"];

				dtTrans.Rows.Add(dr);
			}

			return dtTrans;
		}
        
        /// <summary>
        /// Atualiza o relatorio com o nome da loja
        /// </summary>
        /// <param name="relatorio">Relatorio que deve ser alterado</param>
        private void AtualizaTituloComLoja(System.Windows.Forms.Form relatorio)
        {
            // Builds the window title of the report: the main window title, then the description
            // of the first store returned, then "-" and the client name.
            int codTela;
            string tituloTelaAtual = FuncoesFormularios.RetornaTituloTelaPrincipal(out codTela);

            LojaNegocio lojaNegocio = new LojaNegocio();

            // The configuration is reloaded before reading the client name, so a name changed
            // since the first lazy load is picked up.
            ConfiguracaoAplicacao.CarregaConfiguracaoAtual();

            var LLojas = lojaNegocio.SelecionaTOs();
            // Assumes SelectTOs returns at least one store; an empty list throws on LLojas[0].
            relatorio.Text = tituloTelaAtual + LLojas[0].DescricaoTO + "-" + ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NomeCliente;
        }

        /// <summary>
        /// Exibe o Relatório de Performance de vendas
        /// </summary>
        /// <param name="FtipoRelatorio">Tipo do relatório: </param>
        /// <param name="FFiltroRelatorioTO">Com as informações que devem ser exibidas no relatório</param>
        /// <param name="ResultadoConsulta">É o dataTable com as informações do relatório</param>
        private Relatorios.frRelatorioAbstract ExibeRelatorioPerformanceVendas(MGV7.Comuns.Enums.TipoRelatorioEnum tipoRelatorioEnum, FiltroRelatorioTO FFiltroRelatorioTO,
            DataTable ResultadoConsulta)
        {
            // Faz o Sort por ordem ascendente
            if (FFiltroRelatorioTO.Performance == MGV7.Comuns.Enums.PerformanceEnum.Peso)
            {
                // The sort column follows the chosen performance measure: PesoAcumulado for
                // weight, Preco for price, and QtdAcumulada otherwise. Setting the sort changes
                // the DefaultView of the caller's table, and that change outlasts this call.
                ResultadoConsulta.DefaultView.Sort = "PesoAcumulado";
            }
            else if (FFiltroRelatorioTO.Performance == MGV7.Comuns.Enums.PerformanceEnum.Preco)
            {
                ResultadoConsulta.DefaultView.Sort = "Preco";
            }
            else
            {
                ResultadoConsulta.DefaultView.Sort = "QtdAcumulada";
            }

            // CodBalanca is compared as text against the integer value of the enum member. For
            // example, a stored value whose ToString equals that integer picks the variant report.
            // A null CodBalanca skips both variant checks.
            if ((FFiltroRelatorioTO.CodBalanca != null) && (FFiltroRelatorioTO.CodBalanca.ToString().Equals(((int)MGV7.Comuns.Enums.CondicaoFiltroBalancaEnum.Menu3_9091).ToString())))
            {
                    // ToTable hands each report a copy of the rows in the order just sorted.
                    // Unlike the other two report forms, this variant does not receive the sort
                    // expression.
                    return new frRelatorioPerformanceVendasMGV3_9091(tipoRelatorioEnum, FFiltroRelatorioTO, ResultadoConsulta.DefaultView.ToTable());
            }

            if ((FFiltroRelatorioTO.CodBalanca != null) && (FFiltroRelatorioTO.CodBalanca.ToString().Equals(((int)MGV7.Comuns.Enums.CondicaoFiltroBalancaEnum.MGV3Modo_Prix).ToString())))
            {
                return new frRelatorioPerformanceVendasMGV3_Prix(tipoRelatorioEnum, FFiltroRelatorioTO, ResultadoConsulta.DefaultView.ToTable(), ResultadoConsulta.DefaultView.Sort);
            }

            // Exibe o relatório
            return new frRelatorioPerformanceVendas(tipoRelatorioEnum, FFiltroRelatorioTO, ResultadoConsulta.DefaultView.ToTable(),
                    ResultadoConsulta.DefaultView.Sort);

        }

        /// <summary>
        /// Exibe o relatório de Transação agrupado por período
        /// </summary>
        /// <param name="FtipoRelatorio">Tipo do relatório: </param>
        /// <param name="FFiltroRelatorioTO">Com as informações que devem ser exibidas no relatório</param>
        /// <param name="ResultadoConsulta">É o dataTable com as informações do relatório</param>
        private Relatorios.frRelatorioAbstract ExibeRelatorioTransacao(MGV7.Comuns.Enums.TipoRelatorioEnum tipoRelatorioEnum, FiltroRelatorioTO FFiltroRelatorioTO,
            DataTable ResultadoConsulta)
        {
            // relatório diário
            if (FFiltroRelatorioTO.Visualizacao == MGV7.Comuns.Enums.VisualizacaoEnum.DiarioPorPeriodo)
            {
                // Daily and monthly reports take the query table as it is; the hourly variants
                // receive a reshaped table from MontaDataTableRelatorioHoras.
                return new frRelatorioTransacoesDiario(tipoRelatorioEnum, FFiltroRelatorioTO, ResultadoConsulta);
            }
            // relatório diário por hora
            else if (FFiltroRelatorioTO.Visualizacao == MGV7.Comuns.Enums.VisualizacaoEnum.DiarioPorHora)
            {
                return new frRelatorioTransacoesDiarioHora(tipoRelatorioEnum, FFiltroRelatorioTO, this.MontaDataTableRelatorioHoras(ResultadoConsulta));
            }
            // relatório mensal
            else if (FFiltroRelatorioTO.Visualizacao == MGV7.Comuns.Enums.VisualizacaoEnum.MensalPorPeriodo)
            {
                return new frRelatorioTransacoesMensal(tipoRelatorioEnum, FFiltroRelatorioTO, ResultadoConsulta);
            }
            // relatório mensal por hora
            else if (FFiltroRelatorioTO.Visualizacao == MGV7.Comuns.Enums.VisualizacaoEnum.MensalPorHora)
            {
                return new frRelatorioTransacoesMensalHora(tipoRelatorioEnum, FFiltroRelatorioTO, this.MontaDataTableRelatorioHoras(ResultadoConsulta));
            }

            // A visualization other than these four gives null, which the print handler then uses
            // as the report.
            return null;
        }

        /// <summary>
        /// Monta um novo DataTable com o agrupamento de Dia / Hora e Transacoes
        /// </summary>
        /// <param name="ResultadoConsulta">Resultado da consulta</param>
        /// <returns>DataTable com as modificações solicitadas</returns>
        private DataTable MontaDataTableRelatorioHoras(DataTable resultadoConsulta)
        {
            // Cria newDataTable
            DataTable newTable = new DataTable();
            // Cria colunas
            newTable.Columns.Add("Data", typeof(DateTime));
            // The output has one row per date and hour, with the transaction count and an hour
            // label as text.
            newTable.Columns.Add("Transacoes", typeof(int));
            newTable.Columns.Add("Hora", string.Empty.GetType());

            // Colunas do resultado da consulta DataTable
            Dictionary<int, string> dicionarioHoras = new Dictionary<int, string>();

            // Maps the hour index to the source column that holds the count for that hour. The
            // source table must contain all 24 of these columns.
            dicionarioHoras.Add(0, "Hora_00_01");
            dicionarioHoras.Add(1, "Hora_01_02");
            dicionarioHoras.Add(2, "Hora_02_03");
            dicionarioHoras.Add(3, "Hora_03_04");
            dicionarioHoras.Add(4, "Hora_04_05");
            dicionarioHoras.Add(5, "Hora_05_06");
            dicionarioHoras.Add(6, "Hora_06_07");
            dicionarioHoras.Add(7, "Hora_07_08");
            dicionarioHoras.Add(8, "Hora_08_09");
            dicionarioHoras.Add(9, "Hora_09_10");
            dicionarioHoras.Add(10, "Hora_10_11");
            dicionarioHoras.Add(11, "Hora_11_12");
            dicionarioHoras.Add(12, "Hora_12_13");
            dicionarioHoras.Add(13, "Hora_13_14");
            dicionarioHoras.Add(14, "Hora_14_15");
            dicionarioHoras.Add(15, "Hora_15_16");
            dicionarioHoras.Add(16, "Hora_16_17");
            dicionarioHoras.Add(17, "Hora_17_18");
            dicionarioHoras.Add(18, "Hora_18_19");
            dicionarioHoras.Add(19, "Hora_19_20");
            dicionarioHoras.Add(20, "Hora_20_21");
            dicionarioHoras.Add(21, "Hora_21_22");
            dicionarioHoras.Add(22, "Hora_22_23");
            dicionarioHoras.Add(23, "Hora_23_00");

            // Unpivots each input row into 24 output rows, so N input rows give 24·N rows. An
            // empty input gives an empty table.
            foreach (DataRow dr in resultadoConsulta.Rows)
            {
                DateTime data = Convert.ToDateTime(dr["Data"]);
                for (int i = 0; i < 24; i++)
                {

                    DataRow newRow = newTable.NewRow();
                    newRow["Data"] = data;
                    // Convert.ToInt32 throws on DBNull, so each hourly cell must hold a numeric
                    // value.
                    newRow["Transacoes"] = Convert.ToInt32(dr[dicionarioHoras[i]]);

                    // The end hour wraps at midnight. For i = 13 the label is "13-14h". For i =
                    // 23, j becomes 24 and is reset to 0, giving "23-00h" instead of "23-24h".
                    int j = i + 1;
                    if (j == 24)
                        j = 0;

                    newRow["Hora"] = i.ToString().PadLeft(2, '0') + "-" + j.ToString().PadLeft(2, '0') + "h";
                    newTable.Rows.Add(newRow);
                }
            }

            return newTable;
        }
        #endregion  ConstrutorOverrides

        #region Eventos
        
        /// <summary>
        /// Raised by the TabControl only when the selected index actually changes.
        /// </summary>
        private void SelectedIndexChangedAbas(object sender, EventArgs e)
        {
            ExibeAbaAtual();
        }
            
        #endregion Eventos

        #region  MetodosAuxiliares
        /// <summary>
        /// Matches the selected page by Name against each known page and returns the query control
        /// placed on it. Any page that does not match falls through to the sales-performance
        /// control.
        /// </summary>
        private UserControlsDadosGerenciais.ucConsultaDadosGerenciaisPadrao RetornaTelaConsultaAtual()
        {
            TabPage abaSelecionada = tcConsultas.SelectedTab;

            if (abaSelecionada.Name == pTransacoesPorOperador.Name)
                return ucConsultaDadosGerenciais_TransOperadores1;
            
            if (abaSelecionada.Name == pCapturaZeroInicial.Name)
                return ucConsultaDadosGerenciais_CapturaZeroInicial1;
            
            if (abaSelecionada.Name == pControleSobrecarga.Name)
                return ucConsultaDadosGerenciais_ControleSobrecarga1;
            
            if (abaSelecionada.Name == pEtiquetasImpressas.Name)
                return ucConsultaDadosGerenciais_EtqImpressas1;
            
            if (abaSelecionada.Name == pTransacoes.Name)
                return ucConsultaDadosGerenciaisPadrao_Transacoes1;

            if (abaSelecionada.Name == pModoQuebra.Name)
                return ucConsultaDadosGerenciais_ModoQuebra1;

            if (abaSelecionada.Name == pTransacoesCanceladas.Name)
                return ucConsultaDadosGerenciais_TransCanceladas1;

            //Por padrão é a tab Performance de Vendas(M007)!!! Obs: Vendas
            return ucConsultaDadosGerenciais_Vendas1;
        }

        /// <summary>
        /// Dispara o evento de exibição da aba atual
        /// Método distinto do SelectedIndexChangedAbas por questões de leiaute
        /// </summary>
        private void ExibeAbaAtual()
        {
            // Every query control is stopped first, so at most one control runs a query after a
            // tab switch.
            FAbaCorrente = (MGV7.Comuns.Enums.TipoDadosGeraisEnum)tcConsultas.SelectedTab.TabIndex;

            //primeiro garante q nenhuma usercontrol de consulta está res pesquisa de dados 
            //antes de iniciar uma nova
            ucConsultaDadosGerenciais_TransOperadores1.Encerrar();
            ucConsultaDadosGerenciais_CapturaZeroInicial1.Encerrar();
            ucConsultaDadosGerenciais_ControleSobrecarga1.Encerrar();
            ucConsultaDadosGerenciais_EtqImpressas1.Encerrar();
            ucConsultaDadosGerenciaisPadrao_Transacoes1.Encerrar();
            ucConsultaDadosGerenciais_Vendas1.Encerrar();
            ucConsultaDadosGerenciais_ModoQuebra1.Encerrar();
            ucConsultaDadosGerenciais_TransCanceladas1.Encerrar();

            // Inicializar receives the selected page's Tag string converted to an integer, so
            // every tab page needs a numeric Tag.
            UserControlsDadosGerenciais.ucConsultaDadosGerenciaisPadrao aba = RetornaTelaConsultaAtual();

            aba.Inicializar(Convert.ToInt32(tcConsultas.SelectedTab.Tag));

            // The initial-zero-capture control is only initialized, never queried automatically.
            // The other controls query only when their page is enabled and their licence check
            // passes. The button state follows the licence result even when no query runs.
            bool possuiFunc = AbaPossuiLicencaDeUso(aba);
            if (!(aba is ucConsultaDadosGerenciais_CapturaZeroInicial) && aba.Parent.Enabled && possuiFunc)                
                  aba.Consultar();

            HabilitaBotoesDeAcao(possuiFunc);
        }

        /// <summary>
        /// Links a control to a feature by its designer Name string. Only the break-mode and
        /// cancelled-transactions controls are checked, and every other name counts as licensed.
        /// Renaming either control therefore drops its check without any error.
        /// </summary>
        private bool AbaPossuiLicencaDeUso(ucConsultaDadosGerenciaisPadrao aba)
        {
            MGV7.Comuns.Enums.FuncionalidadesSistemaEnum funcionalidadeRelacionada;
            switch (aba.Name)
            {
                case "ucConsultaDadosGerenciais_ModoQuebra1":
                    funcionalidadeRelacionada = MGV7.Comuns.Enums.FuncionalidadesSistemaEnum.ExibirDadosModoQuebra;
                    break;

                case "ucConsultaDadosGerenciais_TransCanceladas1":
                    funcionalidadeRelacionada = MGV7.Comuns.Enums.FuncionalidadesSistemaEnum.ExibirDadosTransacoesCanceladas;
                    break;
                default:
                    return true;
            }

            return FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(funcionalidadeRelacionada);
        }

        /// <summary>
        /// Enabling puts back a regular style built from btnExibir's font on all four buttons.
        /// Disabling strikes each button through with DesabilitaTachado. The scheduling button is
        /// never touched here; only Load changes it.
        /// </summary>
        private void HabilitaBotoesDeAcao(bool habilitado)
        {
            if (habilitado)
            {
                btnExibir.Enabled = btnExportar.Enabled = btnImprimir.Enabled = btnSolicitarRecepcao.Enabled = true;
                var fonte = new Font(btnExibir.Font, FontStyle.Regular);
                btnExibir.Font = btnExportar.Font
                    = btnImprimir.Font = btnSolicitarRecepcao.Font = fonte;
            }
            else
            {
                DesabilitaTachado(btnExibir);
                DesabilitaTachado(btnExportar);
                DesabilitaTachado(btnImprimir);
                DesabilitaTachado(btnSolicitarRecepcao);
            }
        }        
        #endregion MetodosAuxiliares

        /// <summary>
        /// Runs the current tab's query again without calling Encerrar on the other controls.
        /// </summary>
        private void btnExibir_Click(object sender, EventArgs e)
        {
            RetornaTelaConsultaAtual().Consultar();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            // Passes null where ExportaRelatorios passes the stored scheduling options.
            RetornaTelaConsultaAtual().ExportaDadosGrid(null);
        }

        private void btnAgendaExportacao_Click(object sender, EventArgs e)
        {
            using (frAgendaExportacaoDadosGerenciais fAgendamentoExportacao = new frAgendaExportacaoDadosGerenciais())
                fAgendamentoExportacao.ShowDialog();
        }

        /// <summary>
        /// Exports each report listed in the stored scheduling options, one at a time. Failures are
        /// handled per report, so one failing export does not stop the ones after it.
        /// </summary>
        public void ExportaRelatorios()
        {
            using (ConfiguracaoAplicacaoNegocio CAConfigNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                CAConfigNegocio.CarregaConfiguracaoAtual();
                
                foreach (MGV7.Comuns.Enums.EnumDadosAcumuladosParaExportar relatorio in CAConfigNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.ListaRelatorios)
                {
                    try
                    {
                        // Only six report kinds are mapped to tabs. For a kind with no branch, the
                        // previously selected tab stays selected and is exported again.
                        if (relatorio == MGV7.Comuns.Enums.EnumDadosAcumuladosParaExportar.PerformanceVendas)
                            tcConsultas.SelectedTab = pPerformanceVendas;
                        else if (relatorio == MGV7.Comuns.Enums.EnumDadosAcumuladosParaExportar.Transacoes)
                            tcConsultas.SelectedTab = pTransacoes;
                        else if (relatorio == MGV7.Comuns.Enums.EnumDadosAcumuladosParaExportar.EtiquetasImpressas)
                            tcConsultas.SelectedTab = pEtiquetasImpressas;
                        else if (relatorio == MGV7.Comuns.Enums.EnumDadosAcumuladosParaExportar.ModoQuebra)
                            tcConsultas.SelectedTab = pModoQuebra;
                        else if (relatorio == MGV7.Comuns.Enums.EnumDadosAcumuladosParaExportar.ControleSobrecarga)
                            tcConsultas.SelectedTab = pControleSobrecarga;
                        else if (relatorio == MGV7.Comuns.Enums.EnumDadosAcumuladosParaExportar.TransacaoOperador)
                            this.tcConsultas.SelectedTab = this.pTransacoesPorOperador;

                        if (tcConsultas.SelectedTab != null)
                        {
                            UserControlsDadosGerenciais.ucConsultaDadosGerenciaisPadrao dados = RetornaTelaConsultaAtual();
                            // ExibeAbaAtual is called here directly, because assigning the tab
                            // that is already selected raises no SelectedIndexChanged. Without
                            // this call the export could use a control that was never initialized
                            // or queried.
                            ExibeAbaAtual();
                            dados.ExportaDadosGrid(CAConfigNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados);
                        }

                    }
                    catch (Exception ex)
                    {
                        // An exception whose HResult equals the stored constant is ignored
                        // silently; every other exception is written to the log and the loop goes
                        // on.
                        if (ex.HResult != CONSTANTES.HR_ERRO_EXPORTACAO_DEV_EXPRESS)
                            LoggerApp.GeraLog(CategoriaLogAplicacao.Linha, ex,
                                                      this.GetType().Name, MethodBase.GetCurrentMethod().Name,
                                                      true, true);
                    }
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Frees designer-owned components only during an explicit Dispose; base.Dispose runs
			// in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        
        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSolicitarRecepcao = new System.Windows.Forms.Button();
			this.btnImprimir = new System.Windows.Forms.Button();
			this.pPerformanceVendas = new System.Windows.Forms.TabPage();
			this.ucConsultaDadosGerenciais_Vendas1 = new Alnolor.MGV7.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_Vendas();
			this.FResultadoConsultaRelatorio = new System.Data.DataTable();
			this.pEtiquetasImpressas = new System.Windows.Forms.TabPage();
			this.ucConsultaDadosGerenciais_EtqImpressas1 = new Alnolor.MGV7.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_EtqImpressas();
			this.pTransacoes = new System.Windows.Forms.TabPage();
			this.ucConsultaDadosGerenciaisPadrao_Transacoes1 = new Alnolor.MGV7.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciaisPadrao_Transacoes();
			this.tcConsultas = new System.Windows.Forms.TabControl();
			this.pControleSobrecarga = new System.Windows.Forms.TabPage();
			this.ucConsultaDadosGerenciais_ControleSobrecarga1 = new Alnolor.MGV7.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_ControleSobrecarga();
			this.pCapturaZeroInicial = new System.Windows.Forms.TabPage();
			this.ucConsultaDadosGerenciais_CapturaZeroInicial1 = new Alnolor.MGV7.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_CapturaZeroInicial();
			this.pTransacoesPorOperador = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ucConsultaDadosGerenciais_TransOperadores1 = new Alnolor.MGV7.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_TransOperadores();
			this.pModoQuebra = new System.Windows.Forms.TabPage();
			this.ucConsultaDadosGerenciais_ModoQuebra1 = new Alnolor.MGV7.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_ModoQuebra();
			this.pTransacoesCanceladas = new System.Windows.Forms.TabPage();
			this.ucConsultaDadosGerenciais_TransCanceladas1 = new Alnolor.MGV7.Formularios.UserControlsDadosGerenciais.ucConsultaDadosGerenciais_TransCanceladas();
			this.btnExibir = new System.Windows.Forms.Button();
			this.btnExportar = new System.Windows.Forms.Button();
			this.btnAgendaExportacao = new System.Windows.Forms.Button();
			this.pPrincipal.SuspendLayout();
			this.pBotoes.SuspendLayout();
			this.pTraducao.SuspendLayout();
			this.pSair.SuspendLayout();
			this.pPerformanceVendas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FResultadoConsultaRelatorio)).BeginInit();
			this.pEtiquetasImpressas.SuspendLayout();
			this.pTransacoes.SuspendLayout();
			this.tcConsultas.SuspendLayout();
			this.pControleSobrecarga.SuspendLayout();
			this.pCapturaZeroInicial.SuspendLayout();
			this.pTransacoesPorOperador.SuspendLayout();
			this.panel2.SuspendLayout();
			this.pModoQuebra.SuspendLayout();
			this.pTransacoesCanceladas.SuspendLayout();
			this.SuspendLayout();
			// 
			// pPrincipal
			// 
			this.pPrincipal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.pPrincipal.Size = new System.Drawing.Size(1008, 575);
			this.pPrincipal.TabIndex = 0;
			// 
			// pBotoes
			// 
			this.pBotoes.Controls.Add(this.btnAgendaExportacao);
			this.pBotoes.Controls.Add(this.btnExportar);
			this.pBotoes.Controls.Add(this.btnExibir);
			this.pBotoes.Controls.Add(this.btnImprimir);
			this.pBotoes.Controls.Add(this.btnSolicitarRecepcao);
			this.pBotoes.Location = new System.Drawing.Point(903, 0);
			this.pBotoes.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.pBotoes.Size = new System.Drawing.Size(105, 575);
			this.pBotoes.TabIndex = 1;
			this.pBotoes.Controls.SetChildIndex(this.btnSolicitarRecepcao, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnImprimir, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
			this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnExibir, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnExportar, 0);
			this.pBotoes.Controls.SetChildIndex(this.btnAgendaExportacao, 0);
			// 
			// btnSalvar
			// 
			this.btnSalvar.Location = new System.Drawing.Point(14, 216);
			this.btnSalvar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnSalvar.Size = new System.Drawing.Size(83, 24);
			this.btnSalvar.Visible = false;
			// 
			// btnCancelar
			// 
			this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnCancelar.Location = new System.Drawing.Point(14, 246);
			this.btnCancelar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.btnCancelar.Visible = false;
			// 
			// btnFechar
			// 
			this.btnFechar.Location = new System.Drawing.Point(6, 4);
			this.btnFechar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnFechar.Size = new System.Drawing.Size(95, 24);
			this.btnFechar.TabIndex = 24;
			// 
			// pTraducao
			// 
			this.pTraducao.Controls.Add(this.tcConsultas);
			this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pTraducao.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.pTraducao.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.pTraducao.Size = new System.Drawing.Size(903, 575);
			// 
			// pSair
			// 
			this.pSair.Location = new System.Drawing.Point(0, 542);
			this.pSair.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.pSair.Size = new System.Drawing.Size(105, 33);
			this.pSair.TabIndex = 2;
			// 
			// btnSolicitarRecepcao
			// 
			this.btnSolicitarRecepcao.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.asymmetric_network_next_16;
			this.btnSolicitarRecepcao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSolicitarRecepcao.Location = new System.Drawing.Point(6, 12);
			this.btnSolicitarRecepcao.Name = "btnSolicitarRecepcao";
			this.btnSolicitarRecepcao.Size = new System.Drawing.Size(95, 24);
			this.btnSolicitarRecepcao.TabIndex = 20;
			this.btnSolicitarRecepcao.Tag = "114001";
			this.btnSolicitarRecepcao.Text = "ReceberXX";
			this.btnSolicitarRecepcao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSolicitarRecepcao.UseVisualStyleBackColor = true;
			this.btnSolicitarRecepcao.Click += new System.EventHandler(this.btnSolicitarRecepcao_Click);
			// 
			// btnImprimir
			// 
			this.btnImprimir.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.printer_16;
			this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnImprimir.Location = new System.Drawing.Point(6, 39);
			this.btnImprimir.Name = "btnImprimir";
			this.btnImprimir.Size = new System.Drawing.Size(95, 24);
			this.btnImprimir.TabIndex = 23;
			this.btnImprimir.Tag = "114002";
			this.btnImprimir.Text = "ImprimirXX";
			this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnImprimir.UseVisualStyleBackColor = true;
			this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
			// 
			// pPerformanceVendas
			// 
			this.pPerformanceVendas.BackColor = System.Drawing.Color.Transparent;
			this.pPerformanceVendas.Controls.Add(this.ucConsultaDadosGerenciais_Vendas1);
			this.pPerformanceVendas.Location = new System.Drawing.Point(4, 22);
			this.pPerformanceVendas.Name = "pPerformanceVendas";
			this.pPerformanceVendas.Padding = new System.Windows.Forms.Padding(3);
			this.pPerformanceVendas.Size = new System.Drawing.Size(890, 549);
			this.pPerformanceVendas.TabIndex = 0;
			this.pPerformanceVendas.Tag = "114003";
			this.pPerformanceVendas.Text = "Performance de VendasXX";
			this.pPerformanceVendas.UseVisualStyleBackColor = true;
			// 
			// ucConsultaDadosGerenciais_Vendas1
			// 
			this.ucConsultaDadosGerenciais_Vendas1.Ativa = false;
			this.ucConsultaDadosGerenciais_Vendas1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucConsultaDadosGerenciais_Vendas1.Filtro = null;
			this.ucConsultaDadosGerenciais_Vendas1.Location = new System.Drawing.Point(3, 3);
			this.ucConsultaDadosGerenciais_Vendas1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucConsultaDadosGerenciais_Vendas1.Name = "ucConsultaDadosGerenciais_Vendas1";
			this.ucConsultaDadosGerenciais_Vendas1.Size = new System.Drawing.Size(884, 543);
			this.ucConsultaDadosGerenciais_Vendas1.TabIndex = 0;
			// 
			// pEtiquetasImpressas
			// 
			this.pEtiquetasImpressas.BackColor = System.Drawing.Color.Transparent;
			this.pEtiquetasImpressas.Controls.Add(this.ucConsultaDadosGerenciais_EtqImpressas1);
			this.pEtiquetasImpressas.Location = new System.Drawing.Point(4, 22);
			this.pEtiquetasImpressas.Name = "pEtiquetasImpressas";
			this.pEtiquetasImpressas.Size = new System.Drawing.Size(470, 356);
			this.pEtiquetasImpressas.TabIndex = 2;
			this.pEtiquetasImpressas.Tag = "114026";
			this.pEtiquetasImpressas.Text = "Etiquetas ImpressasXX";
			this.pEtiquetasImpressas.UseVisualStyleBackColor = true;
			// 
			// ucConsultaDadosGerenciais_EtqImpressas1
			// 
			this.ucConsultaDadosGerenciais_EtqImpressas1.Ativa = false;
			this.ucConsultaDadosGerenciais_EtqImpressas1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucConsultaDadosGerenciais_EtqImpressas1.Filtro = null;
			this.ucConsultaDadosGerenciais_EtqImpressas1.Location = new System.Drawing.Point(0, 0);
			this.ucConsultaDadosGerenciais_EtqImpressas1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucConsultaDadosGerenciais_EtqImpressas1.Name = "ucConsultaDadosGerenciais_EtqImpressas1";
			this.ucConsultaDadosGerenciais_EtqImpressas1.Size = new System.Drawing.Size(470, 356);
			this.ucConsultaDadosGerenciais_EtqImpressas1.TabIndex = 0;
			// 
			// pTransacoes
			// 
			this.pTransacoes.BackColor = System.Drawing.Color.Transparent;
			this.pTransacoes.Controls.Add(this.ucConsultaDadosGerenciaisPadrao_Transacoes1);
			this.pTransacoes.Location = new System.Drawing.Point(4, 22);
			this.pTransacoes.Name = "pTransacoes";
			this.pTransacoes.Padding = new System.Windows.Forms.Padding(3);
			this.pTransacoes.Size = new System.Drawing.Size(470, 356);
			this.pTransacoes.TabIndex = 1;
			this.pTransacoes.Tag = "114038";
			this.pTransacoes.Text = "TransaçõesXX";
			this.pTransacoes.UseVisualStyleBackColor = true;
			// 
			// ucConsultaDadosGerenciaisPadrao_Transacoes1
			// 
			this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Ativa = false;
			this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Filtro = null;
			this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Location = new System.Drawing.Point(3, 3);
			this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Name = "ucConsultaDadosGerenciaisPadrao_Transacoes1";
			this.ucConsultaDadosGerenciaisPadrao_Transacoes1.Size = new System.Drawing.Size(464, 350);
			this.ucConsultaDadosGerenciaisPadrao_Transacoes1.TabIndex = 0;
			// 
			// tcConsultas
			// 
			this.tcConsultas.Controls.Add(this.pPerformanceVendas);
			this.tcConsultas.Controls.Add(this.pTransacoes);
			this.tcConsultas.Controls.Add(this.pEtiquetasImpressas);
			this.tcConsultas.Controls.Add(this.pControleSobrecarga);
			this.tcConsultas.Controls.Add(this.pCapturaZeroInicial);
			this.tcConsultas.Controls.Add(this.pTransacoesPorOperador);
			this.tcConsultas.Controls.Add(this.pModoQuebra);
			this.tcConsultas.Controls.Add(this.pTransacoesCanceladas);
			this.tcConsultas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcConsultas.Location = new System.Drawing.Point(0, 0);
			this.tcConsultas.Name = "tcConsultas";
			this.tcConsultas.SelectedIndex = 0;
			this.tcConsultas.Size = new System.Drawing.Size(898, 575);
			this.tcConsultas.TabIndex = 1;
			this.tcConsultas.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChangedAbas);
			// 
			// pControleSobrecarga
			// 
			this.pControleSobrecarga.BackColor = System.Drawing.Color.Transparent;
			this.pControleSobrecarga.Controls.Add(this.ucConsultaDadosGerenciais_ControleSobrecarga1);
			this.pControleSobrecarga.Location = new System.Drawing.Point(4, 22);
			this.pControleSobrecarga.Name = "pControleSobrecarga";
			this.pControleSobrecarga.Padding = new System.Windows.Forms.Padding(3);
			this.pControleSobrecarga.Size = new System.Drawing.Size(470, 356);
			this.pControleSobrecarga.TabIndex = 3;
			this.pControleSobrecarga.Tag = "114052";
			this.pControleSobrecarga.Text = "Controle de SobrecargaXX";
			this.pControleSobrecarga.UseVisualStyleBackColor = true;
			// 
			// ucConsultaDadosGerenciais_ControleSobrecarga1
			// 
			this.ucConsultaDadosGerenciais_ControleSobrecarga1.Ativa = false;
			this.ucConsultaDadosGerenciais_ControleSobrecarga1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucConsultaDadosGerenciais_ControleSobrecarga1.Filtro = null;
			this.ucConsultaDadosGerenciais_ControleSobrecarga1.Location = new System.Drawing.Point(3, 3);
			this.ucConsultaDadosGerenciais_ControleSobrecarga1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucConsultaDadosGerenciais_ControleSobrecarga1.Name = "ucConsultaDadosGerenciais_ControleSobrecarga1";
			this.ucConsultaDadosGerenciais_ControleSobrecarga1.Size = new System.Drawing.Size(464, 350);
			this.ucConsultaDadosGerenciais_ControleSobrecarga1.TabIndex = 0;
			// 
			// pCapturaZeroInicial
			// 
			this.pCapturaZeroInicial.BackColor = System.Drawing.Color.Transparent;
			this.pCapturaZeroInicial.Controls.Add(this.ucConsultaDadosGerenciais_CapturaZeroInicial1);
			this.pCapturaZeroInicial.Location = new System.Drawing.Point(4, 22);
			this.pCapturaZeroInicial.Name = "pCapturaZeroInicial";
			this.pCapturaZeroInicial.Padding = new System.Windows.Forms.Padding(3);
			this.pCapturaZeroInicial.Size = new System.Drawing.Size(470, 356);
			this.pCapturaZeroInicial.TabIndex = 4;
			this.pCapturaZeroInicial.Tag = "114064";
			this.pCapturaZeroInicial.Text = "Captura de Zero InicialXX";
			this.pCapturaZeroInicial.UseVisualStyleBackColor = true;
			// 
			// ucConsultaDadosGerenciais_CapturaZeroInicial1
			// 
			this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Ativa = false;
			this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Filtro = null;
			this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Location = new System.Drawing.Point(3, 3);
			this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Name = "ucConsultaDadosGerenciais_CapturaZeroInicial1";
			this.ucConsultaDadosGerenciais_CapturaZeroInicial1.Size = new System.Drawing.Size(464, 350);
			this.ucConsultaDadosGerenciais_CapturaZeroInicial1.TabIndex = 0;
			// 
			// pTransacoesPorOperador
			// 
			this.pTransacoesPorOperador.Controls.Add(this.panel2);
			this.pTransacoesPorOperador.Location = new System.Drawing.Point(4, 22);
			this.pTransacoesPorOperador.Name = "pTransacoesPorOperador";
			this.pTransacoesPorOperador.Padding = new System.Windows.Forms.Padding(3);
			this.pTransacoesPorOperador.Size = new System.Drawing.Size(470, 356);
			this.pTransacoesPorOperador.TabIndex = 5;
			this.pTransacoesPorOperador.Tag = "114139";
			this.pTransacoesPorOperador.Text = "Transações por OperadorX";
			this.pTransacoesPorOperador.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ucConsultaDadosGerenciais_TransOperadores1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(464, 350);
			this.panel2.TabIndex = 1;
			// 
			// ucConsultaDadosGerenciais_TransOperadores1
			// 
			this.ucConsultaDadosGerenciais_TransOperadores1.Ativa = false;
			this.ucConsultaDadosGerenciais_TransOperadores1.ConfiguracaoAplicacao = null;
			this.ucConsultaDadosGerenciais_TransOperadores1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucConsultaDadosGerenciais_TransOperadores1.Filtro = null;
			this.ucConsultaDadosGerenciais_TransOperadores1.Location = new System.Drawing.Point(0, 0);
			this.ucConsultaDadosGerenciais_TransOperadores1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucConsultaDadosGerenciais_TransOperadores1.Name = "ucConsultaDadosGerenciais_TransOperadores1";
			this.ucConsultaDadosGerenciais_TransOperadores1.Size = new System.Drawing.Size(464, 350);
			this.ucConsultaDadosGerenciais_TransOperadores1.TabIndex = 0;
			// 
			// pModoQuebra
			// 
			this.pModoQuebra.Controls.Add(this.ucConsultaDadosGerenciais_ModoQuebra1);
			this.pModoQuebra.Location = new System.Drawing.Point(4, 22);
			this.pModoQuebra.Name = "pModoQuebra";
			this.pModoQuebra.Padding = new System.Windows.Forms.Padding(3);
			this.pModoQuebra.Size = new System.Drawing.Size(890, 549);
			this.pModoQuebra.TabIndex = 6;
			this.pModoQuebra.Tag = "114143";
			this.pModoQuebra.Text = "Modo Quebra X";
			this.pModoQuebra.UseVisualStyleBackColor = true;
			// 
			// ucConsultaDadosGerenciais_ModoQuebra1
			// 
			this.ucConsultaDadosGerenciais_ModoQuebra1.Ativa = false;
			this.ucConsultaDadosGerenciais_ModoQuebra1.ConfiguracaoAplicacao = null;
			this.ucConsultaDadosGerenciais_ModoQuebra1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucConsultaDadosGerenciais_ModoQuebra1.Filtro = null;
			this.ucConsultaDadosGerenciais_ModoQuebra1.Location = new System.Drawing.Point(3, 3);
			this.ucConsultaDadosGerenciais_ModoQuebra1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucConsultaDadosGerenciais_ModoQuebra1.Name = "ucConsultaDadosGerenciais_ModoQuebra1";
			this.ucConsultaDadosGerenciais_ModoQuebra1.Size = new System.Drawing.Size(884, 543);
			this.ucConsultaDadosGerenciais_ModoQuebra1.TabIndex = 0;
			// 
			// pTransacoesCanceladas
			// 
			this.pTransacoesCanceladas.Controls.Add(this.ucConsultaDadosGerenciais_TransCanceladas1);
			this.pTransacoesCanceladas.Location = new System.Drawing.Point(4, 22);
			this.pTransacoesCanceladas.Margin = new System.Windows.Forms.Padding(2);
			this.pTransacoesCanceladas.Name = "pTransacoesCanceladas";
			this.pTransacoesCanceladas.Size = new System.Drawing.Size(890, 549);
			this.pTransacoesCanceladas.TabIndex = 7;
			this.pTransacoesCanceladas.Tag = "114600";
			this.pTransacoesCanceladas.Text = "Transações CanceladasX";
			this.pTransacoesCanceladas.UseVisualStyleBackColor = true;
			// 
			// ucConsultaDadosGerenciais_TransCanceladas1
			// 
			this.ucConsultaDadosGerenciais_TransCanceladas1.Ativa = false;
			this.ucConsultaDadosGerenciais_TransCanceladas1.ConfiguracaoAplicacao = null;
			this.ucConsultaDadosGerenciais_TransCanceladas1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucConsultaDadosGerenciais_TransCanceladas1.Filtro = null;
			this.ucConsultaDadosGerenciais_TransCanceladas1.Location = new System.Drawing.Point(0, 0);
			this.ucConsultaDadosGerenciais_TransCanceladas1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucConsultaDadosGerenciais_TransCanceladas1.Name = "ucConsultaDadosGerenciais_TransCanceladas1";
			this.ucConsultaDadosGerenciais_TransCanceladas1.Size = new System.Drawing.Size(890, 549);
			this.ucConsultaDadosGerenciais_TransCanceladas1.TabIndex = 0;
			// 
			// btnExibir
			// 
			this.btnExibir.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.refresh_16x16;
			this.btnExibir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExibir.Location = new System.Drawing.Point(6, 94);
			this.btnExibir.Name = "btnExibir";
			this.btnExibir.Size = new System.Drawing.Size(95, 24);
			this.btnExibir.TabIndex = 24;
			this.btnExibir.Tag = "114160";
			this.btnExibir.Text = "AtualizarXX";
			this.btnExibir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnExibir.UseVisualStyleBackColor = true;
			this.btnExibir.Click += new System.EventHandler(this.btnExibir_Click);
			// 
			// btnExportar
			// 
			this.btnExportar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.excel_16x16;
			this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExportar.Location = new System.Drawing.Point(6, 67);
			this.btnExportar.Name = "btnExportar";
			this.btnExportar.Size = new System.Drawing.Size(95, 24);
			this.btnExportar.TabIndex = 25;
			this.btnExportar.Tag = "114229    ";
			this.btnExportar.Text = "ExportarXX";
			this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnExportar.UseVisualStyleBackColor = true;
			this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
			// 
			// btnAgendaExportacao
			// 
			this.btnAgendaExportacao.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.clock;
			this.btnAgendaExportacao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAgendaExportacao.Location = new System.Drawing.Point(6, 124);
			this.btnAgendaExportacao.Name = "btnAgendaExportacao";
			this.btnAgendaExportacao.Size = new System.Drawing.Size(95, 44);
			this.btnAgendaExportacao.TabIndex = 26;
			this.btnAgendaExportacao.Tag = "114348  ";
			this.btnAgendaExportacao.Text = "Agendar exportaçãoX";
			this.btnAgendaExportacao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAgendaExportacao.UseVisualStyleBackColor = true;
			this.btnAgendaExportacao.Click += new System.EventHandler(this.btnAgendaExportacao_Click);
			// 
			// frConsultarDadosGerenciais
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 575);
			this.ControlBox = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.MaximizeBox = true;
			this.MinimumSize = new System.Drawing.Size(1024, 614);
			this.Name = "frConsultarDadosGerenciais";
			this.Tag = "114000";
			this.Text = "Consultar Dados GerenciaisXX";
			this.Load += new System.EventHandler(this.frConsultarDadosGerenciais_Load);
			this.pPrincipal.ResumeLayout(false);
			this.pBotoes.ResumeLayout(false);
			this.pTraducao.ResumeLayout(false);
			this.pSair.ResumeLayout(false);
			this.pPerformanceVendas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.FResultadoConsultaRelatorio)).EndInit();
			this.pEtiquetasImpressas.ResumeLayout(false);
			this.pTransacoes.ResumeLayout(false);
			this.tcConsultas.ResumeLayout(false);
			this.pControleSobrecarga.ResumeLayout(false);
			this.pCapturaZeroInicial.ResumeLayout(false);
			this.pTransacoesPorOperador.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.pModoQuebra.ResumeLayout(false);
			this.pTransacoesCanceladas.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code	
	}
}
