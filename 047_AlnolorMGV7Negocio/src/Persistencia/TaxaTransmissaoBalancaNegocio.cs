/*
 * Records and reports data transmission rates for each scale. Callers fill
 * FTaxaTransmissaoBalancaTO and call Salva. Salva checks that the scale exists, then either adds
 * the new bytes and milliseconds to that scale's stored row or creates a new row, and recomputes
 * characters per second before the base save writes the values from ObtemParametros.
 * RealizaConsulta reads all rows, or one scale's rows, into a sorted table, and
 * SelecionaPorCodigoBalanca turns those rows into transfer objects through MontaTO.
 * ExcluiPorBalanca deletes the rows of one scale or of all scales.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Implementa negócio de taxa de transmissão das balanças.
    /// </summary>
    public class TaxaTransmissaoBalancaNegocio : AbstractNegocio, IConsultaRelatorioNegocio
    {
        /// <summary>
        /// Both constructors run this, so every instance starts with an empty transfer object and
        /// takes its table name and key column from the tbTaxaTransmissaoBalanca descriptor that
        /// later queries and saves use.
        /// </summary>
        private void ConstroiClasse()
        {
            FTaxaTransmissaoBalancaTO = new TaxaTransmissaoBalancaTO();
            SQLObj = new tbTaxaTransmissaoBalanca();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        /// <summary>
        /// Input for Salva and ObtemParametros. Salva may replace it with the accumulated row, so a
        /// caller still holding the old reference will not see the totals.
        /// </summary>
        public TaxaTransmissaoBalancaTO FTaxaTransmissaoBalancaTO = null;

        public TaxaTransmissaoBalancaNegocio()
            : base()
        {
            ConstroiClasse();
        }

        public TaxaTransmissaoBalancaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Adiciona ou altera um registro nas taxas de transmissão.
        /// </summary>
        /// <returns></returns>
        public override bool Salva()
        {
            bool balancaExiste;
            // The scale object is only used for the existence check and is disposed right after
            // it.
            using (BalancaNegocio oBalanca = new BalancaNegocio(NumeroUnidadeNegocio))
            {
                oBalanca.Codigo = FTaxaTransmissaoBalancaTO.CodBalanca.ToString();
                // Because of the short-circuit, a report with zero or negative bytes never queries
                // the scale and makes Salva return false without writing anything.
                balancaExiste = (FTaxaTransmissaoBalancaTO.Bytes > 0) && oBalanca.EntidadeExiste();
            }

            if (balancaExiste)
            {
                bool gravarRegistro = false;
                DataSet dsBalanca = this.ListaRegistros(Tabela, "BAL_CODIGO = " + FTaxaTransmissaoBalancaTO.CodBalanca.ToString(), false);

                // Caso haja o tempo recebido for 0, será atribuido 1 para evitar
                // erro de divisão por zero em RetornaDadosEstatisticosEnvio()
                if (FTaxaTransmissaoBalancaTO.Bytes > 0 && FTaxaTransmissaoBalancaTO.Milissegundos == 0)
                {
                    FTaxaTransmissaoBalancaTO.Milissegundos = 1;
                }

                // Only the first row found for the scale is read, and it acts as that scale's
                // running total.
                if (dsBalanca.Tables.Count > 0 && dsBalanca.Tables[0].Rows.Count > 0) 
                {
                    NovoRegistro = false;
                    TaxaTransmissaoBalancaTO entidade = (TaxaTransmissaoBalancaTO)MontaTO(dsBalanca.Tables[0].Rows[0]);
                    entidade.Bytes += FTaxaTransmissaoBalancaTO.Bytes;
                    entidade.Milissegundos += FTaxaTransmissaoBalancaTO.Milissegundos;
                    // Rate from the summed totals. For example, a stored 4000 bytes over 2000 ms
                    // plus a new 2000 bytes over 1000 ms gives 6000 / (3000 / 1000) = 2000
                    // characters per second.
                    entidade.CaracteresSeg = entidade.Bytes / (entidade.Milissegundos / 1000);
                    // Swapped in so that ObtemParametros sends the summed values rather than only
                    // the new sample.
                    this.FTaxaTransmissaoBalancaTO = entidade;
                    // Taking the existing code makes the base save update that row instead of
                    // inserting a new one.
                    this.Codigo = FTaxaTransmissaoBalancaTO.Codigo;
                    gravarRegistro = true;
                }
                else if (FTaxaTransmissaoBalancaTO.Milissegundos / 1000 > 0) 
                {
                    // Reached only when no row is stored and Milissegundos / 1000 is positive, so
                    // the divisor below is not zero. For example, 6000 bytes over 3000 ms stores
                    // 2000 characters per second.
                    NovoRegistro = true;
                    FTaxaTransmissaoBalancaTO.CaracteresSeg = FTaxaTransmissaoBalancaTO.Bytes / (FTaxaTransmissaoBalancaTO.Milissegundos / 1000);
                    gravarRegistro = true;
                }
                
                if (gravarRegistro)
                {
                    return base.Salva();
                }
                // A new sample that fails both checks above is not written, yet the call still
                // reports success.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A null scale code lists all rows. Both branches sort by Ordenacao, which must be a valid
        /// DataView sort expression. The return value is null after a handled error, and an empty
        /// table when no result set comes back.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                if (filtroRelatorioTO.CodBalanca == null)
                {
                    DataSet registros = this.SelecionaPorQueryEstatica(SQLObj.QuerySelecionaTodos, false);
                    if (registros.Tables.Count > 0)
                    {
                        DataTable dtRetorno = registros.Tables[0];
                        dtRetorno.DefaultView.Sort = filtroRelatorioTO.Ordenacao;
                        // ToTable copies the rows in the view's sorted order, so the caller gets a
                        // table that is already ordered instead of one that depends on the view.
                        return dtRetorno.DefaultView.ToTable();
                    }
                    else
                        return new DataTable();
                }
                else
                {
                    SqlParameter param = new SqlParameter();
                    param.ParameterName = TabelaBase.GetParametro("BAL_CODIGO");
                    param.Value = filtroRelatorioTO.CodBalanca;
                    // Here the scale code is passed as a parameter, while the all-rows branch runs
                    // a fixed query.
                    DataSet registros = this.Seleciona(tbTaxaTransmissaoBalanca.QueryPorBalanca, new SqlParameter[] { param });
                    if (registros.Tables.Count > 0)
                    {
                        DataTable dtRetorno = registros.Tables[0];
                        dtRetorno.DefaultView.Sort = filtroRelatorioTO.Ordenacao;
                        return dtRetorno.DefaultView.ToTable();
                    }
                    else
                        return new DataTable();
                }
            }
            catch (SqlException sql)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, sql,
                    this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // SQL errors are logged and passed to TrataErro, and the caller only receives
                // null.
                TrataErro(sql);
                return null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex,
                    this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                // Other errors keep their message in MensagemErroCadastro. When ChamaErroEvento
                // returns false they are rethrown; otherwise the method returns null.
                if (!ChamaErroEvento())
                    throw ex;
                return null;
            }
        }

        #region Metodos Sobreescritos
        /// <summary>
        /// Values come from FTaxaTransmissaoBalancaTO, while the key comes from Codigo. Salva keeps
        /// the two in step.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {

            // Five parameters, each named by its column through GetParametro. The key slot uses
            // Codigo, which Salva sets from the stored row for an update and leaves unchanged for
            // an insert.
            SqlParameter[] oSqlParameterArray = new SqlParameter[5];

            oSqlParameterArray[0] = new SqlParameter(TabelaBase.GetParametro("TXB_CODIGO"), this.Codigo);
            oSqlParameterArray[1] = new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), this.FTaxaTransmissaoBalancaTO.CodBalanca);
            oSqlParameterArray[2] = new SqlParameter(TabelaBase.GetParametro("TXB_MILISSEGUNDOS"), this.FTaxaTransmissaoBalancaTO.Milissegundos);
            oSqlParameterArray[3] = new SqlParameter(TabelaBase.GetParametro("TXB_BYTES"), this.FTaxaTransmissaoBalancaTO.Bytes);
            oSqlParameterArray[4] = new SqlParameter(TabelaBase.GetParametro("TXB_CARACSEG"), this.FTaxaTransmissaoBalancaTO.CaracteresSeg);

            return oSqlParameterArray;
        }
        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Constrói o TO que representa a tbTaxaTransmissaoBalanca.
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        internal AbstractTO MontaTO(DataRow dr)
        {
            // Column names match those sent by ObtemParametros. A null in any numeric column makes
            // Convert throw.
            TaxaTransmissaoBalancaTO entidade = new TaxaTransmissaoBalancaTO();
            entidade.Codigo = dr["TXB_CODIGO"].ToString();
            entidade.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            entidade.Milissegundos = Convert.ToInt64(dr["TXB_MILISSEGUNDOS"]);
            entidade.Bytes = Convert.ToInt64(dr["TXB_BYTES"]);
            entidade.CaracteresSeg = Convert.ToInt64(dr["TXB_CARACSEG"]);
            return entidade;
        }

        /// <summary>
        /// Results are always ordered by BAL_CODIGO. A null code returns every scale. A null query
        /// result gives an empty list.
        /// </summary>
        public IList<TaxaTransmissaoBalancaTO> SelecionaPorCodigoBalanca(int? codBalannca)
        {
            IList<TaxaTransmissaoBalancaTO> lista = new List<TaxaTransmissaoBalancaTO>();

            FiltroRelatorioTO filtro = new FiltroRelatorioTO();
            filtro.Ordenacao = "BAL_CODIGO";

            if (codBalannca != null)
            {
                filtro.CodBalanca = codBalannca;
            }

            DataTable registros = this.RealizaConsulta(filtro);

            if (registros != null)
            {
                foreach (DataRow dr in registros.Rows)
                {
                    // MontaTO returns the base type, so the cast is needed to fill the typed list.
                    TaxaTransmissaoBalancaTO entidade = (TaxaTransmissaoBalancaTO)MontaTO(dr);

                    lista.Add(entidade);
                }
            }

            return lista;
        }

        /// <summary>
        /// A null code deletes the rows for every scale. Any exception is swallowed and reported
        /// only as false.
        /// </summary>
        public bool ExcluiPorBalanca(int? codBalanca)
        {
            try
            {

                if (codBalanca == null)
                {

                    // Clearing every scale needs no parameters.
                    this.Executa(tbTaxaTransmissaoBalanca.QueryExcluiTodos);
                }
                else
                {
                    SqlParameter param = new SqlParameter();
                    param.ParameterName = TabelaBase.GetParametro("BAL_CODIGO");
                    param.Value = codBalanca;
                    this.Executa(tbTaxaTransmissaoBalanca.QueryExcluiPorBalanca, new SqlParameter[] { param }, false);

                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Loading into fields is not supported here; data is read through MontaTO instead.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Like AtualizaDados, this throws on every call.
        /// </summary>
        public override void LimpaCampos()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
