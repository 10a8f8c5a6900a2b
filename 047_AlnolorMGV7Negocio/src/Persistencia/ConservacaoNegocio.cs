/*
 * Keeps records made of a code, an observation, a block of text laid out as lines of 56
 * characters, a line count and a date, and moves them between database rows, this object's fields,
 * ConservacaoTO objects and SQL parameters. ConstroiClasse sets the table and key that the base
 * class's queries use. ValidaSalvar normalises the text and checks the fields before the base save
 * runs. Atualiza then marks the BalancaConservacao state as pending. Exclui deletes inside one
 * transaction: it first removes BalancaConservacao links and detaches items, then deletes the
 * record. The explicit ICadastro and IAcessoBanco members forward to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class ConservacaoNegocio : AbstractNegocio, IConservacaoNegocio
    {
        #region -- Atributos utilizados para acelerar o processamento --

        /// <summary>
        /// Stays null until the BalancaConservacao property is first read, which Atualiza does
        /// after each update.
        /// </summary>
        private BalancaConservacaoNegocio FBalancaConservacao;

        /// <summary>
        /// Backing field for NumeroLinhas. ValidaSalvar recomputes it from Dados, so a value set by
        /// a caller is replaced before the checks run.
        /// </summary>
        private int FNumeroLinhas;

        /// <summary>
        /// BalancaConservacao
        /// </summary>
        private BalancaConservacaoNegocio BalancaConservacao
        {
            get
            {
                // Built once with the unit number current at first use and linked back to this
                // instance through Link. A later change to NumeroUnidadeNegocio does not reach an
                // instance that already exists.
                if (FBalancaConservacao == null)
                {
                    FBalancaConservacao = new BalancaConservacaoNegocio(NumeroUnidadeNegocio);
                    FBalancaConservacao.Link(this);
                }
                return FBalancaConservacao;
            }
        }
        #endregion
        #region -- Campos da Tabela --
        /// <summary>
        /// Starts as an empty string, so a new instance passes through the parameters and
        /// validation without a null observation.
        /// </summary>
        string FObservacao = string.Empty;
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }
        /// <summary>
        /// Starts empty so CamposObrigatoriosPreenchidos can call Trim on a new instance. An empty
        /// value fails the required-field check.
        /// </summary>
        string FDados = string.Empty;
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
        /// <summary>
        /// Defaults to construction time. LimpaCampos and ValidaSalvar both reset it to the current
        /// time.
        /// </summary>
        DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
        #endregion

        /// <summary>
        /// Dicionario utilizado com os dados de exibição da conservação detalhada.
        /// </summary>
        private Dictionary<string, string> FConservacaoDetalhada = new Dictionary<string, string>(); 

        #region - Metodos de TraducaoAlnolor -

        /// <summary>
        /// Builds display text for a code and caches it by the code string. Later calls for the
        /// same string return the stored text without querying again, so "7" and "07" are separate
        /// entries.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FConservacaoDetalhada.ContainsKey(codigo))
            {
                return FConservacaoDetalhada[codigo];
            }
            // Convert.ToInt32 throws FormatException when the code is not numeric. In that case
            // nothing is cached.
            ConservacaoTO conservacaoTO = this.SelecionaPorCodigo(Convert.ToInt32(codigo));
            string exibe;
            // The stored text is wrapped at width 56 with at most 10 lines joined by CRLF, then
            // split back on CRLF into one array entry per line.
            string[] dados = Formatacao.InsereQuebraDeLinha(conservacaoTO.Dados, 56, 10, "\r\n").Split(new string[] { "\r\n" },StringSplitOptions.None);
            // A short text yields fewer than 10 entries. The array is passed with the target count
            // 10 before entries 0 to 2 are read below.
            if (dados.Length < 10)
            {
                dados = Formatacao.PreencheLinhasRestantesVazia(dados.Length, dados, 10);
            }
            exibe = string.Format(TraducaoAlnolor.TraduzTagCache(86508, string.Empty), conservacaoTO.Codigo, conservacaoTO.NumeroLinhas, dados[0], dados[1], dados[2]);
            // Only reached on a cache miss, so Add cannot meet a duplicate key here.
            FConservacaoDetalhada.Add(codigo, exibe);
            return exibe;
        }

        #endregion

        /// <summary>
        /// Both constructors call ConstroiClasse, so Tabela and Chave are set before any base query
        /// or save.
        /// </summary>
        public ConservacaoNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Uses the base class's parameterless constructor. Other constructor logic is the same as
        /// the numbered overload.
        /// </summary>
        public ConservacaoNegocio()
        {
            ConstroiClasse();
        }

         #region Métodos sobrecarregados

        /// <summary>
        /// Loads only the first row of the first table. Other rows are ignored. The DataSet must
        /// contain at least one table, or Tables[0] throws.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                var linha = dados.Tables[0].Rows[0];
                Codigo = linha["CNS_CODIGO"].ToString();
                Observacao = Convert.ToString(linha["CNS_OBSERVACAO"]);
                Dados = Convert.ToString(linha["CNS_DADOS"]);
                NumeroLinhas = Convert.ToInt32(linha["CNS_NUMERO_LINHAS"]);
                // The date comes from CND_DATA. Unlike the other columns, this name has no CNS_
                // prefix, and the same name is used in ObtemParametros and every mapping below.
                Data = Convert.ToDateTime(linha["CND_DATA"]);
            }
            else
                LimpaCampos();

            // Raised on both branches. On the empty branch it follows the empty-record event that
            // LimpaCampos has already raised.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies a transfer object into the fields. A null argument is ignored silently, and
        /// unlike the DataSet overload this overload raises no events.
        /// </summary>
        public void AtualizaDados(ConservacaoTO conservacaoTO)
        {
            if (conservacaoTO != null)
            {
                this.Codigo = conservacaoTO.Codigo;
                this.Observacao = conservacaoTO.Observacao;
                this.NumeroLinhas = conservacaoTO.NumeroLinhas;
                this.Dados = conservacaoTO.Dados;
                this.Data = conservacaoTO.Data;
            }
        }

        /// <summary>
        /// Resets every field to its default and raises the empty-record event. Callers such as
        /// AtualizaDados rely on that event for empty results.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Observacao = string.Empty;
            Dados = string.Empty;
            NumeroLinhas = 0;
            Data = System.DateTime.Now;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Parameter names match the column names. ExcluiRelacionamentoBalanca reuses this same
        /// array, so that procedure also receives all five values.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros =
            { 
            
                new SqlParameter("@CNS_CODIGO", Codigo), 
                new SqlParameter("@CNS_OBSERVACAO", Observacao), 
                new SqlParameter("@CNS_DADOS", Dados),
                new SqlParameter("@CNS_NUMERO_LINHAS", NumeroLinhas),
                new SqlParameter("@CND_DATA", Data)
            };
            return parametros;
        }

        internal override void Atualiza()
        {
            // The base update runs first. If it throws, the BalancaConservacao state is left
            // unchanged.
            base.Atualiza();
            // Codigo must be numeric here, or Convert.ToInt32 throws after the base update has
            // already run.
            this.BalancaConservacao.AtualizaEstadoBalanca(Convert.ToInt32(Codigo),EstadoBalancaEnum.PENDENTE);
        }

        /// <summary>
        /// Normalises and checks the record before saving, in a fixed order. Each failure throws
        /// before the later steps, and the base validation runs last.
        /// </summary>
        public override void ValidaSalvar()
        {
            // The line count is derived from the current text at width 56 before the
            // required-field check. The test NumeroLinhas > 0 therefore reflects Dados rather than
            // a stale value.
            if (Dados != null)
                NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, Dados);

            // The same missing-field failure produces different exceptions for a remote load and
            // for interactive entry. Only the remote case carries the code.
            if (!CamposObrigatoriosPreenchidos())
            {
                if (Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException("48504", Codigo);
                else
                    throw new CampoObrigatorioException("998");
            }
            // The observation is checked with bounds 1 and 100.
            if (!Validador.TamanhoMaximoPermitido(Observacao, 1, 100))
                throw new DadosInvalidosException("122088");

            // The code must pass ValidaCodigo with range 1 to 9999. On failure Codigo is cleared
            // before throwing, so the object is left without a key.
            if (!ValidaCodigo(1, 9999))
            {
                Codigo = string.Empty;
                throw new DadosInvalidosException("12999");
            }
            // Pads each CRLF-separated line on the right to 56 characters. Dados stored after a
            // save therefore holds padded lines.
            Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(Dados, 56, "\r\n");

            // The text, wrapped with the computed line count, is checked with limits 10 and 56
            // before the save can continue.
            if (!Validador.TamanhoMaximoPermitido(Formatacao.InsereQuebraDeLinha(Dados, 56, NumeroLinhas, "\r\n"), 10, 56))
                throw new DadosInvalidosException("12998");

            // The timestamp is set only after every check has passed, so a rejected save leaves
            // Data unchanged.
            Data = System.DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// Requires all three: a non-empty code, text that is not only whitespace, and a positive
        /// line count. For example, Dados of three spaces trims to empty and fails.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            return (!(this.Codigo.Equals(string.Empty)) && !(this.Dados.Trim().Equals(string.Empty)) && (this.NumeroLinhas > 0));
        }

        public  void ExcluiRelacionamentoBalanca()
        {
            // Sends every field as a parameter. The named procedure receives the full record, not
            // just the key.
            SqlParameter[] parametros = ObtemParametros();
            this.Executa("excluirRelacionamentoBalanca", parametros, false);
        }

        /// <summary>
        /// Deletes inside one facade transaction in a fixed order: remove BalancaConservacao links,
        /// detach the items that use this record, then delete the row. A false result from the base
        /// delete or any exception rolls back all three steps.
        /// </summary>
        public override bool Exclui()
        {
            TransactionFacade Facade = TransactionFacade.ObtemInstancia(this);
            // The item helper is created through the same facade, so its work takes part in the
            // transaction begun below.
            ItemNegocio itemNegocio = Facade.Fabrica<ItemNegocio>(base.NumeroUnidadeNegocio);
            try
            {
                // The connection is opened before BeginTransaction is called. The finally block
                // closes it on every exit path.
                base.AbreConexao();
                Facade.BeginTransaction();
                ExcluiRelacionamentoBalanca();                

                // CodConservacao is set before the lookup, so SelecionaTOsPorConservacao returns
                // only the items tied to this record.
                itemNegocio.CodConservacao = Convert.ToInt32(this.Codigo);
                List<AbstractTO> itensAlterados = itemNegocio.SelecionaTOsPorConservacao();                

                // Items are detached before the base delete, so the record is no longer referenced
                // when its row is removed.
                itemNegocio.DesassociaConservacao(itensAlterados, this.Codigo);
                                
                // A false result from the base delete returns early after rollback. The finally
                // block still runs.
                if (!(base.Exclui()))
                {
                    Facade.RollBackTransaction();
                    return false;
                }
                Facade.CommitTransaction();       
            }
            catch (SqlException ex)
            {
                // SQL errors are rolled back, logged and passed to TrataErro, and the method then
                // reports false instead of throwing.
                Facade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                // Any other error is rolled back and logged. Its message is stored in
                // MensagemErroCadastro for the error event, and the method returns false.
                Facade.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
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
        /// Maps every row to a ConservacaoTO and also cuts Dados into ten fixed 56-character
        /// slices. Returns an empty list, not null, when no table comes back.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            DataSet retornoBD = base.Seleciona("selecionarTodos");

            if (retornoBD.Tables.Count > 0)
            {
                foreach (DataRow linha in retornoBD.Tables[0].Rows)
                {
                    var conservacaoTO = new ConservacaoTO();

                    conservacaoTO.Codigo = linha["CNS_CODIGO"].ToString();
                    conservacaoTO.Dados = Convert.ToString(linha["CNS_DADOS"]);
                    conservacaoTO.Observacao = Convert.ToString(linha["CNS_OBSERVACAO"]);
                    conservacaoTO.Data = Convert.ToDateTime(linha["CND_DATA"]);
                    conservacaoTO.NumeroLinhas = Convert.ToInt32(linha["CNS_NUMERO_LINHAS"]);

                    // PadRight before each Substring keeps the slice in range for short text. For
                    // example, a 60-character Dados gives Linha1 as the first 56 characters and
                    // Linha2 as the last 4 plus 52 spaces; Linha3 to Linha10 are all spaces.
                    // Characters past 560 appear in no slice.
                    conservacaoTO.Linha1 = conservacaoTO.Dados.PadRight(56).Substring(0, 56);
                    conservacaoTO.Linha2 = conservacaoTO.Dados.PadRight(112).Substring(56, 56);
                    conservacaoTO.Linha3 = conservacaoTO.Dados.PadRight(168).Substring(112, 56);
                    conservacaoTO.Linha4 = conservacaoTO.Dados.PadRight(224).Substring(168, 56);
                    conservacaoTO.Linha5 = conservacaoTO.Dados.PadRight(280).Substring(224, 56);
                    conservacaoTO.Linha6 = conservacaoTO.Dados.PadRight(336).Substring(280, 56);
                    conservacaoTO.Linha7 = conservacaoTO.Dados.PadRight(392).Substring(336, 56);
                    conservacaoTO.Linha8 = conservacaoTO.Dados.PadRight(448).Substring(392, 56);
                    conservacaoTO.Linha9 = conservacaoTO.Dados.PadRight(504).Substring(448, 56);
                    conservacaoTO.Linha10 = conservacaoTO.Dados.PadRight(560).Substring(504, 56);

                    retorno.Add(conservacaoTO);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Returns null when the query yields no table, and otherwise a list, possibly empty. Rows
        /// whose code appears in listaAssociacaoEntidade are skipped. The Linha slices are not
        /// filled here.
        /// </summary>
        public List<ConservacaoTO> ConsultaConservacoesNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
        {
            List<ConservacaoTO> retorno = null;
            DataSet retornoBD = base.Seleciona("selecionarConservacaoNaoAssociadas");

            if (retornoBD.Tables.Count > 0)
            {
                retorno = new List<ConservacaoTO>();
                foreach (DataRow linha in retornoBD.Tables[0].Rows)
                {
                    // The progress bar advances once per row read, including rows that are
                    // skipped.
                    BarraProgresso.IncrementaProgresso();
                    // Contains is a linear search, so cost grows with rows multiplied by listed
                    // codes. Matching compares the code as text exactly.
                    if (!listaAssociacaoEntidade.Contains(linha["CNS_CODIGO"].ToString()))
                    {
                        var conservacaoTO = new ConservacaoTO();
                        conservacaoTO.Codigo = linha["CNS_CODIGO"].ToString();
                        conservacaoTO.Dados = Convert.ToString(linha["CNS_DADOS"]);
                        if (linha["CNS_OBSERVACAO"] != null)
                            conservacaoTO.Observacao = Convert.ToString(linha["CNS_OBSERVACAO"]);
                        conservacaoTO.Data = Convert.ToDateTime(linha["CND_DATA"]);
                        conservacaoTO.NumeroLinhas = Convert.ToInt32(linha["CNS_NUMERO_LINHAS"]);
                        retorno.Add(conservacaoTO);
                    }
                }
            }
            return retorno;
        }

        public List<AbstractTO> ConsultaConservacoesAssociadasBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> retorno = null;
            SqlParameter[] parametros = 
            {
                new SqlParameter("@BAL_CODIGO", codigoBalanca)
            };
            DataSet retornoBD = this.Seleciona(query, parametros);

            if (retornoBD.Tables.Count > 0)
            {                
                retorno = new List<AbstractTO>();
                foreach (DataRow linha in retornoBD.Tables[0].Rows)
                {
                    var conservacaoTO = new ConservacaoTO();
                    conservacaoTO.Codigo = linha["CNS_CODIGO"].ToString();
                    conservacaoTO.Dados = Convert.ToString(linha["CNS_DADOS"]);
                    if (linha["CNS_OBSERVACAO"] != null)
                        conservacaoTO.Observacao = Convert.ToString(linha["CNS_OBSERVACAO"]);
                    conservacaoTO.Data = Convert.ToDateTime(linha["CND_DATA"]);
                    conservacaoTO.NumeroLinhas = Convert.ToInt32(linha["CNS_NUMERO_LINHAS"]);
                    retorno.Add(conservacaoTO);
                }
            
            }
            return retorno;
        }

        /// <summary>
        /// Returns a fresh ConservacaoTO with default values when no row matches, never null. If
        /// several rows came back, the last one wins because each iteration replaces the object.
        /// </summary>
        public ConservacaoTO SelecionaPorCodigo(int codConservacao)
        {
            var entidadeConservacao = new ConservacaoTO();

            SqlParameter[] parametro = new SqlParameter[1];
            parametro[0] = new SqlParameter("@CNS_CODIGO", codConservacao);
            DataSet retornoBD = base.Seleciona("selecionarPorCodigo", parametro);
            if (retornoBD.Tables.Count > 0)
            {
                foreach (DataRow linha in retornoBD.Tables[0].Rows)
                {
                    entidadeConservacao = new ConservacaoTO();

                    entidadeConservacao.Codigo = linha["CNS_CODIGO"].ToString();
                    entidadeConservacao.Dados = Convert.ToString(linha["CNS_DADOS"]);

                    if (linha["CNS_OBSERVACAO"] != null)
                        entidadeConservacao.Observacao = Convert.ToString(linha["CNS_OBSERVACAO"]);

                    entidadeConservacao.Data = Convert.ToDateTime(linha["CND_DATA"]);
                    entidadeConservacao.NumeroLinhas = Convert.ToInt32(linha["CNS_NUMERO_LINHAS"]);
                }
            }
            return entidadeConservacao;
        }

        /// <summary>
        /// Maps one row without filling the Linha slices. Convert.ToString turns a DBNull
        /// observation into an empty string.
        /// </summary>
        public ConservacaoTO MontaTO(DataRow drAtual)
        {
            var conservacaoTO = new ConservacaoTO();
            conservacaoTO.Codigo = drAtual["CNS_CODIGO"].ToString();
            conservacaoTO.Dados = Convert.ToString(drAtual["CNS_DADOS"]);
            conservacaoTO.Observacao = Convert.ToString(drAtual["CNS_OBSERVACAO"]);
            conservacaoTO.Data = Convert.ToDateTime(drAtual["CND_DATA"]);
            conservacaoTO.NumeroLinhas = Convert.ToInt32(drAtual["CNS_NUMERO_LINHAS"]);
            return conservacaoTO;
        }

        /// <summary>
        /// Keys each record by its code string. Dictionary.Add throws ArgumentException if two rows
        /// share a code. Returns an empty dictionary when no table comes back.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            ConservacaoTO conservacaoTO;
            IDictionary<string, AbstractTO> retorno = new Dictionary<string, AbstractTO>();
            DataSet retornoBD = base.Seleciona("selecionarTodos");

            if (retornoBD.Tables.Count > 0)
            {
                foreach (DataRow linha in retornoBD.Tables[0].Rows)
                {
                    conservacaoTO = new ConservacaoTO();
                    conservacaoTO = MontaTO(linha);

                    retorno.Add(conservacaoTO.Codigo, conservacaoTO);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Efetua a exportação dos dados da conservação de acordo com os parametros informados pelo usuário.
        /// </summary>
        /// <param name="exportaArquivoTO">
        /// Objeto que contém os parametros de exportação do arquivo.
        /// </param>
        /// <param name="tipoExportacao">
        /// Define se os dados a serem exportados serão novos(Fase de implantação e taxativa),completos(Faze de retroagir).
        /// </param>
        public void ExportaConservacao(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // Exports every record, with Linha slices filled by SelecionaTOs, through the list
            // overload.
            List<AbstractTO> itensParaExportar = this.SelecionaTOs();
            this.ExportaConservacao(itensParaExportar, exportaArquivoTO, tipoExportacao);
        }


        /// <summary>
        /// Efetua a exportação dos dados da conservação de acordo com os parametros informados pelo usuário.
        /// </summary>
        /// <param name="exportaArquivoTO">
        /// Objeto que contém os parametros de exportação do arquivo.
        /// </param>
        /// <param name="tipoExportacao">
        /// Define se os dados a serem exportados serão novos(Fase de implantação e taxativa),completos(Faze de retroagir).
        /// </param>
        public void ExportaConservacao(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // A new exporter and a new LayoutArquivoConservacao are built on every call, so no
            // layout state carries between exports. ExportaEntidade receives tipoExportacao and
            // the given list.
            ExportacaoConservacao exportacaoConservacao = new ExportacaoConservacao(exportaArquivoTO, new LayoutArquivoConservacao(), this.NumeroUnidadeNegocio);
            base.ExportaEntidade<ConservacaoTO>(tipoExportacao, exportacaoConservacao, itensParaExportar);
        }

        /// <summary>
        /// Calls Exporta directly on the given list. This path does not go through ExportaEntidade
        /// and takes no tipoExportacao.
        /// </summary>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            ExportacaoConservacao exportacaoConservacao = new ExportacaoConservacao(exportaArquivoTO, new LayoutArquivoConservacao(), this.NumeroUnidadeNegocio);
            exportacaoConservacao.Exporta(lista);
        }

        

        #endregion

        private void ConstroiClasse()
        {
            // The base class uses this table and key for its generic queries, saves and deletes.
            // Both constructors depend on it.
            Tabela = "tbConservacao";
            Chave = "CNS_CODIGO";
        }

        #region IRelatorioNegocio Members

        /// <summary>
        /// Ignores the filter and returns every record. On error it logs, stores the message and
        /// rethrows only when ChamaErroEvento returns false; otherwise it returns null.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {       
            try
            {
                return AjustaDataTable(base.Seleciona("selecionarTodos"));    
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                {
                    throw ex;
                }
                return null;
            }
        }

        /// <summary>
        /// Renames three columns in place, changing the given DataSet itself, then rewrites Dados
        /// in each row as CRLF-separated lines of width 56.
        /// </summary>
        private DataTable AjustaDataTable(DataSet dsConservacoes)
        {
            // The renames must come before the loop, which reads and writes the column under its
            // new name "Dados".
            dsConservacoes.Tables[0].Columns["CNS_CODIGO"].ColumnName = "Codigo";
            dsConservacoes.Tables[0].Columns["CNS_DADOS"].ColumnName = "Dados";
            dsConservacoes.Tables[0].Columns["CND_DATA"].ColumnName = "Data";

            foreach (DataRow linha in dsConservacoes.Tables[0].Rows)
            {
                string dadosConservacao = linha["Dados"].ToString();
                // The line count is derived per row from that row's own text. It is not read from
                // CNS_NUMERO_LINHAS.
                int numeroLinhasConservacao = Formatacao.CalculaNumeroLinhas(56, dadosConservacao);
                linha["Dados"] = Formatacao.InsereQuebraDeLinha(dadosConservacao, 56, numeroLinhasConservacao, "\r\n");
            }

            return dsConservacoes.Tables[0];
        }

        #endregion

        /// <summary>
        /// Runs the procedure with the given BalancaConservacao code and preparation date, with no
        /// other input.
        /// </summary>
        public void MarcaConservacoesParaAtualizadas(int balanca, DateTime dataPreparacao)
        {
            SqlParameter[] parametros = 
            {
                new SqlParameter("@BAL_CODIGO",balanca),
                new SqlParameter("@DATA",dataPreparacao)
            };
            Executa("marcarConservacoesAtualizadas", parametros, false);
        }

        #region ICadastro Members

        /// <summary>
        /// The ICadastro members are explicit implementations that forward to the matching base
        /// members without added logic.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }
            set
            {
                base.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }
            set
            {
                base.IndiceAtual = value;
            }
        }

        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }
            set
            {
                base.NovoRegistro = value;
            }
        }

        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }
            set
            {
                base.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }
            set
            {
                base.MensagemErroCadastro = value;
            }
        }

        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }
            set
            {
                base.UltimaExcecao = value;
            }
        }

        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            // Inside the class an explicit implementation cannot be called by simple name, so this
            // call resolves to the inherited ListaRegistros and does not recurse.
            return this.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento = false)
        {
            // In an explicit implementation the default value has no effect. Callers through
            // ICadastro get the default from the interface declaration.
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao = null)
        {
            // As with ListaRegistros above, callers get the default transaction value from the
            // interface, not from this signature.
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                base.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }
            set
            {
                base.CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }
            set
            {
                base.Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }
            set
            {
                base.GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }
            set
            {
                base.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }
            set
            {
                base.RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }
            set
            {
                base.NomeCampoSequencial = value;
            }
        }

        #endregion

        #region IAcessoBanco
        /// <summary>
        /// The IAcessoBanco members are explicit implementations that forward each property and
        /// method unchanged to the base class.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }
            set
            {
                base.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }
            set
            {
                base.StringConexao = value;
            }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }
            set
            {
                base.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }
            set
            {
                base.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }
            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }
            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }
            set
            {
                base.NumeroUnidadeNegocio = value;
            }
        }

        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
        #endregion

    }
}
