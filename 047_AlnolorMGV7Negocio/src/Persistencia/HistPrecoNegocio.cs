/*
 * Reads and writes price-change history records, each holding a department, an item, the old and
 * new price, the operator, flags for what caused the change, a percentage variation and price
 * descriptions. Every database row passes through MontaTO into a HistPrecoTO, and the writable
 * current record lives in FHistPrecoTO, which AtualizaDados and SalvarAlteracaoPreco replace,
 * ValorPadrao resets in place and ObtemParametros turns into SQL parameters. Nearly every public
 * query or command repeats one connection pattern: note whether Conexao is already open, open it
 * and clear TrabalharDesconectado only if it was not, and undo both in a finally block. Because of
 * that pattern, a caller that opened the connection itself keeps it open across several of these
 * calls. The explicit interface members at the end forward each ICadastro and IAcessoBanco member
 * to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class HistPrecoNegocio : AbstractNegocio, IHistPrecoNegocio
    {
        /// <summary>
        /// Called by both constructors, so Tabela and Chave are set before any other member runs.
        /// MontaTO, AtualizaDados and ObtemParametros all read the key column through Chave, so the
        /// name set here must match the key column the queries return.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbHistPrecos";
            Chave = "HPI_CODIGO";
        }

        /// <summary>
        /// The current record: MontaTO results replace it in AtualizaDados, SalvarAlteracaoPreco
        /// replaces it with the caller's own object, ValorPadrao overwrites its fields in place,
        /// and ObtemParametros reads it to build parameters.
        /// </summary>
        public HistPrecoTO FHistPrecoTO { get; set; } = new HistPrecoTO();

        /// <summary>
        /// The unit number goes to the base constructor; SalvarAlteracaoPreco later passes
        /// NumeroUnidadeNegocio on to the DepartamentoNegocio it creates.
        /// </summary>
        public HistPrecoNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public HistPrecoNegocio() : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Maps one row to a new HistPrecoTO. The date, price, percentage and flag columns go
        /// through Convert, which throws on DBNull, so those columns must be non-null in every row
        /// read. Department, item and operator codes go through DBNullAsIntNullable, and text
        /// columns use ToString, which turns DBNull into an empty string.
        /// </summary>
        private HistPrecoTO MontaTO(DataRow drAtual)
        {
            HistPrecoTO histPrecoTO = new HistPrecoTO();
            // The key column is read through Chave, so this depends on ConstroiClasse having run.
            histPrecoTO.Codigo = drAtual[Chave].ToString();
            histPrecoTO.DataAlteracao = Convert.ToDateTime(drAtual["HPI_DATA_ALTERACAO"]);
            histPrecoTO.Codigo_Departamento = Metodos.DBNullAsIntNullable(drAtual["DPT_CODIGO"]);
            histPrecoTO.DescritivoDepartamento = drAtual["DPT_NOME"].ToString();
            histPrecoTO.CodigoItem = Metodos.DBNullAsIntNullable(drAtual["ITN_CODIGO"]);
            histPrecoTO.DescritivoItem = drAtual["ITN_DESCRITIVO"].ToString();
            histPrecoTO.PrecoAnterior = Convert.ToDecimal(drAtual["HPI_PRECO_ANTERIOR"]);
            histPrecoTO.PrecoNovo = Convert.ToDecimal(drAtual["HPI_NOVO_PRECO"]);
            histPrecoTO.CodOperador = Metodos.DBNullAsIntNullable(drAtual["USR_SEQUENCIAL"]);
            histPrecoTO.NomeOperador = drAtual["USR_NOME"].ToString();
            histPrecoTO.PrecoAlteradoPorPrecoPromocional = Convert.ToBoolean(drAtual["HPI_PRECO_ALTERADO_POR_PROMOCIONAL"]);
            histPrecoTO.PrecoAlteradoManualmente = Convert.ToBoolean(drAtual["HPI_PRECO_ALTERADO_MANUAL"]);
            histPrecoTO.PrecoAlteradoPorPrecoFuturo = Convert.ToBoolean(drAtual["HPI_PRECO_ALTERADO_PRECO_FUTURO"]);
            histPrecoTO.PrecoAlteradoPorPreco3 = Convert.ToBoolean(drAtual["HPI_PRECO_ALTERADO_3PRECO"]);
            histPrecoTO.PercentualVariacao = Convert.ToDecimal(drAtual["HPI_PERCENTUAL_VARIACAO"]);
            histPrecoTO.DescricaoPrecoFuturo = drAtual["HPI_DESC_PRECO_FUTURO"].ToString();
            histPrecoTO.DescricaoPreco = drAtual["HPI_DESC_PRECO"].ToString();
            return histPrecoTO;
        }

        /// <summary>
        /// Builds the full parameter set for the current FHistPrecoTO. The array size of 17 must
        /// equal the number of indice++ assignments below; adding a column without growing the
        /// array throws IndexOutOfRangeException, and growing it without an assignment leaves a
        /// null slot.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] lstSqlParameter = new SqlParameter[17];
            int indice = 0;

            // Null codes become DBNull.Value, so a missing department, item or operator is stored
            // as SQL NULL instead of a default number such as zero.
            object codDepartamento = DBNull.Value;
            if (FHistPrecoTO.Codigo_Departamento.HasValue)
            {
                codDepartamento = FHistPrecoTO.Codigo_Departamento.Value;
            }

            object codItem = DBNull.Value;
            if (FHistPrecoTO.CodigoItem.HasValue)
            {
                codItem = FHistPrecoTO.CodigoItem.Value;
            }

            object codOperador = DBNull.Value;
            if (FHistPrecoTO.CodOperador.HasValue)
            {
                codOperador = FHistPrecoTO.CodOperador.Value;
            }

            // Unlike the codes, both null and empty strings become DBNull here: an operator name
            // of "" is written as NULL, not as an empty string.
            object nomeOperador = DBNull.Value;
            if (!string.IsNullOrEmpty(FHistPrecoTO.NomeOperador))
            {
                nomeOperador = FHistPrecoTO.NomeOperador;
            }

            object descricaoPrecoFuturo = DBNull.Value;
            if (!string.IsNullOrEmpty(FHistPrecoTO.DescricaoPrecoFuturo))
            {
                descricaoPrecoFuturo = FHistPrecoTO.DescricaoPrecoFuturo;
            }

            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro(Chave), FHistPrecoTO.Codigo);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("HPI_DATA_ALTERACAO"), FHistPrecoTO.DataAlteracao);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), codDepartamento);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("DPT_NOME"), FHistPrecoTO.DescritivoDepartamento);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codItem);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("ITN_DESCRITIVO"), FHistPrecoTO.DescritivoItem);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("HPI_PRECO_ANTERIOR"), FHistPrecoTO.PrecoAnterior);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("HPI_NOVO_PRECO"), FHistPrecoTO.PrecoNovo);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("USR_SEQUENCIAL"), codOperador);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("USR_NOME"), nomeOperador);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("HPI_PRECO_ALTERADO_POR_PROMOCIONAL"), FHistPrecoTO.PrecoAlteradoPorPrecoPromocional);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("HPI_PRECO_ALTERADO_MANUAL"), FHistPrecoTO.PrecoAlteradoManualmente);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("HPI_PRECO_ALTERADO_PRECO_FUTURO"), FHistPrecoTO.PrecoAlteradoPorPrecoFuturo);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("HPI_PRECO_ALTERADO_3PRECO"), FHistPrecoTO.PrecoAlteradoPorPreco3);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("HPI_PERCENTUAL_VARIACAO"), FHistPrecoTO.PercentualVariacao);
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("HPI_DESC_PRECO_FUTURO"), descricaoPrecoFuturo);
            // DescricaoPreco only becomes DBNull when it is null; an empty string is passed as an
            // empty string. This differs from NomeOperador and DescricaoPrecoFuturo, which also
            // turn "" into NULL.
            lstSqlParameter[indice++] = new SqlParameter(TabelaBase.GetParametro("HPI_DESC_PRECO"), (object)FHistPrecoTO.DescricaoPreco ?? DBNull.Value);

            return lstSqlParameter;
        }

        /// <summary>
        /// Loads only the first row of the first table into FHistPrecoTO and Codigo; any further
        /// rows are ignored. With no rows it resets through LimpaCampos, which also fires the
        /// empty-record event. The data-updated event fires in both branches, after the fields are
        /// set. The DataSet must contain at least one table, since Tables[0] is read before the row
        /// count.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                FHistPrecoTO = MontaTO(drAtual);
                Codigo = drAtual[Chave].ToString();
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Delegates to the alias overload with "selecionarTodos", so listing everything follows
        /// the same connection handling and row mapping as any other alias.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            return SelecionaTOs("selecionarTodos");
        }

        /// <summary>
        /// Runs the "apagarHistoricoAnteriorAData" command with data as the only parameter, named
        /// like HPI_DATA_ALTERACAO. It returns true whenever Executa returns without throwing; an
        /// exception propagates to the caller after the finally block has restored the connection
        /// state.
        /// </summary>
        public bool ApagarHistoricoAnteriorAData(DateTime data)
        {
            // Records whether the caller already had an open connection, so the finally block only
            // closes a connection this method opened itself and never one the caller is still
            // using.
            bool conexaoJaEstavaAberta = false;
            if ((Conexao != null) && (Conexao.State == ConnectionState.Open))
            {
                conexaoJaEstavaAberta = true;
            }

            try
            {
                if (!conexaoJaEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("HPI_DATA_ALTERACAO"), data);

                Executa("apagarHistoricoAnteriorAData", parametros, false);
            }
            finally
            {
                // Restores TrabalharDesconectado and finalizes only in the case where this method
                // did the opening. It runs even when Executa throws.
                if (!conexaoJaEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return true;
        }

        /// <summary>
        /// Sends the new description and the item code to the "atualizarDescricaoItem" command. It
        /// uses the same open-only-if-needed pattern and returns true unless Executa throws.
        /// </summary>
        public bool AlterarDescricaoItem(int codItem, string novaDescricao)
        {
            bool conexaoJaEstavaAberta = false;
            if ((Conexao != null) && (Conexao.State == ConnectionState.Open))
            {
                conexaoJaEstavaAberta = true;
            }

            try
            {
                if (!conexaoJaEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("ITN_DESCRITIVO"), novaDescricao);
                parametros[1] = new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codItem);

                Executa("atualizarDescricaoItem", parametros, false);
            }
            finally
            {
                if (!conexaoJaEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }
            return true;
        }

        /// <summary>
        /// Same shape as AlterarDescricaoItem, for a department: the DPT_NOME and DPT_CODIGO
        /// parameters go to "atualizarDescricaoDepto".
        /// </summary>
        public bool AlterarDescricaoDepto(int codDepto, string novaDescricao)
        {
            bool conexaoJaEstavaAberta = false;
            if ((Conexao != null) && (Conexao.State == ConnectionState.Open))
            {
                conexaoJaEstavaAberta = true;
            }

            try
            {
                if (!conexaoJaEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("DPT_NOME"), novaDescricao);
                parametros[1] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), codDepto);

                Executa("atualizarDescricaoDepto", parametros, false);
            }
            finally
            {
                if (!conexaoJaEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }
            return true;
        }

        /// <summary>
        /// Fetches the query text for the alias "selecionarPorDescricaoItemEData" from LeitorQuery
        /// and runs it directly on Conexao instead of through Seleciona. The start and end
        /// parameters reuse the HPI_DATA_ALTERACAO parameter name with "_INICIO" and "_FIM" added,
        /// so the query text must use those names.
        /// </summary>
        public List<AbstractTO> SelecionaTOsPorDescricaoItemEPeriodo(string descricao, DateTime data1, DateTime? data2 = null)
        {
            bool conexaoJaEstavaAberta = false;

            if ((Conexao != null) && (Conexao.State == ConnectionState.Open))
            {
                conexaoJaEstavaAberta = true;
            }

            List<AbstractTO> abstractTOs = new List<AbstractTO>();

            try
            {
                if (!conexaoJaEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                // Wraps the upper-cased text in wildcards for a contains match, so "abc" becomes
                // "%ABC%". A null description becomes "%%", which puts no limit on the
                // description.
                string descricaoQuery = "%" + (descricao ?? string.Empty).ToUpper() + "%";

                DateTime dataInicio;
                DateTime dataFim;

                // With one date the range covers that whole day, from 00:00:00 to 23:59:59. With
                // two dates their order does not matter: data1 on day 10 at 14:30 and data2 on day
                // 5 of the same month give a range from day 5 at 00:00:00 to day 10 at 23:59:59.
                // Time of day in the inputs is dropped, and the end stops at the whole second
                // 23:59:59.
                if (!data2.HasValue)
                {
                    dataInicio = new DateTime(data1.Year, data1.Month, data1.Day, 0, 0, 0);
                    dataFim = new DateTime(data1.Year, data1.Month, data1.Day, 23, 59, 59);
                }
                else
                {
                    DateTime min = data1 <= data2.Value ? data1 : data2.Value;
                    DateTime max = data1 <= data2.Value ? data2.Value : data1;

                    dataInicio = new DateTime(min.Year, min.Month, min.Day, 0, 0, 0);
                    dataFim = new DateTime(max.Year, max.Month, max.Day, 23, 59, 59);
                }

                string comandoSQL = LeitorQuery.ObtemInstancia()
                    .ObtemQuery("selecionarPorDescricaoItemEData", Tipo);

                // If no query text is found for the alias, the empty list is returned. The finally
                // block still runs, so a connection opened above is still finalized.
                if (string.IsNullOrEmpty(comandoSQL))
                {
                    return abstractTOs;
                }

                SqlParameter[] parametros = new SqlParameter[3];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("ITN_DESCRITIVO"), descricaoQuery);
                parametros[1] = new SqlParameter(TabelaBase.GetParametro("HPI_DATA_ALTERACAO") + "_INICIO", dataInicio);
                parametros[2] = new SqlParameter(TabelaBase.GetParametro("HPI_DATA_ALTERACAO") + "_FIM", dataFim);

                // The command, adapter and DataSet are disposed when their blocks end. Every row
                // is mapped into a HistPrecoTO before that happens, so the returned list does not
                // depend on the disposed DataSet.
                using (SqlCommand comando = new SqlCommand(comandoSQL, Conexao))
                {
                    comando.Parameters.AddRange(parametros);
                    comando.CommandTimeout = TIME_OUT_CMD_SQL;

                    using (SqlDataAdapter dataAdapter = new SqlDataAdapter(comando))
                    {
                        using (DataSet ds = new DataSet())
                        {
                            dataAdapter.Fill(ds);

                            if (ds.Tables.Count > 0)
                            {
                                DataTable resultado = ds.Tables[0];

                                for (int i = 0; i < resultado.Rows.Count; i++)
                                {
                                    abstractTOs.Add(MontaTO(resultado.Rows[i]));
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                if (!conexaoJaEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return abstractTOs;
        }

        /// <summary>
        /// Prefix search: "%" is added only at the end and the text is not upper-cased, in contrast
        /// to the period search above. A null description becomes just "%" because C# concatenates
        /// null as an empty string. It returns an empty list when Seleciona gives back no tables.
        /// </summary>
        public List<AbstractTO> SelecionaTOsPorDescricaoItem(string descricao)
        {

            bool conexaoJaEstavaAberta = false;
            if ((Conexao != null) && (Conexao.State == ConnectionState.Open))
            {
                conexaoJaEstavaAberta = true;
            }

            List<AbstractTO> abstractTOs = new List<AbstractTO>();

            try
            {
                if (!conexaoJaEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("ITN_DESCRITIVO"), descricao + "%");

                DataSet dados = Seleciona("selecionarPorDescricaoItem", parametros);

                if (dados.Tables.Count > 0)
                {
                    for (int i = 0; i < dados.Tables[0].Rows.Count; i++)
                    {
                        abstractTOs.Add(MontaTO(dados.Tables[0].Rows[i]));
                    }
                }
            }
            finally
            {
                if (!conexaoJaEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return abstractTOs;
        }

        /// <summary>
        /// Lists every history row for one item code through the "selecionarPorCodigoItem" alias.
        /// It maps all rows of the first table and returns an empty list when there is none.
        /// </summary>
        public List<AbstractTO> SelecionaTOsPorCodigoItem(int codigoItem)
        {

            bool conexaoJaEstavaAberta = false;
            if ((Conexao != null) && (Conexao.State == ConnectionState.Open))
            {
                conexaoJaEstavaAberta = true;
            }

            List<AbstractTO> abstractTOs = new List<AbstractTO>();

            try
            {
                if (!conexaoJaEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codigoItem);

                DataSet dados = Seleciona("selecionarPorCodigoItem", parametros);

                if (dados.Tables.Count > 0)
                {
                    for (int i = 0; i < dados.Tables[0].Rows.Count; i++)
                    {
                        abstractTOs.Add(MontaTO(dados.Tables[0].Rows[i]));
                    }
                }
            }
            finally
            {
                if (!conexaoJaEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return abstractTOs;
        }

        /// <summary>
        /// Does the work for SelecionaCandidatoPromocao and returns at most one record: the first
        /// row of the first table, or null when the query text is missing, no table comes back or
        /// the table is empty. It opens the connection itself when conexaoEstavaAberta is false but
        /// never closes it; the caller's finally block does that.
        /// </summary>
        private HistPrecoTO ProcessarSelecionaCandidatoPromocao(bool conexaoEstavaAberta, List<int> itensJaEmPromocao, int codDepartamento, DateTime dataLimite, int quantidadeLimite = 1)
        {
            DataSet ds = new DataSet();

            if (!conexaoEstavaAberta)
            {
                AbreConexao();
                TrabalharDesconectado = false;
            }

            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), codDepartamento);
            parametros[1] = new SqlParameter(TabelaBase.GetParametro("DataLimite"), dataLimite);

            var comandoSQl = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarCandidatoParaPromocao", Tipo);

            if (string.IsNullOrEmpty(comandoSQl))              
                return null;

            // The query text takes two placeholders, {0} for the comma-joined item codes and {1}
            // for quantidadeLimite. With codes [3, 7] and the default limit, {0} becomes "3,7" and
            // {1} becomes "1". An empty list would put an empty string into {0}, which is why the
            // public caller returns before reaching this point when the list is empty.
            comandoSQl = string.Format(comandoSQl, string.Join(",", itensJaEmPromocao), quantidadeLimite);

            using (SqlCommand comando = new SqlCommand(comandoSQl, Conexao))
            {
                comando.Parameters.AddRange(parametros);
                comando.CommandTimeout = TIME_OUT_CMD_SQL;

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(comando))
                {
                    dataAdapter.Fill(ds);
                }
            }

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                    return MontaTO(ds.Tables[0].Rows[0]);
                else
                    return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null at once for a null or empty list, before the connection state is read, so
        /// nothing is opened or closed in that case. Otherwise the inner method opens the
        /// connection when needed, and the finally block here undoes that on every path, including
        /// the inner method's early null returns and any exception.
        /// </summary>
        public HistPrecoTO SelecionaCandidatoPromocao(List<int> itensJaEmPromocao, int codDepartamento, DateTime dataLimite)
        {
            if (itensJaEmPromocao == null || (itensJaEmPromocao != null && itensJaEmPromocao.Count <= 0))
                return null;

            bool conexaoJaEstavaAberta = false;

            if ((Conexao != null) && (Conexao.State == ConnectionState.Open))
            {
                conexaoJaEstavaAberta = true;
            }

            try
            {
                var htTO = ProcessarSelecionaCandidatoPromocao(conexaoJaEstavaAberta, itensJaEmPromocao, codDepartamento, dataLimite);

                return htTO;
            }
            finally
            {
                if (!conexaoJaEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }
        }

        /// <summary>
        /// Runs the query registered under queryAlias with no parameters and maps every row of the
        /// first table into a HistPrecoTO. It returns an empty list when Seleciona produces no
        /// tables.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string queryAlias)
        {

            bool conexaoJaEstavaAberta = false;
            if ((Conexao != null) && (Conexao.State == ConnectionState.Open))
            {
                conexaoJaEstavaAberta = true;
            }

            List<AbstractTO> abstractTOs = new List<AbstractTO>();

            try
            {
                if (!conexaoJaEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                DataSet dados = Seleciona(queryAlias);

                if (dados.Tables.Count > 0)
                {
                    for (int i = 0; i < dados.Tables[0].Rows.Count; i++)
                    {
                        abstractTOs.Add(MontaTO(dados.Tables[0].Rows[i]));
                    }
                }
            }
            finally
            {
                if (!conexaoJaEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return abstractTOs;
        }

        /// <summary>
        /// Overwrites the fields of the existing FHistPrecoTO instead of creating a new object, so
        /// any caller still holding that reference sees the reset values. DataAlteracao is set to
        /// the local clock at the moment of the call. Both descriptions become null, which
        /// ObtemParametros then writes as DBNull.
        /// </summary>
        public HistPrecoTO ValorPadrao()
        {
            FHistPrecoTO.Codigo = string.Empty;
            FHistPrecoTO.DataAlteracao = DateTime.Now;
            FHistPrecoTO.Codigo_Departamento = null;
            FHistPrecoTO.DescritivoDepartamento = "";
            FHistPrecoTO.CodigoItem = null;
            FHistPrecoTO.DescritivoItem = "";
            FHistPrecoTO.PrecoAnterior = 0;
            FHistPrecoTO.PrecoNovo = 0;
            FHistPrecoTO.CodOperador = null;
            FHistPrecoTO.NomeOperador = "";
            FHistPrecoTO.PrecoAlteradoPorPrecoPromocional = false;
            FHistPrecoTO.PrecoAlteradoManualmente = false;
            FHistPrecoTO.PrecoAlteradoPorPrecoFuturo = false;
            FHistPrecoTO.PrecoAlteradoPorPreco3 = false;
            FHistPrecoTO.PercentualVariacao = 0;
            FHistPrecoTO.DescricaoPrecoFuturo = null;
            FHistPrecoTO.DescricaoPreco = null;

            return FHistPrecoTO;
        }

        /// <summary>
        /// Returns false for a null argument without touching the database; otherwise it returns
        /// the result of Salva. It sets NovoRegistro before calling Salva, so the save always runs
        /// with the record marked as new.
        /// </summary>
        public bool SalvarAlteracaoPreco(HistPrecoTO histPrecoTO)
        {
            if (histPrecoTO == null)
                return false;

            // The department name is looked up only when a code is set and the name is null or
            // empty. If no department is found for that code, the name stays as it was. The
            // DepartamentoNegocio is created for the same unit number and is disposed when the
            // using block ends.
            if (histPrecoTO.Codigo_Departamento != null && string.IsNullOrEmpty(histPrecoTO.DescritivoDepartamento))
            {
                using (DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio))
                {
                    var departamentoTO = departamentoNegocio.SelecionaPorCodigo(histPrecoTO.Codigo_Departamento.Value);
                    if (departamentoTO != null)
                        histPrecoTO.DescritivoDepartamento = departamentoTO.Descricao;
                }
            }

            // Stores the caller's own object, not a copy. A later ValorPadrao or LimpaCampos on
            // this instance therefore overwrites the fields of the object the caller passed in.
            FHistPrecoTO = histPrecoTO;
            NovoRegistro = true;
            return Salva();
        }

        #region Implementation of AbstractNegocio

        /// <summary>
        /// Resets FHistPrecoTO to its defaults, clears Codigo and then fires the empty-record
        /// event, so listeners see the cleared state. AtualizaDados calls this when no row was
        /// found and fires its own data-updated event right afterwards.
        /// </summary>
        public override void LimpaCampos()
        {
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        #endregion

        #region Implementation of ICadastro

        /// <summary>
        /// Each ICadastro member is implemented explicitly by forwarding to the base member with
        /// the same name, so this class adds no behaviour of its own here.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }
        string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
        bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
        string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
        string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
        Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
        string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
        string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
        string ICadastro.Join { get => base.Join; set => base.Join = value; }
        string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
        bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
        bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
        string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }

        void ICadastro.Anterior(SqlTransaction transacao) => base.Anterior(transacao);
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento) => base.ListaRegistros(baixarNivelIsolamento);
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento) => base.ListaRegistros(transacao, baixarNivelIsolamento);
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        void ICadastro.Primeiro(SqlTransaction transacao) => base.Primeiro(transacao);
        void ICadastro.Proximo(SqlTransaction transacao) => base.Proximo(transacao);
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro) => base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao) => base.QuantidadeRegistros(transacao);
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao) => base.RetornaChecksumTabela(transacao);
        void ICadastro.Ultimo(SqlTransaction transacao) => base.Ultimo(transacao);
        bool ICadastro.ValidaChave(int Codigo) => base.ValidaChave(Codigo);

        #endregion

        #region Implementation of IAcessoBanco

        /// <summary>
        /// Each IAcessoBanco member forwards to the base member with the same name, including the
        /// Conexao and TrabalharDesconectado properties that the connection pattern above reads and
        /// sets.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }

        void IAcessoBanco.AbreConexao() => base.AbreConexao();
        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido) => base.CarregaCamposListaRegistro(dsTraduzido);
        DateTime IAcessoBanco.DataEHoraServidor() => base.DataEHoraServidor();
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros) => base.ExecutaComando(comandoSQL, parametros);
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento) => base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento) => base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento) => base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento) => base.ListaRegistros(Query, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento) => base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento) => base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento) => base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        string IAcessoBanco.RetornaStringConexaoAtual() => base.RetornaStringConexaoAtual();

        #endregion
    }
}
