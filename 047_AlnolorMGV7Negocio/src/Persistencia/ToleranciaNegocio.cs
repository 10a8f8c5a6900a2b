/*
 * Holds one tolerance record for table tbTolerancia: a value, a date and a scale code, alongside
 * the Codigo it gets from AbstractNegocio. AtualizaDados copies the first row of a DataSet into
 * these properties, or clears them through LimpaCampos. ObtemParametros turns the same properties
 * back into four SQL parameters, so the column names on the read side and the parameter names on
 * the write side must stay aligned. RealizaConsulta serves reports separately: it builds
 * date-range parameters with PreencheFiltro, runs the consultaCapturaZeroInicial procedure through
 * Seleciona and returns its first table.
 */
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes.Logger;


namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Essa classe implementa a regra de negócio para o cadastro de Tolerância
    /// </summary>
    public class ToleranciaNegocio : AbstractNegocio, IToleranciaNegocio, IConsultaRelatorioNegocio
    {
        #region Variaveis Locais
        private decimal FValor = 0.0M;
        /// <summary>
        /// Set when the object is built, and LimpaCampos resets it to the current time again, so an
        /// empty record carries the current date rather than DateTime.MinValue.
        /// </summary>
        private DateTime FData = System.DateTime.Now;
        private int FCodBalanca;
        #endregion

        #region Propriedades
        /// <summary>
        /// Valor
        /// </summary>
        public decimal Valor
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

        /// <summary>
        /// Data
        /// </summary>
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
        #endregion

        #region Propriedades
        /// <summary>
        /// CodBalanca
        /// </summary>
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
        #endregion
       

        #region Construtores       
        private void ConstroiClasse()
        {
            // Table and key name are used by the base class for generic persistence. DRABEVIO_CODIGO is
            // also the column read into Codigo.
            this.Tabela = "tbTolerancia";
            this.Chave = "DRABEVIO_CODIGO";
        }
        #endregion


        #region Construtores
        /// <summary>
        /// Construtor
        /// </summary>
        public ToleranciaNegocio()
            : base()
        {
            // Both constructors run ConstroiClasse after the base constructor, so the table and
            // key names are set before any other call.
            this.ConstroiClasse();
        }

        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="numeroUnidadeNegocio">Unidade de negócio</param>
        public ToleranciaNegocio(Int32 numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            this.ConstroiClasse();
        }
        #endregion

        #region Métodos

        /// <summary>
        /// AtualizaDados
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read and further rows are ignored. A
            // DataSet with no tables at all would fail on Tables[0].
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                this.Codigo = dr["DRABEVIO_CODIGO"].ToString();
                // These columns are expected to hold values, because Convert.ToDecimal, ToDateTime
                // and ToInt32 throw on DBNull.
                this.Valor = Convert.ToDecimal(dr["DRABEVIO_VALOR"]);
                this.Data = Convert.ToDateTime(dr["DRABEVIO_DATA"]);
                this.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            }
            else
                this.LimpaCampos();

            // Raised in both branches, so an empty result fires the empty-record event from
            // LimpaCampos first and this one afterwards.
            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// LimpaCampos
        /// </summary>
        public override void LimpaCampos()
        {
            // Fields go back to the same defaults the field declarations give, with CodBalanca 0
            // and Valor 0.0.
            this.Codigo = string.Empty;
            this.Valor = 0.0M;
            Data = System.DateTime.Now;
            this.CodBalanca = 0;
            this.ChamaEventoCadastroVazio();

        }

        /// <summary>
        /// ObtemParametros
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter names must match the stored procedure used for writing. DRABEVIO_CODIGO is sent
            // even when empty, which is the case for a cleared record.
            SqlParameter[] parametros = new SqlParameter[4];

            parametros[0] = new SqlParameter("@DRABEVIO_CODIGO", this.Codigo);
            parametros[1] = new SqlParameter("@DRABEVIO_VALOR", this.Valor);
            parametros[2] = new SqlParameter("@DRABEVIO_DATA", this.Data);
            parametros[3] = new SqlParameter("@BAL_CODIGO", this.CodBalanca);

            return parametros;
        }

        /// <summary>
        /// ValidaSalvar
        /// </summary>
        public override void ValidaSalvar()
        {
         
        }

        /// <summary>
        /// CamposObrigatoriosPreenchidos
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            // Returns false when Codigo is empty or whitespace. For example, "  " trims to "" and
            // gives false, and any other code gives true.
            if (this.Codigo.Trim().Equals(string.Empty))
                return false;

            return true;


        }
        #endregion

        #region IConsultaRelatorioNegocio Members

        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                String storedProcedure;
                DataSet retorno;
                SqlParameter[] parametros;

                // Without a scale code no query runs, and an empty DataTable is returned rather
                // than null.
                if (filtroRelatorioTO.CodBalanca != null)
                {
                    storedProcedure = "consultaCapturaZeroInicial";
                    parametros = this.PreencheFiltro(filtroRelatorioTO);
                    retorno = this.Seleciona(storedProcedure, parametros);
                    // A procedure that returns no result set also falls through to the empty
                    // DataTable below.
                    if (retorno.Tables.Count > 0)
                    {
                        return retorno.Tables[0];
                    }
                }
                return new DataTable();
            }
            catch (SqlException sqlEx)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Exception, sqlEx, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente);
                // SQL errors are logged and handed to TrataErro, and the caller then gets null
                // instead of a table.
                TrataErro(sqlEx);
                return null;
            }
            catch (Exception exGeral)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Exception, exGeral, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente);
                this.MensagemErroCadastro = exGeral.Message;
                // When ChamaErroEvento reports that the error was handled, null is returned.
                // Otherwise the exception is rethrown after its message has been stored in
                // MensagemErroCadastro.
                if (!this.ChamaErroEvento())
                    throw exGeral;
                return null;
            }
        }

        /// <summary>
        /// Builds the four parameters that consultaCapturaZeroInicial takes. DataInicio, DataFim
        /// and CodBalanca are passed through unchanged from the filter.
        /// </summary>
        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            SqlParameter[] parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("@DATA_INICIO", filtroRelatorioTO.DataInicio);
            parametros[1] = new SqlParameter("@DATA_FIM", filtroRelatorioTO.DataFim);
            parametros[2] = new SqlParameter("@BAL_CODIGO", filtroRelatorioTO.CodBalanca);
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
