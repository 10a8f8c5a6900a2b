/*
 * Persists future item prices in the tbPrecoFuturo table through the AbstractNegocio base, whose
 * table name and identity key both constructors set from that table's descriptor. Every read turns
 * rows into PrecoFuturoTO objects through MontaTO, whether from the whole-table query, a one-day
 * window or the single-row refresh in AtualizaDados. Overrides supply a duplicate check before
 * insert and the column parameters for the current Entidade. Other writes use direct SQL to update
 * by item and date, delete old prices or rescale every price. Export sends the full list to an
 * exporter built for the current business unit.
 */
using Alnolor.Componentes;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Stores future item prices keyed by item and effective date.
    /// </summary>
    public class PrecoFuturoNegocio : AbstractNegocio
    {
        /// <summary>
        /// Current price entity; AtualizaDados replaces it, and ValidaInserir and ObtemParametros
        /// read it.
        /// </summary>
        public PrecoFuturoTO Entidade;

        #region Construtores

        /// <summary>
        /// Both constructors call this, so Entidade starts as an empty TO and Tabela and Chave
        /// always come from the same tbPrecoFuturo descriptor.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Entidade = new PrecoFuturoTO();
            this.SQLObj = new tbPrecoFuturo();
            this.Tabela = this.SQLObj.Nome;
            this.Chave = this.SQLObj.Identity;
        }

        public PrecoFuturoNegocio()
        {
            this.ConstroiClasse();
        }

        public PrecoFuturoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }

        #endregion // Construtores

        #region Métodos

        /// <summary>
        /// Only the first row of the first table is used and extra rows are ignored; with no rows
        /// the fields are cleared, and in both cases the data-updated event is raised afterwards.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Verifica se existe registros
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];

                this.Codigo = row[tbPrecoFuturo.Colunas.PFTCODIGO].ToString();
                this.Entidade = this.MontaTO(row);
            }
            else
            {
                this.LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Keeps one connection open across the read, then always returns to disconnected mode; two
        /// prices with the same MontaChave key make Add throw.
        /// </summary>
        public IDictionary<string, PrecoFuturoTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, PrecoFuturoTO> retorno = new Dictionary<string, PrecoFuturoTO>();

            try
            {
                this.AbreConexao();
                this.TrabalharDesconectado = false;

                List<AbstractTO> list = SelecionaTOs();

                foreach (PrecoFuturoTO p in list)
                {
                    string chave = p.MontaChave();
                    retorno.Add(chave, p);
                }
            }
            finally
            {
                this.TrabalharDesconectado = true;
                this.FinalizaConexao();
            }

            return retorno;
        }

        /// <summary>
        /// Rejects a second price for the same item on the same effective date; the date is
        /// compared as a yyyy-MM-dd string.
        /// </summary>
        internal override void ValidaInserir()
        {
            // Placeholder {3} is the item column, compared unquoted to the numeric item code, and
            // {2} is the date column, compared to a quoted date string; the time part of
            // DataVigencia is dropped, so any time on the same day counts as a clash.
            string filtros = String.Format("{3} = {0} AND {2} = '{1}' ", Entidade.CodigoItem, Entidade.DataVigencia.ToString("yyyy-MM-dd"), tbPrecoFuturo.Colunas.PFTDTVIGENCIA, tbPrecoFuturo.Colunas.ITNCODIGO);
            DataSet ds = this.ListaRegistros(this.Tabela, filtros, false);

            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                throw new DadosInvalidosException(TraducaoAlnolor.TraduzTagCache(35013));
            }
        }

        /// <summary>
        /// Sets the entity and code directly, with no database read and no data-updated event,
        /// unlike the DataSet overload.
        /// </summary>
        public void AtualizaDados(PrecoFuturoTO precoFuturoTO)
        {
            Entidade = precoFuturoTO;
            Codigo = precoFuturoTO.Codigo;
        }

        /// <summary>
        /// Updates the stored future price of the same item and start date (the import's key for an existing price).
        /// </summary>
        public void AtualizarComBaseDataEItem(PrecoFuturoTO precoFuturoTO)
        {
            // A null description is sent as DBNull so the column becomes SQL NULL, and the date is
            // cut to midnight with .Date, so only a row whose stored value is exactly that
            // midnight matches; the TO's own Codigo plays no part.
            List<SqlParameter> parametros = new List<SqlParameter>
            {
                new SqlParameter("@PFT_PRECO", precoFuturoTO.Preco),
                new SqlParameter("@PFT_PRECO_PROMOCIONAL", precoFuturoTO.PrecoPromocional),
                new SqlParameter("@PFT_DESCRICAO", (object)precoFuturoTO.Descricao ?? DBNull.Value),
                new SqlParameter("@ITN_CODIGO", precoFuturoTO.CodigoItem),
                new SqlParameter("@PFT_DT_VIGENCIA", precoFuturoTO.DataVigencia.Date)
            };
            ExecutaComando("UPDATE tbPrecoFuturo SET PFT_PRECO = @PFT_PRECO, PFT_PRECO_PROMOCIONAL = @PFT_PRECO_PROMOCIONAL, PFT_DESCRICAO = @PFT_DESCRICAO WHERE ITN_CODIGO = @ITN_CODIGO AND PFT_DT_VIGENCIA = @PFT_DT_VIGENCIA", parametros);
        }

        public void ExportaPrecoFuturo(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // The exporter is built with this instance's business unit number and receives every
            // stored price, whatever its date.
            ExportacaoPrecoFuturo exporta = new ExportacaoPrecoFuturo(exportaArquivoTO, new LayoutArquivoPrecoFuturo(), NumeroUnidadeNegocio);
            ExportaEntidade<PrecoFuturoTO>(tipoExportacao, exporta, SelecionaTOs());
        }

        /// <summary>
        /// Only code, item, date and price are read, so PrecoPromocional and Descricao keep their
        /// defaults in the returned TO; a DBNull item or date makes Convert throw.
        /// </summary>
        internal PrecoFuturoTO MontaTO(DataRow drAtual)
        {
            PrecoFuturoTO to = new PrecoFuturoTO();

            to.Codigo = drAtual[tbPrecoFuturo.Colunas.PFTCODIGO].ToString();
            to.CodigoItem = Convert.ToInt32(drAtual[tbPrecoFuturo.Colunas.ITNCODIGO]);
            to.DataVigencia = Convert.ToDateTime(drAtual[tbPrecoFuturo.Colunas.PFTDTVIGENCIA]);
            // A null price reads as 0.
            to.Preco = drAtual[tbPrecoFuturo.Colunas.PFTPRECO].DBNullAsDecimal(0);

            return to;
        }

        protected override SqlParameter[] ObtemParametros()
        {           
            // One parameter for each column MontaTO reads, named through GetParametro; promotional
            // price and description are not part of this set.
            SqlParameter[] parms = new SqlParameter[4];

            parms[0] = new SqlParameter(tbPrecoFuturo.GetParametro(tbPrecoFuturo.Colunas.PFTCODIGO), Entidade.Codigo);
            parms[1] = new SqlParameter(tbPrecoFuturo.GetParametro(tbPrecoFuturo.Colunas.PFTPRECO), Entidade.Preco);
            parms[2] = new SqlParameter(tbPrecoFuturo.GetParametro(tbPrecoFuturo.Colunas.PFTDTVIGENCIA), Entidade.DataVigencia);
            parms[3] = new SqlParameter(tbPrecoFuturo.GetParametro(tbPrecoFuturo.Colunas.ITNCODIGO), Entidade.CodigoItem);


            return parms;
        }

        private bool ValidaCamposObrigatorios()
        {
            return true;
        }

        #endregion // Métodos

        #region Seleciona

        /// <summary>
        /// Runs the descriptor's select-all query; a DataSet with no tables gives an empty list,
        /// not an error.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
	{
		List<AbstractTO> retorno = new List<AbstractTO>();

		DataSet ds = this.Seleciona(SQLObj.QuerySelecionaTodos);

		if (ds.Tables.Count > 0)
		{
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				retorno.Add(MontaTO(row));
			}
		}

		return retorno;
	}

        /// <summary>
        /// Covers the whole calendar day, from 00:00:00.000 to 23:59:59.999 of the given date.
        /// </summary>
        public List<AbstractTO> SelecionaPrecoPorData(DateTime data)
        {
            List<AbstractTO> retorno = new List<AbstractTO>();

            SqlParameter[] parms = new SqlParameter[2];

            DateTime dtInicioDia = data.Date;
            // The upper bound is the next midnight and the query excludes it, so a call with 15:30
            // on some day still covers that whole day, from 00:00 up to but not including 00:00 of
            // the next.
            DateTime dtFimDia = data.Date.AddDays(1);

            parms[0] = new SqlParameter("@INICIO_DIA", dtInicioDia);
            parms[1] = new SqlParameter("@FIM_DIA", dtFimDia);
            
            DataSet ds = this.Seleciona("SELECT * FROM tbPrecoFuturo WHERE PFT_DT_VIGENCIA >= @INICIO_DIA and PFT_DT_VIGENCIA < @FIM_DIA", parms);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(row));
                }
            }

            return retorno;
        }

        /// <summary>
        /// Removes prices effective strictly before the given moment; a price at exactly that time
        /// stays.
        /// </summary>
        public void ExcluiPrecoAntigos(DateTime data)
        {
            SqlParameter[] parms = new SqlParameter[1];

            parms[0] = new SqlParameter("PFT_DT_VIGENCIA", data);

            // The delete's scalar result is discarded.
            this.ExecutaEscalar("DELETE tbPrecoFuturo WHERE PFT_DT_VIGENCIA < @PFT_DT_VIGENCIA", parms, false, false);
        }

        /// <summary>
        /// Rescales stored prices between units, dividing by 100 when prices use cents and
        /// multiplying otherwise, e.g. 1250 becomes 12.50; zero and negative prices are left
        /// untouched. Running it twice applies the change twice.
        /// </summary>
        public void AtualizaPrecos(bool precoComCentavos)
        {
            // Applies to every row with a positive price, not just one item, and no parameters are
            // passed.
            if (precoComCentavos)
                this.Executa("Update TBPRECOFUTURO set PFT_PRECO = PFT_PRECO / 100 WHERE PFT_PRECO > 0;", null, true);
            else
                this.Executa("Update TBPRECOFUTURO set PFT_PRECO = PFT_PRECO * 100 WHERE PFT_PRECO > 0;", null, true);
        }

        #endregion
    }
}
