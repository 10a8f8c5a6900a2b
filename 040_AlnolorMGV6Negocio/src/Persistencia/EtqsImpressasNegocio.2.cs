using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Daily label counts per scale (BAL_CODIGO) in tbEtqsImpressas, plus the daily and monthly
    /// printed-label reports.
    /// </summary>
    public class EtqsImpressasNegocio : AbstractNegocio, IConsultaRelatorioNegocio
    {
        #region Atributos
        private int FCodBalanca = 0;
        private DateTime FData = DateTime.Now;
        private int FValor = 0;        
        #endregion

        #region Metodos
        #region Construtor
        private void ConstroiClasse()
        {
            Tabela = "tbEtqsImpressas";
            Chave = "EIM_CODIGO";            
        }
        public EtqsImpressasNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }
        public EtqsImpressasNegocio()
        {      
            ConstroiClasse();
        }

        #endregion    
        #region TO        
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
        #endregion
        #region Regras de persistência e Cia..

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                this.Codigo = drAtual["EIM_CODIGO"].ToString();
                this.CodBalanca = Convert.ToInt32(drAtual["BAL_CODIGO"]);
                this.Data = Convert.ToDateTime(drAtual["EIM_DATA"]);
                this.Valor = Convert.ToInt32(drAtual["EIM_VALOR"]);                
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;             
            CodBalanca = 0;
            Data = DateTime.Now;
            Valor = 0;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("@EIM_CODIGO", Codigo);        
            parametros[1] = new SqlParameter("@BAL_CODIGO", CodBalanca);            
            parametros[2] = new SqlParameter("@EIM_DATA", Data);
            parametros[3] = new SqlParameter("@EIM_VALOR", Valor);            
            
            return parametros;
        }

        /// <summary>
        /// Empty override: saving here does no validation, and CamposObrigatoriosPreenchidos is
        /// never called.
        /// </summary>
        public override void ValidaSalvar()
        {            
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            return !Codigo.Trim().Equals(string.Empty);
        }

        #endregion

        #region metodos não automaticos

        #region IConsultaRelatorioNegocio Members

        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                DataSet ds;
                string stringConsulta = string.Empty;

                // Any view other than daily uses the monthly query.
                if (filtroRelatorioTO.Visualizacao == Alnolor.MGV6.Comuns.Enums.VisualizacaoEnum.VisualizacaoDiaria)
                {
                    //chama a consulta por dia
                    stringConsulta = "consultaEtqsImpressasDiario";
                }
                else
                {
                    //chama a consulta por mes
                    stringConsulta = "consultaEtqsImpressasMensal";
                }

                SqlParameter[] sqlParametros = PreencheFiltro(filtroRelatorioTO);
                ds = Seleciona(stringConsulta, sqlParametros);

                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }

                return new DataTable();
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.BD, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, Alnolor.MGV6.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                // Callers must handle null on error as well as an empty table when nothing is
                // returned.
                return null;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.BD, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, Alnolor.MGV6.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = e.Message;
                if (!ChamaErroEvento())
                    throw e;
                return null;
            }
        }

        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            SqlParameter[] parametros = new SqlParameter[5];
            parametros[0] = new SqlParameter("@DATA_INICIO", filtroRelatorioTO.DataInicio);
            parametros[1] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim);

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
                // A department code wins over a scale code when both are set; department 0 or null
                // falls through to filtering by scale.
                if (filtroRelatorioTO.CodDepartamentoBalanca != null && filtroRelatorioTO.CodDepartamentoBalanca != 0)
                {
                    //Filtrar por setor de balanca
                    if (filtroRelatorioTO.CodDepartamentoBalanca == null)
                    {
                        filtroRelatorioTO.CodDepartamentoBalanca = 0;
                    }

                    parametros[3] = Funcoes.CriaParametro("@DPT_CODIGO", filtroRelatorioTO.CodDepartamentoBalanca);
                    parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
                }
                else
                {
                    //Caso contrario, filtrar por codigo de balanca

                    if (filtroRelatorioTO.CodBalanca == null)
                    {
                        // Writes the 0 back into the caller's filter object, not just into the
                        // parameter.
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
            // Compares dates as dd/MM/yyyy text, which is SQL Server style 103, so the time of day
            // is ignored. The value comes from a DateTime formatted with fixed digits, not free
            // text.
            Filtro = "CONVERT(varchar(10), EIM_DATA, 103) ='" + data.ToString("dd/MM/yyyy") + "'";
        }
        #endregion

        #endregion


        #endregion
    }
}
