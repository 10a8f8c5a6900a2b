/*
 * Holds one tolerance record (code, decimal value, date and scale code) mapped to table
 * tbTolerancia with key column DRABEVIO_CODIGO, and runs a report query. AtualizaDados copies the
 * first row of a loaded DataSet into the properties, or resets them through LimpaCampos, and then
 * raises the data-updated event. ObtemParametros turns the same properties back into SQL
 * parameters. RealizaConsulta builds its parameters from a report filter and calls a stored
 * procedure, returning its first table.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;

using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

#endregion

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ToleranciaNegocio : AbstractNegocio, IConsultaRelatorioNegocio
    {
        /// <summary>
        /// The 0.1 default is also restored by LimpaCampos, so a change here must be repeated
        /// there.
        /// </summary>
        private decimal FValor = 0.1M;
        private DateTime FData = DateTime.Now;
        private int FCodBalanca = 0;

        public decimal Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        /// <summary>
        /// Both constructors call this, so the base class gets the same table and key column
        /// whichever constructor is used.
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

        public ToleranciaNegocio(int numeroUnidadeNegocio) : base(numeroUnidadeNegocio)
        {
            ConstroiClasse();
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is read, and any further rows are ignored; the event below fires
            // in both branches.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                Codigo = linha["DRABEVIO_CODIGO"].ToString();
                // A DBNull in any of these three columns throws, since Convert cannot turn DBNull
                // into decimal, DateTime or int.
                Valor = Convert.ToDecimal(linha["DRABEVIO_VALOR"]);
                Data = Convert.ToDateTime(linha["DRABEVIO_DATA"]);
                CodBalanca = Convert.ToInt32(linha["BAL_CODIGO"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the properties to the field initializer defaults, with Data taking the current
        /// time at the moment of the call, and then raises the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Valor = 0.1M;
            Data = DateTime.Now;
            CodBalanca = 0;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            var parametros = new SqlParameter[4];
            // Parameter names are the column names with an @ prefix, so renaming a column means
            // renaming its parameter too.
            parametros[0] = new SqlParameter("@DRABEVIO_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@DRABEVIO_VALOR", Valor);
            parametros[2] = new SqlParameter("@DRABEVIO_DATA", Data);
            parametros[3] = new SqlParameter("@BAL_CODIGO", CodBalanca); 
            return parametros;
        }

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
                // With no scale code in the filter, the procedure is not called and an empty table
                // is returned.
                if (filtroRelatorioTO.CodBalanca != null)
                {
                    string procedure = "consultaCapturaZeroInicial";
                    var parametros = PreencheFiltro(filtroRelatorioTO);

                    var dados = Seleciona(procedure, parametros);

                    if (dados.Tables.Count > 0) return dados.Tables[0];
                }

                return new DataTable();
            }
            catch (SqlException sqlEx)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, sqlEx, GetType().ToString(),System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(sqlEx);
                // A SqlException yields null after logging and TrataErro, unlike the empty table
                // returned when no scale is given.
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = ex.Message;

                // Other exceptions return null only when ChamaErroEvento reports true, and are
                // rethrown otherwise.
                if (ChamaErroEvento()) return null;

                throw ex;
            }
        }

        private SqlParameter[] PreencheFiltro(FiltroRelatorioTO filtroRelatorioTO)
        {
            var parametros = new SqlParameter[4];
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
    }
}
