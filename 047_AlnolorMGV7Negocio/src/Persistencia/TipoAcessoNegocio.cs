/*
 * Stores and reads access-type records in the table tbTipoAcesso, keyed by TAC_SEQUENCIAL, on top
 * of AbstractNegocio, which runs the SQL itself. Both constructors set the table, the key column
 * and whether the central connection is used, so a configured instance exists before any query or
 * save. Saving stamps the current time in ValidaSalvar and then hands off to the base class, which
 * gets the column values from ObtemParametros. Reading goes through SelecionaTOs for all rows or
 * SelecionaPorCodigoUsuario for one user, and both turn each row into a TipoAcessoTO through
 * MontaTO. The ICadastro and IAcessoBanco members pass each call straight through to the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class TipoAcessoNegocio : AbstractNegocio, ITipoAcessoNegocio
    {
        #region Atributos e Propriedades

        private int FCodTradDescricao;

        public int CodTradDescricao
        {
            get { return FCodTradDescricao; }
            set { FCodTradDescricao = value; }
        }

        /// <summary>
        /// Set from the local clock when the object is built, not from the server. ValidaSalvar
        /// overwrites it before every save, so an earlier value set by a caller is not what gets
        /// stored.
        /// </summary>
        private DateTime FData = DateTime.Now;

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Runs after the base constructor in both constructors, so these assignments replace any
        /// table, key or connection defaults the base constructor may have set.
        /// </summary>
        private void ConstroiClasse()
        {
            // True when either central mode flag is set. It is read once per instance, so a later
            // change to InformacoesMGV does not reach objects that already exist.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            Tabela = "tbTipoAcesso";
            Chave = "TAC_SEQUENCIAL";
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public TipoAcessoNegocio() : base()
        {
            // Must follow the base constructor so that Tabela and Chave point at tbTipoAcesso
            // before any listing or navigation call.
            ConstroiClasse();
        }

        public TipoAcessoNegocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        /// <summary>
        /// Left empty on purpose here: calling it through the base class does nothing for this
        /// record type.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {

        }

        /// <summary>
        /// Also empty, so no field is reset; CodTradDescricao and Data keep their current values.
        /// </summary>
        public override void LimpaCampos()
        {

        }

        /// <summary>
        /// The timestamp is assigned before base validation. The record therefore carries the time
        /// of this save, and Data has changed even if the base validation then fails.
        /// </summary>
        public override void ValidaSalvar()
        {
            Data = DateTime.Now;
            base.ValidaSalvar();
        }

        /// <summary>
        /// Monta a lista de parametros
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter names follow the column names. The key TAC_SEQUENCIAL is not in this list,
            // so only the two data columns come from this class.
            return new SqlParameter[]{
                new SqlParameter("@TAC_COD_TRAD_DESCRICAO", CodTradDescricao),
                new SqlParameter("@TAC_DATA", Data)};

        }


        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaTos = new List<AbstractTO>();

            // The filter "1 = 1" is always true, so no rows are excluded. Every row of
            // tbTipoAcesso comes back unfiltered.
            DataSet ds = ListaRegistros(Tabela, "1 = 1", false);

            // A result with no tables gives an empty list instead of an exception. A table with no
            // rows also gives an empty list.
            if (ds.Tables.Count > 0)
            {
                foreach(DataRow drAtual in ds.Tables[0].Rows)
                {
                    listaTos.Add(MontaTO(drAtual));
                }
            }

            return listaTos;
        }


        /// <summary>
        /// Returns the concrete TipoAcessoTO type, unlike SelecionaTOs, which returns the
        /// AbstractTO list the base contract requires. An unknown user code yields an empty list as
        /// long as the selection returns a table.
        /// </summary>
        public List<TipoAcessoTO> SelecionaPorCodigoUsuario(int codigoUsuario)
        {
            List<TipoAcessoTO> lista = new List<TipoAcessoTO>();

            // Passes the user code as @USR_SEQUENCIAL to the named selection
            // "selecionarPorCodigoUsuario" through the base Seleciona method.
            DataSet ds = Seleciona("selecionarPorCodigoUsuario",
                new SqlParameter("@USR_SEQUENCIAL", codigoUsuario));


            if (ds.Tables.Count > 0)
            {
                // DataRowCollection enumerates as object, so var is object here, and the cast
                // below is needed to reach the DataRow indexer.
                foreach (var drAtual in ds.Tables[0].Rows)
                {
                    TipoAcessoTO tipoAcessoTO = MontaTO((DataRow)drAtual);

                    lista.Add(tipoAcessoTO);
                }
            }

            return lista;
        }


        /// <summary>
        /// Static, so it reads only the row and no instance state. Each named column must exist in
        /// the result, or the DataRow indexer throws ArgumentException.
        /// </summary>
        private static TipoAcessoTO MontaTO(DataRow drAtual)
        {
            TipoAcessoTO tipoAcessoTO = new TipoAcessoTO();

            // No DBNull check here, so this column must hold a value: Convert.ToInt32 on
            // DBNull.Value throws InvalidCastException.
            tipoAcessoTO.CodTradDescricao = Convert.ToInt32(drAtual["TAC_COD_TRAD_DESCRICAO"]);
            // The numeric key is kept as text, so a sequential of 42 becomes the Codigo "42".
            tipoAcessoTO.Codigo = drAtual["TAC_SEQUENCIAL"].ToString();

            // A null date is skipped instead of converted, and the TO's Data keeps whatever value
            // the TO itself starts with.
            if (drAtual["TAC_DATA"] != DBNull.Value)
            {
                tipoAcessoTO.Data = Convert.ToDateTime(drAtual["TAC_DATA"]);
            }

            return tipoAcessoTO;
        }

        #region ICadastro
        /// <summary>
        /// Explicit interface members can be reached only through an ICadastro reference. Each one
        /// reads or writes the base member of the same name, so both paths share one state.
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
        /// Writing Chave through the interface replaces the "TAC_SEQUENCIAL" set in ConstroiClasse
        /// for this instance.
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
        /// The record-navigation calls here and below (Anterior, Primeiro, Proximo, Ultimo) pass
        /// the caller's transaction to the base unchanged.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        /// <summary>
        /// Each ListaRegistros overload forwards to the base overload with the same parameter list
        /// and argument order.
        /// </summary>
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
        /// The flag campoInteiro and the transaction go to the base unchanged; any change to how
        /// the next code is generated belongs in the base class.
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

        /// <summary>
        /// Forwards the key check to the base, which works on the Chave column configured for this
        /// table.
        /// </summary>
        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }
        #endregion

        #region IAcessoBanco
        /// <summary>
        /// The IAcessoBanco members forward in the same way as the ICadastro ones, so connection
        /// settings changed through the interface affect the same base state the queries use.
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

        /// <summary>
        /// Setting this through the interface overrides the value worked out from the mode flags in
        /// ConstroiClasse.
        /// </summary>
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
        /// The connection is opened by the base class; this class holds no connection of its own.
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

        /// <summary>
        /// Command text and parameters go to the base unchanged, and the count it returns is passed
        /// back to the caller.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// Forwards to the base overload that takes a procedure name and a parameter array, and
        /// passes the utilizaSP flag along.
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
        /// The paging bounds IndiceInicial and IndiceFinal are forwarded without checks, so the
        /// base decides how it treats reversed or negative values.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Returns whatever connection string the base currently reports, which can depend on
        /// UtilizaConexaoMatriz and StringConexao set above.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
    }
}
