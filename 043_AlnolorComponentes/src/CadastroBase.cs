using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Alnolor.Componentes
{
	/// <summary>
	/// Esta classe proporciona as características básicas de um componente de acesso
	/// a tabelas do banco de dados. Ela possibilita que todo componente desta natureza
	/// mantenha a mesma estrutura, se obtendo métodos e propriedades padronizadas.
	///
	/// Caso se queira criar um novo componente de persistência de dados, simplesmente
	/// crie uma nova classe derivando desta aqui.
	///
	/// Uma das principais deficiências deste componente é que ele precisa ser configurado
	/// manualmente, dizendo-se o que fazer em caso de erro, delete vazio, etc.
	/// </summary>
	public abstract class CadastroBase : Cadastro
	{
		public CadastroBase() : base()
		{
		}

		public CadastroBase(int numeroUnidadeNegocio) : base(numeroUnidadeNegocio)
		{

		}

		/// <summary>
		/// Lista os registros da tabela do cadastro pelo filtro dos cadastros do LMP ("WHERE ...", ou
		/// só a condição, com ou sem ORDER BY); uma consulta inteira (SELECT ...) roda como está.
		/// </summary>
		public new DataSet ListaRegistros(string filtro, bool baixarNivelIsolamento)
		{
			string texto = filtro.TrimStart();
			if (texto.StartsWith("SELECT", System.StringComparison.OrdinalIgnoreCase))
				return base.ListaRegistros(filtro, baixarNivelIsolamento);
			if (!texto.StartsWith("WHERE", System.StringComparison.OrdinalIgnoreCase))
				texto = "WHERE " + texto;
			return base.ListaRegistros(string.Format("SELECT {0} FROM {1} {2}", CamposCadastro, Tabela, texto), baixarNivelIsolamento);
		}

        /// <summary>
        /// Este método deve retornar uma instância preenchida da entidade.
        /// </summary>
        protected abstract EBase ObtemEntidade();

		/// <summary>
		/// Aqui serão salvas as entidades, quando o objeto da classe herdeira estiver
		/// sendo persistido em banco de dados
		/// </summary>
		protected abstract bool SalvaEntidadesFilhas();

		/// <summary>
		/// Aqui deverão ser realizadas todas as validações pertinentes antes de gravar
		/// no banco de dados, utilizando este método, pode-se cancelar a persistência
		/// dos dados no caso de uma informação inválida.
		/// Ex. Montar o Código através dos campos chaves ou restringir o preenchimento
		/// de um determinado campo
		/// </summary>
		protected abstract string ValidaCamposExclusivos();

		/// <summary>
		/// Este método deve realizar o carregamento de campos da entidade.
		/// Deve-se incluir na lógica de carregamento as chamadas para preencher as
		/// entidades filhas, caso houver alguma. Para preencher as entidades filhas,
		/// devemos utilizar a propriedades ("command")customDataSet, que retém
		/// o dataview da query principal da entidade, sem precisar ir novamente
		/// no banco de dados.
		///
		/// E aqui deverá ser utilizada a estrutura de preenchimento de NVS.
		/// Ex.: if (LINHA[XXX.CAMPO_SEQUENCIAL"] !=System.DBNull.Value) then
		/// 		XXX = new XXX.NVS();
		///		End if
		///
		///	Se a entidade possuir argumentos na sua forma construtora o procedimento acima deverá
		///	ser realizado dentro do método carregaEntidade. Isso é muito comum nos componentes
		///	de classificação de livros (necessitam conhecer o registro do livro pai)
		/// </summary>
		/// <param name="preencherEntidadeNVS"></param>
		public abstract EBase CarregaEntidade(DataRow linha, bool preencherEntidadeNVS);

		/// <summary>
		/// Este método deve limpar todos os atributos (campos) da entidade
		/// </summary>
		/// <param name="preencherEntidadeNVS"></param>
		protected abstract EBase LimpaEntidade(bool preencherEntidadeNVS);

		/// <summary>
		/// Este método deve criar um array de SQLParameter preenchendo-o com as propriedades
		/// da entidade.
		/// </summary>
		protected abstract SqlParameter[] ObtemParametros();

		/// <summary>
		/// Este método deve atualizar o campo correspondente ao campo IDENTITY (Sequencial),
		/// técnica que se aplica somente apenas para novos registros salvos no banco.
		/// Este método faz parte da filosofia do Sequencial também.
		/// </summary>
		/// <remarks>
		/// A filosofia do Sequencial que está sendo abordada em todo o Altovip, é basicamente,
		/// salvar o novo registro no banco, e retornar ao objeto persistente o Código gerado
		/// pelo banco de dados de através das funcões SCOPE_IDENTITY, para duas outras técnicas,
		/// que atualizam o sequencial e outra que retorna o sequencial, respectivamente através
		/// dos métodos :
		/// protected abstract void AtualizaCampoSequencial(int valorCampoSequencial);
		/// e
		/// public int RetornaSequencial(string codigo) {}
		/// </remarks>
		protected abstract void AtualizaCampoSequencial(int valorCampoSequencial);

		private const int LIMITA_LINHAS_RETORNO_LOCALIZAR = 300;
		public override event System.EventHandler OnErroCadastro;
		public override event System.EventHandler OnCadastroVazio;
		public override event System.EventHandler OnDadoAtualizado;

		//Variáveis
		private System.Exception ultimoErroOcorrido;
		private SqlTransaction transaction;
		private bool transacaoIniciadaLocalmente;
		private int _msgErroNaoTratado;
		private int _msgErroReferencia;
		private int _msgErroConcorrencia;
		private int valorCampoNulo;
		private TabelaBase _SQLObj;
		private int __LimitaLinhasDeRetornoLocalizar = LIMITA_LINHAS_RETORNO_LOCALIZAR;

		public System.Exception UltimoErroOcorrido {
			get {
				return ultimoErroOcorrido;
			}
			set {
				ultimoErroOcorrido = value;
			}
		}

		public SqlTransaction Transacao {
			get {
				return transaction;
			}
			set {
				transaction = value;
			}
		}

		public bool TransacaoIniciadaLocalmente {
			get {
				return transacaoIniciadaLocalmente;
			}
		}

		public int MsgErroNaoTratado {
			get {
				return _msgErroNaoTratado;
			}
			set {
				_msgErroNaoTratado = value;
			}
		}

		public int MsgErroReferencia {
			get {
				return _msgErroReferencia;
			}
			set {
				_msgErroReferencia = value;
			}
		}

		public int MsgErroConcorrencia {
			get {
				return _msgErroConcorrencia;
			}
			set {
				_msgErroConcorrencia = value;
			}
		}

		public int ValorCampoNulo {
			get {
				return valorCampoNulo;
			}
			set {
				valorCampoNulo = value;
			}
		}

		public TabelaBase SQLObj {
			get {
				return _SQLObj;
			}
			set {
				_SQLObj = value;
			}
		}

		/// <summary>
		/// True only for exactly one row. Zero or several rows count as no record, and
		/// AtualizaDados then clears the fields.
		/// </summary>
		protected static bool DataSetValido(DataSet ds)
		{
			return (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count == 1);
		}

		protected static DataRow ObtemLinhaValida(DataSet ds)
		{
			return ds.Tables[0].Rows[0];
		}

		protected bool BeginTransaction(SqlTransaction transacaoCorrente)
		{
			return BeginTransaction(transacaoCorrente, true);
		}

		protected bool BeginTransaction(SqlTransaction transacaoCorrente, bool marcarComoTransacaoLocal)
		{
			UltimoErroOcorrido = null;
			bool retorno = true;
			// When ControleTransacionalViaSQLTransaction is off, nothing is opened and the call
			// reports success. Commit and rollback follow the same rule.
			if (ControleTransacionalViaSQLTransaction) {
				retorno = false;
				try {
					//Caso não tenha sido passado parametro algum e a variável da transação esteja nula
					//abriremos uma transação aqui
					if (transacaoCorrente == null) {
						// An existing Transacao is reused without changing the local flag, so
						// nested calls on the same instance never open a second transaction.
						if (Transacao == null) {
							Transacao = Conexao.BeginTransaction();
							transacaoIniciadaLocalmente = marcarComoTransacaoLocal;
						}
					} else {
						Transacao = transacaoCorrente;
					}
					retorno = true;
				} catch (System.Exception err) {
					GeraErroCadastro(err);
				}
			}
			return retorno;
		}

		protected bool CommitTransaction()
		{
			return CommitTransaction(false);
		}

		protected bool CommitTransaction(bool forcarCommit)
		{
			UltimoErroOcorrido = null;
			bool retorno = true;
			if (ControleTransacionalViaSQLTransaction) {
				retorno = false;
				try {
					//se somente se essa instancia tenha sido a que abriu a transação
					//ou bem caso que foi foçado o fechamento, então encerrar a transação
					if (transacaoIniciadaLocalmente || forcarCommit) {
						Transacao.Commit();
						Transacao = null;
						transacaoIniciadaLocalmente = false;
					}
					retorno = true;
				} catch (System.Exception err) {
					GeraErroCadastro(err);
				}
			}
			return retorno;
		}

		protected bool RoolbackTransaction()
		{
			return RoolbackTransaction(false);
		}

		protected bool RoolbackTransaction(bool forcarRollback)
		{
			UltimoErroOcorrido = null;
			bool retorno = true;
			if (ControleTransacionalViaSQLTransaction) {
				retorno = false;
				try {
					//se somente se essa instancia tenha sido a que abriu a transação
					//ou bem caso que foi foçado o rollback, então desfazer a transação
					if (transacaoIniciadaLocalmente || forcarRollback) {
						Transacao.Rollback();
						Transacao = null;
						transacaoIniciadaLocalmente = false;
					}
					retorno = true;
				} catch (System.Exception err) {
					GeraErroCadastro(err);
				}
			}
			return retorno;
		}

		/// <summary>
		/// Stores the exception, resolves a translated message into MensagemErroCadastro and raises
		/// OnErroCadastro. Callers return false instead of rethrowing, so the message and
		/// UltimoErroOcorrido are the only trace of the failure.
		/// </summary>
		protected virtual void GeraErroCadastro(System.Exception err)
		{
			UltimoErroOcorrido = err;
			int tag = MsgErroNaoTratado;
			try {
				//verifica se existe um tratamento padronizado para exceções advindas de erros de banco de dados.
				if (Alnolor.Componentes.Exceptions.ExceptionHandler.TrataTiposErros(err)) {
					tag = Alnolor.Componentes.Exceptions.ExceptionHandler.TagErro;
				} else {
					tag = Metodos.DBNullAsInt(err.Message, MsgErroNaoTratado);
				}
			} catch {
				tag = MsgErroNaoTratado;
			}
			MensagemErroCadastro = CustomTraducao.Objeto.TraduzTag(tag);
			// Tag 0 or an empty translation shows the raw exception text, so a plain-text
			// validation message still reaches the user.
			if (string.IsNullOrEmpty(MensagemErroCadastro) || tag == 0) {
				MensagemErroCadastro = err.Message;
			}
			DisparaEventoOnErroCadastro();
		}

		public void DisparaEventoOnErroCadastro()
		{
			if (OnErroCadastro != null) {
				OnErroCadastro(this, new System.EventArgs());
			}
		}

		public override void LimpaCampos()
		{
			// Resets the sequential to ValorCampoNulo, the same value RetornaSequencial uses for
			// not found.
			ValorCampoSequencial = ValorCampoNulo;
			Codigo = string.Empty;
			IndiceAtual = string.Empty;
			LimpaEntidade(true);
			if (OnCadastroVazio != null) {
				OnCadastroVazio(this, new System.EventArgs());
			}
		}

		public override void AtualizaDados(DataSet dados)
		{
			UltimoErroOcorrido = null;
			try {
				if (DataSetValido(dados)) {
					DataRow row = ObtemLinhaValida(dados);
					EBase objeto = CarregaEntidade(row, true);
					ValorCampoSequencial = objeto.Sequencial;
					Codigo = objeto.Codigo;
					// The loaded record becomes an existing one, so the next Salva runs an update.
					NovoRegistro = false;
				} else {
					// LimpaCampos raises OnCadastroVazio, and OnDadoAtualizado is raised as well.
					LimpaCampos();
				}
				if (OnDadoAtualizado != null) {
					OnDadoAtualizado(this, new System.EventArgs());
				}
			} catch (System.Exception erro) {
				GeraErroCadastro(erro);
			}
		}

		public override bool Salva()
		{
			return Salva(null);
		}

		/// <summary>
		/// Este método deverá gravar as entidades representadas por esta classe, no banco
		/// de dados.
		/// </summary>
		/// <param name="transacao">O transaction que será utilizado para persitir as informações</param>
		/// <returns>"True" caso tenha sido realizado tudo como  deveria, e "False"  caso ocorra algum erro.</returns>
		public bool Salva(SqlTransaction transacao)
		{
			UltimoErroOcorrido = null;
			bool retorno = false;
			bool deveFecharConexao = false;
			try {
				// Runs before authorization, so an invalid record never asks the user for
				// authorization or a justification. The exception it throws is caught below and
				// turned into the message.
				ValidaRegrasExclusivas();
				Alnolor.Componentes.Enum.TipoOperacaoEnum tpOp = NovoRegistro ? Alnolor.Componentes.Enum.TipoOperacaoEnum.inclusao : Alnolor.Componentes.Enum.TipoOperacaoEnum.alteracao;
				if (!InvocaSolicitaAutorizacao(tpOp))
					return false;
				if (!InvocaSolicitaJustificativa(tpOp))
					return false;
				//testa uma conexão com o banco
				if (Conexao == null || Conexao.State != ConnectionState.Open) {
					AbreConexao();
					deveFecharConexao = true;
				}

				//inicia uma transação, caso seja a primeira chamad0 Begin Transaction
				//todos os métodos de seleção, inserção, exclusão e alteração que usam
				//essa transação atual
				if (BeginTransaction(transacao) && SalvaEntidade() && SalvaEntidadesFilhas() && CommitTransaction()) {
					//Atualiza o estado do objeto para um não novo registro
					NovoRegistro = false;
					AtualizaIndiceAtual();
					retorno = true;
				} else {
					RoolbackTransaction();
				}
			} catch (System.Exception err) {
				RoolbackTransaction();
				retorno = false;
				GeraErroCadastro(err);
			} finally {
				//fecha a conexão caso ela tenha sido aberta somente para este processo.
				if (deveFecharConexao) {
					FechaConexao();
				}
			}
			return retorno;
		}

		/// <summary>
		/// Recebe um parâmetro primário de parâmetros e retorna somente aqueles que realmente existem na string de query,
		/// parâmetro secundário.
		/// </summary>
		private static SqlParameter[] AdicionaSomenteParametrosNecessarios(SqlParameter[] parametros, string query)
		{
			SqlParameter[] parametrosRetorno = null;
			if (parametros != null) {
				//cria um array vazio para basear as operações.
				parametrosRetorno = new SqlParameter[0];
				foreach (SqlParameter parametro in parametros) {
					if (query.ToUpper().IndexOf(parametro.ParameterName.ToUpper()) != -1) {
						//aumenta o array, para receber o novo parâmetro.
						System.Array.Resize(ref parametrosRetorno, parametrosRetorno.Length + 1);
						parametrosRetorno[parametrosRetorno.Length - 1] = parametro;
					}
				}
			}
			return parametrosRetorno;
		}

		/// <summary>
		/// Este método deve gravar as informações deste objeto, em banco de dados
		/// </summary>
		/// <returns></returns>
		private bool SalvaEntidade()
		{
			UltimoErroOcorrido = null;
			bool retorno = false;
			try {
				//obtém os parâmetros da entidade
				SqlParameter[] parametros = ObtemParametros();

				string queryExecutada = string.Empty;
				if (NovoRegistro) {
					queryExecutada = this.SQLObj.QueryInsere;
				} else {
					queryExecutada = this.SQLObj.QueryAtualiza;
				}

				using (SqlCommand comando = new SqlCommand(queryExecutada, Conexao)) {
					if (Transacao != null && ControleTransacionalViaSQLTransaction) {
						comando.Transaction = Transacao;
					}
					if (parametros != null) {
						comando.Parameters.AddRange(AdicionaSomenteParametrosNecessarios(parametros, queryExecutada));
					}
					comando.ExecuteNonQuery();
				}

				//Salva o sequencial - esta variável retem o valor da coluna de identity da tabela.
				Codigo = ObtemEntidade().Codigo;
				// NovoRegistro is still true here, so RetornaSequencial takes the identity query
				// branch rather than the lookup by code.
				if (NovoRegistro && this.SQLObj.GetChaveIdentity()) {
					AtualizaCampoSequencial(RetornaSequencial(ObtemEntidade().Codigo));
				}

				retorno = true;
			} catch (System.Exception ex) {
				retorno = false;
				GeraErroCadastro(ex);
			}
			return retorno;
		}

		/// <summary>
		/// Esse método executa a validação colocada no componente,
		/// antes de a entidade ser salva.
		///
		/// Ou seja : Implementa um método na classe-filha de CadastroBase com o nome :
		///
		/// protected string ValidaCamposExclusivos()
		///
		/// Que ele será disparado antes da entidade ser salva
		///
		/// O return do método "string" servirá para abortar a persistência da
		/// entidade, ou seja, apenas cancela o método de salvar.
		/// </summary>
		private void ValidaRegrasExclusivas()
		{
			string operacao = ValidaCamposExclusivos();
			// Any non-empty string aborts the save. A numeric string is later read as a
			// translation tag by GeraErroCadastro.
			if ((operacao != string.Empty) && (operacao != null)) {
				throw new System.Exception(operacao.ToString());
			}
		}

		/// <summary>
		/// Verifica se a entidade, pelo seu código, existe no banco de dados.
		/// </summary>
		/// <returns></returns>
		public virtual bool EntidadeExiste(EBase entidade)
		{
			UltimoErroOcorrido = null;
			bool retorno = false;
			bool deveFecharConexao = false;
			try {
				// An empty or null code skips the query and reports the entity as missing.
				if (entidade.Codigo != null && entidade.Codigo != string.Empty) {
					string query = SQLObj.QueryEntidadeExistePorCodigo;
					//testa se temos uma conexão com o banco
					if (Conexao == null || Conexao.State != ConnectionState.Open) {
						AbreConexao();
						deveFecharConexao = true;
					}
					using (SqlCommand comando = new SqlCommand(query, Conexao)) {
						comando.Parameters.AddWithValue(TabelaBase.GetParametro(SQLObj.GetCampoCodigoTabela()), entidade.Codigo);
						//define o transaction no sqlcommand, caso exista algum aberto
						if (Transacao != null && ControleTransacionalViaSQLTransaction) {
							comando.Transaction = Transacao;
						}
						// True when the scalar count is above zero. A null scalar converts to 0.
						retorno = System.Convert.ToInt32(comando.ExecuteScalar()) > 0;
					}
				}
			} catch (System.Exception err) {
				retorno = false;
				GeraErroCadastro(err);
			} finally {
				//fecha a conexão caso ela tenha sido aberta somente para este processo.
				if (deveFecharConexao) {
					FechaConexao();
				}
			}
			return retorno;
		}

		/// <summary>
		/// Com este método será possível retornar o valor do sequencial de um registro com o código desejado
		/// </summary>
		/// <param name="codigo">O Codigo Desejado</param>
		public int RetornaSequencial(string codigo)
		{
			UltimoErroOcorrido = null;
			// Returns ValorCampoNulo when neither branch applies or a query fails. Callers must
			// compare against that value, not 0.
			int retorno = valorCampoNulo;
			bool deveFecharConexao = false;
			try {
				//testa se temos uma conexão com o banco
				if (Conexao == null || Conexao.State != ConnectionState.Open) {
					AbreConexao();
					deveFecharConexao = true;
				}

				//testa se temos um código válido
				//aqui sempre buscamos pelo código, pois no caso de novos registros
				//sempre concidimos ele se o cadastro não centraliza isso na saída da entidade,
				//pela própria inserção na tabela, que atualiza o sequencial no retorno do scope_identity
				if (!NovoRegistro && codigo != null && codigo != string.Empty) {
					string query = SQLObj.QuerySequencial;
					using (SqlCommand comando = new SqlCommand(query, Conexao)) {
						comando.Parameters.AddWithValue(TabelaBase.GetParametro(SQLObj.GetCampoCodigoTabela()), codigo);
						//define o transaction no sqlcommand, caso exista algum aberto
						if (Transacao != null && ControleTransacionalViaSQLTransaction) {
							comando.Transaction = Transacao;
						}
						retorno = System.Convert.ToInt32(comando.ExecuteScalar());
					}
				} else if (SQLObj.Identity == SQLObj.CampoCodigoTabela || SQLObj.GetChaveIdentity()) {
					//somente quando for um novo registro e  a coluna identity on que retornará o valor do sequencial
					string query = SQLObj.QueryIdentity;
					using (SqlCommand comando = new SqlCommand(query, Conexao)) {
						//define o transaction no sqlcommand, caso exista algum aberto
						if (Transacao != null && ControleTransacionalViaSQLTransaction) {
							comando.Transaction = Transacao;
						}
						retorno = System.Convert.ToInt32(comando.ExecuteScalar());
					}
				}
			} catch (System.Exception err) {
				retorno = valorCampoNulo;
				GeraErroCadastro(err);
			} finally {
				//fecha a conexão caso ela tenha sido aberta somente para este processo.
				if (deveFecharConexao) {
					FechaConexao();
				}
			}

			return retorno;
		}

		/// <summary>
		/// Com este método será possível retornar o valor do código de um registro com o sequencial desejado.
		/// </summary>
		/// <param name="sequencial">O Sequencial Desejado</param>
		public string RetornaCodigo(int sequencial)
		{
			UltimoErroOcorrido = null;
			string retorno = string.Empty;
			bool deveFecharConexao = false;
			try {
				//testa se temos uma conexão com o banco
				if (Conexao == null || Conexao.State != ConnectionState.Open) {
					AbreConexao();
					deveFecharConexao = true;
				}
				//localiza o código
				string query = SQLObj.QuerySelecionaSomenteCodigo;
				using (SqlCommand comando = new SqlCommand(query, Conexao)) {
					comando.Parameters.AddWithValue(TabelaBase.GetParametro(SQLObj.GetIdentity()), sequencial);
					//define o transaction no sqlcommand, caso exista algum aberto
					if (Transacao != null && ControleTransacionalViaSQLTransaction) {
						comando.Transaction = Transacao;
					}
					// Convert.ToString turns a null scalar into an empty string, so a sequential
					// that is not found gives string.Empty, the same as an error.
					retorno = System.Convert.ToString(comando.ExecuteScalar());
				}
			} catch (System.Exception err) {
				retorno = string.Empty;
				GeraErroCadastro(err);
			} finally {
				//fecha a conexão caso ela tenha sido aberta somente para este processo.
				if (deveFecharConexao) {
					FechaConexao();
				}
			}
			return retorno;
		}

		/// <summary>
		/// Este método trata-se de uma implementação personalizada do tratamento do evento de DELETE no banco de dados.
		/// Serve também para exclusão das entidades filhas contidas nesta entidade-mestre.
		/// </summary>
		/// <returns></returns>
		public override bool Exclui()
		{
			UltimoErroOcorrido = null;
			//como o método tem um retorno, iniciamos uma variável de retorno do tipo bool.
			bool retorno = false;
			if (!InvocaSolicitaAutorizacao(Alnolor.Componentes.Enum.TipoOperacaoEnum.exclusao))
				return retorno;
			if (!InvocaSolicitaJustificativa(Alnolor.Componentes.Enum.TipoOperacaoEnum.exclusao))
				return retorno;
			try {
				string aviso = string.Empty;
				//trabalhar desconectado executa um select, o que queremos evitar, pois na exclusão não retornamos nada
				TrabalharDesconectado = false;
				AbreConexao();

				//deletar entidade com todos os seus filhos
				EBase entidade = ObtemEntidade();
				Codigo = entidade.Codigo;
				// A missing record, which was already deleted or changed elsewhere, is reported
				// with the concurrency message. A failed base delete is reported as a reference
				// error.
				if (BeginTransaction(null) && EntidadeExiste(entidade)) {
					if (base.Exclui(Transacao)) {
						retorno = CommitTransaction();
						if (!retorno) {
							RoolbackTransaction();
						}
					} else {
						// The tag number is sent as the exception text so GeraErroCadastro can
						// translate it.
						aviso = MsgErroReferencia.ToString();
					}
				} else {
					aviso = MsgErroConcorrencia.ToString();
				}
				//ocorreu algum erro que não o de sql
				if (aviso.Length > 0) {
					throw new System.Exception(aviso);
				}
			} catch (System.Exception err) {
				RoolbackTransaction();
				retorno = false;
				GeraErroCadastro(err);
			} finally {
				// The connection is always closed here, even one the caller had opened, unlike
				// Salva.
				FechaConexao();
			}
			return retorno;
		}

		/// <summary>
		/// Este método executa um comando SQL genérico.
		/// </summary>
		/// <param name="queryAlias_or_command">O comando SQL a ser executado</param>
		/// <param name="parametros">Os Parâmetros (caso haja) a serem inseridos dinamicamente na string</param>
		/// <returns>um inteiro positivo</returns>
		protected int ExecutaComandoSQL(string queryAlias_or_command, SqlParameter[] parametros = null, bool confirmaTransacao = false, bool expoeExcecao = false)
		{
			UltimoErroOcorrido = null;
			string query;

			int registrosAfetados = 0;
			try {
				AbreConexao();
				query = queryAlias_or_command;

				//Preenche o comando com a seqüência SQL da query e os seus parâmetros
				using (SqlCommand sqlCommand = new SqlCommand(query, Conexao)) {
					//define o transaction no sqlcommand, caso exista algum aberto
					if (Transacao != null) {
						sqlCommand.Transaction = Transacao;
					}
					if (parametros != null) {
						sqlCommand.Parameters.AddRange(AdicionaSomenteParametrosNecessarios(parametros, query));
					}
					registrosAfetados = sqlCommand.ExecuteNonQuery();
					// Commits only on request, for callers that handed in their own transaction.
					if (Transacao != null && confirmaTransacao) {
						Transacao.Commit();
						Transacao = null;
						transacaoIniciadaLocalmente = false;
					}
				}
			} catch (System.Exception err) {
				// Rolls back only when the caller asked for it.
				if (Transacao != null && confirmaTransacao) {
					Transacao.Rollback();
					Transacao = null;
					transacaoIniciadaLocalmente = false;
				}
				GeraErroCadastro(err);
				// Mensagem do erro seja tratada em cada caso específico
				// Optamos por deixar fora do GeraErroCadastro, para não
				// afetar outros trabalhos com este método
				if (expoeExcecao) {
					// Rethrown only after the error message was set, so callers that catch get
					// both.
					throw;
				}
			} finally {
				FechaConexao();
			}
			return registrosAfetados;
		}

		/// <summary>
		/// Método que realiza a exclusão indicando o campo da sequencial, o valor do sequencial e o comando SQL
		/// </summary>
		/// <param name="campoSequencial"></param>
		/// <param name="sequencial"></param>
		/// <param name="comando"></param>
		public void Exclui(string campoSequencial, int sequencial, string comando, bool confirmaTransacao = false, bool expoeExcecao = false)
		{
			UltimoErroOcorrido = null;

			try {
				AbreConexao();

				using (SqlCommand sqlComando = new SqlCommand(comando, Conexao)) {
					if (Transacao != null) {
						sqlComando.Transaction = Transacao;
					}
					// The parameter name comes from campoSequencial, so the command text must use
					// that same name.
					sqlComando.Parameters.AddWithValue(TabelaBase.GetParametro(campoSequencial), sequencial);
					sqlComando.ExecuteNonQuery();
					// Commits only on request, for callers that handed in their own transaction.
					if (Transacao != null && confirmaTransacao) {
						Transacao.Commit();
						Transacao = null;
						transacaoIniciadaLocalmente = false;
					}
				}
			} catch (System.Exception err) {
				if (Transacao != null && confirmaTransacao) {
					Transacao.Rollback();
					Transacao = null;
					transacaoIniciadaLocalmente = false;
				}
				GeraErroCadastro(err);
				// Mensagem do erro seja tratada em cada caso específico
				// Optamos por deixar fora do GeraErroCadastro, para não
				// afetar outros trabalhos com este método
				if (expoeExcecao) {
					throw;
				}
			} finally {
				FechaConexao();
			}
		}

		/// <summary>
		/// Método que carrega uma lista de entidades do cadastro,
		/// aplicando filtro conforme a NVS do cadastro, assim como as chaves
		/// que identificam ele (que já foram setadas na construção da NVS)
		/// </summary>
		/// <typeparam name="TipoEntidade"></typeparam>
		/// <typeparam name="TipoNVS"></typeparam>
		/// <param name="filtroNVS"></param>
		/// <returns></returns>
		protected List<TipoEntidade> CarregaListaEntidade<TipoEntidade, TipoNVS>(string filtroNVS, bool respeitaOrdemNVS = false)
		{
			List<TipoEntidade> lista = new List<TipoEntidade>();
			// TipoNVS must derive from CadastroBase and have a parameterless constructor.
			// Otherwise the cast below throws, and no catch handles it here.
			object cadastro = System.Activator.CreateInstance(typeof(TipoNVS));
			DataSet ds = null;

			((CadastroBase)cadastro).Conexao = Conexao;
			((CadastroBase)cadastro).StringConexao = StringConexao;
			((CadastroBase)cadastro).Filtro = filtroNVS;
			if (respeitaOrdemNVS) {
				((CadastroBase)cadastro).Ordem = Ordem;
			}

			//Caso exista um transaction em aberto, o mesmo deverá ser usado
			if (Transacao != null) {
				((CadastroBase)cadastro).Transacao = Transacao;
				ds = ((CadastroBase)cadastro).ListaRegistros(Transacao, false);
			} else {
				ds = ((CadastroBase)cadastro).ListaRegistros(false);
			}

			// Exactly one result table is required. Any other count yields an empty list.
			if (ds.Tables != null && ds.Tables.Count == 1 && ds.Tables[0].Rows != null) {
				foreach (DataRow linha in ds.Tables[0].Rows) {
					object entidade = ((CadastroBase)cadastro).CarregaEntidade(linha, false);
					//Faz o cast do EBase pelo TipoEntidade
					lista.Add((TipoEntidade)entidade);
				}
			}

			return lista;
		}

		/// <summary>
		/// Carrega listas tendo como filtro um campo (chave) e o valor dela
		/// </summary>
		/// <typeparam name="TipoEntidade"></typeparam>
		/// <typeparam name="TipoNVS"></typeparam>
		/// <param name="nomeCampoChave"></param>
		/// <param name="valorChave"></param>
		/// <returns></returns>
		protected List<TipoEntidade> CarregaListaEntidade<TipoEntidade, TipoNVS>(string nomeCampoChave, int? valorChave)
		{
			// Null, zero and negative keys give an empty list without querying.
			if (valorChave != null && valorChave > 0) {
				string filtroNVS = TabelaBase.MontaFiltro(new List<string>() {
                    nomeCampoChave
                }, new List<int>() {
                    (int)valorChave
                });
				return CarregaListaEntidade<TipoEntidade, TipoNVS>(filtroNVS, false);
			} else {
				return new List<TipoEntidade>();
			}
		}

		/// <summary>
		/// Método que carrega uma lista de entidades do cadastro, SEM os filhos,
		/// aplicando filtro conforme a NVS do cadastro, assim como as chaves
		/// que identificam ele (que já foram setadas na construção da NVS)
		/// </summary>
		/// <typeparam name="TipoEntidade"></typeparam>
		/// <typeparam name="TipoNVS"></typeparam>
		/// <param name="filtroNVS"></param>
		/// <returns></returns>
		/// <remarks>Não tem implementação para passar a ordenação pela NVS</remarks>
		protected List<TipoEntidade> CarregaListaEntidadeSemFilhos<TipoEntidade, TipoNVS>(string filtroNVS)
		{
			List<TipoEntidade> lista = new List<TipoEntidade>();
			object cadastro = System.Activator.CreateInstance(typeof(TipoNVS));
			DataSet ds = null;

			((CadastroBase)cadastro).Conexao = Conexao;
			((CadastroBase)cadastro).StringConexao = StringConexao;
			((CadastroBase)cadastro).Filtro = filtroNVS;

			//Caso exista um transaction em aberto, o mesmo deverá ser usado
			if (Transacao != null) {
				((CadastroBase)cadastro).Transacao = Transacao;
				ds = ((CadastroBase)cadastro).ListaRegistros(Transacao, false);
			} else {
				ds = ((CadastroBase)cadastro).ListaRegistros(false);
			}

			if (ds.Tables != null && ds.Tables.Count == 1 && ds.Tables[0].Rows != null) {
				foreach (DataRow linha in ds.Tables[0].Rows) {
					object entidade = ((CadastroBase)cadastro).CarregaEntidadeSemFilhos(linha, false);
					//Faz o cast do EBase pelo TipoEntidade
					lista.Add((TipoEntidade)entidade);
				}
			}

			return lista;
		}

		public List<TipoEntidade> GeraListaEntidade<TipoEntidade>(DataSet dados)
		{
			UltimoErroOcorrido = null;
			List<TipoEntidade> lista = new List<TipoEntidade>();
			try {
				// Errors while loading go through GeraErroCadastro, and the rows loaded up to that
				// point are kept in the returned list.
				if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0) {
					foreach (DataRow linha in dados.Tables[0].Rows) {
						object entidade = CarregaEntidade(linha, true);
						//Faz o cast do EBase pelo TipoEntidade
						lista.Add((TipoEntidade)entidade);
					}
				}
			} catch (System.Exception erro) {
				GeraErroCadastro(erro);
			}
			return lista;
		}

		/// <summary>
		/// Carrega listas tendo como filtro um campo (chave) e o valor dela
		/// </summary>
		/// <typeparam name="TipoEntidade"></typeparam>
		/// <typeparam name="TipoNVS"></typeparam>
		/// <param name="nomeCampoChave"></param>
		/// <param name="valorChave"></param>
		/// <remarks>Não tem implementação para passar a ordenação pela NVS</remarks>
		protected List<TipoEntidade> CarregaListaEntidadeSemFilhos<TipoEntidade, TipoNVS>(string nomeCampoChave, int? valorChave)
		{
			if (valorChave != null && valorChave > 0) {
				string filtroNVS = TabelaBase.MontaFiltro(new List<string>() {
                    nomeCampoChave
                }, new List<int>() {
                    (int)valorChave
                });
				return CarregaListaEntidadeSemFilhos<TipoEntidade, TipoNVS>(filtroNVS);
			} else {
				return new List<TipoEntidade>();
			}
		}

		/// <summary>
		/// Método que carrega as entidades de um determinado cadástro,
		/// com o devido filtro e ordenacao passado no parametro
		/// </summary>
		/// <typeparam name="TipoEntidade"></typeparam>
		/// <param name="filtroNVS"></param>
		/// <param name="ordenacao"></param>
		/// <returns></returns>
		public List<TipoEntidade> CarregaEntidades<TipoEntidade>(string filtroNVS, string ordenacao = "")
		{
			DataSet ds = null;
			List<TipoEntidade> lista = new List<TipoEntidade>();

			ds = null;

			Filtro = filtroNVS;
			// An empty ordering keeps the current Ordem. Filtro is always replaced and stays set
			// on this instance.
			if (ordenacao != string.Empty) {
				Ordem = ordenacao;
			}

			//Caso exista um transaction em aberto, o mesmo deverá ser usado
			if (Transacao != null) {
				ds = ListaRegistros(Transacao, false);
			} else {
				ds = ListaRegistros(false);
			}

			if (ds.Tables != null && ds.Tables.Count == 1 && ds.Tables[0].Rows != null) {
				foreach (DataRow linha in ds.Tables[0].Rows) {
					object entidade = CarregaEntidade(linha, false);
					//Faz o cast do EBase pelo TipoEntidade
					lista.Add((TipoEntidade)entidade);
				}
			}
			return lista;
		}

		/// <summary>
		/// Esse método vincula a conexão do cadastro pai ao cadastro, ou seja, faz
		/// com que o objeto e todas as instâncias do cadastro utilizem a mesma conexão,
		/// isso faz com que todos acessem a tabela no banco e façam parte também de uma
		/// transação global.
		///
		/// Esse método é utilzado na NVS do sub-cadastro, para compartilhar a mesma
		/// transação e conexão utilizada pelo cadastro principal.
		/// </summary>
		/// <param name="cadastroPai"></param>
		/// <remarks></remarks>
		public void VinculaConexao(CadastroBase cadastroPai)
		{
			Conexao = cadastroPai.Conexao;
			//caso o componente possua uma transação, também declara a transação
			//se o mesmo for parte de uma transação maior (em termos de codificação)
			if (cadastroPai.Transacao != null) {
				Transacao = cadastroPai.Transacao;
			}
		}

		/// <summary>
		/// Este método retorna a mesma query passada por parâmetro porém com um "TOP N"
		/// antes do select.
		/// Esse método foi criado para limitar o número de linhas que retorna de um
		/// localizar (cadastrado pesado). O novo valem é setado na propriedade LimitaLinhasDeRetornoLocalizar
		/// passível de altercão pelas classes derivadas.
		/// Ex:
		///  -- Query original
		///  SELECT * FROM CUPOM
		///
		///  -- Query formatada
		///  SELECT TOP 300 * FROM CUPOM;
		/// </summary>
		/// <param name="Query">Uma query Select qualquer (sem paginação)</param>
		public string FormataQueryLimitandoLinhas(string Query)
		{
			if (LimitaLinhasDeRetornoLocalizar > 0) {
				// The query is wrapped as a derived table so TOP works over any select. The inner
				// query must not use ORDER BY without TOP, which SQL Server rejects inside a
				// derived table. Example: with a limit of 300, the query becomes SELECT TOP 300
				// OLD_INLINE.* FROM (query) AS OLD_INLINE. A limit of 0 or less leaves the query
				// unchanged.
				return "SELECT TOP " + LimitaLinhasDeRetornoLocalizar.ToString() + " OLD_INLINE.* FROM (" + Query + ") AS OLD_INLINE";
			}
			return Query;
		}

		/// <summary>
		/// Este método possibilita formatar dinamicamente a string de query para conseguir o TOP X no SQL.
		/// </summary>
		public int LimitaLinhasDeRetornoLocalizar {
			get {
				return __LimitaLinhasDeRetornoLocalizar;
			}
			set {
				__LimitaLinhasDeRetornoLocalizar = value;
			}
		}

		public virtual DataSet LocalizarDataset(string valordaBusca)
		{
			return new DataSet();
		}

		public virtual EBase CarregaEntidadeSemFilhos(DataRow linha, bool preencherEntidadeNVS)
		{
			return CarregaEntidade(linha, preencherEntidadeNVS);
		}

		public static int RetornaValorSequencial<TipoNVS>(string codigo) where TipoNVS : CadastroBase
		{
			int retorno = 0;
			System.Type tipo = typeof(TipoNVS);
			// Creates a throwaway instance, disposed in finally, so the lookup runs on its own
			// connection outside any open transaction.
			TipoNVS cadastro = (TipoNVS)tipo.Assembly.CreateInstance(tipo.FullName);
			try {
				retorno = cadastro.RetornaSequencial(codigo);
			} finally {
				((AcessoBanco)cadastro).Dispose();
			}
			return retorno;
		}

		public static string RetornaValorCodigo<TipoNVS>(int sequencial) where TipoNVS : CadastroBase
		{
			string retorno = string.Empty;
			System.Type tipo = typeof(TipoNVS);
			TipoNVS cadastro = (TipoNVS)tipo.Assembly.CreateInstance(tipo.FullName);
			try {
				retorno = cadastro.RetornaCodigo(sequencial);
			} finally {
				((AcessoBanco)cadastro).Dispose();
			}
			return retorno;
		}

		public static object RetornaValorCodigo<TipoNVS>(int? sequencial, int? valorTesteSequencial = null) where TipoNVS : CadastroBase
		{
			// Null, or a value equal to valorTesteSequencial, maps to DBNull so the result can be
			// used directly as a parameter value.
			if (sequencial == valorTesteSequencial || sequencial == null) {
				return System.DBNull.Value;
			} else {
				return RetornaValorCodigo<TipoNVS>((int)sequencial);
			}
		}

		/// <summary>
		/// Método que converte um conjunto de dados, em uma lista de entidades
		/// </summary>
		/// <typeparam name="T">Tipo da entidade que o dataset possui os campos</typeparam>
		/// <param name="ds">Dataset referente as entidades</param>
		/// <returns></returns>
		public IEnumerable<T> ConverteDataSetParaLista<T>(System.Data.DataSet ds) where T : EBase
		{
			List<T> listaSaida = new List<T>();

			// Only the first table is read. An empty dataset gives an empty list.
			if (ds.Tables.Count > 0) {
				foreach (System.Data.DataRow Linha in ds.Tables[0].Rows) {
					listaSaida.Add((T)CarregaEntidade(Linha, false));
				}
			}
			return listaSaida;
		}

		/// <summary>
		/// Testa se a tabela existe no banco
		/// </summary>
		/// <returns></returns>
		public bool TabelaExiste()
		{
			bool retorno;
			try {
				// SQLObj.Nome is placed into the filter text directly, so a name containing a
				// quote breaks the filter. Any failure is reported as the table being absent.
				DataSet ds = ListaRegistros("uso='U'", "NAME", string.Format("NAME = '{0}'", SQLObj.Nome), "SYSOBJECTS", false);

				retorno = ds.Tables.Count == 1 && ds.Tables[0].Rows.Count > 0;
			} catch {
				retorno = false;
			}
			return retorno;
		}
	}
}
