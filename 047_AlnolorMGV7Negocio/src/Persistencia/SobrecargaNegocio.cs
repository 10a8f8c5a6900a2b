using System;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using System.Reflection;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Persists scale overload records in tbSobrecarga, keyed by SBG_CODIGO. It also answers the
    /// overload report, either by occurrence or by average weight.
    /// </summary>
    public class SobrecargaNegocio : AbstractNegocio, IConsultaRelatorioNegocio
    {
        public SobrecargaNegocio()
        {
            ConstroiClasse();
        }

        public SobrecargaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Both constructors call this, so the base class always has the table and key set before
        /// any load or save.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbSobrecarga";
            Chave = "SBG_CODIGO";
        }

        public int CodBalanca { get { return FCodBalanca; } set { FCodBalanca = value; } }
        public DateTime Data { get { return FData; } set { FData = value; } }
        public int Ocorrencia { get { return FOcorrencia; } set { FOcorrencia = value; } }
        public Decimal Peso { get { return FPeso; } set { FPeso = value; } }

        private int FCodBalanca = 0;
        private DateTime FData = DateTime.Now;
        private int FOcorrencia = 0;
        private Decimal FPeso = 0.0M;

        /// <summary>
        /// Only the first row of the first table is read. An empty result resets the fields
        /// instead. The data-updated event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr_atual = dados.Tables[0].Rows[0];
                Codigo = dr_atual["SBG_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr_atual["BAL_CODIGO"]);
                Data = Convert.ToDateTime(dr_atual["SBG_DATA"]);
                Ocorrencia = Convert.ToInt32(dr_atual["SGB_OCORRENCIA"]);
                Peso = Convert.ToDecimal(dr_atual["SBG_PESO"]);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Data is reset to the current time, not to a minimum value. Also raises the empty-record
        /// event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodBalanca = 0;
            Data = DateTime.Now;
            Ocorrencia = 0;
            Peso = 0.0M;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Ocorrencia is not bound here; only the code, scale, date and weight are sent.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros;

            parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("@SBG_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@BAL_CODIGO", CodBalanca);
            parametros[2] = new SqlParameter("@SBG_DATA", Data);
            parametros[3] = new SqlParameter("@SBG_PESO", Peso);

            return parametros;
        }

        public override void ValidaSalvar()
        {
        }

        #region IConsultaRelatorioNegocio Members

        /// <summary>
        /// Ocorrencia takes precedence over PesoMedio, and with neither set the result is null. SQL
        /// errors go to TrataErro and return null. Other errors are rethrown unless ChamaErroEvento
        /// returns true.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                if (filtroRelatorioTO.Ocorrencia)
                {
                    return ConsultaComOcorrencia(filtroRelatorioTO);
                }
                else if (filtroRelatorioTO.PesoMedio)
                {
                    return ConsultaComPesoMedio(filtroRelatorioTO);
                }
                else
                {
                    return null;
                }
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.BancodeDados, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(ex);
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.BancodeDados, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = ex.Message;

                if (!ChamaErroEvento()) throw ex;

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

            // A non-zero department takes precedence over the scale, and the unused code is sent
            // as 0. With TodasBalancas set, both are sent as 0.
            if (!filtroRelatorioTO.TodasBalancas)
            {
                if (filtroRelatorioTO.CodDepartamentoBalanca != null && filtroRelatorioTO.CodDepartamentoBalanca != 0)
                {
                    if (filtroRelatorioTO.CodDepartamentoBalanca == null) filtroRelatorioTO.CodDepartamentoBalanca = 0;
                    parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", filtroRelatorioTO.CodDepartamentoBalanca);
                    parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
                }
                else
                {
                    // A null scale code is replaced by 0 in the caller's filter object itself, not
                    // only in the parameter.
                    if (filtroRelatorioTO.CodBalanca == null) filtroRelatorioTO.CodBalanca = 0;
                    parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
                    parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);
                }
            }
            else
            {
                parametros[3] = Funcoes.CriaParametro("@DEP_CODIGO", 0);
                parametros[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
            }

            return parametros;
        }

        /// <summary>
        /// Returns the first table from consultaControleSobrecargaOcorrencias, or an empty table
        /// when none comes back. It never returns null.
        /// </summary>
        private DataTable ConsultaComOcorrencia(FiltroRelatorioTO filtroRelatorioTO)
        {
            string sql;
            DataSet ds;

            sql = "consultaControleSobrecargaOcorrencias";
            SqlParameter[] parametros = PreencheFiltro(filtroRelatorioTO);
            ds = Seleciona(sql, parametros);
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
                return new DataTable();
        }

        /// <summary>
        /// Same contract as the occurrence query, using consultaControleSobrecargaPesoMedio.
        /// </summary>
        private DataTable ConsultaComPesoMedio(FiltroRelatorioTO filtroRelatorioTO)
        {
            string sql;
            DataSet ds;

            sql = "consultaControleSobrecargaPesoMedio";
            SqlParameter[] parametros = PreencheFiltro(filtroRelatorioTO);
            ds = Seleciona(sql, parametros);
            if (ds.Tables.Count > 0)
            {
                return ds.Tables[0];
            }
            else
                return new DataTable();
        }

        #endregion

        /// <summary>
        /// Matches records to the exact second. The date is compared as dd/MM/yyyy text (style
        /// 103), then hour, minute and second are compared separately, so milliseconds are ignored.
        /// For example, 14:07:09 gives hour 14, minute 7, second 9.
        /// </summary>
        public void DefineFiltroDataBalanca(DateTime data)
        {
            Filtro = "CONVERT(varchar(10), SBG_DATA, 103) ='" + data.ToString("dd/MM/yyyy") + "' and DATEPART(hour, SBG_DATA) = " + data.Hour.ToString() + " and  DATEPART(minute,SBG_DATA) = " + data.Minute.ToString() + " and DATEPART(second,SBG_DATA) = " + data.Second.ToString();
        }
    }
}
