/*
 * Extends the NVSLogAplicacao log base class and implements four interfaces over it, with each
 * interface member forwarding straight to the base-class member of the same name. It adds one
 * query of its own, ObtemLogDeAlerta, which finds log rows of one type inside a date range. The
 * rows come back through the inherited ListaRegistros(bool) and are mapped to ERetornoLog objects
 * by MontaTO. That query writes the instance's Filtro and leaves it set, so later listing calls on
 * the same object start from that filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
	/// <summary>
	/// The interface members are implemented explicitly, so they are reached only through a
	/// reference of the interface type; each one calls base.X, which always runs the
	/// NVSLogAplicacao member.
	/// </summary>
	public class LogAplicacaoNegocio : NVSLogAplicacao, ILogAplicacaoNegocio, INVSLogAplicacao, ICadastro, IAcessoBanco
	{

		/// <summary>
		/// The unit number is handed unchanged to the base constructor; this class keeps no state
		/// of its own.
		/// </summary>
		public LogAplicacaoNegocio(int unidadeDeNegocio) : base(unidadeDeNegocio)
		{
		}

		#region INVSLogAplicacao.Campos
		/// <summary>
		/// The getter and setter both read and write the base Entidade, so a value set through the
		/// interface is the same object the base class works on.
		/// </summary>
		LogAplicacaoEntidade INVSLogAplicacao.Entidade
		{
			get { return base.Entidade; }
			set { base.Entidade = value; }
		}
		#endregion

		#region INVSLogAplicacao.Metodos

		LogAplicacaoEntidade INVSLogAplicacao.ConsultaLog(int CodigoLog)
		{
			return base.ConsultaLog(CodigoLog);
		}

		LogAplicacaoEntidade INVSLogAplicacao.GetData(DataRow linha)
		{
			return base.GetData(linha);
		}
		#endregion

		DataTable INVSLogAplicacao.ListaLogAplicacao(string Filtro, int qtdeMaximaRegistros)
		{
			return base.ListaLogAplicacao(Filtro, qtdeMaximaRegistros);
		}

		/// <summary>
		/// This overload adds filtraData and a start and end date to the plain listing above; the
		/// base class decides how those arguments change the query.
		/// </summary>
		DataTable INVSLogAplicacao.ListaLogAplicacao(string Filtro, int qtdeMaximaRegistros, bool filtraData, DateTime datainicio, DateTime datafim)
		{
			return base.ListaLogAplicacao(Filtro, qtdeMaximaRegistros, filtraData, datainicio, datafim);
		}

		DataTable INVSLogAplicacao.PossuiLogParaExibicao(DateTime data)
		{
			return base.PossuiLogParaExibicao(data);
		}

		#region ICadastro.Campos
		/// <summary>
		/// This and the following ICadastro properties are pass-throughs, so their defaults and any
		/// validation come from the base class.
		/// </summary>
		int ICadastro.ValorCampoSequencial
		{
			get { return base.ValorCampoSequencial; }
			set { base.ValorCampoSequencial = value; }
		}

		string ICadastro.IndiceAtual
		{
			get { return base.IndiceAtual; }
			set { base.IndiceAtual = value; }
		}

		bool ICadastro.NovoRegistro
		{
			get { return base.NovoRegistro; }
			set { base.NovoRegistro = value; }
		}

		string ICadastro.Chave
		{
			get { return base.Chave; }
			set { base.Chave = value; }
		}

		string ICadastro.MensagemErroCadastro
		{
			get { return base.MensagemErroCadastro; }
			set { base.MensagemErroCadastro = value; }
		}

		Exception ICadastro.UltimaExcecao
		{
			get { return base.UltimaExcecao; }
			set { base.UltimaExcecao = value; }
		}

		string ICadastro.Ordem
		{
			get { return base.Ordem; }
			set { base.Ordem = value; }
		}

		string ICadastro.CamposCadastro
		{
			get { return base.CamposCadastro; }
			set { base.CamposCadastro = value; }
		}

		string ICadastro.Join
		{
			get { return base.Join; }
			set { base.Join = value; }
		}

		string ICadastro.GroupBy
		{
			get { return base.GroupBy; }
			set { base.GroupBy = value; }
		}

		bool ICadastro.UtilizaSP
		{
			get { return base.UtilizaSP; }
			set { base.UtilizaSP = value; }
		}

		bool ICadastro.RealizaAuditoria
		{
			get { return base.RealizaAuditoria; }
			set { base.RealizaAuditoria = value; }
		}

		string ICadastro.NomeCampoSequencial
		{
			get { return base.NomeCampoSequencial; }
			set { base.NomeCampoSequencial = value; }
		}
		#endregion
		#region ICadastro.Metodos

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

		/// <summary>
		/// campoInteiro is passed through as given and the code comes back as a string; how the
		/// next value is worked out is left to the base class.
		/// </summary>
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
		#endregion
		#region IAcessoBanco.Campos
		/// <summary>
		/// The IAcessoBanco connection settings below write directly to base state, so changing
		/// them here affects every other call on this instance.
		/// </summary>
		bool IAcessoBanco.TrabalharDesconectado
		{
			get { return base.TrabalharDesconectado; }
			set { base.TrabalharDesconectado = value; }
		}

		string IAcessoBanco.StringConexao
		{
			get { return base.StringConexao; }
			set { base.StringConexao = value; }
		}

		SqlConnection IAcessoBanco.Conexao
		{
			get { return base.Conexao; }
			set { base.Conexao = value; }
		}

		string IAcessoBanco.CamposListaRegistro
		{
			get { return base.CamposListaRegistro; }
			set { base.CamposListaRegistro = value; }
		}

		bool IAcessoBanco.ControleTransacionalViaSQLTransaction
		{
			get { return base.ControleTransacionalViaSQLTransaction; }
			set { base.ControleTransacionalViaSQLTransaction = value; }
		}

		bool IAcessoBanco.UtilizaConexaoMatriz
		{
			get { return base.UtilizaConexaoMatriz; }
			set { base.UtilizaConexaoMatriz = value; }
		}

		int IAcessoBanco.NumeroUnidadeNegocio
		{
			get { return base.NumeroUnidadeNegocio; }
			set { base.NumeroUnidadeNegocio = value; }
		}
		#endregion
		#region IAcessoBanco.Metodos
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

		/// <summary>
		/// The SQL text and parameter list go unchanged to the base ExecutaComando, and its int
		/// result is returned as is.
		/// </summary>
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

		/// <summary>
		/// IndiceInicial and IndiceFinal are forwarded as given; this wrapper does not check their
		/// order or range.
		/// </summary>
		DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
		{
			return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
		}

		string IAcessoBanco.RetornaStringConexaoAtual()
		{
			return base.RetornaStringConexaoAtual();
		}
		#endregion

		/// <summary>
		/// Returns null rather than an empty list when nothing matches, so callers must check for
		/// null before enumerating.
		/// </summary>
		public IEnumerable<ERetornoLog> ObtemLogDeAlerta(DateTime intervaloInicial, DateTime intervaloFinal, int tipoLogExportacao)
		{
			List<ERetornoLog> lstRetorno = null;
			// The day-first dd/MM/yyyy layout matches SQL Server CONVERT style 103 used in the
			// filter below, and InvariantCulture keeps '/' and ':' as literal separators instead
			// of the current culture's separators.
			string inicio = intervaloInicial.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
			string fim = intervaloFinal.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
			// BETWEEN includes both ends, so rows stamped exactly at intervaloInicial or
			// intervaloFinal are returned. tipoLogExportacao is an int, so only its digits reach
			// the filter text.
			this.Filtro = $"CLG_SEQUENCIAL = {tipoLogExportacao} AND LAP_DATA BETWEEN CONVERT(DATETIME,'{inicio}', 103) AND CONVERT(DATETIME,'{fim}', 103)";

			// Calls the inherited ListaRegistros with baixarNivelIsolamento set to false; the
			// Filtro assigned just above remains on the instance after this call.
			var dsLog = this.ListaRegistros(false);
			// The list is created only when a first table exists and holds at least one row; a
			// null DataSet, no tables or zero rows all fall through to the null return.
			if (dsLog != null && dsLog.Tables.Count > 0 && dsLog.Tables[0].Rows.Count > 0)
			{
				lstRetorno = new List<ERetornoLog>();

				foreach (DataRow item in dsLog.Tables[0].Rows)
				{
					lstRetorno.Add(MontaTO(item));
				}
			}

			return lstRetorno;
		}

		/// <summary>
		/// LAP_SEQUENCIAL, LAP_INFO and LAP_VERSAO_APP go through ToString, so a DBNull value
		/// becomes an empty string. Convert.ToDateTime throws on DBNull, so a row with a null
		/// LAP_DATA raises an exception instead of being skipped.
		/// </summary>
		internal ERetornoLog MontaTO(DataRow drAtual)
		{
			return new ERetornoLog
			{
				Codigo = drAtual["LAP_SEQUENCIAL"].ToString(),
				Msg = drAtual["LAP_INFO"].ToString(),
				DataHora = Convert.ToDateTime(drAtual["LAP_DATA"]),
				Versao = drAtual["LAP_VERSAO_APP"].ToString(),
			};
		}
	}
}
