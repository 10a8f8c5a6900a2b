/*
 * Maps rows of tbPerfisDoUsuario, each pairing a user sequence number with a profile sequence
 * number, between DataRows, the shared FPerfisDoUsuarioTO and stored-procedure parameters.
 * AtualizaDados fills the TO from a loaded DataSet or resets it. ObtemParametros reads the same TO
 * back out for saving, and inserts take their key from the table's auto-increment.
 * ExcluirTodosPerfisDoUsuario removes every pairing for one user in a single procedure call.
 */
using System;
using System.Data;
using Alnolor.MGV6.Comuns.Exceptions;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Criptografia;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Persistencia
{
	public class PerfisDoUsuarioNegocio : AbstractNegocio
	{
		#region Atributos

		/// <summary>
		/// Current record. AtualizaDados replaces it with a new instance, but ValorPadrao resets it
		/// in place, so a reference held elsewhere sees resets and not loads.
		/// </summary>
		public PerfisDoUsuarioTO FPerfisDoUsuarioTO;

		#endregion

		#region Construtor

		public PerfisDoUsuarioNegocio()
		{
			ConstroiClasse();
		}

		public PerfisDoUsuarioNegocio(int numeroUnidadeNegocio)
		: base(numeroUnidadeNegocio)
		{
			ConstroiClasse();
		}
		#endregion

		#region Métodos
		private void ConstroiClasse()
		{
			// Whether the matrix connection is used is decided once, at construction, from the
			// central or central-store mode flags.
			UtilizaConexaoMatriz = (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja);
			Tabela = "tbPerfisDoUsuario";
			Chave = ModelDataBase.tbPerfisDoUsuario.PUS_SEQUENCIAL;
			FPerfisDoUsuarioTO = new PerfisDoUsuarioTO();
		}

		public override void AtualizaDados(DataSet dados)
		{
			if (dados.Tables[0].Rows.Count > 0)
			{
				// Only the first row is used and any further rows are ignored. An empty set goes
				// to LimpaCampos, and ChamaEventoDadoAtualizado runs after either branch.
				DataRow drAtual = dados.Tables[0].Rows[0];
				FPerfisDoUsuarioTO = MontaTo(drAtual);
			}
			else
			{
				LimpaCampos();
			}

			ChamaEventoDadoAtualizado();
		}

		internal override void Insere()
		{
			InsereComAutoincremento();
		}

		/// <summary>
		/// Also sets the inherited Codigo as a side effect. A PUS_SEQUENCIAL that is not a whole
		/// number, including DBNull, which becomes an empty string, makes Convert.ToInt32 throw.
		/// </summary>
		private PerfisDoUsuarioTO MontaTo(DataRow drAtual)
		{
			PerfisDoUsuarioTO PerfisDoUsuarioTO = new PerfisDoUsuarioTO();
			Codigo = drAtual["PUS_SEQUENCIAL"].ToString();
			PerfisDoUsuarioTO.Codigo = Codigo;
			PerfisDoUsuarioTO.Sequencial = Convert.ToInt32(Codigo);
			PerfisDoUsuarioTO.PerfilSequencial = Convert.ToInt32(drAtual["PRF_SEQUENCIAL"]);
			PerfisDoUsuarioTO.UserSequencial = Convert.ToInt32(drAtual["USR_SEQUENCIAL"]);
			return PerfisDoUsuarioTO;
		}

		public override void LimpaCampos()
		{
			Codigo = String.Empty;
			ValorPadrao();
			ChamaEventoCadastroVazio();
		}

		public PerfisDoUsuarioTO ValorPadrao()
		{
			FPerfisDoUsuarioTO.Codigo = String.Empty;
			FPerfisDoUsuarioTO.PerfilSequencial = 0;
			FPerfisDoUsuarioTO.Sequencial = 0;
			FPerfisDoUsuarioTO.UserSequencial = 0;
			return FPerfisDoUsuarioTO;
		}

		/// <summary>
		/// Obtem os parâmetros necessários para a execução da stored procedure de gravação de um cadastro.
		/// </summary>
		/// <returns>Array de parâmetros sql.</returns>
		protected override SqlParameter[] ObtemParametros()
		{
			// Parameters are sent in the order sequential, user, profile, each named after its
			// column constant with an @ prefix.
			SqlParameter[] parametros = new SqlParameter[3];
			parametros[0] = new SqlParameter("@" + ModelDataBase.tbPerfisDoUsuario.PUS_SEQUENCIAL, FPerfisDoUsuarioTO.Sequencial);
			parametros[1] = new SqlParameter("@" + ModelDataBase.tbPerfisDoUsuario.USR_SEQUENCIAL, FPerfisDoUsuarioTO.UserSequencial);
			parametros[2] = new SqlParameter("@" + ModelDataBase.tbPerfisDoUsuario.PRF_SEQUENCIAL, FPerfisDoUsuarioTO.PerfilSequencial);
			return parametros;
		}

		/// <summary>
		/// Exclui todos os perfis do usuario
		/// </summary>
		/// <param name="codigoUsuario">Código do usuario</param>
		public void ExcluirTodosPerfisDoUsuario(int codigoUsuario)
		{
			// The single parameter is named after the user table's USR_SEQUENCIAL column, not the
			// link table's.
			SqlParameter[] parametros = new SqlParameter[1];
			parametros[0] = new SqlParameter("@" + ModelDataBase.tbUsuarios.USR_SEQUENCIAL, codigoUsuario);
			ExecutaEscalar("excluirTodosPerfisDoUsuario", parametros, false, false);
		}
		#endregion
	}
}
