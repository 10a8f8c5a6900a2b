/*
 * Stores the links between a scale and its departments in tbDeptosBalanca, keyed by DPB_CODIGO, on
 * top of the shared AbstractNegocio data-access base. FDeptosBalancaTO holds the current record.
 * MontaTO fills it from a DataRow, and ObtemParametros turns it into SQL parameters. The bulk
 * methods for one scale first delete every row with that BAL_CODIGO and then insert the given list
 * item by item, so the list replaces the scale's whole set. The explicit ICadastro and
 * IAcessoBanco members at the end only forward to the base members of the same name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
	public class DeptosBalancaNegocio : AbstractNegocio, IDeptosBalancaNegocio
	{
		/// <summary>
		/// Current record shared by every method here. The save loops overwrite it with each list
		/// item in turn, so after a loop it refers to the last item saved.
		/// </summary>
		public DeptosBalancaTO FDeptosBalancaTO { get; set; }
		/// <summary>
		/// Shared setup for both constructors: the table name comes from tbDeptosBalanca and the
		/// key column is DPB_CODIGO, which MontaTO and AtualizaDados later read through Chave.
		/// </summary>
		private void ConstroiClasse()
		{
			FDeptosBalancaTO = new DeptosBalancaTO();
			SQLObj = new tbDeptosBalanca();

			Tabela = SQLObj.Nome;
			Chave = "DPB_CODIGO";
		}

		public DeptosBalancaNegocio(int numeroUnidade) : base(numeroUnidade)
		{
			ConstroiClasse();
		}

		public DeptosBalancaNegocio()
		{
			ConstroiClasse();
		}

		/// <summary>
		/// The row must carry DPB_CODIGO, BAL_CODIGO and DPT_CODIGO. Convert.ToInt32 throws on
		/// DBNull, so a null scale or department code fails here instead of becoming 0.
		/// </summary>
		private DeptosBalancaTO MontaTO(DataRow drAtual)
		{
			DeptosBalancaTO deptosBalancaTO = new DeptosBalancaTO();

			deptosBalancaTO.Codigo      = drAtual[Chave].ToString();
			deptosBalancaTO.CodigoBalanca  = Convert.ToInt32(drAtual["BAL_CODIGO"]);
			deptosBalancaTO.CodigoDepto = Convert.ToInt32(drAtual["DPT_CODIGO"]);

			return deptosBalancaTO;
		}

		/// <summary>
		/// Reads FDeptosBalancaTO at call time, so the current record must be assigned first, as
		/// the insert loop does before each command.
		/// </summary>
		protected override SqlParameter[] ObtemParametros()
		{
			return new[] { 
				new SqlParameter(TabelaBase.GetParametro("DPB_CODIGO"), FDeptosBalancaTO.Codigo),
				new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), FDeptosBalancaTO.CodigoBalanca),
				new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO"), FDeptosBalancaTO.CodigoDepto)
		    };
		}

		/// <summary>
		/// Only the first row of the first table is used. An empty result resets the record through
		/// LimpaCampos, which raises CadastroVazio, and the DadoAtualizado event fires afterwards
		/// in both branches.
		/// </summary>
		public override void AtualizaDados(DataSet dados)
		{
			if (dados.Tables[0].Rows.Count > 0)
			{
				DataRow row = dados.Tables[0].Rows[0];

				FDeptosBalancaTO = MontaTO(row);
				Codigo        = row[Chave].ToString();
			}
			else
			{
				LimpaCampos();
			}

			ChamaEventoDadoAtualizado();
		}

		/// <summary>
		/// Resets the existing object in place rather than creating a new one, so any caller
		/// holding the same reference sees the cleared values too.
		/// </summary>
		public DeptosBalancaTO ValorPadrao()
		{
			FDeptosBalancaTO.Codigo     = string.Empty;

			FDeptosBalancaTO.CodigoBalanca  = 0;
			FDeptosBalancaTO.CodigoDepto = 0;

			return FDeptosBalancaTO;
		}

		public override void LimpaCampos()
		{
			ValorPadrao();
			Codigo = string.Empty;
			ChamaEventoCadastroVazio();
		}

		/// <summary>
		/// Runs the delete on its own connection and reports success as a bool instead of throwing.
		/// On an exception it logs, raises the error event and returns false. A scale with no rows
		/// still returns true. The connection is closed in finally either way.
		/// </summary>
		public bool ApagaTodosDeptosBalancaSemSupervisao(int codigoBalanca)
		{
			bool EConcluido = true;
			try
			{
				string sqlDelete = string.Format("delete tbDeptosBalanca where bal_codigo = {0}",
												 codigoBalanca);
				AbreConexaoParaMetodo();

				using (SqlCommand cmd = new SqlCommand(sqlDelete, Conexao))
				{
					cmd.CommandTimeout = TIME_OUT_CMD_SQL;
					cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				EConcluido = false;
				LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.bdMGV, ex, GetType().ToString(),
					MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				ChamaErroEvento();
			}
			finally
			{
				FinalizaConexao();
			}

			return EConcluido;
		}

		/// <summary>
		/// Replaces a scale's departments and reports the outcome. If the delete fails, nothing is
		/// inserted and false is returned. An empty list deletes the rows, skips the loop and
		/// returns true.
		/// </summary>
		public bool InsereDepartamentoBalancaSemModoSupervisao(List<DeptosBalancaTO> lista, int codigoBalanca)
		{
			bool EConcluido = false;
			try
			{
				if (ApagaTodosDeptosBalancaSemSupervisao(codigoBalanca))
				{
					// The delete above closed its connection in its own finally, so the inserts
					// need a fresh one.
					AbreConexaoParaMetodo();
					string SQLString = SQLObj.QueryInsere;
					bool deuCerto = true;

					foreach (DeptosBalancaTO deptosBalancaTO in lista)
					{
						// The caller's object becomes the current record and has its CodigoBalanca
						// overwritten, so items in the passed list end up carrying codigoBalanca.
						FDeptosBalancaTO = deptosBalancaTO;
						FDeptosBalancaTO.CodigoBalanca = codigoBalanca;

						// Marks the record as new before the base validations run on it.
						NovoRegistro = true;
						ValidaSalvar();
						ValidaInserir();

						SqlParameter[] parametros = ObtemParametros();

						using (SqlCommand cmd = new SqlCommand(SQLString, Conexao))
						{
							cmd.CommandTimeout = TIME_OUT_CMD_SQL;
							cmd.Parameters.AddRange(parametros);
							// An insert that affects zero rows stops the loop and makes the method
							// return false. An exception goes to the catch with EConcluido still
							// false. For example, with three items and a failure on the second,
							// the first stays inserted and the third is never tried.
							deuCerto = cmd.ExecuteNonQuery() > 0;
							if (!deuCerto)
								break;
						}
					}

					EConcluido = deuCerto;
				}
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.bdMGV, ex, GetType().ToString(),
					MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				ChamaErroEvento();
			}
			finally
			{
				FinalizaConexao();
			}

			return EConcluido;
		}

		/// <summary>
		/// Same delete as ApagaTodosDeptosBalancaSemSupervisao, but it goes through the base
		/// Executa, with no local catch and no return value.
		/// </summary>
		public void ApagaTodosDeptosBalanca(int codigoBalanca)
		{
			string strade = "delete tbDeptosBalanca where bal_codigo = {0}";

			strade = string.Format(strade, codigoBalanca);

			Executa(strade);
		}

		/// <summary>
		/// Replace-all through the base Salva. Each item gets the scale code and is flagged as new
		/// before saving. Unlike ImportaDataTable, Codigo is not assigned here.
		/// </summary>
		public void SalvaListaDeptosBalanca(List<DeptosBalancaTO> lista, int codigoBalanca)
		{
			ApagaTodosDeptosBalanca(codigoBalanca);

			foreach (var deptosBalancaTO in lista)
			{
				FDeptosBalancaTO = deptosBalancaTO;
				FDeptosBalancaTO.CodigoBalanca = codigoBalanca;
				NovoRegistro = true;
				Salva();
			}
		}

		/// <summary>
		/// Uses the preloaded table when one is given and otherwise queries the database by scale.
		/// In both cases DataTable.Select filters by BAL_CODIGO, so a preloaded table may hold
		/// several scales. For example, with rows for scales 1 and 2 and codigoBalanca 2, only the
		/// scale-2 rows become items. The result is never null; with no rows it is an empty list.
		/// </summary>
		public List<DeptosBalancaTO> SelecionaPorBalanca(int codigoBalanca, DataTable dtDeptosAssociados = null)
		{
			if (dtDeptosAssociados == null)
			{
				var query = "select * from tbDeptosBalanca where bal_codigo = @bal_codigo";
				SqlParameter[] parametros = { new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), codigoBalanca) };
				var resultado = Seleciona(query, parametros);

				// A query result with no tables or no rows leaves dtDeptosAssociados null, which
				// leads to the empty list below.
				if (resultado.Tables.Count > 0 && resultado.Tables[0].Rows.Count > 0)
					dtDeptosAssociados = resultado.Tables[0];
			}

			if (dtDeptosAssociados != null && dtDeptosAssociados.Rows.Count > 0)
			{
				List<DeptosBalancaTO> lista = new List<DeptosBalancaTO>();

				var dataRows = dtDeptosAssociados.Select("BAL_CODIGO = " + codigoBalanca);

				foreach (var row in dataRows)
					lista.Add(MontaTO(row));

				return lista;
			}
			else
			{
				return new List<DeptosBalancaTO>();
			}
		}

		/// <summary>
		/// Clears the whole table for every scale, not just one, and then saves each incoming row.
		/// Codigo is set from the row's key before each Salva.
		/// </summary>
		public void ImportaDataTable(DataTable tabela)
		{
			Executa(@"delete tbDeptosBalanca", null, true);

			foreach (DataRow r in tabela.Rows)
			{
				DeptosBalancaTO deptosBalancaTO = MontaTO(r);
				FDeptosBalancaTO = deptosBalancaTO;
				Codigo = deptosBalancaTO.Codigo;

				Salva();
			}
		}
		
		/// <summary>
		/// Hands the file to ImportacaoDeptoBal, sharing this object's open connection.
		/// TrabalharDesconectado is false only while the import runs. The finally block restores it
		/// to true and closes the connection. Exceptions from the import are not caught here and
		/// reach the caller.
		/// </summary>
		public void Importa(System.IO.StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
		{
			try
			{
				AbreConexao();
				TrabalharDesconectado = false;
				ImportacaoDeptoBal importacao = new ImportacaoDeptoBal(new LayoutArquivoDeptoBal(), NumeroUnidadeNegocio);

				importacao.EstadoImportNegocio = estadoImportacaoNegocio;
				importacao.ConexaoBD = Conexao;
				
				importacao.Importa(stream, qtdeLinhas);
			}
			finally
			{
				TrabalharDesconectado = true;
				FinalizaConexao();
			}
		}
		/// <summary>
		/// From here to the end, each ICadastro member only forwards to the base class member of
		/// the same name.
		/// </summary>
		int ICadastro.ValorCampoSequencial
		{
			get
			{
				return base.ValorCampoSequencial;
			}
			set
			{
				base.ValorCampoSequencial = value;
			}
		}
		string ICadastro.IndiceAtual
		{
			get
			{
				return base.IndiceAtual;
			}
			set
			{
				base.IndiceAtual = value;
			}
		}
		bool ICadastro.NovoRegistro
		{
			get
			{
				return base.NovoRegistro;
			}
			set
			{
				base.NovoRegistro = value;
			}
		}
		string ICadastro.Chave
		{
			get
			{
				return base.Chave;
			}
			set
			{
				base.Chave = value;
			}
		}
		string ICadastro.MensagemErroCadastro
		{
			get
			{
				return base.MensagemErroCadastro;
			}
			set
			{
				base.MensagemErroCadastro = value;
			}
		}
		Exception ICadastro.UltimaExcecao
		{
			get
			{
				return base.UltimaExcecao;
			}
			set
			{
				base.UltimaExcecao = value;
			}
		}
		string ICadastro.Ordem
		{
			get
			{
				return base.Ordem;
			}
			set
			{
				base.Ordem = value;
			}
		}
		string ICadastro.CamposCadastro
		{
			get
			{
				return base.CamposCadastro;
			}
			set
			{
				base.CamposCadastro = value;
			}
		}
		string ICadastro.Join
		{
			get
			{
				return base.Join;
			}
			set
			{
				base.Join = value;
			}
		}
		string ICadastro.GroupBy
		{
			get
			{
				return base.GroupBy;
			}
			set
			{
				base.GroupBy = value;
			}
		}
		bool ICadastro.UtilizaSP
		{
			get
			{
				return base.UtilizaSP;
			}
			set
			{
				base.UtilizaSP = value;
			}
		}
		bool ICadastro.RealizaAuditoria
		{
			get
			{
				return base.RealizaAuditoria;
			}
			set
			{
				base.RealizaAuditoria = value;
			}
		}
		string ICadastro.NomeCampoSequencial
		{
			get
			{
				return base.NomeCampoSequencial;
			}
			set
			{
				base.NomeCampoSequencial = value;
			}
		}
		/// <summary>
		/// These ICadastro navigation and listing methods pass the transaction or isolation flag
		/// straight to the base.
		/// </summary>
		void ICadastro.Anterior(SqlTransaction transacao)
		{
			base.Anterior(transacao);
		}
		DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
		{
			return base.ListaRegistros(baixarNivelIsolamento);
		}
		DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
		{
			return base.ListaRegistros(transacao, baixarNivelIsolamento);
		}
		DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
		{
			return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
		}
		void ICadastro.Primeiro(SqlTransaction transacao)
		{
			base.Primeiro(transacao);
		}
		void ICadastro.Proximo(SqlTransaction transacao)
		{
			base.Proximo(transacao);
		}
		string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
		{
			return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
		}
		int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
		{
			return base.QuantidadeRegistros(transacao);
		}
		int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
		{
			return base.RetornaChecksumTabela(transacao);
		}
		void ICadastro.Ultimo(SqlTransaction transacao)
		{
			base.Ultimo(transacao);
		}
		bool ICadastro.ValidaChave(int Codigo)
		{
			return base.ValidaChave(Codigo);
		}
		/// <summary>
		/// Each IAcessoBanco member below likewise forwards to the base class member with the same
		/// name and arguments.
		/// </summary>
		bool IAcessoBanco.TrabalharDesconectado
		{
			get
			{
				return base.TrabalharDesconectado;
			}
			set
			{
				base.TrabalharDesconectado = value;
			}
		}
		string IAcessoBanco.StringConexao
		{
			get
			{
				return base.StringConexao;
			}
			set
			{
				base.StringConexao = value;
			}
		}
		SqlConnection IAcessoBanco.Conexao
		{
			get
			{
				return base.Conexao;
			}
			set
			{
				base.Conexao = value;
			}
		}
		string IAcessoBanco.CamposListaRegistro
		{
			get
			{
				return base.CamposListaRegistro;
			}
			set
			{
				base.CamposListaRegistro = value;
			}
		}
		bool IAcessoBanco.ControleTransacionalViaSQLTransaction
		{
			get
			{
				return base.ControleTransacionalViaSQLTransaction;
			}
			set
			{
				base.ControleTransacionalViaSQLTransaction = value;
			}
		}
		bool IAcessoBanco.UtilizaConexaoMatriz
		{
			get
			{
				return base.UtilizaConexaoMatriz;
			}
			set
			{
				base.UtilizaConexaoMatriz = value;
			}
		}
		int IAcessoBanco.NumeroUnidadeNegocio
		{
			get
			{
				return base.NumeroUnidadeNegocio;
			}
			set
			{
				base.NumeroUnidadeNegocio = value;
			}
		}
		void IAcessoBanco.AbreConexao()
		{
			base.AbreConexao();
		}
		void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
		{
			base.CarregaCamposListaRegistro(dsTraduzido);
		}
		DateTime IAcessoBanco.DataEHoraServidor()
		{
			return base.DataEHoraServidor();
		}
		int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
		{
			return base.ExecutaComando(comandoSQL, parametros);
		}
		object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
		{
			return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
		}
		DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
		{
			return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
		}
		DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
		{
			return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
		}
		DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
		{
			return base.ListaRegistros(Query, baixarNivelIsolamento);
		}
		DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
		{
			return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
		}
		DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
		{
			return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
		}
		DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
		{
			return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
		}
		DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
		{
			return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
		}
		string IAcessoBanco.RetornaStringConexaoAtual()
		{
			return base.RetornaStringConexaoAtual();
		}
	}
}
