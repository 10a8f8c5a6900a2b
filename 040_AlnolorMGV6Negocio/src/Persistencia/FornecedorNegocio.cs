/*
 * Manages supplier records in the tbFornecedor table, keyed by FRN_CODIGO, and their links to
 * scales and items. The current record lives in this object's fields: AtualizaDados loads them,
 * ValidaSalvar normalises the text and checks it, and ObtemParametros turns them into SQL
 * parameters for insert, update and scale-link deletion. Deletes run inside a transaction that
 * first removes scale links and item associations, then the supplier rows. Several read paths
 * build FornecedorTO lists or dictionaries, and Exibe keeps formatted text per code. The
 * configured supplier standard (receiving or scale file) chooses the file layout for import and
 * the dictionary key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Negocio.Importacao;
using System.IO;
using Alnolor.MGV6.Comuns.Exceptions;
using System.Reflection;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Negocio.Exportacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class FornecedorNegocio : AbstractNegocio, IFornecedorNegocio, INegocio, IConsultaRelatorioNegocio, IInformacoesEntidade, IExportaDadosBalancaFTP
    {
        #region Atributos
        /// <summary>
        /// Set when the object is built and reset to the current time by LimpaCampos and
        /// ValidaSalvar, so a saved record always carries its save time.
        /// </summary>
        DateTime FData = DateTime.Now;
        string FObservacao = string.Empty;
        string FDados = string.Empty;
        int FNumeroLinhas = 0;
        /// <summary>
        /// Numeric supplier code used in text files; SelecionaDicionarioTOs uses it as the
        /// dictionary key when the receiving standard is configured.
        /// </summary>
        int FCodigoArqTxt;
        /// <summary>
        /// Created on first use by the BalancaFornecedor property; do not read it directly.
        /// </summary>
        BalancaFornecedorNegocio FBalancaFornecedor;
        /// <summary>
        /// Created and filled on first use by the ConfiguracaoAplicacao property; do not read it
        /// directly.
        /// </summary>
        ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;

        /// <summary>
        /// Cache filled by Exibe, keyed by the code string it was called with. Entries stay for the
        /// life of this instance, so later edits to a supplier are not reflected in text already
        /// stored here.
        /// </summary>
        private Dictionary<string, string> FFornecedorDetalhado = new Dictionary<string, string>();
        #endregion

        #region Propriedades
        /// <summary>
        /// Builds the scale-supplier helper on first access and links it to this object, so later
        /// calls reuse the same instance.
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
        /// On first access builds the configuration object, links it and loads every configuration
        /// row once. Later configuration changes are not seen through this property for the life of
        /// this instance, unlike VerificaOpcaoCadastroFornecedorLote and
        /// VerificaOpcaoViaArquivoTexto, which reload each time.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get
            {
                if (FConfiguracaoAplicacao == null)
                {
                    FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                    FConfiguracaoAplicacao.Link(this);
                    FConfiguracaoAplicacao.AtualizaDados(FConfiguracaoAplicacao.Seleciona("selecionarTodos", null));
                }
                return FConfiguracaoAplicacao;
            }
        }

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

        #region Construtor
        /// <summary>
        /// Both constructors set the table and key name through ConstroiClasse; this one also
        /// passes the business-unit number to the base class.
        /// </summary>
        public FornecedorNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            this.ConstroiClasse();
        }

        public FornecedorNegocio()
        {
            this.ConstroiClasse();
        }
        #endregion

        #region Atualizando dados
        /// <summary>
        /// Only the first row of the first table is read. With no rows, the fields are cleared,
        /// which raises the empty-record event, and then the data-updated event is raised as well.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                this.Codigo = dr["FRN_CODIGO"].ToString();
                // int.Parse on the text of the column throws FormatException if the value is
                // empty, for example a DBNull that ToString turned into an empty string.
                this.CodigoArqTxt = int.Parse(dr["FRN_CODIGO_ARQ_TXT"].ToString());
                this.Observacao = dr["FRN_OBSERVACAO"].ToString();
                this.Dados = dr["FRN_DADOS"].ToString();
                this.NumeroLinhas = int.Parse(dr["FRN_NUMERO_LINHAS"].ToString());
                this.Data = DateTime.Parse(dr["FRN_DATA"].ToString());
            }
            else
            {
                this.LimpaCampos();
            }
            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies every field from the transfer object. A null argument is ignored, and unlike the
        /// DataSet overload no event is raised.
        /// </summary>
        public void AtualizaDados(FornecedorTO fornecedorTO)
        {
            if (fornecedorTO != null)
            {
                this.Codigo = fornecedorTO.Codigo;
                this.Observacao = fornecedorTO.Observacao;
                this.NumeroLinhas = fornecedorTO.NumeroLinhas;
                this.Dados = fornecedorTO.Dados;
                this.Data = fornecedorTO.Data;
                this.CodigoArqTxt = fornecedorTO.CodigoArqTxt;
            }
        }
        #endregion

        #region Limpa campos
        /// <summary>
        /// Data is reset to the current time rather than to a minimum value, so a cleared record
        /// still holds a valid date.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.CodigoArqTxt = 0;
            this.Observacao = string.Empty;
            this.Dados = string.Empty;
            this.NumeroLinhas = 0;
            this.Data = DateTime.Now;

            this.ChamaEventoCadastroVazio();
        }
        #endregion

        /// <summary>
        /// Produces the six parameters in a fixed order from the current fields. It is reused by
        /// ExcluiRelacionamentoBalanca and InsereRecForn, so those commands receive the whole
        /// record, not only the key.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[6];
            parametros[0] = new SqlParameter("@FRN_CODIGO", this.Codigo);
            parametros[1] = new SqlParameter("@FRN_CODIGO_ARQ_TXT",this.CodigoArqTxt);
            parametros[2] = new SqlParameter("@FRN_OBSERVACAO", this.Observacao);
            parametros[3] = new SqlParameter("@FRN_DADOS", this.Dados);
            parametros[4] = new SqlParameter("@FRN_NUMERO_LINHAS", this.NumeroLinhas);
            parametros[5] = new SqlParameter("@FRN_DATA", this.Data);
            return parametros;
        }

        /// <summary>
        /// After the base update, the supplier's scale links are set to the Preparada state.
        /// Convert.ToInt32 throws if Codigo is not numeric, after the row has already been updated.
        /// </summary>
        internal override void Atualiza()
        {
            base.Atualiza();
            BalancaFornecedor.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.Preparada);
        }

        #region ValidaSalvar()
        /// <summary>
        /// Método que valida as informações de um fornecedor antes de serem salvas no banco de dados
        /// </summary>
        public override void ValidaSalvar()
        {
            // The line count is recomputed from the text at 56 columns before the required-field
            // check, so any NumeroLinhas set by the caller is overwritten.
            if (this.Dados != null)
                this.NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, this.Dados);

            // When fields are missing, a remote load reports error 51504 with the supplier code;
            // any other caller gets the generic required-field error 998.
            if (!this.CamposObrigatoriosPreenchidos())
            {
                if (Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException("51504", this.Codigo);

                throw new CampoObrigatorioException("998");
            }

            if (!this.ValidaCodigo(1, 9999))
                throw new DadosInvalidosException("10999");

            if (!this.ValidaCodigo(1, 999999))
                throw new DadosInvalidosException("10998");

            // Pads the stored text to the 56-column layout. The line-broken copy below is only for
            // the size check; Dados keeps the padded form without inserted breaks.
            this.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(this.Dados, 56, "\r\n");
            
            string dados = Formatacao.InsereQuebraDeLinha(this.Dados, 56, this.NumeroLinhas, "\r\n");
            // The limit of 5 lines of 56 characters matches the five 56-character slices read back
            // in SelecionaTOs and Exibe.
            if (!Validador.TamanhoMaximoPermitido(dados, 5, 56))
                throw new DadosInvalidosException("10997");


            // The save time is stamped after all checks pass and before the base validation runs.
            this.Data = DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// Lists the conditions a record must meet before it can be saved. Codigo and Dados must be
        /// non-null here, or Trim throws NullReferenceException.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            return (!this.Codigo.Trim().Equals(string.Empty)
                && !this.CodigoArqTxt.Equals(string.Empty)
                && !this.Dados.Trim().Equals(string.Empty)
                && this.NumeroLinhas > 0
                && this.Data != null);
        }
        #endregion

        #region Verifica arquivo texto
        /// <summary>
        /// Verifica se na configuração principal o padrão de fornecedor é o de recebimento
        /// </summary>
        public bool VerificaArquivoTextoRecFor()
        {
            // Reads the lazily loaded configuration, so the answer stays fixed after the first
            // call on this instance.
            if (ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Recebimento)
                return true;

            return false;
        }
        #endregion

        /// <summary>
        /// Builds a separate configuration object on each call and reloads all rows, so the value
        /// is always current. This object's connection string is copied only when one is set.
        /// </summary>
        public bool VerificaOpcaoCadastroFornecedorLote()
        {
            ConfiguracaoAplicacaoNegocio config = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
            if (!string.IsNullOrEmpty(this.StringConexao))
                config.StringConexao = this.StringConexao;
            config.AtualizaDados(config.Seleciona("selecionarTodos", null));
            return config.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;
        }

        #region Verifica arquivo texto
        /// <summary>
        /// Verifica se na configuração principal está selecionado o cadastro de fornecedor via arquivo texto
        /// </summary>
        public bool VerificaOpcaoViaArquivoTexto()
        {
            // Reloads the configuration like VerificaOpcaoCadastroFornecedorLote, then scans the
            // per-type flags.
            ConfiguracaoAplicacaoNegocio config = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
            if (!string.IsNullOrEmpty(this.StringConexao))
                config.StringConexao = this.StringConexao;
            config.AtualizaDados(config.Seleciona("selecionarTodos", null));
            Dictionary<TipoDadoEnum, bool> dicionario = config.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto;

            // Returns true only when the ArquivoTextoFornecedor entry is present and checked. Any
            // other key, or that key with false, leads to false.
            foreach (KeyValuePair<TipoDadoEnum, bool> kvp in dicionario)
            {
                bool tipoArquivoTexto = kvp.Key == TipoDadoEnum.ArquivoTextoFornecedor;
                bool chk = kvp.Value;
                if (tipoArquivoTexto && chk)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Sends the full parameter set from ObtemParametros, so the current Codigo must identify
        /// the supplier whose scale link is removed.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros;
            parametros = ObtemParametros();

            Executa("excluirRelacionamentoBalanca", parametros, false);
        }

        public void ExcluiTodosRelacionamentosBalanca()
        {
            Executa("excluirTodosRelacionamentosBalanca", null, false);
        }

        #region Excluir
        /// <summary>
        /// Runs three steps in one transaction, in this order: remove the scale link, detach the
        /// supplier from items, then delete the supplier. Changing the order could leave items or
        /// scales pointing at a supplier row that no longer exists.
        /// </summary>
        public override bool Exclui()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);

            // The item object is obtained through the facade before the connection opens and the
            // transaction begins.
            ItemNegocio itemNegocio = transactionFacade.Fabrica<ItemNegocio>(this.NumeroUnidadeNegocio);

            try
            {
                this.AbreConexao();
                transactionFacade.BeginTransaction();

                //Exclui relacionamento entre o fornecedor e a balanca
                this.ExcluiRelacionamentoBalanca();

                //Atualiza os itens que tiverem esse fornecedor
                itemNegocio.CodFornecedor = Convert.ToInt32(Codigo);
                // Finds the items that use this supplier, using the CodFornecedor set just above.
                // Convert.ToInt32 throws FormatException, handled by the general catch, if Codigo
                // is not numeric.
                List<AbstractTO> listaFornecedorItem = itemNegocio.SelecionaTOsPorFornecedor();
                itemNegocio.DesassociaFornecedor(listaFornecedorItem, this.Codigo);

                //Excluir Fornecedor
                if (!base.Exclui())
                {
                    // The base delete reported failure, so the link removal and item changes are
                    // undone before returning false.
                    transactionFacade.RollBackTransaction();
                    return false;
                }

                transactionFacade.CommitTransaction();
            }
            catch (SqlException e)
            {
                // Database errors are rolled back, logged and handed to TrataErro. Other errors
                // are rolled back, logged and sent through the error event with their message.
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataErro(e);
                return false;
            }
            catch (Exception e)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.MensagemErroCadastro = e.Message;
                this.ChamaErroEvento();
                return false;
            }
            finally
            {
                // The connection is closed on every path, including the early false return and
                // both error paths.
                this.FinalizaConexao();
            }

            return true;
        }
        #endregion

        #region Excluir Todos
        /// <summary>
        /// Same transaction pattern as Exclui, but applied to all suppliers: first every scale
        /// link, then every item association, then every supplier row.
        /// </summary>
        public bool ExcluiTodos()
        {
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);

            ItemNegocio itemNegocio = transactionFacade.Fabrica<ItemNegocio>(this.NumeroUnidadeNegocio);

            try
            {
                this.AbreConexao();
                transactionFacade.BeginTransaction();

                //Exclui todos os relacionamentos entre os fornecedores e a balança
                this.ExcluiTodosRelacionamentosBalanca();

                //Exclui todos os relacionamentos entre os itens e os fornecedores
                itemNegocio.DesassociaTodosFornecedores();

                //Excluir Fornecedor
                this.Executa("excluirTodos", null, false);

                transactionFacade.CommitTransaction();
            }
            catch (SqlException e)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataErro(e);
                return false;
            }
            catch (Exception e)
            {
                transactionFacade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.MensagemErroCadastro = e.Message;
                this.ChamaErroEvento();
                return false;
            }
            finally
            {
                this.FinalizaConexao();
            }

            return true;
        }
        #endregion

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lFornecedor = new List<AbstractTO>();

            // Evaluated once before the loop, so every row uses the same decision about loading
            // associated items.
            bool temArquivoTexto = VerificaArquivoTextoRecFor();

            DataSet dsFornecedores = this.Seleciona("selecionarTodos");
            if (dsFornecedores.Tables.Count > 0)
            {
                foreach (DataRow dr in dsFornecedores.Tables[0].Rows)
                {
                    FornecedorTO fornecedorTO = new FornecedorTO();
                    fornecedorTO.Codigo = dr["FRN_CODIGO"].ToString();
                    fornecedorTO.CodigoArqTxt = Convert.ToInt32(dr["FRN_CODIGO_ARQ_TXT"]);
                    fornecedorTO.Dados = Convert.ToString(dr["FRN_DADOS"]);
                    fornecedorTO.Observacao = Convert.ToString(dr["FRN_OBSERVACAO"]);
                    fornecedorTO.Data = Convert.ToDateTime(dr["FRN_DATA"]);
                    fornecedorTO.NumeroLinhas = Convert.ToInt32(dr["FRN_NUMERO_LINHAS"]);
                    // Each slice pads the text far enough that Substring cannot run past the end.
                    // Example: 60 characters of Dados give Linha1 as characters 0 to 55, Linha2 as
                    // characters 56 to 59 followed by 52 spaces, and Linha3 to Linha5 as 56 spaces
                    // each.
                    fornecedorTO.Linha1 = fornecedorTO.Dados.PadRight(56).Substring(0, 56);
                    fornecedorTO.Linha2 = fornecedorTO.Dados.PadRight(112).Substring(56, 56);
                    fornecedorTO.Linha3 = fornecedorTO.Dados.PadRight(168).Substring(112, 56);
                    fornecedorTO.Linha4 = fornecedorTO.Dados.PadRight(224).Substring(168, 56);
                    fornecedorTO.Linha5 = fornecedorTO.Dados.PadRight(280).Substring(224, 56);

                    // Only with the receiving standard does each supplier also get its associated
                    // items. This opens one extra query per supplier, and each item object is
                    // disposed after use.
                    if (temArquivoTexto)
                    {
                        TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
                        using (FornecedorItemNegocio fornecedorItemNegocio = transactionFacade.Fabrica<FornecedorItemNegocio>(this.NumeroUnidadeNegocio))
                        {
                            fornecedorItemNegocio.Link(this);
                            fornecedorTO.ListaDeItensAssociados = fornecedorItemNegocio.SelecionaPorFornecedor(Convert.ToInt32(fornecedorTO.Codigo));
                        }
                    }

                    lFornecedor.Add(fornecedorTO);
                }
            }

            return lFornecedor;
        }

        /// <summary>
        /// Returns null when the query yields no table, and an empty list when every supplier is
        /// already in listaAssociacaoEntidade. The filter compares code strings in memory, so the
        /// list must hold codes in the same text form as FRN_CODIGO.
        /// </summary>
        public List<FornecedorTO> SelecionaFornecedoresNaoAssociados(List<string> listaAssociacaoEntidade)
        {
            List<FornecedorTO> lfornecedorRetorno = null;

            DataSet dataSetFornecedores = this.Seleciona("selecionarFornecedoresNaoAssociados");
            if (dataSetFornecedores.Tables.Count > 0)
            {
                lfornecedorRetorno = new List<FornecedorTO>();

                foreach (DataRow drFornecedor in dataSetFornecedores.Tables[0].Rows)
                {
                    // The progress bar advances for every row read, including rows skipped as
                    // already associated.
                    BarraProgresso.IncrementaProgresso();
                    if (!listaAssociacaoEntidade.Contains(drFornecedor["FRN_CODIGO"].ToString()))
                    {
                        FornecedorTO fornecedorTO = new FornecedorTO();
                        fornecedorTO.Codigo = drFornecedor["FRN_CODIGO"].ToString();
                        fornecedorTO.CodigoArqTxt = Convert.ToInt32(drFornecedor["FRN_CODIGO_ARQ_TXT"]);
                        fornecedorTO.Dados = Convert.ToString(drFornecedor["FRN_DADOS"]);
                        fornecedorTO.Observacao = Convert.ToString(drFornecedor["FRN_OBSERVACAO"]);
                        fornecedorTO.Data = Convert.ToDateTime(drFornecedor["FRN_DATA"]);
                        fornecedorTO.NumeroLinhas = Convert.ToInt32(drFornecedor["FRN_NUMERO_LINHAS"]);

                        lfornecedorRetorno.Add(fornecedorTO);
                    }
                }
            }

            return lfornecedorRetorno;
        }
                
        public List<AbstractTO> ConsultaFornecedoresAssociadosBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> lfornecedorRetorno = null;

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            DataSet dataSetFornecedores = this.Seleciona(query, parametros);
            if (dataSetFornecedores.Tables.Count > 0)
            {
                lfornecedorRetorno = new List<AbstractTO>();

                foreach (DataRow drFornecedor in dataSetFornecedores.Tables[0].Rows)
                {
                    FornecedorTO fornecedorTO = new FornecedorTO();
                    fornecedorTO.Codigo = drFornecedor["FRN_CODIGO"].ToString();
                    fornecedorTO.CodigoArqTxt = Convert.ToInt32(drFornecedor["FRN_CODIGO_ARQ_TXT"]);
                    fornecedorTO.Dados = Convert.ToString(drFornecedor["FRN_DADOS"]);
                    fornecedorTO.Observacao = Convert.ToString(drFornecedor["FRN_OBSERVACAO"]);
                    fornecedorTO.Data = Convert.ToDateTime(drFornecedor["FRN_DATA"]);
                    fornecedorTO.NumeroLinhas = Convert.ToInt32(drFornecedor["FRN_NUMERO_LINHAS"]);

                    lfornecedorRetorno.Add(fornecedorTO);
                }
            }

            return lfornecedorRetorno;
        }

        /// <summary>
        /// Connected mode is switched on for the scalar call and restored in finally even if it
        /// throws. The (int) unboxing requires the query to return an int value; NULL or another
        /// numeric type throws InvalidCastException.
        /// </summary>
        public int ConsultaQtdInformacoesAssociadasBalanca(int codigoBalanca, string query)
        {
            int qtdRetorno = 0;
            try
            {
                this.AbreConexao();
                this.TrabalharDesconectado = false;
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

                qtdRetorno = (int)base.ExecutaEscalar(query, parametros, false, false);
            }
            finally
            {
                this.TrabalharDesconectado = true;
                this.FinalizaConexao();
            }
            
            return qtdRetorno;
        }

        /// <summary>
        /// Keys are CodigoArqTxt as text under the receiving standard, otherwise Codigo.
        /// Dictionary.Add throws ArgumentException if two rows produce the same key.
        /// </summary>
        internal IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> dicionario = new Dictionary<string, AbstractTO>();
            FornecedorTO fornecedorTO;

            DataSet dsfornecedores = this.Seleciona("selecionarTodos");
            if (dsfornecedores.Tables.Count > 0)
            {
                foreach (DataRow dr in dsfornecedores.Tables[0].Rows)
                {
                    fornecedorTO = MontaTO(dr);

                    // Checked per row but answered from the lazily cached configuration, so every
                    // row uses the same kind of key.
                    if (VerificaArquivoTextoRecFor())
                    {
                        dicionario.Add(fornecedorTO.CodigoArqTxt.ToString(), fornecedorTO);
                    }
                    else
                    {
                        dicionario.Add(fornecedorTO.Codigo, fornecedorTO);
                    }
                }
            }

            return dicionario;
        }

        /// <summary>
        /// Fills the six stored columns only. Linha1 to Linha5 and the associated items are left at
        /// their defaults.
        /// </summary>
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
        /// Connected mode and this object's open connection are given to the importer, and both are
        /// restored in finally whether or not the import succeeds.
        /// </summary>
        public void ImportaFornecedor(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                this.AbreConexao();
                this.TrabalharDesconectado = false;

                ConfiguracaoAplicacaoNegocio cfgNegocio = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                cfgNegocio.Link(this);
                // The configuration is loaded fresh here instead of through the cached property,
                // so the layout follows the current supplier standard.
                cfgNegocio.CarregaConfiguracaoAtual();

                ImportacaoFornecedor importacaoFornecedor;
                if (cfgNegocio.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Recebimento)
                {
                    importacaoFornecedor = new ImportacaoFornecedor(new LayoutArquivoRecFornecedor(), this.NumeroUnidadeNegocio);
                }
                else
                {
                    importacaoFornecedor = new ImportacaoFornecedor(new LayoutArquivoTxFornecedor(), this.NumeroUnidadeNegocio);
                }
                importacaoFornecedor.ConexaoBD = this.Conexao;
                importacaoFornecedor.EstadoImportNegocio = estadoImportacaoNegocio;
                importacaoFornecedor.Importa(stream, qtdeLinhas);
            }
            finally
            {
                this.TrabalharDesconectado = true;
                this.FinalizaConexao();
            }
        }

        /// <summary>
        /// If no row matches, an empty FornecedorTO is returned rather than null. If several match,
        /// the last row wins.
        /// </summary>
        public FornecedorTO SelecionaPorCodigo(int codFornecedor)
        {
            FornecedorTO fornecedorTO = new FornecedorTO();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@FRN_CODIGO", codFornecedor);

            DataSet dsfornecedores = this.Seleciona("selecionarPorCodigo", parametros);
            if (dsfornecedores.Tables.Count > 0)
            {
                foreach (DataRow dr in dsfornecedores.Tables[0].Rows)
                {
                    fornecedorTO = MontaTO(dr);
                }
            }
            return fornecedorTO;
        }

        /// <summary>
        /// Like SelecionaPorCodigo, an empty transfer object comes back when nothing matches. With
        /// several matches, each row replaces the previous one and only the last is returned.
        /// </summary>
        public FornecedorTO ConsultaPorCoArquivoTexto(int codArquivoTexto)
        {
            List<FornecedorTO> lfornecedorRetorno = new List<FornecedorTO>();
            FornecedorTO fornededorRetorno = new FornecedorTO();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@FRN_CODIGO_ARQ_TXT", codArquivoTexto);

            DataSet dataSetFornecedores = this.Seleciona("selecionarPorArquivoTexto", parametros);
            if (dataSetFornecedores.Tables.Count > 0)
            {
                foreach (DataRow drFornecedor in dataSetFornecedores.Tables[0].Rows)
                {
                    fornededorRetorno = new FornecedorTO();
                    fornededorRetorno.Codigo = drFornecedor["FRN_CODIGO"].ToString();
                    fornededorRetorno.CodigoArqTxt = Convert.ToInt32(drFornecedor["FRN_CODIGO_ARQ_TXT"]);
                    fornededorRetorno.Dados = Convert.ToString(drFornecedor["FRN_DADOS"]);
                    fornededorRetorno.Observacao = Convert.ToString(drFornecedor["FRN_OBSERVACAO"]);
                    fornededorRetorno.Data = Convert.ToDateTime(drFornecedor["FRN_DATA"]);
                    fornededorRetorno.NumeroLinhas = Convert.ToInt32(drFornecedor["FRN_NUMERO_LINHAS"]);
                }
            }

            return fornededorRetorno;
        }

        /// <summary>
        /// The first call per code queries the database and stores the formatted text. Later calls
        /// with the same code string return the stored text without a new query. Convert.ToInt32
        /// throws if codigo is not numeric.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FFornecedorDetalhado.ContainsKey(codigo))
            {
                return FFornecedorDetalhado[codigo];
            }
            else
            {
                FornecedorTO fornecedorTO = this.SelecionaPorCodigo(Convert.ToInt32(codigo));

                string info;
                // The text is broken into at most 5 lines of 56 characters, and any missing lines
                // are filled so that indexes 0 to 4 below always exist.
                string dados = Formatacao.InsereQuebraDeLinha(fornecedorTO.Dados, 56, 5, "\r\n");
                string[] splitDados = dados.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                if (splitDados.Length < 5)
                {
                    splitDados = Formatacao.PreencheLinhasRestantesVazia(splitDados.Length, splitDados, 5);
                }
                
                // The translated template receives eight values in order: code, text-file code,
                // line count, then the five text lines.
                info = string.Format(TraducaoAlnolor.TraduzTagCache(86509), fornecedorTO.Codigo, fornecedorTO.CodigoArqTxt, fornecedorTO.NumeroLinhas,
                                                                                                               splitDados[0],
                                                                                                               splitDados[1],
                                                                                                               splitDados[2],
                                                                                                               splitDados[3],
                                                                                                               splitDados[4]);
                FFornecedorDetalhado.Add(codigo, info);
                return info;
            }
        }

        /// <summary>
        /// Sets the table and key used by the base class's generic select, update and delete
        /// operations.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbFornecedor";
            this.Chave = "FRN_CODIGO";
        }

        /// <summary>
        /// The entity chooses the layout: FornecedorBalanca uses the scale file layout and
        /// FornecedorPlataforma the receiving layout. Every supplier from SelecionaTOs is then
        /// exported.
        /// </summary>
        public void ExportaFornecedor(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoFornecedor exportaFornecedor = null;

            switch (exportaArquivoTO.EntidadeExportacao)
            {
                case EntidadeExportacaoEnum.FornecedorBalanca:
                    exportaFornecedor = new ExportacaoFornecedor(exportaArquivoTO, new LayoutArquivoTxFornecedor(), this.NumeroUnidadeNegocio);
                    break;
                case EntidadeExportacaoEnum.FornecedorPlataforma:
                    exportaFornecedor = new ExportacaoFornecedor(exportaArquivoTO, new LayoutArquivoRecFornecedor(), this.NumeroUnidadeNegocio);
                    break;
            }

            List<AbstractTO> lTO = this.SelecionaTOs();
            exportaFornecedor.Exporta(lTO);
        }

        /// <summary>
        /// Always uses the scale file layout and exports the list supplied by the caller rather
        /// than reading suppliers again.
        /// </summary>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            new ExportacaoFornecedor(exportaArquivoTO, new LayoutArquivoTxFornecedor(), this.NumeroUnidadeNegocio).Exporta(lista);
        }

        #region Metodo específico de salvar para o cadastro Recebimento/Fornecedor
        /// <summary>
        /// Same flow as a normal save, but new records go through the inserirRecForn command.
        /// IndiceAtual and NovoRegistro are updated only after a successful insert or update.
        /// </summary>
        public bool SalvaRecForn()
        {
            try
            {
                this.ValidaSalvar();

                if (this.NovoRegistro)
                {
                    this.ValidaInserir();
                    this.InsereRecForn();
                }
                else
                {
                    this.ValidaAtualizar();
                    this.Atualiza();
                }

                this.IndiceAtual = this.Codigo;
                this.NovoRegistro = false;

                return true;
            }
            catch (SqlException e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataErro(e);
                return false;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.MensagemErroCadastro = e.Message;
                // A non-database error is rethrown when the error event does not handle it;
                // otherwise the method returns false.
                if (!this.ChamaErroEvento())
                    throw e;

                return false;
            }
        }

        /// <summary>
        /// Inserts using the full parameter set from ObtemParametros.
        /// </summary>
        private void InsereRecForn()
        {
            SqlParameter[] parametros;

            parametros = ObtemParametros();

            Executa("inserirRecForn", parametros, false);
        }
        #endregion

        #region IConsultaRelatorioNegocio Members

        /// <summary>
        /// The filter argument is not used; the report always lists every supplier.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            return AjustaDataTable(Seleciona("selecionarTodos"));
        }

        /// <summary>
        /// Renames columns on the returned DataSet so the report sees friendly names.
        /// FRN_OBSERVACAO and FRN_NUMERO_LINHAS keep their database names.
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
                // Each row's text gets line breaks every 56 characters. For example, 120
                // characters become three lines of 56, 56 and 8, if the line count is computed
                // that way.
                int numeroLinhas = Formatacao.CalculaNumeroLinhas(56, dados);
                dr["Dados"] = Formatacao.InsereQuebraDeLinha(dados, 56, numeroLinhas, "\r\n");
            }

            return dsFornecedores.Tables[0];
        }

        #endregion

        /// <summary>
        /// Runs the marcarFornecedoresAtualizados command with the scale code and the preparation
        /// date. No connection is opened here, so it follows the base class's handling for Executa.
        /// </summary>
        public void MarcaFornsParaAtualizados(int balanca, DateTime dataPreparacao)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", balanca);
            parametros[1] = new SqlParameter("@DATA", dataPreparacao);
            Executa("marcarFornecedoresAtualizados", parametros, false);        
        }
    }
}
