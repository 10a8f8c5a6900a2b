/*
 * Reads and writes the records that link an item code to a scale code, mapping the columns
 * ITB_CODIGO, BAL_CODIGO, ITN_CODIGO, ITB_ESTADO and ITB_MANUAL to properties and to ItemBalancaTO
 * objects. Single-record work goes through the inherited Codigo, the properties below and base
 * methods such as Salva and Exclui. Queries and bulk updates call named procedures through
 * Seleciona and Executa and turn each returned row into a transfer object through MontaTO. One
 * method updates several related records of an item inside a transaction and rolls all of them
 * back if any step throws.
 */
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Holds one association at a time in the inherited Codigo and the four properties below, and
    /// the base class reads that state when it saves or deletes.
    /// </summary>
    public class ItemBalancaNegocio : AbstractNegocio, IItemBalancaNegocio
    {
        #region INTERFACE CADASTRO
        /// <summary>
        /// Each explicit ICadastro member forwards directly to the base member of the same name, so
        /// code using the interface reads and writes the same state as the base class.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get { return base.ValorCampoSequencial; } set { base.ValorCampoSequencial = value; } }
        string ICadastro.IndiceAtual { get { return base.IndiceAtual; } set { base.IndiceAtual = value; } }
        bool ICadastro.NovoRegistro { get { return base.NovoRegistro; } set { base.NovoRegistro = value; } }
        string ICadastro.Chave { get { return base.Chave; } set { base.Chave = value; } }
        string ICadastro.MensagemErroCadastro { get { return base.MensagemErroCadastro; } set { base.MensagemErroCadastro = value; } }
        Exception ICadastro.UltimaExcecao { get { return base.UltimaExcecao; } set { base.UltimaExcecao = value; } }
        string ICadastro.Ordem { get { return base.Ordem; } set { base.Ordem = value; } }
        string ICadastro.CamposCadastro { get { return base.CamposCadastro; } set { base.CamposCadastro = value; } }
        string ICadastro.Join { get { return base.Join; } set { base.Join = value; } }
        string ICadastro.GroupBy { get { return base.GroupBy; } set { base.GroupBy = value; } }
        bool ICadastro.UtilizaSP { get { return base.UtilizaSP; } set { base.UtilizaSP = value; } }
        bool ICadastro.RealizaAuditoria { get { return base.RealizaAuditoria; } set { base.RealizaAuditoria = value; } }
        string ICadastro.NomeCampoSequencial { get { return base.NomeCampoSequencial; } set { base.NomeCampoSequencial = value; } }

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

        #endregion

        #region INTERFACE ACESSO BANCO
        /// <summary>
        /// The IAcessoBanco members forward to the base class in the same way, so connection
        /// settings set through the interface are the ones the base queries use.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get { return base.TrabalharDesconectado; } set { base.TrabalharDesconectado = value; } }
        string IAcessoBanco.StringConexao { get { return base.StringConexao; } set { base.StringConexao = value; } }
        SqlConnection IAcessoBanco.Conexao { get { return base.Conexao; } set { base.Conexao = value; } }
        string IAcessoBanco.CamposListaRegistro { get { return base.CamposListaRegistro; } set { base.CamposListaRegistro = value; } }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get { return base.ControleTransacionalViaSQLTransaction; } set { base.ControleTransacionalViaSQLTransaction = value; } }
        bool IAcessoBanco.UtilizaConexaoMatriz { get { return base.UtilizaConexaoMatriz; } set { base.UtilizaConexaoMatriz = value; } }
        int IAcessoBanco.NumeroUnidadeNegocio { get { return base.NumeroUnidadeNegocio; } set { base.NumeroUnidadeNegocio = value; } }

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

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }

        #endregion

        #region ATRIBUTOS
        /// <summary>
        /// Value of the BAL_CODIGO column for the loaded association.
        /// </summary>
        private int FCodBalanca;

        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }
        /// <summary>
        /// Value of the ITN_CODIGO column for the loaded association.
        /// </summary>
        private int FCodItem;

        public int CodItem
        {
            get { return FCodItem; }
            set { FCodItem = value; }
        }
        /// <summary>
        /// Stored in ITB_ESTADO as an integer and cast back to the enum when rows are read.
        /// </summary>
        private EstadoItemBalancaEnum FEstado;

        public EstadoItemBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }
        /// <summary>
        /// Mirrors the ITB_MANUAL bit column.
        /// </summary>
        private bool FAssociacaoManual;

        public bool AssociacaoManual
        {
            get { return FAssociacaoManual; }
            set { FAssociacaoManual = value; }
        }
        #endregion

        #region CONSTRUTORES
        /// <summary>
        /// Sets the table and key column that the inherited record methods work on, and both
        /// constructors call it so every instance points at tbItemBalanca.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbItemBalanca";
            Chave = "ITB_CODIGO";
        }

        /// <summary>
        /// The unit number goes to the base constructor before the table is set.
        /// </summary>
        public ItemBalancaNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public ItemBalancaNegocio()
        {
            ConstroiClasse();
        }
        #endregion

        #region MÉTODOS
        /// <summary>
        /// Only the first row of the first table is used, so that table must exist. An empty table
        /// clears the fields through LimpaCampos, which raises the empty event, and the updated
        /// event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["ITB_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodItem = Convert.ToInt32(dr["ITN_CODIGO"]);
                Estado = (EstadoItemBalancaEnum)Convert.ToInt32(dr["ITB_ESTADO"]);
                AssociacaoManual = Convert.ToBoolean(dr["ITB_MANUAL"]);
            }
            else
                LimpaCampos();
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Descrição: Atualiza os dados da ItemBalancaTO
        /// </summary>
        /// <param name="itemBalancaTO"></param>
        public void AtualizaDados(ItemBalancaTO itemBalancaTO)
        {
            // A null argument leaves the current values as they are, and unlike the DataSet
            // overload this one raises no event.
            if (itemBalancaTO != null)
            {
                Codigo = itemBalancaTO.Codigo;
                CodBalanca = itemBalancaTO.CodigoBalanca;
                CodItem = itemBalancaTO.CodigoItem;
                Estado = itemBalancaTO.Estado;
                AssociacaoManual = itemBalancaTO.Manual;
            }
        }

        /// <summary>
        /// Builds one parameter per column, named after the column and read from the current
        /// properties. The properties must therefore be loaded, for example by AtualizaDados,
        /// before the base class saves.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[5];
            parametros[0] = new SqlParameter("@ITB_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@BAL_CODIGO", CodBalanca);
            parametros[2] = new SqlParameter("@ITN_CODIGO", CodItem);
            parametros[3] = new SqlParameter("@ITB_ESTADO", Estado);
            parametros[4] = new SqlParameter("@ITB_MANUAL", AssociacaoManual);
            return parametros;
        }

        /// <summary>
        /// Estado is reset to the enum cast of -1, and the empty-record event is raised after all
        /// fields are cleared.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodBalanca = 0;
            CodItem = 0;
            Estado = (EstadoItemBalancaEnum)(-1);
            AssociacaoManual = false;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Realiza a associação de um item com uma balança. O estado do itemBalancaTO é alterado para Associado
        /// </summary>
        /// <param name="itemBalancaTO">Contém as informações da associação</param>
        public void RealizaAssociacao(ItemBalancaTO itemBalancaTO)
        {
            // This changes the caller's object too. Estado is set before AtualizaDados copies the
            // values, so the row passed to Salva carries the Associado state. The round trip
            // through int gives back the same value.
            itemBalancaTO.Estado = (EstadoItemBalancaEnum)Convert.ToInt32(EstadoItemBalancaEnum.Associado);
            NovoRegistro = true;
            AtualizaDados(itemBalancaTO);
            Salva();
        }

        /// <summary>
        /// Realizado a atualização no tipo de associação entre o item e a balanca
        /// </summary>
        /// <param name="manual">Indica se a associacao é manual</param>
        /// <param name="codigo"></param>
        public void AtualizaTipoAssociacao(bool manual, int codigo)
        {
            // Changes only the manual flag of the row whose key is codigo, through the procedure
            // below. The properties loaded in this object stay as they were.
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@ITB_CODIGO", codigo);
            parametros[1] = new SqlParameter("@ITB_MANUAL", manual);

            Executa("atualizarTipoAssociacao", parametros, false);
        }

        /// <summary>
        /// Desassocia um item de uma balança, deletando o registro da tabela ItemBalanca
        /// </summary>
        /// <param name="itemBalancaTO">Objeto com as informações do item e da balanca na associação</param>
        public void ExcluiAssociacao(ItemBalancaTO itemBalancaTO)
        {
            // Only the key is taken from the transfer object, because Exclui acts on the record
            // identified by Codigo.
            Codigo = itemBalancaTO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Descrição: Retorna apenas associações manuais
        /// </summary>
        public List<AbstractTO> ConsultaPorCodItem(int codigoItem)
        {
            // The result stays null when the procedure returns no table, and becomes an empty list
            // when it returns a table with no rows.
            List<AbstractTO> lista = null;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@ITN_CODIGO", codigoItem);
            DataSet ds = Seleciona("selecionaItemBalancaPorItem", parametros);
            if (ds.Tables.Count > 0)
            {
                lista = new List<AbstractTO>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(dr));
                }
            }
            return lista;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            // Unlike ConsultaPorCodItem, this always returns a list, which is empty when there is
            // no table or no rows.
            List<AbstractTO> listaTO = new List<AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    listaTO.Add(MontaTO(dr));
                }
            }
            return listaTO;
        }

        /// <summary>
        /// The lookup goes to ItemNegocio for the same unit number and returns the item record
        /// itself, not an association row.
        /// </summary>
        public AbstractTO SelecionaEntidadePorCodigo(int codigo)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            ItemTO x = itemNegocio.SelecionaPorCodigo(codigo, true, false);
            return x;
        }

        /// <summary>
        /// Each column is converted directly. A DBNull in any of the four converted columns makes
        /// Convert throw InvalidCastException, so the procedures must return non-null values.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            ItemBalancaTO itemBalancaTO = new ItemBalancaTO();
            itemBalancaTO.Codigo = dr["ITB_CODIGO"].ToString();
            itemBalancaTO.CodigoBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            itemBalancaTO.CodigoItem = Convert.ToInt32(dr["ITN_CODIGO"]);
            itemBalancaTO.Estado = (EstadoItemBalancaEnum)Convert.ToInt32(dr["ITB_ESTADO"]);
            itemBalancaTO.Manual = Convert.ToBoolean(dr["ITB_MANUAL"]);
            return itemBalancaTO;
        }

        /// <summary>
        /// Atualiza o estado da associacao entre o item e a balanca
        /// </summary>
        /// <param name="estadoItemBalanca">Novo estado da associacao //0 Nao associado - 1 Não sincronizado 2 associado</param>
        /// <param name="itemBalancaCodigo">Codigo da associacao entre o item e a balanca</param>
        public void AtualizaEstado(EstadoItemBalancaEnum estadoItemBalanca, int itemBalancaCodigo)
        {
            // Changes only ITB_ESTADO of the row whose key is itemBalancaCodigo, and the enum
            // value is passed as the parameter value.
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@ITB_CODIGO", itemBalancaCodigo);
            parametros[1] = new SqlParameter("@ITB_ESTADO", estadoItemBalanca);

            Executa("atualizarEstado", parametros, false);
        }

        /// <summary>
        /// Descrição: Atualiza o estado de todos os registros
        /// </summary>
        /// <param name="estadoItemBalanca">Novo estado da associacao //0 Nao associado - 1 Não sincronizado 2 associado</param>
        public void AtualizaEstado(EstadoItemBalancaEnum estadoItemBalanca)
        {
            // Sends only the new state, and the named procedure applies it to every row.
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@ITB_ESTADO", estadoItemBalanca);

            Executa("atualizarEstadoTodosRegistros", parametros, false);
        }

        /// <summary>
        /// Retorna a lista de itemBalancaTO que designam os items que estão atrelados a uma determinada balança, identificada pelo codigoBalanca.
        /// </summary>
        /// <param name="codigoBalanca"></param>
        /// <returns></returns>
        public List<ItemBalancaTO> ConsultaPorCodBalanca(int codigoBalanca)
        {
            // The cast on each row holds because MontaTO always builds an ItemBalancaTO. When
            // there is no table the list comes back empty, not null.
            List<ItemBalancaTO> listaItemBalancaTO = new List<ItemBalancaTO>();
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            DataSet ds = Seleciona("selecionarPorCodBalanca", parametros);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    listaItemBalancaTO.Add((ItemBalancaTO)MontaTO(dr));
                }
            }
            return listaItemBalancaTO;
        }

        /// <summary>
        /// Retorna o itemBalancaTO que designa um item que está atrelado a uma determinada balança, identificadas pelo codigoItem e codigoBalanca respectivamente
        /// </summary>
        /// <param name="codigoItem"></param>
        /// <param name="codigoBalanca"></param>
        /// <returns></returns>
        public ItemBalancaTO ConsultaPorCodItemCodBalanca(int codigoItem, int codigoBalanca)
        {
            // Parameters are matched by name, so their order here does not matter. When several
            // rows match, only the first is returned, and null means no match.
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@ITN_CODIGO", codigoItem);
            DataSet ds = Seleciona("selecionarPorCodItemCodBalanca", parametros);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return (ItemBalancaTO)MontaTO(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Atualiza o registro de todas as tabelas envolvidas na associação. Atualmente as específicas do item.
        /// </summary>
        /// <param name="manual"></param>
        /// <param name="itemBalanca"></param>
        public void AtualizaTipoAssociacaoEntidadesItem(bool manual, ItemBalancaTO itemBalanca)
        {
            // Every business object is built by the facade obtained for this object and the same
            // unit number. That facade's BeginTransaction, CommitTransaction and
            // RollBackTransaction bracket the updates below.
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            ItemNegocio itemNegocio = transactionFacade.Fabrica<ItemNegocio>(this.NumeroUnidadeNegocio);
            BalancaInformacaoExtraNegocio infoExtraNegocio = transactionFacade.Fabrica<BalancaInformacaoExtraNegocio>(this.NumeroUnidadeNegocio);
            BalancaImagemNegocio imagemNegocio = transactionFacade.Fabrica<BalancaImagemNegocio>(this.NumeroUnidadeNegocio);
            BalancaTaraNegocio taraNegocio = transactionFacade.Fabrica<BalancaTaraNegocio>(this.NumeroUnidadeNegocio);
            BalancaFornecedorNegocio fornecedorNegocio = transactionFacade.Fabrica<BalancaFornecedorNegocio>(this.NumeroUnidadeNegocio);
            BalancaSomNegocio somNegocio = transactionFacade.Fabrica<BalancaSomNegocio>(this.NumeroUnidadeNegocio);
            BalancaFracionadorNegocio fracionadorNegocio = transactionFacade.Fabrica<BalancaFracionadorNegocio>(this.NumeroUnidadeNegocio);
            BalancaConservacaoNegocio conservacaoNegocio = transactionFacade.Fabrica<BalancaConservacaoNegocio>(this.NumeroUnidadeNegocio);
            BalancaCampoExtra1Negocio campoExtra1Negocio = transactionFacade.Fabrica<BalancaCampoExtra1Negocio>(this.NumeroUnidadeNegocio);
            BalancaCampoExtra2Negocio campoExtra2Negocio = transactionFacade.Fabrica<BalancaCampoExtra2Negocio>(this.NumeroUnidadeNegocio);
            BalancaInformacaoNutricionalNegocio infoNutricionalNegocio = transactionFacade.Fabrica<BalancaInformacaoNutricionalNegocio>(this.NumeroUnidadeNegocio);

            try
            {
                // The connection is opened before the transaction begins. The finally block closes
                // it whether the body commits or throws.
                AbreConexao();
                transactionFacade.BeginTransaction();
                ItemTO itemTO = new ItemTO();
                // The item is read by CodigoItem. Each related code that is not null triggers an
                // update of that record's association to this scale, and null codes are skipped.
                // For example, an item with only CodTara and CodSom set causes exactly two
                // updates.
                itemTO = itemNegocio.SelecionaPorCodigo(itemBalanca.CodigoItem, true, false);
                if (itemTO.CodImagem != null)
                    imagemNegocio.AtualizaTipoAssociacao(manual, (int)itemTO.CodImagem, itemBalanca.CodigoBalanca);
                if (itemTO.CodInfoExtra != null)
                    infoExtraNegocio.AtualizaTipoAssociacao(manual, (int)itemTO.CodInfoExtra, itemBalanca.CodigoBalanca);
                if (itemTO.CodTara != null)
                    taraNegocio.AtualizaTipoAssociacao(manual, (int)itemTO.CodTara, itemBalanca.CodigoBalanca);
                if (itemTO.CodFornecedor != null)
                    fornecedorNegocio.AtualizaTipoAssociacao(manual, (int)itemTO.CodFornecedor, itemBalanca.CodigoBalanca);
                if (itemTO.CodSom != null)
                    somNegocio.AtualizaTipoAssociacao(manual, (int)itemTO.CodSom, itemBalanca.CodigoBalanca);
                if (itemTO.CodFracionador != null)
                    fracionadorNegocio.AtualizaTipoAssociacao(manual, (int)itemTO.CodFracionador, itemBalanca.CodigoBalanca);
                if (itemTO.CodConservacao != null)
                    conservacaoNegocio.AtualizaTipoAssociacao(manual, (int)itemTO.CodConservacao, itemBalanca.CodigoBalanca);
                if (itemTO.CodCampoExtra1 != null)
                    campoExtra1Negocio.AtualizaTipoAssociacao(manual, (int)itemTO.CodCampoExtra1, itemBalanca.CodigoBalanca);
                if (itemTO.CodCampoExtra2 != null)
                    campoExtra2Negocio.AtualizaTipoAssociacao(manual, (int)itemTO.CodCampoExtra2, itemBalanca.CodigoBalanca);
                if (itemTO.CodInfoNutricional != null)
                    infoNutricionalNegocio.AtualizaTipoAssociacao(manual, (int)itemTO.CodInfoNutricional, itemBalanca.CodigoBalanca);
                // The commit is reached only after every applicable update has returned without
                // throwing.
                transactionFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Any failure rolls back all updates made so far, logs the exception with the
                // class name, the method name and the current user code, and throws it again to
                // the caller.
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Excecao, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }
        }

        public List<AbstractTO> DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            // The flag is sent as @ITB_MANUAL, and the rows the procedure returns come back as
            // transfer objects. The result is an empty list when there is no table.
            List<AbstractTO> lista = new List<AbstractTO>();
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@ITB_MANUAL", manterAssociacaoManual);
            DataSet ds = Seleciona("desassociacaoAutomatica", parametros);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lista.Add(MontaTO(dr));
                }
            }
            return lista;
        }

        private string MontaClasulaIN(List<int> codigos)
        {
            // Joins the codes with a comma and a space and removes the final separator. For
            // example, [3, 7] gives "3, 7" and an empty list gives "".
            string selectIN = "";
            foreach (int codigoItem in codigos)
            {
                selectIN += codigoItem + ", ";
            }
            if (codigos.Count > 0)
                selectIN = selectIN.Remove(selectIN.Length - 2);
            return selectIN;
        }

        public List<ItemBalancaTO> SelecionaPorItem(int codigoItem)
        {
            // Copies the rows of ConsultaPorCodItem into a typed list, and the foreach casts each
            // AbstractTO to ItemBalancaTO.
            List<ItemBalancaTO> lista = new List<ItemBalancaTO>();
            foreach (ItemBalancaTO itemBalanca in ConsultaPorCodItem(codigoItem))
            {

                lista.Add(itemBalanca);
            }
            return lista;
        }
        #endregion
    }
}
