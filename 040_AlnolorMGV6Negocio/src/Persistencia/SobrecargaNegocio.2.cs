using System;
using System.Data.SqlClient;
using System.Data;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comunicacao.Protocolos.Alnolor.Util;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns;


namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Implementa negócio de sobrecarga das balanças.
    /// </summary>
    public class SobrecargaNegocio : AbstractNegocio, IConsultaRelatorioNegocio
    {

        private int FCodBalanca = 0;
        private DateTime FData = DateTime.Now;
        private int FOcorrencia = 0;
        private decimal FPeso = 0.0m;
        #region Propriedades

        public int CodBalanca
        {
            get { return this.FCodBalanca; }
            set { this.FCodBalanca = value; }
        }

        public DateTime Data
        {
            get { return this.FData; }
            set { this.FData = value; }
        }

        public int Ocorrencia
        {
            get { return this.FOcorrencia; }
            set { this.FOcorrencia = value; }
        }

        public decimal Peso
        {
            get { return this.FPeso; }
            set { this.FPeso = value; }
        }

        #endregion
        /// <summary>
        /// Both constructors call this, so every instance is bound to tbSobrecarga with SBG_CODIGO
        /// as its key before any base operation runs.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbSobrecarga";
            Chave = "SBG_CODIGO";           
        }

        public SobrecargaNegocio()
            : base()
        {
            ConstroiClasse();
        }

        public SobrecargaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Only the first row of the first table is read. An empty result resets the fields
        /// instead. The data-updated event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                this.Codigo = dr["SBG_CODIGO"].ToString();
                this.CodBalanca= Convert.ToInt32(dr["BAL_CODIGO"]);
                this.Data = Convert.ToDateTime(dr["SBG_DATA"]);
                this.Ocorrencia = Convert.ToInt32(dr["SGB_OCORRENCIA"]);
                this.Peso = Convert.ToDecimal(dr["SBG_PESO"]);
            }
            else
            {
                this.LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }
        /// <summary>
        /// Data is reset to the current time, not to DateTime.MinValue. A cleared record therefore
        /// still carries a valid date.
        /// </summary>
        public override void LimpaCampos()
        {            
            this.Codigo = string.Empty;
            this.CodBalanca = 0;
            this.Data = DateTime.Now;
            this.Ocorrencia = 0;
            this.Peso = 0.0m;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The parameter names must match those used by the base class's save statements. The order
        /// here is the order the array is passed in.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] oSqlParameterArray = new SqlParameter[4];

            oSqlParameterArray[0] = new SqlParameter("@SBG_CODIGO", this.Codigo);
            oSqlParameterArray[1] = new SqlParameter("@BAL_CODIGO", this.CodBalanca);
            oSqlParameterArray[2] = new SqlParameter("@SBG_DATA", this.Data);
            oSqlParameterArray[3] = new SqlParameter("@SBG_PESO", this.Peso);
            return oSqlParameterArray;
        }

        public override void ValidaSalvar()
        {
        }

        /// <summary>
        /// Ocorrencia takes precedence over PesoMedio. When neither flag is set, the result is null
        /// rather than an empty table. A SqlException is passed to TrataErro and yields null. Any
        /// other exception is rethrown unless a handler is attached to the error event.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                if (filtroRelatorioTO.Ocorrencia == true)
                {
                    return ConsultaComOcorrencia(filtroRelatorioTO);
                }
                else if (filtroRelatorioTO.PesoMedio == true)
                {
                    return ConsultaComPesoMedio(filtroRelatorioTO);
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException sql)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, sql,
                    this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(sql);
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex,
                    this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                    throw ex;
                return null;
            }
        }

        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            SqlParameter[] oSqlParameterArray = new SqlParameter[5];

            oSqlParameterArray[0] = new SqlParameter("@DATA_INICIO", filtroRelatorioTO.DataInicio);
            oSqlParameterArray[1] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim);

            if (filtroRelatorioTO.TodosDias == true)
            {
                oSqlParameterArray[2] = Funcoes.CriaParametro("@TODOS_DIAS", 1);
            }
            else
            {
                oSqlParameterArray[2] = Funcoes.CriaParametro("@TODOS_DIAS", 0);
            }

            if (filtroRelatorioTO.TodasBalancas == false)
            {
                if (filtroRelatorioTO.CodDepartamentoBalanca != null && filtroRelatorioTO.CodDepartamentoBalanca != 0)
                {
                    if (filtroRelatorioTO.CodDepartamentoBalanca == null)
                    {
                        filtroRelatorioTO.CodDepartamentoBalanca = 0;
                    }
                    oSqlParameterArray[3] = Funcoes.CriaParametro("@DEP_CODIGO", filtroRelatorioTO.CodDepartamentoBalanca);
                    oSqlParameterArray[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
                }
                else
                {
                    if (filtroRelatorioTO.CodBalanca == null)
                    {
                        filtroRelatorioTO.CodBalanca = 0;
                    }
                    oSqlParameterArray[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
                    oSqlParameterArray[4] = Funcoes.CriaParametro("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);
                }
            }
            else
            {
                oSqlParameterArray[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
                oSqlParameterArray[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
            }

            return oSqlParameterArray;
        }

        /// <summary>
        /// Never returns null. When the procedure yields no result set, an empty DataTable is
        /// returned.
        /// </summary>
        private DataTable ConsultaComOcorrencia(FiltroRelatorioTO filtroRelatorioTO)
        {
            string sQuery = "consultaControleSobrecargaOcorrencias";

            DataSet ds;
            SqlParameter[] oSqlParameterArray = PreencheFiltro(filtroRelatorioTO);

            ds = Seleciona(sQuery, oSqlParameterArray);

            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else return new DataTable();
        }

        /// <summary>
        /// Same contract as ConsultaComOcorrencia, but it runs the average-weight procedure with
        /// the same filter parameters.
        /// </summary>
        private DataTable ConsultaComPesoMedio(FiltroRelatorioTO filtroRelatorioTO)
        {
            string sQuery = "consultaControleSobrecargaPesoMedio";

            DataSet ds;
            SqlParameter[] oSqlParameterArray = PreencheFiltro(filtroRelatorioTO);

            ds = Seleciona(sQuery, oSqlParameterArray);

            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else return new DataTable();
        }

        /// <summary>
        /// Matches SBG_DATA to the second. Style 103 renders the date as dd/mm/yyyy, which lines up
        /// with the "dd/MM/yyyy" format used here. Hour, minute and second are compared separately,
        /// so milliseconds are ignored. For a time of 14:05:09, the filter ends in "= 14 ... = 5
        /// ... = 9", with the values unpadded.
        /// </summary>
        public void DefineFiltroDataBalanca(DateTime data)
        {
            Filtro = "CONVERT(varchar(10), SBG_DATA, 103) ='" + data.ToString("dd/MM/yyyy") +
                            "' and DATEPART(hour, SBG_DATA) = " + data.Hour.ToString() +
                            " and  DATEPART(minute,SBG_DATA) = " + data.Minute.ToString() +
                            " and DATEPART(second,SBG_DATA) = " + data.Second.ToString();            
        }
    }
}
