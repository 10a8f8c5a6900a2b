/*
 * Stores firmware update requests in tbSolicitaUpdtFirmViaCloud and reads them back, keeping each
 * request's scale list as JSON text in one column. It also reads download-monitoring rows and
 * finds a stored software file by its CRC. Both constructors run ConstroiClasse, which points the
 * base class's SQLObj, Tabela and Chave at the request table, so the inherited record and query
 * methods work on that table. The ICadastro and IAcessoBanco members add no logic of their own and
 * pass every call and property straight to the base class.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using talnevan.lmp.comuns.TOs;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
	public class AtualizacaoFirmwareNegocio : AbstractNegocio, IAtualizacaoFirmwareNegocio, ICadastro, IAcessoBanco
	{
		/// <summary>
		/// The shown methods take their request as a parameter and never read this property; each
		/// constructor only sets it to a new empty instance.
		/// </summary>
		public SolicitacaoUpdateTO solicitacaoUpdateTO { get; set; }

		public override void AtualizaDados(DataSet dados)
		{
			throw new NotImplementedException();
		}

		public string Exibe(string codigo)
		{
			throw new NotImplementedException();
		}

		public override void LimpaCampos()
		{
			throw new NotImplementedException();
		}

		protected override SqlParameter[] ObtemParametros()
		{
			return null;
		}

		/// <summary>
		/// Has to run in every constructor, because the inherited navigation and listing methods
		/// build their SQL from Tabela and Chave, which are taken here from the table descriptor.
		/// </summary>
		private void ConstroiClasse()
		{
			solicitacaoUpdateTO = new SolicitacaoUpdateTO();
			SQLObj = new tbSolicitaUpdtFirmViaCloud();
			Tabela = SQLObj.Nome;
			Chave = SQLObj.Identity;
		}

		/// <summary>
		/// The unit number goes to the base constructor before the table is set up.
		/// </summary>
		public AtualizacaoFirmwareNegocio(int unidadeNegocio) : base(unidadeNegocio)
		{
			ConstroiClasse();
		}

		public AtualizacaoFirmwareNegocio()
		{
			ConstroiClasse();
		}

		public void InserePedidoAtualizacao(SolicitacaoUpdateTO solicitacao)
		{
			// SerializeObject turns a null Balancas into the text "null", not a C# null, so the ??
			// DBNull fallback below is not reached and the column stores that text; MontaTO later
			// reads it back as a null list.
			string balancas = JsonConvert.SerializeObject(solicitacao.Balancas);
			// Only the JSON travels as a parameter, while Situacao and the order number are
			// written into the SQL text as integers. For example, situation 2 and order 15 give
			// "VALUES (@balancas,2,15)". SUF_CODIGO and SUF_DATA_SOLICITACAO are left out here,
			// but MontaTO reads both with Convert, which fails on DBNull, so the table itself has
			// to fill them.
			string insert = string.Format("INSERT INTO tbSolicitaUpdtFirmViaCloud (SUF_BALANCAS,SUF_SITUACAO,SFU_NUMERO_PEDIDO_MGV7) VALUES (@balancas,{0},{1})", (int)solicitacao.Situacao, solicitacao.NumeroPedidoEnvioMGV);
			Executa(insert, new SqlParameter[] { new SqlParameter("@balancas", (object)balancas ?? DBNull.Value) }, true);
		}

		///Atualiza situacao da Solicitação de update
		public void AtualizaPedidoUpdateFirmware(SolicitacaoUpdateTO solicitacao)
		{
			// All three columns are overwritten from the TO, so a caller that only means to change
			// Situacao must still pass the current Balancas and order number. The row is matched
			// by Codigo, and if no row has that code nothing changes and nothing is reported.
			string balancas = JsonConvert.SerializeObject(solicitacao.Balancas);
			string update = string.Format("UPDATE tbSolicitaUpdtFirmViaCloud SET SUF_BALANCAS = @balancas, SUF_SITUACAO = {0}, SFU_NUMERO_PEDIDO_MGV7 = {1} WHERE SUF_CODIGO = {2}", (int)solicitacao.Situacao, solicitacao.NumeroPedidoEnvioMGV, solicitacao.Codigo);
			this.Executa(update, new SqlParameter[] { new SqlParameter("@balancas", (object)balancas ?? DBNull.Value) }, true);
		}

		public List<object> ConsultaMonitoramentos()
		{
			// The list stays null only when the DataSet comes back with no tables. A table with no
			// rows gives an empty list instead, so callers have to handle both cases.
			List<object> retorno = null;
			string select = $"SELECT * FROM tbMonitoramentoDownload";
			DataSet ds = Seleciona(select);
			if (ds.Tables.Count > 0)
			{
				retorno = new List<object>();
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					// Every element is a MonitoramentoDownloadTO, even though the list is typed as
					// object.
					retorno.Add(MontaTOMonitoramento(dr));
				}
			}
			return retorno;
		}

		/// <summary>
		/// Monta o TO com base em um DataRow.
		/// </summary>
		private MonitoramentoDownloadTO MontaTOMonitoramento(DataRow drAtual)
		{
			// Every column goes through Convert. A DBNull in a number or date column throws, while
			// the string columns turn DBNull into an empty string.
			MonitoramentoDownloadTO to = new MonitoramentoDownloadTO();
			// The cast to the enum does no range check, so an unknown product number still
			// produces an enum value.
			to.Produto = (priralix.iot.cloud.prix.core.Enums.EnumProdutoTALNEVAN)Convert.ToInt32(drAtual["MVS_PRODUTO_ID"]);
			to.DataUltimaVefificacao = Convert.ToDateTime(drAtual["MVS_DATA_ULTIMA_VERIFICACAO"]);
			to.UltimaVersaoDownload = Convert.ToString(drAtual["MVS_ULTIMA_VERSAO_DOWNLOAD"]);
			to.TipoMonitoramento = Convert.ToInt32(drAtual["MVS_TIPO_MONITORAMENTO"]);
			to.StatusMonitoramento = Convert.ToInt32(drAtual["MVS_STATUS_MONITORAMENTO"]);
			to.DataSolicitacaoMonitoramento = Convert.ToDateTime(drAtual["MVS_DATA_SOLICITACAO_MONITORAMENTO"]);
			to.DadosDMP = Convert.ToString(drAtual["MVS_DADOS_DMP"]);
			to.Assinatura = Convert.ToInt32(drAtual["MVS_ASSINATURA"]);
			to.Loja = Convert.ToInt32(drAtual["MVS_LOJA"]);
			to.EnderecoBalancaLoja = Convert.ToInt32(drAtual["MVS_ENDERECO_BALANCA_LOJA"]);
			to.RequisicaoMsg = Convert.ToString(drAtual["MVS_REQUISICAO_MSG"]);
			to.StatusCloud = Convert.ToInt32(drAtual["MVS_STATUS_CLOUD"]);
			// This property is filled from the MVS_RESPOSTA_CLOUD column.
			to.VersaoVerificadaPelaCloud = Convert.ToString(drAtual["MVS_RESPOSTA_CLOUD"]);
			return to;
		}

		public List<SolicitacaoUpdateTO> ConsultaPedidosAtualizacao()
		{
			// Follows the same rule as ConsultaMonitoramentos: null when there is no table, an
			// empty list when there are no rows.
			List<SolicitacaoUpdateTO> retorno = null;
			string select = $"SELECT * FROM tbSolicitaUpdtFirmViaCloud";
			DataSet ds = Seleciona(select);
			if (ds.Tables.Count > 0)
			{
				retorno = new List<SolicitacaoUpdateTO>();
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					retorno.Add(MontaTO(dr));
				}
			}
			return retorno;
		}

		/// <summary>
		/// Monta o TO com base em um DataRow.
		/// </summary>
		internal SolicitacaoUpdateTO MontaTO(DataRow drAtual)
		{
			// Reverses InserePedidoAtualizacao. The JSON text becomes the scale list again, and
			// the stored integer is cast back to EnumSituacaoUpdateFirmware.
			SolicitacaoUpdateTO to = new SolicitacaoUpdateTO();
			to.Codigo = Convert.ToInt32(drAtual["SUF_CODIGO"]);
			to.Balancas = JsonConvert.DeserializeObject<List<BalancaUpdateTO>>(Convert.ToString(drAtual["SUF_BALANCAS"]));
			to.Data = Convert.ToDateTime(drAtual["SUF_DATA_SOLICITACAO"]);
			to.Situacao = (EnumSituacaoUpdateFirmware)Convert.ToInt32(drAtual["SUF_SITUACAO"]);
			to.NumeroPedidoEnvioMGV = Convert.ToInt32(drAtual["SFU_NUMERO_PEDIDO_MGV7"]);
			return to;
		}

		public object ObtemSoftwareDoBancoInterface(string cRC)
		{
			// Gives the same result as ObtemSoftwareDoBanco, typed as object.
			return ObtemSoftwareDoBanco(cRC);
		}

		public VersaoSoftwareTO ObtemSoftwareDoBanco(string cRC)
		{
			// When no row's CRC matches, the caller gets this empty TO back, with Arquivo and
			// NomeArquivo still unset.
			VersaoSoftwareTO vsTo = new VersaoSoftwareTO();

			string select = "SELECT * FROM tbVersaoSoftware";
			// Reads the whole table and filters in memory, not in SQL.
			DataSet ds = base.Seleciona(select, null, true, false);

			if (ds.Tables.Count > 0)
			{
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					// The comparison is exact and case-sensitive, so "ab12" does not match "AB12".
					// If several rows match, each one overwrites the one before, and the last
					// match wins.
					if (dr["VSF_CRC"].ToString() == cRC)
					{
						// The direct cast throws when VSF_ARQUIVO is DBNull in a matching row.
						vsTo.Arquivo = (byte[])dr["VSF_ARQUIVO"];
						vsTo.NomeArquivo = dr["VSF_NOME_ARQUIVO"].ToString();
					}
				}
			}
			return vsTo;
		}
		/// <summary>
		/// Explicit interface members. Reads and writes through ICadastro land on the base fields,
		/// so they share state with ConstroiClasse and the inherited methods.
		/// </summary>
		int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }
		string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
		bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
		string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
		string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
		Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
		string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
		string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
		string ICadastro.Join { get => base.Join; set => base.Join = value; }
		string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
		bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
		bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
		string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }

		/// <summary>
		/// The ICadastro navigation, listing and code methods below forward unchanged to their base
		/// versions and pass the caller's transaction through.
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
		/// The IAcessoBanco connection settings are the base fields themselves, so a change made
		/// through the interface applies to every later query in this instance.
		/// </summary>
		bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
		string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
		SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
		string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
		bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
		bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
		int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }

		/// <summary>
		/// The IAcessoBanco methods below each forward to the base method of the same name with the
		/// same arguments.
		/// </summary>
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
