/*
 * Reads communication-state records from the table tbEstadoComunicacao, whose key column is
 * ECO_CODIGO, on top of the inherited AbstractNegocio data access. SelecionaPorCodigo runs a named
 * selection with the code as a parameter and copies the first returned row into a new
 * EstadoComunicacaoTO. Both constructors call ConstroiClasse, so Tabela and Chave are set before
 * any other member is used. Every member of ICadastro and IAcessoBanco is implemented explicitly
 * and only forwards to the inherited member of the same name. Callers holding either interface
 * therefore get the base behaviour, working against the table and key set here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// The interface is implemented explicitly, so the ICadastro and IAcessoBanco members below are
    /// reachable only through an interface reference; on the class itself the inherited members are
    /// used directly.
    /// </summary>
    public class EstadoComunicacaoNegocio : AbstractNegocio, Comuns.InterfaceNegocio.IEstadoComunicacaoNegocio
    {
        /// <summary>
        /// Sets the inherited Tabela and Chave. ICadastro.Chave later returns this value, so a
        /// subclass or a new constructor that skips this call leaves them unset.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbEstadoComunicacao";
            Chave = "ECO_CODIGO";
        }

        #region Campos

        /// <summary>
        /// Starts as String.Empty, so Descricao reads as empty rather than null until it is
        /// assigned.
        /// </summary>
        private string FDescricao = String.Empty;
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        /// <summary>
        /// Defaults to 0. Nothing in this class reads or fills it from the database.
        /// </summary>
        private int FValor;
        public int Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }
        #endregion

        #region MGV7
        /// <summary>
        /// Hands the unit number to the base constructor first, then fixes the table and key.
        /// </summary>
        public EstadoComunicacaoNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Uses the base's parameterless constructor; the unit number stays whatever that
        /// constructor leaves, which NumeroUnidadeNegocio exposes below.
        /// </summary>
        public EstadoComunicacaoNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Does nothing here, so a selection never copies database values into Descricao or Valor
        /// on this instance; results reach callers only through the returned transfer object.
        /// </summary>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
        }

        /// <summary>
        /// Does nothing, so Descricao and Valor keep their previous values.
        /// </summary>
        public override void LimpaCampos()
        {
        }

        /// <summary>
        /// Returns null, so this class supplies no parameter array of its own.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return null;
        }

        /// <summary>
        /// Returns null when the DataSet has no tables or its first table has no rows. Otherwise it
        /// builds the object from the first row only.
        /// </summary>
        public EstadoComunicacaoTO SelecionaPorCodigo(int codigoEstadoComunicacao) // IEstadoComunicacaoNegocio
        {
            EstadoComunicacaoTO estadoComunicacaoTO = null;
            // The parameter name matches the key column set in ConstroiClasse. For code 5, the
            // selection receives @ECO_CODIGO = 5.
            SqlParameter[] parametros = new SqlParameter[] { new SqlParameter("@ECO_CODIGO", codigoEstadoComunicacao) };
            DataRow Row = null;

            // "selecionarPorCodigo" names the selection that Seleciona runs; the result is used
            // only through the checks below.
            DataSet Datatemp = Seleciona("selecionarPorCodigo", parametros);

            ObtemParametros();
            AtualizaDados(Datatemp);

            // Guards against an empty DataSet, so Tables[0] is never read when there are no
            // tables.
            if (Datatemp.Tables.Count > 0)
            {
                ObtemParametros();
                AtualizaDados(Datatemp);

                // If the selection returns several rows, only the first is mapped and the rest are
                // ignored.
                if (Datatemp.Tables[0].Rows.Count > 0)
                {
                    estadoComunicacaoTO = new EstadoComunicacaoTO();
                    // Codigo is set through the AbstractTO cast as a string: a key of 12 becomes
                    // "12", and a DBNull key becomes an empty string through DBNull.ToString.
                    Row = Datatemp.Tables[0].Rows[0];
                    ((AbstractTO)estadoComunicacaoTO).Codigo = Row["ECO_CODIGO"].ToString();
                    // Convert.ToString turns a DBNull description into an empty string, not null.
                    estadoComunicacaoTO.Descricao = Convert.ToString(Row["ECO_DESCRICAO"]);
                }
            }
            // Null here means the code was not found; callers must check before using the result.
            return estadoComunicacaoTO;
        }
        #endregion

        #region MGV7

        /// <summary>
        /// From here to the end, each explicit interface member forwards to the inherited member
        /// with the same name; property accessors read and write that inherited state directly.
        /// </summary>
        int Comuns.InterfaceNegocio.ICadastro.ValorCampoSequencial
        {
            get { return this.ValorCampoSequencial; }
            set { this.ValorCampoSequencial = value; }
        }

        string Comuns.InterfaceNegocio.ICadastro.IndiceAtual
        {
            get { return this.IndiceAtual; }
            set { this.IndiceAtual = value; }
        }

        bool Comuns.InterfaceNegocio.ICadastro.NovoRegistro
        {
            get { return this.NovoRegistro; }
            set { this.NovoRegistro = value; }
        }

        /// <summary>
        /// Exposes the key set by ConstroiClasse, "ECO_CODIGO", unless a caller overwrites it
        /// through this setter.
        /// </summary>
        string Comuns.InterfaceNegocio.ICadastro.Chave
        {
            get { return this.Chave; }
            set { this.Chave = value; }
        }

        string Comuns.InterfaceNegocio.ICadastro.MensagemErroCadastro
        {
            get { return this.MensagemErroCadastro; }
            set { this.MensagemErroCadastro = value; }
        }

        Exception Comuns.InterfaceNegocio.ICadastro.UltimaExcecao
        {
            get { return this.UltimaExcecao; }
            set { this.UltimaExcecao = value; }
        }

        string Comuns.InterfaceNegocio.ICadastro.Ordem
        {
            get { return this.Ordem; }
            set { this.Ordem = value; }
        }

        string Comuns.InterfaceNegocio.ICadastro.CamposCadastro
        {
            get { return this.CamposCadastro; }
            set { this.CamposCadastro = value; }
        }

        string Comuns.InterfaceNegocio.ICadastro.Join
        {
            get { return this.Join; }
            set { this.Join = value; }
        }

        string Comuns.InterfaceNegocio.ICadastro.GroupBy
        {
            get { return this.GroupBy; }
            set { this.GroupBy = value; }
        }

        bool Comuns.InterfaceNegocio.ICadastro.UtilizaSP
        {
            get { return this.UtilizaSP; }
            set { this.UtilizaSP = value; }
        }

        bool Comuns.InterfaceNegocio.ICadastro.RealizaAuditoria
        {
            get { return this.RealizaAuditoria; }
            set { this.RealizaAuditoria = value; }
        }

        string Comuns.InterfaceNegocio.ICadastro.NomeCampoSequencial
        {
            get { return this.NomeCampoSequencial; }
            set { this.NomeCampoSequencial = value; }
        }

        /// <summary>
        /// Record navigation (Anterior, Primeiro, Proximo, Ultimo) runs within the given
        /// transaction through the base methods.
        /// </summary>
        void Comuns.InterfaceNegocio.ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        /// <summary>
        /// Three ListaRegistros overloads for ICadastro map one to one onto the base overloads with
        /// the same parameters, keeping the isolation flag.
        /// </summary>
        DataSet Comuns.InterfaceNegocio.ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet Comuns.InterfaceNegocio.ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet Comuns.InterfaceNegocio.ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void Comuns.InterfaceNegocio.ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void Comuns.InterfaceNegocio.ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        /// <summary>
        /// The campoInteiro flag goes straight to the base, which decides how the next code is
        /// produced.
        /// </summary>
        string Comuns.InterfaceNegocio.ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int Comuns.InterfaceNegocio.ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int Comuns.InterfaceNegocio.ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void Comuns.InterfaceNegocio.ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        /// <summary>
        /// Key validation is done entirely by the base.
        /// </summary>
        bool Comuns.InterfaceNegocio.ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        /// <summary>
        /// IAcessoBanco members begin here; connection settings such as TrabalharDesconectado,
        /// StringConexao and Conexao are the inherited ones, so changing them through the interface
        /// changes this instance.
        /// </summary>
        bool Comuns.InterfaceNegocio.IAcessoBanco.TrabalharDesconectado
        {
            get { return this.TrabalharDesconectado; }
            set { this.TrabalharDesconectado = value; }
        }

        string Comuns.InterfaceNegocio.IAcessoBanco.StringConexao
        {
            get { return this.StringConexao; }
            set { this.StringConexao = value; }
        }

        SqlConnection Comuns.InterfaceNegocio.IAcessoBanco.Conexao
        {
            get { return this.Conexao; }
            set { this.Conexao = value; }
        }

        string Comuns.InterfaceNegocio.IAcessoBanco.CamposListaRegistro
        {
            get { return this.CamposListaRegistro; }
            set { this.CamposListaRegistro = value; }
        }

        bool Comuns.InterfaceNegocio.IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return this.ControleTransacionalViaSQLTransaction; }
            set { this.ControleTransacionalViaSQLTransaction = value; }
        }

        bool Comuns.InterfaceNegocio.IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return this.UtilizaConexaoMatriz; }
            set { this.UtilizaConexaoMatriz = value; }
        }

        /// <summary>
        /// Reads and writes the same unit number that the numeroUnidade constructor passed to the
        /// base.
        /// </summary>
        int Comuns.InterfaceNegocio.IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return this.NumeroUnidadeNegocio; }
            set { this.NumeroUnidadeNegocio = value; }
        }

        /// <summary>
        /// Opening the connection is left to the base; this class adds no connection handling.
        /// </summary>
        void Comuns.InterfaceNegocio.IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void Comuns.InterfaceNegocio.IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime Comuns.InterfaceNegocio.IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        /// <summary>
        /// The command text and parameter list go to the base unchanged.
        /// </summary>
        int Comuns.InterfaceNegocio.IAcessoBanco.ExecutaComando(string comandoSQL, System.Collections.Generic.List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object Comuns.InterfaceNegocio.IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// The utilizaSP flag is passed per call here, separate from the ICadastro.UtilizaSP
        /// property above.
        /// </summary>
        DataSet Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        /// <summary>
        /// The GroupBy and Join values are passed per call here, not taken from the
        /// ICadastro.GroupBy and ICadastro.Join properties.
        /// </summary>
        DataSet Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }
        /// <summary>
        /// The start and end indexes are passed straight to the base, which decides which rows they
        /// select.
        /// </summary>
        DataSet Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Returns whatever connection string the base reports as current.
        /// </summary>
        string Comuns.InterfaceNegocio.IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion

    }
}
