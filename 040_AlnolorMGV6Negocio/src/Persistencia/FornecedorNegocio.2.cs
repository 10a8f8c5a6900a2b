using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Collections.Generic;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Business object for the supplier table (tbFornecedor, key FRN_CODIGO). Supplier text is held
    /// as one string of up to five 56-character lines, so at most 280 characters, which is the
    /// width and height the scale display and the file layouts expect.
    /// </summary>
    public class FornecedorNegocio : AbstractNegocio, IFornecedorNegocio, INegocio, IConsultaRelatorioNegocio, IInformacoesEntidade, IExportaDadosBalancaFTP
    {
        private BalancaFornecedorNegocio FBalancaFornecedor;
        private BalancaFornecedorNegocio BalancaFornecedor
        {
            get
            {
                if (FBalancaFornecedor == null)
                {
                    FBalancaFornecedor = new BalancaFornecedorNegocio(NumeroUnidadeNegocio);
                    FBalancaFornecedor.Link(this);
                }
                return FBalancaFornecedor;
            }
        }

        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;
        private ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get
            {
                if (FConfiguracaoAplicacao == null)
                {
                    FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoAplicacao.Link(this);
                    FConfiguracaoAplicacao.AtualizaDados(FConfiguracaoAplicacao.Seleciona("selecionarTodos"));
                }
                return FConfiguracaoAplicacao;
            }
        }

        #region Campos
        private DateTime FData = DateTime.Now;
        private int FCodigoArqTxt;
        private string FObservacao = string.Empty;
        private string FDados = string.Empty;
        private int FNumeroLinhas = 0;

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public int CodigoArqTxt
        {
            get { return FCodigoArqTxt; }
            set { FCodigoArqTxt = value; }
        }

        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        public string Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }

        public int NumeroLinhas
        {
            get { return FNumeroLinhas; }
            set { FNumeroLinhas = value; }
        }

        #endregion
                
        private Dictionary<string, String> FFornecedorDetalhado = new Dictionary<string, String>();

        // cria exibição do fornecedor na balança
        public string Exibe(String codigo)
        {
            // The formatted text is cached per code for the life of this instance. Changes saved
            // afterwards are not reflected for a code that has already been shown.
            if (FFornecedorDetalhado.ContainsKey(codigo))
            {
                return FFornecedorDetalhado[codigo];
            }
            else
            {
                // The code must parse as an integer, or Convert throws. An unknown code yields an
                // empty TO, because SelecionaPorCodigo returns a new TO when no row matches.
                FornecedorTO FornecedorTO = SelecionaPorCodigo(Convert.ToInt32(codigo));

                String FornecedorFormatado;
                string str = Formatacao.InsereQuebraDeLinha(FornecedorTO.Dados, 56, 5);
                string[] Dados = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // The split may return fewer than five lines. Padding to five keeps the format
                // call from indexing past the end of the array.
                if (Dados.Length < 5)
                {
                    Dados = Formatacao.PreencheLinhasRestantesVazia(Dados.Length, Dados, 5);
                }

                /*
                 * posições de strings no fornecedor:
                 * 0 - codigo
                 * 1 - arqTxt (Codigo para Importação)
                 * 2 - numero de linhas
                 * 3 - linha 1
                 * 4 - linha 2
                 * 5 - linha 3
                 * 6 - linha 4
                 * 7 - linha 5                                 
                 */
                FornecedorFormatado = String.Format(
                                         TraducaoAlnolor.TraduzTagCache(86509),
                                         FornecedorTO.Codigo,             // 0
                                         FornecedorTO.CodigoArqTxt,      // 1
                                         FornecedorTO.NumeroLinhas,       // 2
                                         Dados[0],                        // 3
                                         Dados[1],
                                         Dados[2],
                                         Dados[3],
                                         Dados[4]);

                // Add throws if the same key is inserted twice. This cannot happen here, because
                // the cache was checked just above.
                FFornecedorDetalhado.Add(codigo, FornecedorFormatado);
                return FornecedorFormatado;
            }           
        }

        public FornecedorNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public FornecedorNegocio()
        {
            ConstroiClasse();
        }

        private void ConstroiClasse()
        {
            Tabela = "tbFornecedor";
            Chave = "FRN_CODIGO";
        }

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["FRN_CODIGO"].ToString();
                CodigoArqTxt = Int32.Parse(dr["FRN_CODIGO_ARQ_TXT"].ToString());
                Observacao = dr["FRN_OBSERVACAO"].ToString();
                Dados = dr["FRN_DADOS"].ToString();
                NumeroLinhas = Int32.Parse(dr["FRN_NUMERO_LINHAS"].ToString());
                Data = DateTime.Parse(dr["FRN_DATA"].ToString());
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        public void AtualizaDados(FornecedorTO fornecedorTO)
        {
            if (fornecedorTO != null)
            {
                Codigo = fornecedorTO.Codigo;
                Observacao = fornecedorTO.Observacao;
                NumeroLinhas = fornecedorTO.NumeroLinhas;
                Dados = fornecedorTO.Dados;
                Data = fornecedorTO.Data;
                CodigoArqTxt = fornecedorTO.CodigoArqTxt;
            }
        }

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

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[6];

            parametros[0] = new SqlParameter("@FRN_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@FRN_CODIGO_ARQ_TXT", CodigoArqTxt);
            parametros[2] = new SqlParameter("@FRN_OBSERVACAO", Observacao);
            parametros[3] = new SqlParameter("@FRN_DADOS", Dados);
            parametros[4] = new SqlParameter("@FRN_NUMERO_LINHAS", NumeroLinhas);
            parametros[5] = new SqlParameter("@FRN_DATA", Data);

            return parametros;
        }

        // muda o estado do registro após alterado
        internal override void Atualiza()
        {
            base.Atualiza();

            // After an update, every scale linked to this supplier is marked as waiting to receive
            // data, so the changed text is sent again.
            BalancaFornecedor.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.AguardandoRecepcaoDados);
        }

        public override void ValidaSalvar()
        {
            // NumeroLinhas is always recomputed from the text. A value set by the caller is
            // overwritten, and the required-field check below relies on this count being greater
            // than zero.
            if (Dados != null)
                NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, Dados);

            if (!CamposObrigatoriosPreenchidos())
            {
                // During a remote load, the supplier code goes into the error so the failing
                // record can be identified. In interactive use, the generic required-field message
                // is raised instead.
                if (Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException("51504", Codigo);

                throw new CampoObrigatorioException("998");
            }
            // The range is checked twice. Codes from 1 to 9999 are what the scale accepts. The
            // second check, up to 999999, can only fail if the first one passed, so in practice
            // only the scale message (10999) is raised for codes outside 1 to 9999.
            if (!ValidaCodigo(1, 9999))
                throw new DadosInvalidosException("10999"); // "Valor fora do intervalo permitido pelo aparelho!
            if (!ValidaCodigo(1, 999999))
                throw new DadosInvalidosException("10998"); // "Valor fora do intervalo permitido pelo sistema!

            // The text is right-padded per line to 56 before line breaks are inserted, so every
            // line keeps its full width. The check that follows then rejects anything beyond 5
            // lines of 56.
            Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(Dados, 56);
            string dadosConvertidos = Formatacao.InsereQuebraDeLinha(Dados, 56, NumeroLinhas);
            if (!Validador.TamanhoMaximoPermitido(dadosConvertidos, 5, 56))
                throw new DadosInvalidosException("10997"); // "Valor supera a quantidade de caracteres das linhas"

            // The record date is stamped at save time. Whatever date was loaded or typed is
            // replaced.
            Data = DateTime.Now;
            base.ValidaSalvar();
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // The CodigoArqTxt comparison compares an int with a string, so it never fails. A zero
            // import code is therefore not rejected here, and Data can never be null either. The
            // check assumes Codigo and Dados are non-null, because Trim is called on them.
            return (!Codigo.Trim().Equals(string.Empty) &&
                   !CodigoArqTxt.Equals(String.Empty) &&
                   !Dados.Trim().Equals(string.Empty) &&
                   NumeroLinhas > 0 &&
                   Data != null);
        }

        // verifica se a importação de fornecedor é pelo padrão receita
        public bool VerificaArquivoTextoRecFor()
        {
            // Recipe mode is decided only by the supplier layout setting loaded into the cached
            // configuration. That configuration is read once per instance, so later changes to the
            // setting are not seen here.
            if (ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Receituario)
            {
                return true;
            }
            else
                return false;
        }

        public bool VerificaOpcaoCadastroFornecedorLote()
        {
            // These checks build a fresh configuration object each time and reuse this instance's
            // connection string when one is set. Unlike the cached property, they always read the
            // current settings.
            ConfiguracaoAplicacaoNegocio _configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
            if (!String.IsNullOrEmpty(StringConexao))
                _configuracaoAplicacaoNegocio.StringConexao = StringConexao;
            _configuracaoAplicacaoNegocio.AtualizaDados(_configuracaoAplicacaoNegocio.Seleciona("selecionarTodos"));
            return _configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;
        }

        public bool VerificaOpcaoViaArquivoTexto()
        {
            ConfiguracaoAplicacaoNegocio _configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
            if (!String.IsNullOrEmpty(StringConexao))
                _configuracaoAplicacaoNegocio.StringConexao = StringConexao;
            _configuracaoAplicacaoNegocio.AtualizaDados(_configuracaoAplicacaoNegocio.Seleciona("selecionarTodos"));

            Dictionary<TipoDadoEnum, Boolean> ListaCadArquivoTexto = _configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto;
            // Returns true only when the Fornecedor entry is present and enabled. A missing entry
            // counts as disabled.
            foreach (KeyValuePair<TipoDadoEnum, Boolean> item in ListaCadArquivoTexto)
            {
                bool chave = item.Key == TipoDadoEnum.Fornecedor;
                bool ativo = item.Value;

                if (chave && ativo)
                {
                    return true;
                }
            }
            return false;
        }

        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();
            // The delete is keyed by the current record's parameters, so Codigo must already be
            // loaded.
            Executa("excluirRelacionamentoBalanca", parametros, false);
        }

        public void ExcluiTodosRelacionamentosBalanca()
        {
            Executa("excluirTodosRelacionamentosBalanca", null, false);
        }

        /// <summary>
        /// Deletion runs in one transaction: first the scale links are removed, then the supplier
        /// is detached from its items, and only then is the supplier row itself deleted. This order
        /// clears the dependent rows before the row they refer to. Any failure, or a false result
        /// from the base delete, rolls back all three steps.
        /// </summary>
        public override bool Exclui()
        {
            TransactionFacade objTransactionfacade = TransactionFacade.ObtemInstancia(this);
            ItemNegocio objItemNegocio = objTransactionfacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                objTransactionfacade.BeginTransaction();

                ExcluiRelacionamentoBalanca();

                objItemNegocio.CodFornecedor = Convert.ToInt32(Codigo);
                List<AbstractTO> ItensFornecedorPercorridos = objItemNegocio.SelecionaTOsPorFornecedor();

                objItemNegocio.DesassociaFornecedor(ItensFornecedorPercorridos, Codigo);

                if (!base.Exclui())
                {
                    objTransactionfacade.RollBackTransaction();
                    return false;
                }

                objTransactionfacade.CommitTransaction();
            }
            catch (SqlException ex)
            {
                objTransactionfacade.RollBackTransaction();
                // SQL errors are passed to TrataErro. Any other error is reported through the
                // error event. In both cases the method returns false and does not throw.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Aplicacao, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                objTransactionfacade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Aplicacao, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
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

        /// <summary>
        /// Same order as the single delete, applied to every supplier: all scale links, then every
        /// item association, then the whole table, inside one transaction.
        /// </summary>
        public bool ExcluiTodos()
        {
            TransactionFacade tf = TransactionFacade.ObtemInstancia(this);
            ItemNegocio objItemNegocio = tf.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                tf.BeginTransaction();

                ExcluiTodosRelacionamentosBalanca();
                objItemNegocio.DesassociaTodosFornecedores();

                Executa("excluirTodos", null, false);

                tf.CommitTransaction();
            }
            catch (SqlException ex)
            {
                tf.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Aplicacao, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                tf.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Aplicacao, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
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

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaTOs = new List<AbstractTO>();

            // busca fornecedores no BD
            // monta busca e preenche lista de TOs
            bool estadoFornReceita = VerificaArquivoTextoRecFor();
            DataSet dsFornecedor = Seleciona("selecionarTodos");
            if (dsFornecedor.Tables.Count > 0)
            {
                foreach (DataRow dr in dsFornecedor.Tables[0].Rows)
                {
                    FornecedorTO fornecedorTO = new FornecedorTO();
                    fornecedorTO.Codigo = dr["FRN_CODIGO"].ToString();
                    fornecedorTO.CodigoArqTxt = Convert.ToInt32(dr["FRN_CODIGO_ARQ_TXT"]);
                    fornecedorTO.Dados = Convert.ToString(dr["FRN_DADOS"]);
                    fornecedorTO.Observacao = Convert.ToString(dr["FRN_OBSERVACAO"]);
                    fornecedorTO.Data = Convert.ToDateTime(dr["FRN_DATA"]);
                    fornecedorTO.NumeroLinhas = Convert.ToInt32(dr["FRN_NUMERO_LINHAS"]);

                    // Each line is cut from the flat text at a fixed offset of 56. Padding to the
                    // end of the slice first keeps Substring from throwing on short text. For
                    // example, a 70-character text gives Linha1 as characters 0 to 55, Linha2 as
                    // characters 56 to 69 plus 42 spaces, and Linha3 to Linha5 as all spaces.
                    fornecedorTO.Linha1 = fornecedorTO.Dados.PadRight(56).Substring(0, 56);
                    fornecedorTO.Linha2 = fornecedorTO.Dados.PadRight(112).Substring(56, 56);
                    fornecedorTO.Linha3 = fornecedorTO.Dados.PadRight(168).Substring(112, 56);
                    fornecedorTO.Linha4 = fornecedorTO.Dados.PadRight(224).Substring(168, 56);
                    fornecedorTO.Linha5 = fornecedorTO.Dados.PadRight(280).Substring(224, 56);

                    // se Rec Fornecedor então inclui um TO de Itens Associados a Lista de Itens Associados
                    if (estadoFornReceita)
                    {
                        TransactionFacade tf = TransactionFacade.ObtemInstancia(this);
                        using (FornecedorItemNegocio fornecedorItemNegocio = tf.Fabrica<FornecedorItemNegocio>(NumeroUnidadeNegocio))
                        {
                            fornecedorItemNegocio.Link(this);
                            fornecedorTO.ListaDeItensAssociados = (fornecedorItemNegocio.SelecionaPorFornecedor(Convert.ToInt32(fornecedorTO.Codigo)));
                        }
                    }
                    listaTOs.Add(fornecedorTO);
                }
            }
            return listaTOs;
        }

        // retorna lista de fornecedores de acordo com a lista recebida como parametro (a partir dela é verificado quais fornecedores estão na lista e estes serão omitidos 
        public List<FornecedorTO> SelecionaFornecedoresNaoAssociados(List<String> listaAssociacaoEntidade)
        {
            // Returns null when the query yields no table. When a table is returned but every row
            // is excluded, the result is an empty list instead. Callers have to handle both cases.
            List<FornecedorTO> listaTOs = null;

            DataSet dsFornecedorNaoAssociado = Seleciona("selecionarFornecedoresNaoAssociados");
            if (dsFornecedorNaoAssociado.Tables.Count > 0)
            {
                listaTOs = new List<FornecedorTO>();

                foreach (DataRow dataRow in dsFornecedorNaoAssociado.Tables[0].Rows)
                {
                    BarraProgresso.IncrementaProgresso();
                    // Codes already in the caller's list are skipped. The progress bar advances
                    // for every row read, not only for the rows that are kept.
                    if (!listaAssociacaoEntidade.Contains(dataRow["FRN_CODIGO"].ToString()))
                    {
                        FornecedorTO fornecedorTO = new FornecedorTO();
                        fornecedorTO.Codigo = dataRow["FRN_CODIGO"].ToString();
                        fornecedorTO.CodigoArqTxt = Convert.ToInt32(dataRow["FRN_CODIGO_ARQ_TXT"]);
                        fornecedorTO.Dados = Convert.ToString(dataRow["FRN_DADOS"]);
                        fornecedorTO.Observacao = Convert.ToString(dataRow["FRN_OBSERVACAO"]);
                        fornecedorTO.Data = Convert.ToDateTime(dataRow["FRN_DATA"]);
                        fornecedorTO.NumeroLinhas = Convert.ToInt32(dataRow["FRN_NUMERO_LINHAS"]);

                        listaTOs.Add(fornecedorTO);
                    }
                }
            }
            return listaTOs;
        }

        // retorna lista de fornecedores associados a uma determinada balanca - utiliza o link para a tabela tbBalancaFornecedor
        public List<AbstractTO> ConsultaFornecedoresAssociadosBalanca(int codigoBalanca, string query)
        {
            // Returns null rather than an empty list when no table comes back.
            List<AbstractTO> listaTOs = null;
            SqlParameter[] parametros = new SqlParameter[] { new SqlParameter("@BAL_CODIGO", codigoBalanca) };

            DataSet dataSet = this.Seleciona(query, parametros);
            if (dataSet.Tables.Count > 0)
            {
                listaTOs = new List<AbstractTO>(); 
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    FornecedorTO fornecedorTO = new FornecedorTO();
                    fornecedorTO.Codigo = dr["FRN_CODIGO"].ToString();
                    fornecedorTO.CodigoArqTxt = Convert.ToInt32(dr["FRN_CODIGO_ARQ_TXT"]);
                    fornecedorTO.Dados = Convert.ToString(dr["FRN_DADOS"]);
                    fornecedorTO.Observacao = Convert.ToString(dr["FRN_OBSERVACAO"]);
                    fornecedorTO.Data = Convert.ToDateTime(dr["FRN_DATA"]);
                    fornecedorTO.NumeroLinhas = Convert.ToInt32(dr["FRN_NUMERO_LINHAS"]);
                    listaTOs.Add(fornecedorTO);
                }
            }
            return listaTOs;
        }

        // retorna a quantidade de fornecedores associados a uma determinada balanca - utiliza o link para a tabela tbBalancaFornecedor
        public int ConsultaQtdInformacoesAssociadasBalanca(int codigoBalanca, string query)
        {
            int quantidade = 0;
            try
            {
                AbreConexao();
                // Connected mode is switched on only for the scalar query. The finally block
                // always switches it back to disconnected, even if the query throws.
                TrabalharDesconectado = false;

                SqlParameter[] parametros = new SqlParameter[] { new SqlParameter("@BAL_CODIGO", codigoBalanca) };
                // The cast assumes the query returns an int. A null or non-int result throws here.
                quantidade = (int)ExecutaEscalar(query, parametros, false, false);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
            return quantidade;
        }

        internal IDictionary<String, AbstractTO> SelecionaDicionarioTOs()
        {
            FornecedorTO fornecedorTO;
            IDictionary<String, AbstractTO> listaDic = new Dictionary<String, AbstractTO>();
            DataSet dsFornecedor = Seleciona("selecionarTodos");
            if (dsFornecedor.Tables.Count > 0)
            {
                foreach (DataRow dr in dsFornecedor.Tables[0].Rows)
                {
                    fornecedorTO = MontaTO(dr);
                    // In the recipe layout, suppliers are keyed by their import code; otherwise
                    // they are keyed by their supplier code. Because Add is used, two suppliers
                    // sharing an import code make this throw. The configuration check also runs
                    // again for every row.
                    if (VerificaArquivoTextoRecFor()) //receita
                    {
                        listaDic.Add(fornecedorTO.CodigoArqTxt.ToString(), fornecedorTO);
                    }
                    else //texto
                    {
                        listaDic.Add(fornecedorTO.Codigo, fornecedorTO);
                    }
                }
            }
            return listaDic;
        }

        internal FornecedorTO MontaTO(DataRow dr)
        {
            FornecedorTO fornecedorTO = new FornecedorTO();
            fornecedorTO.Codigo = dr["FRN_CODIGO"].ToString();
            fornecedorTO.CodigoArqTxt = Convert.ToInt32(dr["FRN_CODIGO_ARQ_TXT"]);
            fornecedorTO.Dados = Convert.ToString(dr["FRN_DADOS"]);
            fornecedorTO.Observacao = Convert.ToString(dr["FRN_OBSERVACAO"]);
            fornecedorTO.Data = Convert.ToDateTime(dr["FRN_DATA"]);
            fornecedorTO.NumeroLinhas = Convert.ToInt32(dr["FRN_NUMERO_LINHAS"]);
            return fornecedorTO;
        }

        /// <summary>
        /// The import runs on this instance's open connection in connected mode. The layout is
        /// chosen from the current configuration: the recipe layout when PadraoFornecedor is
        /// Receituario, and the plain-text layout otherwise.
        /// </summary>
        public void ImportaFornecedor(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                AbreConexao();
                TrabalharDesconectado = false;

                ImportacaoFornecedor objImportacao;

                var objConfigAplicacaoNeg = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                objConfigAplicacaoNeg.Link(this);
                objConfigAplicacaoNeg.CarregaConfiguracaoAtual();

                if (objConfigAplicacaoNeg.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Receituario) // fornecedor RECEITA
                {
                    objImportacao = new ImportacaoFornecedor(new LayoutArquivoRecFornecedor(), NumeroUnidadeNegocio);
                }
                else // fornecedor padrão TEXTO
                {
                    objImportacao = new ImportacaoFornecedor(new LayoutArquivoTxFornecedor(), NumeroUnidadeNegocio);
                }

                objImportacao.ConexaoBD = base.Conexao;
                objImportacao.EstadoImportNegocio = estadoImportacaoNegocio;
                objImportacao.Importa(stream, qtdeLinhas);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        public FornecedorTO SelecionaPorCodigo(int codFornecedor)
        {
            FornecedorTO objFornecedorTO = new FornecedorTO();
            SqlParameter[] parametros = new SqlParameter[] { new SqlParameter("@FRN_CODIGO", codFornecedor) };
            DataSet dataSet = Seleciona("selecionarPorCodigo", parametros);
            if (dataSet.Tables.Count > 0)
            {
                // If several rows match, the last one wins. If none match, an empty TO is returned
                // instead of null.
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    objFornecedorTO = MontaTO(dr);
                }
            }
            return objFornecedorTO;
        }

        public FornecedorTO ConsultaPorCoArquivoTexto(int codArquivoTexto)
        {
            List<FornecedorTO> listaTOs = new List<FornecedorTO>();
            SqlParameter[] parametros = new SqlParameter[] { new SqlParameter("@FRN_CODIGO_ARQ_TXT", codArquivoTexto) };
            FornecedorTO fornecedorTO = new FornecedorTO();
            DataSet dataSet = Seleciona("selecionarPorArquivoTexto", parametros);
            if (dataSet.Tables.Count > 0)
            {
                // Same rule as above: the last matching row wins, and an empty TO is returned when
                // nothing matches.
                foreach (DataRow dr in dataSet.Tables[0].Rows)
                {
                    fornecedorTO = new FornecedorTO();
                    fornecedorTO.Codigo = dr["FRN_CODIGO"].ToString();
                    fornecedorTO.CodigoArqTxt = Convert.ToInt32(dr["FRN_CODIGO_ARQ_TXT"]);
                    fornecedorTO.Dados = Convert.ToString(dr["FRN_DADOS"]);
                    fornecedorTO.Observacao = Convert.ToString(dr["FRN_OBSERVACAO"]);
                    fornecedorTO.Data = Convert.ToDateTime(dr["FRN_DATA"]);
                    fornecedorTO.NumeroLinhas = Convert.ToInt32(dr["FRN_NUMERO_LINHAS"]);
                }
            }
            return fornecedorTO;
        }

        public void ExportaFornecedor(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoFornecedor objExportacao = null;

            // Only the two supplier entity types set the exporter. Any other value leaves it null
            // before Exporta is called.
            if (exportaArquivoTO.EntidadeExportacao == EntidadeExportacaoEnum.FornecedorTexto)
            {
                objExportacao = new ExportacaoFornecedor(exportaArquivoTO, new LayoutArquivoTxFornecedor(), NumeroUnidadeNegocio);
            }
            else if (exportaArquivoTO.EntidadeExportacao == EntidadeExportacaoEnum.FornecedorReceita)
            {
                objExportacao = new ExportacaoFornecedor(exportaArquivoTO, new LayoutArquivoRecFornecedor(), NumeroUnidadeNegocio);
            }

            List<AbstractTO> lista = SelecionaTOs();

            objExportacao.Exporta(lista);
        }

        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            // FTP export to a scale always uses the plain-text layout, whatever the configured
            // supplier layout is.
            ExportacaoFornecedor objExportacao = new ExportacaoFornecedor(exportaArquivoTO, new LayoutArquivoTxFornecedor(), NumeroUnidadeNegocio);
            objExportacao.Exporta(lista);
        }

        /// <summary>
        /// This mirrors a normal save, except that new records go through the inserirRecForn
        /// command, which is used for the recipe layout. After success, the record becomes the
        /// current index and is no longer treated as new.
        /// </summary>
        public bool SalvaRecForn()
        {
            try
            {
                ValidaSalvar();
                if (NovoRegistro)
                {
                    ValidaInserir();
                    InsereRecForn();
                }
                else
                {
                    ValidaAtualizar();
                    Atualiza();
                }
                IndiceAtual = Codigo;
                NovoRegistro = false;
                return true;
            }
            catch (SqlException ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Aplicacao, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Aplicacao, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                // If no handler takes the error event, the exception is thrown again. "throw ex"
                // resets the stack trace to this point.
                if (!ChamaErroEvento())
                    throw ex;
                return false;
            }
        }

        private void InsereRecForn()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("inserirRecForn", parametros, false);
        }

        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            return AjustaDataTable(Seleciona("selecionarTodos"));
        }

        private DataTable AjustaDataTable(DataSet dsFornecedores)
        {
            // The columns are renamed to the field names the report expects. The dataset is
            // changed in place, and table 0 must exist.
            dsFornecedores.Tables[0].Columns["FRN_CODIGO"].ColumnName = "Codigo";
            dsFornecedores.Tables[0].Columns["FRN_CODIGO_ARQ_TXT"].ColumnName = "CodigoArqTxt";
            dsFornecedores.Tables[0].Columns["FRN_DADOS"].ColumnName = "Dados";
            dsFornecedores.Tables[0].Columns["FRN_DATA"].ColumnName = "Data";

            foreach (DataRow row in dsFornecedores.Tables[0].Rows)
            {
                string dados = row["Dados"].ToString();
                // The flat text is split into lines of 56 with breaks, so the report shows the
                // same lines the scale does.
                int numeroLinhas = Formatacao.CalculaNumeroLinhas(56, dados);
                row["Dados"] = Formatacao.InsereQuebraDeLinha(dados, 56, numeroLinhas);
            }

            return dsFornecedores.Tables[0];
        }

        public void MarcaFornsParaAtualizados(int balanca,DateTime dataPreparacao)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@DATA", dataPreparacao);

            // Marks the suppliers of the given scale as updated for the given preparation date.
            Executa("marcarFornecedoresAtualizados", parametros, false);
        }
    }
}
