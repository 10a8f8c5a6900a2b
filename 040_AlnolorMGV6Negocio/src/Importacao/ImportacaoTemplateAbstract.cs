/*
 * Base template for importing text records and reconciling them with stored data. Importa reads a
 * StreamReader line by line, picks a layout through SelecionaLeiaute, and parses each line with
 * the layout's LeLinha into AbstractTO objects. It then hands the collected list to the subclass's
 * ProcessaImportacao. Parse and processing errors go into one LogErroImportacao, which the layout
 * shares, and LancaErro is called at the end if any were recorded. Helper methods build SQL that
 * deletes or deactivates stored records missing from an import and clears matching tbBalanca
 * references. An item layout reads and writes the five-line MGVIII record format.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Negocio.GerenciadorWeb;
using Alnolor.MGV6.Comuns.Utils;
using System.Linq;
using Alnolor.MGV6.Negocio.Persistencia;
using System.Text.RegularExpressions;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Subclasses must supply ProcessaImportacao and DescricaoEntidade. They may override
    /// SelecionaLeiaute to choose a layout from the content of each line.
    /// </summary>
    public abstract class ImportacaoTemplateAbstract
    {
        private ILayoutArquivo FLayout;
        private LogErroImportacao FLogErro;
        /// <summary>
        /// Stays null until ConexaoBD is assigned, and ConfiguracaoApp copies it when it is first
        /// read, so the connection must be set before that first read.
        /// </summary>
        private SqlConnection conexaoBD = null;
        private EstadoImportacaoNegocio FEstadoImportNegocio;
        private int _NumeroUnidadeNegocio;
        private TipoDeImportacaoEnum FTipoDeImportacao = TipoDeImportacaoEnum.Normal;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

        /// <summary>
        /// Being private, it leaves the public constructors as the only way in, so every instance
        /// has a business-unit number and a log.
        /// </summary>
        private ImportacaoTemplateAbstract() { }

        public ImportacaoTemplateAbstract(ILayoutArquivo layoutArquivo, int unidadeNegocio)
        {
            this.Layout = layoutArquivo;
            this.NumeroUnidadeNegocio = unidadeNegocio;
            this.LogErro = new LogErroImportacao();
            // Giving the layout the same log means errors it records while parsing are seen by
            // Importa's final ExisteErro check.
            if (this.Layout != null)
                this.Layout.LogErro = LogErro;
        }

        /// <summary>
        /// CONSTRUTOR DO TEMPLATE COM O LAYOUT DO ARQUIVO DEFINIDOS. AJUSTADO PARA INTEGRAÇÃO COM O WEB SERVICE
        /// </summary>
        /// <param name="unidadeNegocio"></param>
        public ImportacaoTemplateAbstract(int unidadeNegocio)
        {            
            // With no layout, Importa asks SelecionaLeiaute for one when it reads a line; the null
            // check below is then never true.
            this.Layout = null;
            this.NumeroUnidadeNegocio = unidadeNegocio;
            this.LogErro = new LogErroImportacao();
            if (this.Layout != null)
                this.Layout.LogErro = LogErro;
        }

        protected ILayoutArquivo Layout
        {
            get { return FLayout; }
            set { FLayout = value; }
        }

        protected LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        public List<ERetornoImp> ListaErrosImportacao
        {
            get
            {
                // A new list is built on every read. Any entry whose value is not an ERetornoImp
                // becomes null through the as cast.
                List<ERetornoImp> Lista = new List<ERetornoImp>();
                foreach (DictionaryEntry obj in LogErro.ListaErrosImpWS)
                {
                    Lista.Add(obj.Value as ERetornoImp);
                }
                return Lista;
            }
        }

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set
            {
                // The connection is pushed only into the layout held at this moment, so assign
                // Layout first. A layout picked later by SelecionaLeiaute does not receive it from
                // this setter.
                conexaoBD = value;
                if (this.Layout != null)
                    this.Layout.ConexaoBD = value;
            }
            
        }

        public EstadoImportacaoNegocio EstadoImportNegocio
        {
            get { return FEstadoImportNegocio; }
            set { FEstadoImportNegocio = value; }
        }

        public TipoDeImportacaoEnum TipoDeImportacao
        {
            get { return FTipoDeImportacao; }
            set { FTipoDeImportacao = value; }
        }

        public int NumeroUnidadeNegocio
        {
            get { return _NumeroUnidadeNegocio; }
            set { _NumeroUnidadeNegocio = value; }
        }

        protected ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                // The configuration is created and loaded once, on first access, from
                // NumeroUnidadeNegocio and ConexaoBD. Later changes to either are not reflected.
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = this.ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }
        /// <summary>
        /// For callers that already hold parsed TOs: it goes straight to ProcessaImportacao, with
        /// no file reading, layout, progress or error raising.
        /// </summary>
        public void ImportacaLista(List<AbstractTO> lista)
        {
            this.ProcessaImportacao(lista);
        }

        /// <summary>
        /// Método abstrato com a implementação especializada do Template.
        /// A Lista passada como parâmetro é lida pelo método Importa dessa classe Template
        /// </summary>
        /// <param name="lista"></param>
        abstract protected void ProcessaImportacao(List<AbstractTO> lista);

        /// <summary>
        /// Retorna o Layout que será utilizado, isto pode ser definido em teste executado no método SelecionaLeiaute
        /// ou definido na inicialização da classe.
        /// </summary>
        /// <param name="linha"></param>
        /// <param name="leiauteAtual"></param>
        /// <returns></returns>
        internal virtual ILayoutArquivo SelecionaLeiaute(string linha, ILayoutArquivo leiauteAtual)
        {
            // The default returns the current Layout unchanged, so a line that fails to parse
            // never switches layouts unless a subclass overrides this. With the layout-less
            // constructor and no override, Layout stays null and no line is parsed.
            return this.Layout;
        }

        /// <summary>
        /// qtdeLinhas only sizes the progress tracking; the loop reads until ReadLine returns null.
        /// </summary>
        internal virtual void Importa(StreamReader stream, int qtdeLinhas)
        {
            String linha;
            List<AbstractTO> lista = new List<AbstractTO>();

            try
            {
                // An empty stream is logged with 110533 but does not stop the method. Length needs
                // a seekable stream, and a non-seekable one throws NotSupportedException into the
                // outer catch.
                if (stream.BaseStream.Length == 0)
                {
                    this.LogErro.GravaLogErro("110533");
                }

                // The progress text is shown only when an increment has already been calculated.
                if (BarraProgresso.incrementoProgresso > 0)
                {
                    BarraProgresso.AtualizaTextoProgreso("0054", this.DescricaoEntidade(), false);
                }
                String tagmsg = TraducaoAlnolor.ObtemInstancia().TraduzTag("0054");
                tagmsg = String.Format(tagmsg, this.DescricaoEntidade());
                // EstadoImportNegocio must be assigned before Importa, because it is used here
                // without a null check.
                EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), qtdeLinhas, tagmsg); //INICIALIZA A CONTAGEM E PROGRESSÃO DO IMPORTAÇÃO 
                // The count is one-based so it matches the line number quoted in per-line error
                // messages.
                int indexLinha = 0;
                while ((linha = stream.ReadLine()) != null)
                {
                    indexLinha = indexLinha + 1;
                    try
                    {
                        BarraProgresso.IncrementaProgresso();
                        this.EstadoImportNegocio.IncrementaProcesso();

                        // A layout is chosen on the first line, and again on any line after a
                        // selection that returned null.
                        if (this.Layout == null)
                            this.Layout = this.SelecionaLeiaute(linha, this.Layout);

                        if (this.Layout != null)
                        {
                            AbstractTO abstractTO = this.Layout.LeLinha(linha, this.NumeroUnidadeNegocio);

                            // A null result gets one retry with another layout. Comparing type
                            // names stops the same layout from being tried twice. Example: layout
                            // A rejects a header line, SelecionaLeiaute returns B, and B parses
                            // it; if B also returns null, the line is dropped.
                            if (abstractTO == null)
                            {
                                String nomeLayout = this.Layout.GetType().Name;
                                this.Layout = this.SelecionaLeiaute(linha, this.Layout);
                                if (this.Layout != null && nomeLayout != this.Layout.GetType().Name)
                                    abstractTO = this.Layout.LeLinha(linha, this.NumeroUnidadeNegocio);
                            }

                            // Lines that still give null are skipped without a log entry here; any
                            // entry comes from the layout itself.
                            if (abstractTO != null)
                                lista.Add(abstractTO);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-line failures are logged with code -1 and the line number, and the
                        // loop goes on, so one bad line does not abort the file.
                        InformacoesLog Info = new InformacoesLog();
                        Info.Codigo = "-1";
                        Info.TagOuMensagem = "Erro ao importar a linha nº " + indexLinha + " - " + ex.Message;
                        LogErro.RegistraLog(Info);
                    }
                }

                BarraProgresso.FinalizaProgresso();
                // ProcessaImportacao runs once, after every line is read. It receives only the
                // successfully parsed TOs, even when some lines logged errors.
                this.ProcessaImportacao(lista);
            }
            catch (Exception Except)
            {
                InformacoesLog Info = new InformacoesLog();
                Info.Codigo = "-1";
                Info.TagOuMensagem = Except.Message;
                // The exact type is compared, so InfoAuxiliar is copied only for ImportarException
                // itself, not for types derived from it.
                if (Except.GetType() == typeof(ImportarException))
                    Info.InfoAuxiliar = new String[] { ((ImportarException)Except).InfoAuxiliar };
                LogErro.RegistraLog(Info);
            }
            finally
            {
                // This runs on success and on failure alike, so progress is closed before
                // LancaErro is invoked for any logged error.
                BarraProgresso.FinalizaProgresso();
                if (LogErro.ExisteErro)
                {
                    LogErro.LancaErro();
                }
            }
        }

        /// <summary>
        /// Returns each code that occurs more than once, listed once with value 0. Example: codes
        /// A, B, A, A give {A:0}. A null Codigo makes Dictionary throw ArgumentNullException.
        /// </summary>
        protected virtual Dictionary<String, int> ListaCodigosDuplicados(List<AbstractTO> lista)
        {
            Dictionary<String, int> Codigos = new Dictionary<string, int>();
            Dictionary<string, int> duplicados = new Dictionary<string, int>();

            foreach (AbstractTO item in lista)
            {
                // The first sighting of a code is only recorded; any later sighting marks it as a
                // duplicate.
                if (!Codigos.ContainsKey(item.Codigo))
                {
                    Codigos.Add(item.Codigo, 0);
                    continue;
                }

                // The check keeps a code seen three or more times from being added twice.
                if (!duplicados.ContainsKey(item.Codigo))
                    duplicados.Add(item.Codigo, 0);
            }

            return duplicados;
        }

        /// <summary>
        /// Quando for processar a exclusão de entidades, primeiramente desassocia vinculo de balança,
        /// e nao exclui itens caso esses itens esteja associado a alguma balança, os demais da lista será excluido.
        /// Para algumas entidades, existe tratamento diferenciado.
        /// </summary>
        /// <param name="exclusaoEntidadesTO"></param>
        /// <param name="negocio"></param>
        protected virtual void ProcessaExclusaoIncluindo(ExclusaoEntidadesTO exclusaoEntidadesTO, AbstractNegocio negocio)
        {            
            // A working copy is needed because items are removed while the original list is being
            // enumerated, which would otherwise throw InvalidOperationException.
            List<AbstractTO> listaEntidadesCadastradas = new List<AbstractTO>();
            String queryExclusao = String.Empty;
            string codigoEntidade = string.Empty;
            listaEntidadesCadastradas.AddRange(exclusaoEntidadesTO.ListaEntidadesCadastradas);
            BarraProgresso.ExibeProgresso(exclusaoEntidadesTO.TagMensagemExibicao);
            // The increment is sized by the imported count, although this method advances progress
            // only three times.
            BarraProgresso.CalculaIncremento(exclusaoEntidadesTO.ListaEntidadesImportadas.Count);

            foreach (AbstractTO itemJaCadastrado in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                //removeu o 0 do código na key da hash de importação
                if (negocio is ItemNegocio)
                {
                    // Item codes are matched without leading zeros so they align with the import
                    // keys. Example: "000123" becomes "123", and "0000" becomes "0" instead of an
                    // empty string.
                    codigoEntidade = itemJaCadastrado.Codigo.TrimStart('0').Length > 0 ? itemJaCadastrado.Codigo.TrimStart('0') : "0";
                }
                else if (negocio is FornecedorNegocio)
                {
                    FornecedorNegocio fornecedorNegocio = (FornecedorNegocio)negocio;
                    FornecedorTO fornecedor = (FornecedorTO)itemJaCadastrado;
                    // When this check is true, suppliers are matched on CodigoArqTxt rather than
                    // Codigo.
                    if (fornecedorNegocio.VerificaArquivoTextoRecFor())
                    {
                        codigoEntidade = fornecedor.CodigoArqTxt.ToString();
                    }
                    else
                    {
                        codigoEntidade = itemJaCadastrado.Codigo;
                    }
                }
                else
                {
                    codigoEntidade = itemJaCadastrado.Codigo;
                }

                // A stored entity whose key was imported is kept. What remains in the copy are the
                // candidates for deletion.
                if (exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(codigoEntidade))
                {
                    listaEntidadesCadastradas.Remove(itemJaCadastrado);
                }
            }
            // The caller's TO is overwritten so that it carries only deletion candidates into the
            // department handling and query building below.
            exclusaoEntidadesTO.ListaEntidadesCadastradas.Clear();
            exclusaoEntidadesTO.ListaEntidadesCadastradas.AddRange(listaEntidadesCadastradas);
            BarraProgresso.IncrementaProgresso();

            //TRATAMENTO PARA DEPARTAMENTO
            BarraProgresso.IncrementaProgresso();
            // For each department left as a candidate, Codigo is set first, then ExcluiBalanca and
            // ExcluiItem run, all before the delete query below is executed.
            if (negocio is DepartamentoNegocio)
            {
                DepartamentoNegocio departamentoNegocio = (DepartamentoNegocio)negocio;
                foreach (DepartamentoTO depTO in exclusaoEntidadesTO.ListaEntidadesCadastradas)
                {
                    departamentoNegocio.Codigo = depTO.Codigo;
                    departamentoNegocio.ExcluiBalanca();
                    departamentoNegocio.ExcluiItem();
                }
            }

            // Items are deactivated instead of deleted when DesativaITtem is on. The type is
            // checked on the first candidate only. The Count guard avoids an index error and an
            // empty "in ()" list.
            if ((ConfiguracaoApp.FConfiguracaoAplicacaoTO.DesativaITtem) && exclusaoEntidadesTO.ListaEntidadesCadastradas.Count > 0 && exclusaoEntidadesTO.ListaEntidadesCadastradas[0] is ItemTO)
            {
                queryExclusao = MontaQueryUpdateItem(exclusaoEntidadesTO);
                if (!String.IsNullOrEmpty(queryExclusao))
                    negocio.Executa(queryExclusao);
            }
            else
            {
                // MontaQuery may return an empty string, and then nothing is executed.
                queryExclusao = MontaQuery(exclusaoEntidadesTO);
                if (!String.IsNullOrEmpty(queryExclusao))
                    negocio.Executa(queryExclusao);
            }
            BarraProgresso.IncrementaProgresso();
        }

        /// <summary>
        /// Quotes are doubled so that a code like D'AGUA becomes 'D''AGUA'. A null code gives an
        /// empty string, not a SQL NULL.
        /// </summary>
        private static String ValorSql(String codigo)
        {
            if (codigo == null)
                return String.Empty;
            return "'" + codigo.Replace("'", "''") + "'";
        }

        private String MontaQueryUpdateItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            String query = string.Empty, itens = string.Empty;
            int index = 0;
            foreach (AbstractTO itemExcluir in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                // Every code except the last is followed by a comma. Example: codes 12 and 40 give
                // update tbItens set itn_ativo = 0 where itn_codigo in ('12','40').
                if (index == exclusaoEntidadesTO.ListaEntidadesCadastradas.Count - 1)
                {
                    itens += ValorSql(itemExcluir.Codigo);
                }
                else
                {
                    itens += ValorSql(itemExcluir.Codigo) + ",";
                }
                index++;
            }
            query = String.Format("update tbItens set itn_ativo = 0 where itn_codigo in ({0})", itens);

            return query;
        }
        protected String MontaQuery(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            String Query = String.Empty;
            int Index = 0;

            // First case: there are candidates and at least as many imported entities as
            // candidates, so the candidates are deleted by list. Example: candidates 5 and 7 with
            // ten imports give Delete from T where C in ('5','7').
            if (exclusaoEntidadesTO.ListaEntidadesCadastradas.Count > 0 &&
                !(exclusaoEntidadesTO.ListaEntidadesImportadas.Count < exclusaoEntidadesTO.ListaEntidadesCadastradas.Count))
            {
                String codigosIds = String.Empty;
                foreach (AbstractTO Item in exclusaoEntidadesTO.ListaEntidadesCadastradas)
                {
                    if (Index == exclusaoEntidadesTO.ListaEntidadesCadastradas.Count - 1)
                    {
                        codigosIds += ValorSql(Item.Codigo);
                        Index += 1;
                        continue;
                    }
                    codigosIds += ValorSql(Item.Codigo) + ",";
                    Index += 1;
                }
                Query = String.Format("Delete from {0} where {1} in ({2})",
                                                    exclusaoEntidadesTO.NomeTabela,
                                                    exclusaoEntidadesTO.NomeColuna,
                                                    codigosIds);
            }

            else if (exclusaoEntidadesTO.ListaEntidadesImportadas.Count > 0 &&
                exclusaoEntidadesTO.ListaEntidadesCadastradas.Count > exclusaoEntidadesTO.ListaEntidadesImportadas.Count)
            {
                // Second case: there are more candidates than imports, so everything outside the
                // imported codes is deleted. Example: ten candidates and imports 1, 2, 3 give
                // Delete from T where C not in ('1','2','3'). Here the raw Item.Codigo is used,
                // not the key normalized in ProcessaExclusaoIncluindo.
                String codigosIds = String.Empty;
                Index = 0;
                foreach (AbstractTO Item in exclusaoEntidadesTO.ListaEntidadesImportadas.Values)
                {
                    if (Index == exclusaoEntidadesTO.ListaEntidadesImportadas.Count - 1)
                    {
                        codigosIds += ValorSql(Item.Codigo);
                        Index += 1;
                        continue;
                    }
                    codigosIds += ValorSql(Item.Codigo) + ",";
                    Index += 1;
                }
                Query = String.Format("Delete from {0} where {1} not in ({2})",
                                                    exclusaoEntidadesTO.NomeTabela,
                                                    exclusaoEntidadesTO.NomeColuna,
                                                    codigosIds);
            }
            else if (exclusaoEntidadesTO.ListaEntidadesImportadas.Count == 0)
            {
                // With no imports, the whole table is deleted whatever the candidate count. With
                // imports but no candidates, no branch matches and the empty string is returned.
                Query = String.Format("Delete from {0}", exclusaoEntidadesTO.NomeTabela);
            }
            return Query;
        }
        protected void DesassociaBalanca(ExclusaoEntidadesTO exclusaoEntidadesTO, AbstractNegocio negocio)
        {
            // The query is executed only when there is at least one candidate; otherwise the
            // builder returns an empty string.
            String queryExclusao = MontaQueryDesassociaBal(exclusaoEntidadesTO);

            if (!String.IsNullOrEmpty(queryExclusao))
            {
                negocio.Executa(queryExclusao);
            }
        }
        private String MontaQueryDesassociaBal(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            String queryExclusao = String.Empty;
            String entidadesNaBal = String.Empty;
            int index = 0;

            //Primeiramente verifica quais script que esta na balança, e desassocia balança para que possa ser excluido.
            foreach (AbstractTO itemJaCadastrado in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (index == exclusaoEntidadesTO.ListaEntidadesCadastradas.Count - 1)
                {
                    entidadesNaBal += ValorSql(itemJaCadastrado.Codigo);
                }
                else
                {
                    entidadesNaBal += ValorSql(itemJaCadastrado.Codigo) + ",";
                }
                index++;
            }

            if (!String.IsNullOrEmpty(entidadesNaBal))
            {
                // The entity's NomeColuna is used as the tbBalanca column. Example: column
                // dep_codigo with candidates 3 and 9 gives Update tbBalanca set dep_codigo = null
                // where dep_codigo in ('3','9').
                queryExclusao = String.Format("Update {0} set {1} = null where {1} in ({2})", "tbBalanca", exclusaoEntidadesTO.NomeColuna, entidadesNaBal);
            }
            else
            {
                queryExclusao = string.Empty;
            }

            return queryExclusao;
        }
        /// <summary>
        /// Deve retornar a descrição da Entidade que será importada.
        /// </summary>
        /// <returns></returns>
        abstract protected string DescricaoEntidade();
    }

    /// <summary>
    /// Classe responsável pela transformação do arquivo de Item no padrão MGV_12
    /// </summary>
    class LayoutArquivoItemPadraoMGVIII : ILayoutArquivo
    {
        /// <summary>
        /// Used both for loading the configuration and for the InformacaoExtraNegocio lookup in
        /// EscreveLinha.
        /// </summary>
        public int NumeroUnidadeNegocio { get; set; }
        private SqlConnection conexaoBD;
        private LogErroImportacao FLogErro;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        /// <summary>
        /// quando for ws, preencher o log aqui esta nulo
        /// </summary>
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Método de implementação não será utilizado para o layout de Item no padrão MGVIII
        /// </summary>
        /// <param name="linha"></param>
        /// <returns></returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // Item records span several lines, so this single-line overload always throws. Records
            // are read through the StreamReader overload instead.
            throw new Exception("Este método não é implementado para esta classe.");
        }

        /// <summary>
        /// Loaded lazily once, like the template's configuration, so ConexaoBD must be set before
        /// the first EscreveLinha.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.Conexao = this.ConexaoBD;
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        public LayoutArquivoItemPadraoMGVIII(int unidadeNegocio)
        {
            this.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// O arquivo texto deve conter na primeira linha o Cabeçalho: MGVIII
        /// </summary>
        /// <param name="linha"></param>
        /// <returns></returns>
        internal bool ValidaCabecalho(StreamReader stream)
        {
            // The comparison is exact, so case and trailing spaces matter. At end of file,
            // LeProximaLinha's ImportarException 56508 is not caught here and reaches the caller.
            String cabecalho = LeProximaLinha(stream);
            if (cabecalho != "MGVIII")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Lê do arquivo as linhas de um item no padrão MGVIII.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        internal AbstractTO LeLinha(StreamReader stream)
        {
            // A record is five lines: code, description, price, validity and extra information.
            // When a field fails, the rest of the record is skipped so the next call starts at the
            // next record's code line.
            String strCodigo;
            // Matches one or more digits only, so an empty or blank field fails.
            Regex regex = new Regex("^[0-9]+$");
            String linha;
            ItemTO item = new ItemTO();
            try
            {
                linha = LeProximaLinha(stream);

                if (linha.Length > 6)
                {
                    // An oversized code line skips the four remaining lines of the record.
                    LeProximasLinhas(stream, 4);
                    throw new ImportarException("56515", linha);
                }

                // Padding to 6 and then trimming turns " 1234 " into "1234", which then fails the
                // five-character minimum with 56502.
                linha = linha.PadRight(6, ' ').Substring(0, 6).Trim();
                strCodigo = linha;

                // After trimming, the code must have 5 or 6 characters and, as checked next, only
                // digits.
                if (linha.Length < 5)
                {
                    linha = LeProximasLinhas(stream, 4);
                    throw new ImportarException("56502", strCodigo);
                }

                if (!regex.IsMatch(linha))
                {
                    linha = LeProximasLinhas(stream, 4);
                    throw new ImportarException("56503", strCodigo);
                }

                item.Codigo = linha;

                linha = LeProximaLinha(stream);
                // The description must have between 1 and 20 characters. On failure, the three
                // remaining lines are skipped.
                if (linha.Length > 20)
                {
                    linha = LeProximasLinhas(stream, 3);
                    throw new ImportarException("56516", strCodigo);
                }

                if (linha.Length == 0)
                {
                    linha = LeProximasLinhas(stream, 3);
                    throw new ImportarException("56520", strCodigo);
                }

                // For text of at most 20 characters the pad and cut change nothing, and TrimEnd
                // only strips trailing spaces.
                item.Descricao = linha.PadRight(20, ' ').Substring(0, 20).TrimEnd(' ');
                item.Ativo = true;

                //Preco
                linha = LeProximaLinha(stream);

                // The price takes at most 6 characters, trimmed, and must be digits only, so a
                // blank line fails with 56504.
                if (linha.Length > 6)
                {
                    linha = LeProximasLinhas(stream, 2);
                    throw new ImportarException("56517", strCodigo);
                }

                linha = linha.PadRight(6, ' ').Substring(0, 6).Trim();
                if (!regex.IsMatch(linha))
                {
                    linha = LeProximasLinhas(stream, 2);
                    throw new ImportarException("56504", strCodigo);
                }

                // The digits are converted as they stand, with no decimal point added: "1250"
                // becomes 1250.
                item.Preco = Convert.ToDecimal(linha);

                //Validade
                linha = LeProximaLinha(stream);

                // Validity takes at most 2 digits: "7" becomes 7.
                if (linha.Length > 2)
                {
                    linha = LeProximasLinhas(stream, 1);
                    throw new ImportarException("56518", strCodigo);
                }

                linha = linha.PadRight(2, ' ').Substring(0, 2).Trim();
                if (!regex.IsMatch(linha))
                {
                    linha = LeProximasLinhas(stream, 1);
                    throw new ImportarException("56505", strCodigo);
                }

                item.DiasValidade = Convert.ToInt32(linha);

                linha = LeProximaLinha(stream);

                // This is the last line of the record, so on failure no further lines are skipped.
                if (linha.Length > 96)
                {
                    throw new ImportarException("56519", strCodigo);
                }

                item.InformacaoExtraDescricao = linha.PadRight(96, ' ').Substring(0, 96).TrimEnd(' ');
            }
            catch (ImportarException e)
            {
                // The error code and the record's code are logged and null is returned. End of
                // file in the middle of a record throws 56508, which is also caught here. If end
                // of file is hit while skipping, 56508 replaces the original code.
                this.LogErro.GravaLogErro(e.Message, new String[] { e.InfoAuxiliar });
                return null;
            }

            return item;
        }

        /// <summary>
        /// Efetua a leitura de um linha a partir do arquivo.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private String LeProximaLinha(StreamReader stream)
        {
            String linha;

            // ReadLine returns null only at end of stream, which is turned into ImportarException
            // 56508 with empty auxiliary data.
            if ((linha = stream.ReadLine()) == null)
            {
                throw new ImportarException("56508", String.Empty);
            }
            return linha;
        }

        /// <summary>
        /// Pula um número de lihas determinado pelo parâmetro "numLinhas" e retorna a ultima linha lida.
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        private String LeProximasLinhas(StreamReader stream, int numLinhas)
        {
            String linha = String.Empty;

            // Returns the last line read, or an empty string when numLinhas is 0.
            for (int indexLinha = 0; indexLinha < numLinhas; indexLinha++)
            {
                linha = LeProximaLinha(stream);
            }
            return linha;
        }

        /// <summary>
        /// Método responsável por escrever a linha do layout MGV12, com base no objeto modelo ItemTO.
        /// </summary>
        /// <param name="TOParaTransformar"></param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            // Writes the same five lines, in the same order, that LeLinha reads.
            InformacaoExtraNegocio ieNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
            InformacaoExtraTO ieTO;
            ItemTO item = (ItemTO)TOParaTransformar;
            string strLinha;
            // The code is zero-padded to 6 characters when UtilizaDv is set, otherwise to 5: "123"
            // becomes "000123" or "00123". Longer codes are not cut.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv)
                strLinha = item.Codigo.PadLeft(6, '0');
            else
                strLinha = item.Codigo.PadLeft(5, '0');
            arquivoExportacao.WriteLine(strLinha);

            String descricao = String.Empty;

            // The description is cut at "$#$" only when the marker appears after position 0.
            // "PAO$#$X" becomes "PAO", while a marker at the start keeps the whole text.
            if((item.Descricao.IndexOf("$#$")) > 0)
            {
                descricao = item.Descricao.Substring(0, item.Descricao.IndexOf("$#$"));
            }
            else
            {
                descricao = item.Descricao;
            }
            // Always written as exactly 20 characters, padded or truncated.
            arquivoExportacao.WriteLine(descricao.PadRight(20, ' ').Substring(0, 20));

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                // With TrabalharCentavos on, 12.50 rounds to 12.50. With a comma decimal separator
                // it prints "12,50", which becomes "001250" below.
                strLinha = Decimal.Round(item.Preco, 2).ToString();
            }
            else
            {
                // Without TrabalharCentavos, the value is truncated toward zero: 12.99 becomes 12
                // and is written as "000012".
                strLinha = Decimal.ToInt32(item.Preco).ToString();
            }

            strLinha = strLinha.Replace(",", String.Empty).PadLeft(6, '0');           
            arquivoExportacao.WriteLine(strLinha);

            String strDiasValidade = item.DiasValidade.ToString();
            // Validity above two digits is capped at "99", and a single digit such as 7 is written
            // as "07".
            if (strDiasValidade.Length > 2)
            {
                strDiasValidade = "99";
            }
            arquivoExportacao.WriteLine(strDiasValidade.PadLeft(2, '0'));
            
            // CodInfoExtra is converted to an int and looked up. The text found is written padded
            // or truncated to exactly 96 characters.
            ieTO = ieNegocio.SelecionaPorCodigo(Convert.ToInt32(item.CodInfoExtra));
            arquivoExportacao.WriteLine(ieTO.InformacaoExtra.PadRight(96, ' ').Substring(0, 96));
        }
    }
}
