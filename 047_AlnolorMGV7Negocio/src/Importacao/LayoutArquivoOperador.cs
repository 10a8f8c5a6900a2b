/*
 * Converts operator records between fixed-width text lines and OperadorTO objects for import and
 * export. LeLinha slices a line into padded fields and checks the code. It checks and copies the
 * profile, login, password and logoff fields only when the cached application configuration's
 * operator-management level is one of three values. That configuration is loaded through ConexaoBD
 * on first use. EscreveLinha writes the same fields in the same order, always with a three-digit
 * code and a 40-character barcode field, and import failures are logged through LogErro and yield
 * null.
 */
using System;

namespace Alnolor.MGV7.Negocio.Importacao
{
	using System.Data.SqlClient;
	using System.IO;
	using System.Text.RegularExpressions;
	using Alnolor.Componentes;
	using Alnolor.MGV7.Comuns.Exceptions;
	using Alnolor.MGV7.Comuns.TOs;
	using Alnolor.MGV7.Negocio.Persistencia;
	using Alnolor.MGV7.Comuns.Enums;

	/// <summary>
	/// Implementa a interface de layout de arquivo para o componente de Operador
	/// </summary>
	class LayoutArquivoOperador : ILayoutArquivo
	{
		private LogErroImportacao FLogErro;
		public LogErroImportacao LogErro
		{
			get { return FLogErro; }
			set { FLogErro = value; }
		}

		private SqlConnection conexaoBD;
		public SqlConnection ConexaoBD
		{
			get { return conexaoBD; }
			set { conexaoBD = value; }
		}

		/// <summary>
		/// LeLinha overwrites this with its argument, and the configuration loader reads it on
		/// first access.
		/// </summary>
		protected int FNumeroUnidaNegocio;
		public LayoutArquivoOperador(int numeroUnidadeNegocio)
		{
			FNumeroUnidaNegocio = numeroUnidadeNegocio;
		}

		private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacaoNegocio;
		private ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
		{
			get
			{
				// Built once per instance with ConexaoBD and FNumeroUnidaNegocio as they are at
				// that moment; later changes to either are not picked up unless the setter
				// replaces the cached object.
				if (FConfiguracaoAplicacaoNegocio == null)
				{
					FConfiguracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(FNumeroUnidaNegocio);
					FConfiguracaoAplicacaoNegocio.Conexao = ConexaoBD;
					FConfiguracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
				}
				return FConfiguracaoAplicacaoNegocio;
			}
			set
			{
				FConfiguracaoAplicacaoNegocio = value;
			}
		}

		#region ILayoutArquivo Members

		/// <summary>
		/// Escreve a linha do arquivo passado com base no TO.
		/// </summary>
		/// <param name="TOParaTransformar">O TO com o qual será montado a linha de arquivo.</param>
		/// <param name="arquivoExportacao">O tipo System.IO.StreamWriter que represneta o arquivo onde a linha será escrita.</param>
		public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
		{
			string strLinhaArquivo = string.Empty;
			// There is no try block here, so a TO of another type throws InvalidCastException to
			// the caller.
			OperadorTO TOParaExportar = (OperadorTO)TOParaTransformar;

			//Codigo
			string strCodigo = (Convert.ToInt32(((AbstractTO)TOParaExportar).Codigo)).ToString("000");
			//Nome
			string strNome = TOParaExportar.Operador.PadRight(12, ' ');
			//Perfil [1]
			string strPerfil = ((int)TOParaExportar.TipoUsuario).ToString();
			//Login
			string strLogin = Convert.ToInt16(TOParaExportar.Bloqueado).ToString();
			//Senha [5]
			string strSenha = TOParaExportar.Senha.PadRight(4, ' ');
			//IndObrigaLogoff [6]
			string strIndObriga = Convert.ToInt16(TOParaExportar.Logoff).ToString();
			//DiasAviso [7]
			string strDiasAviso = TOParaExportar.TempoLogoff.ToString("000");
			//Nome de Exibição [8]
			string strNomeDeExibicao = TOParaExportar.Nome.PadRight(40, ' ');
			//Cód. Barras [9]
			string strCodBarras = (TOParaExportar.CodBarras ?? "").PadRight(40, ' ');

			// Fields are padded but never truncated, so a name longer than 12 or a display name
			// longer than 40 shifts every later field; with in-width values and a one-digit
			// profile the line is 3+12+1+1+4+1+3+40+40 = 105 characters.
			strLinhaArquivo = strCodigo + strNome + strPerfil + strLogin + strSenha + strIndObriga + strDiasAviso + strNomeDeExibicao + strCodBarras;
			arquivoExportacao.WriteLine(strLinhaArquivo);
		}

		/// <summary>
		/// Transforma a linha passada em parametro em um TO.
		/// </summary>
		/// <param name="linha">Linha para ser transformada em TO.</param>
		public AbstractTO LeLinha(string linha, int unidadeNegocio)
		{
			// Set before the configuration is first read, so a configuration built during this
			// call uses this business unit.
			FNumeroUnidaNegocio = unidadeNegocio;

			Regex isNumeric = new Regex(@"^[0-9]+$");
            

			try
			{
				if (string.IsNullOrEmpty(linha.Trim()))
					throw new ImportarException("50509", string.Empty);

				// A 64-character line uses the layout with a 2-digit code and no barcode
				// (2+12+1+1+4+1+3+40 = 64); any other length is read with a 3-digit code.
				int campoCodBarras = 1;
				if (linha.Length == 64)
					campoCodBarras = 0;

				#region Conteúdo do arquivo
				// Each field pads the remaining text before slicing and removing it, so a short
				// line yields space-filled fields instead of throwing; a 20-character line gets a
				// password with one trailing space and all-space display name and barcode.
				string letra_codigo = linha.PadRight(2 + campoCodBarras, ' ').Substring(0, 2 + campoCodBarras);
				linha = linha.PadRight(2 + campoCodBarras, ' ').Remove(0, 2 + campoCodBarras);

				string operador = linha.PadRight(12, ' ').Substring(0, 12);
				linha = linha.PadRight(12, ' ').Remove(0, 12);

				string perfil = linha.PadRight(1, ' ').Substring(0, 1);
				linha = linha.PadRight(1, ' ').Remove(0, 1);

				string login = linha.PadRight(1, ' ').Substring(0, 1);
				linha = linha.PadRight(1, ' ').Remove(0, 1);

				string strSenha = linha.PadRight(4, ' ').Substring(0, 4);
				linha = linha.PadRight(4, ' ').Remove(0, 4);

				string strLogoff = linha.PadRight(1, ' ').Substring(0, 1);
				linha = linha.PadRight(1, ' ').Remove(0, 1);

				string strTempoLogoff = linha.PadRight(3, ' ').Substring(0, 3);
				linha = linha.PadRight(3, ' ').Remove(0, 3);

				string strNomeExibicao = linha.PadRight(40, ' ').Substring(0, 40);
				linha = linha.PadRight(40, ' ').Remove(0, 40);

				string strCodBarras = linha.PadRight(40, ' ').Substring(0, 40);
				linha = linha.PadRight(40, ' ').Remove(0, 40);
				#endregion

				//Validação em cada Campo
				if (!isNumeric.IsMatch(letra_codigo))
					throw new ImportarException("116800", letra_codigo);

				//Valida se o codigo está no intervalo
				if (Convert.ToInt32(letra_codigo) > 500 || Convert.ToInt32(letra_codigo) < 1)
					throw new ImportarException("1500", letra_codigo);

				OperadorTO TOParaTransf = new OperadorTO();
				// Convert.ToInt16 drops leading zeros, so "007" is stored as "7"; a code field
				// with spaces, such as "07 ", has already failed the numeric check.
				TOParaTransf.Codigo = Convert.ToInt16(letra_codigo).ToString();
				TOParaTransf.Nome = strNomeExibicao.Trim();//nome de exibicao
				TOParaTransf.Operador = operador.Trim();
				TOParaTransf.CodBarras = strCodBarras.Trim();

				// For any other level the profile, login, password and logoff properties keep
				// their defaults.
				if ((ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.Completo)
					|| (ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.MedioComDadosPessoais)
					|| (ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.MedioSemDadosPessoais))
				{
					if (!isNumeric.IsMatch(perfil))
						throw new ImportarException("64505", ((AbstractTO)TOParaTransf).Codigo);

					// All four password characters must be digits, so a shorter password padded
					// with spaces is rejected.
					if (!isNumeric.IsMatch(strSenha))
						throw new ImportarException("64509", strSenha);

					// A non-digit makes Convert.ToInt16 throw; it is rethrown as ImportarException
					// so the outer catch logs it, and any nonzero digit counts as true.
					try
					{
						Convert.ToBoolean(Convert.ToInt16(login));
					}
					catch
					{
						throw new ImportarException("64506", login);
					}
					try
					{
						Convert.ToBoolean(Convert.ToInt16(strLogoff));
					}
					catch
					{
						throw new ImportarException("64507", strLogoff);
					}
					if (!isNumeric.IsMatch(strTempoLogoff))
						throw new ImportarException("64508", strTempoLogoff);

					TOParaTransf.Bloqueado = Convert.ToBoolean(Convert.ToInt16(login));
					TOParaTransf.Logoff = Convert.ToBoolean(Convert.ToInt16(strLogoff));
					TOParaTransf.Senha = strSenha.Trim();
					TOParaTransf.TempoLogoff = Convert.ToInt16(strTempoLogoff);
					TOParaTransf.TipoUsuario = Convert.ToInt16(perfil);
				}

				return TOParaTransf;
			}
			catch (ImportarException ex)
			{
				// Only ImportarException is caught; other exceptions reach the caller.
				LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
				return null;
			}
		}

        #endregion
        }
}
