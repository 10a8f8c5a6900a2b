/*
 * Keeps scale order tickets (comandas) in the tbComanda table. It maps table rows to ComandaTO
 * objects and maps the ticket held in Entidade back to SQL parameters. It runs the ticket's life:
 * opening a ticket for a scale (reusing one already open or numbering a new one), closing or
 * cancelling an open ticket, and marking a ticket as exported. Each of those steps first puts the
 * ticket into the shared Entidade field and only then calls the inherited Salva, because
 * ObtemParametros reads Entidade. Closing and cancelling then use a TransacaoBalancaNegocio linked
 * to this object for the ticket's scale transactions. The remaining members forward explicit
 * ICadastro and IAcessoBanco members to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    ///  Esta classe implementa as operações de negócio (Regras de Negócio) necessárias para que os dados de Comandas possam passar com segurança e consistentemente para a camada de persistência de dados. 
    ///  </summary>
    public class ComandaNegocio : AbstractNegocio, IComandaNegocio
    {


        /// <summary>
        /// Campo utilizado para armazenar os dados da comanda que esta sendo processada.
        /// </summary>
        public ComandaTO Entidade { get; set; }




        #region Construtores

        /// <summary>
        /// Shared setup for both constructors. It starts with an empty ticket and a tbComanda table
        /// object, then copies that object's name into Tabela and its identity column into Chave,
        /// so the inherited generic database methods work against the comanda table.
        /// </summary>
        private void ConstroiClasse()
        {
            Entidade = new ComandaTO();
            SQLObj = new tbComanda();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        public ComandaNegocio() : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The business unit number goes to the base class. NumeroUnidadeNegocio is later used to
        /// build the transaction helper when a ticket is closed or cancelled.
        /// </summary>
        public ComandaNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion
        #region "Metodos Sobrecarregados"

        /// <summary>
        /// Método que atualiza os dados do Registro atual, nos campos do Objeto Entidade.
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used. Codigo takes the raw COM_CODIGO text,
            // while Entidade gets the fully converted ticket from MontaTO.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["COM_CODIGO"].ToString();
                Entidade = MontaTO(dr);
            }
            else
                LimpaCampos();

            // Raised in both branches. When there are no rows, LimpaCampos has already raised the
            // empty-record event, so listeners receive that event first and this one second.
            ChamaEventoDadoAtualizado();
        }


        /// <summary>
        /// Método utilizado para limpar os campos de uma Tela de Cadastro.
        /// </summary>
        public override void LimpaCampos()
        {
            // Replaces the ticket with a fresh default ComandaTO instead of clearing fields one by
            // one, so nothing from the previous ticket remains in Entidade.
            Entidade = new ComandaTO();
            Codigo = String.Empty;

            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Builds one parameter per column from Entidade, named through
            // TabelaBase.GetParametro. The nullable closing and export dates go out as DBNull when
            // they have no value, and Status is sent as its integer value. These are the same
            // seven columns that MontaTO reads back.
            return new SqlParameter[]{
                new SqlParameter(TabelaBase.GetParametro("COM_CODIGO"), Entidade.Codigo)
                ,  new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), Entidade.Balanca)
                ,  new SqlParameter(TabelaBase.GetParametro("COM_DATA_ABERTURA"), Entidade.DataAbertura)
                ,  new SqlParameter(TabelaBase.GetParametro("COM_DATA_FECHAMENTO"), Entidade.DataFechamento.NullAsDBNull())
                ,  new SqlParameter(TabelaBase.GetParametro("COM_NUM_COMANDA_BAL"), Entidade.NumeroComandaBalanca)
                ,  new SqlParameter(TabelaBase.GetParametro("COM_STATUS"), (int)Entidade.Status)
                ,  new SqlParameter(TabelaBase.GetParametro("COM_DATA_EXPORTACAO"), Entidade.DataExportacao.NullAsDBNull())
            };
        }

        /// <summary>
        /// Método que retorna todos os registros da Tabela.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Returns every row of the table as ComandaTO items typed as AbstractTO. If the query
            // returns no table, the result is an empty list, never null.
            List<AbstractTO> lstToRetornar = new List<AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstToRetornar.Add(MontaTO(dr));
                }
            return lstToRetornar;
        }

        /// <summary>
        /// Método que retorna todos os registros da Tabela de acordo com o filtro e ordem passados e não usa o TALNEVANGrid..
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string filtro, string ordem)
        {
            List<AbstractTO> lstToRetornar = new List<AbstractTO>();
            // The filter and order are appended as raw SQL text, so both must be non-empty valid
            // fragments. For example, filtro "COM_STATUS = 1" and ordem "COM_CODIGO" give the
            // select-all query followed by " where COM_STATUS = 1 order by COM_CODIGO".
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos + " where " + filtro + " order by " + ordem);

            if (ds.Tables.Count > 0)
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstToRetornar.Add(MontaTO(dr));
                }
            return lstToRetornar;
        }

        /// <summary>
        ///   Monta o Objeto ComandaTO a partir da DataRow passada como parametro.
        /// </summary>
        /// <param name="drAtual"> Linha do DataRow contendo as linhas de dados da tabela </param>
        internal ComandaTO MontaTO(DataRow drAtual)
        {
            // Converts a single row into a new ComandaTO. Every other method that loads tickets
            // goes through here.
            ComandaTO to = new ComandaTO();

            to.Codigo = drAtual["COM_CODIGO"].ToString();
            // The ticket number, scale, opening date and status are converted with Convert, so
            // these columns are expected to hold values for every row.
            to.NumeroComandaBalanca = Convert.ToInt32(drAtual["COM_NUM_COMANDA_BAL"]);
            to.Balanca = Convert.ToInt32(drAtual["BAL_CODIGO"]);
            to.DataAbertura = Convert.ToDateTime(drAtual["COM_DATA_ABERTURA"]);
            // The two optional dates become null when the column holds DBNull.
            to.DataFechamento = drAtual["COM_DATA_FECHAMENTO"].DBNullAsDateTimeNullable();
            to.DataExportacao = drAtual["COM_DATA_EXPORTACAO"].DBNullAsDateTimeNullable();
            to.Status = (EnumStatusComanda)Convert.ToInt32(drAtual["COM_STATUS"]);
            // StatusInt is set from Status here so that both hold the same value on every loaded
            // ticket.
            to.StatusInt = (int)to.Status;

            return to;
        }

        #endregion


        /// <summary>
        ///   Seleciona um registro no banco de dados de acordo com a chave primária da  Tabela. </summary>
        /// <param name="codigo"> Chave primária da Comanda que se Deseja pesquisar</param>
        /// <returns><c> ComandaTO </c> Objeto da Comanda buscada </returns>
        public ComandaTO SelecionaPorCodigo(long codigo)
        {
            // Looks up one ticket by its primary key. The method returns null when no row matches.
            SqlParameter[] sqlParams =
            {
                new SqlParameter("COM_CODIGO", codigo)
            };

            DataSet ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, sqlParams);
            ComandaTO to = null;

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                to = MontaTO(ds.Tables[0].Rows[0]);
            }
            return to;
        }

        /// <summary>
        /// Retorna numeração da proxima comanda.
        /// Retorna null se apresentar erro na consula. 
        /// </summary>
        public int? ObtemProximacomanda()
        {
            // Builds a string of '9' characters sized by the configured ticket code length and
            // converts it to an integer. That integer is formatted into the next-number query, so
            // a result such as "9999" sends 9999.
            string vlduC = Metodos.CompletaStr("", '9', MgvIni.GW_TamanhoCodigoComandaZalvenex);
            string sql = string.Format(tbComanda.COMANDOS.Query_next_comanda, Convert.ToInt32(vlduC));
            object result = ExecutaEscalar(sql, null, false, true);
            // A missing or DBNull scalar is reported as null, which the callers treat as a
            // numbering error. Otherwise the scalar is unboxed as an int.
            if (result == null || result == DBNull.Value) { return null; }
            return (int)result;
        }

        /// <summary>
        /// Metodo que registra uma nova comanda de balança
        /// </summary>
        /// <param name="balanca"></param>
        /// <param name="comandaBalanca"></param>
        public EnumRetornoComanda RegistraComandaBalanca(int balanca, out int? comandaBalanca)
        {
            // The out value stays null on every path that does not end in sucesso.
            comandaBalanca = null;
            string sql = string.Format(tbComanda.COMANDOS.Query_consulta_comanda_balanca, balanca);

            // Checks first whether the scale already has a ticket. If it does, that ticket's
            // number is returned as sucesso and nothing new is created.
            object result = ExecutaEscalar(sql, null, false, true);
            if (result != null && result != DBNull.Value)
            {
                comandaBalanca = Convert.ToInt32(result);
                return EnumRetornoComanda.sucesso;
            }  // indica comanda já aberta.

            // Reuses the object variable. A null int? boxes to a null reference, so the null check
            // below catches a failed numbering.
            result = ObtemProximacomanda();
            if (result == null)
            {
                return EnumRetornoComanda.erroPegarNumeroDaComanda;
            }   // erro ao pegar numeração
            // The new ticket opens at the local current time with status aberta. Its number comes
            // from the numbering query, and Codigo keeps its default value.
            ComandaTO to = new ComandaTO();
            to.Balanca = balanca;
            to.DataAbertura = DateTime.Now;
            to.NumeroComandaBalanca = Convert.ToInt32(result);
            to.Status = EnumStatusComanda.aberta;
            // Entidade and NovoRegistro must both be set before Salva, because the save reads the
            // ticket's parameters from Entidade. Skipping either would save a different ticket or
            // save it the wrong way.
            Entidade = to;
            NovoRegistro = true;

            // The ticket number is handed back only after a successful save. If the save fails,
            // the caller receives erroSalvarComanda with a null number.
            if (Salva())
            {
                comandaBalanca = Convert.ToInt32(result);
                return EnumRetornoComanda.sucesso;
            }

            return EnumRetornoComanda.erroSalvarComanda; // erro ao salvar a comanda
        }

        /// <summary>
        /// Método que fecha uma Comanda
        /// </summary>
        /// <param name="balanca"></param>
        /// <param name="comanda"></param>
        public EnumRetornoComanda FechaComanda(int balanca, int comanda)
        {
            // Formats the scale, the ticket number and the integer value of the open status into
            // the check query. If no row comes back, the ticket counts as not found.
            string sql = string.Format(tbComanda.COMANDOS.Query_verifica_comanda_balanca, balanca, comanda
                                     , (int)EnumStatusComanda.aberta);

            DataSet ds = Seleciona(sql, (SqlParameter[])null, false, true);
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return EnumRetornoComanda.comandaNaoEncontrada; // erro comanda não encontrada

            // Loads the stored ticket so that every other column keeps its saved value. Only the
            // closing date and the status change.
            Entidade = MontaTO(ds.Tables[0].Rows[0]);
            Entidade.DataFechamento = DateTime.Now;
            Entidade.Status = EnumStatusComanda.fechada;

            if (Salva())
            {
                // Runs only after the close has been saved. The helper is built for the same
                // business unit and linked to this object, then disposed when the method returns.
                // The ticket stays closed in both outcomes; the returned value only tells whether
                // it had scale transactions.
                using (TransacaoBalancaNegocio transBalan = new TransacaoBalancaNegocio(NumeroUnidadeNegocio))
                {
                    transBalan.Link(this);

                    // Verifica se existe transações para esta comanda. caso nao tenha, indica comanda fechada sem transações
                    if (transBalan.VerificaSeHaTransacoesParaComanda(Convert.ToInt64(Entidade.Codigo)))
                        return EnumRetornoComanda.sucesso;
                    else
                        return EnumRetornoComanda.comandaFechadaSemTransacoes;
                }

            }
            // Reached only when saving the closed ticket fails. In that case the transaction
            // helper is never created.
            return EnumRetornoComanda.erroSalvarComanda;

        }

        /// <summary>
        /// Método que cancela uma Comanda
        /// </summary>
        /// <param name="balanca"></param>
        /// <param name="comanda"></param>
        public EnumRetornoComanda CancelaComanda(int balanca, int comanda)
        {
            // Uses the same open-ticket lookup as FechaComanda, so both methods accept the same
            // tickets.
            string sql = string.Format(tbComanda.COMANDOS.Query_verifica_comanda_balanca, balanca, comanda
                                     , (int)EnumStatusComanda.aberta);

            DataSet ds = Seleciona(sql, (SqlParameter[])null, false, true);
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return EnumRetornoComanda.comandaNaoEncontrada; // erro comanda não encontrada

            Entidade = MontaTO(ds.Tables[0].Rows[0]);
            // Cancelling changes only the status. DataFechamento keeps whatever value was stored.
            Entidade.Status = EnumStatusComanda.cancelada;

            if (Salva())
            {
                using (TransacaoBalancaNegocio transBalan = new TransacaoBalancaNegocio(NumeroUnidadeNegocio))
                {
                    transBalan.Link(this);
                    // The ticket's transactions are cancelled only after the cancelled status has
                    // been saved, using Codigo converted to long. Sucesso is returned once the
                    // call completes.
                    transBalan.CancelaTransacoesComanda(Convert.ToInt64(Entidade.Codigo));
                    return EnumRetornoComanda.sucesso;

                }

            }
            return EnumRetornoComanda.erroSalvarComanda;
        }

        /// <summary>
        /// Metodo que marca a comanda como exportada
        /// </summary>
        /// <param name="comandaBal"></param>
        public Boolean MarcaComandaComoExportada(int comandaBal)
        {
            // Formats the scale ticket number into the export-marking command. The method returns
            // true when at least one row was affected and false when none were.
            string sql = string.Format(tbComanda.COMANDOS.Query_marca_comanda_como_exportada, comandaBal);
            return Executa(sql, (SqlParameter[])null, true) > 0;
        }


        /// <summary>
        /// ICadastro properties are implemented explicitly, so they are reachable only through an
        /// ICadastro reference. Each get and set reads or writes the matching base member, so the
        /// interface and the base class share one state.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }
            set
            {
                base.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }
            set
            {
                base.IndiceAtual = value;
            }
        }

        /// <summary>
        /// Setting this through the interface changes the same flag that RegistraComandaBalanca
        /// sets before its save.
        /// </summary>
        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }
            set
            {
                base.NovoRegistro = value;
            }
        }

        /// <summary>
        /// Writing Chave here overrides the identity column chosen in ConstroiClasse for every
        /// inherited operation that uses the key.
        /// </summary>
        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }
            set
            {
                base.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }
            set
            {
                base.MensagemErroCadastro = value;
            }
        }

        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }

            set
            {
                base.UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                base.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }
            set
            {
                base.CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }
            set
            {
                base.Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }
            set
            {
                base.GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }
            set
            {
                base.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }
            set
            {
                base.RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }
            set
            {
                base.NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// The ICadastro navigation, listing and counting methods pass their arguments, including
        /// the caller's transaction, straight to the base implementation and return its result
        /// unchanged.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        /// <summary>
        /// Forwards the next-code request with the caller's transaction and the integer-field flag.
        /// The returned value comes from the base class.
        /// </summary>
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        /// <summary>
        /// IAcessoBanco properties are also explicit and forward to base members. Changing
        /// connection settings through the interface affects every query this class runs afterward.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }
            set
            {
                base.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }
            set
            {
                base.StringConexao = value;
            }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }
            set
            {
                base.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }
            set
            {
                base.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }
            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }
            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }

        /// <summary>
        /// Changing the unit through this interface also changes which unit FechaComanda and
        /// CancelaComanda pass to the transaction helper.
        /// </summary>
        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }
            set
            {
                base.NumeroUnidadeNegocio = value;
            }
        }

        /// <summary>
        /// The IAcessoBanco connection, command and server-time methods forward directly to the
        /// base class.
        /// </summary>
        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// The IAcessoBanco ListaRegistros overloads differ only in how the query is described
        /// (procedure with parameters, raw query, or field, table, filter and order parts). Each
        /// one calls the base overload with the same argument list.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// The paging bounds are forwarded as given, so their meaning and range are set by the base
        /// implementation.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Returns whatever connection string the base class reports as current.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
    }
}
