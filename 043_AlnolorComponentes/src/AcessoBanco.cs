using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace Alnolor.Componentes
{
    public class AcessoBanco : Component, IDisposable
    {
        #region Construtores
        public AcessoBanco()
        {
            NumeroUnidadeNegocio = 0;
        }

        public AcessoBanco(int numeroUnidadeNegocio)
        {
            NumeroUnidadeNegocio = numeroUnidadeNegocio;
        }
        #endregion

        #region Declarações
        private bool controlepipeline = true;
        private string _CamposListaRegistro = Consts.CAMPOS_LISTA_REGISTRO;

        /// <summary>
        /// Determina se o controle transacional ocorrerá via SQLTransaction nativo do SqlServer ou através de consultas aninhadas
        /// </summary>
        public bool ControleTransacionalViaSQLTransaction
        {
            get { return controlepipeline; }
            set { controlepipeline = value; }
        }

        /// <summary>
        /// Indica os campos que deverão ser buscados na lista de registro quando da abertura da janela de seleção de registro da tabela
        /// </summary>
        public string CamposListaRegistro { get { return _CamposListaRegistro; } set { _CamposListaRegistro = value; } }

        /// <summary>
        /// Inclui a lista de registros da tabela no campo campos da lista de registros
        /// </summary>
        /// <param name="dsTraduzido"></param>
        public void CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            string campos = string.Empty;

            if (dsTraduzido.Tables.Count > 0)
            {
                foreach (DataRow dr in dsTraduzido.Tables[0].Rows)
                {
                    if (campos != string.Empty)
                    {
                        campos += ",";
                    }

                    campos = String.Format(Consts.CAMPOS_LISTA_REGISTRO_PADRAO, campos, dr["tabela"], dr["chave"]);
                }
            }

            CamposListaRegistro = campos;
        }

        private SqlConnection _Conexao;
        private string sStringConexao;
        private bool disposed = false;
        private bool _TrabalharDesconectado = true;
        private bool _UtilizaConexaoMatriz = false;
        private int _NumeroUnidadeNegocio = 0;

        /// <summary>
        /// Conexão que será utilizada no banco de dados.
        /// </summary>
        public SqlConnection Conexao
        {
            get { return _Conexao; }
            set
            {
                _Conexao = value;
                TrabalharDesconectado = false;
            }
        }

        /// <summary>
        /// String de conexão que será utilizada.
        /// Caso essa propriedade não seja definida, as configurações do arquivo de configuração serão utilizadas.
        /// </summary>
        public string StringConexao
        {
            get { return sStringConexao; }
            set { sStringConexao = value; }
        }

        /// <summary>
        /// Indica se o objeto será trabalhado desconectado. Ao final do processamento a conexão será fechada.
        /// </summary>
        public bool TrabalharDesconectado
        {
            get { return _TrabalharDesconectado; }
            set { _TrabalharDesconectado = value; }
        }

        /// <summary>
        /// Identifica se deverá trabalhar com a conexão da matriz ou a conexão das UNs do objeto ControleConexoesBancos
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UtilizaConexaoMatriz
        {
            get => _UtilizaConexaoMatriz;
            set => _UtilizaConexaoMatriz = value;
        }

        /// <summary>
        /// Identifica o número da unidade de negócio, trabalhando com conexão das UNs do objeto ControleConexoesBancos
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int NumeroUnidadeNegocio
        {
            get => _NumeroUnidadeNegocio;
            set => _NumeroUnidadeNegocio = value;
        }

        /// <summary>
        /// Retorna a StringConexao a ser utilizada para a execução dos métodos.
        /// Essa rotina detecta se a StringConexao está definida no objeto, se quer trabalhar com UN/Matriz e consulta o controleConexoesBancos se necessário.
        /// Por padrão essa rotina deverá ser utilizada em todas as sobrescritas de métodos que desejar trabalhar com UN/Matriz/Centralizadora
        /// </summary>
        /// <returns></returns>
        public string RetornaStringConexaoAtual()
        {
            string strConexao = string.Empty;

            if ((UtilizaConexaoMatriz || NumeroUnidadeNegocio < 0) && ControleConexoesBancos.Objeto != null &&
                !string.IsNullOrEmpty(ControleConexoesBancos.Objeto.StringConexaoMatriz))
            {
                strConexao = ControleConexoesBancos.Objeto.StringConexaoMatriz;
            }
            else if (NumeroUnidadeNegocio > 0 && ControleConexoesBancos.Objeto != null)
            {
                strConexao = ControleConexoesBancos.Objeto.ObtemConexaoUN(NumeroUnidadeNegocio);
            }
            else if (!string.IsNullOrEmpty(StringConexao))
            {
                strConexao = StringConexao;
            }
            else
            {
                strConexao = string.Empty;
            }

            return strConexao;
        }

        /// <summary>
        /// Inicializa uma conexão com o banco de dados através de parâmetros armazenados do arquivo de configuração.
        /// </summary>
        public void AbreConexao()
        {
            if (_Conexao == null)
            {
                _Conexao = new SqlConnection();
            }

            if (_Conexao.State != ConnectionState.Open)
            {
                string _connString = RetornaStringConexaoAtual();

                //...se a string estiver vazia
                if (String.IsNullOrEmpty(_connString))
                {
                    if (ControleConexoesBancos.Objeto != null && ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado)
                        throw new Exception("String de conexão vazia. Impossível conectar ao banco.");
                    else
                    {
                        // Se nenhuma connection string foi atribuída utiliza o app.configfile //
                        if (String.IsNullOrEmpty(StringConexao))
                        {
                            using (CheckBanco check = new CheckBanco())
                            {
                                _Conexao.ConnectionString = check.ConfiguracaoAtual();
                            }
                        }
                        else
                            _Conexao.ConnectionString = StringConexao;
                    }
                }
                else
                {
                    _Conexao.ConnectionString = _connString;
                }
                _Conexao.ConnectionString = AjustaStringconexao(_Conexao.ConnectionString);

                _Conexao.Open();
                _TrabalharDesconectado = true; //reseta o valor para automático
            }
        }

        protected virtual string AjustaStringconexao(string stringCX)
        {
            return stringCX;
        }

        /// <summary>
        /// Fecha a conexão com o banco de dados. (caso a propriedade "TrabalharDesconectado" esteja marcada como verdadeira)
        /// </summary>
        public virtual void FechaConexao()
        {
            if (_TrabalharDesconectado)
                _Conexao.Close();
        }

        /// <summary>
        /// Fecha a conexão com o banco de dados. Essa função ignora o valor TrabalharDesconectado e executa o fechamento da conexão de qualquer maneira.
        /// </summary>
        /// <param name="forcaDesconexao">Define se a conexão será ou não forçadamente desconectada</param>
        public virtual void FechaConexao(bool forcaDesconexao)
        {
            if (forcaDesconexao)
            {
                _Conexao.Close();
            }
            else
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Efetua a busca no banco de dados utilizando os parâmetros definidos.
        /// </summary>
        /// <param name="Campos">Campos separados por "," e/ou funções de banco de dados que deverá trazer do banco de dados.</param>
        /// <param name="Tabela">Tabela de consulta onde deverão ser buscados os dados</param>
        /// <param name="Filtro">Condições desejadas para a busca</param>
        /// <param name="Ordem">Campos que deverão ser utilizados para ordenar o resultado da busca</param>
        /// <returns>Dado selecionado e ordenado</returns>
        public DataSet ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento = false)
        {
            return ListaRegistros(Campos, Tabela, Filtro, Ordem, (SqlTransaction)null, baixarNivelIsolamento);
        }

        /// <summary>
        /// Efetua a busca no banco de dados utilizando os parâmetros definidos.
        /// </summary>
        /// <param name="Campos">Campos separados por "," e/ou funções de banco de dados que deverá trazer do banco de dados.</param>
        /// <param name="Tabela">Tabela de consulta onde deverão ser buscados os dados</param>
        /// <param name="Filtro">Condições desejadas para a busca</param>
        /// <param name="Ordem">Campos que deverão ser utilizados para ordenar o resultado da busca</param>
        /// <param name="baixarNivelIsolamento">Indica se deverá baixar o nível de isolamento da transação atual</param>
        /// <returns>Dado selecionado e ordenado</returns>
        public DataSet ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento = false)
        {
            DataSet resposta = new DataSet();

            AbreConexao();
            try
            {
                //baixar nivel de isolamento - velocidade nas trocas de dados e consultas
                Metodos.BaixaNivelIsolamento(baixarNivelIsolamento, Conexao);
                try
                {
                    string query;

                    if (Filtro != null && String.Compare(Filtro, string.Empty, false) != 0)
                        query = String.Format(Consts.QUERY_SELECT_ORDER_BY, Campos, Tabela, Filtro, Ordem);
                    else
                        query = String.Format(Consts.QUERY_SELECT_ALL_ORDER_BY, Campos, Tabela, Ordem);

                    using (SqlDataAdapter DataAdapter = new SqlDataAdapter(query, Conexao))
                    {
                        if (Transacao != null && this.ControleTransacionalViaSQLTransaction)
                        {
                            DataAdapter.SelectCommand.Transaction = Transacao;
                        }

                        DataAdapter.Fill(resposta);
                    }
                }
                finally
                {
                    //retorna nivel de isolamento original
                    Metodos.RetornaNivelIsolamento(baixarNivelIsolamento, Conexao);
                }
            }
            finally
            {
                FechaConexao();
            }

            return resposta;
        }

        public DataSet ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento = false)
        {
            DataSet resposta = new DataSet();

            AbreConexao();
            try
            {
                //baixar nivel de isolamento - velocidade nas trocas de dados e consultas
                Metodos.BaixaNivelIsolamento(baixarNivelIsolamento, Conexao);

                try
                {
                    using (SqlDataAdapter DataAdapter = new SqlDataAdapter(String.Format(Consts.QUERY_SELECT_PAGINACAO, Campos, Ordem, Tabela, string.IsNullOrEmpty(Filtro) ? "1=1" : Filtro, IndiceInicial, IndiceFinal), Conexao))
                    {
                        DataAdapter.Fill(resposta);
                    }
                }
                finally
                {
                    //retorna nivel de isolamento original
                    Metodos.RetornaNivelIsolamento(baixarNivelIsolamento, Conexao);
                }
            }
            finally
            {
                FechaConexao();
            }

            return resposta;
        }

        /// <summary>
        /// Efetua a busca no banco de dados utilizando os parâmetros definidos.
        /// </summary>
        /// <param name="Tabela">Tabela de consulta onde deverão ser buscados os dados</param>
        /// <param name="Join">Comandos de "juntar consultas" do banco de dados onde poderão ser feitos Join, Where, Order By, etc.</param>
        /// <param name="Campos">Campos separados por "," e/ou funções de banco de dados que deverá trazer do banco de dados.</param>
        /// <param name="Filtro">Condições do Join</param>
        /// <param name="GroupBy">Ordem de Agrupamento dos registros</param>
        /// <param name="Ordem">Campos que deverão ser utilizados para ordenar o resultado da busca</param>
        /// <returns>Dado selecionado e ordenado</returns>
        public DataSet ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento = false)
        {
            DataSet resposta = new DataSet();

            AbreConexao();
            try
            {
                //baixar nivel de isolamento - velocidade nas trocas de dados e consultas
                Metodos.BaixaNivelIsolamento(baixarNivelIsolamento, Conexao);

                try
                {
                    using (SqlDataAdapter DataAdapter = new SqlDataAdapter(String.Format(Consts.QUERY_SELECT_ALL_GROUPBY_ORDER_BY, Campos, Tabela, Join, Filtro, GroupBy, Ordem), Conexao))
                    {
                        DataAdapter.Fill(resposta);
                    }
                }
                finally
                {
                    //retorna nivel de isolamento original
                    Metodos.RetornaNivelIsolamento(baixarNivelIsolamento, Conexao);
                }
            }
            finally
            {
                FechaConexao();
            }

            return resposta;
        }

        /// <summary>
        /// Executa uma QUERY no banco de dados e retorna o conjunto de resultados.
        /// </summary>
        /// <param name="Query">Query a ser executada</param>
        /// <returns>Resultado da Query à banco de dados</returns>
        public DataSet ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            DataSet resposta = new DataSet();

            AbreConexao();
            try
            {
                //baixar nivel de isolamento - velocidade nas trocas de dados e consultas
                Metodos.BaixaNivelIsolamento(baixarNivelIsolamento, Conexao);

                try
                {
                    using (SqlDataAdapter DataAdapter = new SqlDataAdapter(Query, Conexao))
                    {
                        DataAdapter.Fill(resposta);
                    }
                }
                finally
                {
                    //retorna nivel de isolamento original
                    Metodos.RetornaNivelIsolamento(baixarNivelIsolamento, Conexao);
                }
            }
            finally
            {
                FechaConexao();
            }

            return resposta;
        }

        /// <summary>
        /// Executa um comando ADO.NET com base na string de um comando SQL passado como parametro
        /// sobre os parametros de conexão e acesso existentes no banco conectado.
        /// </summary>
        /// <param name="comandoSQL">A string do comando SQL a ser executado, o qual pode conter parâmetros no formato @nomeParametro.</param>
        /// <param name="parametros">Opcional. Lista de parâmetros SQL que serão adicionados ao comando.</param>
        /// <returns>Número de linhas afetadas pelo comando.</returns>
        public int ExecutaComando(string comandoSQL, List<SqlParameter> parametros = null)
        {
            int linhasAfetadas = 0;
            try
            {
                AbreConexao();
                using (SqlCommand comando = new SqlCommand(comandoSQL, Conexao))
                {
                    // Adiciona os parâmetros, se fornecidos.
                    if (parametros != null)
                    {
                        foreach (var parametro in parametros)
                        {
                            comando.Parameters.Add(parametro);
                        }
                    }
                    // Executa o comando.
                    linhasAfetadas = comando.ExecuteNonQuery();
                }
            }
            finally
            {
                FechaConexao();
            }
            return linhasAfetadas;
        }

        /// <summary>
        /// Executa uma QUERY no banco de dados e retorna o resultado no primeiro campo.
        /// </summary>
        /// <param name="Query">Query a ser executada</param>
        /// <returns>Resultado da Query à banco de dados</returns>
        public object ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            object res = null;

            AbreConexao();
            try
            {
                //baixar nivel de isolamento - velocidade nas trocas de dados e consultas
                Metodos.BaixaNivelIsolamento(baixarNivelIsolamento, Conexao);

                using (SqlCommand sqlComm = new SqlCommand(Query, Conexao))
                {
                    res = sqlComm.ExecuteScalar();
                }
            }
            finally
            {
                //retorna nivel de isolamento original
                Metodos.RetornaNivelIsolamento(baixarNivelIsolamento, Conexao);

                FechaConexao();
            }

            return res;
        }

        public DateTime DataEHoraServidor()
        {
            return (DateTime)ExecutaQueryScalar(Consts.DATA_E_HORA_SERVIDOR, true);
        }

        /// <summary>
        /// Procura pelo nome da StoredProcedure definida. Utiliza sobre o banco conectado.
        /// </summary>
        /// <param name="nomeProcedure">Nome da StoredProcedure que será procurada.</param>
        public DataSet ListaRegistros(string nomeProcedure, string parametros = "", bool baixarNivelIsolamento = false)
        {
            DataSet resposta = new DataSet();

            AbreConexao();
            try
            {
                //baixar nivel de isolamento - velocidade nas trocas de dados e consultas
                Metodos.BaixaNivelIsolamento(baixarNivelIsolamento, Conexao);

                try
                {
                    using (SqlCommand command = new SqlCommand(String.Format(Consts.PROCEDURE_OU_COMANDO, nomeProcedure, parametros).Trim(), Conexao))
                    {
                        if (String.Compare(parametros.Trim(), string.Empty, false) == 0)
                            command.CommandType = CommandType.StoredProcedure;
                        else
                            command.CommandType = CommandType.Text;

                        using (SqlDataAdapter DataAdapter = new SqlDataAdapter(command))
                        {
                            DataAdapter.Fill(resposta);
                        }
                    }
                }
                finally
                {
                    //retorna nivel de isolamento original
                    Metodos.RetornaNivelIsolamento(baixarNivelIsolamento, Conexao);
                }
            }
            finally
            {
                FechaConexao();
            }

            return resposta;
        }

        /// <summary>
        /// Procura pelo nome da StoredProcedure definida. Utiliza sobre o banco conectado.
        /// </summary>
        public DataSet ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento = false)
        {
            DataSet resposta = new DataSet();

            AbreConexao();
            try
            {
                //baixar nivel de isolamento - velocidade nas trocas de dados e consultas
                Metodos.BaixaNivelIsolamento(baixarNivelIsolamento, Conexao);

                try
                {
                    using (SqlCommand command = new SqlCommand(nomeProcedure, Conexao))
                    {
                        if (utilizaSP)
                            command.CommandType = CommandType.StoredProcedure;
                        else
                            command.CommandType = CommandType.Text;

                        //Insere os parâmetros da procedure
                        if (parametros != null)
                            if (parametros.Length > 0)
                                command.Parameters.AddRange(parametros);

                        using (SqlDataAdapter DataAdapter = new SqlDataAdapter(command))
                        {
                            DataAdapter.Fill(resposta);
                        }
                    }
                }
                finally
                {
                    //retorna nivel de isolamento original
                    Metodos.RetornaNivelIsolamento(baixarNivelIsolamento, Conexao);
                }
            }
            finally
            {
                FechaConexao();
            }

            return resposta;
        }
        public new void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    if (TrabalharDesconectado && this.Conexao != null)
                    {
                        FechaConexao();
                        this._Conexao.Dispose();
                    }
                }

                disposed = true;

                // Call base class implementation.
                base.Dispose(disposing);
            }
        }
        #endregion
    }
}
