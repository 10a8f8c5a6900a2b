/*
 * Stores and reads the links between departments and automatic promotion-detection configurations
 * in a table keyed by a sequential column, using the base business class for connections, Salva,
 * Executa and change events. The current record is kept in FDeptosConfDeteccaoPromocaoTO. Loading,
 * clearing, list saving and import all overwrite it, and ObtemParametros reads it when the base
 * class saves. MontaTO turns any DataRow that has the key, DPA_CODIGO and DPT_CODIGO columns into
 * a TO, so loads, queries and imports share one mapping. SQL text is fetched by name from
 * LeitorQuery for the current Tipo; an empty text makes a query method skip its command, and each
 * method closes the connection in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class DeptosDeteccaoPromoAutNegocio : AbstractNegocio, Alnolor.MGV7.Comuns.InterfaceNegocio.IDeptosDeteccaoPromoAutNegocio
    { 
        /// <summary>
        /// Record currently held by this object. ObtemParametros dereferences it, so it must be set
        /// before any save, and every pass of the save and import loops replaces it.
        /// </summary>
        public DeptosDeteccaoPromoAutTO FDeptosConfDeteccaoPromocaoTO { get; set; }

        /// <summary>
        /// Both constructors run this, so every instance knows its table and key column before any
        /// query or save.
        /// </summary>
        void ConstroiClasse()
        {            
            Tabela = "tbDeptDeteccaoPromoAut";
            Chave = "DDP_SEQUENCIAL";            
        }

        public DeptosDeteccaoPromoAutNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public DeptosDeteccaoPromoAutNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Reads columns by name. The key is kept as text through ToString, while the two codes go
        /// through Convert.ToInt32, which throws on a DBNull value in DPA_CODIGO or DPT_CODIGO.
        /// </summary>
        DeptosDeteccaoPromoAutTO MontaTO(DataRow drAtual)
        {
            DeptosDeteccaoPromoAutTO TO = new DeptosDeteccaoPromoAutTO();
            TO.Codigo = drAtual[Chave].ToString();
            TO.CodigoConfDeteccaoAutomaticaPromocao = Convert.ToInt32(drAtual["DPA_CODIGO"]);
            TO.CodigoDepto = Convert.ToInt32(drAtual["DPT_CODIGO"]);
            return TO;
        }

        /// <summary>
        /// Parameters come in key, DPA_CODIGO, DPT_CODIGO order, and each name is produced by
        /// TabelaBase.GetParametro from the column name.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] retorno = new SqlParameter[]
             {
                new SqlParameter(TabelaBase.GetParametro(Chave), FDeptosConfDeteccaoPromocaoTO.Codigo),
                new SqlParameter(TabelaBase.GetParametro("DPA_CODIGO"), FDeptosConfDeteccaoPromocaoTO.CodigoConfDeteccaoAutomaticaPromocao),
                new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), FDeptosConfDeteccaoPromocaoTO.CodigoDepto)                 
             };
            return retorno;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used. An empty result clears the object
            // instead, and in both cases the updated event is raised afterwards.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                FDeptosConfDeteccaoPromocaoTO = MontaTO(drAtual);
                // The base Codigo mirrors the key of the loaded row, so it stays in step with the
                // TO.
                Codigo = drAtual[Chave].ToString();
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// This resets the existing object in place and returns it, creating
        /// FDeptosConfDeteccaoPromocaoTO first when it is not set yet.
        /// </summary>
        public DeptosDeteccaoPromoAutTO ValorPadrao()
        {
            // Because the instance is reused, any caller still holding a TO returned earlier sees
            // it cleared as well.
            if (FDeptosConfDeteccaoPromocaoTO == null)
                FDeptosConfDeteccaoPromocaoTO = new DeptosDeteccaoPromoAutTO();
            FDeptosConfDeteccaoPromocaoTO.Codigo = string.Empty;
            FDeptosConfDeteccaoPromocaoTO.CodigoConfDeteccaoAutomaticaPromocao = 0;
            FDeptosConfDeteccaoPromocaoTO.CodigoDepto = 0;
            return FDeptosConfDeteccaoPromocaoTO;
        }

        public override void LimpaCampos()
        {
            // Resets the TO first, then blanks the base Codigo so no current record is reported,
            // and raises the empty-record event last.
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Replaces the departments of configuration codConf with those in lista inside one
        /// TransactionScope. The configuration code that gets saved comes from each item, not from
        /// codConf. An empty lista only clears codConf. Example with departments 5 and 7: delete
        /// all rows for codConf, delete for 5, insert 5, delete for 7, insert 7.
        /// </summary>
        public void SalvaListaDeptosConfDeteccaoPromo(List<DeptosDeteccaoPromoAutTO> lista, int codConf)
        {
            using (System.Transactions.TransactionScope tran = new System.Transactions.TransactionScope())
            {
                bool sucesso = true;
                // If this first delete reports false, nothing is inserted and the scope is never
                // completed.
                if (ApagaTodosDeptosConfDeteccaoPromo(codConf))
                {
                    foreach (DeptosDeteccaoPromoAutTO itemLista in lista)
                    {
                        if (ApagaOutrasConfDoDepto(itemLista.CodigoDepto))
                        {
                            // The item object itself becomes the current record, so
                            // ObtemParametros reads the item's own values when Salva runs.
                            FDeptosConfDeteccaoPromocaoTO = itemLista;                            
                            FDeptosConfDeteccaoPromocaoTO.CodigoConfDeteccaoAutomaticaPromocao = itemLista.CodigoConfDeteccaoAutomaticaPromocao;
                            FDeptosConfDeteccaoPromocaoTO.CodigoDepto = itemLista.CodigoDepto;                            
                            // Set again on every item so that each Salva call handles its item as
                            // a new record.
                            NovoRegistro = true;
                            if (!Salva())
                            {
                                sucesso = false;
                                break;
                            }
                        }
                        else
                        {
                            sucesso = false;
                            break;
                        }
                    }

                    // Reached with sucesso true only when the first delete and every per-item step
                    // succeeded. Otherwise disposing the scope without Complete rolls back every
                    // delete and insert already made.
                    if (sucesso)
                        tran.Complete();
                }
            }
        }

        /// <summary>
        /// Maps every returned row through MontaTO. An empty list comes back when the query text is
        /// empty, when no table is filled or when no row matches.
        /// </summary>
        public List<DeptosDeteccaoPromoAutTO> SelecionaPorCodigoConfiguracao(int codConfiguracao)
        {
            List<DeptosDeteccaoPromoAutTO> lista = new List<DeptosDeteccaoPromoAutTO>();
            using (DataSet ds = new DataSet())
            {
                try
                {
                AbreConexaoParaMetodo();
                string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarTodosDepartamentosDaConfiguracao", Tipo);
                if (query != string.Empty)
                {
                    using (SqlCommand cmd = new SqlCommand(query, Conexao))
                    {
                        cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                        cmd.Parameters.AddWithValue("@DPA_CODIGO", codConfiguracao);
                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            da.Fill(ds);
                        }
                    }
                    if (ds.Tables.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            lista.Add(MontaTO(dr));
                        }
                    }
                }
                }
                finally
                {
                    FinalizaConexao();
                }
            }
            return lista;
        }

        /// <summary>
        /// Returns only the first matching row. It returns null when the query text is empty or the
        /// result has no rows.
        /// </summary>
        public DeptosDeteccaoPromoAutTO SelecionaConfDoDepartamento(int codDepartamento)
        {
            DeptosDeteccaoPromoAutTO TOUnico = null;            
            using (DataSet ds = new DataSet())
            {
                try
                {
                AbreConexaoParaMetodo();
                string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarConfDoDepartamento", Tipo);
                if (query != string.Empty)
                {
                    using (SqlCommand cmd = new SqlCommand(query, Conexao))
                    {
                        cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                        cmd.Parameters.AddWithValue("@DPT_CODIGO", codDepartamento);
                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            da.Fill(ds);
                        }
                    }

                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            TOUnico = MontaTO(ds.Tables[0].Rows[0]);
                        }
                    }
                }
                }
                finally
                {
                    FinalizaConexao();
                }
            }
            return TOUnico;
        }

        /// <summary>
        /// ExecuteNonQuery returns the number of affected rows, so deleting zero rows still counts
        /// as success. The method returns false when the query text is empty or when -1 comes back,
        /// and a database error propagates after the connection is closed.
        /// </summary>
        public bool ApagaTodosDeptosConfDeteccaoPromo(int codigoConfDeteccao)
        {
            bool retorno = false;
            try
            {
                AbreConexaoParaMetodo();                
                string query = LeitorQuery.ObtemInstancia().ObtemQuery("ExcluirTodosDepartamentosDaConfiguracao", Tipo);
                if(query != string.Empty)
                {                    
                    using (SqlCommand cmd = new SqlCommand(query, Conexao))
                    {
                        cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                        cmd.Parameters.AddWithValue("@DPA_CODIGO", codigoConfDeteccao);
                        retorno = cmd.ExecuteNonQuery() >= 0;
                    }
                }
            }
            finally
            {
                FinalizaConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Follows the same pattern keyed by department. The list save calls it to remove the
        /// department's existing links before inserting the new one, and zero deleted rows still
        /// returns true.
        /// </summary>
        public bool ApagaOutrasConfDoDepto(int codigoDepto)
        {
            bool retorno = false;            
                try
                {
                    AbreConexaoParaMetodo();
                    string query = LeitorQuery.ObtemInstancia().ObtemQuery("excluirConfDepartamentos", Tipo);
                    if (query != string.Empty)
                    {
                        using (SqlCommand cmd = new SqlCommand(query, Conexao))
                        {
                            cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                            cmd.Parameters.AddWithValue("@DPT_CODIGO", codigoDepto);
                            retorno = cmd.ExecuteNonQuery() >= 0;
                        }
                    }
                }
                finally
                {
                    FinalizaConexao();
                }
            return retorno;            
        }

        /// <summary>
        /// Empties the whole table through Executa, then maps and saves each incoming row in order,
        /// keeping the row's own key in Codigo. tabela must carry the key, DPA_CODIGO and
        /// DPT_CODIGO columns for MontaTO.
        /// </summary>
        public void ImportaDataTable(DataTable tabela)
        {
            Executa("delete " + Tabela, null, true);
            foreach (DataRow dr in tabela.Rows)
            {
                DeptosDeteccaoPromoAutTO TONovo = MontaTO(dr);
                FDeptosConfDeteccaoPromocaoTO = TONovo;
                Codigo = TONovo.Codigo;
                Salva();
            }
        }

        /// <summary>
        /// Importa dados para tabela referente a esta classe.
        /// </summary>
        /// <param name="stream">o arquivo de importacao</param>
        public void Importa(System.IO.StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            // Keeps one open connection for the whole import by switching TrabalharDesconectado
            // off and handing Conexao to the import object. The finally block restores
            // disconnected mode and closes the connection even when the import throws.
            try
            {
                // Estabelece a conexao a ser utilizada no processo.
                AbreConexao();

                // Seta propriedades necessárias.
                TrabalharDesconectado = false;
                // The import object is built with the department layout and this unit number, and
                // it gets the caller's estadoImportacaoNegocio. qtdeLinhas is passed straight
                // through to it.
                ImportacaoDeptoBal ImportacaoNegocio = new ImportacaoDeptoBal(new LayoutArquivoDeptoBal(), NumeroUnidadeNegocio);
                ImportacaoNegocio.EstadoImportNegocio = estadoImportacaoNegocio;
                // Estabele conexao tb no negócio de importacao
                ImportacaoNegocio.ConexaoBD = Conexao;
                // Importa os dados.
                ImportacaoNegocio.Importa(stream, qtdeLinhas);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }            
        }        
    }
}
