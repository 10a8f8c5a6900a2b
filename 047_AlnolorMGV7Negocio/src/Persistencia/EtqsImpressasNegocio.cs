/*
 * Maps rows of the tbEtqsImpressas table, keyed by EIM_CODIGO, to an object holding a balance
 * code, a date and a value, and runs the printed-label reports over it. AtualizaDados copies the
 * first row of a loaded DataSet into the properties, or clears them through LimpaCampos, and then
 * raises the data-updated event. ObtemParametros turns the current properties into SQL parameters
 * for the base class. RealizaConsulta picks the daily or the monthly query and gets its five
 * filter parameters from PreencheFiltro. It returns the first result table, and errors go through
 * the base class's logging and error hooks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class EtqsImpressasNegocio : AbstractNegocio, IEtqsImpressasNegocio
    {
        private int FCodBalanca;
        private int FValor;

        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public int Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        /// <summary>
        /// Sets the table name and key column that the base class works on, and both constructors
        /// call it, so either way of building the object targets the same table.
        /// </summary>
        private void ConstroiClasse()
        {            
            Tabela = "tbEtqsImpressas";
            Chave = "EIM_CODIGO";            
        }

        /// <summary>
        /// Starts at the moment the object is created, so an object that was never loaded already
        /// holds a date; LimpaCampos also resets it to the current time.
        /// </summary>
        private DateTime FData = DateTime.Now;

        public EtqsImpressasNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public EtqsImpressasNegocio()
        {
            ConstroiClasse();
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read; any further rows are ignored.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var dado = dados.Tables[0].Rows[0];

                this.Codigo = dado["EIM_CODIGO"].ToString();
                this.CodBalanca = Convert.ToInt32(dado["BAL_CODIGO"]);
                this.Data = Convert.ToDateTime(dado["EIM_DATA"]);
                this.Valor = Convert.ToInt32(dado["EIM_VALOR"]);
            }
            else
            {
                // LimpaCampos raises the empty-record event, and the data-updated event below
                // still follows, so an empty result raises both events in that order.
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.CodBalanca = 0;
            this.Data = DateTime.Now;
            this.Valor = 0;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Each parameter name is the column name with an @ prefix, and it carries the current
        /// property value.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new[]
            {
                new SqlParameter("@EIM_CODIGO", this.Codigo),
                new SqlParameter("@BAL_CODIGO", this.CodBalanca),
                new SqlParameter("@EIM_DATA", this.Data),
                new SqlParameter("@EIM_VALOR",this.Valor)
            };
        }

        public override void ValidaSalvar()
        {
        }
        private bool CamposObrigatoriosPreenchidos()
        {
            return !Codigo.Trim().Equals(string.Empty);
        }

        /// <summary>
        /// Returns the first table of the result, an empty DataTable when the query returns no
        /// tables, or null when an error is handled.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                DataSet ds;
                string consultaCabecalhoEtqsImpressas = string.Empty;

                // Any visualization other than Diario uses the monthly query.
                if (filtroRelatorioTO.Visualizacao == VisualizacaoEnum.Diario)
                {
                    consultaCabecalhoEtqsImpressas = "consultaEtqsImpressasDiario";
                }
                else
                {
                    consultaCabecalhoEtqsImpressas = "consultaEtqsImpressasMensal";
                }                

                SqlParameter[] parametros = PreencheFiltro(filtroRelatorioTO);
                ds = this.Seleciona(consultaCabecalhoEtqsImpressas, parametros);
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }

                return new DataTable();
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                // After the SqlException is logged, it is passed to TrataErro, and null is
                // returned once TrataErro comes back.
                TrataErro(ex);

                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                // The message is stored so that error-event handlers can read it; if
                // ChamaErroEvento returns true, null is returned, otherwise the exception is
                // thrown again.
                MensagemErroCadastro = ex.Message;

                if (ChamaErroEvento()) return null;

                throw ex;
            }
        }

        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            SqlParameter[] parametros = new SqlParameter[5];

            parametros[0] = new SqlParameter("@DATA_INICIO", filtroRelatorioTO.DataInicio);
            parametros[1] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim);
            
            // The boolean flag is sent as the integer 1 or 0.
            if (filtroRelatorioTO.TodosDias)
            {
                parametros[2] = Funcoes.CriaParametro("@TODOS_DIAS", 1);
            }
            else
            {
                parametros[2] = Funcoes.CriaParametro("@TODOS_DIAS", 0);
            }

            if (!filtroRelatorioTO.TodasBalancas)
            {
                if (filtroRelatorioTO.CodDepartamentoBalanca != null && filtroRelatorioTO.CodDepartamentoBalanca != 0)
                {
                    if (filtroRelatorioTO.CodDepartamentoBalanca == null)
                    {
                        filtroRelatorioTO.CodDepartamentoBalanca = 0;
                    }

                    parametros[3] = Funcoes.CriaParametro("@DPT_CODIGO", filtroRelatorioTO.CodDepartamentoBalanca);
                    parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
                }
                else
                {
                    // A null CodBalanca is replaced by 0 on the caller's filter object itself, so
                    // the object passed in is changed.
                    if (filtroRelatorioTO.CodBalanca == null)
                    {
                        filtroRelatorioTO.CodBalanca = 0;
                    }

                    parametros[3] = Funcoes.CriaParametro("@DPT_CODIGO", 0);
                    parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);
                }
            }
            else
            {
                parametros[3] = Funcoes.CriaParametro("@DPT_CODIGO", 0);
                parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
            }

            return parametros;
        }

        public void DefineFiltroData(DateTime data)
        {
            // SQL Server style 103 renders EIM_DATA as day/month/four-digit year, so it is
            // compared as text with the given date formatted the same way, ignoring the time of
            // day.
            Filtro = "CONVERT(varchar(10), EIM_DATA, 103) ='" + data.ToString("dd/MM/yyyy") + "'";
        }
    }
}
