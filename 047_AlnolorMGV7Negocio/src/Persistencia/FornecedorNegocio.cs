/*
 * Keeps supplier records in tbFornecedor: reads rows through named queries, maps them into
 * FornecedorTO objects, validates and saves the current record, deletes records and imports or
 * exports them as text files. The instance properties hold one row at a time; AtualizaDados fills
 * them and ObtemParametros turns them back into SQL parameters for every write. The application
 * configuration, loaded once and cached, decides between the RECFOR and TX file layouts. That
 * choice affects import, the item lists in SelecionaTOs and the keys in SelecionaDicionarioTOs.
 * Supplier text is handled as lines of 56 characters, at most five of them, throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes;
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
    public class FornecedorNegocio : AbstractNegocio, IFornecedorNegocio, IExportaDadosBalancaFTP, IInformacoesEntidade, IConsultaRelatorioNegocio
    {
        #region //Propriedades

        /// <summary>
        /// Created on first use with this object's business unit and linked to it. Atualiza uses it
        /// to flag the supplier's scale state after an update.
        /// </summary>
        private BalancaFornecedorNegocio BalancaFornecedor
        {
            get
            {
                if (FBalancaFornecedor == null)
                {
                    FBalancaFornecedor = new BalancaFornecedorNegocio(this.NumeroUnidadeNegocio);
                    FBalancaFornecedor.Link(this);
                }
                return FBalancaFornecedor;
            }
        }

        /// <summary>
        /// Created and loaded with "selecionarTodos" on first use only. Every later read on this
        /// instance sees that first snapshot of the configuration, so VerificaArquivoTextoRecFor
        /// can be called once per row without repeating the query.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get
            {
                if (FConfiguracaoAplicacao == null)
                {
                    FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                    FConfiguracaoAplicacao.Link(this);
                    FConfiguracaoAplicacao.AtualizaDados(
                        FConfiguracaoAplicacao.Seleciona("selecionarTodos"));
                }
                return FConfiguracaoAplicacao;
            }
        }

        /// <summary>
        /// Starts as the time the object was built; LimpaCampos resets it and ValidaSalvar stamps
        /// it again just before saving.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.Now;

        public int CodigoArqTxt { get; set; }

        public string Observacao { get; set; } = string.Empty;

        /// <summary>
        /// Free supplier text. It is stored as one string and split into 56-character lines by
        /// Exibe, SelecionaTOs and AjustaDataTable.
        /// </summary>
        public string Dados { get; set; } = string.Empty;

        /// <summary>
        /// Derived value: ValidaSalvar recomputes it from Dados at width 56, so any value set from
        /// outside is replaced on save.
        /// </summary>
        public int NumeroLinhas { get; set; }

        #endregion //Propriedades

        #region //Campos.

        private BalancaFornecedorNegocio FBalancaFornecedor;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;
        /// <summary>
        /// Holds the formatted detail text built by Exibe, keyed by the supplier code string. Once
        /// a code is stored, Exibe returns the stored text without querying again.
        /// </summary>
        private Dictionary<string, string> FFornecedorDetalhado = new Dictionary<string, string>();

        #endregion //Campos.



        #region //Construtores

        /// <summary>
        /// Both constructors end in ConstroiClasse, so the table and key names are set whichever
        /// base constructor runs.
        /// </summary>
        public FornecedorNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public FornecedorNegocio() : base()
        {
            ConstroiClasse();
        }

        #endregion //Construtores

        #region //Métodos

        /// <summary>
        /// The code string must be numeric, or Convert.ToInt32 throws a FormatException before
        /// anything is stored. The text is wrapped at 56 characters into at most five lines. Short
        /// results are padded with empty lines so that indexes 0 to 4 always exist for the format
        /// call. For example, if the wrap gives two lines, three empty ones are added.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FFornecedorDetalhado.ContainsKey(codigo))
            {
                return FFornecedorDetalhado[codigo];
            }

            FornecedorTO fornecedorTO = SelecionaPorCodigo(Convert.ToInt32(codigo));
            string[] linhas = Formatacao.InsereQuebraDeLinha(fornecedorTO.Dados, 56, 5, "\r\n").Split(new string[] { "\r\n" }, StringSplitOptions.None);
            if (linhas.Length < 5)
            {
                linhas = Formatacao.PreencheLinhasRestantesVazia(linhas.Length, linhas, 5);
            }

            // The translated format string receives eight values: the code, the text-file code,
            // the line count, and the five lines in order.
            string detalhe = string.Format(TraducaoAlnolor.TraduzTagCache(86509, ""), fornecedorTO.Codigo, fornecedorTO.CodigoArqTxt, fornecedorTO.NumeroLinhas, linhas[0], linhas[1], linhas[2], linhas[3], linhas[4]);
            FFornecedorDetalhado.Add(codigo, detalhe);
            return detalhe;
        }

        /// <summary>
        /// Only the first row of the first table is used; any further rows are ignored.
        /// DateTime.Parse throws on a non-date value, and int.Parse throws on a non-numeric value,
        /// including the empty text of a null column.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["FRN_CODIGO"].ToString();
                CodigoArqTxt = int.Parse(dr["FRN_CODIGO_ARQ_TXT"].ToString());
                Observacao = dr["FRN_OBSERVACAO"].ToString();
                Dados = dr["FRN_DADOS"].ToString();
                NumeroLinhas = int.Parse(dr["FRN_NUMERO_LINHAS"].ToString());
                Data = DateTime.Parse(dr["FRN_DATA"].ToString());
            }
            else
            {
                // With no rows the fields are cleared, which also raises the empty-record event.
                // The updated-data event below still fires in both branches.
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();

        }

        /// <summary>
        /// A null argument is silently ignored and no event is raised, unlike the DataSet overload.
        /// </summary>
        public void AtualizaDados(FornecedorTO fornecedorTO)
        {
            if (fornecedorTO != null)
            {
                Codigo = fornecedorTO.Codigo;
                Observacao = fornecedorTO.Observacao;
                NumeroLinhas = fornecedorTO.NumeroLinhas;
                Dados = fornecedorTO.Dados;
                Data = fornecedorTO .Data;
                CodigoArqTxt = fornecedorTO.CodigoArqTxt;
            }
        }

        /// <summary>
        /// Date falls back to the current time rather than a minimum value, matching the property's
        /// initial value.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodigoArqTxt = 0;
            Observacao = string.Empty;
            Dados = string.Empty;
            NumeroLinhas = 0;
            Data = DateTime.Now;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Six named parameters mirror the six FRN_ columns. The same set serves inserts, updates
        /// and the scale-relation delete, so every column must stay in step with the stored
        /// queries.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] prm = { new SqlParameter("@FRN_CODIGO", Codigo),
                                    new SqlParameter("@FRN_CODIGO_ARQ_TXT", CodigoArqTxt),
                                    new SqlParameter("@FRN_OBSERVACAO", Observacao),
                                    new SqlParameter("@FRN_DADOS",Dados),
                                    new SqlParameter("@FRN_NUMERO_LINHAS", NumeroLinhas),
                                    new SqlParameter("@FRN_DATA", Data)};
            return prm;
        }

        /// <summary>
        /// The base class uses the table and key names set here for its generic operations.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbFornecedor";
            Chave = "FRN_CODIGO";
        }

        /// <summary>
        /// The base update runs first; only after it succeeds is the supplier's scale state set to
        /// Pendente. Codigo must convert to an int here, or a FormatException is thrown after the
        /// row was already updated.
        /// </summary>
        internal override void Atualiza()
        {
            base.Atualiza();
            BalancaFornecedor.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Pendente);
        }

        /// <summary>
        /// Steps are ordered: the line count is recomputed first, because the required-field check
        /// needs NumeroLinhas greater than zero.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (Dados != null)
            {
                NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, Dados);
            }

            if (!CamposObrigatoriosPreenchidos())
            {
                // During a remote load, the failure is reported with the supplier code attached
                // instead of the generic required-field message.
                if (Funcoes.VerificaSeCargaRemota())
                {
                    throw new DadosInvalidosException("51504", Codigo);
                }

                throw new CampoObrigatorioException("998");
            }

            // Observacao is checked with the bounds 1 and 100.
            if (!Validador.TamanhoMaximoPermitido(this.Observacao, 1, 100))
            {
                throw new DadosInvalidosException("122089");
            }

            // The code is checked against two ranges, 1 to 9999 and 1 to 999999, each reporting
            // its own message id.
            if (!ValidaCodigo(1, 9999))
            {
                throw new DadosInvalidosException("10999");
            }

            if (!ValidaCodigo(1, 999999))
            {
                throw new DadosInvalidosException("10998");
            }

            // Each line of Dados is padded with spaces on the right to 56 characters. The wrapped
            // result is then checked against 5 and 56, the same line count and width Exibe relies
            // on.
            Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(Dados, 56, "\r\n");
            if (!Validador.TamanhoMaximoPermitido(Formatacao.InsereQuebraDeLinha(Dados, 56, NumeroLinhas, "\r\n"), 5, 56))
            {
                throw new DadosInvalidosException("10997");
            }

            // The save time is set last, just before the base validation, so a record rejected
            // above keeps its previous date.
            Data = DateTime.Now;
            base.ValidaSalvar();
        }

       

        /// <summary>
        /// True only when the code is not blank, Dados is not blank and NumeroLinhas is positive.
        /// The other two comparisons are against string.Empty.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            if (!Codigo.Trim().Equals(string.Empty))
            {
                if (!CodigoArqTxt.Equals(string.Empty) &&
                !Dados.Trim().Equals(string.Empty) &&
                NumeroLinhas > 0 &&
                !Data.Equals(string.Empty))

                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the cached configuration, so a layout change made after the first access is not
        /// seen by this instance.
        /// </summary>
        public bool VerificaArquivoTextoRecFor()
        {
            if (ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.RECFOR)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike VerificaArquivoTextoRecFor, this builds and loads a fresh configuration object on
        /// each call, reusing this object's connection string when one is set. The value returned
        /// is therefore current.
        /// </summary>
        public bool VerificaOpcaoCadastroFornecedorLote()
        {
            ConfiguracaoAplicacaoNegocio configuracaoAplicacao = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);

            if (!string.IsNullOrEmpty(StringConexao))
            {
                configuracaoAplicacao.StringConexao = StringConexao;
            }

            configuracaoAplicacao.AtualizaDados(configuracaoAplicacao.Seleciona("selecionarTodos"));
            return configuracaoAplicacao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;
        }

        /// <summary>
        /// Also loads a fresh configuration. It returns true only when the text-file registration
        /// list has an entry for Fornecedor whose flag is set.
        /// </summary>
        public bool VerificaOpcaoViaArquivoTexto()
        {
            ConfiguracaoAplicacaoNegocio configuracaoAplicacao = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);

            if (!string.IsNullOrEmpty(StringConexao))
            {
                configuracaoAplicacao.StringConexao = StringConexao;
            }

            configuracaoAplicacao.AtualizaDados(configuracaoAplicacao.Seleciona("selecionarTodos"));
            foreach (var item in configuracaoAplicacao.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto)
            {
                if (item.Key.Equals(TipoDadoEnum.Fornecedor) && item.Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Passes the full parameter set from the current fields, so Codigo must already hold the
        /// supplier whose scale links are removed.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            var parametros = ObtemParametros();
            Executa("excluirRelacionamentoBalanca", parametros, false);
        }

        public void ExcluiTodosRelacionamentosBalanca()
        {
            Executa("excluirTodosRelacionamentosBalanca", null, false);
        }

        /// <summary>
        /// Inside one transaction: scale links are removed first, then the supplier is detached
        /// from its items, and only then is the row deleted. The dependent data is cleared before
        /// the row it points to. A false result from the base delete rolls everything back.
        /// </summary>
        public override bool Exclui()
        {
            var transaction =
                TransactionFacade.ObtemInstancia(this);

            var itemNegocio = transaction.Fabrica<ItemNegocio>(this.NumeroUnidadeNegocio);

            try
            {
                AbreConexao();

                transaction.BeginTransaction();

                ExcluiRelacionamentoBalanca();
                // The item object is bound to this supplier's numeric code before fetching the
                // items that reference it.
                itemNegocio.CodFornecedor = Convert.ToInt32(Codigo);
                var listaTOs = itemNegocio.SelecionaTOsPorFornecedor();
                itemNegocio.DesassociaFornecedor(listaTOs, Codigo);
                if (!base.Exclui())
                {
                    transaction.RollBackTransaction();
                    return false;
                }

                transaction.CommitTransaction();
            }
            catch (SqlException e)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(),
                MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(e);
                return false;
            }
            catch (Exception e)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(),
                MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = e.Message;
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
        /// Same order as Exclui but for every supplier: all scale links, then all item
        /// associations, then all rows, committed together or rolled back together.
        /// </summary>
        public bool ExcluiTodos()
        {
            var transaction =
                TransactionFacade.ObtemInstancia(this);

            var itemNegocio = transaction.Fabrica<ItemNegocio>(this.NumeroUnidadeNegocio);

            try
            {
                AbreConexao();

                transaction.BeginTransaction();

                ExcluiTodosRelacionamentosBalanca();
                itemNegocio.DesassociaTodosFornecedores();
                Executa("excluirTodos", null, false);

                transaction.CommitTransaction();
            }
            catch (SqlException e)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(),
                MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(e);
                return false;
            }
            catch (Exception e)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(),
                MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = e.Message;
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
        /// Returns an empty list when the query yields no tables. The layout check runs once,
        /// before the loop.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            var listaRetorno = new List<AbstractTO>();
            var arquivoTextoRecFor = VerificaArquivoTextoRecFor();
            DataSet ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    var fornecedorTO = new FornecedorTO()
                    {
                        Codigo = dr["FRN_CODIGO"].ToString(),
                        CodigoArqTxt = Convert.ToInt32(dr["FRN_CODIGO_ARQ_TXT"]),
                        Dados = Convert.ToString(dr["FRN_DADOS"]),
                        Observacao = Convert.ToString(dr["FRN_OBSERVACAO"]),
                        Data = Convert.ToDateTime(dr["FRN_DATA"]),
                        NumeroLinhas = Convert.ToInt32(dr["FRN_NUMERO_LINHAS"]),
                        Linha1 = dr["FRN_DADOS"].ToString().PadRight(56).Substring(0, 56),
                        Linha2 = dr["FRN_DADOS"].ToString().PadRight(112).Substring(56, 56),
                        Linha3 = dr["FRN_DADOS"].ToString().PadRight(168).Substring(112, 56),
                        Linha4 = dr["FRN_DADOS"].ToString().PadRight(224).Substring(168, 56),
                        Linha5 = dr["FRN_DADOS"].ToString().PadRight(280).Substring(224, 56),
                    };

                    // In RECFOR mode, each supplier also gets its associated items. A
                    // FornecedorItemNegocio is created, linked and disposed per row.
                    if (arquivoTextoRecFor)
                    {
                        using (var itemFornecedorNegocio = TransactionFacade.ObtemInstancia(this).Fabrica<FornecedorItemNegocio>(this.NumeroUnidadeNegocio))
                        {
                            itemFornecedorNegocio.Link(this);
                            fornecedorTO.ListaDeItensAssociados = itemFornecedorNegocio.SelecionaPorFornecedor(Convert.ToInt32(fornecedorTO.Codigo));
                        }
                    }

                    listaRetorno.Add(fornecedorTO);
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Returns null when the query yields no tables, and otherwise a list that may be empty.
        /// The progress bar advances for every row read, including rows skipped because their code
        /// is in the given list.
        /// </summary>
        public List<FornecedorTO> SelecionaFornecedoresNaoAssociados(List<string> listaAssociacaoEntidade)
        {
            List<FornecedorTO> listaRetorno = null;


            DataSet ds = Seleciona("selecionarFornecedoresNaoAssociados");
            if (ds.Tables.Count > 0)
            {
                listaRetorno = new List<FornecedorTO>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BarraProgresso.IncrementaProgresso();

                    if (!listaAssociacaoEntidade.Contains(dr["FRN_CODIGO"].ToString()))
                    {
                        var fornecedorTO = new FornecedorTO()
                        {
                            Codigo = dr["FRN_CODIGO"].ToString(),
                            CodigoArqTxt = Convert.ToInt32(dr["FRN_CODIGO_ARQ_TXT"]),
                            Dados = Convert.ToString(dr["FRN_DADOS"]),
                            Observacao = Convert.ToString(dr["FRN_OBSERVACAO"]),
                            Data = Convert.ToDateTime(dr["FRN_DATA"]),
                            NumeroLinhas = Convert.ToInt32(dr["FRN_NUMERO_LINHAS"]),
                        };

                        listaRetorno.Add(fornecedorTO);
                    }
                }
            }

            return listaRetorno;
        }

        public List<AbstractTO> ConsultaFornecedoresAssociadosBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> listaRetorno = null;

            var parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            DataSet ds = Seleciona(query, parametros);
            if (ds.Tables.Count > 0)
            {
                listaRetorno = new List<AbstractTO>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    var fornecedorTO = new FornecedorTO()
                    {
                        Codigo = dr["FRN_CODIGO"].ToString(),
                        CodigoArqTxt = Convert.ToInt32(dr["FRN_CODIGO_ARQ_TXT"]),
                        Dados = Convert.ToString(dr["FRN_DADOS"]),
                        Observacao = Convert.ToString(dr["FRN_OBSERVACAO"]),
                        Data = Convert.ToDateTime(dr["FRN_DATA"]),
                        NumeroLinhas = Convert.ToInt32(dr["FRN_NUMERO_LINHAS"]),
                    };

                    listaRetorno.Add(fornecedorTO);
                }
            }

            return listaRetorno;
        }

        public int ConsultaQtdInformacoesAssociadasBalanca(int codigoBalanca, string query)
        {
            int retorno = 0;

            try
            {
                //Abre conexão com o banco de dados.
                AbreConexao();

                //Setando a propriedade após a conexão estar aberta.
                TrabalharDesconectado = false;

                var parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

                // The scalar is unboxed straight to int, so the query must return a non-null
                // integer value; any other type makes the cast throw.
                retorno = (int)this.ExecutaEscalar(query, parametros, false, false);

            }
            finally
            {
                //Setando a propriedade para realmente desconectar do banco de dados.
                TrabalharDesconectado = true;

                //Libera conexão com o banco de dados.
                FinalizaConexao();
            }

            return retorno;
        }

        /// <summary>
        /// The key depends on the file layout: CodigoArqTxt in RECFOR mode and Codigo otherwise.
        /// Dictionary.Add throws an ArgumentException if two rows share a key.
        /// </summary>
        internal IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            FornecedorTO fornecedorTO;
            IDictionary<string, AbstractTO> listaRetorno = new Dictionary<string, AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    fornecedorTO = MontaTO(dr);

                    if (VerificaArquivoTextoRecFor())
                    {
                        listaRetorno.Add(fornecedorTO.CodigoArqTxt.ToString(), fornecedorTO);
                    }
                    else
                    {
                        listaRetorno.Add(fornecedorTO.Codigo, fornecedorTO);
                    }
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Shared row-to-object mapping. Convert.ToInt32 and Convert.ToDateTime throw on values
        /// that cannot convert.
        /// </summary>
        internal FornecedorTO MontaTO(DataRow dr)
        {
            var fornecedorTO = new FornecedorTO()
            {
                Codigo = dr["FRN_CODIGO"].ToString(),
                CodigoArqTxt = Convert.ToInt32(dr["FRN_CODIGO_ARQ_TXT"]),
                Dados = Convert.ToString(dr["FRN_DADOS"]),
                Observacao = Convert.ToString(dr["FRN_OBSERVACAO"]),
                Data = Convert.ToDateTime(dr["FRN_DATA"]),
                NumeroLinhas = Convert.ToInt32(dr["FRN_NUMERO_LINHAS"]),
            };

            return fornecedorTO;
        }

        /// <summary>
        /// The connection is opened and kept open, by clearing TrabalharDesconectado, so the
        /// importer can reuse it through ConexaoBD. The layout follows the current configuration:
        /// RECFOR uses the Rec layout and anything else uses the Tx layout. The finally block
        /// restores disconnected mode before releasing the connection, even if the import throws.
        /// </summary>
        public void ImportaFornecedor(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                AbreConexao();

                TrabalharDesconectado = false;
                ConfiguracaoAplicacaoNegocio configuracao = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                configuracao.Link(this);
                configuracao.CarregaConfiguracaoAtual();

                ImportacaoFornecedor importacao;
               
                    if (configuracao.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.RECFOR)
                {
                    importacao = new ImportacaoFornecedor(new LayoutArquivoRecFornecedor(), this.NumeroUnidadeNegocio);
                }
                else
                {
                    importacao = new ImportacaoFornecedor(new LayoutArquivoTxFornecedor(), this.NumeroUnidadeNegocio);
                }

                importacao.ConexaoBD = Conexao;
                importacao.EstadoImportNegocio = estadoImportacaoNegocio;
                importacao.Importa(stream, qtdeLinhas);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }

        }

        /// <summary>
        /// Returns a new empty FornecedorTO when nothing matches. If several rows came back, the
        /// last one would win.
        /// </summary>
        public FornecedorTO SelecionaPorCodigo(int codFornecedor)
        {
            var fornecedorTO = new FornecedorTO();

            var prm = new SqlParameter[]{new SqlParameter("@FRN_CODIGO",codFornecedor)};

            var ds = Seleciona("selecionarPorCodigo", prm);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    fornecedorTO = MontaTO(dr);
                }
            }

            return fornecedorTO;
        }

        /// <summary>
        /// Looks a supplier up by its text-file code with the same rules as SelecionaPorCodigo:
        /// empty object when no row matches, last row when several match.
        /// </summary>
        public FornecedorTO ConsultaPorCoArquivoTexto(int codArquivoTexto)
        {
            FornecedorTO fornecedorTO = new FornecedorTO();

            SqlParameter[] prm = { new SqlParameter("@FRN_CODIGO_ARQ_TXT", codArquivoTexto) };
            DataSet ds = Seleciona("selecionarPorArquivoTexto", prm);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    fornecedorTO = new FornecedorTO()
                    {
                        Codigo = dr["FRN_CODIGO"].ToString(),
                        CodigoArqTxt = Convert.ToInt32(dr["FRN_CODIGO_ARQ_TXT"]),
                        Dados = Convert.ToString(dr["FRN_DADOS"]),
                        Observacao = Convert.ToString(dr["FRN_OBSERVACAO"]),
                        Data = Convert.ToDateTime(dr["FRN_DATA"]),
                        NumeroLinhas = Convert.ToInt32(dr["FRN_NUMERO_LINHAS"]),
                    };
                }
            }

            return fornecedorTO;
        }

        /// <summary>
        /// Exports every supplier as returned by SelecionaTOs, including item lists in RECFOR mode.
        /// </summary>
        public void ExportaFornecedor(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            List<AbstractTO> listaParaExportar = SelecionaTOs();
            ExportaFornecedor(listaParaExportar, exportaArquivoTO, tipoExportacao);
        }

        public void ExportaFornecedor(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            ExportacaoFornecedor exportacao = CriaExportacaoFornecedor(exportaArquivoTO);
            ExportaEntidade<FornecedorTO>(tipoExportacao, exportacao, itensParaExportar);
        }

        /// <summary>
        /// Only FornecedorTX and FornecedorREC produce an exporter; any other entity value returns
        /// null.
        /// </summary>
        private ExportacaoFornecedor CriaExportacaoFornecedor(ExportaArquivoTO exportaArquivo) 
        {
            ExportacaoFornecedor exportacao = null;
            switch (exportaArquivo.EntidadeExportacao)
            {
                case EntidadeExportacaoEnum.FornecedorTX:
                    exportacao = new ExportacaoFornecedor(exportaArquivo, new LayoutArquivoTxFornecedor(), NumeroUnidadeNegocio);
                    break;
                case EntidadeExportacaoEnum.FornecedorREC:
                    exportacao = new ExportacaoFornecedor(exportaArquivo, new LayoutArquivoRecFornecedor(), NumeroUnidadeNegocio);
                    break;
            }
            return exportacao;
        }

        /// <summary>
        /// Always uses the Tx layout, whatever the configured supplier pattern.
        /// </summary>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            ExportacaoFornecedor exportacao = new ExportacaoFornecedor(exportaArquivoTO, new LayoutArquivoTxFornecedor(), NumeroUnidadeNegocio);
            exportacao.Exporta(lista);
        }

        /// <summary>
        /// Follows the usual save flow, but new records go through InsereRecForn, which takes the
        /// code back from the database. IndiceAtual and NovoRegistro are updated only after a
        /// successful insert or update. For non-SQL errors, if the error event reports that it was
        /// not handled, the exception is rethrown instead of returning false.
        /// </summary>
        public bool SalvaRecForn()
        {
            try
            {
                ValidaSalvar();

                if (NovoRegistro)
                {
                    ValidaInserir();
                    this.InsereRecForn();
                }
                else
                {
                    ValidaAtualizar();
                    Atualiza();
                }

                IndiceAtual = Codigo;
                NovoRegistro = false;
            }

            catch (SqlException e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(),
                MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(e);
                return false;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(),
                MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = e.Message;
                if (!ChamaErroEvento())
                {
                    throw e;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// The query returns the new code; the first column of the first row replaces Codigo. With
        /// no rows back, Codigo keeps its previous value.
        /// </summary>
        private void InsereRecForn()
        {
            var prms = ObtemParametros();
            var DSRetorno = Seleciona("inseriRecFornEDevolveCodigo", prms);
            if (DSRetorno.Tables.Count > 0 &&
                DSRetorno.Tables[0].Rows.Count > 0)
            {
                Codigo = DSRetorno.Tables[0].Rows[0][0].ToString();
            }
        }

        /// <summary>
        /// The filter argument is not used; every supplier is returned.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            return AjustaDataTable(Seleciona("selecionarTodos"));
        }

        /// <summary>
        /// Modifies the given DataSet in place. Four columns get report-friendly names, while
        /// FRN_OBSERVACAO and FRN_NUMERO_LINHAS keep theirs. Each Dados value is rewritten with
        /// line breaks every 56 characters, using a line count computed from its own length.
        /// </summary>
        private DataTable AjustaDataTable(DataSet dsFornecedores)
        {
            dsFornecedores.Tables[0].Columns["FRN_CODIGO"].ColumnName = "Codigo";
            dsFornecedores.Tables[0].Columns["FRN_CODIGO_ARQ_TXT"].ColumnName = "CodigoArqTxt";
            dsFornecedores.Tables[0].Columns["FRN_DADOS"].ColumnName = "Dados";
            dsFornecedores.Tables[0].Columns["FRN_DATA"].ColumnName = "Data";

            foreach (DataRow dr in dsFornecedores.Tables[0].Rows)
            {
                string dados = dr["Dados"].ToString();
                int linhas = Formatacao.CalculaNumeroLinhas(56, dados);
                dr["Dados"] = Formatacao.InsereQuebraDeLinha(dados, 56, linhas, "\r\n");
            }
            return dsFornecedores.Tables[0];
        }

        /// <summary>
        /// Runs a stored update keyed by scale code and preparation date; no result is read back.
        /// </summary>
        public void MarcaFornsParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            SqlParameter[] param = new SqlParameter[2];
            param[0] = new SqlParameter("@BAL_CODIGO", balanca);
            param[1] = new SqlParameter("@DATA", dataPreparacao);
            Executa("marcarFornecedoresAtualizados", param, false);
        }

        #endregion //Métodos
    }
}
