/*
 * Provides an abstract base for record-editing classes over one SQLite table, adding single-record
 * lookup, first/last/previous/next navigation, deletion, key validation, counting, next-code
 * generation and optional auditing on top of the connection handling inherited from
 * AcessoBancoSQLite. Subclasses set the table, key, fields and filter, and implement AtualizaDados
 * to copy a loaded row into their own fields, plus LimpaCampos, Salva and SalvaDadosAuditoria.
 * Lookups and navigation fill a DataSet and, when exactly one row comes back, store the
 * sort-column value in IndiceAtual and pass the data to AtualizaDados; IndiceAtual then anchors
 * the next Anterior or Proximo call. Queries run in this class open and close the connection
 * themselves when no transaction is passed and leave it to the caller otherwise, storing failures
 * in UltimaExcecao and raising events instead of throwing.
 */
using System;
using System.Data;
using System.Data.SQLite;
using Alnolor.Componentes.AuditoriaAlnolor;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Utils;
using Alnolor.Componentes.Enum;

namespace Alnolor.Componentes.SQLite
{
	public abstract class CadastroSQLite : AcessoBancoSQLite
	{
		protected CadastroSQLite()
			: base()
		{
			// Starts empty so navigation and lookups see "no current record" until a single row
			// has been loaded.
			IndiceAtual = String.Empty;
		}

		/// <summary>
		/// Only stored here; no query in this class reads it.
		/// </summary>
		private String fNomeCampoSequencial;
		public String NomeCampoSequencial
		{
			get { return fNomeCampoSequencial; }
			set { fNomeCampoSequencial = value; }

		}
		private Int32 fValorCampoSequencial;
		public Int32 ValorCampoSequencial
		{
			get { return fValorCampoSequencial; }
			set { fValorCampoSequencial = value; }
		}

		/// <summary>
		/// Holds the sort-column value of the currently loaded record as text; set from the row
		/// found by Localiza or ExecutaSelect, emptied when the result is not exactly one row.
		/// </summary>
		private String fIndiceAtual;
		public String IndiceAtual
		{
			get { return fIndiceAtual; }
			set { fIndiceAtual = value; }
		}

		private String fCodigo;
		/// <summary>
		/// Key value of the current record, used as the parameter value by Exclui and reloaded by
		/// Ignora; virtual so subclasses can map it to their own field.
		/// </summary>
		public virtual String Codigo
		{
			get { return fCodigo; }
			set { fCodigo = value; }
		}

		private Boolean fNovoRegistro = false;
		public Boolean NovoRegistro
		{
			get { return fNovoRegistro; }
			set { fNovoRegistro = value; }
		}

		private String fChave;
		public String Chave
		{
			get { return fChave; }
			set { fChave = value; }
		}

		private String fMensagemErroCadastro;
		public String MensagemErroCadastro
		{
			get { return fMensagemErroCadastro; }
			set { fMensagemErroCadastro = value; }
		}

		private Exception fUltimaExcecao;
		public Exception UltimaExcecao
		{
			get { return fUltimaExcecao; }
			set { fUltimaExcecao = value; }
		}

		private String fOrdem;
		/// <summary>
		/// Falls back to Chave when unset or empty, so a caller only gets an empty Ordem when Chave
		/// is also empty; the value may carry a direction such as "Nome DESC".
		/// </summary>
		public String Ordem
		{
			get
			{
				if (fOrdem == null || fOrdem == String.Empty)
					return Chave;
				else
					return fOrdem;
			}
			set { fOrdem = value; }
		}

		private String fCamposCadastro;
		/// <summary>
		/// Returns the trimmed field list, or "" when null or only whitespace, so it can be placed
		/// directly into the SELECT templates.
		/// </summary>
		public String CamposCadastro
		{
			get
			{
				if (fCamposCadastro == null || fCamposCadastro.Trim() == String.Empty)
					return "";
				else
					return fCamposCadastro.Trim();
			}
			set { fCamposCadastro = value; }
		}

		/// <summary>
		/// Copies the delegate to a local before invoking so an unsubscribe between the check and
		/// the call cannot null it; returns whether any handler was subscribed, which callers can
		/// use to decide whether the error was already reported.
		/// </summary>
		protected Boolean InvocaErroCadastro()
		{
			if (OnErroCadastro != null)
			{
				EventHandler eventoTemp = OnErroCadastro;
				if (eventoTemp != null)
					eventoTemp(this, new EventArgs());
				return true;
			}
			return false;
		}

		protected Boolean InvocaDadoAtualizado()
		{
			if (OnDadoAtualizado != null)
			{
				EventHandler eventoTemp = OnDadoAtualizado;
				if (eventoTemp != null)
					eventoTemp(this, new EventArgs());
				return true;
			}
			return false;
		}

		protected Boolean InvocaCadastroVazio()
		{
			if (OnCadastroVazio != null)
			{
				EventHandler eventoTemp = OnCadastroVazio;
				if (eventoTemp != null)
					eventoTemp(this, new EventArgs());
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true without asking anyone when auditing is off or nobody subscribed; otherwise
		/// the handler receives an EventoBoolean starting at false and must set Valor to true to
		/// let the operation proceed.
		/// </summary>
		protected Boolean InvocaSolicitaJustificativa(TipoOperacaoEnum tipoOperacao)
		{
			if (RealizaAuditoria)
			{
				if (onSolicitaJustificativa != null)
				{
					EventoBoolean eventoTemp = new EventoBoolean(false, tipoOperacao);
					EventHandler<EventoBoolean> eventoEditado = onSolicitaJustificativa;
					if (eventoEditado != null)
						eventoEditado(this, eventoTemp);

					return eventoTemp.Valor;
				}
			}
			return true;
		}

		/// <summary>
		/// Same contract as InvocaSolicitaJustificativa: defaults to true with no auditing or no
		/// handler, and otherwise returns whatever Valor the handler left, starting from false.
		/// </summary>
		protected Boolean InvocaSolicitaAutorizacao(TipoOperacaoEnum tipoOperacao)
		{
			if (RealizaAuditoria)
			{
				if (onSolicitaAutorizacao != null)
				{
					EventoBoolean eventoTemp = new EventoBoolean(false, tipoOperacao);
					EventHandler<EventoBoolean> eventoEditado = onSolicitaAutorizacao;
					if (eventoEditado != null)
						eventoEditado(this, eventoTemp);

					return eventoTemp.Valor;
				}
			}
			return true;
		}

		protected Boolean InvocaErroConexao()
		{
			if (OnErroConexao != null)
			{
				EventHandler eventoTemp = OnErroConexao;
				if (eventoTemp != null)
					eventoTemp(this, new EventArgs());
				return true;
			}
			return false;
		}

		/// <summary>
		/// Receives the filled DataSet of a single-row result and must copy that row into the
		/// subclass's fields.
		/// </summary>
		public abstract void AtualizaDados(DataSet dados);

		public abstract void LimpaCampos();

		public abstract Boolean Salva();

		private DataSet Localiza(String SELECT, String valorPesquisa, SQLiteTransaction transacao, Boolean blnPadraoPrimeiro)
		{
			DataSet retornoLocaliza = new DataSet();
			using (SQLiteDataAdapter comandoLocaliza = new SQLiteDataAdapter(SELECT, this.Conexao))
			{
				// The transaction is attached only when transactional control via
				// SQLiteTransaction is enabled; otherwise the command runs outside it even if one
				// was passed.
				if (transacao != null && ControleTransacionalViaSQLTransaction)
					comandoLocaliza.SelectCommand.Transaction = transacao;

				// An empty or null search value is sent as SQL NULL, which never matches with "=",
				// so the lookup yields no row.
				comandoLocaliza.SelectCommand.Parameters.AddWithValue("@Valor", String.IsNullOrEmpty(valorPesquisa) ? DBNull.Value : (Object)valorPesquisa);

				comandoLocaliza.Fill(retornoLocaliza);

				// Takes the first word of Ordem as the column to read from the result, e.g. Ordem
				// "Nome DESC" gives "Nome", while "Nome" stays as is.
				String campoPesquisar;
				if (String.IsNullOrEmpty(this.Ordem))
					campoPesquisar = Chave;
				else
				{
					if (this.Ordem.Trim().IndexOf(' ') != -1)
						campoPesquisar = this.Ordem.Substring(0, this.Ordem.Trim().IndexOf(' '));
					else
						campoPesquisar = this.Ordem;
				}

				// Zero rows or more than one both count as not found; the chosen column must be
				// among CamposCadastro or the row lookup throws.
				if (retornoLocaliza.Tables.Count == 1 && retornoLocaliza.Tables[0].Rows.Count == 1)
					IndiceAtual = retornoLocaliza.Tables[0].Rows[0][campoPesquisar].ToString();
				else
					IndiceAtual = String.Empty;

				if (IndiceAtual == String.Empty)
				{
					// When nothing single was found, optionally falls back to loading the first
					// record rather than leaving the fields as they were.
					if (blnPadraoPrimeiro)
						this.Primeiro(transacao);
				}
				else
				{
					NovoRegistro = false;
					AtualizaDados(retornoLocaliza);
				}
			}

			return retornoLocaliza;
		}

		private String MontaConsultaLocaliza(String SELECT_COM_FILTRO, String SELECT_SEM_FILTRO, String campoPesquisa)
		{
			String strQuery;
			if (this.Filtro != null && this.Filtro != String.Empty)
				strQuery = String.Format(SELECT_COM_FILTRO, this.CamposCadastro
														  , this.Tabela
														  , campoPesquisa
														  , "@Valor"
														  , this.Filtro
														  , this.Ordem);
			else
				strQuery = String.Format(SELECT_SEM_FILTRO, this.CamposCadastro
														  , this.Tabela
														  , campoPesquisa
														  , "@Valor"
														  , this.Ordem);

			return strQuery;
		}

		/// <summary>
		/// Wraps Localiza with connection handling and returns true only when exactly one row
		/// matched; any exception is recorded, reported through OnErroConexao and turned into
		/// false.
		/// </summary>
		private Boolean CarregaDadosLocaliza(String SELECT, String valorPesquisa, SQLiteTransaction transacao, Boolean blnPadraoPrimeiro)
		{
			try
			{
				if (transacao == null)
					this.AbreConexao();

				using (DataSet resultLocaliza = Localiza(SELECT, valorPesquisa, transacao, blnPadraoPrimeiro))
					return (resultLocaliza.Tables.Count == 1 && resultLocaliza.Tables[0].Rows.Count == 1);
			}
			catch (Exception exc)
			{
				this.UltimaExcecao = exc;
				this.InvocaErroConexao();
				return false;
			}
			finally
			{
				if (transacao == null)
					this.FechaConexao();
			}
		}

		protected virtual void AtualizaIndiceAtual()
		{
			this.IndiceAtual = this.Codigo;
		}

		public virtual Boolean Localiza(Int32 CodigoPesquisa, SQLiteTransaction transacao = null)
		{
			String strQuery = MontaConsultaLocaliza(@"SELECT {0}
														FROM {1}
														WHERE ({2} = {3})
														  AND ({4})
														ORDER BY {5}"
                                                  , @"SELECT {0}
														FROM {1}
														WHERE ({2} = {3})
													  "
                                                  , this.Chave);

			return CarregaDadosLocaliza(strQuery, CodigoPesquisa.ToString(), transacao, true);
		}

		public virtual Boolean Localiza(String campoPesquisa, String valorPesquisa, SQLiteTransaction transacao = null)
		{
			String strQuery = MontaConsultaLocaliza("", "", campoPesquisa);

			return CarregaDadosLocaliza(strQuery, valorPesquisa, transacao, true);
		}

		/// <summary>
		/// Unlike the other overloads, lets the caller choose whether a miss falls back to
		/// Primeiro, and always manages its own connection.
		/// </summary>
		public virtual Boolean Localiza(String campoPesquisa, String valorPesquisa, Boolean primeiro)
		{
			String strQuery = MontaConsultaLocaliza("", "", campoPesquisa);

			return CarregaDadosLocaliza(strQuery, valorPesquisa, null, primeiro);
		}

		public virtual Boolean Localiza(String valorPesquisa)
		{
			return Localiza(this.Chave, valorPesquisa, null);
		}

		/// <summary>
		/// Runs a navigation query and loads its single resulting row; on no single row the flags
		/// choose the fallback: first record, last record, or clearing the fields when both are
		/// false.
		/// </summary>
		private void ExecutaSelect(String SELECTSQL, SQLiteTransaction transacao, Boolean QtdeRegistroMenorQtde, Boolean QtdeRegistroMaiorQtde)
		{
			try
			{
				if (transacao == null)
					this.AbreConexao();
				using (DataSet retornoSelect = new DataSet())
				{
					using (SQLiteDataAdapter comandoSelect = new SQLiteDataAdapter(SELECTSQL, this.Conexao))
					{
						if (transacao != null && ControleTransacionalViaSQLTransaction)
							comandoSelect.SelectCommand.Transaction = transacao;

						comandoSelect.Fill(retornoSelect);
					}

					String campoPesquisar;

					if (String.IsNullOrEmpty(this.Ordem))
						campoPesquisar = Chave;
					else
					{
						if (this.Ordem.Trim().IndexOf(' ') != -1)
							campoPesquisar = this.Ordem.Substring(0, this.Ordem.Trim().IndexOf(' '));
						else
							campoPesquisar = this.Ordem;
					}

					// Same column rule as Localiza: the first word of Ordem names the column whose
					// value becomes IndiceAtual.
					if (retornoSelect.Tables.Count == 1 && retornoSelect.Tables[0].Rows.Count == 1)
						IndiceAtual = retornoSelect.Tables[0].Rows[0][campoPesquisar].ToString();
					else
						IndiceAtual = String.Empty;

					if (IndiceAtual == String.Empty)
					{
						if (QtdeRegistroMenorQtde)
						{
							Primeiro(transacao);
						}
						else if (QtdeRegistroMaiorQtde)
						{
							Ultimo(transacao);
						}
						else
						{
							this.LimpaCampos();
						}
					}
					else
					{
						AtualizaDados(retornoSelect);
						NovoRegistro = false;
					}
				}
			}
			catch (Exception exc)
			{
				this.UltimaExcecao = exc;
				this.InvocaErroConexao();
			}
			finally
			{
				if (transacao == null)
					this.FechaConexao();
			}
		}

		/// <summary>
		/// Passes both flags false, so finding no single row clears the fields instead of retrying
		/// navigation.
		/// </summary>
		public void Primeiro(SQLiteTransaction transacao = null)
		{
			String strQuery = "";
			if (this.Filtro != null && this.Filtro != String.Empty)
				strQuery = String.Format("", this.CamposCadastro, this.Tabela, this.Filtro, this.Ordem);
			else
				strQuery = String.Format("", this.CamposCadastro, this.Tabela, this.Ordem);

			ExecutaSelect(strQuery, transacao, false, false);
		}

		public void Ultimo(SQLiteTransaction transacao = null)
		{
			String strQuery = "";

			String campoOrdem = this.Ordem;
			if (String.IsNullOrEmpty(campoOrdem))
				campoOrdem = this.Chave;

			if (this.Filtro != null && this.Filtro != String.Empty)
				strQuery = String.Format("", this.CamposCadastro, this.Tabela, campoOrdem, this.Filtro);
			else
				strQuery = String.Format("", this.CamposCadastro, this.Tabela, campoOrdem);

			ExecutaSelect(strQuery, transacao, false, false);
		}

		/// <summary>
		/// Uses IndiceAtual as the position to move back from; when no single earlier row comes
		/// back it loads the first record through Primeiro, which in turn clears the fields if it
		/// too finds nothing.
		/// </summary>
		public void Anterior(SQLiteTransaction transacao = null)
		{
			String strQuery = "";
			String campoOrdem;
			if (!String.IsNullOrEmpty(this.Ordem))
				campoOrdem = this.Ordem;
			else
				campoOrdem = this.Chave;

			if (this.Filtro != null && this.Filtro != String.Empty)
				strQuery = String.Format("", this.CamposCadastro, this.Tabela, campoOrdem, this.IndiceAtual, this.Filtro, this.Ordem);
			else
				strQuery = String.Format("", this.CamposCadastro, this.Tabela, campoOrdem, this.IndiceAtual, this.Ordem);

			ExecutaSelect(strQuery, transacao, true, false);
		}

		/// <summary>
		/// Mirror of Anterior: moves forward from IndiceAtual and falls back to Ultimo when no
		/// single next row is returned.
		/// </summary>
		public void Proximo(SQLiteTransaction transacao = null)
		{
			String strQuery = "";
			String campoOrdem;
			if (!String.IsNullOrEmpty(this.Ordem))
				campoOrdem = this.Ordem;
			else
				campoOrdem = this.Chave;

			if (this.Filtro != null && this.Filtro != String.Empty)
				strQuery = String.Format("", this.CamposCadastro, this.Tabela, campoOrdem, this.IndiceAtual, this.Filtro, this.Ordem);
			else
				strQuery = String.Format("", this.CamposCadastro, this.Tabela, campoOrdem, this.IndiceAtual, this.Ordem);

			ExecutaSelect(strQuery, transacao, false, true);
		}

		/// <summary>
		/// Returns true when no row already uses the given key, so the code is free; a query
		/// failure also returns false after raising OnErroConexao. Always opens and closes its own
		/// connection.
		/// </summary>
		public Boolean ValidaChave(Int32 Codigo)
		{
			try
			{
				this.AbreConexao();

				Int32 nRegistros = 0;

				String strQuery = String.Format(@"SELECT {0}
														FROM {1}
														WHERE ({2} = {3})
													  ", this.Chave, this.Tabela, this.Chave, Codigo);

				using (DataSet resultado = new DataSet())
				{
					using (SQLiteDataAdapter comandoValidaChave = new SQLiteDataAdapter(strQuery, this.Conexao))
					{
						comandoValidaChave.Fill(resultado);
					}

					if (resultado.Tables.Count > 0)
						nRegistros = resultado.Tables[0].Rows.Count;
					else
						nRegistros = 0;
				}

				return (nRegistros == 0);
			}
			catch (Exception exc)
			{
				this.UltimaExcecao = exc;
				this.InvocaErroConexao();
				return false;
			}
			finally
			{
				this.FechaConexao();
			}
		}

		public virtual Boolean Exclui(SQLiteTransaction transacao)
		{
			try
			{
				if (transacao == null)
					this.AbreConexao();

				using (SQLiteCommand comandoExcluir = new SQLiteCommand(String.Format("DELETE FROM {0} WHERE ({1} = @{1})", this.Tabela, this.Chave), this.Conexao))
				{
					comandoExcluir.Parameters.AddWithValue("@" + this.Chave, this.Codigo);

					if (transacao != null && ControleTransacionalViaSQLTransaction)
						comandoExcluir.Transaction = transacao;

					comandoExcluir.CommandType = CommandType.Text;

					comandoExcluir.ExecuteNonQuery();
				}
			}
			catch (SQLiteException esql)
			{
				this.UltimaExcecao = esql;
				this.InvocaErroCadastro();
				return false;
			}
			catch (Exception exc)
			{
				this.UltimaExcecao = exc;
				this.InvocaErroConexao();
				return false;
			}
			finally
			{
				if (transacao == null)
					this.FechaConexao();
			}
			return true;
		}

		public virtual Boolean Exclui()
		{
			return Exclui(null);
		}

		/// <summary>
		/// Discards unsaved edits by reloading the record with the current Codigo through the key
		/// lookup, then marks it as existing.
		/// </summary>
		public virtual void Ignora()
		{
			this.Localiza(this.Codigo);
			this.NovoRegistro = false;
		}

		/// <summary>
		/// Clears the fields and flags the instance as holding a record not yet stored.
		/// </summary>
		public virtual void Novo()
		{
			this.LimpaCampos();
			this.NovoRegistro = true;
		}

		public virtual event EventHandler OnCadastroVazio;

		public virtual event EventHandler OnDadoAtualizado;

		public virtual event EventHandler OnErroCadastro;

		public virtual event EventHandler OnErroConexao;

		public virtual event EventHandler<EventoBoolean> onSolicitaJustificativa;
		public virtual event EventHandler<EventoBoolean> onSolicitaAutorizacao;

		private String fFiltro;
		public virtual String Filtro
		{
			get { return fFiltro; }
			set { fFiltro = value; }
		}
		private String fTabela;
		public virtual string Tabela
		{
			get { return fTabela; }
			set { fTabela = value; }
		}

		public Boolean UtilizaSP { get; set; }
		public Boolean RealizaAuditoria { get; set; }

		#region Auditoria
		/// <summary>
		/// Método para criação do objeto de histórico de alteração (auditoria).
		/// </summary>
		/// <returns>Retorna um objeto do tipo "Auditoria"</returns>
		public virtual Auditoria CriaObjetoAuditoria()
		{
			return null;
		}

		/// <summary>
		/// Método que é chamado quando a auditoria deve ser realizada, na chamada do método FazAuditoria.
		/// </summary>
		/// <returns>Retorna a entidade contendo os dados originais.</returns>
		public virtual Object ObtemEntidadeOriginal()
		{
			return null;
		}


		/// <summary>
		/// Método que é chamado quando a auditoria deve ser realizada, na chamada do método FazAuditoria.
		/// </summary>
		/// <returns>Retorna a entidade contendo os dados alterados.</returns>
		public virtual Object ObtemEntidadeAlterada()
		{
			return null;
		}

		public virtual void AposFazerAuditoria() { }

		/// <summary>
		/// Requires CriaObjetoAuditoria to be overridden whenever RealizaAuditoria is on, since its
		/// result is used directly; compares the original and changed entities, stores the result
		/// through the subclass and then runs the AposFazerAuditoria hook.
		/// </summary>
		public virtual void FazAuditoria()
		{
			if (this.RealizaAuditoria)
			{
				Auditoria auditoria = CriaObjetoAuditoria();

				auditoria.ComparaEntidades(ObtemEntidadeOriginal(), ObtemEntidadeAlterada());

				this.SalvaDadosAuditoria(auditoria);

				AposFazerAuditoria();
			}
		}
		#endregion

		public abstract void SalvaDadosAuditoria(Auditoria auditoria);

		/// <summary>
		/// With UtilizaSP set, asks the base for the table with an empty second argument, so Filtro
		/// and Ordem are not passed; otherwise lists CamposListaRegistro with the current filter
		/// and order.
		/// </summary>
		public DataSet ListaRegistros()
		{
            if (this.UtilizaSP)
                return base.ListaRegistros(this.Tabela, string.Empty);
            else
                return ListaRegistros(this.CamposListaRegistro
													, this.Tabela
													, this.Filtro
													, this.Ordem);
		}

		/// <summary>
		/// In the UtilizaSP branch the transaction is not passed on, so that listing runs outside
		/// it.
		/// </summary>
		public DataSet ListaRegistros(SQLiteTransaction transacao)
		{
			if (this.UtilizaSP)
                return base.ListaRegistros(this.Tabela, string.Empty);
            else
				return ListaRegistros(this.CamposListaRegistro
													, this.Tabela
													, this.Filtro
													, this.Ordem
													, transacao);
		}

		public DataSet ListaRegistros(String Tabela, String Filtro)
		{
            return ListaRegistros(this.CamposListaRegistro
													, Tabela
													, Filtro
													, this.Ordem);
		}

		public DataSet ListaRegistros(String Campos, String Tabela, String Filtro)
		{
			return ListaRegistros(Campos
													, Tabela
													, Filtro
													, this.Ordem);
		}

		/// <summary>
		/// Returns the largest key plus one as text, or "1" for an empty table; with campoInteiro
		/// the key is cast to INT first, so text codes "9" and "10" give 11 instead of 10 from the
		/// text maximum "9". Returns String.Empty on failure.
		/// </summary>
		public String ProximoCodigoParaCadastro(SQLiteTransaction transaction = null, Boolean campoInteiro = false)
		{
			try
			{
				if (transaction == null)
					this.AbreConexao();

				using (DataSet resultado = new DataSet())
				{
					String strQuery = String.Empty;
					
					if (campoInteiro)
						strQuery = String.Format(@"SELECT (ifnull(max(cast({0} AS INT)), 0) + 1) AS retorno
															   FROM {1}"
                                                               , this.Chave
                                                               , this.Tabela);
					else
						strQuery = String.Format(@"SELECT (ifnull(max({0}), 0) + 1) AS retorno
															   FROM {1}"
                                                               , this.Chave
                                                               , this.Tabela);

					using (SQLiteDataAdapter comandoProximoCodigo = new SQLiteDataAdapter(strQuery, this.Conexao))
					{
						if (transaction != null && ControleTransacionalViaSQLTransaction)
							comandoProximoCodigo.SelectCommand.Transaction = transaction;
					
						comandoProximoCodigo.Fill(resultado);
					}

					return resultado.Tables[0].Rows[0]["retorno"].ToString();
				}
			}
			catch (Exception exc)
			{
				this.UltimaExcecao = exc;
				this.InvocaErroConexao();
				return String.Empty;
			}
			finally
			{
				if (transaction == null)
					this.FechaConexao();
			}
		}

		/// <summary>
		/// Counts rows with a non-null key, honouring Filtro when set; returns 0 both for an empty
		/// table and after a failure, which is reported through OnErroConexao.
		/// </summary>
		public Int32 QuantidadeRegistros(SQLiteTransaction transacao = null)
		{
			try
			{
				if (transacao == null)
					this.AbreConexao();

				String strQuery;
				if (this.Filtro != null && this.Filtro != String.Empty)
					strQuery = String.Format(@"SELECT count({0}) AS quantidade
													   FROM {1}
													   WHERE ({2})"
					                                                               ,this.Chave
					                                                               , this.Tabela
                                                                                   , this.Filtro);
				else
					strQuery = String.Format(@"SELECT count({0}) AS quantidade
													   FROM {1}"
					                                                               , this.Chave
					                                                               , this.Tabela);

				using (DataSet resultado = new DataSet())
				{
					using (SQLiteDataAdapter comandoQtdeRegistros = new SQLiteDataAdapter(strQuery, this.Conexao))
					{
						if (transacao != null && ControleTransacionalViaSQLTransaction)
							comandoQtdeRegistros.SelectCommand.Transaction = transacao;

						comandoQtdeRegistros.Fill(resultado);
					}

					return Convert.ToInt32(resultado.Tables[0].Rows[0]["quantidade"].ToString());
				}
			}
			catch (Exception exc)
			{
				this.UltimaExcecao = exc;
				this.InvocaErroConexao();
				return 0;
			}
			finally
			{
				if(transacao == null)
					this.FechaConexao();
			}
		}
	}
}
