/*
 * Loads, saves and validates password security policies stored in tbPoliticaSegurancaUser, keeping
 * the current policy in FPoliticaSegurancaUserTO. MontaTO turns rows into TOs and copes with
 * result sets that lack the newer rule columns by leaving defaults in place; ValorPadrao holds the
 * same defaults for a blank record. Salva wraps the inherited save with the policy's restricted
 * names: the stored ones are deleted, the policy is written, then the TO's list is inserted
 * against the policy code. ImportaDataRow matches incoming rows by description to choose between
 * update and insert, and ValidaPoliticaDeSeguranca passes rule checking to a stored procedure that
 * returns an error code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Criptografia;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Negocio.Persistencia
{
	/// <summary>
	/// Camada de negócio para o cadastro da politica de segurança do usuario
	/// </summary>
	public class PoliticaSegurancaUserNegocio : AbstractNegocio
	{
		#region Atributos
		/// <summary>
		/// Current policy. MontaTO replaces it with a new instance, while ValorPadrao resets the
		/// existing instance in place.
		/// </summary>
		public PoliticaSegurancaUserTO FPoliticaSegurancaUserTO;
		#endregion

		#region Construtores
		private void ConstroiClasse()
		{
			Tabela = "tbPoliticaSegurancaUser";
			Chave = ModelDataBase.tbPoliticaSegurancaUser.PSU_CODIGO;
			FPoliticaSegurancaUserTO = new PoliticaSegurancaUserTO();
			UtilizaConexaoMatriz = (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja);
		}

		public PoliticaSegurancaUserNegocio()
		{
			ConstroiClasse();
		}

		public PoliticaSegurancaUserNegocio(int unidadeNegocio) : base(unidadeNegocio)
		{
			ConstroiClasse();
		}
		#endregion

		#region Métodos
		/// <summary>
		/// Importa um dataRow
		/// </summary>
		/// <param name="dados">Data Row a ser impotado</param>
		public void ImportaDataRow(DataRow dados)
		{
			// Looks for a stored policy with the same description. Single quotes are doubled
			// before the value goes into the filter, so a description like Loja's becomes
			// 'Loja''s'. Only the first match is used.
			string descricao = dados[ModelDataBase.tbPoliticaSegurancaUser.PSU_DESCRICAO].ToString();
			DataSet dadosJa = ListaRegistros(Chave, Tabela, String.Concat(ModelDataBase.tbPoliticaSegurancaUser.PSU_DESCRICAO, " = ", string.Format("'{0}'", descricao.Replace("'", "''"))), Chave, Transaction, false);
			if (dadosJa.Tables.Count > 0
				&& dadosJa.Tables[0].Rows.Count > 0)
			{
				// On a match, the found key is written into the incoming row so that MontaTO
				// carries it into the TO and the save targets that stored record.
				NovoRegistro = false;
				Codigo = dadosJa.Tables[0].Rows[0][Chave].ToString();
				dados[Chave] = Codigo;
			}
			else
			{
				// No match means the policy is handled as new, with an empty inherited code.
				// MontaTO still copies the row's own PSU_CODIGO value into the TO.
				NovoRegistro = true;
				Codigo = String.Empty;
			}

			// MontaTO does not fill NomesRestritos, so the restricted names saved next are
			// whatever the newly built TO starts with.
			FPoliticaSegurancaUserTO = MontaTO(dados);
			
			Salva();
		}

		public override void AtualizaDados(DataSet dados)
		{
			if (dados.Tables[0].Rows.Count > 0)
			{
				DataRow drAtual = dados.Tables[0].Rows[0];
				// Codigo is set before MontaTO so that the inherited key matches the loaded row.
				// Only the first row is read, and an empty set goes through LimpaCampos instead.
				Codigo = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_CODIGO].ToString();
				FPoliticaSegurancaUserTO = MontaTO(drAtual);
			}
			else
			{
				LimpaCampos();
			}

			ChamaEventoDadoAtualizado();
		}

		/// <summary>
		/// The fifteen base columns are read without any check, so a result set missing one of them
		/// throws. DBNull in an integer, date or flag column also makes the Convert calls throw.
		/// </summary>
		private PoliticaSegurancaUserTO MontaTO(DataRow drAtual)
		{
			PoliticaSegurancaUserTO PoliticaSegurancaUserTO = new PoliticaSegurancaUserTO();
			PoliticaSegurancaUserTO.Codigo = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_CODIGO].ToString();
			PoliticaSegurancaUserTO.Descricao = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_DESCRICAO].ToString();
			// The date is converted through its string form, so parsing follows the current
			// culture's date format.
			PoliticaSegurancaUserTO.Data = Convert.ToDateTime(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_DATA].ToString());
			PoliticaSegurancaUserTO.ExpirarSenha = Convert.ToBoolean(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_EXPIRAR_SENHA]);
			PoliticaSegurancaUserTO.DiasExpirar = Convert.ToInt32(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_DIAS_EXPIRAR].ToString());
			PoliticaSegurancaUserTO.AvisaExpiracao = Convert.ToBoolean(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_AVISA_EXPIRACAO]);
			PoliticaSegurancaUserTO.DiasAntecedencia = Convert.ToInt32(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_DIAS_ANTECEDENCIA].ToString());
			PoliticaSegurancaUserTO.TamanhoMinimo = Convert.ToInt32(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_TAMANHO_MINIMO].ToString());
			// UtilizaHistoricoSenha comes from PSU_NAO_PERMITE_RECADASTRAR, and ObtemParametros
			// writes it back under that same column.
			PoliticaSegurancaUserTO.UtilizaHistoricoSenha = Convert.ToBoolean(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_NAO_PERMITE_RECADASTRAR]);
			PoliticaSegurancaUserTO.NumeroSenhas = Convert.ToInt32(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_NUMERO_SENHAS].ToString());
			PoliticaSegurancaUserTO.NaoPermitirRecadastroDia = Convert.ToBoolean(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_NAO_PERMITIR_RECADASTRO_DIA]);
			PoliticaSegurancaUserTO.CaractereMaisculoMinusculo = Convert.ToBoolean(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_CARACTERE_MAISCULO_MINUSCULO]);
			PoliticaSegurancaUserTO.SenhaAlfa = Convert.ToBoolean(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_SENHA_ALFA]);
			PoliticaSegurancaUserTO.RecadastrarAposPrimeiroAcesso = Convert.ToBoolean(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_RECADASTRAR_APOS_PRIMEIRO_ACESSO]);
			PoliticaSegurancaUserTO.NumeroTentativas = Convert.ToInt32(drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_NUMERO_TENTATIVAS].ToString());

			// The columns from here on are optional, and each is read only when the result set
			// contains it. A flag whose column is absent keeps the value the new TO was created
			// with.
			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_MAIUSCULO))
				PoliticaSegurancaUserTO.VerificaCaracterMaiusculo = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_MAIUSCULO].DBNullAsBoolean();

			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_MINUSCULO))			
				PoliticaSegurancaUserTO.VerificaCaracterMinusculo = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_MINUSCULO].DBNullAsBoolean();

			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_NUMERICO))
				PoliticaSegurancaUserTO.VerificaCaracterNumerico = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_NUMERICO].DBNullAsBoolean();

			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_ESPECIAL))
				PoliticaSegurancaUserTO.VerificaCaracterEspecial = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_ESPECIAL].DBNullAsBoolean();
			
			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_LOGIN_NOME))
				PoliticaSegurancaUserTO.BloquearLoginENome = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_LOGIN_NOME].DBNullAsBoolean();

			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_NOMES_RESTRITOS))
				PoliticaSegurancaUserTO.BloquearNomeRestritos = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_NOMES_RESTRITOS].DBNullAsBoolean();

			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_SEQ_CARACTERE))
				PoliticaSegurancaUserTO.BloquearSequenciasDeCaracteres = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_SEQ_CARACTERE].DBNullAsBoolean();

			// A count whose column is absent gets an explicit default instead: 3 for sequences, 3
			// for variation, 1 for numeric characters and 1 for repeats, the same values
			// ValorPadrao assigns.
			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_SEQ_BLOQUEADA))
				PoliticaSegurancaUserTO.QuantidadeDeSequenciaDeCaracteresBloqueada = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_SEQ_BLOQUEADA].DBNullAsInt();
			else
				PoliticaSegurancaUserTO.QuantidadeDeSequenciaDeCaracteresBloqueada = 3;

			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_VARIACAO_ULTIMA_SENHA))
				PoliticaSegurancaUserTO.BloquearVariacaoDeCaractereNaSenhaAnterior = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_VARIACAO_ULTIMA_SENHA].DBNullAsBoolean();

			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_VARIACAO_ULTIMA_SENHA))
				PoliticaSegurancaUserTO.QuantidadeVariacaoDeCaractereNaSenhaAnterior = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_VARIACAO_ULTIMA_SENHA].DBNullAsInt();
			else
				PoliticaSegurancaUserTO.QuantidadeVariacaoDeCaractereNaSenhaAnterior = 3;

			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_CARACTERE_NUMERICO))
				PoliticaSegurancaUserTO.QuantidadeDeCaractereNumerico = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_CARACTERE_NUMERICO].DBNullAsInt();
			else
				PoliticaSegurancaUserTO.QuantidadeDeCaractereNumerico = 1;

			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_MAX_CARACTERE_REPETIDO))
				PoliticaSegurancaUserTO.AtivaMaximoCaracteresRepetidos = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_MAX_CARACTERE_REPETIDO].DBNullAsBoolean();

			if (drAtual.Table.Columns.Contains(ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_MAX_REPETIDO))
				PoliticaSegurancaUserTO.QuantidadeMaximaDeCaracteresRepetidos = drAtual[ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_MAX_REPETIDO].DBNullAsInt();
			else
				PoliticaSegurancaUserTO.QuantidadeMaximaDeCaracteresRepetidos = 1;

			return PoliticaSegurancaUserTO;
		}

		/// <summary>
		/// Resets the current TO in place and returns that same instance. NomesRestritos gets a new
		/// empty list, and Data takes the current local time, so each reset stamps a different
		/// date.
		/// </summary>
		public PoliticaSegurancaUserTO ValorPadrao()
		{
			FPoliticaSegurancaUserTO.ExpirarSenha = false;
			FPoliticaSegurancaUserTO.DiasExpirar = 0;
			FPoliticaSegurancaUserTO.AvisaExpiracao = false;
			FPoliticaSegurancaUserTO.DiasAntecedencia = 0;
			FPoliticaSegurancaUserTO.TamanhoMinimo = 4;
			FPoliticaSegurancaUserTO.UtilizaHistoricoSenha = false;
			FPoliticaSegurancaUserTO.NumeroSenhas = 0;
			FPoliticaSegurancaUserTO.NaoPermitirRecadastroDia = false;
			FPoliticaSegurancaUserTO.CaractereMaisculoMinusculo = true;
			FPoliticaSegurancaUserTO.SenhaAlfa = true;
			FPoliticaSegurancaUserTO.RecadastrarAposPrimeiroAcesso = true;
			FPoliticaSegurancaUserTO.NumeroTentativas = 1;
			FPoliticaSegurancaUserTO.Data = DateTime.Now;
			FPoliticaSegurancaUserTO.Descricao = string.Empty;
			FPoliticaSegurancaUserTO.Codigo = String.Empty;
			FPoliticaSegurancaUserTO.VerificaCaracterMaiusculo = false;
			FPoliticaSegurancaUserTO.VerificaCaracterMinusculo = false;
			FPoliticaSegurancaUserTO.VerificaCaracterNumerico = false;
			FPoliticaSegurancaUserTO.VerificaCaracterEspecial = false;
			FPoliticaSegurancaUserTO.BloquearLoginENome = false;
			FPoliticaSegurancaUserTO.BloquearNomeRestritos = false;
			FPoliticaSegurancaUserTO.BloquearSequenciasDeCaracteres = false;
			FPoliticaSegurancaUserTO.QuantidadeDeSequenciaDeCaracteresBloqueada = 3;
			FPoliticaSegurancaUserTO.BloquearVariacaoDeCaractereNaSenhaAnterior = false;
			FPoliticaSegurancaUserTO.QuantidadeVariacaoDeCaractereNaSenhaAnterior = 3;
			FPoliticaSegurancaUserTO.QuantidadeDeCaractereNumerico = 1;
			FPoliticaSegurancaUserTO.AtivaMaximoCaracteresRepetidos = false;
			FPoliticaSegurancaUserTO.QuantidadeMaximaDeCaracteresRepetidos = 1;
			FPoliticaSegurancaUserTO.NomesRestritos = new List<NomeRestritoTO>();
			return FPoliticaSegurancaUserTO;
		}

		/// <summary>
		/// Returns false only when the inherited save reports failure, because both restricted-name
		/// helpers return true unless they throw. Any exception is logged with the current user
		/// code and then rethrown, so callers still receive it.
		/// </summary>
		public override bool Salva()
		{
			bool sucesso = false;
			try
			{
				// Restricted names are deleted first and reinserted after the main save, so the
				// stored list always mirrors the TO. For a new policy the deletion is skipped.
				sucesso = ExcluiNomesRestritos();
				// The && short-circuits, so a failed step skips the later ones.
				sucesso = sucesso && base.Salva();
				sucesso = sucesso && SalvaNomeRestrito();
				// Runs whether the steps succeeded or not, as long as none of them threw.
				InvocaDadoAtualizado();
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				throw;
			}

			return sucesso;
		}
		/// <summary>
		/// Deletes every restricted name linked to this policy, one record at a time. The result is
		/// true whenever nothing throws.
		/// </summary>
		private bool ExcluiNomesRestritos()
		{
			bool retorno = false;

			using (NomeRestritoNegocio nomeRestritoNegocio = new NomeRestritoNegocio(NumeroUnidadeNegocio))
			{
				int codPoliticha;
				int.TryParse(this.FPoliticaSegurancaUserTO.Codigo, out codPoliticha);
				// A code that is empty or not numeric leaves TryParse at 0, and a record marked
				// new is also skipped. For example, code "12" on a stored policy deletes the names
				// of policy 12, while code "" deletes nothing.
				if (codPoliticha > 0 && !NovoRegistro)
				{
					var NomesRestritos = nomeRestritoNegocio.SelecionaTOsPorPoliticaDeSegurancaDoUsuario(codPoliticha);
					foreach (NomeRestritoTO item in NomesRestritos)
					{
						nomeRestritoNegocio.Entidade = item;
						nomeRestritoNegocio.Exclui();
					}
				}
				retorno = true;
			}
			return retorno;
		}

		/// <summary>
		/// Inserts each restricted name of the current TO, linked to the inherited Codigo as it
		/// stands after the main save. A null or empty list inserts nothing and still returns true.
		/// </summary>
		private bool SalvaNomeRestrito()
		{
			bool retorno = true;
			if (FPoliticaSegurancaUserTO.NomesRestritos != null && FPoliticaSegurancaUserTO.NomesRestritos.Any())
			{
				using (NomeRestritoNegocio nomeRestritoNegocio = new NomeRestritoNegocio(NumeroUnidadeNegocio))
				{
					foreach (AbstractTO item in FPoliticaSegurancaUserTO.NomesRestritos)
					{
						// Novo is called before each item so that every name is saved as a new
						// record. The caller's item is modified, since it receives the policy
						// code.
						nomeRestritoNegocio.Novo();
						NomeRestritoTO nomeRestritoTO = (NomeRestritoTO)item;
						nomeRestritoTO.CodigoDaPoliticaDeSegurancaDoUsuario = Codigo;
						nomeRestritoNegocio.Entidade = nomeRestritoTO;
						nomeRestritoNegocio.Salva();
					}

				}
				retorno = true;
			}

			return retorno;
		}

		public override void LimpaCampos()
		{
			Codigo = String.Empty;
			ValorPadrao();
			ChamaEventoCadastroVazio();
		}
		#endregion

		#region SQLs
		/// <summary>
		/// Inseri um registro com valor do autoincremento
		/// </summary>
		internal override void Insere()
		{
			InsereComAutoincremento();
			// Copies the key left in Codigo by the auto-increment insert into the TO, so the TO's
			// code and the inherited code stay equal after an insert.
			FPoliticaSegurancaUserTO.Codigo = Codigo;
		}

		protected override SqlParameter[] ObtemParametros()
		{
			// Builds twenty-eight parameters, one for each column that MontaTO reads. The policy
			// code is sent as the TO's string Codigo, not as an integer.
			SqlParameter[] parametros = new SqlParameter[28];
			
			parametros[0] = new SqlParameter("@PSU_EXPIRAR_SENHA", FPoliticaSegurancaUserTO.ExpirarSenha);
			parametros[1] = new SqlParameter("@PSU_DIAS_EXPIRAR", FPoliticaSegurancaUserTO.DiasExpirar);
			parametros[2] = new SqlParameter("@PSU_AVISA_EXPIRACAO", FPoliticaSegurancaUserTO.AvisaExpiracao);
			parametros[3] = new SqlParameter("@PSU_DIAS_ANTECEDENCIA", FPoliticaSegurancaUserTO.DiasAntecedencia);
			parametros[4] = new SqlParameter("@PSU_TAMANHO_MINIMO", FPoliticaSegurancaUserTO.TamanhoMinimo);
			parametros[5] = new SqlParameter("@PSU_NAO_PERMITE_RECADASTRAR", FPoliticaSegurancaUserTO.UtilizaHistoricoSenha);
			parametros[6] = new SqlParameter("@PSU_NUMERO_SENHAS", FPoliticaSegurancaUserTO.NumeroSenhas);
			parametros[7] = new SqlParameter("@PSU_NAO_PERMITIR_RECADASTRO_DIA", FPoliticaSegurancaUserTO.NaoPermitirRecadastroDia);
			parametros[8] = new SqlParameter("@PSU_CARACTERE_MAISCULO_MINUSCULO", FPoliticaSegurancaUserTO.CaractereMaisculoMinusculo);
			parametros[9] = new SqlParameter("@PSU_SENHA_ALFA", FPoliticaSegurancaUserTO.SenhaAlfa);
			parametros[10] = new SqlParameter("@PSU_RECADASTRAR_APOS_PRIMEIRO_ACESSO", FPoliticaSegurancaUserTO.RecadastrarAposPrimeiroAcesso);
			parametros[11] = new SqlParameter("@PSU_NUMERO_TENTATIVAS", FPoliticaSegurancaUserTO.NumeroTentativas);
			parametros[12] = new SqlParameter("@PSU_DATA", FPoliticaSegurancaUserTO.Data);
			parametros[13] = new SqlParameter("@PSU_DESCRICAO", FPoliticaSegurancaUserTO.Descricao);
			parametros[14] = new SqlParameter("@PSU_CODIGO", FPoliticaSegurancaUserTO.Codigo);
			parametros[15] = new SqlParameter("@" + ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_MAIUSCULO, FPoliticaSegurancaUserTO.VerificaCaracterMaiusculo);
			parametros[16] = new SqlParameter("@" + ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_MINUSCULO, FPoliticaSegurancaUserTO.VerificaCaracterMinusculo);
			parametros[17] = new SqlParameter("@" + ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_NUMERICO, FPoliticaSegurancaUserTO.VerificaCaracterNumerico);
			parametros[18] = new SqlParameter("@" + ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_CARACTERE_ESPECIAL, FPoliticaSegurancaUserTO.VerificaCaracterEspecial);
			parametros[19] = new SqlParameter(ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_LOGIN_NOME, FPoliticaSegurancaUserTO.BloquearLoginENome);
			parametros[20] = new SqlParameter(ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_NOMES_RESTRITOS, FPoliticaSegurancaUserTO.BloquearNomeRestritos);
			parametros[21] = new SqlParameter(ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_SEQ_CARACTERE, FPoliticaSegurancaUserTO.BloquearSequenciasDeCaracteres);
			parametros[22] = new SqlParameter(ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_SEQ_BLOQUEADA, FPoliticaSegurancaUserTO.QuantidadeDeSequenciaDeCaracteresBloqueada);
			parametros[23] = new SqlParameter(ModelDataBase.tbPoliticaSegurancaUser.PSU_BLOQUEAR_VARIACAO_ULTIMA_SENHA, FPoliticaSegurancaUserTO.BloquearVariacaoDeCaractereNaSenhaAnterior);
			parametros[24] = new SqlParameter(ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_VARIACAO_ULTIMA_SENHA, FPoliticaSegurancaUserTO.QuantidadeVariacaoDeCaractereNaSenhaAnterior);
			parametros[25] = new SqlParameter(ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_CARACTERE_NUMERICO, FPoliticaSegurancaUserTO.QuantidadeDeCaractereNumerico);
			parametros[26] = new SqlParameter(ModelDataBase.tbPoliticaSegurancaUser.PSU_ATIVA_MAX_CARACTERE_REPETIDO, FPoliticaSegurancaUserTO.AtivaMaximoCaracteresRepetidos);
			parametros[27] = new SqlParameter(ModelDataBase.tbPoliticaSegurancaUser.PSU_QTD_MAX_REPETIDO, FPoliticaSegurancaUserTO.QuantidadeMaximaDeCaracteresRepetidos);

			return parametros;
		}

		public override List<AbstractTO> SelecionaTOs()
		{
			List<AbstractTO> politicas = new List<AbstractTO>();
			// Makes one TO per row of the selecionarTodos result, passing each through MontaTO's
			// column rules. With no result table the list comes back empty.
			DataSet dadosDGV = Seleciona("selecionarTodos");

			if (dadosDGV.Tables.Count > 0)
			{
				foreach (DataRow drAtual in dadosDGV.Tables[0].Rows)
				{
					politicas.Add(MontaTO(drAtual));
				}
			}

			return politicas;
		}

		/// <summary>
		/// Seleciona uma politica de seguraça pelo código
		/// </summary>
		/// <param name="codigoPolitica">Código da politica de segurança a ser selecionada</param>
		/// <returns>politica de segurança selecionada</returns>
		public PoliticaSegurancaUserTO ConsultaPorCodigo(int codigoPolitica)
		{
			SqlParameter[] parametrosSQLEmpresa = new SqlParameter[1];
			parametrosSQLEmpresa[0] = new SqlParameter("@PSU_CODIGO", codigoPolitica);
			// Only the first row is used. Null is returned when the procedure yields no table or
			// no rows, so callers must check for it.
			DataSet dadosDGVEmpresa = Seleciona("selecionarPorCodigo", parametrosSQLEmpresa);
			if (dadosDGVEmpresa.Tables.Count > 0
				&& dadosDGVEmpresa.Tables[0].Rows.Count > 0)
				return MontaTO(dadosDGVEmpresa.Tables[0].Rows[0]);
			else
				return null;
		}

		/// <summary>
		/// Valida a politica de segurança do usuario
		/// </summary>
		/// <param name="senha">Senha</param>
		/// <param name="politicaDeSeguranca">Código da politica de segurança</param>
		/// <param name="login">Login do usuario</param>
		/// <param name="nomeDoUsuario">Nome do usuario</param>
		/// <param name="ultimaSenhas">Últimas senhas do usuario</param>
		/// <param name="confirmarSenha">Confirmação da senha</param>
		/// <returns>código de erro da politica de segurança</returns>
		public int ValidaPoliticaDeSeguranca(string senha, int politicaDeSeguranca, string login, string nomeDoUsuario, string ultimaSenhas, string confirmarSenha)
		{
			// Sends login, name, password, its confirmation, the previous passwords, the policy
			// code and the password encrypted by CriptografiaMGV6. The procedure's answer is read
			// back from the output parameter @TID_NUM.
			SqlParameter[] parametros = new SqlParameter[8];
			parametros[0] = new SqlParameter("@" + ModelDataBase.tbUsuarios.USR_LOGIN, login);
			parametros[1] = new SqlParameter("@" + ModelDataBase.tbUsuarios.USR_NOME, nomeDoUsuario);
			parametros[2] = new SqlParameter("@" + ModelDataBase.tbUsuarios.USR_SENHA, senha);
			parametros[3] = new SqlParameter("@" + ModelDataBase.tbUsuarios.USR_SENHA_CONF, confirmarSenha);
			parametros[4] = new SqlParameter("@USR_ULTIMAS_SENHAS", ultimaSenhas);
			parametros[5] = new SqlParameter("@" + ModelDataBase.tbPoliticaSegurancaUser.PSU_CODIGO, politicaDeSeguranca);
			string senhaCripto = CriptografiaMGV6.Criptografa(senha);
			parametros[6] = new SqlParameter("@" + ModelDataBase.tbUsuarios.USR_SENHA_CRIPTO, senhaCripto);
			SqlParameter parMensagem = new SqlParameter("@TID_NUM", politicaDeSeguranca);
			parMensagem.Direction = ParameterDirection.Output;
			parametros[7] = parMensagem;
			Seleciona("validaPoliticaDeSeguranca", parametros, false, true);
			// The result stays 0 when the output is null or not an integer. Otherwise the
			// procedure's value is returned, so an output of 3 returns 3.
			int codigoErro = 0;
			bool sucesso = parMensagem.SqlValue != DBNull.Value && int.TryParse(parMensagem.SqlValue.ToString(), out codigoErro);
			return codigoErro;
		}
		#endregion
	}
}
