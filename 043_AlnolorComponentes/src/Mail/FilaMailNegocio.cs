/*
 * Persists EFilaMail records through CadastroBase. The base drives saving and loading and calls
 * the overrides here to get the entity, its SQL parameters, its children, a loaded or cleared
 * instance and the new key. A save writes the parent row with an encrypted password, then deletes
 * and re-inserts every attachment for its Sequencial. A load builds the entity from a DataRow,
 * decrypts the password and runs a second query to fetch the attachments. ApagaEmailsAntigos runs
 * a standalone delete on its own connection.
 */
namespace Alnolor.Componentes.Mail
{
	#region Usings
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Collections.Generic;
	using cq = Alnolor.Componentes.Mail.Queries;

	#endregion

	/// <summary>
	/// Summary description for FilaMailNegocio.
	/// </summary>
	public class FilaMailNegocio : CadastroBase
	{
		#region Atributos

		/// <summary>
		/// This is the entity the base saves through ObtemEntidade and ObtemParametros.
		/// CarregaEntidade and LimpaEntidade replace it only when preencherEntidadeNVS is true.
		/// </summary>
		public EFilaMail Entidade;

		#endregion
		#region Construtor
		/// <summary>
		/// Construtor
		/// </summary>
		public FilaMailNegocio() : base()
		{
			// Both constructors share IniciaConstrutor, so the table, key and query object are set
			// the same way with or without a business unit.
			IniciaConstrutor();
		}
		#endregion

		#region Sobrescrita de métodos
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="unidadeNegocio">Chave da unidade de negócio a ser utilizada</param>
		public FilaMailNegocio(int unidadeNegocio) : base(unidadeNegocio)
		{
			IniciaConstrutor();
		}

		private void IniciaConstrutor()
		{
			Entidade = new EFilaMail();
			SQLObj = new cq.cr();
			// The table name is taken from the cq.cr instance's Nome, so Tabela and SQLObj must be
			// set together.
			Tabela = SQLObj.Nome;
			Chave = EFilaMail.Campos.sequencial;
		}

		/// <summary>
		/// ObtémEntidade
		/// </summary>
		/// <returns></returns>
		protected override EBase ObtemEntidade()
		{
			return Entidade;
		}

		/// <summary>
		/// Salva as tabelas filhas
		/// </summary>
		/// <returns></returns>
		protected override bool SalvaEntidadesFilhas()
		{
			// Children are replaced rather than merged: every attachment row for
			// Entidade.Sequencial is deleted, then one row is inserted per item in AnexosMail. An
			// empty list therefore leaves the record with no attachments. Both commands join
			// Transacao when it is set, so they commit or roll back with the parent save.
			SqlCommand cmd;
			bool ExecutouSemErro = false;
			try
			{
				//	Exclui anexos correspondentes a sequencial
                var cmdAnexo = new SqlCommand(cq.cr.DELETE_EANEXOMAIL, this.Conexao);
                if (this.Transacao != null) cmdAnexo.Transaction = this.Transacao;
                // This relies on Entidade.Sequencial already holding the parent's key. After an
                // insert, that key comes from AtualizaCampoSequencial.
                cmdAnexo.Parameters.AddWithValue(TabelaBase.GetParametro(EFilaMail.Campos.sequencial), Entidade.Sequencial);
                cmdAnexo.ExecuteNonQuery();

                //	Detalhes
                cmd = new SqlCommand(cq.cr.INSERT_EANEXOMAIL, this.Conexao);
				if (Transacao != null) cmd.Transaction = Transacao;
				foreach (EAnexoMail p in Entidade.AnexosMail)
				{
					// A single command is reused for every attachment, so its parameters must be
					// cleared each time. Otherwise the second iteration would add duplicate
					// parameter names.
					cmd.Parameters.Clear();
					cmd.Parameters.AddWithValue(TabelaBase.GetParametro(EFilaMail.Campos.sequencial), Entidade.Sequencial);
					cmd.Parameters.AddWithValue(TabelaBase.GetParametro(EAnexoMail.Campos.arquivo), p.Arquivo);
					cmd.Parameters.AddWithValue(TabelaBase.GetParametro(EAnexoMail.Campos.nomeArquivo), p.NomeArquivo);
					cmd.ExecuteNonQuery();
				}

				ExecutouSemErro = true;
			}
			catch(Exception exc)
			{
				// A failure is passed to GeraErroCadastro and reported as false instead of being
				// rethrown.
				ExecutouSemErro = false;
				GeraErroCadastro(exc); 
			}

			return ExecutouSemErro;
		}

		/// <summary>
		/// Validação de campos que devem ser únicos no banco de dados
		/// A checagem da duplicidade de uma chave é feita direto pelo SQL Server 
		/// </summary>
		/// <returns></returns>
		protected override string ValidaCamposExclusivos()
		{
			string resultado = string.Empty;
			// The existence check runs only for new records. An update of an existing key passes,
			// while a new record whose entity already exists yields the text "530".
			if ((NovoRegistro) && (EntidadeExiste(Entidade)))
			{
                resultado = CONSTANTES.ERRO_AO_SALVAR.ToString();
			}

			return resultado;
		} 


		public override EBase CarregaEntidade(DataRow linha, bool preencherEntidadeNVS)
		{

			EFilaMail mailEntidade = new EFilaMail();

			// Each column goes through a Metodos.DBNullAs* conversion, so DBNull values are mapped
			// by those helpers rather than throwing on the cast.
			mailEntidade.Sequencial = Metodos.DBNullAsInt(linha[EFilaMail.Campos.sequencial]);
			mailEntidade.SmtpServer = Metodos.DBNullAsString(linha[EFilaMail.Campos.smtpServer]);
			mailEntidade.SmtpServerPort = Metodos.DBNullAsInt(linha[EFilaMail.Campos.smtpServerPort]);
			mailEntidade.SmtpServerUser = Metodos.DBNullAsString(linha[EFilaMail.Campos.smtpServerUser]);
			// Checo para não dar exceção na decriptografia caso o registro esteja nulo 
			string senhaPura = Metodos.DBNullAsString(linha[EFilaMail.Campos.smtpServerPassword]);
			// A null or empty stored password becomes an empty string without calling the
			// decryption.
			if (!string.IsNullOrEmpty(senhaPura))
			{
				mailEntidade.SmtpServerPassword = SenhaPura(senhaPura);
			}
			else
			{
				mailEntidade.SmtpServerPassword = string.Empty;
			}
			mailEntidade.SmtpServerDomain = Metodos.DBNullAsString(linha[EFilaMail.Campos.smtpServerDomain]);
			mailEntidade.SmtpAuthentication = Metodos.DBNullAsBoolean(linha[EFilaMail.Campos.smtpAuthentication]);
			mailEntidade.SmtpUserDefaultCredentials = Metodos.DBNullAsBoolean(linha[EFilaMail.Campos.smtpUserDefaultCredentials]);
			mailEntidade.SmtpSsl = Metodos.DBNullAsBoolean(linha[EFilaMail.Campos.smtpSsl]);
			mailEntidade.From = Metodos.DBNullAsString(linha[EFilaMail.Campos.from]);
			mailEntidade.To = Metodos.DBNullAsString(linha[EFilaMail.Campos.to]);
			mailEntidade.Subject = Metodos.DBNullAsString(linha[EFilaMail.Campos.subject]);
			mailEntidade.Body = Metodos.DBNullAsString(linha[EFilaMail.Campos.body]);
			mailEntidade.Status = Metodos.DBNullAsInt(linha[EFilaMail.Campos.status]);
			mailEntidade.Date = Metodos.DBNullAsDateTime(linha[EFilaMail.Campos.date]);
			mailEntidade.NotificaEntrega = Metodos.DBNullAsBoolean(linha[EFilaMail.Campos.notificaEntrega]);
			mailEntidade.MensagemErro = Metodos.DBNullAsString(linha[EFilaMail.Campos.mensagemErro]);

			// Each loaded record issues one more query for its attachments, so loading N rows runs
			// N extra queries.
			mailEntidade.AnexosMail = this.RetornaAnexos(mailEntidade.Sequencial);

			// When the flag is false, the caller gets a detached entity and Entidade is left as it
			// was.
			if (preencherEntidadeNVS)
			{
				Entidade = mailEntidade;
			}

			return mailEntidade;
		}

		List<EAnexoMail> RetornaAnexos(int sequencial)
		{
			DataSet ds;
			EAnexoMail item;

			List<EAnexoMail> lsAnexos = new List<EAnexoMail>();

			cq.cu queryAnexo = new cq.cu();
			// The filter is built as text from an int, for example the field name followed by
			// "=42" for Sequencial 42.
			string filtroQueryAnexo = EFilaMail.Campos.sequencial + "=" + sequencial.ToString();

			// The attachments are ordered by their Sequencial and read inside the current
			// Transacao, so rows written earlier in the same transaction are visible.
			ds = this.ListaRegistros("*", queryAnexo.Nome, filtroQueryAnexo, EAnexoMail.Campos.sequencial, this.Transacao, false);

			// Unless the result has exactly one table with rows, the method returns an empty list
			// instead of failing.
			if ((ds.Tables != null) && (ds.Tables.Count == 1)
				&& (ds.Tables[0].Rows != null))
			{
				foreach (DataRow linha in ds.Tables[0].Rows)
				{
					item = new EAnexoMail();
					item.Sequencial = Metodos.DBNullAsInt(linha[EAnexoMail.Campos.sequencial]);
					item.Arquivo = Metodos.DBNullAsByteArray(linha[EAnexoMail.Campos.arquivo]);
					item.NomeArquivo = Metodos.DBNullAsString(linha[EAnexoMail.Campos.nomeArquivo]);
					lsAnexos.Add(item);
				}
			}

			return lsAnexos;
		}


		/// <summary>
		/// Limpa a entidade
		/// </summary>
		/// <returns></returns>
		protected override EBase LimpaEntidade(bool preencherEntidadeNVS)
		{
			EFilaMail x = new EFilaMail();

			// Sequencial is reset to -1, strings are cleared, Date is set to now, Status to 0, and
			// a fresh attachment list is created. Fields not listed keep EFilaMail's constructor
			// defaults.
			x.Sequencial = -1;
			x.Codigo = string.Empty;
			x.Descricao = string.Empty;
			x.Date = DateTime.Now;
			x.Status = 0;
			x.AnexosMail = new List<EAnexoMail>();
			x.MensagemErro = string.Empty;

			if (preencherEntidadeNVS)
			{
				this.Entidade = x;
			}
			
			return x;
		}

		/// <summary>
		/// Criptografa uma senha pura de acordo com o banco
		/// </summary>
		/// <param name="senhaPura">Senha pura a ser criptografada</param>
		/// <returns></returns>
		private string SenhaCripto(string senhaPura)
		{
			// A new CriptografiaSenhas is built on each call for this business unit. It takes this
			// object's connection string only when that string is non-empty, and otherwise uses
			// its own.
			CriptografiaSenhas crypt = new CriptografiaSenhas(this.NumeroUnidadeNegocio);
			if (this.StringConexao != string.Empty)
				crypt.StringConexao = this.StringConexao;

			return crypt.senhaCriptoDeAcordoComBanco(senhaPura, CriptografiaSenhas.Aplicativos.NaoInformado);
		}

		/// <summary>
		/// Converte a senha criptografada em senha pura de acordo com o banco
		/// </summary>
		/// <param name="senhaCripto">Senha criptografada</param>
		/// <returns></returns>
		private string SenhaPura(string senhaCripto)
		{
			// This is the decrypting counterpart of SenhaCripto, with the same instance setup and
			// the same Aplicativos.NaoInformado argument, so a value saved here can be read back.
			CriptografiaSenhas crypt = new CriptografiaSenhas(this.NumeroUnidadeNegocio);
			if (this.StringConexao != string.Empty)
				crypt.StringConexao = this.StringConexao;

			return crypt.senhaPuraDeAcordoComBanco(senhaCripto, CriptografiaSenhas.Aplicativos.NaoInformado);
		}
		
        /// <summary>
		/// Seta os parametros do INSERT, UPDATE e DELETE
		/// </summary>
		/// <returns></returns>
		protected override SqlParameter[] ObtemParametros()
		{
			// A single parameter set serves INSERT, UPDATE and DELETE. The password is encrypted
			// here, so Entidade keeps the plain value after saving. Only Subject and Body pass
			// through Metodos.NullAsString.
			return new[]{                     
                            new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.sequencial), this.Entidade.Sequencial)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.smtpServer), this.Entidade.SmtpServer)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.smtpServerPort), this.Entidade.SmtpServerPort)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.smtpServerUser), this.Entidade.SmtpServerUser)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.smtpServerPassword), this.SenhaCripto(this.Entidade.SmtpServerPassword))
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.smtpServerDomain), this.Entidade.SmtpServerDomain)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.smtpAuthentication), this.Entidade.SmtpAuthentication)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.smtpUserDefaultCredentials), this.Entidade.SmtpUserDefaultCredentials)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.smtpSsl), this.Entidade.SmtpSsl)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.from), this.Entidade.From)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.to), this.Entidade.To)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.subject), Metodos.NullAsString(this.Entidade.Subject))
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.body), Metodos.NullAsString(this.Entidade.Body))
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.status), this.Entidade.Status)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.date), this.Entidade.Date)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.notificaEntrega), this.Entidade.NotificaEntrega)
							, new SqlParameter(TabelaBase.GetParametro(EFilaMail.Campos.mensagemErro), this.Entidade.MensagemErro)
						};
		}		
		#endregion

		#region Metodos Especificos 
		protected override void AtualizaCampoSequencial(int valorCampoSequencial)
		{
			// The entity and the base's ValorCampoSequencial are updated together, so
			// SalvaEntidadesFilhas later uses the new key.
			this.Entidade.Sequencial = valorCampoSequencial;
			this.ValorCampoSequencial = valorCampoSequencial;
		}

        #endregion

        #region Métodos
        /// <summary>
        /// Apaga os emails antigos
        /// </summary>
		internal bool ApagaEmailsAntigos()
		{
            // The method opens its own connection and closes it in finally, even on error. It
            // returns true only when the delete ran without an exception. Which rows count as old
            // is decided by the query text.
            bool retorno = false;

			this.AbreConexao();
			try
			{
				SqlCommand cmd = new SqlCommand(cq.cr.DELETE_EMAILSANTIGOS, this.Conexao);
				if (this.Transacao != null)
					cmd.Transaction = this.Transacao;
				cmd.ExecuteNonQuery();
				retorno = true;
			}
			catch (Exception errounicoException)
			{
				retorno = false;
				GeraErroCadastro(errounicoException);
			}
			finally
			{
				this.FechaConexao();
			}
            return retorno;
		}
        #endregion

		#region Constantes
		public struct CONSTANTES
		{
			/// <summary>
			/// ValidaCamposExclusivos returns this code as the string "530" to flag an entity that
			/// already exists.
			/// </summary>
			public const int ERRO_AO_SALVAR = 530;
		}
		#endregion
    }
}
