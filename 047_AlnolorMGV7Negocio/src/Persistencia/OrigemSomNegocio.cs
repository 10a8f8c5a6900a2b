/*
 * Keeps one row of tbOrigemSons in four fields (code, file, description and sound code) and moves
 * it between the database and the screen through the inherited AbstractNegocio machinery.
 * AtualizaDados fills the fields from a DataSet, and LimpaCampos empties them. ObtemParametros
 * turns the same fields into SQL parameters, so whatever record is currently loaded is what every
 * parameterised call sends. ConsultaPorCodSom reuses that path: it overwrites CodigoSom first,
 * then builds the parameters and runs a named selection. The ICadastro and IAcessoBanco members
 * add no logic of their own; each one hands straight through to the base class.
 */
namespace Alnolor.MGV7.Negocio.Persistencia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.Exceptions;
    using Alnolor.MGV7.Comuns.TOs;

    /// <summary>
    /// Business object for sound origins; the base class does the database work, steered by the
    /// Tabela and Chave values set during construction.
    /// </summary>
    public class OrigemSomNegocio : AbstractNegocio, IOrigemSomNegocio
    {
        #region Propriedades

        /// <summary>
        /// Holds the OSM_DESCRICAO column, not a column called name; it starts empty so an unfilled
        /// record never exposes null.
        /// </summary>
        private string FNome = string.Empty;
        public string Nome
        {
            get { return this.FNome; }
            set { this.FNome = value; }
        }

        /// <summary>
        /// Holds OSM_ARQUIVO; it is one of the two fields ValidaSalvar requires, and it starts
        /// empty so the Trim call in the check works on a fresh instance.
        /// </summary>
        private string FArquivo = string.Empty;
        public string Arquivo
        {
            get { return this.FArquivo; }
            set { this.FArquivo = value; }
        }

        /// <summary>
        /// Holds SOM_CODIGO; the default 0 counts as missing, because the required-field check
        /// rejects any value of 0 or less.
        /// </summary>
        private int FCodigoSom;
        public int CodigoSom
        {
            get { return this.FCodigoSom; }
            set { this.FCodigoSom = value; }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Called by both constructors, after the base constructor has run, so the table name and
        /// key column are always set whichever overload built the object.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbOrigemSons";
            this.Chave = "OSM_CODIGO";
        }

        public OrigemSomNegocio()
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Forwards the business-unit number to the base constructor before the table and key are
        /// set.
        /// </summary>
        public OrigemSomNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }
        #endregion

        #region Metodos de Banco

        /// <summary>
        /// Reads only the first row of the first table and ignores any extra rows; the DataSet must
        /// contain at least one table, or Tables[0] throws.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow linhaValores = dados.Tables[0].Rows[0];

                this.Codigo = linhaValores["OSM_CODIGO"].ToString();
                this.Arquivo = Convert.ToString(linhaValores["OSM_ARQUIVO"]);
                this.Nome = Convert.ToString(linhaValores["OSM_DESCRICAO"]);
                // Convert.ToInt32 throws on a DBNull SOM_CODIGO, whereas the Convert.ToString
                // calls above turn DBNull into an empty string.
                this.CodigoSom = Convert.ToInt32(linhaValores["SOM_CODIGO"]);
            }
            else
            {
                // An empty result clears the fields, which raises the empty-record event; the
                // updated-data event below then fires as well, so on empty input both events fire
                // in that order.
                this.LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /*
         * Descrição: Metodo para selecionar as origens do tbOrigemSons pelo SOM_CODIGO
         * return: Lista de TO com arquivo e descrição de cada origem
        */
        public List<OrigemSomTO> ConsultaPorCodSom(string codigoSom)
        {
            // Starts with an empty list, so the caller gets an empty list rather than null when
            // nothing matches.
            List<OrigemSomTO> retorno = new List<OrigemSomTO>();
            // Overwrites the CodigoSom of whatever record is loaded, and the change remains after
            // the call; a non-numeric string throws FormatException, and a null string becomes 0.
            this.CodigoSom = Convert.ToInt32(codigoSom);

            // The array holds all four current fields, not just the sound code, so the loaded
            // record's code, file and description go to the query too.
            SqlParameter[] parametros = this.ObtemParametros();

            // Variável para armazenar dados retornados pela consulta.
            DataSet loDataSet = this.Seleciona("selecionarPorCodigoSom", parametros);

            // Tendo tabelas, monta a lista de retorno.
            if (loDataSet.Tables.Count > 0)
            {
                // Only the first table is read, and each row becomes a TO carrying just the file
                // and description; neither row key is copied.
                foreach (DataRow item in loDataSet.Tables[0].Rows)
                {
                    OrigemSomTO to = new OrigemSomTO();
                    to.Arquivo = Convert.ToString(item["OSM_ARQUIVO"]);
                    to.Nome = Convert.ToString(item["OSM_DESCRICAO"]);
                    retorno.Add(to);
                }
            }

            return retorno;
        }
        #endregion

        #region Metodos Auxiliares

        // Método para limpar o cadastro de dados na classe Negocio e nos textboxes.
        public override void LimpaCampos()
        {
            // Resets to the same defaults the fields start with, leaving a record that
            // ValidaSalvar will reject because CodigoSom is 0.
            this.Codigo = string.Empty;
            this.Nome = string.Empty;
            this.Arquivo = string.Empty;
            this.CodigoSom = 0;
            // Chama o evento informando a tela do cadastro vazio, para limpar a tela.
            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds a new array on each call from the current field values; the parameter names match
        /// the columns that AtualizaDados reads.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] lcaParametros = new SqlParameter[]
                                               {
                                                   new SqlParameter("@OSM_CODIGO", this.Codigo),
                                                   new SqlParameter("@OSM_ARQUIVO", this.Arquivo),
                                                   new SqlParameter("@SOM_CODIGO",this.CodigoSom),
                                                   new SqlParameter("@OSM_DESCRICAO",this.Nome)
                                               };
            return lcaParametros;
        }
        
        /// <summary>
        /// Throws CampoObrigatorioException with code "998" when a required field is missing, and
        /// returns normally otherwise.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("998");
            }
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // Requires a non-blank Arquivo and a positive CodigoSom, and leaves Nome optional; for
            // example, Arquivo "  " with CodigoSom 5 fails after trimming, and "a.wav" with 0 also
            // fails. Arquivo must not be null here, since Trim is called on it.
            return !(this.Arquivo.Trim().Equals(string.Empty) || this.CodigoSom <= 0);
        }

        #endregion

        #region ICadastro Members

        /// <summary>
        /// The ICadastro members below are explicit implementations, reachable only through an
        /// interface reference; each getter and setter reads or writes the matching base member
        /// unchanged.
        /// </summary>
        int Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial; }
            set { base.ValorCampoSequencial = value; }
        }

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.IndiceAtual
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

        bool Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.NovoRegistro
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

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Chave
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

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.MensagemErroCadastro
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

        /// <summary>
        /// Exposes the base class's stored exception through the interface, so callers can read or
        /// replace the last error without a cast.
        /// </summary>
        System.Exception Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.UltimaExcecao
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

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Ordem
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

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.CamposCadastro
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

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Join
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

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.GroupBy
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

        bool Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.UtilizaSP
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

        bool Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.RealizaAuditoria
        {
            get { return base.RealizaAuditoria; }
            set { base.RealizaAuditoria = value; }
        }

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.NomeCampoSequencial
        {
            get { return base.NomeCampoSequencial; }
            set { base.NomeCampoSequencial = value; }
        }

        /// <summary>
        /// The navigation methods (Anterior, Primeiro, Proximo, Ultimo) pass the caller's
        /// transaction straight to the base, which moves through records of the table set in
        /// ConstroiClasse.
        /// </summary>
        void Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        /// <summary>
        /// Each ListaRegistros overload maps one-to-one to the base overload with the same
        /// arguments, including the flag for lowering the isolation level.
        /// </summary>
        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        /// <summary>
        /// Returns whatever the base computes for the next code; the campoInteiro flag is passed
        /// through as it is.
        /// </summary>
        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        /// <summary>
        /// Delegates key validation for the given integer code to the base unchanged.
        /// </summary>
        bool Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        #endregion

        #region IAcessoBanco Members

        /// <summary>
        /// The IAcessoBanco members below follow the same pattern, exposing the base connection
        /// settings and query helpers through explicit interface implementations with no added
        /// behaviour.
        /// </summary>
        bool Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.TrabalharDesconectado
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

        string Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.StringConexao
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

        /// <summary>
        /// Gives interface callers direct access to the base SqlConnection, so a connection set
        /// here is the one the base query methods use.
        /// </summary>
        SqlConnection Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.Conexao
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

        string Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.CamposListaRegistro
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

        bool Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ControleTransacionalViaSQLTransaction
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

        bool Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.UtilizaConexaoMatriz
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

        int Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.NumeroUnidadeNegocio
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
        /// Opening the connection is left entirely to the base; this member only makes it reachable
        /// through the interface.
        /// </summary>
        void Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        /// <summary>
        /// Returns the base result for the command; the parameter list is passed by reference, not
        /// copied.
        /// </summary>
        int Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// The start and end indexes go to the base paging query exactly as given, with no range
        /// check here.
        /// </summary>
        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Returns the base's current connection string unchanged.
        /// </summary>
        string Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion
    }
}
