/*
 * Loads, validates, saves and deletes conservation text records in table tbConservacao, keyed by
 * CNS_CODIGO, and keeps the current record as mutable fields on the instance. Records come in
 * through the AtualizaDados overloads. ValidaSalvar then normalizes them to lines of 56
 * characters, at most 10, before base saving sends the values built by ObtemParametros. Deleting
 * runs in one transaction: scale links are removed and items are detached before the base delete.
 * The query, export and report methods rebuild ConservacaoTO objects or tables from the same named
 * selects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
	public class ConservacaoNegocio : AbstractNegocio, IConsultaRelatorioNegocio, IInformacoesEntidade, IExportaDadosBalancaFTP
	{
		/// <summary>
		/// Current record state. FData starts at the moment of construction, and LimpaCampos resets
		/// it to the current time as well.
		/// </summary>
		private string FObservacao = string.Empty;
		private string FDados = string.Empty;
		private int FNumeroLinhas = 0;
		private DateTime FData = DateTime.Now;
		/// <summary>
		/// Cache of formatted display strings keyed by code text, filled by Exibe on first lookup
		/// and reused afterwards.
		/// </summary>
		private Dictionary<string, string> FConservacaoDetalhada = new Dictionary<string, string>();
		private BalancaConservacaoNegocio FBalancaConservacao;

		/// <summary>
		/// Created on first access with this instance's unit number and linked to this object, so
		/// later calls reuse the same instance.
		/// </summary>
		private BalancaConservacaoNegocio BalancaConservacao
		{
			get
			{
				if (FBalancaConservacao == null)
				{
					FBalancaConservacao = new BalancaConservacaoNegocio(base.NumeroUnidadeNegocio);
					FBalancaConservacao.Link(this);
				}
				return FBalancaConservacao;
			}
		}

		public string Observacao
		{
			get
			{
				return FObservacao;
			}
			set
			{
				FObservacao = value;
			}
		}

		public string Dados
		{
			get
			{
				return FDados;
			}
			set
			{
				FDados = value;
			}
		}

		public int NumeroLinhas
		{
			get
			{
				return FNumeroLinhas;
			}
			set
			{
				FNumeroLinhas = value;
			}
		}

		public DateTime Data
		{
			get
			{
				return FData;
			}
			set
			{
				FData = value;
			}
		}

        /// <summary>
        /// Returns the cached string when present; otherwise loads the record by code, wraps its
        /// text at 56 columns with up to 10 lines, and fills a translated template with code, line
        /// count and the first three lines. A non-numeric code makes Convert.ToInt32 throw.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FConservacaoDetalhada.ContainsKey(codigo))
            {
                return FConservacaoDetalhada[codigo];
            }
            else
            {
                var conservacaoTO = SelecionaPorCodigo(Convert.ToInt32(codigo));
                string conservacaoDetalhada;

                String dadosFormatados = Formatacao.InsereQuebraDeLinha(conservacaoTO.Dados, 56, 10, "\r\n");
                string[] linha = dadosFormatados.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // Padding to 10 entries keeps linha[1] and linha[2] valid for short text: a
                // one-line text splits into 1 entry and is filled up to 10.
                if (linha.Length < 10)
                {
                    linha = Formatacao.PreencheLinhasRestantesVazia(linha.Length, linha, 10);
                }

                conservacaoDetalhada = String.Format(TraducaoAlnolor.TraduzTagCache(86508, ""), conservacaoTO.Codigo, conservacaoTO.NumeroLinhas, linha[0], linha[1], linha[2]);
                FConservacaoDetalhada.Add(codigo, conservacaoDetalhada);
                return conservacaoDetalhada;
            }
        }

        /// <summary>
        /// Table and key names used by the base class for every select and command.
        /// </summary>
        private void ConstroiClasse()
		{
			Tabela = "tbConservacao";
			base.Chave = "CNS_CODIGO";
		}
		public ConservacaoNegocio(int numeroUnidade)
			: base(numeroUnidade)
		{
			ConstroiClasse();
		}
		public ConservacaoNegocio()
		{
			ConstroiClasse();
		}

		/// <summary>
		/// Reads only the first row of the first table; an empty table clears the fields instead.
		/// The data-updated event is raised in both cases.
		/// </summary>
		public override void AtualizaDados(DataSet dados)
		{
			if (dados.Tables[0].Rows.Count > 0)
			{
				DataRow dr = dados.Tables[0].Rows[0];
				Codigo = dr["CNS_CODIGO"].ToString();
				Observacao = Convert.ToString(dr["CNS_OBSERVACAO"]);
				Dados = Convert.ToString(dr["CNS_DADOS"]);
				NumeroLinhas = Convert.ToInt32(dr["CNS_NUMERO_LINHAS"]);  
				Data = Convert.ToDateTime(dr["CND_DATA"]);
			}
			else
				LimpaCampos();

			ChamaEventoDadoAtualizado();
		}

		/// <summary>
		/// A null TO leaves the current state unchanged and raises no event, unlike the DataSet
		/// overload.
		/// </summary>
		public void AtualizaDados(ConservacaoTO conservacaoTO)
		{
			if (conservacaoTO != null)
			{
				Codigo = conservacaoTO.Codigo;
				Observacao = conservacaoTO.Observacao;
				NumeroLinhas = conservacaoTO.NumeroLinhas;              
				Dados = conservacaoTO.Dados;
				Data = conservacaoTO.Data;
			}
		}

		public override void LimpaCampos()
		{
			Codigo = string.Empty;
			Observacao = string.Empty;
			Dados = string.Empty;
			NumeroLinhas = 0;
			Data = DateTime.Now;
			ChamaEventoCadastroVazio();
		}

		/// <summary>
		/// Parameter names mirror the column names, including CND_DATA for the date. The same array
		/// is also sent by ExcluiRelacionamentoBalanca.
		/// </summary>
		protected override SqlParameter[] ObtemParametros()
		{
			SqlParameter[] parametros = new SqlParameter[5];
			parametros[0] = new SqlParameter("@CNS_CODIGO", Codigo);
			parametros[1] = new SqlParameter("@CNS_OBSERVACAO", Observacao);
			parametros[2] = new SqlParameter("@CNS_DADOS", Dados);
			parametros[3] = new SqlParameter("@CNS_NUMERO_LINHAS", NumeroLinhas);			
			parametros[4] = new SqlParameter("@CND_DATA", Data);
			return parametros;
		}

		/// <summary>
		/// After the base update, the scale relation for this code is set to PreparandoRemocao;
		/// Codigo must parse as an integer here.
		/// </summary>
		internal override void Atualiza()
		{
			base.Atualiza();
			BalancaConservacao.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.PreparandoRemocao);
		}

		/// <summary>
		/// Order matters: the line count is recomputed from the text before the required-field
		/// check, so NumeroLinhas &gt; 0 reflects the current Dados.
		/// </summary>
		public override void ValidaSalvar()
		{
			if (Dados != null)
            NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, Dados);

			if (!CamposObrigatoriosPreenchidos())
			{
				// Remote loads report invalid data together with the code; interactive use gets
				// the generic required-field error.
				if (Funcoes.VerificaSeCargaRemota())
					throw new DadosInvalidosException("48504", Codigo);
				else
					throw new CampoObrigatorioException("998");
			}					

			// Codes outside 1..9999 are rejected and cleared before throwing.
			if (!ValidaCodigo(1, 9999))
			{
				Codigo = string.Empty;
				throw new DadosInvalidosException("12999");
			}

			// The padded text is what gets stored. The rewrapped copy is only used to check the
			// 10-line, 56-column limit.
			Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(Dados, 56, "\r\n");
			string dados = Formatacao.InsereQuebraDeLinha(Dados, 56, NumeroLinhas, "\r\n");
			if (!Validador.TamanhoMaximoPermitido(dados, 10, 56))
				throw new DadosInvalidosException("12998"); 

			// The save time overrides any date set by the caller.
			Data = DateTime.Now;

			base.ValidaSalvar();
		}

		/// <summary>
		/// A record needs a non-empty code, text that is not only whitespace, and a positive line
		/// count.
		/// </summary>
		private bool CamposObrigatoriosPreenchidos()
		{
			return (!Codigo.Equals(string.Empty) &&
			 	   !Dados.Trim().Equals(string.Empty) &&
				   NumeroLinhas > 0 &&                   
				   Data != null);
		}

		public void ExcluiRelacionamentoBalanca()
		{
			SqlParameter[] parametros = ObtemParametros();
			Executa("excluirRelacionamentoBalanca", parametros, false);
		}

		/// <summary>
		/// Steps inside one transaction: remove scale links, load the items that use this
		/// conservation and detach them, then run the base delete. A false result from the base
		/// delete rolls everything back. The connection is closed in finally on every path.
		/// </summary>
		public override bool Exclui()
		{
			TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
			// The item object comes from the same transaction facade as this instance.
			ItemNegocio itemNegocio = transacao.Fabrica<ItemNegocio>(this.NumeroUnidadeNegocio);
			try
			{
				AbreConexao();
				transacao.BeginTransaction();
				ExcluiRelacionamentoBalanca();
				itemNegocio.CodConservacao = Convert.ToInt32(Codigo);
				List<AbstractTO> listaItems = itemNegocio.SelecionaTOsPorConservacao();
				itemNegocio.DesassociaConservacao(listaItems, Codigo);
				if (!base.Exclui())
				{
					transacao.RollBackTransaction();
					return false;
				}
				transacao.CommitTransaction();
			}
			catch (SqlException ex)
			{
				transacao.RollBackTransaction();
				LoggerApp.GeraLog(LoggerApp.CategoriaLogAplicacao.Error, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				TrataErro(ex);
				return false;
			}
			catch (Exception ex)
			{
				transacao.RollBackTransaction();
				LoggerApp.GeraLog(LoggerApp.CategoriaLogAplicacao.Error, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				MensagemErroCadastro = ex.Message;
				ChamaErroEvento();
				return false;
			}
			finally
			{
				FinalizaConexao();
			}
			return true;
		}

		#region Selecionar

		/// <summary>
		/// Also slices Dados into ten fixed 56-character fields. PadRight keeps each Substring in
		/// range. For example, 60 characters of text give Linha1 = chars 0–55 and Linha2 = chars
		/// 56–59 plus 52 spaces. Text past 560 characters lands in no field.
		/// </summary>
		public override List<AbstractTO> SelecionaTOs()
		{
			List<AbstractTO> listaConservacaoTO = new List<AbstractTO>();
			DataSet dsConservacoes = Seleciona("selecionarTodos");
			if (dsConservacoes.Tables.Count > 0)
			{
				foreach (DataRow drAtual in dsConservacoes.Tables[0].Rows)
				{
					ConservacaoTO conservacaoTO = new ConservacaoTO();
					conservacaoTO.Codigo = drAtual["CNS_CODIGO"].ToString();
					conservacaoTO.Dados = Convert.ToString(drAtual["CNS_DADOS"]);
					conservacaoTO.Observacao = Convert.ToString(drAtual["CNS_OBSERVACAO"]);
					conservacaoTO.Data = Convert.ToDateTime(drAtual["CND_DATA"]);
					conservacaoTO.NumeroLinhas = Convert.ToInt32(drAtual["CNS_NUMERO_LINHAS"]);
					conservacaoTO.Linha1 = conservacaoTO.Dados.PadRight(56).Substring(0, 56);
					conservacaoTO.Linha2 = conservacaoTO.Dados.PadRight(112).Substring(56, 56);
					conservacaoTO.Linha3 = conservacaoTO.Dados.PadRight(168).Substring(112, 56);
					conservacaoTO.Linha4 = conservacaoTO.Dados.PadRight(224).Substring(168, 56);
					conservacaoTO.Linha5 = conservacaoTO.Dados.PadRight(280).Substring(224, 56);
					conservacaoTO.Linha6 = conservacaoTO.Dados.PadRight(336).Substring(280, 56);
					conservacaoTO.Linha7 = conservacaoTO.Dados.PadRight(392).Substring(336, 56);
					conservacaoTO.Linha8 = conservacaoTO.Dados.PadRight(448).Substring(392, 56);
					conservacaoTO.Linha9 = conservacaoTO.Dados.PadRight(504).Substring(448, 56);
					conservacaoTO.Linha10 = conservacaoTO.Dados.PadRight(560).Substring(504, 56);
					listaConservacaoTO.Add(conservacaoTO);
				}
			}
			return listaConservacaoTO;
		}

		/// <summary>
		/// Returns null when the select yields no table, and otherwise a list that leaves out codes
		/// found in listaAssociacaoEntidade. The progress bar advances once per row, skipped rows
		/// included.
		/// </summary>
		public List<ConservacaoTO> ConsultaConservacoesNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
		{
			List<ConservacaoTO> listaConservacaoTO = null;
			DataSet dsConservacoes = Seleciona("selecionarConservacaoNaoAssociadas");
			if (dsConservacoes.Tables.Count > 0)
			{
				listaConservacaoTO = new List<ConservacaoTO>();
				foreach (DataRow drAtual in dsConservacoes.Tables[0].Rows)
				{
					BarraProgresso.IncrementaProgresso();
					if (!listaAssociacaoEntidade.Contains(drAtual["CNS_CODIGO"].ToString()))
					{
						ConservacaoTO conservacaoTO = new ConservacaoTO();
						conservacaoTO.Codigo = drAtual["CNS_CODIGO"].ToString();
						conservacaoTO.Dados = Convert.ToString(drAtual["CNS_DADOS"]);
						if (drAtual["CNS_OBSERVACAO"] != null)
						{
							conservacaoTO.Observacao = Convert.ToString(drAtual["CNS_OBSERVACAO"]);
						}
						conservacaoTO.Data = Convert.ToDateTime(drAtual["CND_DATA"]);
						conservacaoTO.NumeroLinhas = Convert.ToInt32(drAtual["CNS_NUMERO_LINHAS"]);
						listaConservacaoTO.Add(conservacaoTO);
					}
				}
			}
			return listaConservacaoTO;
		}

		public List<AbstractTO> ConsultaConservacoesAssociadasBalanca(int codigoBalanca, string query)
		{
			List<AbstractTO> listaConservacaoTO = null;
			SqlParameter[] parametros = new SqlParameter[1];
			parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
			DataSet dsConservacoes = Seleciona(query, parametros);
			if (dsConservacoes.Tables.Count > 0)
			{
				listaConservacaoTO = new List<AbstractTO>();
				foreach (DataRow drAtual in dsConservacoes.Tables[0].Rows)
				{
					ConservacaoTO conservacaoTO = new ConservacaoTO();
					conservacaoTO.Codigo = drAtual["CNS_CODIGO"].ToString();
					conservacaoTO.Dados = Convert.ToString(drAtual["CNS_DADOS"]);
					if (drAtual["CNS_OBSERVACAO"] != null)
					{
						conservacaoTO.Observacao = Convert.ToString(drAtual["CNS_OBSERVACAO"]);
					}
					conservacaoTO.Data = Convert.ToDateTime(drAtual["CND_DATA"]);
					conservacaoTO.NumeroLinhas = Convert.ToInt32(drAtual["CNS_NUMERO_LINHAS"]);
					listaConservacaoTO.Add(conservacaoTO);
				}
			}
			return listaConservacaoTO;
		}
		
		/// <summary>
		/// Returns an empty TO when no row matches. If several rows came back, the last one would
		/// win.
		/// </summary>
		public ConservacaoTO SelecionaPorCodigo(int codConservacao)
		{
			ConservacaoTO conservacaoTO = new ConservacaoTO();

			SqlParameter[] parametros = new SqlParameter[1];
			parametros[0] = new SqlParameter("@CNS_CODIGO", codConservacao);

			DataSet dsConservacoes = Seleciona("selecionarPorCodigo", parametros);
			if (dsConservacoes.Tables.Count > 0)
			{
				foreach (DataRow drAtual in dsConservacoes.Tables[0].Rows)
				{
					conservacaoTO = new ConservacaoTO();
					conservacaoTO.Codigo = drAtual["CNS_CODIGO"].ToString();
					conservacaoTO.Dados = Convert.ToString(drAtual["CNS_DADOS"]);
					if (drAtual["CNS_OBSERVACAO"] != null)
					{
						conservacaoTO.Observacao = Convert.ToString(drAtual["CNS_OBSERVACAO"]);
					}
					conservacaoTO.Data = Convert.ToDateTime(drAtual["CND_DATA"]);
					conservacaoTO.NumeroLinhas = Convert.ToInt32(drAtual["CNS_NUMERO_LINHAS"]);
				}
			}
			return conservacaoTO;
		}

		/// <summary>
		/// Maps one row without splitting the text into the Linha fields.
		/// </summary>
		public ConservacaoTO MontaTO(DataRow drAtual)
		{
			ConservacaoTO conservacaoTO = new ConservacaoTO();
			conservacaoTO.Codigo = drAtual["CNS_CODIGO"].ToString();
			conservacaoTO.Dados = Convert.ToString(drAtual["CNS_DADOS"]);
			conservacaoTO.Observacao = Convert.ToString(drAtual["CNS_OBSERVACAO"]);
			conservacaoTO.Data = Convert.ToDateTime(drAtual["CND_DATA"]);
			conservacaoTO.NumeroLinhas = Convert.ToInt32(drAtual["CNS_NUMERO_LINHAS"]);
			return conservacaoTO;
		}

		/// <summary>
		/// Dictionary.Add throws ArgumentException if the select returns the same code twice.
		/// </summary>
		public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
		{
			ConservacaoTO conservacaoTO;
			IDictionary<string, AbstractTO> dicionario = new Dictionary<string, AbstractTO>();
			DataSet dsConservacoes = Seleciona("selecionarTodos");
			if (dsConservacoes.Tables.Count > 0)
			{
				foreach (DataRow drAtual in dsConservacoes.Tables[0].Rows)
				{
					conservacaoTO = new ConservacaoTO();
					conservacaoTO = MontaTO(drAtual);
					dicionario.Add(conservacaoTO.Codigo, conservacaoTO);
				}
			}
			return dicionario;
		}
		#endregion

		#region EXPORTACAO
		/// <summary>
		/// Exports every record, including the ten line fields filled by SelecionaTOs.
		/// </summary>
		public void ExportaConservacao(ExportaArquivoTO exportaArquivoTO)
		{
			Negocio.Exportacao.ExportacaoConservacao exportacaoParaArquivo = new Negocio.Exportacao.ExportacaoConservacao(exportaArquivoTO, new Negocio.Exportacao.LayoutArquivoConservacao(), this.NumeroUnidadeNegocio);

			List<AbstractTO> listaConservacaoTO = SelecionaTOs();

			exportacaoParaArquivo.Exporta(listaConservacaoTO);
		}

		/// <summary>
		/// Exports the given list as it is, without querying.
		/// </summary>
		public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
		{
			Negocio.Exportacao.ExportacaoConservacao exportacaoParaArquivo = new Negocio.Exportacao.ExportacaoConservacao(exportaArquivoTO, new Negocio.Exportacao.LayoutArquivoConservacao(), this.NumeroUnidadeNegocio);

			exportacaoParaArquivo.Exporta(lista);
		}
		#endregion

		#region RELATORIOS
		/// <summary>
		/// The filter is not used; every record is returned. On error the exception is rethrown
		/// when ChamaErroEvento returns false; otherwise null is returned.
		/// </summary>
		public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
		{
			try
			{
				return AjustaDataTable(Seleciona("selecionarTodos"));
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(LoggerApp.CategoriaLogAplicacao.Error, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				MensagemErroCadastro = ex.Message;
				if (!ChamaErroEvento())
					throw ex;
				return null;
			}
		}

		/// <summary>
		/// Renames columns in place and rewraps each row's text into 56-character lines joined by
		/// "\r\n", so the DataSet passed in is changed.
		/// </summary>
		private DataTable AjustaDataTable(DataSet dsConservacoes)
		{
			dsConservacoes.Tables[0].Columns["CNS_CODIGO"].ColumnName = "Codigo";			
			dsConservacoes.Tables[0].Columns["CNS_DADOS"].ColumnName = "Dados";
			dsConservacoes.Tables[0].Columns["CND_DATA"].ColumnName = "Data";

			foreach (DataRow dr in dsConservacoes.Tables[0].Rows)
			{
				string dados = dr["Dados"].ToString();
				int linhas = Formatacao.CalculaNumeroLinhas(56, dados);
				dr["Dados"] = Formatacao.InsereQuebraDeLinha(dados, 56, linhas, "\r\n");
			}

			return dsConservacoes.Tables[0];
		}  
		#endregion

		#region TelaPreparacao
		public void MarcaConservacoesParaAtualizadas(int balanca, DateTime dataPreparacao)
		{
			SqlParameter[] parametros = new SqlParameter[2];
			parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
			parametros[1] = new SqlParameter("@DATA", dataPreparacao);		
			Executa("marcarConservacoesAtualizadas", parametros, false);
		}
		#endregion

	}
}
