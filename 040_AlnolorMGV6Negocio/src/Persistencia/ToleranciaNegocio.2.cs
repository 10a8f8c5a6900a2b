using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Entidades;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Entidades.Lists;
using Alnolor.MGV6.Comuns;
using Alnolor.Componentes.Logger;
using System.Reflection;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ToleranciaNegocio : AbstractNegocio, IConsultaRelatorioNegocio
    {
        decimal FValor = 0.0m;
        public decimal Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        int FCodBalanca = 0;
        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        /// <summary>
        /// Both constructors call this so that the table and key are always set before any load or
        /// save.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbTolerancia";
            Chave = "DRABEVIO_CODIGO";
        }


        public ToleranciaNegocio()
        {
            ConstroiClasse();
        }

        public ToleranciaNegocio(int numeroUnidadeNegocio):base(numeroUnidadeNegocio)
        {
            ConstroiClasse();
        }


        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is read, and any further rows are ignored. A null column value
            // makes the Convert calls throw.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                Codigo = row["DRABEVIO_CODIGO"].ToString();
                Valor = Convert.ToDecimal(row["DRABEVIO_VALOR"]);
                Data = Convert.ToDateTime(row["DRABEVIO_DATA"]);
                CodBalanca = Convert.ToInt32(row["BAL_CODIGO"]);
            }
            else
            {
                //Limpa a tela, mostra registro vazio
                LimpaCampos();
            }

            // This runs both after loading and after clearing, so listeners refresh either way.
            ChamaEventoDadoAtualizado();
        }
                
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Valor = 0.0m;
            // The cleared date is the current time, not a fixed default, so two clears give
            // different values.
            Data = DateTime.Now;
            CodBalanca = 0;
                       
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// These parameter names must match the names the persistence layer's statements use for
        /// tbTolerancia.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parameters = new SqlParameter[4];
            parameters[0] = new SqlParameter("@DRABEVIO_CODIGO", this.Codigo);
            parameters[1] = new SqlParameter("@DRABEVIO_VALOR", this.Valor);
            parameters[2] = new SqlParameter("@DRABEVIO_DATA", this.Data);
            parameters[3] = new SqlParameter("@BAL_CODIGO", this.CodBalanca);

            return parameters;
        }

        public override void ValidaSalvar()
        {
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            return !Codigo.Trim().Equals(string.Empty);
        }

        #region IConsultaRelatorioNegocio Members

        /// <summary>
        /// Callers must handle two results: an empty table when no scale is given or no result set
        /// comes back, and null when an error was handled.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {

            try
            {
                // Without a scale code the query is never run and an empty table is returned.
                if (filtroRelatorioTO.CodBalanca.HasValue)
                {
                    string nomeConsulta = "consultaCapturaZeroInicial";
                    SqlParameter[] parametros = PreencheFiltro(filtroRelatorioTO);
                    DataSet ds = Seleciona(
                         nomeConsulta,
                         parametros
                        );
                    if (ds.Tables.Count > 0)
                    {
                        return ds.Tables[0];
                    }
                }
                return new DataTable();

            }
            catch (SqlException sqlException)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, sqlException, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(sqlException);
                return null;
            }
            catch (Exception exception)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, exception, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = exception.Message;
                if (ChamaErroEvento())
                {
                    return null;
                }
                throw;
            }
        }

        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            SqlParameter[] parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("@DATA_INICIO", filtroRelatorioTO.DataInicio);
            parametros[1] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim);
            // This is only reached when CodBalanca has a value, so the parameter is never null
            // here.
            parametros[2] = new SqlParameter("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);
            // The flag is sent as 1 or 0 rather than as a bool.
            if (filtroRelatorioTO.TodosDias)
            {
                parametros[3] = Funcoes.CriaParametro("@TODOS_DIAS", 1);
            }
            else
            {
                parametros[3] = Funcoes.CriaParametro("@TODOS_DIAS", 0);
            }
            return parametros;
        }
        #endregion
    }
}
