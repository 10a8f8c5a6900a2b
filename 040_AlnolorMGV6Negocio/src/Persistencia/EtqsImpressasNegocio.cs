/*
 * Holds one tbEtqsImpressas row (EIM_CODIGO, BAL_CODIGO, EIM_DATA, EIM_VALOR) in fields exposed as
 * properties, and serves report queries through IConsultaRelatorioNegocio. AtualizaDados fills the
 * properties from a loaded row, LimpaCampos resets them, and ObtemParametros maps them to
 * parameters for saves. RealizaConsulta picks a daily or monthly query name from the filter and
 * runs it with the parameters PreencheFiltro builds. DefineFiltroData sets the base Filtro to rows
 * from a single calendar day.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Alnolor.Componentes;
using System.Reflection;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class EtqsImpressasNegocio : AbstractNegocio, IConsultaRelatorioNegocio
    {
        #region Campos

        /// <summary>
        /// Defaults are zero codes and the time the object was built; LimpaCampos later resets Data
        /// to the current time.
        /// </summary>
        private int FCodBalanca = 0;
        private DateTime FData = DateTime.Now;
        private int FValor = 0;

        #endregion Campos

        #region Propriedades

        public int CodBalanca
        {
            get
            {
                return FCodBalanca;
            }
            set
            {
                FCodBalanca = value;
            }
        }

        public DateTime Data
        {
            get
            {
                return FData;
            }
            set
            {
                FData = value;
            }
        }

        public int Valor
        {
            get
            {
                return FValor;
            }
            set
            {
                FValor = value;
            }
        }


       
        #endregion Propriedades

        #region Construtores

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


        #endregion Construtores

        #region Métodos

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is read. With no rows, LimpaCampos raises the empty-record event,
            // and the data-updated event below still follows, so both fire.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var dr = dados.Tables[0].Rows[0];
                Codigo = dr["EIM_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                Data = Convert.ToDateTime(dr["EIM_DATA"]);
                Valor = Convert.ToInt32(dr["EIM_VALOR"]);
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
            // The reset date is the moment of clearing, not a fixed value.
            Data = System.DateTime.Now;
            Valor = 0;

            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] pms = new SqlParameter[4];
            pms[0] = new SqlParameter("@EIM_CODIGO", Codigo);
            pms[1] = new SqlParameter("@BAL_CODIGO", CodBalanca);
            pms[2] = new SqlParameter("@EIM_DATA", Data);
            pms[3] = new SqlParameter("@EIM_VALOR", Valor);
            return pms;
        }

        /// <summary>
        /// Left empty, so this class adds no checks before a save.
        /// </summary>
        public override void ValidaSalvar()
        {
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            return !Codigo.Trim().Equals(string.Empty);
        }

        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {

                DataSet ds;
                string sql = string.Empty;
                
                // vePorSetor selects the daily query; every other Visualizacao value selects the
                // monthly one.
                if (filtroRelatorioTO.Visualizacao == VisualizacaoEnum.vePorSetor)
                {
                    sql = "consultaEtqsImpressasDiario";
                }
                else
                {
                    sql = "consultaEtqsImpressasMensal";
                }

                SqlParameter[] prm = PreencheFiltro(filtroRelatorioTO);
                ds = Seleciona(sql, prm);
                // An empty DataTable means the query returned no tables. null means an error was
                // logged: always for SqlException, and for other exceptions only when
                // ChamaErroEvento returns true, since otherwise the exception is rethrown. Callers
                // must handle both.
                if (ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }
                return new DataTable();
            }
			catch (SqlException sqexc)
            {
				LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro,
                    sqexc, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(sqexc);
                return null;
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro,
                    exc, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = exc.Message;
                if (!ChamaErroEvento())
                    throw exc;
                return null;
            }
           
        }

        /// <summary>
        /// Preenche os parametros de chamada do BD
        /// </summary>
        /// <param name="filtroRelatorioTO">Objeto do tipo FiltroRelatorioTO</param>
        /// <returns>Parametros</returns>
        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            // All five parameters are always set. At most one of @DPT_CODIGO and @BAL_CODIGO is
            // non-zero, and 0 means no restriction on that field.
            SqlParameter[] prm = new SqlParameter[5];
           
            //Dados para filtragem
            prm[0] = new SqlParameter("@DATA_INICIO", filtroRelatorioTO.DataInicio);
            prm[1] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim);

            // The boolean is passed as 1 or 0.
            if (filtroRelatorioTO.TodosDias)
            {
                prm[2] = Funcoes.CriaParametro("@TODOS_DIAS", 1);
            }
            else
            {
                prm[2] = Funcoes.CriaParametro("@TODOS_DIAS", 0);
            }

            // Example: TodasBalancas false with department 5 gives DPT 5 and BAL 0. A department
            // that is null or 0 falls back to CodBalanca, such as 7, giving DPT 0 and BAL 7.
            // TodasBalancas true gives 0 for both.
            if (!filtroRelatorioTO.TodasBalancas)
            {
                if ((filtroRelatorioTO.CodDepartamentoBalanca.HasValue) &&
                    (filtroRelatorioTO.CodDepartamentoBalanca != 0))
                {
                    if (!filtroRelatorioTO.CodDepartamentoBalanca.HasValue)
                    {
                        filtroRelatorioTO.CodDepartamentoBalanca = 0;
                    }
                    //Dados para filtragem 
                    prm[3] = Funcoes.CriaParametro("@DPT_CODIGO", filtroRelatorioTO.CodDepartamentoBalanca);
                    prm[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
                }
                else
                {
                    // A null CodBalanca is written back as 0 on the caller's filter object, not
                    // just in the parameter.
                    if (!filtroRelatorioTO.CodBalanca.HasValue)
                    {
                        filtroRelatorioTO.CodBalanca = 0;
                    }
                    //Dados para filtragem 
                    prm[3] = Funcoes.CriaParametro("@DPT_CODIGO", 0);
                    prm[4] = Funcoes.CriaParametro("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);
                }
            }
            else
            {
                //Dados para filtragem 
                prm[3] = Funcoes.CriaParametro("@DPT_CODIGO", 0);
                prm[4] = Funcoes.CriaParametro("@BAL_CODIGO", 0);
            }

            return prm;
        }

        public void DefineFiltroData(DateTime data)
        {
            // Compares EIM_DATA as text in SQL Server style 103 (dd/mm/yyyy) with the given day in
            // the same pattern, so the time of day is ignored.
            this.Filtro = "CONVERT(varchar(10), EIM_DATA, 103) ='" + data.ToString("dd/MM/yyyy") + "'";
        }
        #endregion Métodos
    }
}
