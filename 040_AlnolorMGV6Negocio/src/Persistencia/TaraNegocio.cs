/*
 * Loads, validates, saves, deletes and exports tare records. FTaraTO holds the current record:
 * AtualizaDados fills it from a query row or clears it, and ObtemParametros turns it into SQL
 * parameters for saving. Exclui runs three steps in one transaction: it removes the record's scale
 * links, detaches it from items, then deletes the row. Atualiza marks linked scales out of date
 * after each update, and the consulta, report and export methods build lists or tables from the
 * rows, most through MontaTO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
	public class TaraNegocio : AbstractNegocio, IConsultaRelatorioNegocio, IExportaDadosBalancaFTP
	{
		/// <summary>
		/// Current record; it is replaced, never mutated in place, on load and on clear.
		/// </summary>
		public TaraTO FTaraTO;

		/// <summary>
		/// Shared by both constructors, so the table name and key always come from tbTara whichever
		/// base constructor ran.
		/// </summary>
		private void ConstroiClasse()
		{
			FTaraTO = new TaraTO();

			SQLObj = new tbTara();
			this.Tabela = SQLObj.Nome;
			this.Chave = SQLObj.Identity;
		}

		public TaraNegocio()
		{
			ConstroiClasse();
		}

		public TaraNegocio(int unidadeNegocio): base(unidadeNegocio)
		{
			ConstroiClasse();
		}

		/// <summary>
		/// Only the first row of the first table is used; an empty result clears the fields, and
		/// the updated event fires in both cases.
		/// </summary>
		public override void AtualizaDados(DataSet dados)
		{
			if(dados.Tables[0].Rows.Count > 0)
			{
				DataRow drAtual = dados.Tables[0].Rows[0];
				Codigo = (drAtual["TAR_CODIGO"]).ToString();
				FTaraTO = MontaTO(drAtual);
			}
			else
			{
				LimpaCampos();
			}

			ChamaEventoDadoAtualizado();
		}

		/// <summary>
		/// When reached from AtualizaDados, this raises the empty event before the caller raises
		/// the updated event.
		/// </summary>
		public override void LimpaCampos()
		{
			FTaraTO = new TaraTO();
			Codigo = string.Empty;

			ChamaEventoCadastroVazio();
		}

		protected override SqlParameter[] ObtemParametros()
		{
			SqlParameter[] sqlParameter = new SqlParameter[6];
			sqlParameter[0] = new SqlParameter(TabelaBase.GetParametro("TAR_CODIGO"), ((TaraTO)FTaraTO).Codigo);
			sqlParameter[1] = new SqlParameter(TabelaBase.GetParametro("TAR_TARA"), FTaraTO.Tara);
			sqlParameter[2] = new SqlParameter(TabelaBase.GetParametro("TAR_DESCRICAO"), FTaraTO.Descricao);
			sqlParameter[3] = new SqlParameter(TabelaBase.GetParametro("TAR_DATA"), FTaraTO.Data);
			sqlParameter[4] = new SqlParameter(TabelaBase.GetParametro("TAR_TIPO"), FTaraTO.TipoDeTara);
			sqlParameter[5] = new SqlParameter(TabelaBase.GetParametro("TAR_MAXIMA"), FTaraTO.TaraMaxima);
			return sqlParameter;
		}

		/// <summary>
		/// Checks run in order and the first failure throws, so a missing field is reported before
		/// any range error.
		/// </summary>
		public override void ValidaSalvar()
		{
			if(!ValidaCamposObrigatorios())
			{
				if(Funcoes.VerificaSeCargaRemota())
					throw new DadosInvalidosException(string.Format("50510" ,Codigo));
				throw new CampoObrigatorioException("998");
			}

			// The bounds 1 and 250 are handed to the base ValidaCodigo for the tare code.
			if(!ValidaCodigo(1, 250))
				throw new DadosInvalidosException("16500");

			if(!Validador.TamanhoMaximoPermitido(FTaraTO.Descricao, 0, 20))
				throw new DadosInvalidosException("16501");

			// A fixed tare only needs its own value between 0.002 and 99.995; the maximum is not
			// checked.
			if(FTaraTO.TipoDeTara == TipoDeTaraEnum.Fixo && !Validador.ValidaIntervalo(FTaraTO.Tara, 0.002M, 99.995M))
				throw new DadosInvalidosException("16502");

			// A non-fixed tare must be strictly below its maximum, so Tara 5 with TaraMaxima 5 is
			// rejected here before the range check below.
			if(FTaraTO.TipoDeTara != TipoDeTaraEnum.Fixo && FTaraTO.Tara >= FTaraTO.TaraMaxima)
				throw new DadosInvalidosException("116756");

			if(FTaraTO.TipoDeTara != TipoDeTaraEnum.Fixo && (!Validador.ValidaIntervalo(FTaraTO.Tara, 0.002M, 99.995M) || !Validador.ValidaIntervalo(FTaraTO.TaraMaxima, 0.002M, 99.995M)))
				throw new DadosInvalidosException("16502");

			// The date is stamped only after every check passes, so a rejected save leaves Data
			// untouched.
			FTaraTO.Data = DateTime.Now;

			base.ValidaSalvar();
		}

		private bool ValidaCamposObrigatorios()
		{
			// Required means a non-blank code and a non-negative tare; zero passes here but fails
			// the later range checks.
			return !((TaraTO)FTaraTO).Codigo.Trim().Equals(string.Empty) && (FTaraTO.Tara >= 0.0M);
		}

		public override List<AbstractTO> SelecionaTOs()
		{
			List<AbstractTO> list = new List<AbstractTO>();
			// With no tables the result is an empty list, not null.
			DataSet dataSet = Seleciona(SQLObj.QuerySelecionaTodos);
			if(dataSet.Tables.Count > 0)
			{
				foreach(DataRow drAtual in dataSet.Tables[0].Rows)
				{
					list.Add(MontaTO(drAtual));
				}
			}
			return list;
		}

		/// <summary>
		/// Nullable columns get defaults: a null TAR_TIPO becomes Variavel and a null TAR_MAXIMA
		/// becomes zero.
		/// </summary>
		internal TaraTO MontaTO(DataRow drAtual)
		{
			TaraTO TO = new TaraTO();
			((TaraTO)TO).Codigo = drAtual["TAR_CODIGO"].ToString();
			TO.Descricao = Convert.ToString(drAtual["TAR_DESCRICAO"]);
			TO.Tara = Convert.ToDecimal(drAtual["TAR_TARA"]);
			TO.Data = Convert.ToDateTime(drAtual["TAR_DATA"]);
			TO.TipoDeTara = (TipoDeTaraEnum)Metodos.DBNullAsInt(drAtual["TAR_TIPO"], (int)TipoDeTaraEnum.Variavel);
			TO.TaraMaxima = Metodos.DBNullAsDecimal(drAtual["TAR_MAXIMA"], decimal.Zero);
			return TO;
		}

		/// <summary>
		/// Removes every tbBalTara link whose TAR_CODIGO matches the current record's code.
		/// </summary>
		public void ExcluiRelacionamentoBalanca()
		{
			SqlParameter[] sqlParameter = ObtemParametros();
			Executa("DELETE FROM tbBalTara WHERE TAR_CODIGO = @TAR_CODIGO ", sqlParameter, false);
		}

		/// <summary>
		/// Order matters: scale links and item associations are removed before the base delete, all
		/// in one transaction. A false base delete or any exception rolls everything back and
		/// returns false, and the connection is closed in every case. Codigo must parse as an
		/// integer for the item lookup.
		/// </summary>
		public override Boolean Exclui()
		{
			TransactionFacade trans = TransactionFacade.ObtemInstancia(this);
			ItemNegocio itemNegocio = trans.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
			try
			{
				AbreConexao();
				trans.BeginTransaction();

				ExcluiRelacionamentoBalanca();

				itemNegocio.CodTara = Convert.ToInt32(Codigo);
				List<AbstractTO> listaItensTara = itemNegocio.SelecionaTOsPorTara();
				itemNegocio.DesassociaTara(listaItensTara, Codigo);

				if(!base.Exclui())
				{
					trans.RollBackTransaction();
					return false;
				}

				trans.CommitTransaction();
				return true;
			}
			catch(Exception e)
			{
				trans.RollBackTransaction();
				TrataErro(e);
				return false;
			}
			finally
			{
				FinalizaConexao();
			}
		}

		/// <summary>
		/// Two fixed inputs map directly: 9.999 becomes 9.995 and 99.999 becomes 99.95. Otherwise,
		/// a string of five or more characters containing the current culture's decimal separator
		/// whose last digit is 1, 3, 7 or 9 gains 0.001. For example, "1.231" becomes 1.232 and
		/// "1.235" is returned unchanged. Empty or unparsable input is returned as given.
		/// </summary>
		public string ArredondaValorTara(string valorTara)
		{
			if(!string.IsNullOrEmpty(valorTara))
			{
				decimal tara;
				if (decimal.TryParse(valorTara, out tara))
				{
					if(tara == 9.999M)
						return 9.995M.ToString();
					else if(tara == 99.999M)
						return 99.95M.ToString();

					int iSepDecimal = valorTara.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
					if(valorTara.Length >= 5 && iSepDecimal != -1)
					{
						// Removing all but the last character leaves that digit, which selects
						// whether to round.
						switch(Convert.ToInt32(valorTara.Remove(0, valorTara.Length - 1)))
						{ 
							case 1:
							case 3:
							case 7:
							case 9:
								tara += 0.001m;
								return tara.ToString();
						}
					}
				}
			}
			return valorTara;
		}



		#region IExportaDadosBalancaFTP

		/// <summary>
		/// After the base update, the tare's scale state is set to Desatualizada so scales holding
		/// it are known to need a new load.
		/// </summary>
		internal override void Atualiza()
		{
			TransactionFacade trans = TransactionFacade.ObtemInstancia(this);
			BalancaTaraNegocio balancaTaraNegocio = trans.Fabrica<BalancaTaraNegocio>(this.NumeroUnidadeNegocio);

			base.Atualiza();
			balancaTaraNegocio.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Desatualizada);
		}

		/// <summary>
		/// The query keeps tares with no tbBalTara link, and the loop then drops codes in the given
		/// list, advancing the progress bar once per row read. The result is null when the query
		/// returns no tables.
		/// </summary>
		public List<TaraTO> ConsultaTarasNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
		{
			List<TaraTO> taraTO = null; ;

			DataSet dsBalanca = Seleciona(
				"SELECT * FROM TBTARA TAR WHERE TAR.TAR_CODIGO not IN ( "
			  + "SELECT TAR.TAR_CODIGO "
			  + "	   FROM TBTARA TAR, TBBALTARA BALTAR "
			  + "	   WHERE TAR.TAR_CODIGO = BALTAR.TAR_CODIGO) "
			 );

			if(dsBalanca.Tables.Count > 0)
			{
				taraTO = new List<TaraTO>();
				foreach(DataRow drBalanca in dsBalanca.Tables[0].Rows)
				{
					BarraProgresso.IncrementaProgresso();

					if(!listaAssociacaoEntidade.Contains(drBalanca["TAR_CODIGO"].ToString()))
					{
						taraTO.Add(MontaTO(drBalanca));
					}
				}
			}

			return taraTO;
		}

		public List<AbstractTO> ConsultaTarasAssociadasBalanca(Int32 codigoBalanca)
		{
			// The start value of 100 is overwritten by the scale's permitted tare quantity from
			// the capacity lookup.
			int TarMaxCodTara = 100;
			using(LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(this.NumeroUnidadeNegocio))
			{
				limiteDadosNegocio.Link(this);
				using(BalancaNegocio balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio))
				{
					balancaNegocio.Link(this);
					BalancaTO balancaTO = balancaNegocio.SelecionaPorCodigo(codigoBalanca, false);
					CapacidadeTO capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Tara, balancaTO);
					TarMaxCodTara = capacidadeTO.QtdPermitida;					
				}
			}

			List<AbstractTO> listaTO = null;
			SqlParameter[] parameters = new SqlParameter[2];
			parameters[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
			parameters[1]= new SqlParameter("TAR_MAX_COD_TARA", TarMaxCodTara);

			// Only tares linked to the scale with codes up to that capacity are returned; a
			// capacity of 50 keeps codes 1 to 50.
			using(DataSet dsConsulta = Seleciona("SELECT * FROM TBTARA TAR JOIN TBBALTARA BALTAR ON TAR.TAR_CODIGO = BALTAR.TAR_CODIGO WHERE BALTAR.BAL_CODIGO = @BAL_CODIGO and TAR.TAR_CODIGO <= @TAR_MAX_COD_TARA", parameters))
			{
				if(dsConsulta.Tables.Count > 0)
				{
					listaTO = new List<AbstractTO>();
					foreach(DataRow drAtual in dsConsulta.Tables[0].Rows)
						listaTO.Add(MontaTO(drAtual));
				}

				return listaTO;
			}
		}
		#endregion

		/// <summary>
		/// Returns a new empty TaraTO, not null, when the code is not found.
		/// </summary>
		public TaraTO SelecionaPorCodigo(int codTara)
		{
			TaraTO taraTO = new TaraTO();

			SqlParameter[] prms = new SqlParameter[1];
			prms[0] = new SqlParameter("TAR_CODIGO",codTara);
			DataSet dsConsulta = Seleciona(SQLObj.QuerySelecionaPorCodigo,prms);
			if(dsConsulta.Tables.Count > 0 && dsConsulta.Tables[0].Rows.Count > 0)
			{
				taraTO = MontaTO(dsConsulta.Tables[0].Rows[0]);
			}
			return taraTO;
		}
        /// <summary>
        /// Keyed by tare code; Dictionary.Add throws if two rows share a code.
        /// </summary>
        internal IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> listaTOs = new Dictionary<string, AbstractTO>();
            DataSet dataSet = Seleciona(SQLObj.QuerySelecionaTodos);
            if (dataSet.Tables.Count > 0)
            {
                TaraTO taraTO;
                foreach (DataRow drAtual in dataSet.Tables[0].Rows)
                {
                    taraTO = MontaTO(drAtual);
                    listaTOs.Add(((TaraTO)taraTO).Codigo, taraTO);
                }
            }
            return listaTOs;
        }

		/// <summary>
		/// Exports every tare from SelecionaTOs using the tare file layout.
		/// </summary>
		public void ExportaTara(ExportaArquivoTO exportaArquivoTO)
		{
			List<AbstractTO> listaTOs = this.SelecionaTOs();
			ExportacaoTara exportacaoTara = new ExportacaoTara(exportaArquivoTO, new LayoutArquivoTara(), this.NumeroUnidadeNegocio);
			exportacaoTara.Exporta(listaTOs);
		}

		/// <summary>
		/// Exports only the list the caller passes, with the same layout as ExportaTara.
		/// </summary>
		public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
		{
			new ExportacaoTara(exportaArquivoTO, new LayoutArquivoTara(), this.NumeroUnidadeNegocio).Exporta(lista);
		}

		/// <summary>
		/// The filter is not used; the report always covers all tares.
		/// </summary>
		public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
		{
			return this.AjustaDataTable(Seleciona(SQLObj.QuerySelecionaTodos));
		}

		/// <summary>
		/// Builds the report table: each prepared row is added when the next source row begins, and
		/// the last one is added after the loop. Tara is kept as text, and TipoDeTara defaults to
		/// Fixo with no description when TAR_TIPO does not parse. TaraMaxima defaults to 0.
		/// </summary>
		private DataTable AjustaDataTable(DataSet dsTara)
		{
			DataTable dtTara = new DataTable();
			dtTara.Columns.Add("Codigo", typeof(Int32));
			dtTara.Columns.Add("Descricao", typeof(string));
			dtTara.Columns.Add("Tara", typeof(string));
			dtTara.Columns.Add("Data", typeof(DateTime));
			dtTara.Columns.Add("TipoDeTara", typeof(Int32));
			dtTara.Columns.Add("TipoDeTaraDescricao", typeof(string));
			dtTara.Columns.Add("TaraMaxima", typeof(Decimal));

			DataRow drAtual = null;
			foreach(DataRow drAnterior in dsTara.Tables[0].Rows)
			{
				if(drAtual != null)
				{
					dtTara.Rows.Add(drAtual);
				}
				drAtual = dtTara.NewRow();
                drAtual["Codigo"] = Convert.ToInt32(drAnterior["TAR_CODIGO"]);
				drAtual["Descricao"] = drAnterior["TAR_DESCRICAO"].ToString();
				drAtual["Tara"] = drAnterior["TAR_TARA"].ToString();
				drAtual["Data"] = DateTime.Parse(drAnterior["TAR_DATA"].ToString());
				drAtual["TipoDeTara"] = (int)TipoDeTaraEnum.Fixo;
				int tipo;
				if(int.TryParse(drAnterior["TAR_TIPO"].ToString(), out tipo))
				{
					drAtual["TipoDeTara"] = tipo;
					if(tipo == (int)TipoDeTaraEnum.Fixo)
						drAtual["TipoDeTaraDescricao"] = Comuns.Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(116755);
					else
						drAtual["TipoDeTaraDescricao"] = Comuns.Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(116757);
				}
				drAtual["TaraMaxima"] = 0;
				decimal taraMaxima;
				if(decimal.TryParse(drAnterior["TAR_MAXIMA"].ToString(), out taraMaxima))
					drAtual["TaraMaxima"] = taraMaxima;
			}
			if(drAtual != null)
			{
				dtTara.Rows.Add(drAtual);
			}
			return dtTara;
		}
	}
}
