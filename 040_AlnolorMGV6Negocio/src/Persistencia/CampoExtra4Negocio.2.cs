using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comunicacao.CampoExtra4;
using Alnolor.MGV6.Comunicacao.Interface;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Negocio.Persistencia.Base;
using Alnolor.Rtf;

namespace Alnolor.MGV6.Negocio.Persistencia
{
	public class CampoExtra4Negocio : AbstractNegocio, IConsultaRelatorioNegocio, IExportaDadosBalancaFTP,
	                                  IInformacoesEntidade
	{
		public CampoExtra4TO FCampoExtra4TO;

		private void ConstroiClasse()
		{
			FCampoExtra4TO = new CampoExtra4TO();
			SQLObj = new tbCE4();
			Tabela = SQLObj.Nome;
			Chave = SQLObj.Identity;
		}

		private readonly Dictionary<string, string> FCampoExtra4Detalhado = new Dictionary<string, string>();

		public CampoExtra4Negocio()
		{
			ConstroiClasse();
		}

		public CampoExtra4Negocio(int unidadeNegocio) : base(unidadeNegocio)
		{
			ConstroiClasse();
		}

		public override void AtualizaDados(DataSet dados)
		{
			if (dados.Tables[0].Rows.Count > 0)
			{
				DataRow dr = dados.Tables[0].Rows[0];
				Codigo = dr["CE4_CODIGO"].ToString();
				FCampoExtra4TO = MontaTO(dr);
			}
			else
			{
				LimpaCampos();
			}
			ChamaEventoDadoAtualizado();
		}

		public void AtualizaDados(CampoExtra4TO campoExtra4TO)
		{
			if (campoExtra4TO != null)
			{
				Codigo = campoExtra4TO.Codigo;
				FCampoExtra4TO.Codigo = campoExtra4TO.Codigo;
				FCampoExtra4TO.Observacao = campoExtra4TO.Observacao;
				FCampoExtra4TO.NumeroLinhas = campoExtra4TO.NumeroLinhas;
				FCampoExtra4TO.Dados = campoExtra4TO.Dados;
				FCampoExtra4TO.Data = campoExtra4TO.Data;
			}
		}

		public override void LimpaCampos()
		{
			FCampoExtra4TO = new CampoExtra4TO();
			Codigo = string.Empty;
			ChamaEventoCadastroVazio();
		}

		#region Acesso Banco de Dados

		protected override SqlParameter[] ObtemParametros()
		{
			var parametros = new[]
			{
				new SqlParameter(TabelaBase.GetParametro("CE4_CODIGO"), FCampoExtra4TO.Codigo),
				new SqlParameter(TabelaBase.GetParametro("CE4_DADOS"), FCampoExtra4TO.Dados),
				new SqlParameter(TabelaBase.GetParametro("CE4_DATA"), FCampoExtra4TO.Data),
				new SqlParameter(TabelaBase.GetParametro("CE4_NUMERO_LINHAS"), FCampoExtra4TO.NumeroLinhas),
                new SqlParameter(TabelaBase.GetParametro("CE4_OBSERVACAO"), FCampoExtra4TO.Observacao)
			};

			return parametros;
		}

		#endregion

		#region Regras de Negócio

		public override void ValidaSalvar()
		{
			if (FCampoExtra4TO.Dados != null)
			{
				// Remote loads are rejected past 280 characters, which is five lines of 56; local
				// edits go on to the line-count check further down instead.
				if (Funcoes.VerificaSeCargaRemota() &&
				    FCampoExtra4TO.Dados.Length > 280)
					throw new DadosInvalidosException("14260", Codigo);
                // Recomputed from the text on every save, so any stored line count is replaced by
                // the count of 56-character lines in Dados; this must run before the
                // required-field and five-line checks, which read it.
                FCampoExtra4TO.NumeroLinhas =
                    Formatacao.CalculaNumeroLinhas(56, FCampoExtra4TO.Dados);
			}
			// A blank code, blank Dados or a line count of zero or less fails here, with a
			// different message depending on whether this is a remote load.
			if (ValidaCamposObrigatorios())
			{
				if (Funcoes.VerificaSeCargaRemota())
					throw new DadosInvalidosException("14255", Codigo);
				throw new CampoObrigatorioException("998");
			}
			if (!ValidaCodigo(1, 999999))
				throw new DadosInvalidosException("5500");
			if (FCampoExtra4TO.NumeroLinhas > 5)
				throw new DadosInvalidosException("14207");

            // Each line is padded with spaces on the right to 56 characters before the line breaks
            // are placed, so the stored text keeps a fixed width per line.
            FCampoExtra4TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(FCampoExtra4TO.Dados, 56, "\r\n");

            var preencheDados = Formatacao.InsereQuebraDeLinha(FCampoExtra4TO.Dados, 56, FCampoExtra4TO.NumeroLinhas, "\r\n");
            // Checks the broken-up text against the hard limit of five lines of 56 characters; the
            // earlier NumeroLinhas check alone does not look at line lengths.
            if (!Validador.TamanhoMaximoPermitido(preencheDados, 5, 56))
				throw new DadosInvalidosException("14208");

            // Stamped only after every check has passed, so a rejected save leaves Data unchanged.
            FCampoExtra4TO.Data = DateTime.Now;
            base.ValidaSalvar();
		}

		private bool ValidaCamposObrigatorios()
		{
			// Codigo and Dados are trimmed without a null check, so a null in either throws
			// instead of reporting a missing field.
			if (FCampoExtra4TO.Codigo.Trim().Equals(String.Empty) ||
			    FCampoExtra4TO.Dados.Trim().Equals(String.Empty) ||
			    FCampoExtra4TO.NumeroLinhas <= 0)
				return true;
			return false;
		}

		#endregion

		#region Consultas

		public override List<AbstractTO> SelecionaTOs()
		{
			var res = new List<AbstractTO>();
			var retorno = Seleciona(SQLObj.QuerySelecionaTodos);
			if (retorno.Tables.Count > 0)
			{
				foreach (DataRow dr in retorno.Tables[0].Rows)
				{
					res.Add(MontaTO(dr));
				}
			}
			return res;
		}


		internal CampoExtra4TO MontaTO(DataRow drAtual)
		{
			var to = new CampoExtra4TO();
			to.Codigo = drAtual["CE4_CODIGO"].ToString();
			to.Dados = Convert.ToString(drAtual["CE4_DADOS"]);
			to.Data = Convert.ToDateTime(drAtual["CE4_DATA"]);
			to.NumeroLinhas = Convert.ToInt32(drAtual["CE4_NUMERO_LINHAS"]);
            to.Observacao = Convert.ToString(drAtual["CE4_OBSERVACAO"]);
			// Dados is cut into fixed 56-character slices, padding first so Substring never runs
			// past the end; a 60-character text gives Linha1 as the first 56 characters, Linha2 as
			// the last 4 plus 52 spaces, and Linha3 to Linha5 as blanks.
			to.Linha1 = to.Dados.PadRight(56).Substring(0, 56);
			to.Linha2 = to.Dados.PadRight(112).Substring(56, 56);
            to.Linha3 = to.Dados.PadRight(168).Substring(112, 56);
            to.Linha4 = to.Dados.PadRight(224).Substring(168, 56);
            to.Linha5 = to.Dados.PadRight(280).Substring(224, 56);
			return to;
		}

		#endregion

		#region Exclui

		public override bool Exclui()
		{
			var transacao = TransactionFacade.ObtemInstancia(this);
			var itemNegocio = transacao.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
			var retorno = true;
			try
			{
				AbreConexao();
				transacao.BeginTransaction();

				// The scale links and the item associations are removed inside the same
				// transaction as the record itself, so a failed delete rolls all of them back
				// together.
				ExcluiRelacionamentoBalanca();

				// Codigo must hold an integer here; a non-numeric code throws and ends in the
				// rollback below.
				itemNegocio.CodCampoExtra4 = Convert.ToInt32(Codigo);
				var lista = itemNegocio.SelecionaTOsPorCampoExtra4();
				itemNegocio.DesassociaCampoExtra4(lista, Codigo);

                if (!base.Exclui())
                {
                    transacao.RollBackTransaction();
                    retorno = false;
                }
                else
                    transacao.CommitTransaction();
			}
			catch (Exception ex)
			{
				transacao.RollBackTransaction();
				TrataErro(ex);
				retorno = false;
			}
			finally
			{
				FinalizaConexao();
			}
			return retorno;
		}

		public void ExcluiRelacionamentoBalanca()
		{
			// Only the CE4_CODIGO parameter is used by this statement; the other parameters are
			// passed along as well.
			var parametros = ObtemParametros();

			Executa("DELETE FROM tbBalCE4 WHERE CE4_CODIGO = @CE4_CODIGO ", parametros);
		}

		#endregion

		#region Verifica Alteracao

		internal override void Atualiza()
		{
			base.Atualiza();
			// After the row is updated, every scale that holds this record is marked Alterado so
			// the change is sent out on the next load.
			AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Alterado);
		}

		public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
		{
			var parametros = new[]
			{
				new SqlParameter(TabelaBase.GetParametro("CE4_CODIGO"), codEntidade),
				new SqlParameter("BC4_ESTADO", (int) estadoBalancaEnum)
			};

			Executa("UPDATE tbBalCE4 SET BC4_ESTADO = @BC4_ESTADO WHERE CE4_CODIGO = @CE4_CODIGO", parametros);
		}

		#endregion

		#region Consultas Específicas para a Balança

		/// <summary>
		/// Returns null if the query gives back no table; otherwise it returns the records with no
		/// row in tbBalCE4 whose code is also absent from the given list.
		/// </summary>
		public List<CampoExtra4TO> ConsultaCamposExtra4NaoAssociadosBalanca(List<string> listaAssociacaoEntidade)
		{
			List<CampoExtra4TO> lista = null;
			var sql = "SELECT * FROM TBCE4 CE4 WHERE CE4.CE4_CODIGO not IN " +
			          " ( SELECT CE4.CE4_CODIGO           FROM TBCE4 CE4, TBBALCE4 BALCE4           WHERE CE4.CE4_CODIGO = BALCE4.CE4_CODIGO) ";
			var retorno = Seleciona(sql);
			if (retorno.Tables.Count > 0)
			{
				lista = new List<CampoExtra4TO>();
				foreach (DataRow dr in retorno.Tables[0].Rows)
				{
					// Advances the progress bar once per row read, including rows that are then
					// skipped.
					BarraProgresso.IncrementaProgresso();
					if (listaAssociacaoEntidade.Contains(dr["CE4_CODIGO"].ToString()) == false)
					{
						lista.Add(MontaTO(dr));
					}
				}
			}
			return lista;
		}

		/// <summary>
		/// Supervision mode reads the supervision tables, and alterados limits it to links with
		/// BC4_ESTADO = 2; returns null when no table comes back.
		/// </summary>
		public List<AbstractTO> ConsultaCamposExtras4AssociadosBalanca(int codigoBalanca, bool supervisao = false, bool alterados = false)
		{
			List<AbstractTO> lista = null;
			var parametros = new[]
			{
				new SqlParameter("@BAL_CODIGO", codigoBalanca)
			};
			DataSet retorno = null;
			if (supervisao)
			{
			    if(alterados)
                    retorno = Seleciona("SELECT * FROM TBSUPERVISAOCE4 CE4 JOIN TBSUPERVISAOBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO AND BALCE4.BC4_ESTADO = 2 ORDER BY CE4.CE4_CODIGO", parametros);
			    else
                    retorno = Seleciona("SELECT * FROM TBSUPERVISAOCE4 CE4 JOIN TBSUPERVISAOBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO ORDER BY CE4.CE4_CODIGO", parametros);
            }
			else
			    retorno = Seleciona("SELECT * FROM TBCE4 CE4 JOIN TBBALCE4 BALCE4 ON CE4.CE4_CODIGO = BALCE4.CE4_CODIGO WHERE BALCE4.BAL_CODIGO = @BAL_CODIGO ORDER BY CE4.CE4_CODIGO", parametros);
			if (retorno.Tables.Count > 0)
			{
				lista = new List<AbstractTO>();
				foreach (DataRow dr in retorno.Tables[0].Rows)
				{
					lista.Add(MontaTO(dr));
				}
			}
			return lista;
		}

		/// <summary>
		/// Returns an empty TO, not null, when the code does not exist.
		/// </summary>
		public CampoExtra4TO SelecionaPorCodigo(int codCE4)
		{
			var to = new CampoExtra4TO();

			var parametros = new[]
			{
				new SqlParameter("CE4_CODIGO", codCE4)
			};

			var dadosRetorno = Seleciona(SQLObj.QuerySelecionaPorCodigo, parametros);

			if (dadosRetorno.Tables.Count > 0 && dadosRetorno.Tables[0].Rows.Count > 0)
			{
				to = MontaTO(dadosRetorno.Tables[0].Rows[0]);
			}

			return to;
		}

		internal IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
		{
			IDictionary<string, AbstractTO> dicionario = new Dictionary<string, AbstractTO>();

			var retorno = Seleciona(SQLObj.QuerySelecionaTodos);
			if (retorno.Tables.Count > 0)
			{
				foreach (DataRow dr in retorno.Tables[0].Rows)
				{
					CampoExtra4TO to = MontaTO(dr);
					// Dictionary.Add throws if two rows share a code.
					dicionario.Add(to.Codigo, to);
				}
			}

			return dicionario;
		}

		#endregion

		#region Exportação

		public void ExportaCampoExtra4(ExportaArquivoTO exportaArquivoTO)
		{
			var exportacao = new ExportacaoCampoExtra4(exportaArquivoTO, new LayoutArquivoCampoExtra4(),
			                                                  NumeroUnidadeNegocio);
			var listaCE4 = SelecionaTOs();
			exportacao.Exporta(listaCE4);
		}

		public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
		{
			var exportacao = new ExportacaoCampoExtra4(exportaArquivoTO, new LayoutArquivoCampoExtra4(),
			                                                  NumeroUnidadeNegocio);
			exportacao.Exporta(lista);
		}

		#endregion

		#region Consultas Relatorio Cadastro

		public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
		{
			try
			{
				return AjustaDataTable(Seleciona(SQLObj.QuerySelecionaTodos));
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				MensagemErroCadastro = ex.Message;
				if (ChamaErroEvento() == false)
					throw ex;
				return null;
			}
		}

		private DataTable AjustaDataTable(DataSet ds)
		{
			// Renames the columns for the report and turns each Dados value into lines of 56
			// characters joined by CRLF.
			ds.Tables[0].Columns["CE4_CODIGO"].ColumnName = "Codigo";
			ds.Tables[0].Columns["CE4_DADOS"].ColumnName = "Dados";
			ds.Tables[0].Columns["CE4_DATA"].ColumnName = "Data";

			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				var dados = dr["Dados"].ToString();
                var numeroLinhas = Formatacao.CalculaNumeroLinhas(56, dados);
                dr["Dados"] = Formatacao.InsereQuebraDeLinha(dados, 56, numeroLinhas, "\r\n");
			}
			return ds.Tables[0];
		}

		#endregion

		#region IConsultaRelatorioNegocio Members

		/// <summary>
		/// Results are cached per code for the lifetime of this instance, so an edit made after the
		/// first call is not shown again.
		/// </summary>
		public string Exibe(string codigo)
		{
			if (FCampoExtra4Detalhado.ContainsKey(codigo))
			{
				return FCampoExtra4Detalhado[codigo];
			}
			var to = SelecionaPorCodigo(Convert.ToInt32(codigo));
			string retorno;

            var dadosFormatados = Formatacao.InsereQuebraDeLinha(to.Dados, 56, 5, "\r\n");
            var camposTexto = dadosFormatados.Split(new[] { "\r\n" }, StringSplitOptions.None);

            // Always padded out to five entries, because the format string expects five text lines
            // after the code and the line count.
            if (camposTexto.Length < 5)
            {
                camposTexto = Formatacao.PreencheLinhasRestantesVazia(camposTexto.Length, camposTexto, 5);
            }

			retorno = string.Format(TraducaoAlnolor.TraduzTagCache(86524, string.Empty), to.Codigo, to.NumeroLinhas, camposTexto[0], camposTexto[1], camposTexto[2], camposTexto[3], camposTexto[4]);
			FCampoExtra4Detalhado.Add(codigo, retorno);
			return retorno;
		}

		#endregion

		public List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca)
		{
			var lista = new List<AbstractTO>();

			var parametros = new[]
			{
				new SqlParameter("@BAL_CODIGO", codigoBalanca)
			};

			var retornoDados = Seleciona("SELECT CE4_CODIGO FROM tbExclusaoBalCE4 WHERE (BAL_CODIGO = @BAL_CODIGO) ORDER BY CE4_CODIGO", parametros);

			if (retornoDados.Tables.Count > 0)
			{
				foreach (DataRow dr in retornoDados.Tables[0].Rows)
				{
					var _CampoExtraTO = new GenericTO();
					_CampoExtraTO.Codigo = dr[0].ToString();
					lista.Add(_CampoExtraTO);
				}
			}

			return lista;
		}

		/// <summary>
		/// Links prepared at or before dataPreparacao are set back to state 1 in both the normal
		/// and supervision tables, and the pending deletions for that scale up to the same date are
		/// cleared; links changed after the preparation time keep their state.
		/// </summary>
		public void MarcaCamposExtra4ParaAtualizados(int balanca, DateTime dataPreparacao)
		{
			var parametros = new[]
			{
				new SqlParameter("@BAL_CODIGO", balanca),
				new SqlParameter("@DATA", dataPreparacao)
			};

			Executa("UPDATE TBBALCE4 SET BC4_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC4_DATA <= @DATA; UPDATE TBSUPERVISAOBALCE4 SET BC4_ESTADO = 1 WHERE BAL_CODIGO = @BAL_CODIGO AND BC4_DATA <= @DATA; DELETE tbExclusaoBalCE4 WHERE BAL_CODIGO = @BAL_CODIGO AND DATA <= @DATA", parametros);
		}
	}
}
