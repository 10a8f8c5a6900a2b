/*
 * Manages tare records: it loads database rows into a TaraTO, validates a tare before saving, and
 * deletes it together with its scale links and item associations in one transaction. It also
 * adjusts tare strings for display, lists tares that are or are not linked to a scale, exports
 * them to files or over FTP, and builds a report table. FTaraTO and Codigo hold the current
 * record. AtualizaDados and LimpaCampos replace both, and ObtemParametros, ValidaSalvar and Exclui
 * read them. MontaTO is the shared row-to-TO conversion. For every row it builds, it also runs a
 * TaraItemNegocio lookup, so each list query costs one extra query per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.Componentes;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comunicacao.Balancas;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// The explicit ICadastro and IAcessoBanco members at the end only forward to the base class.
    /// They add no behaviour.
    /// </summary>
    public class TaraNegocio : AbstractNegocio, ITaraNegocio, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
    {
        /// <summary>
        /// Holds the current tare. AtualizaDados and LimpaCampos replace it as a whole.
        /// ObtemParametros turns its values into SQL parameters, and ValidaSalvar checks it and
        /// stamps Data.
        /// </summary>
        public TaraTO FTaraTO { get; set; }

        /// <summary>
        /// Both constructors call this. It gives the base class the tbTara table name and identity
        /// column, which its generic select, save and delete code needs.
        /// </summary>
        private void ConstroiClasse()
        {
            FTaraTO = new TaraTO();
            SQLObj = new tbTara();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        public TaraNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The business unit number is kept in the base class. It is passed on whenever this class
        /// creates a sibling business object.
        /// </summary>
        public TaraNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Only the first row of the first table is used. When the result is empty, LimpaCampos
        /// raises the empty-record event, and the data-updated event below then fires as well.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["TAR_CODIGO"].ToString();
                FTaraTO = MontaTO(drAtual);
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            FTaraTO = new TaraTO();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[] { new SqlParameter(TabelaBase.GetParametro("TAR_CODIGO"), FTaraTO.Codigo),
                                        new SqlParameter(TabelaBase.GetParametro("TAR_TARA"), FTaraTO.Tara),
                                        new SqlParameter(TabelaBase.GetParametro("TAR_DESCRICAO"), FTaraTO.Descricao),
                                        new SqlParameter(TabelaBase.GetParametro("TAR_DATA"), FTaraTO.Data),
                                        new SqlParameter(TabelaBase.GetParametro("TAR_TIPO"), FTaraTO.TipoDeTara),
                                        new SqlParameter(TabelaBase.GetParametro("TAR_MAXIMA"), FTaraTO.TaraMaxima) };
        }

        /// <summary>
        /// The checks run in order, and the first one that fails throws. The string passed to each
        /// exception is a message code, not message text.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!ValidaCamposObrigatorios())
            {
                // During a remote load a missing field is reported as invalid data. Otherwise it
                // is reported as a required-field error.
                if (Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException(string.Format("50510", Codigo));
                else
                    throw new CampoObrigatorioException("998");
            }
            // The tare code must fall within the bounds 1 and 250.
            if (!ValidaCodigo(1, 250))
                throw new DadosInvalidosException("16500");
            // The description may be at most 20 characters long.
            if (!Validador.TamanhoMaximoPermitido(FTaraTO.Descricao, 0, 20))
                throw new DadosInvalidosException("16501");
            // A fixed tare (TaraFixa) only needs its Tara value to lie between 0.002 and 99.995.
            if (FTaraTO.TipoDeTara == TipoDeTaraEnum.TaraFixa && !Validador.ValidaIntervalo(FTaraTO.Tara, 0.002M, 99.995M))
                throw new DadosInvalidosException("16502");
            // For any other tare type, Tara must be strictly below TaraMaxima. For example, Tara 5
            // with TaraMaxima 5 fails with code 116756. This runs before the range check, so that
            // code wins when both rules fail.
            if (FTaraTO.TipoDeTara != TipoDeTaraEnum.TaraFixa && FTaraTO.Tara >= FTaraTO.TaraMaxima)
                throw new DadosInvalidosException("116756");
            if (FTaraTO.TipoDeTara != TipoDeTaraEnum.TaraFixa && (!Validador.ValidaIntervalo(FTaraTO.Tara, 0.002M, 99.995M)
                    || !Validador.ValidaIntervalo(FTaraTO.TaraMaxima, 0.002M, 99.995M)))
                throw new DadosInvalidosException("16502");

            // The date is stamped only after every check has passed, so a rejected save leaves
            // Data unchanged. It is set before base.ValidaSalvar runs.
            FTaraTO.Data = DateTime.Now;
            base.ValidaSalvar();
        }

        private bool ValidaCamposObrigatorios()
        {
            // The code must be non-blank and the tare must not be negative. A null Codigo would
            // throw here rather than return false.
            return !FTaraTO.Codigo.Trim().Equals(string.Empty) && FTaraTO.Tara >= 0.0M;
        }

        /// <summary>
        /// Returns an empty list, never null, when the query yields no table.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> Lista = new List<AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    Lista.Add(MontaTO(drAtual));
                }
            }
            return Lista;
        }

        /// <summary>
        /// A null TAR_TIPO becomes type 1 and a null TAR_MAXIMA becomes 0. The other columns are
        /// converted directly, so a null in any of them throws.
        /// </summary>
        internal TaraTO MontaTO(DataRow drAtual)
        {
            TaraTO to = new TaraTO();
            to.Codigo = drAtual["TAR_CODIGO"].ToString();
            to.Descricao = Convert.ToString(drAtual["TAR_DESCRICAO"]);
            to.Tara = Convert.ToDecimal(drAtual["TAR_TARA"]);
            to.Data = Convert.ToDateTime(drAtual["TAR_DATA"]);
            to.TipoDeTara = (TipoDeTaraEnum)drAtual["TAR_TIPO"].DBNullAsInt(1);
            to.TaraMaxima = drAtual["TAR_MAXIMA"].DBNullAsDecimal(decimal.Zero);
            // The associated items are loaded per row through a TaraItemNegocio linked to this
            // object. Convert.ToInt32 requires the tare code to be numeric text.
            using (TaraItemNegocio tin = TransactionFacade.ObtemInstancia(this).Fabrica<TaraItemNegocio>(NumeroUnidadeNegocio))
            {
                tin.Link(this);
                to.ListaDeItensAssociados = tin.SelecionaPorTara(Convert.ToInt32(to.Codigo));
            }
            return to;
        }

        /// <summary>
        /// Deletes every scale link in tbBalTara for FTaraTO.Codigo. The extra parameters in the
        /// array are not referenced by the statement.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("DELETE FROM tbBalTara WHERE TAR_CODIGO = @TAR_CODIGO ", parametros, false);
        }

        /// <summary>
        /// Steps run in order: open the connection, begin a transaction, remove the scale links,
        /// detach the tare from its items, then delete the tare. A false result from the base
        /// delete or any exception rolls everything back. The finally block always ends the
        /// connection.
        /// </summary>
        public override bool Exclui()
        {
            var tFacade = TransactionFacade.ObtemInstancia(this);
            ItemNegocio itemNegocio = tFacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();
                tFacade.BeginTransaction();

                ExcluiRelacionamentoBalanca();

                // Codigo must hold integer text. The scale-link step uses FTaraTO.Codigo instead,
                // so both must describe the same tare, as AtualizaDados ensures.
                itemNegocio.CodTara = Convert.ToInt32(Codigo);
                List<AbstractTO> itensParaDesassociar = itemNegocio.SelecionaTOsPorTara();
                itemNegocio.DesassociaTara(itensParaDesassociar, Codigo);

                if (!base.Exclui())
                {
                    tFacade.RollBackTransaction();
                    return false;
                }

                tFacade.CommitTransaction();
            }
            catch (Exception ex)
            {
                tFacade.RollBackTransaction();
                // The exception is handed to TrataErro, and the method reports false instead of
                // true.
                TrataErro(ex);
                return false;
            }
            finally
            {
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Método que verifica se a última casa da string é 1, 3, 7 ou 9, caso seja incrementa uma unidade.
        /// Caso o valor recebido seja  9,999 deve transformar em  9.995
        ///                             99,999 deve transformar em 99.995
        /// Ele apenas mostra um valor na Tara, já que as balanças tem um espaço limitado, não permitindo setar valores adicionais a 3 casas decimais.
        /// </summary>
        /// <returns>Uma string com a tara arredondada.</returns>
        public string ArredondaValorTara(string valorTara)
        {
            // Parsing uses the current culture. For example, with a comma separator "1,231" parses
            // as 1.231.
            decimal tara;

            if (!string.IsNullOrEmpty(valorTara) && decimal.TryParse(valorTara, out tara))
            {
                // These two inputs are special cases, because the odd-digit rule would turn them
                // into 10.000 and 100.000. Each returns the double literal 9.995 or 99.995,
                // formatted in the current culture.
                if (tara == 9.999M)
                    return 9.995.ToString();

                if (tara == 99.999M)
                    return 99.995.ToString();

                // Rounding only applies when the text has at least five characters and contains
                // the current culture's decimal separator. "2,5", for example, is returned
                // unchanged.
                int index = valorTara.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                if ((valorTara.Length >= 5) && (index != -1))
                {
                    // Only the final character is read. "12,347" ends in 7, so it becomes 12.348
                    // and is returned as "12,348". A final 0, 2, 4, 5, 6 or 8 falls through
                    // unchanged.
                    int ultimoDigito = Convert.ToInt32(valorTara.Remove(0, valorTara.Length - 1));

                    switch (ultimoDigito)
                    {
                        case 1:
                        case 3:
                        case 7:
                        case 9:
                            tara += 0.001M;
                            return tara.ToString();
                    }
                }
            }
            // Returns the input unchanged when it is empty, does not parse, or does not need
            // rounding.
            return valorTara;
        }

        /// <summary>
        /// After the base update, every scale state for this tare code is set to
        /// AguardandoRecebimento. The BalancaTaraNegocio is created before the update runs.
        /// </summary>
        internal override void Atualiza()
        {
            BalancaTaraNegocio balTaraNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<BalancaTaraNegocio>(NumeroUnidadeNegocio);
            base.Atualiza();
            balTaraNegocio.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.AguardandoRecebimento);
        }

        /// <summary>
        /// Selects the tares that have no tbBalTara row, then drops the codes found in
        /// listaAssociacaoEntidade. Returns null if the query yields no table.
        /// </summary>
        public List<TaraTO> ConsultaTarasNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
        {
            List<TaraTO> Lista = null;
            DataSet ds = Seleciona("SELECT * FROM TBTARA TAR WHERE TAR.TAR_CODIGO not IN ( SELECT TAR.TAR_CODIGO " +
                                                                                         "          FROM TBTARA TAR, TBBALTARA BALTAR " +
                                                                                         "          WHERE TAR.TAR_CODIGO = BALTAR.TAR_CODIGO) ");
            if (ds.Tables.Count > 0)
            {
                Lista = new List<TaraTO>();
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // The progress bar advances once per row read, including rows that are then
                    // skipped.
                    BarraProgresso.IncrementaProgresso();
                    // The match compares the code's text form, so entries must use the same text
                    // as TAR_CODIGO.ToString().
                    if (!listaAssociacaoEntidade.Contains(drAtual["TAR_CODIGO"].ToString()))
                        Lista.Add(MontaTO(drAtual));
                }
            }
            return Lista;
        }

        /// <summary>
        /// Consulta todas as taras associadas a uma balança, respeitando o limite de quantidade de taras associadas.
        /// </summary>
        public List<AbstractTO> ConsultaTarasAssociadasBalanca(int codigoBalanca)
        {
            // The limit is the permitted quantity of tare data for this scale, read from
            // LimiteDadosNegocio.
            int limiteTaras;
            List<AbstractTO> listaTaras = null;

            // Recupera a Capacidade disponível para associar Taras na balança passada como parâmetro.
            using (var limiteNegocio = new LimiteDadosNegocio(NumeroUnidadeNegocio))
            {
                limiteNegocio.Link(this);
                using (var balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio))
                {
                    balancaNegocio.Link(this);
                    var balancaTO = balancaNegocio.SelecionaPorCodigo(codigoBalanca, false);
                    limiteTaras = limiteNegocio.ConsultaCapacidade(TipoDadoEnum.Tara, balancaTO).QtdPermitida;
                }
            }

            // Recupera as Taras associadas à balança passada como parâmetro, respeitando o limite de quantidade de taras associadas.
            var parametrosSQL = new SqlParameter[2];
            parametrosSQL[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            // The limit caps the tare code, not the number of rows. With a limit of 50, only
            // associated tares with codes up to 50 are returned.
            parametrosSQL[1] = new SqlParameter("TAR_MAX_COD_TARA", limiteTaras);
            using (var tabelas = Seleciona("SELECT * FROM TBTARA TAR JOIN TBBALTARA BALTAR ON TAR.TAR_CODIGO = BALTAR.TAR_CODIGO " +
                                           "WHERE BALTAR.BAL_CODIGO = @BAL_CODIGO and TAR.TAR_CODIGO <= @TAR_MAX_COD_TARA", parametrosSQL))
            {
                if (tabelas.Tables.Count > 0)
                {
                    listaTaras = new List<AbstractTO>();
                    foreach (DataRow drAtual in tabelas.Tables[0].Rows)
                        listaTaras.Add(MontaTO(drAtual));
                }

                // Returns null when no table comes back. The DataSet is disposed as the method
                // returns.
                return listaTaras;
            }
        }

        /// <summary>
        /// Returns an empty TaraTO, not null, when no row matches.
        /// </summary>
        public TaraTO SelecionaPorCodigo(int codTara)
        {
            TaraTO taraTO = new TaraTO();
            var parametrosSQL = new SqlParameter[1];
            parametrosSQL[0] = new SqlParameter("TAR_CODIGO", codTara);
            DataSet ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, parametrosSQL);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                taraTO = MontaTO(ds.Tables[0].Rows[0]);
            return taraTO;
        }

        /// <summary>
        /// The dictionary is keyed by tare code. A repeated code would make Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        internal IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            TaraTO to;
            IDictionary<string, AbstractTO> dicionario = new Dictionary<string, AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    to = MontaTO(drAtual);
                    dicionario.Add(to.Codigo, to);
                }
            }
            return dicionario;
        }

        /// <summary>
        /// Exports every tare in the table, loaded through SelecionaTOs.
        /// </summary>
        public void ExportaTara(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            List<AbstractTO> itensParaExportar = SelecionaTOs();
            ExportaTara(itensParaExportar, exportaArquivoTO, tipoExportacao);

        }

        /// <summary>
        /// Uses the standard LayoutArquivoTara. The base ExportaEntidade applies tipoExportacao.
        /// </summary>
        public void ExportaTara(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            ExportacaoTara exporta = new ExportacaoTara(exportaArquivoTO, new LayoutArquivoTara(), NumeroUnidadeNegocio);
            base.ExportaEntidade<TaraTO>(tipoExportacao, exporta, itensParaExportar);
        }

        /// <summary>
        /// Aclas scales get their own layout. All other scales use the standard layout with
        /// interval tare sending switched on.
        /// </summary>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            if (exportaArquivoTO.Balanca != null && exportaArquivoTO.Balanca is BalancaAclas)
            {
                ExportacaoTara exporta = new ExportacaoTara(exportaArquivoTO, new LayoutArquivoTaraAclas(), NumeroUnidadeNegocio);
                exporta.Exporta(lista);
            }
            else
            {
                LayoutArquivoTara layOutArquivoTara = new LayoutArquivoTara();
                layOutArquivoTara.EnvioDeTaraComIntervalo = true;

                // For a Prix transfer-file scale with a load version set, the scale itself decides
                // whether interval tare sending is used.
                if (exportaArquivoTO.Balanca is BalancaPrixTransferenciaArquivo &&
                    ((BalancaPrix)exportaArquivoTO.Balanca).InformacoesBalanca.VersaoParaCarga != null)
                {
                    layOutArquivoTara.EnvioDeTaraComIntervalo = (exportaArquivoTO.Balanca as BalancaPrixTransferenciaArquivo).EnvioDeTaraComIntervalo();
                }

                ExportacaoTara exporta = new ExportacaoTara(exportaArquivoTO, layOutArquivoTara, NumeroUnidadeNegocio);
                exporta.Exporta(lista);
            }
        }
        #region IConsultaRelatorioNegocio Members

        /// <summary>
        /// The filter argument is ignored, and every tare is returned.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            return AjustaDataTable(Seleciona(SQLObj.QuerySelecionaTodos));
        }

        /// <summary>
        /// Copies the tare rows into a report table whose column types are fixed. The DataSet must
        /// contain at least one table.
        /// </summary>
        private DataTable AjustaDataTable(DataSet dsTara)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Codigo", 0.GetType());
            table.Columns.Add("Descricao", string.Empty.GetType());
            table.Columns.Add("Tara", string.Empty.GetType());
            table.Columns.Add("Data", DateTime.MinValue.GetType());
            table.Columns.Add("TipoDeTara", typeof(int));
            table.Columns.Add("TipoDeTaraDescricao", typeof(string));
            table.Columns.Add("TaraMaxima", typeof(decimal));

            DataRow newRow = null;
            foreach (DataRow drAtual in dsTara.Tables[0].Rows)
            {
                // Each row is built in one pass and added to the table at the start of the next
                // pass. The final row is added after the loop, and empty input gives an empty
                // table.
                if (newRow != null)
                {
                    table.Rows.Add(newRow);
                }

                newRow = table.NewRow();
                newRow["Codigo"] = Convert.ToInt32(drAtual["TAR_CODIGO"]);
                newRow["Descricao"] = drAtual["TAR_DESCRICAO"].ToString();
                newRow["Tara"] = drAtual["TAR_TARA"].ToString();
                // The date is parsed back from text using the current culture. A null TAR_DATA
                // makes the parse throw.
                newRow["Data"] = DateTime.Parse(drAtual["TAR_DATA"].ToString());
                // Defaults to 0 when TAR_TIPO is not an integer, for example when it is null. In
                // that case TipoDeTaraDescricao stays empty.
                newRow["TipoDeTara"] = 0;
                int tipoDeTara;
                if (int.TryParse(drAtual["TAR_TIPO"].ToString(), out tipoDeTara))
                {
                    newRow["TipoDeTara"] = tipoDeTara;
                    // Type 0 gets translation tag 116755. Any other parsed value gets tag 116757.
                    if (tipoDeTara == 0)
                    {
                        newRow["TipoDeTaraDescricao"] = TraducaoAlnolor.ObtemInstancia().TraduzTag(116755);
                    }
                    else
                    {
                        newRow["TipoDeTaraDescricao"] = TraducaoAlnolor.ObtemInstancia().TraduzTag(116757);
                    }
                }
                // Defaults to 0 when TAR_MAXIMA does not parse as a decimal.
                newRow["TaraMaxima"] = 0;
                decimal taraMaxima;
                if (decimal.TryParse(drAtual["TAR_MAXIMA"].ToString(), out taraMaxima))
                {
                    newRow["TaraMaxima"] = taraMaxima;
                }
            }

            if (newRow != null)
                table.Rows.Add(newRow);

            return table;
        }

        #endregion

        #region Members: Implementação explícita de membros nas classes base.

        /// <summary>
        /// These explicit ICadastro and IAcessoBanco members expose base-class properties and
        /// methods unchanged through those interfaces.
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
        void ICadastro.Anterior(SqlTransaction transacao) { base.Anterior(transacao); }
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento) { return base.ListaRegistros(baixarNivelIsolamento); }
		DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento) { return base.ListaRegistros(transacao, baixarNivelIsolamento); }
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento); }
        void ICadastro.Primeiro(SqlTransaction transacao) { base.Primeiro(transacao); }
        void ICadastro.Proximo(SqlTransaction transacao) { base.Proximo(transacao); }
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro) { return base.ProximoCodigoParaCadastro(transaction,campoInteiro); }
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao) { return base.QuantidadeRegistros(transacao); }
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao) { return base.RetornaChecksumTabela(transacao); }
        void ICadastro.Ultimo(SqlTransaction transacao) { base.Ultimo(transacao); }
        bool ICadastro.ValidaChave(int Codigo) { return base.ValidaChave(Codigo); }
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        int IAcessoBanco.NumeroUnidadeNegocio{ get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }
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
