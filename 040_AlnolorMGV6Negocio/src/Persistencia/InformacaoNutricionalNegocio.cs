/*
 * Manages nutrition-information records. It holds one record's fields in memory and loads them
 * from a DataSet or a transfer object. It validates and saves them through the inherited
 * persistence members, and reads whole tables into transfer objects, dictionaries or a report
 * DataTable. Each nutrient is a nullable amount paired with a NaoContem flag, and a null amount
 * travels to and from the database as DBNull. Daily-value percentages come from one routine that
 * multiplies an amount by a fixed factor per nutrient and rounds it; the text view, the report
 * table and AtualizaValoresDiarios all use it. Deletion and update also touch item and balance
 * links, and a static routine resets balance associations for every store.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

using TBG = Alnolor.MGV6.Negocio;

namespace Alnolor.MGV6.Negocio.Persistencia
{
	public class InformacaoNutricionalNegocio : AbstractNegocio, IConsultaRelatorioNegocio, IInformacoesEntidade, IExportaDadosBalancaFTP
	{
		#region Atributos

		/// <summary>
		/// These fields back the public properties one to one. The defaults start at zero rather
		/// than null, so a new instance carries zero amounts until it is loaded.
		/// </summary>
		private string FObservacao = string.Empty;
		private int FQtdPorcao = 0;
		/// <summary>
		/// The portion unit and the household-measure fraction and description are enums here,
		/// while the transfer object keeps them as ints. LimpaCampos gives the fraction -1 rather
		/// than 0.
		/// </summary>
		private UnidadePorcaoEnum FUnidadePorcao = 0;
		private int FMedidaCaseira = 0;
		private FracaoMedidaCaseiraEnum FFracaoMedidaCaseira = 0;
		private DescMedidaCaseiraEnum FDescricaoMedidaCaseira = 0;
		private bool FNaoContemValEnergetico = false;
		/// <summary>
		/// Energy is a whole number (int?) while the other nutrients are decimal?, which is why
		/// there are two private CalculaValorDiario overloads.
		/// </summary>
		private int? FValorEnergetico = 0;
		private bool FNaoContemCarboidrato = false;
		private decimal? FCarboidrato = 0.0m;
		private bool FNaoContemProteina = false;
		private decimal? FProteina = 0.0m;
		private bool FNaoContemGorduraTotal = false;
		private decimal? FGorduraTotal = 0.0m;
		private bool FNaoContemGorduraSaturada = false;
		private decimal? FGorduraSaturada = 0.0m;
		private bool FNaoContemGorduraTrans = false;
		private decimal? FGorduraTrans = 0.0m;
		private bool FNaoContemFibraAlimentar = false;
		private decimal? FFibraAlimentar = 0.0m;
		private bool FNaoContemSodio = false;
		private decimal? FSodio = 0.0m;
		/// <summary>
		/// Set to the construction time. ValidaSalvar overwrites it with the current time before
		/// each save.
		/// </summary>
		private DateTime FData = DateTime.Now;
		/// <summary>
		/// Per-instance cache of the text built by Exibe, keyed by the code string exactly as
		/// passed in. Only Exibe reads or adds entries, so the text for a code stays as first built
		/// for the life of this instance, even if the record changes.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, string> FInfoNutriDetalhada = new System.Collections.Generic.Dictionary<string, string>();
		#endregion

		#region Propriedades

		public string Observacao 
		{
			get { return FObservacao; }
			set { FObservacao = value; }
		}

		public int QtdPorcao 
		{
			get { return FQtdPorcao; }
			set { FQtdPorcao = value; }
		}

		public UnidadePorcaoEnum UnidadePorcao 
		{
			get { return FUnidadePorcao; }
			set { FUnidadePorcao = value; }
		}

		public int MedidaCaseira 
		{
			get { return FMedidaCaseira; }
			set { FMedidaCaseira = value; }
		}

		public FracaoMedidaCaseiraEnum FracaoMedidaCaseira 
		{
			get { return FFracaoMedidaCaseira; }
			set { FFracaoMedidaCaseira = value; }
		}

		public DescMedidaCaseiraEnum DescricaoMedidaCaseira 
		{
			get { return FDescricaoMedidaCaseira; }
			set { FDescricaoMedidaCaseira = value; }
		}

		/// <summary>
		/// Each nutrient exposes a NaoContem flag and a nullable amount as separate properties. The
		/// setters do not keep the two consistent; only AtualizaValoresNaoContem derives flags from
		/// null amounts.
		/// </summary>
		public bool NaoContemValEnergetico 
		{
			get { return FNaoContemValEnergetico; }
			set { FNaoContemValEnergetico = value; }
		}

		public int? ValorEnergetico 
		{
			get { return FValorEnergetico; }
			set { FValorEnergetico = value; }
		}

		public bool NaoContemCarboidrato 
		{
			get { return FNaoContemCarboidrato; }
			set { FNaoContemCarboidrato = value; }
		}

		public decimal? Carboidrato 
		{
			get { return FCarboidrato; }
			set { FCarboidrato = value; }
		}

		public bool NaoContemProteina 
		{
			get { return FNaoContemProteina; }
			set { FNaoContemProteina = value; }
		}

		public decimal? Proteina 
		{
			get { return FProteina; }
			set { FProteina = value; }
		}

		public bool NaoContemGorduraTotal 
		{
			get { return FNaoContemGorduraTotal; }
			set { FNaoContemGorduraTotal = value; }
		}

		public decimal? GorduraTotal 
		{
			get { return FGorduraTotal; }
			set { FGorduraTotal = value; }
		}

		public bool NaoContemGorduraSaturada 
		{
			get { return FNaoContemGorduraSaturada; }
			set { FNaoContemGorduraSaturada = value; }
		}

		public decimal? GorduraSaturada 
		{
			get { return FGorduraSaturada; }
			set { FGorduraSaturada = value; }
		}

		public bool NaoContemGorduraTrans 
		{
			get { return FNaoContemGorduraTrans; }
			set { FNaoContemGorduraTrans = value; }
		}

		public decimal? GorduraTrans 
		{
			get { return FGorduraTrans; }
			set { FGorduraTrans = value; }
		}

		public bool NaoContemFibraAlimentar 
		{
			get { return FNaoContemFibraAlimentar; }
			set { FNaoContemFibraAlimentar = value; }
		}

		public decimal? FibraAlimentar 
		{
			get { return FFibraAlimentar; }
			set { FFibraAlimentar = value; }
		}

		public bool NaoContemSodio 
		{
			get { return FNaoContemSodio; }
			set { FNaoContemSodio = value; }
		}

		public decimal? Sodio 
		{
			get { return FSodio; }
			set { FSodio = value; }
		}

		public DateTime Data 
		{
			get { return FData; }
			set { FData = value; }
		}

		#endregion

		#region Construtores

		/// <summary>
		/// Both constructors run ConstroiClasse, so every instance is bound to the same table and
		/// key column. This one also passes the business unit to the base class.
		/// </summary>
		public InformacaoNutricionalNegocio(int unidadeNegocio) : base(unidadeNegocio)
		{
			ConstroiClasse();
		}

		public InformacaoNutricionalNegocio()
		{
			ConstroiClasse();
		}

		#endregion

		#region Metodos Publicos

        /// <summary>
        /// Método que exibe as informações nutricionais detalhadas, respeitando uma cache
        /// </summary>
        /// <param name="codigo">Código da informação nutricional</param>
        /// <returns></returns>
		public string Exibe(string codigo)
		{
			// A cache hit returns the stored text without a database call. The key is the raw
			// string, so "7" and "07" become separate entries even though both convert to 7.
			if (FInfoNutriDetalhada.ContainsKey(codigo))
			{
				return FInfoNutriDetalhada[codigo];
			}
			else
			{
				
				// Convert.ToInt32 throws for a non-numeric code. SelecionaPorCodigo returns an
				// unfilled transfer object when no row matches, so the text is still built, from
				// default values.
				InformacaoNutricionalTO infoNutriTO = SelecionaPorCodigo(Convert.ToInt32(codigo));
				StringBuilder strB = new StringBuilder();

				string espacoRelat = "\t" + "\t";

				// The header lines hold the code, then the portion text from the transfer-object
				// overload of FormataDescricaoCompletaPorcao, then a blank line.
				strB.AppendLine(string.Format(TraducaoAlnolor.TraduzTagCache(86518), infoNutriTO.Codigo));
				strB.AppendLine(string.Format(TraducaoAlnolor.TraduzTagCache(86519), FormataDescricaoCompletaPorcao(infoNutriTO)));
				strB.AppendLine();
				// Each nutrient line goes through FormataString. It appends the rounded
				// daily-value percentage, or the tag 86521 text when the amount is missing.
				strB.AppendLine(FormataString(86513, infoNutriTO.ValorEnergetico));

				strB.AppendLine(FormataString(86511, infoNutriTO.Carboidrato));

				strB.AppendLine(FormataString(86512, infoNutriTO.Proteina));

				strB.AppendLine(FormataString(86514, infoNutriTO.GorduraTotal));

				strB.AppendLine(FormataString(86515, infoNutriTO.GorduraSaturada));

				// Trans fat is formatted here directly because RetornaValorDiario has no factor
				// for it. With a value, the second placeholder gets the tag 86522 text followed by
				// ": --" in place of a percentage. Without one, the amount slot gets the tag 86521
				// text and the second slot is empty.
				if (infoNutriTO.GorduraTrans.HasValue)
				{
					strB.AppendLine(string.Format(TraducaoAlnolor.TraduzTagCache(86504), 
					    infoNutriTO.GorduraTrans, "     " + TraducaoAlnolor.TraduzTagCache(86522) + ": --"));
				}
				else
				{
					strB.AppendLine(string.Format(TraducaoAlnolor.TraduzTagCache(86504), 
					    TraducaoAlnolor.TraduzTagCache(86521), string.Empty));
				}

				strB.AppendLine(FormataString(86516, infoNutriTO.FibraAlimentar));

				strB.AppendLine(FormataString(86517, infoNutriTO.Sodio));

				strB.AppendLine();
				// The closing line is an asterisk, the tag 86522 text and the tag 86510 text, with
				// no trailing newline.
				strB.Append("*" 
				     + TraducaoAlnolor.TraduzTagCache(86522)
				     + ": "
				     + TraducaoAlnolor.TraduzTagCache(86510)
				     );

				// The text is stored before returning, so the next call with the same string is
				// served from the cache. Add cannot meet a duplicate key here because the miss was
				// just checked.
				FInfoNutriDetalhada.Add(codigo, strB.ToString());
				return strB.ToString();
			}
		}

		/// <summary>
		/// Builds one nutrient line from the translated format of the tag. The amount arrives boxed
		/// from a nullable, and boxing a nullable with no value gives null, so valor != null means
		/// the nutrient has an amount. For example, tag 86511 with 30 fills the placeholder with
		/// "30 ", the tag 86522 text and ": ", then appends "10%", because 30 × 0.333 = 9.99 rounds
		/// to 10.
		/// </summary>
		private string FormataString(int tag, object valor)
		{
			string strTemp = string.Empty;

			// Cria a string tabulada
			string strFormat = TraducaoAlnolor.TraduzTagCache(tag);

			if (valor != null)
			{
				strFormat = string.Format(strFormat, valor.ToString() + " " + TraducaoAlnolor.TraduzTagCache(86522) + ": ");
				// ToString of the boxed amount uses the current culture, and CalculaValorDiario
				// parses it back with the same culture, so decimals survive the round trip.
				string valorDiario = RetornaValorDiario(tag, valor).ToString();
				valorDiario += "%";
				strTemp = strFormat + valorDiario;
			}
			else
			{
				// With no amount, the placeholder gets a single space and the tag 86521 text is
				// appended where the percentage would be.
				strFormat = string.Format(strFormat, " ");
				strTemp += strFormat + TraducaoAlnolor.TraduzTagCache(86521);
			}
				
			return strTemp;
		}
		
		/// <summary>
		/// Maps a nutrient's format tag to its fixed multiplying factor, so the tags must match
		/// those used in Exibe. Any other tag, including 86504 for trans fat, yields 0.
		/// AjustaDataTable and AtualizaValoresDiarios repeat the same factors, so a change here
		/// must be repeated there.
		/// </summary>
		private int RetornaValorDiario(int tag, Object qtdPorcaoNutriente)
		{
			switch(tag)
			{
				// Example: 200 × 0.05 = 10.
				case 86513:
					return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 0.05m);
					
				case 86511:
					return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 0.333m);
					
				case 86512:
					// Example: 6 × 1.333 = 7.998, which rounds to 8.
					return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 1.333m);
					
				case 86514:
					return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 1.818m);
					
				case 86515:
					return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 4.545m);
					
				case 86516:
					return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 4.000m);
					
				case 86517:
					// Example: 240 × 0.0416 = 9.984, which rounds to 10.
					return CalculaValorDiario(qtdPorcaoNutriente.ToString(), 0.0416m);
					
				default:
					return 0;
					
			}
		}

		#endregion

		#region Metodos Privados

		/// <summary>
		/// Names the table and key column for the inherited persistence members. Both constructors
		/// call it.
		/// </summary>
		private void ConstroiClasse()
		{
			Tabela = "tbInfoNutri";
			Chave = "IN_CODIGO";
		}


        /// <summary>
        /// Runs excluirRelacionamentoBalanca with the full parameter set from ObtemParametros, so
        /// Codigo and every field are sent, not only the key. Exclui calls it first, inside its
        /// transaction.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();

            Executa("excluirRelacionamentoBalanca", parametros, false);
        }

		#endregion

		#region Sobrescrita de Metodos

		/// <summary>
		/// Exclui Informacoes Nutricionais no banco de dados a partir da chave setada em Dados.
		/// </summary>
		/// <returns>true se a exclusão foi bem sucedida</returns>
		/// <exception cref="MGException">QuandoNão consegue excluir</exception>
		public override bool Exclui()
		{
			// The item business object is created through the same TransactionFacade that begins,
			// commits and rolls back the transaction below.
			TransactionFacade tr = TransactionFacade.ObtemInstancia(this);
			ItemNegocio fItem = tr.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

			try
			{

				// The connection is opened before BeginTransaction. The finally block closes it on
				// every path, including the early false return.
				AbreConexao();
				tr.BeginTransaction();
				
				// Balance links and item references are removed before the row itself. A failure
				// in any of these steps rolls back all of them. Codigo must convert to an int, or
				// the general catch rolls back.
				ExcluiRelacionamentoBalanca();
				
				//Caso exista itens com código de informação nutricional
				//é necessário removê-lo
				fItem.CodInfoNutricional = Convert.ToInt32(Codigo);
				// Items pointing at this code are found by setting CodInfoNutricional on the item
				// object, and each one is then unlinked from Codigo.
				System.Collections.Generic.List<AbstractTO> itens = fItem.SelecionaTOsPorInformacaoNutricional();
				fItem.DesassociaInformacaoNutricional(itens, Codigo);
				
				// When the base delete returns false, the link removals are rolled back as well,
				// and failure is reported without an exception.
				if (!base.Exclui())
				{
					tr.RollBackTransaction();
					return false;
				}
				tr.CommitTransaction();

			}
			catch (SqlException ex)
			{
				// SQL errors go to TrataErro. Any other error is logged, its message stored in
				// MensagemErroCadastro, and the error event raised. Both paths roll back and
				// return false instead of throwing.
				tr.RollBackTransaction();
				this.TrataErro(ex);
				return false;
			}
			catch (Exception ex)
			{
				tr.RollBackTransaction();
				LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				base.MensagemErroCadastro = ex.Message;
				ChamaErroEvento();
				return false;
			}
			finally
			{
				FinalizaConexao();
			}
			return true;
		}

		/// <summary>
		/// Preenche os dados da informação nutricional podendo também zerar a instância da mesma
		/// </summary>
		/// <param name="dados">DataSet com os valores da informação nutricional</param>
		public override void AtualizaDados(DataSet dados)
		{
			// Only the first row of the first table is read, and extra rows are ignored; the
			// DataSet must contain at least one table. An empty table clears the fields instead.
			// ChamaEventoDadoAtualizado runs in both cases, after LimpaCampos has already raised
			// its empty-record event.
			if (dados.Tables[0].Rows.Count > 0)
			{
				DataRow drAtual = dados.Tables[0].Rows[0];
				
				Codigo = drAtual["IN_CODIGO"].ToString();
				Observacao = Convert.ToString(drAtual["IN_OBSERVACAO"]);
				QtdPorcao = Convert.ToInt32(drAtual["IN_QTD_PORCAO"]);
				// These casts unbox the column value directly, so they work only when the column
				// holds the enum's underlying type. The other fields go through Convert.
				UnidadePorcao = (UnidadePorcaoEnum)drAtual["IN_UNIDADE_PORCAO"];
				MedidaCaseira = Convert.ToInt32(drAtual["IN_MEDIDA_CASEIRA"]);
				FracaoMedidaCaseira = (FracaoMedidaCaseiraEnum)drAtual["IN_FRACAO_MEDIDA_CASEIRA"];
				DescricaoMedidaCaseira = (DescMedidaCaseiraEnum)drAtual["IN_DESCRICAO_MEDIDA_CASEIRA"];
				NaoContemValEnergetico = Convert.ToBoolean(drAtual["IN_NC_VAL_ENERGETICO"]);
				
				// Each nutrient maps DBNull to null, which keeps "no value" distinct from zero.
				// The NaoContem flags are read from their own columns and are not derived from the
				// amounts.
				if (drAtual["IN_VAL_ENERGETICO"] != DBNull.Value) ValorEnergetico = Convert.ToInt32(drAtual["IN_VAL_ENERGETICO"]); else ValorEnergetico = null;
				
				NaoContemCarboidrato = Convert.ToBoolean(drAtual["IN_NC_CARBOIDRATO"]);
				
				if (drAtual["IN_CARBOIDRATO"] != DBNull.Value) Carboidrato = Convert.ToDecimal(drAtual["IN_CARBOIDRATO"]); else Carboidrato = null;
				
				NaoContemProteina = Convert.ToBoolean(drAtual["IN_NC_PROTEINA"]);
				
				if (drAtual["IN_PROTEINA"] != DBNull.Value) Proteina = Convert.ToDecimal(drAtual["IN_PROTEINA"]); else Proteina = null;
				
				NaoContemGorduraTotal = Convert.ToBoolean(drAtual["IN_NC_GORDURA_TOTAL"]);
				
				if (drAtual["IN_GORDURA_TOTAL"] != DBNull.Value) GorduraTotal = Convert.ToDecimal(drAtual["IN_GORDURA_TOTAL"]); else GorduraTotal = null;
				
				NaoContemGorduraSaturada = Convert.ToBoolean(drAtual["IN_NC_GORDURA_SATURADA"]);
				
				if (drAtual["IN_GORDURA_SATURADA"] != DBNull.Value) GorduraSaturada = Convert.ToDecimal(drAtual["IN_GORDURA_SATURADA"]); else GorduraSaturada = null;
				
				NaoContemGorduraTrans = Convert.ToBoolean(drAtual["IN_NC_GORDURA_TRANS"]);
				
				if (drAtual["IN_GORDURA_TRANS"] != DBNull.Value) GorduraTrans = Convert.ToDecimal(drAtual["IN_GORDURA_TRANS"]); else GorduraTrans = null;
				
				NaoContemFibraAlimentar = Convert.ToBoolean(drAtual["IN_NC_FIBRA_ALIMENTAR"]);
				
				if (drAtual["IN_FIBRA_ALIMENTAR"] != DBNull.Value) FibraAlimentar = Convert.ToDecimal(drAtual["IN_FIBRA_ALIMENTAR"]); else FibraAlimentar = null;
				
				NaoContemSodio = Convert.ToBoolean(drAtual["IN_NC_SODIO"]);
				
				if (drAtual["IN_SODIO"] != DBNull.Value) Sodio = Convert.ToDecimal(drAtual["IN_SODIO"]); else Sodio = null;
				
				Data = Convert.ToDateTime(drAtual["IN_DATA"]);
			}
			else
			{
				LimpaCampos();
			}

			ChamaEventoDadoAtualizado();
		}

		/// <summary>
		/// Copies every field from a transfer object. A null argument leaves the instance
		/// unchanged. Unlike the DataSet overload, this one raises no event in either case.
		/// </summary>
		public void AtualizaDados(InformacaoNutricionalTO informacaoNutricionalTO)
		{
		    if (informacaoNutricionalTO != null)
		    {
		        Codigo = informacaoNutricionalTO.Codigo;
		        Observacao = informacaoNutricionalTO.Observacao;
		        QtdPorcao = informacaoNutricionalTO.QtdPorcao;
		        // The transfer object stores the three measure fields as ints, so they are cast
		        // back to their enums here.
		        UnidadePorcao = (UnidadePorcaoEnum)informacaoNutricionalTO.UnidadePorcao;
		        MedidaCaseira = informacaoNutricionalTO.MedidaCaseira;
		        FracaoMedidaCaseira = (FracaoMedidaCaseiraEnum)informacaoNutricionalTO.FracaoMedidaCaseira;
		        DescricaoMedidaCaseira = (DescMedidaCaseiraEnum)informacaoNutricionalTO.DescricaoMedidaCaseira;
		        NaoContemValEnergetico = informacaoNutricionalTO.NaoContemValEnergetico;
		        ValorEnergetico = informacaoNutricionalTO.ValorEnergetico;
		        NaoContemCarboidrato = informacaoNutricionalTO.NaoContemCarboidrato;
		        Carboidrato = informacaoNutricionalTO.Carboidrato;
		        NaoContemProteina = informacaoNutricionalTO.NaoContemProteina;
		        Proteina = informacaoNutricionalTO.Proteina;
		        NaoContemGorduraTotal = informacaoNutricionalTO.NaoContemGorduraTotal;
		        GorduraTotal = informacaoNutricionalTO.GorduraTotal;
		        NaoContemGorduraSaturada = informacaoNutricionalTO.NaoContemGorduraSaturada;
		        GorduraSaturada = informacaoNutricionalTO.GorduraSaturada;
		        NaoContemGorduraTrans = informacaoNutricionalTO.NaoContemGorduraTrans;
		        GorduraTrans = informacaoNutricionalTO.GorduraTrans;
		        NaoContemFibraAlimentar = informacaoNutricionalTO.NaoContemFibraAlimentar;
		        FibraAlimentar = informacaoNutricionalTO.FibraAlimentar;
		        NaoContemSodio = informacaoNutricionalTO.NaoContemSodio;
		        Sodio = informacaoNutricionalTO.Sodio;
		        Data = informacaoNutricionalTO.Data;
		    }
		}

		/// <summary>
		/// Zera os dados da informação nutricional em sí, para nova inclusão da informação nutricional por exemplo
		/// </summary>
		public override void LimpaCampos()
		{
			// Resets the fields for a new record. Nutrient amounts become zero rather than null,
			// so a cleared record saved as is sends 0 instead of DBNull for every nutrient.
			Codigo = string.Empty;
			Observacao = string.Empty;
			QtdPorcao = 0;
			UnidadePorcao = 0;
			MedidaCaseira = 0;
			// The fraction field gets -1, unlike the zero default the other two enums get.
			FracaoMedidaCaseira = (FracaoMedidaCaseiraEnum)(-1);
			DescricaoMedidaCaseira = 0;
			NaoContemValEnergetico = false;
			ValorEnergetico = 0;
			NaoContemCarboidrato = false;
			Carboidrato = 0.0m;
			NaoContemProteina = false;
			Proteina = 0.0m;
			NaoContemGorduraTotal = false;
			GorduraTotal = 0.0m;
			NaoContemGorduraSaturada = false;
			GorduraSaturada = 0.0m;
			NaoContemGorduraTrans = false;
			GorduraTrans = 0.0m;
			NaoContemFibraAlimentar = false;
			FibraAlimentar = 0.0m;
			NaoContemSodio = false;
			Sodio = 0.0m;
			// Ends by raising the empty-record event, which AtualizaDados(DataSet) relies on for
			// its empty case.
			Data = DateTime.Now;

			ChamaEventoCadastroVazio();
		}

		#endregion

		#region Tratamento de Parâmetros

		protected override SqlParameter[] ObtemParametros()
		{
			// The array size and the indexes must stay in step. Every slot from 0 to 23 is filled,
			// so adding a field means growing the array and using the next index.
			SqlParameter[] parametros = new SqlParameter[24];

			parametros[0] = new SqlParameter("@IN_CODIGO", Codigo);
			parametros[1] = new SqlParameter("@IN_OBSERVACAO", Metodos.NullAsDBNull(Observacao));
			parametros[2] = new SqlParameter("@IN_QTD_PORCAO", QtdPorcao);
			// SqlParameter infers the database type from the value, which for an enum is its
			// underlying integer type.
			parametros[3] = new SqlParameter("@IN_UNIDADE_PORCAO", UnidadePorcao);
			parametros[4] = new SqlParameter("@IN_MEDIDA_CASEIRA", MedidaCaseira);
			parametros[5] = new SqlParameter("@IN_FRACAO_MEDIDA_CASEIRA", FracaoMedidaCaseira);
			parametros[6] = new SqlParameter("@IN_DESCRICAO_MEDIDA_CASEIRA", DescricaoMedidaCaseira);
			parametros[7] = new SqlParameter("@IN_NC_VAL_ENERGETICO", NaoContemValEnergetico);

			// A null nutrient amount becomes DBNull so that the column stores NULL. The NaoContem
			// flag beside it is sent unchanged.
			if (ValorEnergetico != null) parametros[8] = new SqlParameter("@IN_VAL_ENERGETICO", ValorEnergetico); else parametros[8] = new SqlParameter("@IN_VAL_ENERGETICO", DBNull.Value);

			parametros[9] = new SqlParameter("@IN_NC_CARBOIDRATO", NaoContemCarboidrato);

			if (Carboidrato != null) parametros[10] = new SqlParameter("@IN_CARBOIDRATO", Carboidrato); else parametros[10] = new SqlParameter("@IN_CARBOIDRATO", DBNull.Value);

			parametros[11] = new SqlParameter("@IN_NC_PROTEINA", NaoContemProteina);

			if (Proteina != null) parametros[12] = new SqlParameter("@IN_PROTEINA", Proteina); else parametros[12] = new SqlParameter("@IN_PROTEINA", DBNull.Value);

			parametros[13] = new SqlParameter("@IN_NC_GORDURA_TOTAL", NaoContemGorduraTotal);

			if (GorduraTotal != null) parametros[14] = new SqlParameter("@IN_GORDURA_TOTAL", GorduraTotal); else parametros[14] = new SqlParameter("@IN_GORDURA_TOTAL", DBNull.Value);

			parametros[15] = new SqlParameter("@IN_NC_GORDURA_SATURADA", NaoContemGorduraSaturada);

			if (GorduraSaturada != null) parametros[16] = new SqlParameter("@IN_GORDURA_SATURADA", GorduraSaturada); else parametros[16] = new SqlParameter("@IN_GORDURA_SATURADA", DBNull.Value);

			parametros[17] = new SqlParameter("@IN_NC_GORDURA_TRANS", NaoContemGorduraTrans);

			if (GorduraTrans != null) parametros[18] = new SqlParameter("@IN_GORDURA_TRANS", GorduraTrans); else parametros[18] = new SqlParameter("@IN_GORDURA_TRANS", DBNull.Value);

			parametros[19] = new SqlParameter("@IN_NC_FIBRA_ALIMENTAR", NaoContemFibraAlimentar);

			if (FibraAlimentar != null) parametros[20] = new SqlParameter("@IN_FIBRA_ALIMENTAR", FibraAlimentar); else parametros[20] = new SqlParameter("@IN_FIBRA_ALIMENTAR", DBNull.Value);

			parametros[21] = new SqlParameter("@IN_NC_SODIO", NaoContemSodio);

			if (Sodio != null) parametros[22] = new SqlParameter("@IN_SODIO", Sodio); else parametros[22] = new SqlParameter("@IN_SODIO", DBNull.Value);

			// Data is whatever ValidaSalvar last set, normally the time of the latest save
			// validation.
			parametros[23] = new SqlParameter("@IN_DATA", Data);

			return parametros;
		}

		#endregion

		/// <summary>
		/// The balance business object comes from the TransactionFacade before the base update
		/// runs. After that update, the balance state for this code is set to
		/// EstadoBalancaEnum.AlteraNaBalanca. Codigo must convert to int.
		/// </summary>
		internal override void Atualiza()
		{
			TransactionFacade tr = TransactionFacade.ObtemInstancia(this);
			BalancaInformacaoNutricionalNegocio fBalanca = tr.Fabrica<BalancaInformacaoNutricionalNegocio>(NumeroUnidadeNegocio);
			
			base.Atualiza();
			
			fBalanca.AtualizaEstadoBalanca(Convert.ToInt32(this.Codigo), EstadoBalancaEnum.AlteraNaBalanca);
		}

		/// <summary>
		/// Builds the report form of the portion text from raw columns using the enum descriptions.
		/// It is the quantity and unit with no space between, then the household measure, fraction
		/// and description in parentheses, as in "30" + unit + " (2 " + fraction + " " +
		/// description + ")". Trailing 'X' characters are cut from the description only in this
		/// overload.
		/// </summary>
		private String FormataDescricaoCompletaPorcao(DataRow drAtual)
		{
			string descricaoCompletaPorcao = string.Empty;
			descricaoCompletaPorcao += drAtual["IN_QTD_PORCAO"].ToString();
			descricaoCompletaPorcao += Enumerador.RecuperaDescricao((UnidadePorcaoEnum)Convert.ToInt32(drAtual["IN_UNIDADE_PORCAO"]));
			descricaoCompletaPorcao += " ";
			descricaoCompletaPorcao += "(";
			descricaoCompletaPorcao += drAtual["IN_MEDIDA_CASEIRA"].ToString();
			descricaoCompletaPorcao += " ";
			descricaoCompletaPorcao += Enumerador.RecuperaDescricao((FracaoMedidaCaseiraEnum)Convert.ToInt32(drAtual["IN_FRACAO_MEDIDA_CASEIRA"]));
			descricaoCompletaPorcao += " ";
			descricaoCompletaPorcao += Enumerador.RecuperaDescricao((DescMedidaCaseiraEnum)Convert.ToInt32(drAtual["IN_DESCRICAO_MEDIDA_CASEIRA"])).TrimEnd('X');
			descricaoCompletaPorcao += ")";
			return descricaoCompletaPorcao;
		}

		/// <summary>
		/// Builds Exibe's form of the same text. Each enum's TraducaoTag attribute value is
		/// translated through TraducaoAlnolor instead of using the description, and nothing is
		/// trimmed.
		/// </summary>
		private String FormataDescricaoCompletaPorcao(InformacaoNutricionalTO infoNutriTO)
		{
			string descricaoCompletaPorcao = string.Empty;
			descricaoCompletaPorcao += infoNutriTO.QtdPorcao.ToString();
			descricaoCompletaPorcao += TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute((UnidadePorcaoEnum)infoNutriTO.UnidadePorcao).Value);
			descricaoCompletaPorcao += " ";
			descricaoCompletaPorcao += "(";
			descricaoCompletaPorcao += infoNutriTO.MedidaCaseira.ToString();
			descricaoCompletaPorcao += " ";
			descricaoCompletaPorcao += TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute((FracaoMedidaCaseiraEnum)infoNutriTO.FracaoMedidaCaseira).Value);
			descricaoCompletaPorcao += " ";
			descricaoCompletaPorcao += TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute((DescMedidaCaseiraEnum)infoNutriTO.DescricaoMedidaCaseira).Value);
			descricaoCompletaPorcao += ")";
			return descricaoCompletaPorcao;
		}

		#region Métodos para Validações
		/// <summary>
		/// The checks run in a fixed order and the first failure throws: required fields, then
		/// observation length 0 to 100, then value ranges with no correction. Only after all of
		/// them pass is Data set to now and the base validation called, so a failed validation
		/// leaves Data unchanged.
		/// </summary>
		public override void ValidaSalvar()
		{
			if (! this.CamposObrigatoriosPreenchidos())
			{
				// Under a remote load the error carries the code in a DadosInvalidosException.
				// Otherwise a CampoObrigatorioException is thrown.
				if (Funcoes.VerificaSeCargaRemota())
					throw new DadosInvalidosException("116742", new object[] { this.Codigo });
				else
					throw new CampoObrigatorioException("998");
			}

			if (! Validador.TamanhoMaximoPermitido(this.Observacao, 0, 100))
				throw new DadosInvalidosException("15511");

			// Passing false makes out-of-range values throw instead of being clamped.
			this.ValidaIntervalos(false);

			/**
			 * trecho de código configurado para sempre que for realizado uma alteração, 
			 * a data da informação nutricional seja atualizada para agendar envio
			 * (serve de gancho posterior para preservar a dta da informação nutricional 
			 * quando importar ou restaurar backup).
			 */
            Data = DateTime.Now;

			base.ValidaSalvar();
		}

		/// <summary>
		/// Codigo must be non-blank after trimming, and MedidaCaseira and QtdPorcao must not be
		/// negative. Upper limits are left to ValidaIntervalos.
		/// </summary>
		private bool CamposObrigatoriosPreenchidos()
		{
			return	(! this.Codigo.Trim().Equals(string.Empty))	&&
			        (this.MedidaCaseira >= 0)	&&
			        (! (this.QtdPorcao < 0));
		}

		/// <summary>
		/// Realiza a validação dos intervalos dos campos da Informação Nutricional
		/// </summary>
		/// <param name="corrigeValores">Tipo de Retorno do Método</param>
		public void ValidaIntervalos(bool corrigeValores)
		{
		    // The code range 1 to 999999 is always enforced by throwing, even when corrigeValores
		    // is true.
		    if (! this.ValidaCodigo(1, 999999))
				throw new DadosInvalidosException("15500");
			
			// With corrigeValores, any out-of-range value is replaced by the upper bound,
			// including a negative one: QtdPorcao -5 becomes 999. Without it, each field throws
			// its own message code.
			if (! Validador.ValidaIntervalo(this.QtdPorcao, 0, 999))
				if (corrigeValores)
					this.QtdPorcao = 999;
				else
					throw new DadosInvalidosException("15501");

			if (! Validador.ValidaIntervalo(this.MedidaCaseira, 0, 99))
				if (corrigeValores)
					this.MedidaCaseira = 99;
				else
					throw new DadosInvalidosException("15502");

			// Null nutrients are skipped, so "no value" always passes. Energy is checked as an int
			// against 0 to 2000, and the rest are checked as decimals against their own bounds.
			if (this.ValorEnergetico	!= null)
				if (! Validador.ValidaIntervalo(Convert.ToInt32(this.ValorEnergetico), 0, 2000))
					if (corrigeValores)
						this.ValorEnergetico = 2000;
					else
						throw new DadosInvalidosException("15510");

			if (this.Carboidrato       != null)
				if (! Validador.ValidaIntervalo(Convert.ToDecimal(this.Carboidrato), 0.0m, 300.0m))
					if (corrigeValores)
						this.Carboidrato = 300.0m;
					else
						throw new DadosInvalidosException("15503");

			if (this.Proteina          != null)
				if (! Validador.ValidaIntervalo(Convert.ToDecimal(this.Proteina), 0.0m, 75.0m))
					if (corrigeValores)
						this.Proteina = 75.0m;
					else
						throw new DadosInvalidosException("15504");

			if (this.GorduraTotal      != null)
				if (! Validador.ValidaIntervalo(Convert.ToDecimal(this.GorduraTotal), 0.0m, 55.0m))
					if (corrigeValores)
						this.GorduraTotal = 55.0m;
					else
						throw new DadosInvalidosException("15505");

			if (this.GorduraSaturada   != null)
				if (! Validador.ValidaIntervalo(Convert.ToDecimal(this.GorduraSaturada), 0.0m, 22.0m))
					if (corrigeValores)
						this.GorduraSaturada = 22.0m;
					else
						throw new DadosInvalidosException("15506");

			// Trans fat is range-checked like the other nutrients, even though it has no
			// daily-value factor.
			if (this.GorduraTrans      != null)
				if (! Validador.ValidaIntervalo(Convert.ToDecimal(this.GorduraTrans), 0.0m, 33.0m))
					if (corrigeValores)
					    this.GorduraTrans = 33.0m;
				    else
					    throw new DadosInvalidosException("15507");

			if (this.FibraAlimentar    != null)
				if (! Validador.ValidaIntervalo(Convert.ToDecimal(this.FibraAlimentar), 0.0m, 25.0m))
					if (corrigeValores)
						this.FibraAlimentar = 25.0m;
					else
						throw new DadosInvalidosException("15508");

			if (this.Sodio               != null)
				if (! Validador.ValidaIntervalo(Convert.ToDecimal(this.Sodio), 0.0m, 2400.0m))
					if (corrigeValores)
						this.Sodio = 2400.0m;
					else
						throw new DadosInvalidosException("15509");
		}

		/// <summary>
		/// Cálcula o valor diário baseado em uma porcentagem e retorna em inteiro
		/// </summary>
		/// <param name="porcaoString">Valor da porcao em texto</param>
		/// <param name="constPorcentagem">Constante porcentagem utilizad</param>
		/// <returns></returns>
		public int CalculaValorDiario(string porcaoString, decimal constPorcentagem)
		{
			int retorno;
			decimal calculoDiario;
			
			// Verificar se o separador decimal é "," ou "."
			string sepDecimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			
			// Returns 0 for null, for an empty string, or for a string that is only the current
			// culture's decimal separator, such as "," under pt-BR.
			if((porcaoString == null || porcaoString.Equals(string.Empty))|| porcaoString == sepDecimal)
			{
				retorno = 0;
				return retorno;
			}

			// Convert.ToDecimal parses with the current culture and throws FormatException for any
			// other non-numeric text. decimal.Round with no mode rounds halves to even. So 15 ×
			// 0.05 = 0.75 gives 1, 50 × 0.05 = 2.5 gives 2, and 7.5 × 0.333 = 2.4975 gives 2.
			calculoDiario = Convert.ToDecimal(porcaoString);
			calculoDiario = decimal.Round((calculoDiario * constPorcentagem), 0);
			
			// Convert.ToInt32 throws OverflowException if the rounded product is outside the int
			// range. The result is a whole percentage.
			retorno = Convert.ToInt32(calculoDiario);
			
			return retorno;
		}

		/// <summary>
		/// Cálcula o valor diário embasado em uma constante porcentagem e retorna no tipo Int
		/// </summary>
		/// <param name="porcaoInt">Nutriente(tipo int)</param>
		/// <param name="constPorcentagem">Constante Porcentagem utilizada</param>
		/// <returns></returns>
		private int? CalculaValorDiario(int? porcaoInt, Decimal constPorcentagem)
		{
			// A null input gives a null result. Otherwise the int becomes a string for the string
			// overload, and an int never hits the empty or separator case there.
			if (porcaoInt != null)
			{
				//Converte elemento de nullable para inteiro
				string strInv = Convert.ToInt32(porcaoInt).ToString();
				return CalculaValorDiario(strInv, constPorcentagem);
			}
			return null;
			
		}
		
		/// <summary>
		/// Cálcula o valor diário embasado em uma constante porcentagem e retorna no tipo Int
		/// </summary>
		/// <param name="porcaoDec">Nutriente(tipo decimal)</param>
		/// <param name="constPorcentagem">Constante Porcentagem utilizada</param>
		/// <returns></returns>
		private int? CalculaValorDiario(decimal? porcaoDec, Decimal constPorcentagem)
		{
			// Works the same way for decimals. ToString uses the current culture, matching the
			// parse in the string overload; under pt-BR, for example, 9.5 becomes "9,5".
			if (porcaoDec != null)
			{
				//Converte elemento de nullable para decimal
				Decimal intInv = Convert.ToDecimal(porcaoDec);
				return CalculaValorDiario(intInv.ToString(), constPorcentagem);
			}
			return null;
		}
		
		/// <summary>
		/// Converte Calorias para KiloJoules
		/// </summary>
		/// <param name="valorKCalInt"></param>
		/// <returns></returns>
		public int ConverteCalEmJ(int valorKCalInt)
		{
			// Multiplies by 4.2 and lets Convert.ToInt32 round to the nearest whole number, with
			// halves going to even. So 100 gives 420, and 3 gives 12.6, rounded to 13. Inputs
			// large enough to push the product past the int range throw.
			decimal multConvJ = 4.2m;
			int retorno = Convert.ToInt32((decimal)valorKCalInt * multConvJ);
			return retorno;
		}
		
		/// <summary>
		/// Converte Calorias para KiloJoules
		/// </summary>
		/// <param name="valorKCal"></param>
		/// <returns></returns>
		public int ConverteCalEmJ(string valorKCal)
		{
			// Null, empty or non-integer text gives 0 instead of throwing. "12.5", for example,
			// fails TryParse as an int and also gives 0.
			int intKCal = 0;

			if (! String.IsNullOrEmpty(valorKCal))
			{
				if (Int32.TryParse(valorKCal, out intKCal))
	                return this.ConverteCalEmJ(Convert.ToInt32(valorKCal));	
	            else
	            {
	            	//No caso de inconsistência optou-se por retornar zero como resultado
	            	return 0;
	            }
	        }
	        else
	        {
		        return 0;
		    }
		}
		#endregion
		
		/// <summary>
		/// Fills the given transfer object from one row and returns that same object, so callers
		/// may ignore the return value. The measure fields are kept as raw ints, and DBNull
		/// nutrient columns become null. SelecionaTOs repeats this mapping inline and
		/// AtualizaDados(DataSet) has its own copy, so a new column must be added in all three.
		/// </summary>
		private InformacaoNutricionalTO MontaTO(InformacaoNutricionalTO informacaoNutricional, DataRow drAtual)
		{
			informacaoNutricional.Codigo = drAtual["IN_CODIGO"].ToString();
			informacaoNutricional.Observacao = Convert.ToString(drAtual["IN_OBSERVACAO"]);
			informacaoNutricional.QtdPorcao = Convert.ToInt32(drAtual["IN_QTD_PORCAO"]);
			informacaoNutricional.UnidadePorcao = Convert.ToInt32(drAtual["IN_UNIDADE_PORCAO"]);
			informacaoNutricional.MedidaCaseira = Convert.ToInt32(drAtual["IN_MEDIDA_CASEIRA"]);
			informacaoNutricional.FracaoMedidaCaseira = Convert.ToInt32(drAtual["IN_FRACAO_MEDIDA_CASEIRA"]);
			informacaoNutricional.DescricaoMedidaCaseira = Convert.ToInt32(drAtual["IN_DESCRICAO_MEDIDA_CASEIRA"]);
			informacaoNutricional.NaoContemValEnergetico = Convert.ToBoolean(drAtual["IN_NC_VAL_ENERGETICO"]);
			
			if (drAtual["IN_VAL_ENERGETICO"] != DBNull.Value) informacaoNutricional.ValorEnergetico = Convert.ToInt32(drAtual["IN_VAL_ENERGETICO"]); else informacaoNutricional.ValorEnergetico = null;
			
			informacaoNutricional.NaoContemCarboidrato = Convert.ToBoolean(drAtual["IN_NC_CARBOIDRATO"]);
			
			if (drAtual["IN_CARBOIDRATO"] != DBNull.Value) informacaoNutricional.Carboidrato = Convert.ToDecimal(drAtual["IN_CARBOIDRATO"]); else informacaoNutricional.Carboidrato = null;
			
			informacaoNutricional.NaoContemProteina = Convert.ToBoolean(drAtual["IN_NC_PROTEINA"]);
			
			if (drAtual["IN_PROTEINA"] != DBNull.Value) informacaoNutricional.Proteina = Convert.ToDecimal(drAtual["IN_PROTEINA"]); else informacaoNutricional.Proteina = null;
			
			informacaoNutricional.NaoContemGorduraTotal = Convert.ToBoolean(drAtual["IN_NC_GORDURA_TOTAL"]);
			
			if (drAtual["IN_GORDURA_TOTAL"] != DBNull.Value) informacaoNutricional.GorduraTotal = Convert.ToDecimal(drAtual["IN_GORDURA_TOTAL"]); else informacaoNutricional.GorduraTotal = null;
			
			informacaoNutricional.NaoContemGorduraSaturada = Convert.ToBoolean(drAtual["IN_NC_GORDURA_SATURADA"]);
			
			if (drAtual["IN_GORDURA_SATURADA"] != DBNull.Value) informacaoNutricional.GorduraSaturada = Convert.ToDecimal(drAtual["IN_GORDURA_SATURADA"]); else informacaoNutricional.GorduraSaturada = null;
			
			informacaoNutricional.NaoContemGorduraTrans = Convert.ToBoolean(drAtual["IN_NC_GORDURA_TRANS"]);
			
			if (drAtual["IN_GORDURA_TRANS"] != DBNull.Value) informacaoNutricional.GorduraTrans = Convert.ToDecimal(drAtual["IN_GORDURA_TRANS"]); else informacaoNutricional.GorduraTrans = null;
			
			informacaoNutricional.NaoContemFibraAlimentar = Convert.ToBoolean(drAtual["IN_NC_FIBRA_ALIMENTAR"]);
			
			if (drAtual["IN_FIBRA_ALIMENTAR"] != DBNull.Value) informacaoNutricional.FibraAlimentar = Convert.ToDecimal(drAtual["IN_FIBRA_ALIMENTAR"]); else informacaoNutricional.FibraAlimentar = null;
			
			informacaoNutricional.NaoContemSodio = Convert.ToBoolean(drAtual["IN_NC_SODIO"]);
			
			if (drAtual["IN_SODIO"] != DBNull.Value) informacaoNutricional.Sodio = Convert.ToDecimal(drAtual["IN_SODIO"]); else informacaoNutricional.Sodio = null;
			
			informacaoNutricional.Data = Convert.ToDateTime(drAtual["IN_DATA"]);
			
			return informacaoNutricional;
		}

		public override System.Collections.Generic.List<AbstractTO> SelecionaTOs()
		{
			System.Collections.Generic.List<AbstractTO> retorno = new System.Collections.Generic.List<AbstractTO>();
			InformacaoNutricionalTO informacaoNutricional;
			
			// Loads every row with selecionarTodos into new transfer objects. No tables gives an
			// empty list, never null.
			DataSet dataSetTransportadora = Seleciona("selecionarTodos");

			if (dataSetTransportadora.Tables.Count > 0)
			{
				foreach (DataRow drAtual in dataSetTransportadora.Tables[0].Rows)
				{
					//carregando armazenamento
					informacaoNutricional = new InformacaoNutricionalTO();

					informacaoNutricional.Codigo = drAtual["IN_CODIGO"].ToString();
					informacaoNutricional.Observacao = Convert.ToString(drAtual["IN_OBSERVACAO"]);
					informacaoNutricional.QtdPorcao = Convert.ToInt32(drAtual["IN_QTD_PORCAO"]);
					informacaoNutricional.UnidadePorcao = Convert.ToInt32(drAtual["IN_UNIDADE_PORCAO"]);
					informacaoNutricional.MedidaCaseira = Convert.ToInt32(drAtual["IN_MEDIDA_CASEIRA"]);
					informacaoNutricional.FracaoMedidaCaseira = Convert.ToInt32(drAtual["IN_FRACAO_MEDIDA_CASEIRA"]);
					informacaoNutricional.DescricaoMedidaCaseira = Convert.ToInt32(drAtual["IN_DESCRICAO_MEDIDA_CASEIRA"]);
					informacaoNutricional.NaoContemValEnergetico = Convert.ToBoolean(drAtual["IN_NC_VAL_ENERGETICO"]);
					
					if (drAtual["IN_VAL_ENERGETICO"] != DBNull.Value) informacaoNutricional.ValorEnergetico = Convert.ToInt32(drAtual["IN_VAL_ENERGETICO"]); else informacaoNutricional.ValorEnergetico = null;
					
					informacaoNutricional.NaoContemCarboidrato = Convert.ToBoolean(drAtual["IN_NC_CARBOIDRATO"]);
					
					if (drAtual["IN_CARBOIDRATO"] != DBNull.Value) informacaoNutricional.Carboidrato = Convert.ToDecimal(drAtual["IN_CARBOIDRATO"]); else informacaoNutricional.Carboidrato = null;
					
					informacaoNutricional.NaoContemProteina = Convert.ToBoolean(drAtual["IN_NC_PROTEINA"]);
					
					if (drAtual["IN_PROTEINA"] != DBNull.Value) informacaoNutricional.Proteina = Convert.ToDecimal(drAtual["IN_PROTEINA"]); else informacaoNutricional.Proteina = null;
					
					informacaoNutricional.NaoContemGorduraTotal = Convert.ToBoolean(drAtual["IN_NC_GORDURA_TOTAL"]);
					
					if (drAtual["IN_GORDURA_TOTAL"] != DBNull.Value) informacaoNutricional.GorduraTotal = Convert.ToDecimal(drAtual["IN_GORDURA_TOTAL"]); else informacaoNutricional.GorduraTotal = null;
					
					informacaoNutricional.NaoContemGorduraSaturada = Convert.ToBoolean(drAtual["IN_NC_GORDURA_SATURADA"]);
					
					if (drAtual["IN_GORDURA_SATURADA"] != DBNull.Value) informacaoNutricional.GorduraSaturada = Convert.ToDecimal(drAtual["IN_GORDURA_SATURADA"]); else informacaoNutricional.GorduraSaturada = null;
					
					informacaoNutricional.NaoContemGorduraTrans = Convert.ToBoolean(drAtual["IN_NC_GORDURA_TRANS"]);
					
					if (drAtual["IN_GORDURA_TRANS"] != DBNull.Value) informacaoNutricional.GorduraTrans = Convert.ToDecimal(drAtual["IN_GORDURA_TRANS"]); else informacaoNutricional.GorduraTrans = null;
					
					informacaoNutricional.NaoContemFibraAlimentar = Convert.ToBoolean(drAtual["IN_NC_FIBRA_ALIMENTAR"]);
					
					if (drAtual["IN_FIBRA_ALIMENTAR"] != DBNull.Value) informacaoNutricional.FibraAlimentar = Convert.ToDecimal(drAtual["IN_FIBRA_ALIMENTAR"]); else informacaoNutricional.FibraAlimentar = null;
					
					informacaoNutricional.NaoContemSodio = Convert.ToBoolean(drAtual["IN_NC_SODIO"]);
					
					if (drAtual["IN_SODIO"] != DBNull.Value) informacaoNutricional.Sodio = Convert.ToDecimal(drAtual["IN_SODIO"]); else informacaoNutricional.Sodio = null;
					
					informacaoNutricional.Data = Convert.ToDateTime(drAtual["IN_DATA"]);

					retorno.Add(informacaoNutricional);
				}
			}

			return retorno;
		}
		
		public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
		{
			InformacaoNutricionalTO informacaoNutricional;
			// Holds the same rows keyed by the Codigo string. Dictionary.Add throws
			// ArgumentException if two rows share a code.
			IDictionary<string, AbstractTO> retorno = new Dictionary<String, AbstractTO>();
			DataSet dataSetTransportadora = Seleciona("selecionarTodos");

			if (dataSetTransportadora.Tables.Count > 0)
			{
				foreach (DataRow drAtual in dataSetTransportadora.Tables[0].Rows)
				{
					//carregando armazenamento
					informacaoNutricional = new InformacaoNutricionalTO();
					informacaoNutricional = this.MontaTO(informacaoNutricional, drAtual);

					retorno.Add(informacaoNutricional.Codigo, informacaoNutricional);
				}
			}

			return retorno;
		}
		
		public List<InformacaoNutricionalTO> ConsultaInfNutricionaisNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
		{
			// Returns null when the query yields no table, and otherwise a list that may be empty.
			// Rows whose code is in listaAssociacaoEntidade are left out. The list lookup is
			// linear, so the cost grows with the number of rows times the list length.
			List<InformacaoNutricionalTO> retorno = null;
			InformacaoNutricionalTO informacaoNutricional;
			DataSet dataSetInfoNutricional = Seleciona("selecionarInfoNutriNaoAssociadas");
			
			if (dataSetInfoNutricional.Tables.Count > 0)
			{
				retorno = new System.Collections.Generic.List<InformacaoNutricionalTO>();
				
				// The progress bar advances once for each row read, before the filter, so skipped
				// rows count as well.
				foreach (DataRow drAtual in dataSetInfoNutricional.Tables[0].Rows)
				{
					//intervalo de incremento da barra de progresso para importação
					Comuns.Utils.BarraProgresso.IncrementaProgresso();

					if (! listaAssociacaoEntidade.Contains(drAtual["IN_CODIGO"].ToString()))
					{
						informacaoNutricional = new InformacaoNutricionalTO();
						this.MontaTO(informacaoNutricional, drAtual);
						retorno.Add(informacaoNutricional);
					}
				}
			}
			
			return retorno;
		}
		
		public List<AbstractTO> ConsultaInformacoesAssociadasBalanca(int codigoBalanca, string query)
		{
			// Runs the query named by the caller with @BAL_CODIGO as its only parameter and maps
			// each row through MontaTO. The list holds InformacaoNutricionalTO objects typed as
			// AbstractTO.
			List<AbstractTO> retorno = null;

			SqlParameter[] parametros = new SqlParameter[1];
			parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

			InformacaoNutricionalTO informacaoNutricional;

			DataSet dataSetMensagem = Seleciona(query, parametros);

			if (dataSetMensagem.Tables.Count > 0)
				retorno = new System.Collections.Generic.List<AbstractTO>();

			foreach (DataRow drAtual in dataSetMensagem.Tables[0].Rows)
			{
				informacaoNutricional = new InformacaoNutricionalTO();
				this.MontaTO(informacaoNutricional, drAtual);
				retorno.Add(informacaoNutricional);
			}

			return retorno;
		}

		public int ConsultaQtdInformacoesAssociadasBalanca(int codigoBalanca, string query)
		{
			int qtd = 0;
			
			try 
			{
				// Opens a connection and switches TrabalharDesconectado off for the scalar call.
				// The finally block restores it to true and closes the connection, even when the
				// query throws.
				this.AbreConexao();
				this.TrabalharDesconectado = false;
				
				SqlParameter[] parametros = new SqlParameter[1];
				parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
				
				// The direct cast needs the scalar to come back boxed as an int. Any other type,
				// or null, throws.
				qtd = (int)ExecutaEscalar(query, parametros, false, false);
			}
			finally 
			{
				this.TrabalharDesconectado = true;
				this.FinalizaConexao();
			}
			
			return qtd;
		}

		/// <summary>
		/// Prepares transfer objects in place: null amounts become zero, then kilojoules and each
		/// daily value are computed. Trans fat gets no daily value. If anything throws, including
		/// an element that is not an InformacaoNutricionalTO, the whole list is cleared.
		/// </summary>
		public void AtualizaValoresDiarios(ref System.Collections.Generic.List<AbstractTO> listaINs)
		{
			try 
			{
				foreach (InformacaoNutricionalTO informacaoNutricional in listaINs)
				{
					// Replacing null with zero changes the caller's objects, so afterwards "no
					// value" and zero can no longer be told apart on them. It also means the
					// .Value calls below never meet null.
					if (!informacaoNutricional.ValorEnergetico.HasValue) informacaoNutricional.ValorEnergetico = 0;
					if (!informacaoNutricional.Carboidrato.HasValue) informacaoNutricional.Carboidrato = 0.0m;
					if (!informacaoNutricional.Proteina.HasValue) informacaoNutricional.Proteina = 0.0m;
					if (!informacaoNutricional.GorduraTotal.HasValue) informacaoNutricional.GorduraTotal = 0.0m;
					if (!informacaoNutricional.GorduraSaturada.HasValue) informacaoNutricional.GorduraSaturada = 0.0m;
					if (!informacaoNutricional.FibraAlimentar.HasValue) informacaoNutricional.FibraAlimentar = 0.0m;
					if (!informacaoNutricional.Sodio.HasValue) informacaoNutricional.Sodio = 0.0m;
					if (!informacaoNutricional.GorduraTrans.HasValue) informacaoNutricional.GorduraTrans = 0.0m;

					// Example: 150 kcal gives 630 kJ. The energy daily value is 150 × 0.05 = 7.5,
					// which rounds to even, giving 8.
					informacaoNutricional.ValorEnergeticokJ = this.ConverteCalEmJ(informacaoNutricional.ValorEnergetico.Value);
					
				    informacaoNutricional.ValorEnergeticoVD = this.CalculaValorDiario(informacaoNutricional.ValorEnergetico, 0.05m).Value;
                    informacaoNutricional.CarboidratoVD = this.CalculaValorDiario(informacaoNutricional.Carboidrato, 0.333m).Value;
                    informacaoNutricional.ProteinaVD = this.CalculaValorDiario(informacaoNutricional.Proteina, 1.333m).Value;
                    informacaoNutricional.GorduraTotalVD = this.CalculaValorDiario(informacaoNutricional.GorduraTotal, 1.818m).Value;
                    informacaoNutricional.GorduraSaturadaVD = this.CalculaValorDiario(informacaoNutricional.GorduraSaturada, 4.545m).Value;
                    informacaoNutricional.FibraAlimentarVD = this.CalculaValorDiario(informacaoNutricional.FibraAlimentar, 4.000m).Value;
                    informacaoNutricional.SodioVD = this.CalculaValorDiario(informacaoNutricional.Sodio, 0.0416m).Value;
				}
			}
		   	catch
		   	{
		   		listaINs.Clear(); 
		   	}
		}
		
		public InformacaoNutricionalTO SelecionaPorCodigo(int codInformacaoNutricional)
		{
			// Returns a transfer object for the code. If several rows come back the last one wins,
			// and with none the result is an unfilled InformacaoNutricionalTO, never null.
			InformacaoNutricionalTO informacaoNutricional = new InformacaoNutricionalTO();
			
			SqlParameter[] parametros = new SqlParameter[1];
			parametros[0] = new SqlParameter("@IN_CODIGO", codInformacaoNutricional);
			
			DataSet dataSetTransportadora = Seleciona("selecionarPorCodigo", parametros);

			if (dataSetTransportadora.Tables.Count > 0)
			{
				foreach (DataRow drAtual in dataSetTransportadora.Tables[0].Rows)
				{
					//carregando armazenamento
					informacaoNutricional = new InformacaoNutricionalTO();
					this.MontaTO(informacaoNutricional, drAtual);
				}
			}

			return informacaoNutricional;
		}
		
		public void ExportaInformacaoNutricional(ExportaArquivoTO exportaArquivoTO)
		{
			// Writes every record from SelecionaTOs through the nutrition file layout.
			// ExportaParaBalancaFTP uses the same exporter and layout.
			TBG.Exportacao.ExportacaoInformacaoNutricional exportacao = new TBG.Exportacao.ExportacaoInformacaoNutricional(exportaArquivoTO, new Importacao.LayoutArquivoInformacaoNutricional(), this.NumeroUnidadeNegocio);
			System.Collections.Generic.List<AbstractTO> listaInformacaoNutricional = this.SelecionaTOs();
			exportacao.Exporta(listaInformacaoNutricional);
		}
		
		public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, System.Collections.Generic.List<AbstractTO> lista)
		{
			// Exports the caller's list exactly as given, without loading records or preparing
			// daily values here.
			TBG.Exportacao.ExportacaoInformacaoNutricional exportacao = new TBG.Exportacao.ExportacaoInformacaoNutricional(exportaArquivoTO, new Importacao.LayoutArquivoInformacaoNutricional(), this.NumeroUnidadeNegocio);
			exportacao.Exporta(lista);
		}
		
		/// <summary>
		/// Realiza a Consulta, e preenche DataTable com resultados da consulta
		/// </summary>
		/// <returns>DataTable contendo resultados da consulta</returns>
		public System.Data.DataTable RealizaConsulta(Comuns.TOs.FiltroRelatorioTO filtroRelatorioTO)
		{
			// Loads all records and turns them into the report table built by AjustaDataTable.
			return AjustaDataTable(Seleciona("selecionarTodos"));
		}

		/// <summary>
		/// Realiza as rotinas necessárias para ajustar o objeto DataTable, extraindo os dados das operaçãoTO.
		/// </summary>
		/// <param name="dsInformacaoNutricional"></param>
		/// <returns>DataTable</returns>
		private DataTable AjustaDataTable(DataSet dsInformacaoNutricional)
		{

			// Each report row copies the stored values and adds a DescricaoCompletaPorcao text and
			// a daily-value column for every nutrient except trans fat. Column types come from
			// sample values: int, decimal, DateTime and string.
			DataTable dtInformacaoNutricional = new DataTable();
			DataRow drInformacaoNutricional = null;
			
			//criando colunas
			dtInformacaoNutricional.Columns.Add("Codigo", 0.GetType());
			dtInformacaoNutricional.Columns.Add("QtdPorcao", 0.GetType());
			dtInformacaoNutricional.Columns.Add("UnidadePorcao", 0.GetType());
			dtInformacaoNutricional.Columns.Add("MedidaCaseira", 0.GetType());
			dtInformacaoNutricional.Columns.Add("FracaoMedidaCaseira", 0.GetType());
			dtInformacaoNutricional.Columns.Add("ValorEnergetico", 0.GetType());
			dtInformacaoNutricional.Columns.Add("Carboidrato", 0.0m.GetType());
			dtInformacaoNutricional.Columns.Add("Proteina",  0.0m.GetType());
			dtInformacaoNutricional.Columns.Add("GorduraTotal", 0.0m.GetType());
			dtInformacaoNutricional.Columns.Add("GorduraSaturada", 0.0m.GetType());
			dtInformacaoNutricional.Columns.Add("GorduraTrans", 0.0m.GetType());
			dtInformacaoNutricional.Columns.Add("FibraAlimentar", 0.0m.GetType());
			dtInformacaoNutricional.Columns.Add("Sodio", 0.0m.GetType());
			dtInformacaoNutricional.Columns.Add("Data", new DateTime().GetType());

			dtInformacaoNutricional.Columns.Add("DescricaoCompletaPorcao", string.Empty.GetType());

			dtInformacaoNutricional.Columns.Add("ValorEnergeticoVD", 0.GetType());
			dtInformacaoNutricional.Columns.Add("CarboidratoVD", 0.GetType());
			dtInformacaoNutricional.Columns.Add("ProteinaVD", 0.GetType());
			dtInformacaoNutricional.Columns.Add("GorduraTotalVD", 0.GetType());
			dtInformacaoNutricional.Columns.Add("GorduraSaturadaVD", 0.GetType());
			dtInformacaoNutricional.Columns.Add("FibraAlimentarVD", 0.GetType());
			dtInformacaoNutricional.Columns.Add("SodioVD", 0.GetType());
			
			// Each row is added to the table only when the next one starts, and the last one after
			// the loop. So every source row yields exactly one table row, and an empty source
			// yields an empty table. The input DataSet must contain at least one table.
			foreach (DataRow drAtual in dsInformacaoNutricional.Tables[0].Rows)
			{
				if (drInformacaoNutricional != null)
				{
					dtInformacaoNutricional.Rows.Add(drInformacaoNutricional);
				}

				drInformacaoNutricional = dtInformacaoNutricional.NewRow();

				drInformacaoNutricional["Codigo"] = Convert.ToInt32(drAtual["IN_CODIGO"]);

				drInformacaoNutricional["QtdPorcao"] = Convert.ToInt32(drAtual["IN_QTD_PORCAO"]);
				drInformacaoNutricional["FracaoMedidaCaseira"] = Convert.ToInt32(drAtual["IN_FRACAO_MEDIDA_CASEIRA"]);
				drInformacaoNutricional["UnidadePorcao"] = Convert.ToInt32(drAtual["IN_UNIDADE_PORCAO"]);
				drInformacaoNutricional["MedidaCaseira"] = Convert.ToInt32(drAtual["IN_MEDIDA_CASEIRA"]);

				//Calculando VD do Valor Energético
				if (drAtual["IN_VAL_ENERGETICO"] != DBNull.Value)
				{
				    drInformacaoNutricional["ValorEnergetico"] = Convert.ToInt32(drAtual["IN_VAL_ENERGETICO"]);
                    // The daily value is computed from the string of the value just stored in the
                    // new row; for example, 200 gives 200 × 0.05 = 10. A missing value stores
                    // DBNull and a daily value of 0, so a 0 here does not separate a missing
                    // amount from a small one.
                    drInformacaoNutricional["ValorEnergeticoVD"] = this.CalculaValorDiario(drInformacaoNutricional["ValorEnergetico"].ToString(), 0.05m);
				}
				else
				{
					drInformacaoNutricional["ValorEnergetico"] = DBNull.Value;
					drInformacaoNutricional["ValorEnergeticoVD"] = 0;
				}

				// Calculando VD do Carboidrato
				if (drAtual["IN_CARBOIDRATO"] != DBNull.Value)
				{
				    drInformacaoNutricional["Carboidrato"] = Convert.ToDecimal(drAtual["IN_CARBOIDRATO"]);
				    drInformacaoNutricional["CarboidratoVD"] = this.CalculaValorDiario(drInformacaoNutricional["Carboidrato"].ToString(), 0.333m);
				}
				else
				{
					drInformacaoNutricional["Carboidrato"] = DBNull.Value;
					drInformacaoNutricional["CarboidratoVD"] = 0;
				}

				//Calculando VD da Proteina
				if (drAtual["IN_PROTEINA"] != DBNull.Value)
				{
				    drInformacaoNutricional["Proteina"] = Convert.ToDecimal(drAtual["IN_PROTEINA"]);
                    drInformacaoNutricional["ProteinaVD"] = this.CalculaValorDiario(drInformacaoNutricional["Proteina"].ToString(), 1.333m);
				}
				else
				{
					drInformacaoNutricional["Proteina"] = DBNull.Value;
					drInformacaoNutricional["ProteinaVD"] = 0;
				}

				//Calculando VD da GorduraTotal
				if (drAtual["IN_GORDURA_TOTAL"] != DBNull.Value)
				{
				    drInformacaoNutricional["GorduraTotal"] = Convert.ToDecimal(drAtual["IN_GORDURA_TOTAL"]);
                    drInformacaoNutricional["GorduraTotalVD"] = this.CalculaValorDiario(drInformacaoNutricional["GorduraTotal"].ToString(), 1.818m);
				}
				else
				{
					drInformacaoNutricional["GorduraTotal"] = DBNull.Value;
					drInformacaoNutricional["GorduraTotalVD"] = 0;
				}

				//Calculando VD da Gordura Saturada
				if (drAtual["IN_GORDURA_SATURADA"] != DBNull.Value)
				{
				    drInformacaoNutricional["GorduraSaturada"] = Convert.ToDecimal(drAtual["IN_GORDURA_SATURADA"]);
				    drInformacaoNutricional["GorduraSaturadaVD"] = this.CalculaValorDiario(drInformacaoNutricional["GorduraSaturada"].ToString(), 4.545m);
				}
				else
				{
					drInformacaoNutricional["GorduraSaturada"] = DBNull.Value;
					drInformacaoNutricional["GorduraSaturadaVD"] = 0;
				}

				//DBNull - Valor Diário não contabilizado
				//Gordura Trans não possui VD
				if (drAtual["IN_GORDURA_TRANS"] != DBNull.Value)
				{
					// Trans fat is copied but has no daily-value column.
					drInformacaoNutricional["GorduraTrans"] = Convert.ToDecimal(drAtual["IN_GORDURA_TRANS"]);
				}
				else
				{
					drInformacaoNutricional["GorduraTrans"] = DBNull.Value;
				}

				//Calculando VD da Fibra Alimentar
				if (drAtual["IN_FIBRA_ALIMENTAR"] != DBNull.Value)
				{
					drInformacaoNutricional["FibraAlimentar"] = Convert.ToDecimal(drAtual["IN_FIBRA_ALIMENTAR"]);
				    drInformacaoNutricional["FibraAlimentarVD"] = this.CalculaValorDiario(drInformacaoNutricional["FibraAlimentar"].ToString(), 4.000m);
				}
				else
				{
					drInformacaoNutricional["FibraAlimentar"] = DBNull.Value;
					drInformacaoNutricional["FibraAlimentarVD"] = 0;
				}

				//Calculando VD do Sodio
				if (drAtual["IN_SODIO"] != DBNull.Value)
				{
				    drInformacaoNutricional["Sodio"] = Convert.ToDecimal(drAtual["IN_SODIO"]);
                    drInformacaoNutricional["SodioVD"] = this.CalculaValorDiario(drInformacaoNutricional["Sodio"].ToString(), 0.0416m);
				}
				else
				{
					drInformacaoNutricional["Sodio"] = DBNull.Value;
					drInformacaoNutricional["SodioVD"] = 0;
				}

                // The date is turned into text and parsed back, with both steps using the current
                // culture.
                drInformacaoNutricional["Data"] = DateTime.Parse(drAtual["IN_DATA"].ToString());
				
				// Tratamento da Descrição (completa de porção(ões))
				drInformacaoNutricional["DescricaoCompletaPorcao"] = FormataDescricaoCompletaPorcao(drAtual);
			}

			//Inserindo a última linha montada no laço
			if (drInformacaoNutricional != null)
			{
				dtInformacaoNutricional.Rows.Add(drInformacaoNutricional);
			}

			return dtInformacaoNutricional;
		}
		
		public void MarcaINsParaAtualizadas(int balanca, DateTime dataPreparacao)
		{
			// Runs marcarInfoNutricionaisAtualizadas for one balance and one preparation date.
			SqlParameter[] parametros = new SqlParameter[2];
			parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
			parametros[1] = new SqlParameter("@DATA", dataPreparacao);
			
			Executa("marcarInfoNutricionaisAtualizadas", parametros, false);
		}
		
		internal void AtualizaValoresNaoContem()
		{
		    // Sets each NaoContem flag whose amount is null. It never clears a flag, so a flag
		    // that is already true stays true even when an amount is present.
		    if (!this.ValorEnergetico.HasValue) this.NaoContemValEnergetico = true;
		    if (!this.Carboidrato.HasValue) this.NaoContemCarboidrato = true;
		    if (!this.Proteina.HasValue) this.NaoContemProteina = true;
		    if (!this.GorduraTotal.HasValue) this.NaoContemGorduraTotal = true;
		    if (!this.GorduraSaturada.HasValue) this.NaoContemGorduraSaturada = true;
		    if (!this.FibraAlimentar.HasValue) this.NaoContemFibraAlimentar = true;
		    if (!this.Sodio.HasValue) this.NaoContemSodio = true;
		    if (!this.GorduraTrans.HasValue) this.NaoContemGorduraTrans = true;
		}
		
	    /// <summary>
	    /// Static, so it works from store codes rather than this instance's business unit. For each
	    /// store it runs a table cleanup for the entry with tag 115343. It then loads the current
	    /// configuration and calls the balance object to disassociate and then associate with
	    /// DesassociarTodasAsBalancas. Any error is logged and rethrown, which stops the remaining
	    /// stores while those already processed stay changed.
	    /// </summary>
	    public static void DesassociaInformacoesNutricionaisDeTodosItens()
	    {
	        try
	        {
	            System.Collections.Generic.List<LojaTO> listaLojas = LojaNegocio.RetornaListaSomenteLojas(string.Empty);

	            foreach (Comuns.TOs.LojaTO loja in listaLojas)
	            {
	                // Every business object here is disposed by its using block as each store
	                // finishes.
	                using (ItemNegocio itemNegocio = new ItemNegocio(loja.CodigoInt))
	                {
	                    using (TabelasParaLimpezaNegocio fTabelaParaLimpeza = new TabelasParaLimpezaNegocio(loja.CodigoInt))
	                    {
	                    	// Find returns the first translated cleanup entry with tag 115343, or
	                    	// null if there is none. That single entry is passed in a one-element
	                    	// list to ApagaTabelas.
	                    	TabelasParaLimpezaTO tabelaParaLimpezaIN = 
	                    		fTabelaParaLimpeza.ListaTraduzida().Find(delegate(TabelasParaLimpezaTO obj)
	                    		                                         	{ return obj.Tag == 115343; });
	                    	
		                    List<TabelasParaLimpezaTO> listaTabelasParaLimpeza = new List<TabelasParaLimpezaTO>();
		                    listaTabelasParaLimpeza.Add(tabelaParaLimpezaIN);
		                    
		                    fTabelaParaLimpeza.ApagaTabelas(null, listaTabelasParaLimpeza);
	                    }
	                    

	                    using (BalancaNegocio balancaNegocio = new BalancaNegocio(loja.CodigoInt))
	                    {
	                        using (ConfiguracaoAplicacaoNegocio fConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(loja.CodigoInt))
	                        {
	                            // The configuration must be loaded before the next call reads its
	                            // SalvarAssociacaoRealizacaManualmente setting.
	                            fConfiguracaoAplicacao.CarregaConfiguracaoAtual();
	                            
	                            //desassocia todos os relacionamentos existentes para tabelaParaLimpeza (Status Desabilitado para todos os itens na balança)
	                            balancaNegocio.DesassociaDadosBalancas(fConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente, AssociacaoAutomaticaEnum.DesassociarTodasAsBalancas, null, null, null, null);

	                            // Runs after the disassociation, with the same enum value and
	                            // every other argument null.
	                            balancaNegocio.AssociaDadosBalancas(null, null, null, null, AssociacaoAutomaticaEnum.DesassociarTodasAsBalancas);
	                        }
	                    }
	                }
	            }
	        }
	        catch (Exception ex)
	        {
	            LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, "DesassociaInformacoesNutricionaisDeTodosItens", System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
	            throw ex;
	        }
	    }
	}
}
