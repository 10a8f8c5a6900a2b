namespace Alnolor.MIT.Comuns
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Reflection;
    using System.Transactions;
    using static BD_SQL.Tabela;
    using Alnolor.Componentes;
    using Alnolor.Componentes.Logger;
    using Alnolor.MIT.Comuns.Enumerates;
    using Alnolor.MIT.Comuns.VO;

    /// <summary>
    /// Entidade que representa o cadastro de um totem de senhas.
    /// </summary>
    public class TotemSenha : CadastroMIT
    {
        /// <summary>
        /// Barra que representa o totem de senha cadastrado.
        /// </summary>
        /// <value>
        /// Tipo <see cref="TotemSenhaVO" />.
        /// </value>
        public TotemSenhaVO Entidade { get; set; }

        /// <summary>
        /// Indica se a entidade deve salvar os dados na tabela de grid.
        /// </summary>
        public bool SalvaGrid { get; set; }

        #region Eventos

        /// <summary>
        /// Evento que é gerado quando não existem dados no cadastro de totem de senhas.
        /// </summary>
        public override event EventHandler OnCadastroVazio;

        /// <summary>
        /// Evento que é gerado quando é atualizado o estado da entidade para novo.
        /// </summary>
        public override event EventHandler OnDadoAtualizado;

        /// <summary>
        /// Evento que é gerado quando a entidade não é carregada corretamente.
        /// </summary>
        public override event EventHandler OnErroCadastro;

        #endregion Eventos

        #region Construtores

        /// <summary>
        /// Inicializa uma nova instância da entidade <see cref="TotemSenha"/>.
        /// </summary>
        public TotemSenha()
        {
            // GridTotem is created up front so the grid reference is never null on a new entity.
            Entidade = new TotemSenhaVO();
            Entidade.GridTotem = new GridTotemVO();
            Tabela = new tbTotemSenha().Nome;

            // Lookups and saves use the sequential id as the key by default. SalvaPreCadastroTotem
            // changes it to the code.
            Chave = tbTotemSenha.STR_TTS_SEQUENCIAL;
        }

        #endregion Construtores

        /// <summary>
        /// Obtém a entidade <see cref="TotemSenhaVO"/> pelo código <see cref="TotemSenhaVO.Sequencial" />
        /// </summary>
        /// <param name="sequencial">Identificador unico do totem (<see cref="TotemSenhaVO.Sequencial"/>)</param>
        /// <returns>Tipo <see cref="TotemSenhaVO"/> com os dados da entidade, caso contrário nulo (null)</returns>
        /// <remarks>Além da entidade é carregada a origem grid <see cref="GridTotemVO"/> atribuida ao totem.</remarks>
        public TotemSenhaVO GetTotemComGrid(int sequencial)
        {
            var ds = ListaRegistros("*", Tabela, string.Format("{0} = {1}", tbTotemSenha.STR_TTS_SEQUENCIAL, sequencial), false);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                var row = ds.Tables[0].Rows[0];
                var totem = GetTotemByDataRow(row);
                // The grid is loaded only when the kiosk has a grid id. It uses the current
                // connection string.
                if (totem.IdGrid.HasValue) totem.GridTotem = CarregaGridPorID(totem.IdGrid.Value, StringConexao);

                return totem;
            }
            else
                return null;
        }

        /// <summary>
        /// Obtém a entidade <see cref="TotemSenhaVO"/> pelo guid <see cref="TotemSenhaVO.Guid" />
        /// </summary>
        /// <param name="guid">Identificador unico do totem (<see cref="TotemSenhaVO.Guid"/>)</param>
        /// <returns>Tipo <see cref="TotemSenhaVO"/> com os dados da entidade, caso contrário nulo (null)</returns>
        /// <remarks>Além da entidade é carregada a origem grid <see cref="GridTotemVO"/> atribuida ao totem.</remarks>
        public TotemSenhaVO GetTotemComGrid(string guid)
        {
            // Null is treated as an empty guid. Single quotes are doubled because the value is
            // placed inside a SQL string literal.
            var ds = ListaRegistros("*", Tabela, string.Format("{0} = '{1}'", tbTotemSenha.STR_TTS_GUID, (guid ?? string.Empty).Replace("'", "''")), false);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                var row = ds.Tables[0].Rows[0];
                var totem = GetTotemByDataRow(row);
                if (totem.IdGrid.HasValue) totem.GridTotem = CarregaGridPorID(totem.IdGrid.Value, StringConexao);

                return totem;
            }
            else
                return null;
        }

        /// <summary>
        /// Obtém os dados da entidade pela linha passada como parâmetro.
        /// </summary>
        /// <param name="linha">O parâmetro <see cref="linha"/> é do tipo <see cref="DataRow" />
        /// e contém uma linha da tabela com os dados.</param>
        /// <returns>Entidade <see cref="true"/>, caso contrário <see cref="false" />.</returns>
        public bool GetData(System.Data.DataRow linha)
        {
            try
            {
                // The kiosk is reloaded from the database by its sequential id, rather than built
                // from the row, so its grid is loaded too. A missing record makes Entidade null.
                Entidade = GetTotemComGrid((int)linha[tbTotemSenha.STR_TTS_SEQUENCIAL]);

                Codigo = linha[tbTotemSenha.STR_TTS_CODIGO].ToString();
                IndiceAtual = Codigo;
                NovoRegistro = false;

                // Entidade and Codigo have already been replaced by the time this returns false
                // for an empty code.
                if (!string.IsNullOrEmpty(linha[tbTotemSenha.STR_TTS_CODIGO].ToString()))
                    return true;
                else
                    return false;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Realiza a atualização dos dados.
        /// </summary>
        /// <param name="dados">O parâmetro <see cref="dados"/> é do tipo <see cref="System.Data.DataSet" />
        /// e salva os dados.</param>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            // Only exactly one row counts as loaded. Zero rows, several rows, or no table clears
            // the fields instead.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                if (GetData(dados.Tables[0].Rows[0]))
                {
                    if (OnDadoAtualizado != null)
                        OnDadoAtualizado(this, new System.EventArgs());
                }
                else
                {
                    if (OnErroCadastro != null)
                        OnErroCadastro(this, new System.EventArgs());
                }
            }
            else
            {
                LimpaCampos();
            }
        }

        /// <summary>
        /// Realiza a limpeza dos campos da tale.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            IndiceAtual = string.Empty;
            Entidade.Codigo = string.Empty;
            Entidade.Descricao = string.Empty;
            // Android is the default system for a cleared form. Guid, Ip, Sequencial and the grid
            // are not reset.
            Entidade.SistemaOperacional = EnumSistemaOperacional.Android;
            Entidade.MultiDepartamento = false;
            Entidade.ExibeSeta = false;
            Entidade.Versao = string.Empty;

            if (OnCadastroVazio != null)
                OnCadastroVazio(this, new System.EventArgs());
        }

        /// <summary>
        /// Realiza a gravação dos dados.
        /// </summary>
        public override bool Salva()
        {
            bool retorno = false;

            try
            {
                AbreConexao();

                retorno = SalvaRegistro();
                // SalvaRegistro catches its own errors, so the record stays new after a failed
                // save.
                if (retorno)
                    NovoRegistro = false;
            }
            catch (Exception ex)
            {
                retorno = false;

                // Only exceptions thrown outside SalvaRegistro, such as when opening the
                // connection, reach this handler. A failed insert or update is reported inside
                // SalvaRegistro and makes retorno false.
                MensagemErroCadastro = ex.Message;
                if (OnErroCadastro != null)
                    OnErroCadastro(this, new System.EventArgs());
            }
            finally
            {
                FechaConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Salva pré-cadastro de um totem.
        /// </summary>
        /// <param name="guid">Identificador universal único do Totem.</param>
        /// <param name="sistemaOperacional">Sistema Operacional do totem (<see cref="EnumSistemaOperacional"/>).</param>
        /// <param name="conexao">Conexão com o banco de dados do MIT.</param>
        /// <param name="idTotem">Identificador do totem <see cref="tbTotemSenha.STR_TTS_SEQUENCIAL" />.</param>
        /// <param name="nomeTotem">Nome criado para o totem.</param>
        /// <param name="versao">Versão do arquivo de executável do Totem.</param>
        /// <returns>Caso o cadastro do Totem seja efetuado retorna true, caso contrário false.</returns>
        public static bool SalvaPreCadastroTotem(
            string guid,
            EnumSistemaOperacional sistemaOperacional,
            string versao,
            SqlConnection conexao,
            out int idTotem,
            out string nomeTotem)
        {
            bool retorno = false;

            idTotem = 0;
            nomeTotem = string.Empty;

            try
            {
                // The entity is disposed when this block ends, after the id has been copied out.
                using (var totem = new TotemSenha())
                {
                    totem.Conexao = conexao;
                    // The key is switched from the sequential id to the code column before a new
                    // code is requested.
                    totem.Chave = tbTotemSenha.STR_TTS_CODIGO;
                    // With no connection the method returns false, and the out values stay at 0
                    // and an empty string.
                    if (totem.Conexao == null)
                        return retorno;

                    totem.Conexao.Open();

                    var codigo = totem.ProximoCodigoParaCadastro((SqlTransaction)null, false);
                    // For example, if the next code is "7", the kiosk is named "Totem 7".
                    nomeTotem = "Totem " + codigo;

                    totem.NovoRegistro = true;
                    totem.Entidade.Codigo = codigo;
                    totem.Entidade.Guid = guid;
                    totem.Entidade.Descricao = nomeTotem;
                    totem.Entidade.SistemaOperacional = sistemaOperacional;
                    totem.Entidade.MultiDepartamento = false;
                    totem.Entidade.ExibeSeta = false;
                    totem.Entidade.Versao = versao;
                    totem.Entidade.Ip = string.Empty;

                    retorno = totem.Salva();
                    // The id is filled only when the insert and identity query succeeded.
                    // Otherwise it is whatever Entidade.Sequencial already held.
                    idTotem = totem.Entidade.Sequencial;
                }
            }
            catch (Exception)
            {
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Chama o método para recuperar os dados do totem pelo código interno do sistema.
        /// </summary>
        /// <param name="sequencial">O código do totem.</param>
        /// <returns>Os dados cadastrados do totem como <see cref="TotemSenhaVO" />.</returns>
        public TotemSenhaVO SelecionaTotemPorSequencial(int sequencial)
        {
            var filtro = string.Format("{0} = {1}", tbTotemSenha.STR_TTS_SEQUENCIAL, sequencial);
            // SelecionaTotens returns null when nothing matches, so this method returns null
            // rather than throwing.
            return SelecionaTotens(filtro)?.FirstOrDefault();
        }

        /// <summary>
        /// Chama o método para recuperar os dados do totem pelo código.
        /// </summary>
        /// <param name="codigo">O código do totem.</param>
        /// <returns>Os dados cadastrados do totem como <see cref="TotemSenhaVO" />.</returns>
        public TotemSenhaVO SelecionaTotemPorCodigo(int codigo)
        {
            var filtro = string.Format("{0} = {1}", tbTotemSenha.STR_TTS_CODIGO, codigo);
            return SelecionaTotens(filtro)?.FirstOrDefault();
        }

        /// <summary>
        /// Chama o método para recuperar os dados do totem pelo guid.
        /// </summary>
        /// <param name="guid">Identificador unico do totem.</param>
        /// <returns>Os dados cadastrados do totem como <see cref="TotemSenhaVO" />.</returns>
        public TotemSenhaVO SelecionaTotemPorGuid(string guid)
        {
            // An empty or null guid is logged as information and no query is run.
            if (string.IsNullOrEmpty(guid))
            {
                LoggerApp.GeraLogBD(
                    InformacoesMIT.LojaLogadaConnectionString,
                    InformacoesMIT.LojaLogada,
                    MethodInfo.GetCurrentMethod().Name,
                    "Guid do totem não foi informado.",
                    CategoriaLogAplicacao.Informacao);

                return null;
            }

            // Quotes are doubled because the guid is placed inside a SQL string literal. The empty
            // case was already handled above.
            var filtro = string.Format("{0} = '{1}'", tbTotemSenha.STR_TTS_GUID, guid.Replace("'", "''"));
            return SelecionaTotens(filtro)?.FirstOrDefault();
        }

        /// <summary>
        /// Chama o método para recuperar os dados de totens existentes na tabela.
        /// </summary>
        /// <returns>Os dados cadastrados do totem como <see cref="List" />.</returns>
        public List<TotemSenhaVO> SelecionaTodosTotens()
        {
            // An empty filter lists every kiosk. The result is null when the table is empty.
            return SelecionaTotens(string.Empty);
        }

        #region Métodos privados

        /// <summary>
        /// Chama o método para recuperar os dados do GridTotem.
        /// </summary>
        /// <param name="idGrid">Sequencial que contém a chave primária de uma entrada na tabela <see cref="tbGridTotem" />.</param>
        /// <param name="conexao">A string de conexão.</param>
        /// <returns>Retorna os dados de um GridTotem em um <see cref="GridTotemVO" />.</returns>
        private GridTotemVO CarregaGridPorID(int idGrid, string conexao)
        {
            GridTotemVO entidade = new GridTotemVO();

            using (var grid = new GridTotem())
            {
                grid.StringConexao = conexao;
                grid.Chave = BD_SQL.Tabela.tbGridTotem.STR_GRT_SEQUENCIAL;
                // The grid is located by its sequential id, passed as text.
                grid.Localiza(grid.Chave, idGrid.ToString(), true);
                entidade = grid.Entidade;
            }

            return entidade;
        }

        /// <summary>
        /// Persiste os dados da entidade na base de dados do MIT.
        /// </summary>
        /// <returns>Caso os registros sejam inseridos, retorna <see langword="true" />, caso contrário, <see langword="false" />.</returns>
        private bool SalvaRegistro()
        {
            using (var scope = new TransactionScope())
            {
                TrabalharDesconectado = false;
                var tabelaProdutos = new tbTotemSenha();

                try
                {
                    var comando = ObtemQuerySalvar();
                    // The timestamp must be set before ObtemParametros runs, because that method
                    // reads Entidade.Data into the TTS_DATA parameter.
                    Entidade.Data = DateTime.Now;

                    var comandoSQL = new SqlCommand(comando, Conexao);
                    comandoSQL.CommandType = System.Data.CommandType.Text;
                    comandoSQL.Parameters.AddRange(ObtemParametros());
                    comandoSQL.ExecuteNonQuery();

                    if (NovoRegistro)
                    {
                        // This reads the identity on the same command and connection, inside the
                        // same transaction scope, right after the insert. The parameters are
                        // cleared because this query uses none. It runs only for new records, so
                        // on an update Sequencial keeps its loaded value.
                        comandoSQL.CommandText = "SELECT @@IDENTITY";
                        comandoSQL.Parameters.Clear();
                        Entidade.Sequencial = Convert.ToInt32(comandoSQL.ExecuteScalar());
                    }

                    // Complete is reached only when both commands succeed. Returning false from
                    // the catch disposes the scope without Complete, so the transaction is rolled
                    // back.
                    scope.Complete();
                    return true;
                }
                catch (Exception ex)
                {
                    MensagemErroCadastro = ex.Message;
                    if (OnErroCadastro != null)
                        OnErroCadastro(this, new System.EventArgs());
                    return false;
                }
                finally
                {
                    // The disconnected mode is restored whether or not the save succeeded. The
                    // connection is closed here, and Salva closes it again in its own finally.
                    TrabalharDesconectado = true;
                    if (Conexao != null)
                        FechaConexao();
                }
            }
        }

        /// <summary>
        /// Retorna os parâmetros de um comando SqlClient <see cref="SqlCommand" />.
        /// </summary>
        /// <returns>Retorna os parâmetros preenchidos de um comando SqlClient <see cref="SqlCommand" />.</returns>
        private SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros;
            var i = 0;

            if (SalvaGrid)
            {
                // With the grid, the array holds one extra slot and the grid id goes first. The
                // array size must match the number of parameters added below, or an index will
                // fall outside the array.
                parametros = new System.Data.SqlClient.SqlParameter[11];
                parametros[i++] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro(tbGridTotem.STR_GRT_SEQUENCIAL), this.Entidade.IdGrid);
            }
            else
                parametros = new System.Data.SqlClient.SqlParameter[10];

            parametros[i++] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro(tbTotemSenha.STR_TTS_SEQUENCIAL), Entidade.Sequencial);
            parametros[i++] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro(tbTotemSenha.STR_TTS_CODIGO), Entidade.Codigo);
            parametros[i++] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro(tbTotemSenha.STR_TTS_GUID), this.Entidade.Guid);
            parametros[i++] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro(tbTotemSenha.STR_TTS_DESCRICAO), Entidade.Descricao);
            parametros[i++] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro(tbTotemSenha.STR_TTS_SISOPERACIONAL), (int)Entidade.SistemaOperacional);
            parametros[i++] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro(tbTotemSenha.STR_TTS_MULTIDEP), Entidade.MultiDepartamento);
            parametros[i++] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro(tbTotemSenha.STR_TTS_VERSAO), Entidade.Versao);
            parametros[i++] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro(tbTotemSenha.STR_TTS_DATA), Entidade.Data);
            parametros[i++] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro(tbTotemSenha.STR_TTS_EXIBESETA), Entidade.ExibeSeta);
            parametros[i++] = new System.Data.SqlClient.SqlParameter(TabelaBase.GetParametro(tbTotemSenha.STR_TTS_IP), Entidade.Ip);

            return parametros;
        }

        /// <summary>
        /// Seleciona os totens que estão na tela de acordo com o filtroSQL
        /// </summary>
        /// <param name="filtro">Filtro SQL</param>
        /// <returns>Os dados cadastrados do totem como <see cref="List{T}"/>.</returns>
        private List<TotemSenhaVO> SelecionaTotens(string filtro)
        {
            var ds = ListaRegistros(Tabela, filtro, false);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                var listaTotens = new List<TotemSenhaVO>();

                foreach (System.Data.DataRow registro in ds.Tables[0].Rows)
                {
                    listaTotens.Add(GetTotemByDataRow(registro));
                }

                return listaTotens;
            }
            else
                return null;
        }

        /// <summary>
        /// Retorna as informações do totem de acordo com a linha retornada de uma dada pesquisa no BD.
        /// </summary>
        /// <param name="linha">Linha com os dados do totem</param>
        /// <returns>Totem preenchido com as inforamações.</returns>
        private TotemSenhaVO GetTotemByDataRow(System.Data.DataRow linha)
        {
            var totem = new TotemSenhaVO();
            totem.Sequencial = (int)linha[tbTotemSenha.STR_TTS_SEQUENCIAL];
            totem.Codigo = linha[tbTotemSenha.STR_TTS_CODIGO].ToString();
            totem.Guid = linha[tbTotemSenha.STR_TTS_GUID].ToString();
            totem.Descricao = linha[tbTotemSenha.STR_TTS_DESCRICAO].ToString();
            // A null operating system column maps to enum value 0.
            totem.SistemaOperacional = (EnumSistemaOperacional)Metodos.DBNullAsInt(linha[tbTotemSenha.STR_TTS_SISOPERACIONAL], 0);
            totem.MultiDepartamento = (bool)linha[tbTotemSenha.STR_TTS_MULTIDEP];
            totem.Versao = linha[tbTotemSenha.STR_TTS_VERSAO].ToString();
            totem.Data = (DateTime)linha[tbTotemSenha.STR_TTS_DATA];
            // The grid id is read from the grid table's column name in the kiosk row. A database
            // null yields no grid.
            totem.IdGrid = Metodos.DBNullAsIntNullable(linha[tbGridTotem.STR_GRT_SEQUENCIAL]);
            totem.ExibeSeta = (bool)(linha[tbTotemSenha.STR_TTS_EXIBESETA]);
            // A null IP becomes the value returned by DBNullAsString. The boolean and date columns
            // above are cast directly, so a null in them throws.
            totem.Ip = Metodos.DBNullAsString(linha[tbTotemSenha.STR_TTS_IP]);

            return totem;
        }

        /// <summary>
        /// Retona a query que será rodada no momento da inserção, se for uma informação nova, ou atualização
        /// caso já exista a informação.
        /// </summary>
        /// <returns>Query a ser salva na tabela.</returns>
        private string ObtemQuerySalvar()
        {
            string retorno = string.Empty;
            var tabelaProdutos = new tbTotemSenha();

            if (NovoRegistro)
            {
                // Without the grid, the fixed insert lists neither the IP nor the grid column. The
                // parameters built for them are still sent, but the statement does not reference
                // them.
                if (SalvaGrid) retorno = tabelaProdutos.QueryInsere;
                else retorno = "INSERT INTO tbTotemSenha (TTS_CODIGO, TTS_DESCRICAO, TTS_SISOPERACIONAL, TTS_GUID, TTS_MULTIDEP, TTS_VERSAO, TTS_DATA, TTS_EXIBESETA) VALUES (@TTS_CODIGO, @TTS_DESCRICAO, @TTS_SISOPERACIONAL, @TTS_GUID, @TTS_MULTIDEP, @TTS_VERSAO, @TTS_DATA, @TTS_EXIBESETA)";
            }
            else
            {
                // The fixed update writes IP but not the grid column. Only the query from
                // tbTotemSenha is used when the grid must be saved.
                if (SalvaGrid) retorno = tabelaProdutos.QueryAtualiza;
                else retorno = "UPDATE tbTotemSenha SET TTS_CODIGO = @TTS_CODIGO , TTS_DESCRICAO = @TTS_DESCRICAO , TTS_SISOPERACIONAL = @TTS_SISOPERACIONAL , TTS_MULTIDEP = @TTS_MULTIDEP , TTS_VERSAO = @TTS_VERSAO, TTS_DATA = @TTS_DATA, TTS_GUID = @TTS_GUID, TTS_IP = @TTS_IP, TTS_EXIBESETA = @TTS_EXIBESETA WHERE TTS_SEQUENCIAL = @TTS_SEQUENCIAL";
            }

            return retorno;
        }

        #endregion Métodos privados
    }
}
