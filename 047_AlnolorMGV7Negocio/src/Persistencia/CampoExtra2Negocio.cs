/*
 * Represents one record of table tbCE2 and the operations around it. The record's fields are
 * loaded from a DataSet or a CampoExtra2TO and checked in ValidaSalvar. Exclui deletes the record
 * inside a transaction. Records are listed as CampoExtra2TO objects for lookups, balance
 * association, file export and the dynamic query screen. The text in Dados is handled as up to
 * five lines of 56 characters: it is wrapped, padded or sliced at that width. Two pieces of state
 * outlive a single call: a per-instance cache of display strings used by Exibe, and a lazily
 * created BalancaCampoExtra2Negocio that Atualiza uses to flag linked balances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
	/// <summary>
	/// Holds the current record in its own fields plus the base class's Codigo, and builds a fresh
	/// CampoExtra2TO per row in each listing method rather than reusing instance state.
	/// </summary>
	public class CampoExtra2Negocio : AbstractNegocio, ICampoExtra2Negocio, IExportaDadosBalancaFTP, IInformacoesEntidade, IConsultaRelatorioNegocio
	{
		#region Propriedades

		/// <summary>
		/// Observacao and Dados start as empty strings, so validation and parameter building see
		/// text rather than null until a caller assigns null.
		/// </summary>
		private string FObservacao = string.Empty;
		private string FDados = string.Empty;
        /// <summary>
        /// Cache for Exibe keyed by the code string exactly as passed, so "7" and "07" are separate
        /// entries; nothing in this class clears it, so an entry keeps the text from its first
        /// lookup for the life of the instance.
        /// </summary>
        private Dictionary<string, string> FCampoExtra2Detalhado = new Dictionary<string, string>();

        private BalancaCampoExtra2Negocio FBalancaCampoExtra2Negocio;
		/// <summary>
		/// Created only on first access, with this instance's NumeroUnidadeNegocio, and linked back
		/// to this object before use; Atualiza is the only caller here.
		/// </summary>
		private BalancaCampoExtra2Negocio BalancaCampoExtra2
		{
			get
			{
				if (FBalancaCampoExtra2Negocio == null)
				{
                    FBalancaCampoExtra2Negocio = new BalancaCampoExtra2Negocio(NumeroUnidadeNegocio);
					FBalancaCampoExtra2Negocio.Link(this);
				}

				return FBalancaCampoExtra2Negocio;
			}
		}

		#endregion

		#region Campos

        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Overwritten by ValidaSalvar from the length of Dados whenever Dados is not null, so a
        /// value set by the caller before saving does not survive validation.
        /// </summary>
        private int FNumeroLinhas;
		public int NumeroLinhas
		{
			get { return FNumeroLinhas; }
			set { FNumeroLinhas = value; }
		}

		public string Dados
		{
			get { return FDados; }
			set { FDados = value; }
		}

        /// <summary>
        /// Defaults to the moment the object is built; ValidaSalvar and LimpaCampos both reset it
        /// to the current time.
        /// </summary>
        private DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
              

        #endregion

        #region Metodos

        /// <summary>
        /// Returns the cached text when present; otherwise loads the record by code, wraps its
        /// Dados at 56 characters, fills five lines, formats a translated template with code, line
        /// count and the first three lines, then caches the result. A non-numeric code makes
        /// Convert.ToInt32 throw before any lookup.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FCampoExtra2Detalhado.ContainsKey(codigo))
            {
                return FCampoExtra2Detalhado[codigo];
            }

            CampoExtra2TO campoExtra2TO = SelecionaPorCodigo(Convert.ToInt32(codigo));
            string informacoesAdicionais;

            // The wrapped text is split back on "\r\n" into one array entry per line.
            string[] linhaCampoExtra2 = Formatacao.InsereQuebraDeLinha(campoExtra2TO.Dados, 56, 5, "\r\n").Split(new[] { "\r\n" }, StringSplitOptions.None);

            if (linhaCampoExtra2.Length < 5)
            {
                linhaCampoExtra2 = Formatacao.PreencheLinhasRestantesVazia(linhaCampoExtra2.Length, linhaCampoExtra2, 5);
            }

            informacoesAdicionais = String.Format(TraducaoAlnolor.TraduzTagCache(86505), campoExtra2TO.Codigo, campoExtra2TO.NumeroLinhas, linhaCampoExtra2[0], linhaCampoExtra2[1], linhaCampoExtra2[2]);

            // Dictionary.Add is reached only after the ContainsKey miss above, so the same key is
            // never added twice on one instance.
            FCampoExtra2Detalhado.Add(codigo, informacoesAdicionais);

            return informacoesAdicionais;
        }
        #endregion

        #region Construtores

        public CampoExtra2Negocio() : base()
		{
			ConstroiClasse();
		}

		/// <summary>
		/// Passes the business unit to the base class; the same unit is later handed to
		/// BalancaCampoExtra2Negocio and to the exporters.
		/// </summary>
		public CampoExtra2Negocio(int unidadeNegocio) : base(unidadeNegocio)
		{
			ConstroiClasse();	
		}

		private void ConstroiClasse()
		{
			// Table and key column names that the base class's generic operations work on; both
			// constructors must set them before any query runs.
			Tabela = "tbCE2";			
			Chave = "CE2_CODIGO";		
		}

		#endregion

		#region Metodos abstratos

		/// <summary>
		/// Método responsável por excluir o relacionamento do Campo Extra 2 com Balanca.
		/// </summary>
		public void ExcluiRelacionamentoBalanca()
		{
			// Sends the full current-record parameter set from ObtemParametros, so Codigo must
			// hold the record being deleted.
			SqlParameter[] parametros = ObtemParametros();

			Executa("excluirRelacionamentoBalanca", parametros, false);
		}

		/// <summary>
		/// Sobrescreve o método de Exclui para remover um Campo Extra 2
		/// </summary>
		/// <returns></returns>
		public override bool Exclui()
		{
			// The item object comes from the same TransactionFacade instance that opens the
			// transaction below. The order is: drop balance links, detach items that point at this
			// code, then delete the record itself, so no reference is left behind once the row is
			// gone.
			TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
			ItemNegocio itemNegocio = transacao.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

			try
			{
				AbreConexao();
				transacao.BeginTransaction();

				ExcluiRelacionamentoBalanca();

				// Codigo is a string; a non-numeric value throws here and ends in the generic
				// catch, which rolls back.
				itemNegocio.CodCampoExtra2 = Convert.ToInt32(Codigo);
				List<AbstractTO> itens = itemNegocio.SelecionaTOsPorCampoExtra2();
				itemNegocio.DesassociaCampoExtra2(itens, Codigo);

				//Exclui o registro
				if (!base.Exclui())
				{
					transacao.RollBackTransaction();
					return false;
				}

				transacao.CommitTransaction();
			}
			catch (SqlException sqlEx)
			{
				transacao.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, sqlEx, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(sqlEx);
				return false;
			}
			catch (Exception ex)
			{
				transacao.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
				ChamaErroEvento();
				return false;
			}
			finally
			{
				// Runs on every exit, including the early return after a failed base deletion.
				FinalizaConexao();
			}

			return true;
		}

     
        /// <summary>
        /// Reads only the first row of the first table; an empty table clears the fields through
        /// LimpaCampos, which raises the empty-record event, and the data-updated event is raised
        /// in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                Codigo = dr["CE2_CODIGO"].ToString();
                Observacao = Convert.ToString(dr["CE2_OBSERVACAO"]);
                NumeroLinhas = Convert.ToInt32(dr["CE2_NUMERO_LINHAS"]);
                Dados = Convert.ToString(dr["CE2_DADOS"]);
                Data = Convert.ToDateTime(dr["CE2_DATA"]);
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// A null TO leaves every field unchanged and, unlike the DataSet overload, raises no
        /// event.
        /// </summary>
        public void AtualizaDados(CampoExtra2TO campoExtra2TO)
        {
            if (campoExtra2TO != null)
            {
                Codigo = campoExtra2TO.Codigo;
                Observacao = campoExtra2TO.Observacao;
                NumeroLinhas = campoExtra2TO.NumeroLinhas;
                Dados = campoExtra2TO.Dados;
                Data = campoExtra2TO.Data;
            }
        }

		/// <summary>
		/// Sobrecarregado método de limpar campos para apagar as informações dos campos da tela Campo Extra 2
		/// </summary>
		public override void LimpaCampos()
		{
			Codigo = string.Empty;			
			Observacao = string.Empty;
			NumeroLinhas = 0;		
			Dados = string.Empty;
            // Cleared date is the current time, not a minimum date, matching the field's default.
            Data = DateTime.Now;

			ChamaEventoCadastroVazio();
		}

		protected override SqlParameter[] ObtemParametros()
		{
			// The parameter names follow the CE2_ columns; the same array is used for the save and
			// for ExcluiRelacionamentoBalanca.
			SqlParameter[] parametro =
			{
				new SqlParameter("@CE2_CODIGO", Codigo),
				new SqlParameter("@CE2_OBSERVACAO", Observacao),
				new SqlParameter("@CE2_NUMERO_LINHAS", NumeroLinhas),
				new SqlParameter("@CE2_DADOS", Dados),
				new SqlParameter("@CE2_DATA", Data)
			};

			return parametro;
		}

		/// <summary>
		/// Atualiza todos dados do campo extra 2 no banco
		/// </summary>
		internal override void Atualiza()
		{
			// The base update runs first; if it throws, the linked balances are not flagged.
			base.Atualiza();
			
			//A partir do momento que ele é atualizado, todas as balanças associadas a ele necessitam alterar o estado para atualizar balança.
			BalancaCampoExtra2.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Atualizar);       
		}

        /// <summary>
        /// Steps run in a fixed order because later checks rely on earlier ones: the line count is
        /// taken from Dados before the required-field check, which needs NumeroLinhas greater than
        /// zero. Dados is padded before its final wrapped-size check, and Data is stamped just
        /// before the base validation.
        /// </summary>
        public override void ValidaSalvar()
        {
                if (Dados != null)
                {
                    // 280 is five lines of 56 characters; in remote load mode longer text is
                    // rejected with 47509 before any other check.
                    if (Funcoes.VerificaSeCargaRemota() && Dados.Length > 280)
                    {
                        throw new DadosInvalidosException("47509", new object[] { Codigo });
                    }

                    NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, Dados);
                }

                // Missing fields raise 47504 with the code in remote load mode and 998 otherwise.
                if (ValidaCamposObrigatorios())
                {
                    if (Funcoes.VerificaSeCargaRemota())
                    {
                        throw new DadosInvalidosException("47504", new object[] { Codigo });
                    }
                    throw new CampoObrigatorioException("998");
                }
                // Codigo must pass ValidaCodigo with the bounds 1 and 9999, else 14500.
                if (!ValidaCodigo(1, 9999))
                {
                    throw new DadosInvalidosException("14500");
                }
                // Text that wraps into six or more lines fails with 14501.
                if (NumeroLinhas > 5)
                {
                    throw new DadosInvalidosException("14501");
                }

                // Observacao is checked with Validador.TamanhoMaximoPermitido using 1 and 100;
                // failure raises 122094.
                if (!Validador.TamanhoMaximoPermitido(Observacao, 1, 100))
                {
                    throw new DadosInvalidosException("122094");
                }

                // Dados is replaced with its right-padded form, so the padded text is what reaches
                // the database.
                Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(Dados, 56, "\r\n");
                // The padded text is wrapped again and checked with
                // Validador.TamanhoMaximoPermitido using 5 and 56; failure raises 14502.
                if (!Validador.TamanhoMaximoPermitido(Formatacao.InsereQuebraDeLinha(Dados, 56, NumeroLinhas, "\r\n"), 5, 56))
                {
                    throw new DadosInvalidosException("14502");
                }

                // The stored date is always the save moment; any date set by the caller is
                // discarded.
                Data = DateTime.Now;

            base.ValidaSalvar();
        }

		/// <summary>
		/// Efetua validação nos campos obrigatórios vazios.
		/// </summary>
		private bool ValidaCamposObrigatorios()
		{
			// Any single condition marks the record incomplete; a Codigo or Dados made only of
			// spaces counts as empty.
			return Codigo.Trim().Equals(string.Empty)
				|| Dados.Trim().Equals(string.Empty)
				|| NumeroLinhas <= 0;
		}

		/// <summary>
		/// Retorna todos os itens
		/// </summary>
		/// <returns></returns>
		public override List<AbstractTO> SelecionaTOs()
		{
			// Maps every row of "selecionarTodos" into a TO and also cuts Dados into five fixed
			// 56-character slices.
			List<AbstractTO> retorno = new List<AbstractTO>();

			DataSet dsCampoExtra2 = Seleciona("selecionarTodos");

			// With no result table the method returns an empty list, not null, unlike the two
			// Consulta methods below.
			if (dsCampoExtra2.Tables.Count > 0)
			{
				foreach (DataRow drCampoExtra2 in dsCampoExtra2.Tables[0].Rows)
				{
					CampoExtra2TO campoExtra2TO = new CampoExtra2TO();
					campoExtra2TO.Codigo = drCampoExtra2["CE2_CODIGO"].ToString();
					campoExtra2TO.Dados = Convert.ToString(drCampoExtra2["CE2_DADOS"]);
					campoExtra2TO.Observacao = Convert.ToString(drCampoExtra2["CE2_OBSERVACAO"]);
					campoExtra2TO.Data = Convert.ToDateTime(drCampoExtra2["CE2_DATA"]);
					campoExtra2TO.NumeroLinhas = Convert.ToInt32(drCampoExtra2["CE2_NUMERO_LINHAS"]);
					// PadRight only adds spaces when the text is shorter. For 60 characters,
					// Linha1 is characters 0 to 55 and Linha2 holds characters 56 to 59 plus 52
					// spaces. Linha3 to Linha5 are all spaces. Text beyond 280 characters appears
					// in no slice.
					campoExtra2TO.Linha1 = campoExtra2TO.Dados.PadRight(56).Substring(0, 56);
					campoExtra2TO.Linha2 = campoExtra2TO.Dados.PadRight(112).Substring(56, 56);
					campoExtra2TO.Linha3 = campoExtra2TO.Dados.PadRight(168).Substring(112, 56);
					campoExtra2TO.Linha4 = campoExtra2TO.Dados.PadRight(224).Substring(168, 56);
					campoExtra2TO.Linha5 = campoExtra2TO.Dados.PadRight(280).Substring(224, 56);

					retorno.Add(campoExtra2TO);
				}
			}

			return retorno;
		}

		/// <summary>
		/// Same query as SelecionaTOs but keyed by Codigo and without the Linha slices.
		/// Dictionary.Add throws ArgumentException if two rows share a code.
		/// </summary>
		public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
		{
			IDictionary<string, AbstractTO> retorno = new Dictionary<string, AbstractTO>();

			DataSet dsCampoExtra2 = Seleciona("selecionarTodos");

			if (dsCampoExtra2.Tables.Count > 0)
			{
				foreach (DataRow drCampoExtra2 in dsCampoExtra2.Tables[0].Rows)
				{
					CampoExtra2TO campoExtra2TO = new CampoExtra2TO();
					campoExtra2TO.Codigo = drCampoExtra2["CE2_CODIGO"].ToString();
					campoExtra2TO.Dados = Convert.ToString(drCampoExtra2["CE2_DADOS"]);
					campoExtra2TO.Observacao = Convert.ToString(drCampoExtra2["CE2_OBSERVACAO"]);
					campoExtra2TO.Data = Convert.ToDateTime(drCampoExtra2["CE2_DATA"]);
					campoExtra2TO.NumeroLinhas = Convert.ToInt32(drCampoExtra2["CE2_NUMERO_LINHAS"]);

					retorno.Add(campoExtra2TO.Codigo, campoExtra2TO);
				}
			}

			return retorno;
		}


		/// <summary>
		/// Retorna todos os Campos Extra2 que não estão associados na balança.
		/// </summary>
        public List<CampoExtra2TO> ConsultaCamposExtra2NaoAssociadosBalanca(List<string> listaAssociacaoEntidade)
		{
            // Result is null when the query returns no table, and an empty list when every row is
            // already in listaAssociacaoEntidade.
            List<CampoExtra2TO> listaCampoExtra2 = null;
            DataSet dsCampoExtra2 = Seleciona("selecionarCamposExtra2NaoAssociados");

            if (dsCampoExtra2.Tables.Count > 0)
            {
                listaCampoExtra2 = new List<CampoExtra2TO>();
                foreach (DataRow drEntidadePlu in dsCampoExtra2.Tables[0].Rows)
                {
                    // Called once per row, including rows skipped by the filter below, so progress
                    // counts all rows read.
                    BarraProgresso.IncrementaProgresso();//Incremento obrigatório para atualizar o navegador.
                    // Filtering is done in memory by comparing code strings with the caller's
                    // list.
                    if (!listaAssociacaoEntidade.Contains(drEntidadePlu["CE2_CODIGO"].ToString()))
                    {
                        CampoExtra2TO campoExtra2 = new CampoExtra2TO();
                        campoExtra2.Codigo = drEntidadePlu["CE2_CODIGO"].ToString();
                        campoExtra2.Dados = Convert.ToString(drEntidadePlu["CE2_DADOS"]);
                        campoExtra2.Observacao = Convert.ToString(drEntidadePlu["CE2_OBSERVACAO"]);
                        campoExtra2.Data = Convert.ToDateTime(drEntidadePlu["CE2_DATA"]);
                        campoExtra2.NumeroLinhas = Convert.ToInt32(drEntidadePlu["CE2_NUMERO_LINHAS"]);
                        listaCampoExtra2.Add(campoExtra2);
                    }
                }
            }

            return listaCampoExtra2;
		}

		/// <summary>
		/// Retorna todos os Campo Extra 2 que estão associados na balança.
		/// </summary>
		public List<AbstractTO> ConsultaCamposExtras2AssociadosBalanca(Int32 codigoBalanca, String query)
		{
            // The query name comes from the caller; this method supplies only the @BAL_CODIGO
            // parameter.
            SqlParameter[] parametros = new SqlParameter[1];
		    parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

		    List<AbstractTO> retorno = null;
		    DataSet dsCampoExtra2 = Seleciona(query, parametros);

            if (dsCampoExtra2.Tables.Count > 0)
            {
                retorno = new List<AbstractTO>();
                foreach (DataRow drEntidadePlu in dsCampoExtra2.Tables[0].Rows)
                {
                     CampoExtra2TO campoExtra2 = new CampoExtra2TO();
                     campoExtra2.Codigo = drEntidadePlu["CE2_CODIGO"].ToString();
                     campoExtra2.Dados = Convert.ToString(drEntidadePlu["CE2_DADOS"]);
                     campoExtra2.Observacao = Convert.ToString(drEntidadePlu["CE2_OBSERVACAO"]);
                     campoExtra2.Data = Convert.ToDateTime(drEntidadePlu["CE2_DATA"]);
                     campoExtra2.NumeroLinhas = Convert.ToInt32(drEntidadePlu["CE2_NUMERO_LINHAS"]);
                     retorno.Add(campoExtra2);
                }
            }

		    return retorno;
		}

        /// <summary>
        /// Same column mapping and 56-character slicing as SelecionaTOs, applied to one row;
        /// ObtemTodas builds its list with it.
        /// </summary>
        internal AbstractTO MontaTO(DataRow drAtual)
        {
                CampoExtra2TO campoExtra2TO = new CampoExtra2TO();
                campoExtra2TO.Codigo = drAtual["CE2_CODIGO"].ToString();
                campoExtra2TO.Dados = Convert.ToString(drAtual["CE2_DADOS"]);
                campoExtra2TO.Observacao = Convert.ToString(drAtual["CE2_OBSERVACAO"]);
                campoExtra2TO.Data = Convert.ToDateTime(drAtual["CE2_DATA"]);
                campoExtra2TO.NumeroLinhas = Convert.ToInt32(drAtual["CE2_NUMERO_LINHAS"]);
                campoExtra2TO.Linha1 = campoExtra2TO.Dados.PadRight(56).Substring(0, 56);
                campoExtra2TO.Linha2 = campoExtra2TO.Dados.PadRight(112).Substring(56, 56);
                campoExtra2TO.Linha3 = campoExtra2TO.Dados.PadRight(168).Substring(112, 56);
                campoExtra2TO.Linha4 = campoExtra2TO.Dados.PadRight(224).Substring(168, 56);
                campoExtra2TO.Linha5 = campoExtra2TO.Dados.PadRight(280).Substring(224, 56);
                return campoExtra2TO;
        }

        public CampoExtra2TO SelecionaPorCodigo(int codCampoExtra2)
        {
            // A new empty TO is returned when no row matches, so callers cannot test for null to
            // detect a missing code.
            CampoExtra2TO campoExtra2TO = new CampoExtra2TO();

            SqlParameter[] parametros =
            {
                new SqlParameter("@CE2_CODIGO", codCampoExtra2)
            };

            DataSet dsCampoExtra2 = Seleciona("selecionarPorCodigo", parametros);

            if (dsCampoExtra2.Tables.Count > 0)
            {
                // If several rows came back, each replaces the previous TO and the last row wins.
                foreach (DataRow drCampoExtra2 in dsCampoExtra2.Tables[0].Rows)
                {
                    campoExtra2TO = new CampoExtra2TO();
                    campoExtra2TO.Codigo = drCampoExtra2["CE2_CODIGO"].ToString();
                    campoExtra2TO.Dados = Convert.ToString(drCampoExtra2["CE2_DADOS"]);
                    campoExtra2TO.Observacao = Convert.ToString(drCampoExtra2["CE2_OBSERVACAO"]);
                    campoExtra2TO.Data = Convert.ToDateTime(drCampoExtra2["CE2_DATA"]);
                    campoExtra2TO.NumeroLinhas = Convert.ToInt32(drCampoExtra2["CE2_NUMERO_LINHAS"]);
                }
            }

            return campoExtra2TO;
        }

        public void ExportaCampoExtra2(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // Exports every record, using the sliced TOs from SelecionaTOs.
            List<AbstractTO> campoExtra2TOs = SelecionaTOs();
            ExportaCampoExtra2(campoExtra2TOs, exportaArquivoTO, tipoExportacao);
        }

        public void ExportaCampoExtra2(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // The exporter gets the target file settings, the CampoExtra2 layout and this unit;
            // ExportaEntidade from the base class receives tipoExportacao along with the exporter
            // and the items.
            ExportacaoCampoExtra2 exportacaoCampoExtra27888 = new ExportacaoCampoExtra2(exportaArquivoTO, new LayoutArquivoCampoExtra2(), NumeroUnidadeNegocio);
            ExportaEntidade<CampoExtra2TO>(tipoExportacao, exportacaoCampoExtra27888, itensParaExportar);
        }

        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            // The FTP path calls Exporta directly on the given list, without ExportaEntidade or
            // any export type.
            ExportacaoCampoExtra2 exportacao = new ExportacaoCampoExtra2(exportaArquivoTO, new LayoutArquivoCampoExtra2(), NumeroUnidadeNegocio);
            exportacao.Exporta(lista);
        }

        /// <summary>
        /// Método responsável em retornar as informações da entidade Campo Extra 2 para apresentar na tela de consulta dinâmica.
        /// </summary>
        /// <param name="filtroRelatorioTO">Filtro da Consulta dinâmica</param>
        /// <returns>Retorna a tabela com as informações da entidade Campo Extra 2</returns>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            try
            {
                return AjustaDataTable(Seleciona("selecionarTodos"));
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;

                if (!ChamaErroEvento())
                {
                    throw ex;
                }
                return null;
            }
        }

        /// <summary>
        /// Método responsável em retornar as inforamações da entidade Campo Extra 2 em uma tabela para apresentar na consulta dinâmica.
        /// </summary>
        /// <param name="dsCampoExtra2">Entidade Campo Extra 2 no formato de DataSet</param>
        /// <returns>Retorna a tabela de informações da entidade Campo Extra 2</returns>
        private DataTable AjustaDataTable(DataSet dsCampoExtra2)
        {
            dsCampoExtra2.Tables[0].Columns["CE2_CODIGO"].ColumnName = "Codigo";
            dsCampoExtra2.Tables[0].Columns["CE2_DADOS"].ColumnName = "Dados";
            dsCampoExtra2.Tables[0].Columns["CE2_DATA"].ColumnName = "Data";
            foreach(DataRow drCampoExtra2 in dsCampoExtra2.Tables[0].Rows)
            {
                string valorDados = drCampoExtra2["Dados"].ToString();
                // The line count is recomputed from the stored text rather than read from
                // CE2_NUMERO_LINHAS, so the displayed breaks follow the actual text.
                int numeroLinha = Formatacao.CalculaNumeroLinhas(56, valorDados);
                drCampoExtra2["Dados"] = Formatacao.InsereQuebraDeLinha(valorDados, 56, numeroLinha, "\r\n");
            }

            return dsCampoExtra2.Tables[0];
        }

        public void MarcaCamposExtra2ParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            // Passes the balance code and the preparation date to the
            // "marcarCamposExtra2Atualizados" command.
            SqlParameter[] parametros=new SqlParameter[2];
            parametros[0]= new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1]=new SqlParameter("@DATA",dataPreparacao);

            Executa("marcarCamposExtra2Atualizados", parametros, false);
        }

        /// <summary>
        /// Obtem todos os campos extra 2.
        /// </summary>
        public void ObtemTodas(out IEnumerable<CampoExtra2TO> camposExtras1)
        {
            List<AbstractTO> listaTOs = null;
            camposExtras1 = null;

            // Reads through the base ListaRegistros rather than the "selecionarTodos" query used
            // elsewhere in this class.
            DataSet dsListaRegistros = ListaRegistros(false);
            if (dsListaRegistros != null && dsListaRegistros.Tables[0] != null && dsListaRegistros.Tables[0].Rows.Count > 0)
            {
                listaTOs = new List<AbstractTO>();

                foreach (DataRow drAtual in dsListaRegistros.Tables[0].Rows)
                {
                    listaTOs.Add(MontaTO(drAtual));
                }

                // Cast is lazy, but the source list is already filled, so enumerating it later
                // repeats no query.
                camposExtras1 = listaTOs.Cast<CampoExtra2TO>();
            }
        }

        #endregion

        #region ICadastro

        /// <summary>
        /// The ICadastro members below forward to the base class, so code that holds this object
        /// through the interface reads and changes the same base state.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get { return base.ValorCampoSequencial; } set { base.ValorCampoSequencial = value; } }

        string ICadastro.IndiceAtual { get { return base.IndiceAtual; } set { base.IndiceAtual = value; } }

        bool ICadastro.NovoRegistro { get { return base.NovoRegistro; } set { base.NovoRegistro = value; } }

        string ICadastro.Chave { get { return base.Chave; } set { base.Chave = value; } }

        string ICadastro.MensagemErroCadastro { get { return base.MensagemErroCadastro; } set { base.MensagemErroCadastro = value; } }

        Exception ICadastro.UltimaExcecao { get { return base.UltimaExcecao; } set { base.UltimaExcecao = value; } }

        string ICadastro.Ordem { get { return base.Ordem; } set { base.Ordem = value; } }

        string ICadastro.CamposCadastro { get { return base.CamposCadastro; } set { base.CamposCadastro = value; } }

        string ICadastro.Join { get { return base.Join; } set { base.Join = value; } }

        string ICadastro.GroupBy { get { return base.GroupBy; } set { base.GroupBy = value; } }

        bool ICadastro.UtilizaSP { get { return base.UtilizaSP; } set { base.UtilizaSP = value; } }

        bool ICadastro.RealizaAuditoria { get { return base.RealizaAuditoria; } set { base.RealizaAuditoria = value; } }

        string ICadastro.NomeCampoSequencial { get { return base.NomeCampoSequencial; } set { base.NomeCampoSequencial = value; } }

        void ICadastro.Anterior(SqlTransaction transacao) { base.Anterior(transacao); }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento) { return base.ListaRegistros(baixarNivelIsolamento); }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento) { return base.ListaRegistros(transacao, baixarNivelIsolamento); }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento); }

        void ICadastro.Primeiro(SqlTransaction transacao) { base.Primeiro(transacao); }

        void ICadastro.Proximo(SqlTransaction transacao) { base.Proximo(transacao); }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro) { return base.ProximoCodigoParaCadastro(transaction, campoInteiro); }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao) { return base.QuantidadeRegistros(transacao); }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao) { return base.RetornaChecksumTabela(transacao); }

        void ICadastro.Ultimo(SqlTransaction transacao) { base.Ultimo(transacao); }

        bool ICadastro.ValidaChave(int Codigo) { return base.ValidaChave(Codigo); }

        #endregion

        #region IAcessoBanco

        /// <summary>
        /// The IAcessoBanco members forward to the base class in the same way, sharing its
        /// connection, connection string and unit number.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get { return base.TrabalharDesconectado; } set { base.TrabalharDesconectado = value; } }

        string IAcessoBanco.StringConexao { get { return base.StringConexao; } set { base.StringConexao = value; } }

        SqlConnection IAcessoBanco.Conexao { get { return base.Conexao; } set { base.Conexao = value; } }

        string IAcessoBanco.CamposListaRegistro { get { return base.CamposListaRegistro; } set { base.CamposListaRegistro = value; } }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get { return base.ControleTransacionalViaSQLTransaction; } set { base.ControleTransacionalViaSQLTransaction = value; } }

        bool IAcessoBanco.UtilizaConexaoMatriz { get { return base.UtilizaConexaoMatriz; } set { base.UtilizaConexaoMatriz = value; } }

        int IAcessoBanco.NumeroUnidadeNegocio { get { return base.NumeroUnidadeNegocio; } set { base.NumeroUnidadeNegocio = value; } }

        void IAcessoBanco.AbreConexao() { base.AbreConexao(); }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido) { base.CarregaCamposListaRegistro(dsTraduzido); }

        DateTime IAcessoBanco.DataEHoraServidor() { return base.DataEHoraServidor(); }

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros) { return base.ExecutaComando(comandoSQL, parametros); }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento) { return base.ExecutaQueryScalar(Query, baixarNivelIsolamento); }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento) { return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento); }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento) { return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento); }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento) { return base.ListaRegistros(Query, baixarNivelIsolamento); }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento); }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento); }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento) { return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento); }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento) { return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento); }

        string IAcessoBanco.RetornaStringConexaoAtual() { return base.RetornaStringConexaoAtual(); }

        #endregion    
    }
}
