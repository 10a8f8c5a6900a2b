namespace Alnolor.Componentes.SQLite {
	
	using System;
	using System.Data;
	using System.Data.SQLite;
	using System.Text;

	/// <summary>
	/// Classe AcessoBancoSQLite.
	///	Classe contendo metodos de acesso a base de dados SQLite, retornando DataSet e DataTable
	/// <reference name="System.Data.SQLite.dll" />
	/// </summary>
	public class AcessoBancoSQLite : IDisposable {

		bool disposed = false;
		private bool _ControleTransacionalViaSQLTransaction = true;
		private SQLiteConnection _Conexao;
		private string _StringConexao;
		private string _CamposListaRegistro = "Chave,Campo";
		private bool _TrabalharDesconectado = true;

		public AcessoBancoSQLite() {
		}

		/// <summary>
		/// Propriedade para informar se a transacao deve ser tratada pelo SQLTransaction ou pelo TrasactionScope
		/// </summary>
		public bool ControleTransacionalViaSQLTransaction {
			get { return _ControleTransacionalViaSQLTransaction; }
			set { _ControleTransacionalViaSQLTransaction = value; }
		}

		public string CamposListaRegistro {
			get {
				return _CamposListaRegistro;
			}
			set { _CamposListaRegistro = value; }
		}

		/// <summary>
		/// Carrega a lista de campos para ser utilizado no ListaRegistro(NomeProcedure) de acordo com os dados contidos no dataset fornecido, considerando que o dataTable 0 ( item 0 ) deve possuir as colunas Campo e Campodescritivo
		/// </summary>
		/// <param name="dsTraduzido"></param>
		public void CarregaCamposListaRegistro(DataSet dsTraduzido) {
			string itensCampos = string.Empty;
			if (dsTraduzido.Tables.Count > 0) {
				StringBuilder sbItemCampos = new StringBuilder();
				foreach (DataRow item in dsTraduzido.Tables[0].Rows) {
					if (sbItemCampos.ToString() != string.Empty) {
						sbItemCampos.Append(",");
					}
					sbItemCampos.Append(string.Format("Cast([{0}] as varchar)||' - '||[{1}] as [{0}]", item["Campo"], item["Campodescritivo"]));
				}
				itensCampos = sbItemCampos.ToString();
			}
			this.CamposListaRegistro = itensCampos;
		}

		/// <summary>
		/// Propriedade Conexao do tipo SQLiteConnection, contendo a conexao a base de dados SQLite utilizada pelos metodos que nao sejam da transacao, sendo utilizado SQLTransacao caso os metodos dediquem aos parametros de transacao
		/// </summary>
		public SQLiteConnection Conexao {
			get { return this._Conexao; }
			set {
				this._Conexao = value;
				this._TrabalharDesconectado = false;
			}
		}

		public string StringConexao {
			get { return _StringConexao; }
			set { _StringConexao = value; }
		}

		public bool TrabalharDesconectado {
			get { return _TrabalharDesconectado; }
			set { _TrabalharDesconectado = value; }
		}

		/// <summary>
		/// Metodo para abrir a conexao com a base de dados SQLite
		/// </summary>
		public void AbreConexao() {
			if (this._Conexao == null) {
				this._Conexao = new SQLiteConnection();
			}
			if (this._Conexao.State != ConnectionState.Open) {
				if (string.IsNullOrEmpty(this.StringConexao)) {

					throw new Alnolor.Componentes.Exceptions.AlnolorException("String de Conexao nao informada.", 170006);
				}
				this._Conexao.ConnectionString = this.StringConexao;
				this._Conexao.Open();
				this.TrabalharDesconectado = true;
			}
		}

		/// <summary>
		/// Metodo FechaConexao, para fechar a conexao com o banco, se foi aberta pelo objeto
		/// </summary>
		public void FechaConexao() {
			if (this.TrabalharDesconectado) {
				this._Conexao.Close();
			}
		}

		/// <summary>
		/// Sobrecarga do Metodo FechaConexao, com parametro para forcar o fechamento da conexao
		/// </summary>
		public void FechaConexao(bool forcaDesconexao) {
			if (forcaDesconexao) {
				this._Conexao.Close();
			} else {
				this.FechaConexao();
			}
		}

		/// <summary>
		/// Metodo ListaRegistros, retornar um DataSet, baseado nos dados de campos, nomeTabela, filtro e ordem
		/// </summary>
		public DataSet ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem) {
			return this.ListaRegistros(Campos, Tabela, Filtro, Ordem, null);
		}

		/// <summary>
		/// Sobrecarga do Metodo ListaRegistros, retornar um DataSet, baseado nos dados de campos, tabela, filtro, ordem e transacao, utilizado pelo SQLTransation
		/// </summary>
		public DataSet ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SQLiteTransaction Transacao) {
			DataSet Dados = new DataSet();
			//Verifica se a conexao esta aberta
			this.AbreConexao();
            try {

                string Query;

                //Verifica se o Filtro esta vazio, se ela esta, pegar todos os regristos da tabela.
                if (Filtro != null && string.Compare(Filtro, string.Empty, false) != 0) {
                    //Filtra so alguns registros da tabela
                    Query = String.Format("SELECT {0} FROM {1} WHERE {2} ORDER BY {3}", Campos, Tabela, Filtro, Ordem);
                } else {
                    //Carrega todos os registros da tabela
                    Query = String.Format("SELECT {0} FROM {1} ORDER BY {2}", Campos, Tabela, Ordem);
                }

                //Cria o objeto Interage, passando a conexao, para interagir com a base de dados
                using ( SQLiteDataAdapter Interage = new SQLiteDataAdapter(Query, this.Conexao) ) {
                    //Verifica se foi informado uma transacao, caso esta transacao e se a instancia nao utiliza TransactionScope
                    if (Transacao != null && this.ControleTransacionalViaSQLTransaction) {
                        //Coloca o objeto SQLCommand na Transacao
                        Interage.SelectCommand.Transaction = Transacao;
                    }
                    //Preenche o DataSet com o resultado da query passada
                    Interage.Fill(Dados);
                }
            } finally {
				this.FechaConexao();
			}
			//Retorna o DataSet
			return Dados;
		}

		/// <summary>
		/// Metodo que serve para obter uma lista paginada contendo os registros que cumpram a condicao.
		/// </summary>
		/// <param name="Tabela">Nome da tabela que ca consulta sera feita</param>
		/// <param name="Campos">Nome das campos que seram apresentados no retorno</param>
		/// <param name="Filtro">Filtro a ser aplicado na consulta a tabela</param>
		/// <param name="Ordem">Campos a serem ordenados no retorno da consulta</param>
		/// <param name="IndiceInicial">Inicio das linhas que seram retornadas</param>
		/// <param name="IndiceFinal">Fim das linhas que seram retornadas</param>
		/// <returns>O retorno eh um DataSet com os dados correspondentes a consulta em questao</returns>
		public DataSet ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal) {
			DataSet Dados = new DataSet();

			//Verifica se a conexao esta aberta
			this.AbreConexao();

            try {
                string Valor = string.Format(@"SELECT * FROM ( 
                                         SELECT {0}, ROW_NUMBER() OVER(ORDER BY {1}) AS RowNumber 
                                         FROM {2} {3}) 
                                         AS [Registros] WHERE Registros.RowNumber BETWEEN {4} AND {5}",
                                        Campos,
                                        Ordem,
                                        Tabela,
                                        string.IsNullOrEmpty(Filtro) ? string.Empty : "WHERE " + Filtro,
                                        IndiceInicial,
                                        IndiceFinal);

                using ( SQLiteDataAdapter Interage = new SQLiteDataAdapter(Valor, this.Conexao) ) {
                    Interage.Fill(Dados);
                }
			} finally {
				this.FechaConexao();
			}

            //Retorna o DataSet
            return Dados;
        }

		/// <summary>
		/// Funcao que executa uma procedure sem parametros ou que utiliza parametros especificados manualmente.
		/// </summary>
		/// <param name="nomeProcedure">Nome da procedure a ser executada</param>
		/// <param name="parametros">Parametros da procedure, deve ser uma string com os mesmos parametros na mesma ordem da criacao da mesma</param>
		/// <returns>Retorna os dados em um DataSet</returns>
		public DataSet ListaRegistros(string nomeProcedure, string parametros = "") {
			DataSet Dados = new DataSet();
			//Verifica se a conexao esta aberta
			this.AbreConexao();

            try {
                using ( SQLiteCommand Comando = new SQLiteCommand((nomeProcedure + " " + parametros).Trim(), this.Conexao) ) {

                    //Se string parametros nao estiver vazia muda a proeriadde CommandType para Text
                    if (string.Compare(parametros.Trim(), string.Empty, false) == 0) {
                        Comando.CommandType = System.Data.CommandType.StoredProcedure;
                    } else {
                        Comando.CommandType = System.Data.CommandType.Text;
                    }

				    using ( SQLiteDataAdapter Interage = new SQLiteDataAdapter(Comando) ) {
					    //Carrega os resultados no DataSet
					    Interage.Fill(Dados);
				    }
                }

            } finally {
				//Fecha a conexao
				this.FechaConexao();
			}
			//Retorna o DataSet
			return Dados;
		}

		/// <summary>
		/// Funcao que executa uma procedure passando para ela um array de parametros
		/// </summary>
		/// <param name="nomeProcedure">Nome da procedure a ser executada</param>
		/// <param name="parametros">Parametros da procedure</param>
		/// <param name="utilizaSP">Booleano para informar se a query a ser executada eh de uma stored procedure</param>
		/// <returns>Retorna os dados em um DataSet</returns>
		public DataSet ListaRegistros(string nomeProcedure, SQLiteParameter[] parametros, bool utilizaSP) {
			DataSet Dados = new DataSet();
			//Verifica se a conexao esta aberta
			this.AbreConexao();
			try {
				using ( SQLiteCommand Comando = new SQLiteCommand(nomeProcedure, this.Conexao) ) {

					//Se utilizaSP for verdadeiro usa StoredProcedure, senao usa Text
					if (utilizaSP) {
						Comando.CommandType = System.Data.CommandType.StoredProcedure;
					} else {
						Comando.CommandType = System.Data.CommandType.Text;
					}
					if (parametros != null && parametros.Length > 0) {
						//Adiciona os parametros ao comando
						Comando.Parameters.AddRange(parametros);
					}

					using ( SQLiteDataAdapter Interage = new SQLiteDataAdapter(Comando) ) {
						//Carrega os resultados no DataSet
						Interage.Fill(Dados);
					}
				}

			} finally {
				//Fecha a conexao
				this.FechaConexao();
			}
			//Retorna o DataSet
			return Dados;
		}

		public DataTable Seleciona(string query, SQLiteParameter[] parametros) {
			DataTable retorno = new DataTable();			
			try {
				this.AbreConexao();
				
				using ( SQLiteCommand cmd = new SQLiteCommand(query, this.Conexao) ) {
					if ( parametros != null ) {
						cmd.Parameters.AddRange(parametros);
					}
					using ( SQLiteDataAdapter da =new SQLiteDataAdapter(cmd) ) {
						da.Fill(retorno);
					}
				}
			} finally {
				this.FechaConexao();
			}
			return retorno;
		}

		public void Executa(string query, SQLiteParameter[] parametros) {
			try {
				this.AbreConexao();
				using ( SQLiteCommand cmd = new SQLiteCommand(query, this.Conexao) ) {
					if ( parametros != null ) {
						cmd.Parameters.AddRange(parametros);
					}
					cmd.ExecuteNonQuery();
				}
			} finally {
				this.FechaConexao();
			}
		}

		public void Dispose() {
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		protected void Dispose(bool disposing) {
			if (!disposed)
			{
				if (disposing)
				{
					if (this.TrabalharDesconectado && this.Conexao != null) {
						this.FechaConexao();
						this._Conexao.Dispose();
					}
				}
				disposed = true;
			}
		}
	}
}
