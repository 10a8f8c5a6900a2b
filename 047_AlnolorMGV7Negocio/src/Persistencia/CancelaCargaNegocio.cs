/*
 * Reads and maintains rows of the table described by tbCancelaCarga, mapping each row to a
 * CancelaCargaTO that holds the key and the CCA_DATA date. The constructors set SQLObj, Tabela and
 * Chave before anything else, and every query, parameter list and row mapping here relies on them.
 * AtualizaDados loads the first row of a result into FCancelaCargaTO and raises the data-updated
 * event. SelecionaPorCodigo returns a separate TO and leaves that state alone. Limpa deletes old
 * rows, and the explicit interface members pass calls through to AbstractNegocio.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{

    /// <summary>
    /// Uses AbstractNegocio for data access and exposes it through ICancelaCargaNegocio, whose
    /// ICadastro and IAcessoBanco members are implemented explicitly at the end of the class.
    /// </summary>
    public class CancelaCargaNegocio : AbstractNegocio, ICancelaCargaNegocio
    {

        /// <summary>
        /// Current record: AtualizaDados and LimpaCampos replace it with a new instance rather than
        /// editing it, and ObtemParametros reads its values when building command parameters.
        /// </summary>
        public CancelaCargaTO FCancelaCargaTO { get; set; }


        #region Métodos

        /// <summary>
        /// Order matters: Tabela and Chave are read from SQLObj, so it must be assigned first.
        /// Chave is the column name used by ObtemParametros, MontaTO and SelecionaPorCodigo.
        /// </summary>
        private void CriaClasse()
        {
            FCancelaCargaTO = new CancelaCargaTO();
            SQLObj = new tbCancelaCarga();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        public CancelaCargaNegocio() : base()
        {
            CriaClasse();
        }

        /// <summary>
        /// The base constructor has already run, so the unit number set here overrides whatever
        /// base() left in NumeroUnidadeNegocio. CriaClasse does not touch that value.
        /// </summary>
        public CancelaCargaNegocio(int numeroUnidadeNegocio) : base()
        {
            NumeroUnidadeNegocio = numeroUnidadeNegocio;
            CriaClasse();
        }

        #endregion

        /// <summary>
        /// Returns two parameters taken from FCancelaCargaTO: the key, whose parameter name is
        /// derived from the Chave column through TabelaBase.GetParametro, and the CCA_DATA date.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[] { Funcoes.CriaParametro(TabelaBase.GetParametro(Chave), FCancelaCargaTO.Codigo),
                                        Funcoes.CriaParametro("CCA_DATA",FCancelaCargaTO.DataCancelamento)
            };
        }

        /// <summary>
        /// Only the first row of the first table is used, and any further rows are ignored. An
        /// empty table clears the state through LimpaCampos, and the event is raised in both cases
        /// so listeners always see the outcome.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {

            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                // The key is kept as text in Codigo, so a key value of 42 becomes "42", and the
                // same value is repeated inside the TO built by MontaTO.
                Codigo = row[Chave].ToString();
                FCancelaCargaTO = MontaTO(row);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the key to empty and replaces the TO with a fresh one whose fields keep their
        /// defaults.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            FCancelaCargaTO = new CancelaCargaTO();
        }

        /// <summary>
        /// Builds a single key parameter named the same way as in ObtemParametros and runs the
        /// class's select-by-code query. It returns null when the result has no table or no rows.
        /// Neither Codigo nor FCancelaCargaTO is changed.
        /// </summary>
        public CancelaCargaTO SelecionaPorCodigo(int numeroSolicitacao)
        {

            SqlParameter[] parametros = new SqlParameter[] { Funcoes.CriaParametro(TabelaBase.GetParametro(Chave), numeroSolicitacao) };
            DataSet ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return MontaTO(ds.Tables[0].Rows[0]);
            }

            return null;
        }

        public void Limpa()
        {
            // SQL Server datediff(day) counts date boundaries crossed, not elapsed hours. A row
            // dated six calendar days before the server's current date gives 6 and is deleted,
            // while one dated exactly five days back gives 5 and is kept.
            Executa(@"delete tbCancelaCarga where datediff(day, CCA_DATA, getdate()) > 5", null, true);
        }
        
        /// <summary>
        /// Builds a new TO from one row, with the key turned into a string and the date converted.
        /// A DBNull in CCA_DATA makes Convert.ToDateTime throw InvalidCastException instead of
        /// producing a default date.
        /// </summary>
        private CancelaCargaTO MontaTO(DataRow row)
        {
            var ret = new CancelaCargaTO();
            ret.Codigo = row[Chave].ToString();
            ret.DataCancelamento = Convert.ToDateTime(row["CCA_DATA"]); 
            return ret;
        }

        #region Interface
        /// <summary>
        /// Explicit ICadastro implementations that only forward to the AbstractNegocio members of
        /// the same name, so callers using the interface reach the shared base behaviour.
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
            // The unqualified call cannot bind to this explicit implementation, because explicit
            // members are not reachable by simple name. It therefore resolves to the class's own
            // or inherited four-argument overload rather than recursing.
            return ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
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


        /// <summary>
        /// Explicit IAcessoBanco implementations follow the same forwarding pattern: connection
        /// settings and query helpers all come from the base class.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }

        int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }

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

        int IAcessoBanco.ExecutaComando(string comandoSQL, System.Collections.Generic.List<SqlParameter> parametros)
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
            // As in ICadastro.ListaRegistros, this unqualified call binds to the accessible
            // overload on the class, not back to this explicit member.
            return ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            // Forwards the paging bounds unchanged, so how IndiceInicial and IndiceFinal are
            // interpreted depends on the base implementation.
            return ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
    }
}
