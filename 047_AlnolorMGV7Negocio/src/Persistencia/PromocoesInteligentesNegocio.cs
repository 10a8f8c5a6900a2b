/*
 * Stores and queries automatic price promotions for one business unit, and decides from a
 * price-history record whether a promotion is created, updated, replaced or dropped in the item's
 * department. Nearly every public query or command first checks whether Conexao is already open.
 * If it is not, the method opens it, switches TrabalharDesconectado off, and in a finally block
 * turns it back on and closes only the connection it opened itself. Writes go through the shared
 * FPromocaoInteligenteTO field, which ObtemParametros turns into SQL parameters, so that field and
 * NovoRegistro are set right before each Salva or Exclui. The substitution path loads promotions
 * by code, groups them by detection configuration, and saves a replacement item for each one where
 * a candidate qualifies. It then deletes the originals inside one TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Business object for the promotions table, combining the base persistence class with the
    /// promotion-specific selection, deletion and replacement rules below.
    /// </summary>
    public class PromocoesInteligentesNegocio : AbstractNegocio, IPromocoesInteligentesNegocio
    {
        #region Propriedades Privadas

        /// <summary>
        /// Constrói a classe (Define a tabela e chave)
        /// </summary>
        private void ConstroiClasse()
        {
            // Tabela and Chave must be set before any query runs, because MontaTO reads the key
            // column through Chave and ObtemParametros names the key parameter from it.
            Tabela = "tbPromocoesInteligentes";
            Chave = "PMI_CODIGO";
        }

        #endregion

        #region Propriedades Publicas

        /// <summary>
        /// Objeto de promoções inteligentes
        /// </summary>
        public PromocaoInteligenteTO FPromocaoInteligenteTO { get; set; } = new PromocaoInteligenteTO();

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor para instanciamento com número de unidade de negócio
        /// </summary>
        /// <param name="numeroUnidade">número de unidade de negócio</param>
        public PromocoesInteligentesNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            // Both constructors end here so table and key are configured whatever base constructor
            // ran.
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public PromocoesInteligentesNegocio()
        {
            ConstroiClasse();
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Maps one result row to a TO. Every column except DPA_DESCRICAO must exist in the row,
        /// and each Convert call throws on DBNull, so any query fed to this method must return all
        /// these columns non-null.
        /// </summary>
        private PromocaoInteligenteTO MontaTO (DataRow drAtual)
        {
            PromocaoInteligenteTO oPromocaoInteligenteTO = new PromocaoInteligenteTO
            {
                Codigo = drAtual[Chave].ToString(),
                DataInicio = Convert.ToDateTime(drAtual["PMI_DATA_INICIO"]),
                DataFim = Convert.ToDateTime(drAtual["PMI_DATA_FINAL"]),
                CodigoConfiguracaoDeteccao = Convert.ToInt32(drAtual["DPA_CODIGO"]),
                CodigoDepartamento = Convert.ToInt32(drAtual["DPT_CODIGO"]),
                DescritivoDepartamento = drAtual["DPT_NOME"].ToString(),
                CodigoItem = Convert.ToInt32(drAtual["ITN_CODIGO"]),
                DescritivoItem = drAtual["ITN_DESCRITIVO"].ToString().Replace("$#$", " "),
                PrecoAntigo = Convert.ToDecimal(drAtual["PMI_PRECO_ANTERIOR"]),
                PrecoNovo = Convert.ToDecimal(drAtual["PMI_NOVO_PRECO"]),
                PercentualDesconto = Convert.ToDecimal(drAtual["PMI_PERCENTUAL_VARIACAO"]),
                DescricaoPrecoFuturo = drAtual["PMI_DESC_PRECO_FUTURO"].ToString(),
            };

            // DPA_DESCRICAO is only filled when the result set has that column, as with the query
            // behind SelecionaTOComDescConfiguracao. Other queries leave the property unset
            // instead of failing.
            if (drAtual.Table.Columns.Contains("DPA_DESCRICAO"))
            {
                oPromocaoInteligenteTO.DescricaoConfiguracaoDeteccao = drAtual["DPA_DESCRICAO"]?.ToString();
            }

            return oPromocaoInteligenteTO;
        }

        /// <summary>
        /// Retornar os parâmetros para inserir e atualizar
        /// </summary>
        /// <returns>array de parâmetros</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The array holds exactly twelve parameters filled by ind in this order. Adding a
            // persisted column means growing the size as well, or the extra assignment overflows
            // the array.
            SqlParameter[] Parametros = new SqlParameter[12]; 
            int ind = 0;            
            
            // The key parameter comes from FPromocaoInteligenteTO.Codigo, so a new TO built for an
            // update must keep the original code. AtualizarTOParaSalvar does this.
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro(Chave), FPromocaoInteligenteTO.Codigo);            
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro("PMI_DATA_INICIO"), FPromocaoInteligenteTO.DataInicio);
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro("PMI_DATA_FINAL"), FPromocaoInteligenteTO.DataFim);
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro("DPA_CODIGO"), FPromocaoInteligenteTO.CodigoConfiguracaoDeteccao);
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), FPromocaoInteligenteTO.CodigoDepartamento);
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro("DPT_NOME"), FPromocaoInteligenteTO.DescritivoDepartamento);
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), FPromocaoInteligenteTO.CodigoItem);
            // The null-conditional keeps a null description from throwing here, and the same "$#$"
            // replacement as in MontaTO is applied before writing.
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro("ITN_DESCRITIVO"), FPromocaoInteligenteTO.DescritivoItem?.Replace("$#$", " "));
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro("PMI_PRECO_ANTERIOR"), FPromocaoInteligenteTO.PrecoAntigo);
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro("PMI_NOVO_PRECO"), FPromocaoInteligenteTO.PrecoNovo);            
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro("PMI_PERCENTUAL_VARIACAO"), FPromocaoInteligenteTO.PercentualDesconto);
            // Unlike the other fields, the future-price description is passed through NullAsDBNull
            // before becoming a parameter value.
            Parametros[ind++] = new SqlParameter(TabelaBase.GetParametro("PMI_DESC_PRECO_FUTURO"), Alnolor.Componentes.Metodos.NullAsDBNull(FPromocaoInteligenteTO.DescricaoPrecoFuturo));

            return Parametros;
        }

        /// <summary>
        /// Atualizar dados da TO
        /// </summary>
        /// <param name="dados">dados para atualização</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used. Any further rows in the DataSet are
            // ignored.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];                

                FPromocaoInteligenteTO = MontaTO(drAtual);
                // The base Codigo is kept in step with the loaded row so that navigation and later
                // saves refer to the same record as the TO.
                Codigo = drAtual[Chave].ToString();
            }
            else
            {
                // An empty result resets the TO to defaults and raises the empty-record event
                // inside LimpaCampos.
                LimpaCampos();
            }

            // This event is raised on both branches, so listeners are notified after a load and
            // after a reset.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Selecionar todos
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Delegates to the alias-based overload, which wraps the query in the shared
            // open/close pattern.
            return SelecionaTOs("selecionarTodos");
        }

        /// <summary>
        /// Same as SelecionaTOs, but the query alias returns DPA_DESCRICAO, which MontaTO then
        /// copies into DescricaoConfiguracaoDeteccao.
        /// </summary>
        public List<AbstractTO> SelecionaTOComDescConfiguracao()
        {
            return SelecionaTOs("selecionarTodosComDescricaoConfiguracao");
        }

        /// <summary>
        /// Returns every promotion row for one item in one department, or an empty list when the
        /// query returns no table or no rows.
        /// </summary>
        public List<AbstractTO> SelecionaTOsPorCodigoItemEDepartamento(int codItem, int codDepartamento)
        {
            bool conexaoEstavaAberta = false;

            // Records whether a caller already holds an open connection, so the finally block
            // closes only a connection opened here and leaves an outer unit of work intact.
            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            List<AbstractTO> retornoSelect = new List<AbstractTO>();

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    // While this method owns the connection, disconnected mode is switched off so
                    // the base Seleciona reuses the open connection.
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codItem);
                parametros[1] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), codDepartamento);

                DataSet ds = Seleciona("selecionarPorCodItemDepartamento", parametros);

                if (ds.Tables.Count > 0)
                {
                    for (int ind = 0; ind < ds.Tables[0].Rows.Count; ind++)
                    {
                        retornoSelect.Add(MontaTO(ds.Tables[0].Rows[ind]));
                    }
                }
            }
            finally
            {
                // Restores disconnected mode and closes only when this method opened the
                // connection. An exception from Seleciona still passes through after the cleanup.
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return retornoSelect;
        }
     
        /// <summary>
        /// Seleciona promocoes por código de item para exibição na manutenção (inclui promoções sem item associado).
        /// </summary>
        /// <param name="codigoItem">Código do item</param>
        /// <returns>Lista de TOs</returns>
        public List<AbstractTO> SelecionaPorCodigoItem(int codigoItem)
        {
            // Only the item code is sent as a parameter here. The query behind the alias decides
            // whether rows without an item are included.
            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            List<AbstractTO> retornoSelect = new List<AbstractTO>();

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codigoItem);

                DataSet ds = Seleciona("selecionarPorCodigoItem", parametros);

                if (ds.Tables.Count > 0)
                {
                    for (int ind = 0; ind < ds.Tables[0].Rows.Count; ind++)
                    {
                        retornoSelect.Add(MontaTO(ds.Tables[0].Rows[ind]));
                    }
                }
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return retornoSelect;
        }

        /// <summary>
        /// Returns the value of the "Quantidade" column from the first row, or 0 when the query
        /// returns no table or no row. VerificaESalvaPromocaoInteligente compares this count with
        /// the configuration's item limit.
        /// </summary>
        public int QuantidadeDePromocoesPorDepartamento(int codDepartamento)
        {
            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            int qtdPromocoes = 0;

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), codDepartamento);

                DataSet ds = Seleciona("selecionarQtdPorDepartamento", parametros);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count>0)
                {
                    // Convert.ToInt32 throws if the column holds DBNull, so the query is expected
                    // to always yield a number, for example a COUNT.
                    qtdPromocoes = Convert.ToInt32(ds.Tables[0].Rows[0]["Quantidade"]);
                }
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return qtdPromocoes;
        }

        /// <summary>
        /// Loads all promotions of a department. The replacement logic uses it both for a cached
        /// per-department snapshot and to collect item codes that must not be chosen again.
        /// </summary>
        public List<AbstractTO> SelecionaTOsPorDepartamento(int idDepartamento)
        {
            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            List<AbstractTO> retornoSelect = new List<AbstractTO>();

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), idDepartamento);

                DataSet ds = Seleciona("selecionarPromocaoPorDepartamento", parametros);

                if (ds.Tables.Count > 0)
                {
                    for (int ind = 0; ind < ds.Tables[0].Rows.Count; ind++)
                    {
                        retornoSelect.Add(MontaTO(ds.Tables[0].Rows[ind]));
                    }
                }
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return retornoSelect;
        }

        /// <summary>
        /// Loads every promotion that belongs to one detection configuration, using the same
        /// connection handling as the other selections.
        /// </summary>
        public List<AbstractTO> SelecionaTOsPorConfiguracao(int idConfiguracao)
        {
            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            List<AbstractTO> retornoSelect = new List<AbstractTO>();

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("DPA_CODIGO"), idConfiguracao);

                DataSet ds = Seleciona("selecionarPromocaoPorConfiguracao", parametros);

                if (ds.Tables.Count > 0)
                {
                    for (int ind = 0; ind < ds.Tables[0].Rows.Count; ind++)
                    {
                        retornoSelect.Add(MontaTO(ds.Tables[0].Rows[ind]));
                    }
                }
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return retornoSelect;
        }

        /// <summary>
        /// Worker for SelecionaPromocoesMaiorDescontoPorDeptos. It may open the connection, but it
        /// never closes it, so the public caller's finally block must do so using the same
        /// conexaoEstavaAberta flag.
        /// </summary>
        private List<AbstractTO> ProcessarSelecionaPromocoesMaiorDescontoPorDeptos(bool conexaoEstavaAberta, List<int> codDeptos, int quantidadeMaxima = 10)
        {
            List<AbstractTO> retornoSelect = new List<AbstractTO>();
            DataSet ds = new DataSet();

            if (!conexaoEstavaAberta)
            {
                AbreConexao();
                TrabalharDesconectado = false;
            }

            SqlParameter[] parametros = new SqlParameter[1];
            // Quantidade is a real SQL parameter, while the department codes are formatted into
            // the query text below because a list cannot bind to one parameter.
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("Quantidade"), quantidadeMaxima);

            string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarPromocoesMaiorDescontoPorDepto", Tipo);
            if (string.IsNullOrEmpty(query))
            {
                // When the alias has no query text, null is returned instead of an empty list, and
                // the public caller passes this null on.
                return null;
            }
            // The loaded query text holds a {0} placeholder that receives the comma-joined codes.
            // For example, departments [3, 8, 12] become "3,8,12".
            query = string.Format(query, string.Join(",", codDeptos));

            using (SqlCommand dbCommand = new SqlCommand(query, Conexao))
            {
                dbCommand.Parameters.AddRange(parametros);
                // The command timeout comes from the base class constant, just like the other
                // hand-built commands in this class.
                dbCommand.CommandTimeout = TIME_OUT_CMD_SQL;
                using (SqlDataAdapter dbda = new SqlDataAdapter(dbCommand))
                {
                    dbda.Fill(ds);
                }
            }

            if (ds.Tables.Count > 0)
            {
                for (int ind = 0; ind < ds.Tables[0].Rows.Count; ind++)
                {
                    retornoSelect.Add(MontaTO(ds.Tables[0].Rows[ind]));
                }
            }

            return retornoSelect;
        }

        /// <summary>
        /// Changes the stored item description on promotion rows for one item code. It returns true
        /// whenever Executa does not throw, since its result is not inspected, and any exception
        /// propagates after the cleanup.
        /// </summary>
        public bool AlterarDescricaoItem(int codItem, string novaDescricao)
        {
            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            bool retorno = false;

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[2];
                // The parameter order here is description, then code. The query behind
                // "atualizarDescricaoItem" binds them by name, so the order does not matter there.
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("ITN_DESCRITIVO"), novaDescricao);
                parametros[1] = new SqlParameter(TabelaBase.GetParametro("ITN_CODIGO"), codItem);

                Executa("atualizarDescricaoItem", parametros, false);

                retorno = true;
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return retorno;
        }

        /// <summary>
        /// Department counterpart of AlterarDescricaoItem. It updates DPT_NOME for one department
        /// code and returns true unless Executa throws.
        /// </summary>
        public bool AlterarDescricaoDepto(int codDepto, string novaDescricao)
        {
            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            bool retorno = false;

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("DPT_NOME"), novaDescricao);
                parametros[1] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), codDepto);

                Executa("atualizarDescricaoDepto", parametros, false);

                retorno = true;
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return retorno;
        }

        /// <summary>
        /// Returns null when the list is null or empty, before touching the connection, because an
        /// empty join would leave nothing to format into the query text.
        /// </summary>
        public List<AbstractTO> SelecionaPromocoesMaiorDescontoPorDeptos(List<int> codDeptos, int quantidadeMaxima = 10)
        {
            if (codDeptos == null || (codDeptos != null && codDeptos.Count <= 0))
            {
                return null;
            }

            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            List<AbstractTO> retornoSelect = new List<AbstractTO>();

            try
            {
                // The worker opens the connection if needed, while the finally below closes it. An
                // opened connection is therefore closed even when the worker returns null or
                // throws.
                retornoSelect = ProcessarSelecionaPromocoesMaiorDescontoPorDeptos(conexaoEstavaAberta, codDeptos, quantidadeMaxima);
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return retornoSelect;
        }

        /// <summary>
        /// Runs the query text loaded from "excluirTodasPromocoes" through the string overload of
        /// Executa. Any non-negative affected-row count, including zero, counts as success.
        /// </summary>
        public bool ExcluirTodasPromocoes()
        {
            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                string query = LeitorQuery.ObtemInstancia().ObtemQuery("excluirTodasPromocoes", Tipo);
                int result = Executa(query);
                // The return inside the try still runs the finally block, so the connection is
                // closed before the result reaches the caller.
                return result >= 0;
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }
        }

        /// <summary>
        /// Deletes the promotions matching one configuration and one department. As with the other
        /// deletions, zero affected rows still returns true.
        /// </summary>
        public bool ExcluirPromocoesCfgDepartamento(int codConfiguracao, int codDepartamento)
        {
            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("DPA_CODIGO"), codConfiguracao);
                parametros[1] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), codDepartamento);

                int result = Executa("excluirPorCfgDepartamento", parametros, false);
                return result >= 0;
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }
        }

        /// <summary>
        /// Removes promotions older than the given limit. The comparison with dataLimite is done by
        /// the query behind "excluirPromocoesAntigas".
        /// </summary>
        public bool ExcluirPromocoesAntigas(DateTime dataLimite)
        {
            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("DataLimite"), dataLimite);

                int result = Executa("excluirPromocoesAntigas", parametros, false);
                return result >= 0;
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }
        }

        /// <summary>
        /// Passes the configuration and the number of rows to delete to the query. The result is
        /// true whenever the reported count is non-negative.
        /// </summary>
        public bool ExcluirNPromocoesMenorDesconto(int idConfiguracao, int quantidadeExclusao)
        {
            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("DPA_CODIGO"), idConfiguracao);
                parametros[1] = new SqlParameter(TabelaBase.GetParametro("Quantidade"), quantidadeExclusao);

                //a regra do 'delete' vai estar dentro da query em questão
                int result = Executa("excluirNPromocoesMenoresDesconto", parametros, false);
                return result >= 0;
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }
        }

        /// <summary>
        /// Builds a fresh FPromocaoInteligenteTO from the given promotion and price-history record
        /// and sets NovoRegistro, which is everything Salva needs. The caller's
        /// promocaoInteligenteTO is only read here.
        /// </summary>
        private void AtualizarTOParaSalvar(bool novoRegistro,
                                           HistPrecoTO histPrecoTO,
                                           PromocaoInteligenteTO promocaoInteligenteTO,
                                           DeteccaoPromoAutNegocio deteccaoPromoAutNegocio,
                                           DeteccaoPromoAutTO configDeteccao)
        {
            NovoRegistro = novoRegistro;

            // Preservar o código (necessário para UPDATE)
            FPromocaoInteligenteTO = new PromocaoInteligenteTO();
            FPromocaoInteligenteTO.Codigo = promocaoInteligenteTO.Codigo;

            // Validity always starts at the current time, and the end date comes from the
            // detection configuration's validity rule applied to that start.
            FPromocaoInteligenteTO.DataInicio = DateTime.Now;
            FPromocaoInteligenteTO.DataFim = deteccaoPromoAutNegocio.CalculaDatavigenciaPromocao(FPromocaoInteligenteTO.DataInicio, configDeteccao, false);
            FPromocaoInteligenteTO.CodigoConfiguracaoDeteccao = promocaoInteligenteTO.CodigoConfiguracaoDeteccao;
            FPromocaoInteligenteTO.CodigoDepartamento = promocaoInteligenteTO.CodigoDepartamento;
            FPromocaoInteligenteTO.DescritivoDepartamento = promocaoInteligenteTO.DescritivoDepartamento;
            FPromocaoInteligenteTO.CodigoItem = promocaoInteligenteTO.CodigoItem;
            FPromocaoInteligenteTO.DescritivoItem = promocaoInteligenteTO.DescritivoItem;
            // Prices and the future-price description always come from the price-history record,
            // never from the stored promotion, so an update refreshes them to the latest change.
            FPromocaoInteligenteTO.PrecoAntigo = histPrecoTO.PrecoAnterior;
            FPromocaoInteligenteTO.PrecoNovo = histPrecoTO.PrecoNovo;
            FPromocaoInteligenteTO.DescricaoPrecoFuturo = histPrecoTO.DescricaoPrecoFuturo;
            
            // Processar valor absoluto
            if (histPrecoTO.PercentualVariacao >= 0)
            {
                FPromocaoInteligenteTO.PercentualDesconto = histPrecoTO.PercentualVariacao;
            }
            else
            {
                FPromocaoInteligenteTO.PercentualDesconto = histPrecoTO.PercentualVariacao * -1;
            }
        }

        /// <summary>
        /// Returns false when there is no configuration, which also keeps callers from
        /// dereferencing a null configuration later. Otherwise the minimum is negated and compared
        /// as a price drop: with PercentualMinimo 10 the limit is -10, so -12 qualifies and -8 does
        /// not.
        /// </summary>
        private bool ValidarVariacaoMinima(DeteccaoPromoAutTO configDeteccao, DeteccaoPromoAutNegocio deteccaoPromoAutNegocio, HistPrecoTO histPrecoTO)
        {
            if (configDeteccao == null)
            {
                return false;
            }

            decimal percentualMinimo = Convert.ToDecimal(configDeteccao.PercentualMinimo) * -1;

            return histPrecoTO.PercentualVariacao <= percentualMinimo;
        }

        /// <summary>
        /// Excluir uma promoção automática procurar um candidato substituto para exclusão com todas as configurações de detecção
        /// </summary>
        /// <param name="conexaoEstavaAberta">indica se a conexão de base já estava aberta antes do próprio método</param>
        /// <returns>indica se a operação foi bem-sucedida ou não.</returns>
        public bool ExcluirPromocaoProcurandoCandidatoSubstitutoTodas(bool conexaoEstavaAberta)
        {
            // Converts every code from SelecionaApenasCodigos to an integer, so a non-numeric
            // Codigo throws here, and hands the full list to the substitution routine.
            List<AbstractTO> promocoes = new List<AbstractTO>();
            promocoes = SelecionaApenasCodigos();
            return ExcluirPromocaoProcurandoCandidatoSubstituto(conexaoEstavaAberta, promocoes.Select(x => Convert.ToInt32(x.Codigo)).ToList());
        }

        /// <summary>
        /// Excluir uma promoção automática procurar um candidato substituto para as promoções informadas
        /// </summary>
        /// <param name="conexaoEstavaAberta">indica se a conexão de base já estava aberta antes do próprio método</param>
        /// <param name="codigoPromocoesParaApagar">códigos das promoções para apagar e programar candidatos substitutos.</param>
        /// <returns>indica se a operação foi bem sucedida ou não.</returns>
        public bool ExcluirPromocaoProcurandoCandidatoSubstituto(bool conexaoEstavaAberta,
                                                                 List<int> codigoPromocoesParaApagar)
        {
            // Tracks whether a connection is open after this point. Helpers called below receive
            // it so they neither open a second connection nor close the one owned here.
            bool conexaoEstaAgora = conexaoEstavaAberta;

            if (codigoPromocoesParaApagar == null || codigoPromocoesParaApagar.Count <= 0)
            {
                // An empty request counts as success without opening a connection.
                return true;
            }

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                    conexaoEstaAgora = true;
                }

                // 1. Buscar as promoções candidatas a exclusão.
                List<PromocaoInteligenteTO> promocoesParaApagar = SelecionarPromocoesComBaseEmCodigos(conexaoEstaAgora, codigoPromocoesParaApagar);

                // Se nenhuma promoção foi encontrada, não tem nada a fazer.
                if(promocoesParaApagar == null || promocoesParaApagar.Count == 0)
                {
                    // When none of the codes match stored rows, nothing is deleted and the call
                    // still returns true.
                    return true;
                }

                // 2. Agrupar promoções por configuração de detecção
                Dictionary<int, List<PromocaoInteligenteTO>> promocoesPorCfgDeteccao =
                    AgruparPromocoesPorConfiguracao(promocoesParaApagar);

                // Caches per department and per configuration are created once per call, so
                // repeated departments or configurations are read from the database only once
                // during the loop.
                Dictionary<int, List<AbstractTO>> promocoesExistentesPorDepto = new Dictionary<int, List<AbstractTO>>();
                Dictionary<int, DeteccaoPromoAutTO> dictConfigPromocao = new Dictionary<int, DeteccaoPromoAutTO>();

                // Every return inside this scope except the one after Complete leaves the
                // transaction incomplete. Disposing a TransactionScope without Complete rolls the
                // work back, so replacements saved before a failure are not kept.
                using (var scope = new TransactionScope())
                {
                    using (DeteccaoPromoAutNegocio deteccaoPromoAutNegocio = new DeteccaoPromoAutNegocio(NumeroUnidadeNegocio))
                    using (HistPrecoNegocio histPrecoNegocio = new HistPrecoNegocio(NumeroUnidadeNegocio))
                    {

                        // 3. Processar cada promoção por configuração de detecção
                        if (!ProcessarPromocoesParaSubstituicao(promocoesPorCfgDeteccao, promocoesExistentesPorDepto,
                                                                dictConfigPromocao, deteccaoPromoAutNegocio, histPrecoNegocio))
                        {
                            // A failed save of any replacement ends the whole operation before the
                            // originals are deleted.
                            return false;
                        }
                        else if (ExcluirPromocoesComBaseEmCodigos(conexaoEstaAgora, codigoPromocoesParaApagar))
                        {
                            scope.Complete();
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }
        }

        /// <summary>
        /// Groups promotions by detection configuration code. For example, promotions with
        /// configurations 1, 1 and 4 produce key 1 with two entries and key 4 with one.
        /// </summary>
        private Dictionary<int, List<PromocaoInteligenteTO>> AgruparPromocoesPorConfiguracao(
            List<PromocaoInteligenteTO> promocoes)
        {
            return promocoes.GroupBy(p => p.CodigoConfiguracaoDeteccao)
                           .ToDictionary(g => g.Key, g => g.ToList());
        }

        private bool ProcessarPromocoesParaSubstituicao(
            Dictionary<int, List<PromocaoInteligenteTO>> promocoesPorCfgDeteccao,
            Dictionary<int, List<AbstractTO>> promocoesExistentesPorDepto,
            Dictionary<int, DeteccaoPromoAutTO> dictConfigPromocao,
            DeteccaoPromoAutNegocio deteccaoPromoAutNegocio,
            HistPrecoNegocio histPrecoNegocio)
        {
            // Each group is handled with its own configuration. When a configuration no longer
            // exists it is skipped, so its promotions get no replacement but are still deleted
            // later by code.
            foreach (var configPromocao in promocoesPorCfgDeteccao)
            {
                // Obter configuração (do cache ou da base)
                DeteccaoPromoAutTO configDeteccao = ObterOuAdicionarConfiguracao(
                    dictConfigPromocao,
                    configPromocao.Key,
                    deteccaoPromoAutNegocio);

                if (configDeteccao != null)
                {
                    // Propriedade usada para evitar a inclusão de produtos já existentes na promoções apagadas.
                    List<int> codigosItensExistentes = new List<int>();

                    // Processar promoções desta configuração
                    foreach (var promocaoInteligenteTO in configPromocao.Value)
                    {
                        // Obter promoções do departamento (do cache ou da base)
                        List<AbstractTO> promocoesExistentes = ObterOuAdicionarPromocoesDepartamento(
                            promocoesExistentesPorDepto,
                            promocaoInteligenteTO.CodigoDepartamento);

                        // Processar candidato substituto
                        if (!ProcessarCandidatoSubstituto(
                            promocaoInteligenteTO,
                            promocoesExistentes,
                            configDeteccao,
                            deteccaoPromoAutNegocio,
                            histPrecoNegocio,
                            codigosItensExistentes))
                        {
                            // Stops at the first failed save, so the caller skips the deletion and
                            // lets the scope roll back.
                            return false;
                        }
                    }

                }
            }

            return true;
        }

        private DeteccaoPromoAutTO ObterOuAdicionarConfiguracao(
            Dictionary<int, DeteccaoPromoAutTO> dictConfigPromocao,
            int codigoConfiguracao,
            DeteccaoPromoAutNegocio deteccaoPromoAutNegocio)
        {
            // Only found configurations are cached. A missing one is looked up again if the same
            // code comes back, which cannot happen within one grouped pass.
            if (!dictConfigPromocao.TryGetValue(codigoConfiguracao, out var configDeteccao))
            {
                configDeteccao = deteccaoPromoAutNegocio.SelecionaPorCodigo(codigoConfiguracao);
                if (configDeteccao != null)
                {
                    dictConfigPromocao[codigoConfiguracao] = configDeteccao;
                }
            }

            return configDeteccao;
        }

        private List<AbstractTO> ObterOuAdicionarPromocoesDepartamento(
            Dictionary<int, List<AbstractTO>> promocoesExistentesPorDepto,
            int codigoDepartamento)
        {
            // The first request for a department loads its promotions and stores the list, even
            // when it is empty. Later requests reuse that snapshot without seeing rows added
            // afterwards.
            if (!promocoesExistentesPorDepto.TryGetValue(codigoDepartamento, out var promocoesExistentes))
            {
                promocoesExistentes = SelecionaTOsPorDepartamento(codigoDepartamento);
                promocoesExistentesPorDepto[codigoDepartamento] = promocoesExistentes;
            }

            return promocoesExistentes;
        }

        /// <summary>
        /// Looks for one replacement for a promotion being removed. It excludes every item already
        /// promoted in the department or already chosen in this group, saves the best candidate
        /// found, and returns false only when that save fails.
        /// </summary>
        private bool ProcessarCandidatoSubstituto(
            PromocaoInteligenteTO promocaoInteligenteTO,
            List<AbstractTO> promocoesExistentes,
            DeteccaoPromoAutTO configDeteccao,
            DeteccaoPromoAutNegocio deteccaoPromoAutNegocio,
            HistPrecoNegocio histPrecoNegocio,
            List<int> codigosItensExistentes)
        {
            DateTime dataMaxima = deteccaoPromoAutNegocio.CalculaDatavigenciaPromocao(DateTime.Now, configDeteccao, true);
            // The cast assumes every entry of the department list is a PromocaoInteligenteTO,
            // which holds because those lists are filled through MontaTO.
            List<int> codigosItensExistentesNoBanco = promocoesExistentes.Select(x => (x as PromocaoInteligenteTO).CodigoItem).ToList();
            HistPrecoTO histPrecoTO = null;

            // Adicionar também os itens já processados nas promoções apagadas já processadas
            if (codigosItensExistentes != null)
            {
                // Merges the items already chosen in this run without duplicates. For example,
                // stored items [10, 20] plus chosen [20, 35] give [10, 20, 35].
                foreach(int codigo in codigosItensExistentes)
                {
                    if (!codigosItensExistentesNoBanco.Contains(codigo))
                    {
                        codigosItensExistentesNoBanco.Add(codigo);
                    }
                }
            }

            // Buscar candidato à promoção
            histPrecoTO = histPrecoNegocio.SelecionaCandidatoPromocao(
                codigosItensExistentesNoBanco,
                promocaoInteligenteTO.CodigoDepartamento,
                dataMaxima);

            // No candidate, or one whose drop is smaller than the configured minimum, leaves the
            // slot empty and still returns true.
            if (histPrecoTO != null && ValidarVariacaoMinima(configDeteccao, deteccaoPromoAutNegocio, histPrecoTO))
            {
                // Adicionar o código do item a listar de códigos exisentes já usados em promoções substituição.
                codigosItensExistentes.Add(histPrecoTO.CodigoItem.Value);

                // The grouped promotion object itself is changed so that AtualizarTOParaSalvar
                // copies the new item together with the old code, department and configuration.
                promocaoInteligenteTO.CodigoItem = histPrecoTO.CodigoItem.Value;
                promocaoInteligenteTO.DescritivoItem = histPrecoTO.DescritivoItem;
                AtualizarTOParaSalvar(true, histPrecoTO, promocaoInteligenteTO, deteccaoPromoAutNegocio, configDeteccao);

                // Salva works on FPromocaoInteligenteTO as just rebuilt, with NovoRegistro set to
                // true.
                if (!Salva())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Obter promoções com base nos códigos das promoções.
        /// </summary>
        /// <param name="conexaoEstavaAberta">indica se a conexão de base já estava aberta antes do próprio método</param>
        /// <param name="codigoPromocoesParaSelecionar">códigos das promoções a serem 'recuperadas'</param>
        /// <returns></returns>
        public List<PromocaoInteligenteTO> SelecionarPromocoesComBaseEmCodigos(bool conexaoEstavaAberta, 
                                                                               List<int> codigoPromocoesParaSelecionar)
        {
            List<PromocaoInteligenteTO> retornoSelect = new List<PromocaoInteligenteTO>();
            DataSet ds = new DataSet();

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarPromocoesInteligentesPorCodigos", Tipo);
                if (string.IsNullOrEmpty(query))
                {
                    return null;
                }
                // Codes are joined with commas into the {0} placeholder of the loaded query. For
                // example, [101, 102] becomes "101,102".
                query = string.Format(query, string.Join(",", codigoPromocoesParaSelecionar));

                using (SqlCommand dbCommand = new SqlCommand(query, Conexao))
                {
                    dbCommand.CommandTimeout = TIME_OUT_CMD_SQL;
                    using (SqlDataAdapter dbda = new SqlDataAdapter(dbCommand))
                    {
                        dbda.Fill(ds);
                    }
                }

                if (ds.Tables.Count > 0)
                {
                    for (int ind = 0; ind < ds.Tables[0].Rows.Count; ind++)
                    {
                        retornoSelect.Add(MontaTO(ds.Tables[0].Rows[ind]));
                    }
                }

                return retornoSelect;
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }
        }

        /// <summary>
        /// Somente exclui as promoções pelos códigos informados.
        /// </summary>
        /// <param name="conexaoEstavaAberta">indica se a conexão de base já estava aberta antes do próprio método</param>
        /// <param name="codigoPromocoesParaApagar">códigos das promoções a serem excluídas</param>
        /// <returns></returns>
        public bool ExcluirPromocoesComBaseEmCodigos(bool conexaoEstavaAberta, List<int> codigoPromocoesParaApagar)
        {
            int result = 0;

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                string query = LeitorQuery.ObtemInstancia().ObtemQuery("excluirPromocoesInteligentesPorCodigos", Tipo);
                if (string.IsNullOrEmpty(query))
                {
                    // A missing query text is reported as failure instead of throwing, and the
                    // finally block still closes a connection opened here.
                    return false;
                }
                query = string.Format(query, string.Join(",", codigoPromocoesParaApagar));

                using (SqlCommand dbCommand = new SqlCommand(query, Conexao))
                {
                    dbCommand.CommandTimeout = TIME_OUT_CMD_SQL;
                    result = dbCommand.ExecuteNonQuery();
                }
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            // For example, three codes with only two rows deleted returns false. Duplicate codes
            // in the list also make Count larger than the rows removed.
            return result == codigoPromocoesParaApagar.Count;
        }

        /// <summary>
        /// Handles an existing promotion after a new price change. If the drop still meets the
        /// minimum, the promotion is updated in place. Otherwise it is deleted and the department's
        /// best remaining candidate, if any, is inserted in its place.
        /// </summary>
        private bool AtualizarPromocaoExistente(HistPrecoTO histPrecoTO,
                                                PromocaoInteligenteTO promocaoInteligenteTO,
                                                ItemTO itemTO,
                                                DeteccaoPromoAutNegocio deteccaoPromoAutNegocio,
                                                DeteccaoPromoAutTO configDeteccao)
        {
            if (this.ValidarVariacaoMinima(configDeteccao, deteccaoPromoAutNegocio, histPrecoTO))
            {
                // NovoRegistro is false here, so Salva treats the record as an update of the
                // existing code with the new prices and validity.
                AtualizarTOParaSalvar(false, histPrecoTO, promocaoInteligenteTO, deteccaoPromoAutNegocio, configDeteccao);
                return this.Salva();
            }
            else
            {
                // A TO holding only the code is enough for the delete, since the rest of the row
                // is not needed to identify it.
                FPromocaoInteligenteTO = new PromocaoInteligenteTO();
                FPromocaoInteligenteTO.Codigo = promocaoInteligenteTO.Codigo;

                if (this.Exclui())
                {
                    // The department promotions are read after the deletion, so the removed row is
                    // no longer among them.
                    List<AbstractTO> todosItensMesmoDepto = this.SelecionaTOsPorDepartamento(histPrecoTO.Codigo_Departamento.Value);
                    if (todosItensMesmoDepto != null && todosItensMesmoDepto.Count > 0)
                    {
                        List<int> codigoItensMesmoDepto = todosItensMesmoDepto.Select(x => ((x as PromocaoInteligenteTO).CodigoItem)).ToList();
                        // The current item is added to the exclusion list so the item that just
                        // fell below the minimum is not chosen again as its own replacement.
                        if (!codigoItensMesmoDepto.Contains(itemTO.CodigoInt))
                        {
                            codigoItensMesmoDepto.Add(itemTO.CodigoInt);
                        }

                        DateTime dataMaxima = deteccaoPromoAutNegocio.CalculaDatavigenciaPromocao(System.DateTime.Now, configDeteccao, true);

                        using (HistPrecoNegocio histPrecoNegocio = new HistPrecoNegocio(base.NumeroUnidadeNegocio))
                        {
                            HistPrecoTO maiorVariacao = histPrecoNegocio.SelecionaCandidatoPromocao(codigoItensMesmoDepto, histPrecoTO.Codigo_Departamento.Value, dataMaxima);
                            if (maiorVariacao != null && ValidarVariacaoMinima(configDeteccao, deteccaoPromoAutNegocio, maiorVariacao))
                            {
                                promocaoInteligenteTO.CodigoItem = maiorVariacao.CodigoItem.Value;
                                promocaoInteligenteTO.DescritivoItem = maiorVariacao.DescritivoItem;
                                AtualizarTOParaSalvar(true, maiorVariacao, promocaoInteligenteTO, deteccaoPromoAutNegocio, configDeteccao);
                                return this.Salva();
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // When the department has no promotions left after the deletion, no
                        // replacement is searched for and the result is true.
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Picks the configuration for an existing promotion. It first tries the promotion's own
        /// configuration and otherwise the one for the item's department, then hands off to
        /// AtualizarPromocaoExistente. With no configuration at all, the promotion is deleted.
        /// </summary>
        private bool VerificarSeAtualizaOuExcluiPromocao(HistPrecoTO histPrecoTO,
                                                         PromocaoInteligenteTO promocaoInteligenteTO,
                                                         ItemTO itemTO)
        {
            using (DeteccaoPromoAutNegocio deteccaoPromoAutNegocio = new DeteccaoPromoAutNegocio(NumeroUnidadeNegocio))
            {

                DeteccaoPromoAutTO configDeteccao = deteccaoPromoAutNegocio.SelecionaPorCodigo(promocaoInteligenteTO.CodigoConfiguracaoDeteccao);

                if (configDeteccao != null)
                {
                    return this.AtualizarPromocaoExistente(histPrecoTO, promocaoInteligenteTO, itemTO, deteccaoPromoAutNegocio, configDeteccao);
                }

                configDeteccao = deteccaoPromoAutNegocio.SelecionaPorDepartamento(itemTO.CodDepartamento);

                if (configDeteccao == null)
                {
                    this.FPromocaoInteligenteTO = new PromocaoInteligenteTO();
                    this.FPromocaoInteligenteTO.Codigo = promocaoInteligenteTO.Codigo;

                    // The result of Exclui is ignored on this branch, so the method reports true
                    // even if the delete fails.
                    this.Exclui();
                    return true;
                }
                else
                {
                    return AtualizarPromocaoExistente(histPrecoTO, promocaoInteligenteTO, itemTO, deteccaoPromoAutNegocio, configDeteccao);
                }
            }
        }

        /// <summary>
        /// Fills the identity fields of a new promotion from the configuration, item and
        /// price-history record. Codigo, DataFim, prices and discount stay unset until
        /// AtualizarTOParaSalvar copies this TO and fills them.
        /// </summary>
        private PromocaoInteligenteTO PrepararParaIncluir(DeteccaoPromoAutTO configDeteccao, ItemTO itemTO, HistPrecoTO histPrecoTO)
        {           
            PromocaoInteligenteTO promocaoInteligenteTO = new PromocaoInteligenteTO
            {
                DataInicio = DateTime.Now,
                CodigoConfiguracaoDeteccao = Convert.ToInt32(configDeteccao.Codigo),
                CodigoDepartamento = histPrecoTO.Codigo_Departamento.Value,
                DescritivoDepartamento = histPrecoTO.DescritivoDepartamento,
                CodigoItem = itemTO.CodigoInt,
                DescritivoItem = itemTO.Descricao,
                DescricaoPrecoFuturo = histPrecoTO.DescricaoPrecoFuturo,
            };

            return promocaoInteligenteTO;
        }

        /// <summary>
        /// Runs when the department already holds its maximum number of promotions. The weakest
        /// stored promotion is replaced only if the new price drop is larger than its discount.
        /// </summary>
        private bool ProcessarPromocaoComMenorDesconto(HistPrecoTO histPrecoTO, 
                                                       DeteccaoPromoAutTO configDeteccao, 
                                                       ItemTO itemTO, 
                                                       DeteccaoPromoAutNegocio deteccaoPromoAutNegocio)
        {
            PromocaoInteligenteTO menorVariacaoNoBanco = SelecionarPromocaoMenorDescontoPorDepartamento(histPrecoTO.Codigo_Departamento.Value);

            if (menorVariacaoNoBanco != null)
            {
                // Stored discounts are positive, so negating one turns it back into a variation
                // that can be compared with PercentualVariacao. For example, a stored 5 becomes
                // -5. Against a new variation of -12, -5 > -12 is true and the promotion is
                // replaced. Against -3 it is false and nothing changes.
                menorVariacaoNoBanco.PercentualDesconto = menorVariacaoNoBanco.PercentualDesconto * -1;

                if (menorVariacaoNoBanco.PercentualDesconto > histPrecoTO.PercentualVariacao)
                {
                    // Excluir a de menor desconto
                    FPromocaoInteligenteTO = new PromocaoInteligenteTO();
                    FPromocaoInteligenteTO.Codigo = menorVariacaoNoBanco.Codigo;

                    if (this.Exclui())
                    {
                        // Preparar a nova promoção
                        PromocaoInteligenteTO promocaoInteligenteTONova = PrepararParaIncluir(configDeteccao,
                                                                                              itemTO,
                                                                                              histPrecoTO);
                        AtualizarTOParaSalvar(true, histPrecoTO, promocaoInteligenteTONova, deteccaoPromoAutNegocio, configDeteccao);
                        return this.Salva();
                    }
                    else
                    {
                        return false;
                    }
                }
                // When the new drop is not larger, the existing promotions stay as they are and
                // the result is still true.
                return true;
            }

            // Returns false when the department is at its limit but no lowest-discount promotion
            // could be read.
            return false;
        }

        /// <summary>
        /// Verificar se o itemTO passado como parâmetro é promoção inteligente e salvar
        /// </summary>
        /// <param name="itemTO">item a verificar</param>
        public bool VerificaESalvaPromocaoInteligente(HistPrecoTO histPrecoTO, ItemTO itemTO)
        {
            if (histPrecoTO == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(histPrecoTO.DescritivoItem))
            {
                return false;
            }

            // Verificar se já existe uma promoção para o código de item (a mesma pode ter sido criada manualmente no TEF)
            List<AbstractTO> itensExistenteList = SelecionaTOsPorCodigoItemEDepartamento(histPrecoTO.CodigoItem.Value, histPrecoTO.Codigo_Departamento.Value);
            if (itensExistenteList != null && itensExistenteList.Count > 0)
            {
                PromocaoInteligenteTO promocaoInteligenteTONoBanco = (PromocaoInteligenteTO)itensExistenteList[0];
                return VerificarSeAtualizaOuExcluiPromocao(histPrecoTO, promocaoInteligenteTONoBanco, itemTO);
            }

            // Caso contrário, processar nova promoção
            using (DeteccaoPromoAutNegocio deteccaoPromoAutNegocio = new DeteccaoPromoAutNegocio(NumeroUnidadeNegocio))
            {
                DeteccaoPromoAutTO configDeteccao = deteccaoPromoAutNegocio.SelecionaPorDepartamento(histPrecoTO.Codigo_Departamento.Value);

                // ValidarVariacaoMinima returns false for a null configuration, which also keeps
                // the QtdMaximaItens access below from reaching a null reference.
                if (ValidarVariacaoMinima(configDeteccao, deteccaoPromoAutNegocio, histPrecoTO))
                {
                    // For example, with QtdMaximaItens 5, a department with 4 promotions gets a
                    // new one directly, while one with 5 goes through the lowest-discount
                    // replacement.
                    if (QuantidadeDePromocoesPorDepartamento(histPrecoTO.Codigo_Departamento.Value) < configDeteccao.QtdMaximaItens)
                    {
                        PromocaoInteligenteTO promocaoInteligenteTONova = PrepararParaIncluir(configDeteccao, itemTO, histPrecoTO);
                        AtualizarTOParaSalvar(true, histPrecoTO, promocaoInteligenteTONova, deteccaoPromoAutNegocio, configDeteccao);
                        return this.Salva();
                    }
                    else
                    {
                        return ProcessarPromocaoComMenorDesconto(histPrecoTO, configDeteccao, itemTO, deteccaoPromoAutNegocio);
                    }
                }
            }

            // A drop below the minimum, or a department without a configuration, creates nothing
            // and returns true.
            return true;
        }

        /// <summary>
        /// Runs the query behind the given alias with no parameters and maps every row of the first
        /// table. Both parameterless selections share this method.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string queryAlias)
        {
            bool conexaoEstavaAberta = false;

            if (Conexao != null && Conexao.State == ConnectionState.Open)
            {
                conexaoEstavaAberta = true;
            }

            List<AbstractTO> retornoSelect = new List<AbstractTO>();

            try
            {
                if (!conexaoEstavaAberta)
                {
                    AbreConexao();
                    TrabalharDesconectado = false;
                }

                DataSet ds = Seleciona(queryAlias);

                if (ds.Tables.Count > 0)
                {
                    for (int ind = 0; ind < ds.Tables[0].Rows.Count; ind++)
                    {
                        retornoSelect.Add(MontaTO(ds.Tables[0].Rows[ind]));
                    }
                }
            }
            finally
            {
                if (!conexaoEstavaAberta)
                {
                    TrabalharDesconectado = true;
                    FinalizaConexao();
                }
            }

            return retornoSelect;
        }

        /// <summary>
        /// Auxiliar para obter o candidato a promoção a partir da query
        /// </summary>
        /// <param name="codigoDepartamento">código do departamento</param>
        /// <returns></returns>
        public PromocaoInteligenteTO SelecionarPromocaoMenorDescontoPorDepartamento(int codigoDepartamento)
        {
            PromocaoInteligenteTO retornoTO = null;
            using (DataSet dsConsulta = new DataSet())
            {
                // Opens the connection through AbreConexaoParaMetodo. Unlike the other methods,
                // this one has no matching finally block that closes it.
                AbreConexaoParaMetodo();

                // Obter o comando sql a ser executado
                string queryAlias = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarPromocaoComMenorDescontoPorDepartamento", Tipo);

                // Recuperar os parâmetros
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), codigoDepartamento);

                // The query text is compared with String.Empty, so only an empty string skips the
                // command.
                if (queryAlias != String.Empty)
                {
                    using (SqlCommand dbCommand = new SqlCommand(queryAlias, Conexao))
                    {
                        dbCommand.Parameters.AddRange(parametros);
                        dbCommand.CommandTimeout = TIME_OUT_CMD_SQL;
                        using (SqlDataAdapter dbda = new SqlDataAdapter(dbCommand))
                        {
                            dbda.Fill(dsConsulta);
                        }
                    }

                    if (dsConsulta.Tables.Count > 0)
                    {
                        if (dsConsulta.Tables[0].Rows.Count > 0)
                        {
                            retornoTO = MontaTO(dsConsulta.Tables[0].Rows[0]);
                        }
                    }
                }
            }
            return retornoTO;
        }

        /// <summary>
        /// Retorna um TO com seus valores em branco
        /// </summary>
        /// <returns>retorna um TO</returns>
        public PromocaoInteligenteTO ValorPadrao()
        {
            // Resets the existing shared instance in place instead of creating a new one, and
            // returns that same reference. Anyone holding FPromocaoInteligenteTO sees the cleared
            // values.
            FPromocaoInteligenteTO.Codigo = string.Empty;
            FPromocaoInteligenteTO.DataInicio = DateTime.Now;
            FPromocaoInteligenteTO.DataFim = DateTime.Now;
            FPromocaoInteligenteTO.CodigoConfiguracaoDeteccao = 0;
            FPromocaoInteligenteTO.CodigoDepartamento = 0;
            FPromocaoInteligenteTO.DescritivoDepartamento = "";
            FPromocaoInteligenteTO.CodigoItem = 0;            
            FPromocaoInteligenteTO.DescritivoItem = "";
            FPromocaoInteligenteTO.PrecoAntigo = 0;
            FPromocaoInteligenteTO.PrecoNovo = 0;
            FPromocaoInteligenteTO.PercentualDesconto = 0;
            FPromocaoInteligenteTO.DescricaoPrecoFuturo = null;

            return FPromocaoInteligenteTO;
        }

        /// <summary>
        /// Limpar todos os campos da classe
        /// </summary>
        public override void LimpaCampos()
        {
            // The TO is reset before the base Codigo, and the empty-record event comes last, so
            // listeners see a fully cleared state.
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        #endregion

        #region Implementação ICadastro

        /// <summary>
        /// The explicit ICadastro members below forward each interface property and method to the
        /// member of the same name inherited from the base class, without extra logic.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return ValorCampoSequencial; }
            set { ValorCampoSequencial = value; }
        }

        string ICadastro.IndiceAtual
        {
            get { return IndiceAtual; }
            set { IndiceAtual = value; }
        }

        bool ICadastro.NovoRegistro
        {
            get { return NovoRegistro; }
            set { NovoRegistro = value; }
        }

        string ICadastro.Chave
        {
            get { return Chave; }
            set { Chave = value; }
        }

        string ICadastro.MensagemErroCadastro
        {
            get { return MensagemErroCadastro; }
            set { MensagemErroCadastro = value; }
        }

        Exception ICadastro.UltimaExcecao
        {
            get { return UltimaExcecao; }
            set { UltimaExcecao = value; }
        }

        string ICadastro.Ordem
        {
            get { return Ordem; }
            set { Ordem = value; }
        }

        string ICadastro.CamposCadastro
        {
            get { return CamposCadastro; }
            set { CamposCadastro = value; }
        }

        string ICadastro.Join
        {
            get { return Join; }
            set { Join = value; }
        }

        string ICadastro.GroupBy
        {
            get { return GroupBy; }
            set { GroupBy = value; }
        }

        bool ICadastro.UtilizaSP
        {
            get { return UtilizaSP; }
            set { UtilizaSP = value; }
        }

        bool ICadastro.RealizaAuditoria
        {
            get { return RealizaAuditoria; }
            set { RealizaAuditoria = value; }
        }

        string ICadastro.NomeCampoSequencial
        {
            get { return NomeCampoSequencial; }
            set { NomeCampoSequencial = value; }
        }

        /// <summary>
        /// Navigation and listing calls from the interface pass their transaction and isolation
        /// flags straight to the base implementation.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return ValidaChave(Codigo);
        }

        #endregion

        #region Implementação IAcessoBanco

        /// <summary>
        /// The explicit IAcessoBanco members forward connection state, connection string and query
        /// helpers to the base class. Changing TrabalharDesconectado or Conexao through the
        /// interface affects the same state as the open/close pattern used above.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get { return TrabalharDesconectado; }
            set { TrabalharDesconectado = value; }
        }

        string IAcessoBanco.StringConexao
        {
            get { return StringConexao; }
            set { StringConexao = value; }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get { return Conexao; }
            set { Conexao = value; }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get { return CamposListaRegistro; }
            set { CamposListaRegistro = value; }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return ControleTransacionalViaSQLTransaction; }
            set { ControleTransacionalViaSQLTransaction = value; }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return UtilizaConexaoMatriz; }
            set { UtilizaConexaoMatriz = value; }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return NumeroUnidadeNegocio; }
            set { NumeroUnidadeNegocio = value; }
        }

        void IAcessoBanco.AbreConexao()
        {
            AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return DataEHoraServidor();
        }

        /// <summary>
        /// Command and scalar execution through the interface use the base methods unchanged, so
        /// they follow the base class's connection handling, not the conexaoEstavaAberta pattern of
        /// this class.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// Each ListaRegistros overload maps one-to-one onto the base overload with the same
        /// parameter list.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return RetornaStringConexaoAtual();
        }

        #endregion
    }
}
