/*
 * Persists transaction counts of tbTransacoes, one value per balance, date and hour, through plain
 * properties rather than a transfer object. It also serves report queries through
 * IConsultaRelatorioNegocio. RealizaConsulta picks one of four stored procedures from the filter's
 * view mode and builds seven filter parameters with PreencheFiltro. For the two per-hour views,
 * AjustaDataTable pivots the result into one row per day or month with 24 hour columns. SQL errors
 * go to TrataErro, other errors go to the error event or are rethrown, and a handled error returns
 * null. DefineFiltroDataHora sets the base Filtro used by the custom report.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe que efetua a persistencia da tabela tbTransacoes
    /// </summary>
    public class TransacoesNegocio : AbstractNegocio, IConsultaRelatorioNegocio
    {
        #region Atributos
         
        /// <summary>
        /// Backing fields for the record's columns. FData starts at construction time, so an
        /// unloaded instance carries the current date, not a database value.
        /// </summary>
        int FCodBalanca = 0;
        int FTransacoes = 0;
        DateTime FData = DateTime.Now;
        int FHora = 0;
              
        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        public int Transacoes
        {
            get { return FTransacoes; }
            set { FTransacoes = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public int Hora
        {
            get { return FHora; }
            set { FHora = value; }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor básico
        /// </summary>
        public TransacoesNegocio() : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor passando o numero da unidade de negócio
        /// </summary>
        public TransacoesNegocio(int numeroUnidadeNegocio) : base(numeroUnidadeNegocio)
        {            
            ConstroiClasse();
        }

        /// <summary>
        /// Método para construir os dados básicos do construtor
        /// </summary>
        private void ConstroiClasse()
        {
            // Only the table and key are set here. The column values live in the properties above.
            this.Tabela = "tbTransacoes";
            Chave = "TRN_CODIGO";                        
        }
        #endregion

        #region Sobrecarga de métodos

        /// <summary>
        /// Método para atualizar os campos a partir de um DataSet
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados)
        {
            // Reads only the first row. The four numeric and date columns go through Convert,
            // which throws InvalidCastException on DBNull.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                Codigo = drAtual["TRN_CODIGO"].ToString();                
                CodBalanca = Convert.ToInt32(drAtual["BAL_CODIGO"]);
                Transacoes = Convert.ToInt32(drAtual["TRN_TRANSACOES"]);
                Data =  Convert.ToDateTime(drAtual["TRN_DATA"]);
                Hora = Convert.ToInt32(drAtual["TRN_HORA"]);
            }
            else
            {
                // LimpaCampos raises the empty-record event, so an empty result fires that event
                // before the update event below.
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado(); 
        }
        
        /// <summary>
        /// Método para limpar os atributos da classe
        /// </summary>
        public override void LimpaCampos()
        {
                // Data is reset to the current time rather than to a fixed value.
                Codigo = string.Empty;                
                CodBalanca = 0;
                Transacoes = 0;
                Data = DateTime.Now;
                Hora = 0;

                ChamaEventoCadastroVazio();                
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[5];
            // The key comes from the base Codigo property and is sent with the four properties.
            parametros[0] = new SqlParameter("@TRN_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@BAL_CODIGO", CodBalanca);
            parametros[2] = new SqlParameter("@TRN_TRANSACOES", Transacoes);
            parametros[3] = new SqlParameter("@TRN_DATA", Data);
            parametros[4] = new SqlParameter("@TRN_HORA", Hora);
            return parametros;
        }
        
        #endregion

        #region IConsultaRelatorioNegocio Members

        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                DataSet dsTransacoes = new DataSet();
                string nomeStoreProcedure = string.Empty;
                SqlParameter[] filtro = null;
                
                // Each view mode names its own stored procedure. A mode outside these four leaves
                // the name empty.
                switch (filtroRelatorioTO.Visualizacao)
                {
                    case VisualizacaoEnum.Diaria:
                        {
                            nomeStoreProcedure = "selecionaTransacaoRelatorioDiario";                            
                        } break;
                    case VisualizacaoEnum.Mensal:
                        {
                            nomeStoreProcedure = "selecionaTransacaoRelatorioMensal";
                        } break;
                    case VisualizacaoEnum.HoraMensal:
                        {
                            nomeStoreProcedure = "selecionaTransacaoRelatorioMensalHora";
                        } break;
                    case VisualizacaoEnum.HoraDiaria:
                        {
                            nomeStoreProcedure = "selecionaTransacaoRelatorioDiarioHora";
                        } break;
                    
                }
                // The same seven parameters are sent whatever the view mode.
                filtro = PreencheFiltro(filtroRelatorioTO);

                dsTransacoes = this.Seleciona(nomeStoreProcedure, filtro);
                
                // With no table the caller gets an empty DataTable rather than null. Null is
                // returned only after a handled error.
                if (dsTransacoes.Tables.Count > 0)
                {
                    // Antes de preencher precisa efetuar tratamento de exibição por hora
                    if (((filtroRelatorioTO.Visualizacao == VisualizacaoEnum.HoraMensal) || (filtroRelatorioTO.Visualizacao == VisualizacaoEnum.HoraDiaria)))
                    {                        
                        // AjustaDataTable reads TRN_DATA, TRN_HORA and QTD from each returned row
                        // and builds a new table, so the procedure's own columns are not passed
                        // on.
                        return AjustaDataTable(filtroRelatorioTO.Visualizacao, dsTransacoes);
                    }
                    else
                    {
                        return dsTransacoes.Tables[0];
                    }
                }

                return new DataTable();
            }
            catch (SqlException ex)
            {
                // A SqlException is handed to TrataErro, and the method returns null.
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                // If nothing handles the error event, the exception is rethrown; otherwise the
                // method returns null.
                if (!ChamaErroEvento())
                    throw ex;
                return null;
            }
        }

        /// <summary>
        /// Ajusta o DataTable para ser exibido no relatório no modo visualização por hora
        /// </summary>
        /// <param name="visualizacao"></param>
        /// <param name="dsTransacoes"></param>
        /// <returns></returns>
        private DataTable AjustaDataTable(VisualizacaoEnum visualizacao, DataSet dsTransacoes)
        {
            // Both start at -1, which no period key for the two hourly views can equal, so the
            // first input row always opens a new output row.
            int mesAtual = -1, mesConsulta = -1;
            // Maps each hour 0 to 23 to its column name. An hour outside that range throws
            // KeyNotFoundException at the lookup further down.
            Dictionary<int, string> lstHoras = new Dictionary<int, string>();
            lstHoras.Add(0, "Hora_00_01");
            lstHoras.Add(1, "Hora_01_02");
            lstHoras.Add(2, "Hora_02_03");
            lstHoras.Add(3, "Hora_03_04");
            lstHoras.Add(4, "Hora_04_05");
            lstHoras.Add(5, "Hora_05_06");
            lstHoras.Add(6, "Hora_06_07");
            lstHoras.Add(7, "Hora_07_08");
            lstHoras.Add(8, "Hora_08_09");
            lstHoras.Add(9, "Hora_09_10");
            lstHoras.Add(10, "Hora_10_11");
            lstHoras.Add(11, "Hora_11_12");
            lstHoras.Add(12, "Hora_12_13");
            lstHoras.Add(13, "Hora_13_14");
            lstHoras.Add(14, "Hora_14_15");
            lstHoras.Add(15, "Hora_15_16");
            lstHoras.Add(16, "Hora_16_17");
            lstHoras.Add(17, "Hora_17_18");
            lstHoras.Add(18, "Hora_18_19");
            lstHoras.Add(19, "Hora_19_20");
            lstHoras.Add(20, "Hora_20_21");
            lstHoras.Add(21, "Hora_21_22");
            lstHoras.Add(22, "Hora_22_23");
            lstHoras.Add(23, "Hora_23_00");
            // Data is an untyped, and so string, column holding the formatted period. The 24 hour
            // columns are Int32.
            DataTable dtTransacoes = new DataTable();

            // Adicionar data ao DataTable
            dtTransacoes.Columns.Add("Data");
            
            // Adicionar valores ao DataTable
            for (int i = 0; i < 24; i++)
                dtTransacoes.Columns.Add(lstHoras[i], System.Type.GetType("System.Int32"));

            // Construir a estrutura para DataTable
            DataRow dr = null; 
            // Input rows must arrive grouped by period. A change of period key closes the open
            // output row and starts a new one, so a period that shows up again later gets a second
            // output row.
            foreach(DataRow drConsulta in dsTransacoes.Tables[0].Rows)
            {
                DateTime dataConsulta = Convert.ToDateTime(drConsulta["TRN_DATA"]);

                // Caso seja visualização diária
                if (visualizacao == VisualizacaoEnum.HoraDiaria)
                {
                    // Daily key Year*10000 + Month*100 + Day, which gives the digits YYYYMMDD, so
                    // each calendar day gets its own integer.
                    mesConsulta = (dataConsulta.Year * 10000) + (dataConsulta.Month * 100) + dataConsulta.Day;
                }

                // Caso seja mensal
                if (visualizacao == VisualizacaoEnum.HoraMensal)
                {
                    // Monthly key Year*100 + Month, which gives YYYYMM, so every day of a month
                    // shares one output row.
                    mesConsulta = (dataConsulta.Year * 100) + dataConsulta.Month;
                }

                // Caso seja diferente do mês atual cria um datarow novo
                if (mesAtual != mesConsulta)
                {
                    mesAtual = mesConsulta; // Atualiza o mês atual
                    // The previous row is added only once it is complete. On the first pass there
                    // is none yet.
                    if(dr != null)
                        dtTransacoes.Rows.Add(dr); // Adiciona a linha criada ao data Table

                    dr = dtTransacoes.NewRow();
                    if (visualizacao == VisualizacaoEnum.HoraDiaria)
                    {
                        // The Data cell holds dd/MM/yyyy for daily rows and MM/yyyy for monthly
                        // rows.
                        dr["Data"] = dataConsulta.ToString("dd/MM/yyyy");
                    }

                    if (visualizacao == VisualizacaoEnum.HoraMensal)
                    {
                        dr["Data"] = dataConsulta.ToString("MM/yyyy");
                    }
                    
                    // Hours with no data hold 0 instead of DBNull.
                    for (int i = 0; i < 24; i++)
                    {                           
                        dr[lstHoras[i]] = 0;
                    }                                                                     
                }

                // Adiciona a ocorrência que foi encontrada, este comando será executado para toda ocorrência
                int horaAdicionaOcorrencia = Convert.ToInt32(drConsulta["TRN_HORA"]);
                // The count is assigned, not added, so a second input row for the same period and
                // hour replaces the earlier count.
                dr[lstHoras[horaAdicionaOcorrencia]] = Convert.ToInt32(drConsulta["QTD"]);
            } // Fim foreach loop
            
            // Adds the last open row, which the loop itself never adds. With no input rows the
            // table has its columns but no rows.
            if (dr != null)
                dtTransacoes.Rows.Add(dr); // Adiciona a linha criada ao data Table

            return dtTransacoes;          
        }

        /// <summary>
        /// Método para preencher os parametros do filtro de datas
        /// </summary>
        /// <param name="filtroRelatorioTO"></param>
        /// <returns></returns>
        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            // All seven slots are filled on every path. A code that is null or 0 means no filter
            // and is sent as 0.
            SqlParameter[] filtro = new SqlParameter[7];
            filtro[0] = new SqlParameter("@DATA_INICIO", filtroRelatorioTO.DataInicio);
            filtro[1] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim);
            if (filtroRelatorioTO.TodosDias)
            {
                filtro[2] = Funcoes.CriaParametro("@TODOS_DIAS", 1);
            }
            else
            {
                filtro[2] = Funcoes.CriaParametro("@TODOS_DIAS", 0);
            }

            // Define o departamento/balança da consulta
            if (filtroRelatorioTO.TodasBalancas == false)
            {
                // Consultando por departamento
                if ((filtroRelatorioTO.CodDepartamentoBalanca != null) && (filtroRelatorioTO.CodDepartamentoBalanca != 0))
                {
                    // A department wins over a single balance. With department 3 and balance 8
                    // set, DEP_CODIGO is 3 and BAL_CODIGO is 0.
                    filtro[3] = Funcoes.CriaParametro("@DEP_CODIGO", filtroRelatorioTO.CodDepartamentoBalanca);
                    filtro[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
                }
                else
                {
                    filtro[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
                    // The balance code is used only when no department was chosen.
                    if ((filtroRelatorioTO.CodBalanca != null) && (filtroRelatorioTO.CodBalanca != 0))
                    {
                        filtro[4] = Funcoes.CriaParametro("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);
                    }
                    else
                    {
                        filtro[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
                    }
                }
            }
            else
            {
                // Quando a consulta é por todas as balanças, os valores precisam ser passados para o relatório mas os mesmo devem ser igual a 0
                filtro[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
                filtro[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
            }

            // Define o departamento/item
            if (filtroRelatorioTO.TodosItens == false)
            {
                // Consultando por departamento
                if ((filtroRelatorioTO.CodDepartamentoItem != null) && (filtroRelatorioTO.CodDepartamentoItem != 0))
                {
                    // Items follow the same rule: a department code wins and ITN_CODIGO is sent as
                    // 0.
                    filtro[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", filtroRelatorioTO.CodDepartamentoItem);
                    filtro[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
                }
                else
                {
                    filtro[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", 0);
                    if ((filtroRelatorioTO.CodItem != null) && (filtroRelatorioTO.CodItem != 0))
                    {
                        filtro[6] = Funcoes.CriaParametro("@ITN_CODIGO", filtroRelatorioTO.CodItem);
                    }
                    else
                    {
                        filtro[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
                    }
                }
            }
            else
            {
                // Quando a consulta é por todos os itens, os valores precisam ser passados para o relatório mas os mesmo devem ser igual a 0
                filtro[5] = Funcoes.CriaParametro("@DEP_CODIGO_ITEM", 0);
                filtro[6] = Funcoes.CriaParametro("@ITN_CODIGO", 0);
            }


            return filtro;
        }

        #endregion

        #region Metodos para uso do Relatorio Personalizado

        /// <summary>
        /// Método para definir filtro utilizado na coleção utilizada no relatório personalizado
        /// </summary>
        /// <param name="data"></param>
        /// <param name="hora"></param>
        public void DefineFiltroDataHora(DateTime data, int hora)
        {
            // Builds a filter expression string for the base Filtro. SQL Server style 103 renders
            // TRN_DATA as dd/mm/yyyy, which matches data.ToString("dd/MM/yyyy"). Hour 14 gives
            // TRN_HORA=14 joined to that date comparison.
            Filtro = "TRN_HORA=" + hora.ToString() + " and CONVERT(varchar(10), TRN_DATA, 103) ='" + data.ToString("dd/MM/yyyy") + "'"; 
        }

        #endregion

    } // Fim da classe
}
