/*
 * Hosts eight management-data queries, each on its own tab page with its own
 * ucConsultaDadosGerenciaisPadrao-derived control, and routes the side buttons to whichever
 * control belongs to the selected tab. Every tab change goes through ExibeAbaAtual, which shuts
 * all eight controls and starts only the selected one. That call also sets FAbaCorrente from the
 * selected page's TabIndex, and printing uses FAbaCorrente to pick how to build the report. Print,
 * refresh and export all act on the same control that RetornaTelaConsultaAtual returns for the
 * selected tab. ExportaRelatorios runs the same select-show-export path without a user, driven by
 * the stored export schedule.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Comuns.Configuracao;
using Alnolor.MGV6.Formularios.Comuns.Relatorios;
using Alnolor.MGV6.Formularios.UserControlsDadosGerenciais;
using Alnolor.MGV6.Formularios.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV6.Formularios.Comuns
{
    public partial class frConsultarDadosGerenciais : frManutencaoEspecifico
    {
        /// <summary>
        /// Cache behind ConfiguracaoAplicacao; stays null until the property is first read.
        /// </summary>
        ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao = null;
        /// <summary>
        /// Lazily builds and loads the configuration for the logged-in store on first read, then
        /// keeps returning the same instance. Assigning null makes the next read build and load a
        /// fresh one. Print reports are given this instance, and AtualizaTituloComLoja reloads it.
        /// </summary>
        public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get
             {
                if (FConfiguracaoAplicacao == null)
                {
                    FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    FConfiguracaoAplicacao.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoAplicacao;
             }
            set { FConfiguracaoAplicacao = value; }
        }

        /// <summary>
        /// Enum value of the selected tab, obtained by casting the selected TabPage's TabIndex.
        /// This holds only while each page's designer TabIndex equals the matching
        /// TipoDadosGeraisEnum value. btnImprimir_Click branches on it.
        /// </summary>
        private TipoDadosGeraisEnum FAbaCorrente = TipoDadosGeraisEnum.PerformanceVendas;
        public frConsultarDadosGerenciais()
        {
            // The tab pages exist only after InitializeComponent has run, so DefineExibicaoDeAba
            // and every control call below must come after it.
            InitializeComponent();

            DefineExibicaoDeAba();

            try
            {
                // Each control gets CriaObjeto before ExibeAbaAtual calls Inicializar or Consultar
                // on any of them.
                ucConsultaDadosGerenciais_TransOperadores1.CriaObjeto();
                ucConsultaDadosGerenciais_CapturaZeroInicial1.CriaObjeto();
                ucConsultaDadosGerenciais_ControleSobrecarga1.CriaObjeto();
                ucConsultaDadosGerenciais_EtqImpressas1.CriaObjeto();
                ucConsultaDadosGerenciaisPadrao_Transacoes1.CriaObjeto();
                ucConsultaDadosGerenciais_Vendas1.CriaObjeto();
                ucConsultaDadosGerenciais_ModoQuebra1.CriaObjeto();
                ucConsultaDadosGerenciais_TransCanceladas1.CriaObjeto();

                tcConsultas.TabIndex = (Int32)FAbaCorrente;
                // At this point the selected page is the first one, because the designer sets
                // SelectedIndex to 0. ExibeAbaAtual starts its control and reads FAbaCorrente back
                // from that page.
                AtualizaTituloLojaCentral();
                ExibeAbaAtual();
            }
            catch (Exception err)
            {
                // A failure anywhere in this setup is logged with the form type and method name,
                // then passed to TrataException; the form is still constructed.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroGeral, err, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(err);
            }

        }

        /// <summary>
        ///    Define a exibição de abas de acordo com o nivel de gerenciamento.
        /// </summary>
        private void DefineExibicaoDeAba()
        {
            // Uses its own short-lived configuration instance, disposed by the using block, not
            // the cached ConfiguracaoAplicacao property.
            using (ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                ConfiguracaoAplicacao.CarregaConfiguracaoAtual();

                // When operator management is Nenhum, the operator tab is removed from the
                // TabControl. From then on it can never be the selected tab, so
                // RetornaTelaConsultaAtual never returns the operator control on that path.
                if (ConfiguracaoAplicacao.ObtemNivelGerenciamentoOperadores() == NivelGerencOperadoresEnum.Nenhum)
                {
                    pTransacoesPorOperador.Hide();
                    tcConsultas.TabPages.Remove(pTransacoesPorOperador);
                }
            }
        }

        private void frConsultarDadosGerenciais_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Opens the reception-request form modally. The IsDisposed check skips the dialog when
        /// that form has already disposed itself during construction. After the dialog closes, the
        /// current tab is re-queried so newly received data shows up.
        /// </summary>
        private void btnSolicitarRecepcao_Click(object sender, EventArgs e)
        {
            try
            {
                frSolicitarRecepcaoDadosGerenciais frSolicitarRecepcaoDadosGerenciais = new frSolicitarRecepcaoDadosGerenciais();
                if (!frSolicitarRecepcaoDadosGerenciais.IsDisposed)
                {
                    frSolicitarRecepcaoDadosGerenciais.ShowDialog();
                    ExibeAbaAtual();
                }
                frSolicitarRecepcaoDadosGerenciais.Dispose();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroGeral, err, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(err);
            }

        }

        /// <summary>
        /// The three tabs for operators, break mode and cancelled transactions print through their
        /// own control. The others go through the print-options dialog and a report form chosen by
        /// FAbaCorrente. A null query result means there is nothing to print, so the method returns
        /// before any dialog opens.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            ucConsultaDadosGerenciaisPadrao usercontrol = RetornaTelaConsultaAtual();

            DataTable ResultadoConsulta = usercontrol.RetornaDataTableConsulta();
            if (ResultadoConsulta == null)
                return;

            FiltroRelatorioTO FiltroRelatorioTO = usercontrol.RecuperaFiltro();

            // Created before the branch and disposed at the end, even on the three tabs that never
            // show it.
            frImprimirRelatorioGerencial frImprimirRelatorioGerencial = new frImprimirRelatorioGerencial();
            if (FAbaCorrente == TipoDadosGeraisEnum.TransacoesPorOperador)
            {
                ucConsultaDadosGerenciais_TransOperadores1.ImprimirRelatorio(FiltroRelatorioTO);
            }
            else if (FAbaCorrente == TipoDadosGeraisEnum.ModoQuebra)
            {
                ucConsultaDadosGerenciais_ModoQuebra1.ImprimirRelatorio(FiltroRelatorioTO);
            }
            else if (FAbaCorrente == TipoDadosGeraisEnum.TransacoesCanceladas)
            {
                ucConsultaDadosGerenciais_TransCanceladas1.ImprimirRelatorio(FiltroRelatorioTO);
            }
            else
            {
                if (DialogResult.OK == frImprimirRelatorioGerencial.ShowDialog())
                {
                    // The dialog's RelatorioGrafico flag chooses a chart report; otherwise the
                    // report is a simple one.
                    TipoRelatorioEnum tipoRelatorioEnum = TipoRelatorioEnum.Simples;
                    if (frImprimirRelatorioGerencial.RelatorioGrafico)
                        tipoRelatorioEnum = TipoRelatorioEnum.Grafico;

                    frRelatorioAbstract Relatorio = null;
                    switch (FAbaCorrente)
                    {
                        case TipoDadosGeraisEnum.PerformanceVendas:
                            Relatorio = ExibeRelatorioPerformanceVendas(tipoRelatorioEnum, FiltroRelatorioTO, ResultadoConsulta);
                            break;
                        case TipoDadosGeraisEnum.Transacoes:
                            Relatorio = ExibeRelatorioTransacao(tipoRelatorioEnum, FiltroRelatorioTO, ResultadoConsulta);
                            break;

                        case TipoDadosGeraisEnum.EtiquetasImpressas:
                            Relatorio = new frRelatorioEtiquetasImpressas(tipoRelatorioEnum, FiltroRelatorioTO, ResultadoConsulta);
                            break;

                        case TipoDadosGeraisEnum.ControleSobrecarga:
                            // Control-overload data has two report layouts, chosen by the
                            // visualization saved in the control's filter. Any other visualization
                            // matches neither branch and leaves Relatorio null.
                            if (FiltroRelatorioTO.Visualizacao == VisualizacaoEnum.ControleSobrecargaOcorrencia)
                            {
                                Relatorio = new frRelatorioCtrlSobrecargaOcorrencia(tipoRelatorioEnum, FiltroRelatorioTO, ResultadoConsulta);
                            }
                            else if (FiltroRelatorioTO.Visualizacao == VisualizacaoEnum.ControleSobrecargaRevisoes)
                            {
                                Relatorio = new frRelatorioCtrlSobrecargaPesoMedio(tipoRelatorioEnum, FiltroRelatorioTO, ResultadoConsulta);
                            }
                            break;
                        case TipoDadosGeraisEnum.CapturaZeroInicial:
                            Relatorio = new frRelatorioCapturaZeroInicial(tipoRelatorioEnum, FiltroRelatorioTO, ResultadoConsulta);
                            break;
                    }

                    // Each report receives the form's shared configuration and a title naming the
                    // store before it is shown or printed.
                    Relatorio.ConfiguracaoAplicacao = ConfiguracaoAplicacao;
                    AtualizaTituloComLoja(Relatorio);
                    // If the options dialog asks for a preview, the report opens modally;
                    // otherwise it prints directly. The report is disposed in both cases.
                    if (frImprimirRelatorioGerencial.VisualizaRelatorio())
                    {
                        Relatorio.ShowDialog();
                        Relatorio.Dispose();
                    }
                    else
                    {
                        Relatorio.Imprime();
                        Relatorio.Dispose();
                    }
                }
            }

            frImprimirRelatorioGerencial.Dispose();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Cria o datatable que será exportado.
        /// </summary>
        private DataTable PreparaDTOperador(DataTable ResultadoConsulta)
        {
            // Builds a fixed ten-column export table. Only Quantidade, Transacoes, Peso and
            // PrecoTotal are numeric; every other column is a string.
            DataTable dtOperador = new DataTable();
            DataColumn dcOperador = new DataColumn("Operador", typeof(string));
            dtOperador.Columns.Add(dcOperador);
            dcOperador = new DataColumn("Data", typeof(string));
            dtOperador.Columns.Add(dcOperador);
            dcOperador = new DataColumn("Item", typeof(string));
            dtOperador.Columns.Add(dcOperador);
            dcOperador = new DataColumn("TipoDavenda", typeof(string));
            dtOperador.Columns.Add(dcOperador);
            dcOperador = new DataColumn("Descritivo", typeof(string));
            dtOperador.Columns.Add(dcOperador);
            dcOperador = new DataColumn("Quantidade", typeof(int));
            dtOperador.Columns.Add(dcOperador);
            dcOperador = new DataColumn("Transacoes", typeof(double));
            dtOperador.Columns.Add(dcOperador);
            dcOperador = new DataColumn("Peso", typeof(double));
            dtOperador.Columns.Add(dcOperador);
            dcOperador = new DataColumn("PrecoTotal", typeof(double));
            dtOperador.Columns.Add(dcOperador);
            dcOperador = new DataColumn("NomeOperador", typeof(string));
            dtOperador.Columns.Add(dcOperador);

            OperadorNegocio Operador = new OperadorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            List<AbstractTO> ListaOperadorTO = Operador.SelecionaTOs();

            #region ----------- Ajusta os dados para exportar ------------
            foreach (DataRow dataRow in ResultadoConsulta.Rows)
            {
                DataRow dr = dtOperador.NewRow();
               
                // codigo_E_nome is split at its first '-'. For example, "12-ana" gives code 12 and
                // login "ana". The trimmed login is matched case-insensitively, together with the
                // code, against the store's operators to fill NomeOperador. With no '-' after the
                // first character, NomeOperador stays empty. A prefix that is not numeric makes
                // Convert.ToInt32 throw.
                dr["Operador"] = dataRow["codigo_E_nome"];
                String DescOperador = Metodos.DBNullAsString(dataRow["codigo_E_nome"].ToString());
                dr["NomeOperador"] = string.Empty;
                if (DescOperador.IndexOf('-') > 0)
                {
                    Int32 codigoOperador = Convert.ToInt32(DescOperador.Substring(0, DescOperador.IndexOf('-')));
                    String OperadorLogin = DescOperador.Substring(DescOperador.IndexOf('-') + 1);

                    foreach (OperadorTO operadorTO in ListaOperadorTO)
                    {
                        if (Convert.ToInt32(operadorTO.Codigo) == codigoOperador && OperadorLogin.Trim().ToLower().Equals(operadorTO.Operador.ToLower()))
                        {
                            dr["NomeOperador"] = operadorTO.Nome;
                            break;
                        }
                    }
                }
                

                dr["Data"] = (dataRow["data"]);
                dr["TipoDavenda"] = dataRow["TipoVenda"];
                // Item and description are copied only when the query produced those columns;
                // otherwise they stay null in the export row.
                if (ResultadoConsulta.Columns.Contains("CodigoItem"))
                    dr["Item"] = dataRow["CodigoItem"];
                if (ResultadoConsulta.Columns.Contains("DescricaoItem"))
                    dr["Descritivo"] = dataRow["DescricaoItem"];
                dr["Transacoes"] = dataRow["Transacoes"];
                dr["Peso"] = dataRow["Peso"];
                dr["Quantidade"] = dataRow["Quantidade"];
                dr["PrecoTotal"] = dataRow["Total"];
                dtOperador.Rows.Add(dr);
            }

            #endregion ----------- Ajusta os dados para exportar ------------

            return dtOperador;
        }

        /// <summary>
        /// Builds the report title as the main-screen base title, then the first store's
        /// description, then "-", then the configured client name. The store list must contain at
        /// least one entry. The configuration is reloaded first, so the client name reflects the
        /// current settings.
        /// </summary>
        private void AtualizaTituloComLoja(Form relatorio)
        {
            Int32 codigoTela;
            string TituloBase = FuncoesFormularios.RetornaTituloTelaPrincipal(out codigoTela);

            LojaNegocio lojaNeg = new LojaNegocio();
            ConfiguracaoAplicacao.CarregaConfiguracaoAtual();
            List<AbstractTO> listaLojas = lojaNeg.SelecionaTOs();
            relatorio.Text = TituloBase + listaLojas[0].DescricaoTO + "-" + ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NomeCliente;
        }


        private frRelatorioAbstract ExibeRelatorioPerformanceVendas(TipoRelatorioEnum tipoRelatorioEnum, FiltroRelatorioTO FFiltroRelatorioTO, DataTable ResultadoConsulta)
        {
            // The sort column follows the chosen performance measure: accumulated weight, price
            // for number of sales, and accumulated quantity for anything else. DataView sorts
            // ascending by default. ToTable later copies the rows in that sorted order, because
            // the report receives a new table rather than the view.
            if (FFiltroRelatorioTO.Performance == PerformanceEnum.PesoAcumulado)
            {
                ResultadoConsulta.DefaultView.Sort = "PesoAcumulado";
            }
            else if (FFiltroRelatorioTO.Performance == PerformanceEnum.NumerosDeVendas)
            {
                ResultadoConsulta.DefaultView.Sort = "Preco";
            }
            else
            {
                ResultadoConsulta.DefaultView.Sort = "QtdAcumulada";
            }

            // A scale code of -2 or -1 selects a special report variant. The comparison is done
            // through string forms, so for example a code of -1 gives "-1", which equals
            // (-1).ToString(). Any other value, or no code at all, gives the standard report. Two
            // of the three variants also receive the sort expression.
            if (FFiltroRelatorioTO.CodBalanca.HasValue && FFiltroRelatorioTO.CodBalanca.ToString().Equals((-2).ToString()))
            {
                return new frRelatorioPerformanceVendasMGV3_9091(tipoRelatorioEnum, FFiltroRelatorioTO, ResultadoConsulta.DefaultView.ToTable());
            }
            else if (FFiltroRelatorioTO.CodBalanca.HasValue && FFiltroRelatorioTO.CodBalanca.ToString().Equals((-1).ToString()))
            {
                return new frRelatorioPerformanceVendasMGV3_Prix(tipoRelatorioEnum, FFiltroRelatorioTO, ResultadoConsulta.DefaultView.ToTable(), ResultadoConsulta.DefaultView.Sort);
            }
            else
            {
                return new frRelatorioPerformanceVendas(tipoRelatorioEnum, FFiltroRelatorioTO, ResultadoConsulta.DefaultView.ToTable(), ResultadoConsulta.DefaultView.Sort);
            }
        }

        /// <summary>
        /// Relatorio para tipo de exirbição de Transações
        /// </summary>
        private frRelatorioAbstract ExibeRelatorioTransacao(TipoRelatorioEnum tipoRelatorioEnum, FiltroRelatorioTO FFiltroRelatorioTO, DataTable ResultadoConsulta)
        {
            #region----------------Relatorios---------------------------

            // Only the four daily and monthly visualizations have reports. The two per-hour ones
            // first reshape the data with MontaDataTableRelatorioHoras, and any other
            // visualization returns null.
            if (FFiltroRelatorioTO.Visualizacao == VisualizacaoEnum.Diario)//Diario
            {
                return new frRelatorioTransacoesDiario(tipoRelatorioEnum, FFiltroRelatorioTO, ResultadoConsulta);
            }
            else if (FFiltroRelatorioTO.Visualizacao == VisualizacaoEnum.DiarioPorHora)//Diario por hora.
            {
                return new frRelatorioTransacoesDiarioHora(tipoRelatorioEnum, FFiltroRelatorioTO, MontaDataTableRelatorioHoras(ResultadoConsulta));
            }
            else if (FFiltroRelatorioTO.Visualizacao == VisualizacaoEnum.Mensal)//Mensal
            {
                return new frRelatorioTransacoesMensal(tipoRelatorioEnum, FFiltroRelatorioTO, ResultadoConsulta);
            }
            else if (FFiltroRelatorioTO.Visualizacao == VisualizacaoEnum.MensalPorHora)//Mensal por hora.
            {
                return new frRelatorioTransacoesMensalHora(tipoRelatorioEnum, FFiltroRelatorioTO, MontaDataTableRelatorioHoras(ResultadoConsulta));
            }
            #endregion

            return null;
        }
        /// <summary>
        /// Monta o datatable para ser utilizado em relatorio que tenha dados por hora.
        /// </summary>
        private DataTable MontaDataTableRelatorioHoras(DataTable resultadoConsulta)
        {
            // The output has one row per source row per hour: Data, the transaction count and an
            // hour label.
            DataTable novoDTDiarioPorHora = new DataTable();
            novoDTDiarioPorHora.Columns.Add("Data", new DateTime().GetType());
            novoDTDiarioPorHora.Columns.Add("Transacoes", 0.GetType());
            novoDTDiarioPorHora.Columns.Add("Hora", string.Empty.GetType());

            // Maps each hour 0 to 23 to the source column holding that hour's count. Every source
            // row must have all 24 of these columns, or the row indexer throws.
            Dictionary<int, String> listaHoras = new Dictionary<int, String>();
            listaHoras.Add(00, "Hora_00_01");
            listaHoras.Add(01, "Hora_01_02");
            listaHoras.Add(02, "Hora_02_03");
            listaHoras.Add(03, "Hora_03_04");
            listaHoras.Add(04, "Hora_04_05");
            listaHoras.Add(05, "Hora_05_06");
            listaHoras.Add(06, "Hora_06_07");
            listaHoras.Add(07, "Hora_07_08");
            listaHoras.Add(08, "Hora_08_09");
            listaHoras.Add(09, "Hora_09_10");
            listaHoras.Add(10, "Hora_10_11");
            listaHoras.Add(11, "Hora_11_12");
            listaHoras.Add(12, "Hora_12_13");
            listaHoras.Add(13, "Hora_13_14");
            listaHoras.Add(14, "Hora_14_15");
            listaHoras.Add(15, "Hora_15_16");
            listaHoras.Add(16, "Hora_16_17");
            listaHoras.Add(17, "Hora_17_18");
            listaHoras.Add(18, "Hora_18_19");
            listaHoras.Add(19, "Hora_19_20");
            listaHoras.Add(20, "Hora_20_21");
            listaHoras.Add(21, "Hora_21_22");
            listaHoras.Add(22, "Hora_22_23");
            listaHoras.Add(23, "Hora_23_00");

            //Monta os dados conforme as linhas em colunas.
            foreach (DataRow item in resultadoConsulta.Rows)
            {
                DateTime data = Convert.ToDateTime(item["Data"]);

                // Turns one wide source row into 24 narrow rows, so N source rows become 24N rows.
                // For example, a value of 5 in Hora_13_14 becomes a row with Transacoes 5 and Hora
                // "13-14h".
                for (Int32 hora = 0; hora < 24; hora++) //Faz hora a hora.
                {
                    DataRow novaLinha = novoDTDiarioPorHora.NewRow();
                    novaLinha["Data"] = data;
                    novaLinha["Transacoes"] = Convert.ToInt32(item[listaHoras[hora]]);
                    Int32 h = hora + 1;
                    // The end hour wraps after 23, so the last slot is labelled "23-00h" rather
                    // than "23-24h".
                    if (h == 24) { h = 0; }
                    novaLinha["Hora"] = hora.ToString().PadLeft(2, '0') + "-" + h.ToString().PadLeft(2, '0') + "h";

                    novoDTDiarioPorHora.Rows.Add(novaLinha);
                }
            }

            return novoDTDiarioPorHora;
        }

        /// <summary>
        /// Bound in the designer to the tab control's SelectedIndexChanged event, so every switch
        /// of page restarts the query for the new page.
        /// </summary>
        private void SelectedIndexChangedAbas(object sender, EventArgs e)
        {
            ExibeAbaAtual();
        }

        /// <summary>
        /// Picks the control by comparing page names. Any page not listed, which in practice is the
        /// sales-performance page, falls through to the sales control.
        /// </summary>
        private ucConsultaDadosGerenciaisPadrao RetornaTelaConsultaAtual()
        {
            TabPage tabPage = tcConsultas.SelectedTab;
            if (tabPage.Name == pTransacoesPorOperador.Name)
                return ucConsultaDadosGerenciais_TransOperadores1;
            else if (tabPage.Name == pCapturaZeroInicial.Name)
                return ucConsultaDadosGerenciais_CapturaZeroInicial1;
            else if (tabPage.Name == pControleSobrecarga.Name)
                return ucConsultaDadosGerenciais_ControleSobrecarga1;
            else if (tabPage.Name == pEtiquetasImpressas.Name)
                return ucConsultaDadosGerenciais_EtqImpressas1;
            else if (tabPage.Name == pTransacoes.Name)
                return ucConsultaDadosGerenciaisPadrao_Transacoes1;
            else if (tabPage.Name == pModoQuebra.Name)
                return ucConsultaDadosGerenciais_ModoQuebra1;
            else if (tabPage.Name == pTransacoesCanceladas.Name)
                return ucConsultaDadosGerenciais_TransCanceladas1;

            return ucConsultaDadosGerenciais_Vendas1;
        }

        private void ExibeAbaAtual()
        {
            // FAbaCorrente is refreshed here on every tab display, before printing can read it.
            FAbaCorrente = (TipoDadosGeraisEnum)tcConsultas.SelectedTab.TabIndex;
            // All eight controls are shut down first, so that only the selected one stays started.
            ucConsultaDadosGerenciais_TransOperadores1.Encerrar();
            ucConsultaDadosGerenciais_CapturaZeroInicial1.Encerrar();
            ucConsultaDadosGerenciais_ControleSobrecarga1.Encerrar();
            ucConsultaDadosGerenciais_EtqImpressas1.Encerrar();
            ucConsultaDadosGerenciaisPadrao_Transacoes1.Encerrar();
            ucConsultaDadosGerenciais_Vendas1.Encerrar();
            ucConsultaDadosGerenciais_ModoQuebra1.Encerrar();
            ucConsultaDadosGerenciais_TransCanceladas1.Encerrar();

            ucConsultaDadosGerenciaisPadrao usercontrol = RetornaTelaConsultaAtual();

            // Each tab's Tag holds a numeric string, for example "114003" on the sales page. It is
            // converted to an integer and passed to Inicializar.
            usercontrol.Inicializar(Convert.ToInt32(tcConsultas.SelectedTab.Tag));

            // The initial-zero-capture tab is only initialised here and not queried. Its data
            // loads only when the user presses the refresh button.
            if (!(usercontrol is ucConsultaDadosGerenciais_CapturaZeroInicial))
            {
                usercontrol.Consultar();
            }
        }

        /// <summary>
        /// Re-runs the query on the current tab's control without re-initialising it.
        /// </summary>
        private void btnExibir_Click(object sender, EventArgs e)
        {
            ucConsultaDadosGerenciaisPadrao usercontrol = RetornaTelaConsultaAtual();
            usercontrol.Consultar();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            ucConsultaDadosGerenciaisPadrao usercontrol = RetornaTelaConsultaAtual();
            // Passes null instead of the scheduled-export options that ExportaRelatorios supplies,
            // so this export runs without a schedule configuration.
            usercontrol.ExportaDadosGrid(null);
        }

        private void btnAgendaExportacao_Click(object sender, EventArgs e)
        {
            // Opens the export-scheduling form modally; the using block disposes it when it
            // closes.
            using (frAgendaExportacaoDadosGerenciais tela = new frAgendaExportacaoDadosGerenciais())
            {
                tela.ShowDialog();
            }
        }

        /// <summary>
        /// Runs every report listed in the store's export-schedule configuration by selecting its
        /// tab, showing it and exporting its grid with the schedule options.
        /// </summary>
        public void ExportaRelatorios()
        {
            using (var configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
                foreach (var listaRelatorios in configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.ListaRelatorios)
                {
                    try
                    {
                        // Each configured report kind maps to one tab page. Assigning SelectedTab
                        // can raise SelectedIndexChanged, which already runs ExibeAbaAtual.
                        if (listaRelatorios == EnumDadosAcumuladosParaExportar.PerformaneVendas)
                            tcConsultas.SelectedTab = pPerformanceVendas;
                        else if (listaRelatorios == EnumDadosAcumuladosParaExportar.Transacoes)
                            tcConsultas.SelectedTab = pTransacoes;
                        else if (listaRelatorios == EnumDadosAcumuladosParaExportar.EtiquetasImpressas)
                            tcConsultas.SelectedTab = pEtiquetasImpressas;
                        else if (listaRelatorios == EnumDadosAcumuladosParaExportar.ModoQuebra)
                            tcConsultas.SelectedTab = pModoQuebra;
                        else if (listaRelatorios == EnumDadosAcumuladosParaExportar.ControleSobrecargaM3000)
                            tcConsultas.SelectedTab = pControleSobrecarga;
                        else if (listaRelatorios == EnumDadosAcumuladosParaExportar.TransacoesPorOperador)
                            tcConsultas.SelectedTab = pTransacoesPorOperador;

                        if (tcConsultas.SelectedTab != null)
                        {
                            var telaConsultaAtual = RetornaTelaConsultaAtual();
                            // ExibeAbaAtual is called explicitly as well, so the control is
                            // initialised and queried even when the tab was already selected and
                            // no change event fired.
                            ExibeAbaAtual();
                            telaConsultaAtual.ExportaDadosGrid(configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados);
                        }
                    }
                    catch (Exception err)
                    {
                        // Each report's failure is logged as a warning and the loop moves on, so
                        // one failing export does not stop the others.
                        LoggerApp.GeraLog(CategoriaLogAplicacao.Aviso, err, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, true, true);
                    }
                }
            }
        }
    }
}
