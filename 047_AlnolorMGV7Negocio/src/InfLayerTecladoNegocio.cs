/*
 * Loads and saves keyboard layer records in tbInfLayerTeclado, turning each row into an
 * InfLayerTecladoTO and attaching that layer's keys through a linked TeclaTecladoNegocio. The
 * class holds one current entity, InfLayerTecladoEntidade: AtualizaDados replaces it, LimpaCampos
 * clears it, and ObtemParametros reads it to build SQL parameters. Query methods run parameterized
 * selects through Seleciona and pass every row to MontaTO. The DesassociaTodasMidias overloads
 * clear media links inside a transaction, and ExisteLayersTeclasTeclado creates layer rows for
 * layers that exist only in tbTeclasTeclado.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
	public class InfLayerTecladoNegocio : AbstractNegocio
	{
		public InfLayerTecladoTO InfLayerTecladoEntidade;
		/// <summary>
		/// Shared by both constructors: it sets the key field and table name the base class works
		/// with, and creates the entity so that LimpaCampos and ObtemParametros never see a null
		/// InfLayerTecladoEntidade.
		/// </summary>
		private void ConstroiClasse()
		{
			InfLayerTecladoEntidade = new InfLayerTecladoTO();
			Chave = tbInfLayerTeclado.CAMPOS.LTC_SEQUENCIAL;
			SQLObj = new tbInfLayerTeclado();
			Tabela = SQLObj.Nome;
		}

		public InfLayerTecladoNegocio()
		{
			ConstroiClasse();
		}

		/// <summary>
		/// The instance is disposed before returning, but SelecionaPorCodigoDoTeclado returns a
		/// fully built List, so the result stays usable afterwards.
		/// </summary>
		public static IEnumerable<InfLayerTecladoTO> ObtemLayersDoTeclado(string codigoDoTeclado, int numeroUnidadeDeNegocio)
		{
			IEnumerable<InfLayerTecladoTO> layersDoTeclado = new List<InfLayerTecladoTO>();
            using (var negocioInfLayerTecladoNegocio = new InfLayerTecladoNegocio(numeroUnidadeDeNegocio))
			{
				layersDoTeclado = negocioInfLayerTecladoNegocio.SelecionaPorCodigoDoTeclado(codigoDoTeclado);
			}
			return layersDoTeclado;
		}

		public InfLayerTecladoNegocio(int unidadeNegocio) : base(unidadeNegocio)
		{
			ConstroiClasse();
		}

		override protected SqlParameter[] ObtemParametros()
		{
			// Seven parameters are built from the current entity, one per table column, including
			// the LTC_SEQUENCIAL key.
			SqlParameter[] sqlParameterList = new SqlParameter[7];

			sqlParameterList[0] = Funcoes.CriaParametro(tbInfLayerTeclado.CAMPOS.LTC_SEQUENCIAL, InfLayerTecladoEntidade.Codigo);
			sqlParameterList[1] = Funcoes.CriaParametro(tbInfLayerTeclado.CAMPOS.TCL_CODIGO, InfLayerTecladoEntidade.CodigoTeclado);
			sqlParameterList[2] = Funcoes.CriaParametro(tbInfLayerTeclado.CAMPOS.TTC_LAYER_TECLADO, InfLayerTecladoEntidade.NumeroLayerTeclado);
			// An empty description is filled from the layer number before binding, and this also
			// changes the entity itself, so the caller sees the generated text.
			if (string.IsNullOrEmpty(InfLayerTecladoEntidade.Descricao))
				InfLayerTecladoEntidade.Descricao = InfLayerTecladoTO.MontaDescricaoTeclado(InfLayerTecladoEntidade.NumeroLayerTeclado);
			sqlParameterList[3] = Funcoes.CriaParametro(tbInfLayerTeclado.CAMPOS.LTC_DESCRICAO, InfLayerTecladoEntidade.Descricao);
			sqlParameterList[4] = Funcoes.CriaParametro(tbInfLayerTeclado.CAMPOS.LTC_MAIS_VENDIDOS, InfLayerTecladoEntidade.MaisVendidos);
			// A null media code is bound as DBNull so the column is stored as NULL instead of
			// failing conversion.
			sqlParameterList[5] = Funcoes.CriaParametro(tbInfLayerTeclado.CAMPOS.MID_CODIGO, InfLayerTecladoEntidade.CodigoMidia.NullAsDBNull());
			sqlParameterList[6] = Funcoes.CriaParametro(tbInfLayerTeclado.CAMPOS.LTC_QTDE_TECLAS, InfLayerTecladoEntidade.QtdeTeclas);

			return sqlParameterList;
		}

		public override List<AbstractTO> SelecionaTOs()
		{
			var lista = new List<AbstractTO>();
			// No filter is applied, so every row in the table is built, and each one also triggers
			// a key lookup in MontaTO; with no result table the list comes back empty.
			var ds = Seleciona(SQLObj.QuerySelecionaTodos);
			if (ds.Tables.Count > 0)
			{
				foreach (var rAtual in ds.Tables[0].Rows.Cast<DataRow>())
				{
					lista.Add(MontaTO(rAtual));
				}
			}
			return lista;
		}

		override public void AtualizaDados(DataSet dados)
		{
			// Only the first row is used, and dados must contain at least one table; with no rows
			// the entity is cleared and Codigo emptied, and the update event fires in both cases.
			if (dados.Tables[0].Rows.Count > 0)
			{
				DataRow dr = dados.Tables[0].Rows[0];
				InfLayerTecladoEntidade = MontaTO(dr);
				Codigo = InfLayerTecladoEntidade.Codigo;
			}
			else
			{
				LimpaCampos();
				
				Codigo = string.Empty;
			}
			ChamaEventoDadoAtualizado();
		}

		public void AtualizaDados(InfLayerTecladoTO infLayerTeclado)
		{
			if (infLayerTeclado != null)
			{
				// The caller's object itself becomes the current entity, so later changes through
				// either reference affect the other.
				InfLayerTecladoEntidade = infLayerTeclado;
				Codigo = infLayerTeclado.Codigo;
			}
			else
			{
				LimpaCampos();

				Codigo = string.Empty;
			}
			ChamaEventoDadoAtualizado();
		}

		/// <summary>
		/// Método responsável por montar os TOs de InfLayerTeclado.
		/// </summary>
		/// <param name="drAtual">DataRow com os campos da tabela tbInlayerTeclado</param>
		/// <param name="tbTeclas">DataTable contendo a lista das teclas que pertencem a este layer</param>
		/// <returns>InfLayerTecladoTO</returns>
		public InfLayerTecladoTO MontaTO(DataRow drAtual, DataTable tbTeclas = null)
		{
			InfLayerTecladoTO layer = new InfLayerTecladoTO();

			layer.Codigo = drAtual[tbInfLayerTeclado.CAMPOS.LTC_SEQUENCIAL].ToString();
			layer.Descricao = drAtual[tbInfLayerTeclado.CAMPOS.LTC_DESCRICAO].ToString();
			// A DBNull media column becomes a null int? rather than 0.
			layer.CodigoMidia = (int?)drAtual[tbInfLayerTeclado.CAMPOS.MID_CODIGO].DBNullAsNull();
			layer.CodigoTeclado = Convert.ToInt32(drAtual[tbInfLayerTeclado.CAMPOS.TCL_CODIGO]);
			layer.MaisVendidos = Convert.ToBoolean(drAtual[tbInfLayerTeclado.CAMPOS.LTC_MAIS_VENDIDOS]);
			layer.NumeroLayerTeclado = Convert.ToInt32(drAtual[tbInfLayerTeclado.CAMPOS.TTC_LAYER_TECLADO]);
			// A NULL key count is read as 0.
			layer.QtdeTeclas = (drAtual[tbInfLayerTeclado.CAMPOS.LTC_QTDE_TECLAS]).DBNullAsInt(0);

            using (TeclaTecladoNegocio negocio = new TeclaTecladoNegocio(NumeroUnidadeNegocio))
            {
                negocio.Link(this);
                // Prefixing "0" keeps the parse numeric, for example layer 3 gives "03", which
                // parses to 3.
                var listaTeclas = negocio.ConsultaPorTecladoLayer(layer.CodigoTeclado, int.Parse("0" + layer.NumeroLayerTeclado), null);
                // When the key query returns null, ListaTeclas keeps whatever value a new TO
                // starts with.
                if (listaTeclas != null)
                    layer.ListaTeclas = listaTeclas.ToList();
            }
			return layer;
		}

		/// <summary>
		/// Método responsiável por limpar os campos atuais do TO InfLayerTeclado
		/// </summary>
		public override void LimpaCampos()
		{
			// Fields are reset on the existing object rather than on a new one, so any other
			// reference to the entity sees the cleared values; CodigoMidia becomes 0, not null.
			InfLayerTecladoEntidade.Codigo = string.Empty;
			InfLayerTecladoEntidade.CodigoMidia = 0;
			InfLayerTecladoEntidade.CodigoTeclado = 0;
			InfLayerTecladoEntidade.Descricao = string.Empty;
			InfLayerTecladoEntidade.MaisVendidos = false;
			InfLayerTecladoEntidade.NumeroLayerTeclado = 0;
			InfLayerTecladoEntidade.QtdeTeclas = 0;
		}

		/// <summary>
		/// Método responsáve por buscar o TO de um Layer pelo codigo do Teclado e codigo do Layer
		/// </summary>
		/// <param name="codigoTeclado">Código do Teclado</param>
		/// <param name="codigoLayer">Código do Layer</param>
		/// <returns>InfLayerTeclado</returns>
		public InfLayerTecladoTO SelecionaPorTecladoELayer(int codigoTeclado, int codigoLayer)
		{
			// Stays null when no row matches; if several rows match, only the first is built.
			InfLayerTecladoTO layerTeclado = null;
			SqlParameter[] param = new SqlParameter[2]
			{
				Funcoes.CriaParametro(tbInfLayerTeclado.CAMPOS.TCL_CODIGO, codigoTeclado),
				Funcoes.CriaParametro(tbInfLayerTeclado.CAMPOS.TTC_LAYER_TECLADO, codigoLayer)
			};
			var ds = Seleciona("select * from " + "tbInfLayerTeclado" + " where " + tbInfLayerTeclado.CAMPOS.TCL_CODIGO + " = @" + tbInfLayerTeclado.CAMPOS.TCL_CODIGO + " and " + tbInfLayerTeclado.CAMPOS.TTC_LAYER_TECLADO + " = @" + tbInfLayerTeclado.CAMPOS.TTC_LAYER_TECLADO, param);
			if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				layerTeclado = MontaTO(ds.Tables[0].Rows[0]);

			return layerTeclado;
		}

		/// <summary>
		/// Método que retorna a lista de Layers que estão marcadas como mais vendidos
		/// </summary>
		/// <param name="codigoTeclado">Código do Teclado</param>
		/// <returns>List(InfLayerTeclado)</returns>
		public List<InfLayerTecladoTO> SelecionaLayersMaisVendidos(int codigoTeclado)
		{
			List<InfLayerTecladoTO> lista = new List<InfLayerTecladoTO>();
			SqlParameter[] param = new SqlParameter[1] 
			{
				Funcoes.CriaParametro(tbInfLayerTeclado.CAMPOS.TCL_CODIGO, codigoTeclado)
			};
			// The best-seller flag is tested against the literal 1, and the keyboard is the only
			// parameter; every matching row is built with its keys.
			var ds = Seleciona("select * from " + "tbInfLayerTeclado" + " where ltc_mais_vendidos = 1 and "+tbInfLayerTeclado.CAMPOS.TCL_CODIGO+" = @"+tbInfLayerTeclado.CAMPOS.TCL_CODIGO, param);
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				lista.Add(MontaTO(dr));
			}
			return lista;
		}

		/// <summary>
		/// Método que desassocia todas as mídias do layer de teclado.
		/// </summary>
		/// <param name="codMidia">código da mídia</param>
		public void DesassociaTodasMidias(String codMidia)
		{
			// The connection is opened and disconnected mode turned off before the transaction
			// begins; on failure the transaction is rolled back, the error is logged,
			// MensagemErroCadastro is set (SQL errors are translated through TransformaErroSGBD)
			// and the exception is rethrown, while finally restores disconnected mode and closes
			// the connection in every case.
			TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
			try
			{
				AbreConexao();
				TrabalharDesconectado = false;
				transacao.BeginTransaction();
				var param = new SqlParameter[]
				{
					Funcoes.CriaParametro(tbInfLayerTeclado.CAMPOS.MID_CODIGO, codMidia)
				};
				// Only rows pointing at the given media get MID_CODIGO set to NULL; other media
				// links stay untouched.
				Executa("update tbInfLayerTeclado set MID_CODIGO = null where MID_CODIGO = @" + tbInfLayerTeclado.CAMPOS.MID_CODIGO, param, false);
				transacao.CommitTransaction();
			}
			catch (Exception ex)
			{
				transacao.RollBackTransaction();

				LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ErroNegocio, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

				if (ex is SqlException)
					MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
				else
					MensagemErroCadastro = ex.Message;

				throw ex;
			}
			finally
			{
				TrabalharDesconectado = true;
				FinalizaConexao();
			}
		}


		/// <summary>
		/// Método que desassocia todas as mídias do layer de teclado.
		/// </summary>
		public void DesassociaTodasMidias()
		{
			// Same transaction and error handling as the overload above.
			TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
			try
			{
				AbreConexao();
				TrabalharDesconectado = false;
				transacao.BeginTransaction();

				// With no WHERE clause, every row in the table loses its media link.
				Executa("update tbInfLayerTeclado set MID_CODIGO = null");
				transacao.CommitTransaction();
			}
			catch (Exception ex)
			{
				transacao.RollBackTransaction();

				LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ErroNegocio, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

				if (ex is SqlException)
					MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
				else
					MensagemErroCadastro = ex.Message;

				throw ex;
			}
			finally
			{
				TrabalharDesconectado = true;
				FinalizaConexao();
			}
		}

		public IDictionary<int, InfLayerTecladoTO> SelecionaDicionarioTOs()
		{
			// Keys come from parsing each Codigo to int, so a non-numeric code throws
			// FormatException and a repeated code makes Add throw.
			var resultado = new Dictionary<int, InfLayerTecladoTO>();

			var todosTOs = SelecionaTOs();
			if (todosTOs != null && todosTOs.Any())
			{
				foreach (var to in todosTOs)
					resultado.Add(Convert.ToInt32(to.Codigo), (InfLayerTecladoTO)to);
			}

			return resultado;
		}

		public IEnumerable<InfLayerTecladoTO> SelecionaPorCodigoDoTeclado(string codigoTeclado)
		{
			List<InfLayerTecladoTO> lista = new List<InfLayerTecladoTO>();
			// The keyboard code is bound as a string parameter against TCL_CODIGO.
			SqlParameter[] param = new SqlParameter[1] { Funcoes.CriaParametro("TCL_CODIGO", codigoTeclado) };

			// Assumes the select returns at least one table; each row is built through MontaTO,
			// keys included.
			var ds = Seleciona("select * from tbInfLayerTeclado where TCL_CODIGO = @TCL_CODIGO", param);
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				lista.Add(MontaTO(dr));
			}
			return lista;
		}

		/// <summary>
		/// Método responsável por selecionar os layers de teclas do teclado que estão em tbTeclasTeclado e não estão em tbInfLayerTeclado
		/// </summary>
		/// <param name="codigoTeclado">Código do Teclado</param>
		internal void ExisteLayersTeclasTeclado(string codigoTeclado)
		{
			// Despite the name, this method inserts rows rather than only checking for them.
			try
			{
				SqlParameter[] param = new SqlParameter[1] {
					Funcoes.CriaParametro("TCL_CODIGO", codigoTeclado)
				};

				// The left join pairs each key's keyboard and layer with tbInfLayerTeclado, and
				// the IS NULL test keeps only pairs with no layer row; DISTINCT yields one row per
				// missing layer. For example, keys on layers 1, 2 and 2 with only layer 1
				// registered return a single row for layer 2.
				var ds = Seleciona(string.Concat(
					"SELECT DISTINCT tecla.",
					tbInfLayerTeclado.CAMPOS.TCL_CODIGO,
					", tecla.",
					tbInfLayerTeclado.CAMPOS.TTC_LAYER_TECLADO,
					"  FROM ",
					"tbTeclasTeclado",
					" tecla LEFT JOIN ",
					"tbInfLayerTeclado",
					" layer ON tecla.",
					tbInfLayerTeclado.CAMPOS.TTC_LAYER_TECLADO,
					" = layer.",
					tbInfLayerTeclado.CAMPOS.TTC_LAYER_TECLADO,
					" AND tecla.",
					tbInfLayerTeclado.CAMPOS.TCL_CODIGO,
					" = layer.",
					tbInfLayerTeclado.CAMPOS.TCL_CODIGO,
                    "  WHERE layer."+tbInfLayerTeclado.CAMPOS.TCL_CODIGO+" IS NULL AND tecla."+tbInfLayerTeclado.CAMPOS.TCL_CODIGO+" = @"+tbInfLayerTeclado.CAMPOS.TCL_CODIGO)
                    , param);

				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					// Descricao is left unset, so ObtemParametros fills it from the layer number
					// when the parameters are built.
					var layer = new InfLayerTecladoTO()
					{
						CodigoTeclado = Convert.ToInt32(dr[tbInfLayerTeclado.CAMPOS.TCL_CODIGO]),
						MaisVendidos = false,
						NumeroLayerTeclado = Convert.ToInt32(dr[tbInfLayerTeclado.CAMPOS.TTC_LAYER_TECLADO]),
						QtdeTeclas = 0
					};
					// NovoRegistro is set again before each row, ahead of AtualizaDados and Salva,
					// so every missing layer goes through the same new-record path.
					NovoRegistro = true;
					AtualizaDados(layer);
					Salva();
				}
			}
			catch (Exception ex)
			{
				// Errors are logged and swallowed: rows after a failing one are not processed, and
				// the caller gets no exception.
				LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ErroNegocio, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			}
		}
	}
}
