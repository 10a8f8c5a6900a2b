using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MIT.Comuns.VO;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace Alnolor.MIT.Comuns {
	/// <summary>
	/// Representa o registro da tabela tbCartaz
	/// </summary>
	public class Cartaz : CadastroBaseMIT {

		/// <summary>
		/// Fixed layout points and a script file name used by poster pages.
		/// </summary>
		private class CONSTANTES {
			public static System.Drawing.Point LOCAL_WEB_RETRATO = new System.Drawing.Point(148, 22);
			public static System.Drawing.Point LOCAL_WEB_PAISAGEM = new System.Drawing.Point(16, 131);
			public static string ARQUIVO_JQUERY_USADO_NO_CARTAZ = "jquery.min";
		}

		#region Propriedades

		private VO.CartazVO entidade { get; set; }
		public string UltimaPastaTemporariaCriada { get; set; }
		public VO.CartazVO Entidade {
			get { return entidade; }
			set { entidade = value; }
		}

		#endregion


		#region Campos Privados
		private string _arquivoHtmlLojaPrincipal = string.Empty;
		private string _arquivoHtmlLojaAtual = string.Empty;
		#endregion Campos Privados

		#region Construtores
		public Cartaz() {
			Entidade = new CartazVO();
			Tabela = new tbCartaz().Nome;
			Chave = "CAR_SEQUENCIAL";
			SQLOBJ = new tbCartaz();
		}
		#endregion

		#region Eventos da classe
		/// <summary>
		/// Evento lançado quando a alguma tentativa de gravar ou apagar um registro (quando executado por um grid)
		/// </summary>
		public override event EventHandler OnCadastroVazio;
		/// <summary>
		/// Ocorre quando há erros de gravação
		/// </summary>
		public override event EventHandler OnErroCadastro;
		#endregion


		/// <summary>
		/// Names must match the parameters in tbCartaz's queries. CAR_DATA is always the current
		/// time, so every save overwrites the stored date. An IdArquivo of 0 is written as NULL.
		/// </summary>
		protected override System.Data.SqlClient.SqlParameter[] ObtemParametros() {
			System.Data.SqlClient.SqlParameter[] parametros = new System.Data.SqlClient.SqlParameter[7];

			parametros[0] = new System.Data.SqlClient.SqlParameter("CAR_SEQUENCIAL", Entidade.Sequencial);
			parametros[1] = new System.Data.SqlClient.SqlParameter("CAR_CODIGO", Entidade.Codigo);
			parametros[2] = new System.Data.SqlClient.SqlParameter("CAR_DESCRICAO", Entidade.Descricao);
			parametros[3] = new System.Data.SqlClient.SqlParameter("CAR_DATA", DateTime.Now);
			parametros[4] = new System.Data.SqlClient.SqlParameter("CAR_NOME_MODELO_BASE", Entidade.NomeModeloBase);
			parametros[5] = new System.Data.SqlClient.SqlParameter("ARQ_SEQUENCIAL", Entidade.IdArquivo == 0 ? DBNull.Value : (object)Entidade.IdArquivo);
			parametros[6] = new System.Data.SqlClient.SqlParameter("CAR_LOCAL", Entidade.Local);

			return parametros;
		}

		#region Grid
		public override void LimpaCampos() {
			Codigo = String.Empty;
			Entidade.Sequencial = 0;
			Entidade.Data = DateTime.MinValue;
			Entidade.Codigo = String.Empty;
			Entidade.Descricao = String.Empty;
			Entidade.NomeModeloBase = String.Empty;
			Entidade.IdArquivo = 0;
			Entidade.Local = String.Empty;
			if (OnCadastroVazio != null)
				OnCadastroVazio(this, new EventArgs());
		}

		public bool GetData(DataRow linha) {
			try {
				VO.CartazVO encontrado = GetArquivoMidia((int)linha["CAR_SEQUENCIAL"]);
				if (encontrado == null)
					return false;
				Entidade = encontrado;
				return true;
			} catch { return false; }
		}

		public VO.CartazVO GetArquivoMidia(int sequencial) {
			// The key is concatenated into the filter text. This is acceptable here only because
			// sequencial is an int.
			DataSet dados = base.ListaRegistros("*", Tabela, "CAR_SEQUENCIAL" + " = " + sequencial, false);
			if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0) {
				DataRow linha = dados.Tables[0].Rows[0];
				return GetArquivoMidiaByDataRow(linha);
			} else
				return null;
		}

		public VO.CartazVO GetArquivoMidiaByDataRow(DataRow linha) {
			CartazVO entidade = new CartazVO();
			entidade.Sequencial = Convert.ToInt32(linha["CAR_SEQUENCIAL"]);
			entidade.Data = Metodos.DBNullAsDateTime(linha["CAR_DATA"]);
			entidade.Codigo = linha["CAR_CODIGO"].ToString();
			entidade.Descricao = linha["CAR_DESCRICAO"].ToString();
			entidade.NomeModeloBase = linha["CAR_NOME_MODELO_BASE"].ToString();
			entidade.IdArquivo = Metodos.DBNullAsInt(linha["ARQ_SEQUENCIAL"]);
			entidade.Local = linha["CAR_LOCAL"].ToString();
			// A side effect: loading a row also moves this record's Codigo to that poster's code.
			Codigo = entidade.Codigo;
			return entidade;
		}

		public override void AtualizaDados(DataSet dados) {
			// Assumes at least one table. An empty result clears the fields and still raises
			// DadoAtualizado.
			if (dados.Tables[0].Rows.Count > 0) {
				System.Data.DataRow linha = dados.Tables[0].Rows[0];
				Codigo = linha["CAR_CODIGO"].ToString();
				Entidade = GetArquivoMidiaByDataRow(linha);
			} else {
				LimpaCampos();
			}
			InvocaDadoAtualizado();
		}
		#endregion

		#region Metodos Protegidos
		#endregion

		#region Metodos Publicos
		public override bool Exclui() {
			AbreConexao();
			try {
				SqlTransaction transacao = Conexao.BeginTransaction();
				try {
					int idArquivo = Entidade.IdArquivo;
					// The folder is the zip path without ".zip", compared in lower case. Example:
					// "C:\X\Loja_5.zip" becomes "c:\x\loja_5".
					string cartazPath = Entidade.Local.ToLower().Replace(".zip", string.Empty);

					// Deletar o registro
					Exclui(transacao);
					// Deletar o arquivo na tbArquivoMidia
					ArquivoMidia.ExcluiArquivoDoBanco(Conexao, transacao, idArquivo);

					// Folder cleanup failures are only logged. The row deletion still commits, so
					// files may outlive their record.
					try {
						if (Directory.Exists(cartazPath)) { // Valida se o caminho existe.
							//Tenta deltar todas as pastas dentro cartazPath para evitar erro de sobreescrita.
							foreach (string dir in Directory.GetDirectories(cartazPath, "*", SearchOption.AllDirectories)) {
								// Valida se o caminho existe.
								if (Directory.Exists(dir) && dir.ToLower().Contains(FuncoesGerais.CaminhoPastaWeb.ToLower()))
									Directory.Delete(dir, true);
							}
						}
					} catch (Exception erroExclusao) {
						LoggerApp.GeraLogTXT("Exclui Cartaz", $"Erro ao remover a pasta {cartazPath}, erro: {erroExclusao.Message}", CategoriaLogAplicacao.Information);
					}

					transacao.Commit();
					return true;
				} catch (Exception) {
					transacao.Rollback();
					return false;
				}
			} finally {
				FechaConexao();
			}
		}

		public override bool Salva() {

			// Captured before base.Salva, which sets NovoRegistro to false, so a new poster can
			// still be told apart afterwards.
			bool novoRegistro = NovoRegistro;
			bool retorno = false;
			TrabalharDesconectado = false;

			AbreConexao();
			using (SqlTransaction transacao = Conexao.BeginTransaction()) {
				try {
					Transacao = transacao;

					// The first save inserts or updates the row to obtain the sequence number. The
					// file paths below depend on that number.
					retorno = base.Salva();
					if (!retorno) {

						LoggerApp.GeraLogTXT("Salva Cartaz", "Erro ao gravar registro Cartaz", CategoriaLogAplicacao.Information);
						transacao.Rollback();
						MessageBox.Show("Ocorreu um erro. Consulte o log para maiores detalhes.", "Erro");
						return false;
					}

					if (novoRegistro) {
						// Runs inside the same transaction and session as the insert. @@IDENTITY
						// also counts identities created by triggers on the insert.
						SqlCommand cmdIdentity = new SqlCommand("SELECT @@IDENTITY", Conexao);
						cmdIdentity.CommandType = CommandType.Text;
						cmdIdentity.Transaction = transacao;

						Entidade.Sequencial = Convert.ToInt32(cmdIdentity.ExecuteScalar());
					}

					// The folder is copied and zipped under the sequence number before the media
					// row is written. A later rollback does not remove these files.
					Entidade.Local = ArquivoMidia.ReplicaPasta(Conexao.Database, Entidade.Local, Entidade.Sequencial, FuncoesGerais.CaminhoPastaCartazes);
					string localCompactado = ArquivoMidia.CompactaNovaPastaNoWebSite(Conexao.Database, Entidade.Sequencial, Entidade.Local, FuncoesGerais.CaminhoPastaCartazes, true);

					int idArquivo = ArquivoMidia.CriarArquivoDeMidiaNoBanco(transacao, Conexao, localCompactado, Entidade.IdArquivo);

					if (idArquivo == 0) {
						LoggerApp.GeraLogTXT("Salva Cartaz", "Erro ao gravar o arquivo no banco de dados", CategoriaLogAplicacao.Information);
						transacao.Rollback();
						return false;
					}

					// The second save must take the update path so it writes the file id and zip
					// path into the row inserted above. If it fails, the transaction is rolled back.
					NovoRegistro = false;
					Entidade.IdArquivo = idArquivo;
					Entidade.Local = localCompactado;
					if (!base.Salva()) {
						LoggerApp.GeraLogTXT("Salva Cartaz", "Erro ao gravar registro Cartaz", CategoriaLogAplicacao.Information);
						transacao.Rollback();
						return false;
					}

					transacao.Commit();
					retorno = true;
				} catch (Exception e) {
					transacao.Rollback();
					string msg = "Houve um erro ao criar cache local com cartaz\n" + e.Message;
					LoggerApp.GeraLogTXT("Salva cartaz", msg, CategoriaLogAplicacao.Information);
					retorno = false;
				} finally {
					if (Conexao.State == ConnectionState.Open)
						Conexao.Close();
				}
			}

			return retorno;
		}

		private string ObtemNomeDoBanco(string originalPath) {
			string nomeArquivo = string.Empty;

			try {
				nomeArquivo = Path.GetFileName(originalPath);
			} catch (Exception erro) {
				LoggerApp.GeraLogTXT("ObtemNomeDoBanco", erro.Message, CategoriaLogAplicacao.Error);
			}

			return nomeArquivo;
		}

		/// <summary>
		/// Salva o cartaz no Banco mantendo o Id e Data que vem da master alterando apenas o caminho dele pois agora estaria no cache.
		/// </summary>
		/// <returns>True se alterou e False se não conteio alterar alguma coisa.</returns>
		public bool SalvaEspelhamento() {
			TrabalharDesconectado = false;

			AbreConexao();
			using (SqlTransaction transacao = Conexao.BeginTransaction()) {
				try {

					// CAR_SEQUENCIAL is inserted explicitly so the cache keeps the main store's
					// id.
					string query = @"INSERT INTO tbCartaz (CAR_SEQUENCIAL, CAR_DATA, CAR_CODIGO, CAR_DESCRICAO, CAR_NOME_MODELO_BASE, ARQ_SEQUENCIAL, CAR_LOCAL) VALUES
														  (@CAR_SEQUENCIAL, @CAR_DATA, @CAR_CODIGO, @CAR_DESCRICAO, @CAR_NOME_MODELO_BASE, @ARQ_SEQUENCIAL, @CAR_LOCAL);";

					Transacao = transacao;

					int codigoLojaPrincipal = FuncoesGerais.ObtemConfiguracaoEspelhamento().LojaPrincipal;

					// The file id is checked against the main store's database, not this
					// connection's. A missing file aborts the mirror via the check below.
					if (!FuncoesGerais.ExisteArquivoMidia(FuncoesBanco.LojaSqlConnectionPorCodigo(codigoLojaPrincipal).ConnectionString, Entidade.IdArquivo)) //valida se o id que esta na master existe. se nao existir, zera o id.
						Entidade.IdArquivo = 0;

					using (SqlCommand cmd = new SqlCommand(query, Conexao, transacao)) {

						if (Entidade.IdArquivo == 0) {
							LoggerApp.GeraLogTXT("Salva Cartaz", "Erro ao gravar o arquivo no banco de dados", CategoriaLogAplicacao.Information);
							transacao.Rollback();
							return false;
						}

						// Guarda o caminho da master para posteriormente salvalo na tabela.
						String caminhoMaster = Entidade.Local;

						// Atualiza o caminho do Local.
						Entidade.Local = ObtemCaminhoAtualizado(Entidade.Sequencial, Entidade.IdArquivo);

						// Extrai o arquivo do banco para a pasta do cartaz temporario.
						ArquivoMidia.ExtraiArquivoDoBanco(StringConexao, FuncoesGerais.CaminhoPastaCartazes, Entidade.IdArquivo, caminhoMaster, Entidade.Local);

						// Recria o zip e salva no local final.
						String Local = ArquivoMidia.CompactaNovaPastaNoWebSite(Conexao.Database, Entidade.Sequencial, Entidade.Local.Replace(".zip", ""), FuncoesGerais.CaminhoPastaCartazes, true);

						// Le o arquivo compactado e converte para byte[]
						byte[] arquivoMidia = File.ReadAllBytes(Local);

						// Ajusta os bytes e descrição no arquivo de espelhamento.
						FuncoesGerais.AjustaBytesArquivoMidiaParaEspelhamento(entidade.IdArquivo, arquivoMidia, Conexao.ConnectionString);

						cmd.Parameters.AddWithValue("@CAR_DATA", Entidade.Data);
						cmd.Parameters.AddWithValue("@CAR_CODIGO", Entidade.Codigo);
						cmd.Parameters.AddWithValue("@CAR_DESCRICAO", Entidade.Descricao);
						cmd.Parameters.AddWithValue("@CAR_NOME_MODELO_BASE", Entidade.NomeModeloBase);
						cmd.Parameters.AddWithValue("@ARQ_SEQUENCIAL", Entidade.IdArquivo == 0 ? DBNull.Value : (object)Entidade.IdArquivo);
						cmd.Parameters.AddWithValue("@CAR_LOCAL", Entidade.Local);

						// Liga o oicon do banco na tabela para evitar o erro "Pode inserir valor explicito com identity no campo tbCartaz.CAR_SEQUENCIAL quanto esta ligado"
						SqlCommand cmdOn = new SqlCommand(@"SET IDENTITY_INSERT tbCartaz ON;", Conexao, transacao);
						cmdOn.ExecuteNonQuery();

						cmd.Parameters.AddWithValue("CAR_SEQUENCIAL", Entidade.Sequencial);

						cmd.ExecuteNonQuery();

						// Desliga o oicon do banco na tabela.
						SqlCommand cmdOff = new SqlCommand(@"SET IDENTITY_INSERT tbCartaz OFF;", Conexao, transacao);
						cmdOff.ExecuteNonQuery();

						transacao.Commit();
						return true;
					}

				} catch (Exception e) {
					transacao.Rollback();
					string msg = "Houve um erro ao criar cache local com cartaz\n" + e.Message;
					LoggerApp.GeraLogTXT("Salva cartaz", msg, CategoriaLogAplicacao.Information);
					return false;
				} finally {
					FechaConexao();
				}
			}
		}

		/// <summary>
		/// Seleciona todos o cartaz do banco.
		/// </summary>
		public List<CartazVO> SelecionaTodosCartazes() {
			List<CartazVO> Lista = new List<CartazVO>();

			// Atualiza a lista.
			DataSet ds = base.ListaRegistros("*", "tbCartaz", String.Empty, "CAR_SEQUENCIAL", false); // Da select em todos da tabela

			// Valida se encontro algum registro na tabela e add na lista.
			if (ds.Tables.Count > 0) {
				foreach (System.Data.DataRow linha in ds.Tables[0].Rows) {
					Lista.Add(GetArquivoMidiaByDataRow(linha));
				}
			}

			return Lista;
		}

		/// <summary>
		/// Apaga todos os cartazes do banco.
		/// </summary>
		public void ApagaTodosCartazes() {
			try {
				AbreConexao();
				// Removes every poster row with no transaction. Errors are logged, not thrown, so
				// callers cannot tell if it failed.
				SqlCommand cmd = new SqlCommand("DELETE FROM tbCartaz", Conexao);
				cmd.CommandType = CommandType.Text;
				cmd.ExecuteNonQuery();
			} catch (Exception erro) {
				LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, erro.ToString(), CategoriaLogAplicacao.Error);
			} finally {
				FechaConexao();
			}
		}

		/// <summary>
		/// Salva todos os cartazes na lista no cache.
		/// </summary>
		/// <param name="lista">Lista com os cartazes que vai ser inserido no banco.</param>
		public void SalvaCartazes(List<CartazVO> lista) {

			try {
				// Posters are saved in list order. The first failure stops the loop, and posters
				// already mirrored stay saved. The error is only logged.
				NovoRegistro = true;

				// Adiciona todas os cartazes na lista no cache.
				foreach (CartazVO cartaz in lista) {
					//Atribui o objeto na entidade padrão como seleciona eXclui e Salva utilizam
					Entidade = cartaz;

					if (!SalvaEspelhamento()) {
						throw new Exception("Erro ao salvar registro.");
					}
				}

				FechaConexao();
			} catch (Exception erro) {
				LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, erro.ToString(), CategoriaLogAplicacao.Error);
			}
		}
		#endregion Metodos Publicos

		/// <summary>
		/// Cria um novo caminho para o cartaz alterando:
		/// [LOJAMASTER]_[ID] para [LOJACACHE]_[ID]
		/// </summary>
		/// <param name="sequencial">Codido do cartaz na master.</param>
		/// <returns>Caminho atualizado.</returns>
		private string ObtemCaminhoAtualizado(int sequencial, int idArquivo) {
			string nomeBancoPadronizado = FuncoesGerais.PadronizaNomeBancoParaArquivo(Conexao.Database);
			// Example: with a standardized database name "LOJA2" and sequencial 15, the file is
			// "LOJA2_15.zip" under CaminhoPastaCartazes.
			string nomeArquivo = $"{nomeBancoPadronizado}_{sequencial}.zip";

			string caminhoCompletoArquivo = Path.Combine(FuncoesGerais.CaminhoPastaCartazes, nomeArquivo);

			FuncoesGerais.AjustaDescricaoArquivoMidiaParaEspelhamento(idArquivo, nomeArquivo, Conexao.ConnectionString);

			return caminhoCompletoArquivo;
		}

		#region Métodos Internos

		#endregion Métodos Internos
	}
}
