/*
 * Imports one entity type from a text file. Importa reads the stream line by line and asks a
 * layout to turn each line into a transfer object. The layout is either the one passed to the
 * constructor or one picked per line by SelecionaLeiaute. The collected objects go to the
 * subclass's ProcessaImportacao. Errors from single lines and from the whole run go into one
 * LogErroImportacao, which is also handed to the constructor's layout; the finally block raises it
 * if anything was logged. Subclasses also get helpers that find duplicate codes, keep only the
 * registered entities missing from the import, and build delete, deactivate or unlink SQL from
 * comma-joined codes.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public abstract class ImportacaoTemplateAbstract
    {
        /// <summary>
        /// When null, Importa picks a layout from each line through SelecionaLeiaute, and keeps
        /// whatever it picks for later lines.
        /// </summary>
        protected ILayoutArquivo Layout { get; set; }
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        private IEstadoImportacaoNegocio FEstadoImportNegocio;
        private int _NumeroUnidadeNegocio;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;
        protected LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }
        /// <summary>
        /// Builds a new list on every read from the values of the log's ListaErrosImpWS hashtable,
        /// in that table's enumeration order; a value that is not an ERetornoImp becomes null
        /// through the as cast.
        /// </summary>
        public List<ERetornoImp> ListaErrosImportacao
        {
            get
            {
                List<ERetornoImp> lstRetorno = new List<ERetornoImp>();
                foreach (System.Collections.DictionaryEntry itemHash in this.LogErro.ListaErrosImpWS)
                {
                    lstRetorno.Add(itemHash.Value as ERetornoImp);
                }
                return lstRetorno;
            }
        }
        /// <summary>
        /// The setter also pushes the connection into the current Layout, so both use the same
        /// connection; a layout picked later by SelecionaLeiaute does not get it from here.
        /// </summary>
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }

            set
            {
                conexaoBD = value;

                if (this.Layout != null)
                    this.Layout.ConexaoBD = value;
            }
        }
        // 39619 - Log do importador de arquivo
        public IEstadoImportacaoNegocio EstadoImportNegocio
        {
            get { return FEstadoImportNegocio; }
            set { FEstadoImportNegocio = value; }
        }
        private TipoDeImportacaoEnum FTipoDeImportacao = TipoDeImportacaoEnum.Auto;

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

        /// <summary>
        /// Loaded once, on first read, with the NumeroUnidadeNegocio and ConexaoBD in place at that
        /// moment; changing either afterwards does not reload it.
        /// </summary>
        protected ConfiguracaoAplicacaoNegocio ConfiguracaoApp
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

        /// <summary>
        /// Kept private so that no instance is built without a business unit number.
        /// </summary>
        private ImportacaoTemplateAbstract()
        {
        }

        /// <summary>
        /// The log is created here and shared with the layout, so errors written by the layout and
        /// by Importa end up in the same ExisteErro and LancaErro.
        /// </summary>
        public ImportacaoTemplateAbstract(ILayoutArquivo layoutArquivo, int unidadeNegocio)
        {
            this.Layout = layoutArquivo;
            this.NumeroUnidadeNegocio = unidadeNegocio;
            this.LogErro = new LogErroImportacao();
            if (this.Layout != null)
                this.Layout.LogErro = this.LogErro;
        }

        /// <summary>
        /// Leaves Layout null, so Importa has to choose a layout from the file's own lines.
        /// </summary>
        public ImportacaoTemplateAbstract(int unidadeNegocio)
        {
            this.Layout = null;
            this.NumeroUnidadeNegocio = unidadeNegocio;
            this.LogErro = new LogErroImportacao();
            if (this.Layout != null)
                this.Layout.LogErro = this.LogErro;
        }

        /// <summary>
        /// Both entry points end here: ImportacaLista passes a list it already has, and Importa
        /// passes the objects parsed from the file.
        /// </summary>
        protected abstract void ProcessaImportacao(List<AbstractTO> lista);

        /// <summary>
        /// Used both as the argument of the progress text tag and as the file name given to
        /// EstadoImportNegocio.
        /// </summary>
        protected abstract string DescricaoEntidade();

        /// <summary>
        /// Skips the file reading and the log-raising finally block in Importa, so whatever
        /// ProcessaImportacao throws reaches the caller directly.
        /// </summary>
        public void ImportacaLista(List<AbstractTO> lista)
        {
            ProcessaImportacao(lista);
        }

        /// <summary>
        /// The default ignores the line and returns the fixed layout; overrides get the line and
        /// the current layout so they can switch formats.
        /// </summary>
        internal virtual ILayoutArquivo SelecionaLeiaute(String linha, ILayoutArquivo leiauteAtual)
        {
            return this.Layout;
        }

        /// <summary>
        /// qtdeLinhas only sizes the status kept by EstadoImportNegocio; the loop reads until the
        /// stream ends, whatever the count.
        /// </summary>
        internal virtual void Importa(StreamReader stream, int qtdeLinhas)
        {
            String linha = String.Empty;
            List<AbstractTO> lista = new List<AbstractTO>();
            try
            {
                // An empty stream is logged but not stopped: the loop reads nothing,
                // ProcessaImportacao gets an empty list, and the finally block raises the logged
                // error.
                if (stream.BaseStream.Length == 0)
                    LogErro.GravaLogErro("110533");

                if (BarraProgresso.incrementoProgresso > 0)
                {
                    BarraProgresso.AtualizaTextoProgreso("0054", DescricaoEntidade(), false);
                }

                // 39619 - Log do importador de arquivo
                string txtmensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag("0054");
                txtmensagem = String.Format(txtmensagem, DescricaoEntidade());
                // EstadoImportNegocio is used without a null check; if it was never set, the
                // NullReferenceException goes to the outer catch and is logged like any other
                // failure.
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), qtdeLinhas, txtmensagem);

                // Counted from 1, so the number in a line's error message matches the line's
                // position in the file.
                int numLinha = 0;
                while ((linha = stream.ReadLine()) != null)
                {
                    numLinha++;
                    try
                    {
                        BarraProgresso.IncrementaProgresso();
                        // 39619 - Log do importador de arquivo
                        EstadoImportNegocio.IncrementaProcesso();

                        if (this.Layout == null)
                        {
                            this.Layout = this.SelecionaLeiaute(linha, this.Layout);
                        }

                        if (Layout != null)
                        {
                            AbstractTO to = Layout.LeLinha(linha, NumeroUnidadeNegocio);
                            // Caso nao consiga processar as informacoes da linha será identificado o layout correto e tentar processar novamente.
                            if (to == null)
                            {
                                String nomeLayout = Layout.GetType().Name;
                                this.Layout = this.SelecionaLeiaute(linha, this.Layout);
                                if (this.Layout != null && nomeLayout != Layout.GetType().Name)
                                {
                                    to = Layout.LeLinha(linha, NumeroUnidadeNegocio);
                                }
                            }
                            if (to != null)
                            {
                                lista.Add(to);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        InformacoesLog infoLog = new InformacoesLog();
                        infoLog.Codigo = "-1";
                        infoLog.TagOuMensagem = "Erro ao importar a linha nº " + numLinha + " - " + ex.Message;
                        LogErro.RegistraLog(infoLog);
                    }
                }
                // Progress is closed before processing, and the finally block closes it again so
                // it is also closed when an exception happens.
                BarraProgresso.FinalizaProgresso(null);
                ProcessaImportacao(lista);
            }
            catch (Exception e)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.Codigo = "-1";
                infoLog.TagOuMensagem = e.Message;
                // The exact type is compared, so a subclass of ImportarException does not get its
                // InfoAuxiliar copied into the log entry.
                if(e.GetType() == typeof(ImportarException))
                    infoLog.InfoAuxiliar = new string[] { (e as ImportarException).InfoAuxiliar };
                LogErro.RegistraLog(infoLog);
            }
            finally
            {
                BarraProgresso.FinalizaProgresso(null);
                // Runs after ProcessaImportacao has already handled the good lines, so logged line
                // errors are raised as an exception after the successful part of the import is
                // done.
                if (LogErro.ExisteErro)
                    LogErro.LancaErro();
            }
        }

        /// <summary>
        /// Returns each code that appears more than once after leading zeros are stripped, listed
        /// once, with value 0. For example, "007", "7", "07" and "12" give {"7": 0}. Null or empty
        /// codes all map to the "" key.
        /// </summary>
        protected virtual Dictionary<String, Int32> ListaCodigosDuplicados(List<AbstractTO> lista)
        {
            Dictionary<String, Int32> itensUnicos = new Dictionary<String, Int32>();
            Dictionary<String, Int32> lstDuplicados = new Dictionary<String, Int32>();
            foreach (AbstractTO itemListaAdd in lista)
            {
                String strCodigo = RetiraZeroEsquerda(itemListaAdd.Codigo);
                if (!itensUnicos.ContainsKey(strCodigo))
                {
                    itensUnicos.Add(strCodigo,0);// adicionar o hash para simular uma lista sem itens duplicados
                }
                else if (!lstDuplicados.ContainsKey(strCodigo))
                {
                    lstDuplicados.Add(strCodigo, 0);// adiciona hash para simular uma lista de itens duplicados
                }
            }

            return lstDuplicados;           
        }

        /// <summary>
        /// Starts with a copy of the registered entities and removes each one whose code, converted
        /// to int, is a key of ListaEntidadesImportadas. What is left, the registered entities
        /// missing from the import, replaces the contents of ListaEntidadesCadastradas in place.
        /// These leftovers are then deleted or deactivated.
        /// </summary>
        protected virtual void ProcessaExclusaoIncluindo(ExclusaoEntidadesTO exclusaoEntidadesTO, AbstractNegocio negocio)
        {
            List<AbstractTO> listaExclusao = new List<AbstractTO>();
            string queryExcluir = string.Empty;
            string codigoEntidade = string.Empty;

            listaExclusao.AddRange(exclusaoEntidadesTO.ListaEntidadesCadastradas);
            BarraProgresso.ExibeProgresso(exclusaoEntidadesTO.TagMensagemExibicao, null);
            BarraProgresso.CalculaIncremento(exclusaoEntidadesTO.ListaEntidadesImportadas.Count);
            foreach (AbstractTO itemCadastrado in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (negocio is ItemNegocio)
                    codigoEntidade = itemCadastrado.Codigo.TrimStart('0').Length > 0 ? itemCadastrado.Codigo.TrimStart('0') : "0";
                else if (negocio is FornecedorNegocio)
                {
                    FornecedorNegocio fornecedorNegocio = (FornecedorNegocio)negocio;
                    FornecedorTO fornecedorCadastrado = (FornecedorTO)itemCadastrado;

                    // For suppliers, the code compared with the import comes from CodigoArqTxt
                    // when VerificaArquivoTextoRecFor is true, and from Codigo otherwise.
                    if (fornecedorNegocio.VerificaArquivoTextoRecFor())
                        codigoEntidade = fornecedorCadastrado.CodigoArqTxt.ToString();
                    else
                        codigoEntidade = itemCadastrado.Codigo;
                }                
                else
                    codigoEntidade = itemCadastrado.Codigo;

                // A code that is not numeric makes Convert.ToInt32 throw, and the exception leaves
                // this method.
                if (exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(Convert.ToInt32(codigoEntidade)))
                    listaExclusao.Remove(itemCadastrado);
            }

            // The caller's list object is refilled rather than replaced, so any other holder of
            // the same list sees only the leftovers.
            exclusaoEntidadesTO.ListaEntidadesCadastradas.Clear();
            exclusaoEntidadesTO.ListaEntidadesCadastradas.AddRange(listaExclusao);
            BarraProgresso.IncrementaProgresso();
            BarraProgresso.IncrementaProgresso();

            // For departments, each leftover department's links to scales and items are removed
            // before the department rows themselves are deleted.
            if (negocio is DepartamentoNegocio)
            {
                DepartamentoNegocio dptoNegocio = (DepartamentoNegocio)negocio;
                foreach (DepartamentoTO dpto in exclusaoEntidadesTO.ListaEntidadesCadastradas)
                {
                    dptoNegocio.Codigo = dpto.Codigo;
                    dptoNegocio.ExcluiBalanca();
                    dptoNegocio.ExcluiItem();
                }
            }


            // Reads the FConfiguracaoApp field, not the lazy property, so ConfiguracaoApp must
            // have been read before this call. Only the first leftover's type decides whether
            // items are deactivated or deleted.
            if (FConfiguracaoApp.FConfiguracaoAplicacaoTO.DesativaITtem && exclusaoEntidadesTO.ListaEntidadesCadastradas.Count > 0 && exclusaoEntidadesTO.ListaEntidadesCadastradas[0] is ItemTO)
            {
                queryExcluir = MontaQueryUpdateItem(exclusaoEntidadesTO);

                if(!string.IsNullOrEmpty(queryExcluir))
                    negocio.Executa(queryExcluir);
            }
            else
            {
                queryExcluir = MontaQuery(exclusaoEntidadesTO);
                if (!string.IsNullOrEmpty(queryExcluir))
                    negocio.Executa(queryExcluir);
            }
            BarraProgresso.IncrementaProgresso();
        }

        /// <summary>
        /// Joins the codes with commas, with no comma after the last one, for example 1, 2, 3
        /// become "1,2,3". Only called when at least one leftover exists, so the IN list is never
        /// empty.
        /// </summary>
        private string MontaQueryUpdateItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            string queryDelete = string.Empty;
            string strCodigo = string.Empty;
            int contentador = 0;
            foreach (var codigo in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (contentador == exclusaoEntidadesTO.ListaEntidadesCadastradas.Count - 1)
                    strCodigo = strCodigo + codigo.Codigo;
                else
                    strCodigo = strCodigo + codigo.Codigo + ",";

                contentador++;
            }
            queryDelete = string.Format("update tbItens set itn_ativo = 0 where itn_codigo in ({0})", strCodigo);
            return queryDelete;
        }

        /// <summary>
        /// Picks the shorter code list to put in the SQL. With 3 leftovers and 10 imported codes,
        /// it deletes the 3 codes. With 12 leftovers and 5 imported codes, it deletes every row not
        /// in the 5 imported codes. With no imported codes, it deletes the whole table. With no
        /// leftovers but some imported codes, it returns an empty string and nothing runs.
        /// </summary>
        protected string MontaQuery(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            string queryDelete = string.Empty;
            int contentador = 0;
            if (exclusaoEntidadesTO.ListaEntidadesCadastradas.Count > 0 && exclusaoEntidadesTO.ListaEntidadesImportadas.Count >= exclusaoEntidadesTO.ListaEntidadesCadastradas.Count)
            {
                string strCodigo = string.Empty;

                foreach (var codigo in exclusaoEntidadesTO.ListaEntidadesCadastradas)
                {
                    if (contentador == exclusaoEntidadesTO.ListaEntidadesCadastradas.Count - 1)
                       strCodigo = strCodigo + codigo.Codigo;
                    else
                        strCodigo = strCodigo + codigo.Codigo + ",";

                    contentador++;

                }
                queryDelete = string.Format("Delete from {0} where {1} in ({2})", exclusaoEntidadesTO.NomeTabela, exclusaoEntidadesTO.NomeColuna, strCodigo);
            }
            else if (exclusaoEntidadesTO.ListaEntidadesImportadas.Count > 0 && exclusaoEntidadesTO.ListaEntidadesCadastradas.Count > exclusaoEntidadesTO.ListaEntidadesImportadas.Count)
            {
                string strCodigo = string.Empty;
                contentador = 0;
                
                // Uses the imported objects' Codigo as it is, without the leading-zero stripping
                // applied to the keys above.
                foreach (AbstractTO item in exclusaoEntidadesTO.ListaEntidadesImportadas.Values)
                {
                    if (contentador == exclusaoEntidadesTO.ListaEntidadesImportadas.Count - 1)
                        strCodigo = strCodigo + item.Codigo;
                    else
                        strCodigo = strCodigo + item.Codigo + ",";

                    contentador++;

                }
                queryDelete = string.Format("Delete from {0} where {1} not in ({2})", exclusaoEntidadesTO.NomeTabela, exclusaoEntidadesTO.NomeColuna, strCodigo);
            }
            else if (exclusaoEntidadesTO.ListaEntidadesImportadas.Count == 0)
            {
                queryDelete = string.Format("Delete from {0}", exclusaoEntidadesTO.NomeTabela);
            }
            return queryDelete;
        }

        /// <summary>
        /// Método responsável por realizar o update na tabela tbBalanca zerando o campo passado para esse método. 
        /// </summary>
        /// <param name="exclusaoEntidadesTO"> exclusaoEntidadesTO Objeto com as informações das colunas e tabelas que deverão ser atualizadas </param>
        /// <param name="negocio">  Objeto que realizará a execução na base de dados </param>
        protected void DesassociaBalanca(ExclusaoEntidadesTO exclusaoEntidadesTO, AbstractNegocio negocio)
        {
            string queryUpdate = MontaQueryDesassociaBal(exclusaoEntidadesTO);
            if (!string.IsNullOrEmpty(queryUpdate))
                negocio.Executa(queryUpdate);
        }

        /// <summary>
        /// Método criado para montar a string de query para desassociar a balança.
        /// </summary>
        /// <param name="exclusaoEntidadesTO"> Objeto que contém a propriedade contendo o Departamentos, seção, macro e grupos de balança. </param>
        /// <returns> Query para dos-associar </returns>
        private string MontaQueryDesassociaBal(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            string queryUpdate = string.Empty;
            string strCodigo = string.Empty;
            int i = 0;

            foreach (AbstractTO abstractTO in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (i == exclusaoEntidadesTO.ListaEntidadesCadastradas.Count - 1)
                    strCodigo = strCodigo + abstractTO.Codigo;
                else
                    strCodigo = strCodigo + abstractTO.Codigo + ",";

                i++;
            }

            if (!string.IsNullOrEmpty(strCodigo))
                queryUpdate = string.Format("Update {0} set {1} = null where {1} in ({2})", "tbBalanca", exclusaoEntidadesTO.NomeColuna, strCodigo);
            else
                queryUpdate = string.Empty;

            return queryUpdate;
        }

        /// <summary>
        /// Unlike the item case in ProcessaExclusaoIncluindo, an all-zero code becomes "" here, not
        /// "0"; null also gives "".
        /// </summary>
        protected string RetiraZeroEsquerda(string codigo)
        {
            if (string.IsNullOrEmpty(codigo))
                return string.Empty;

            return codigo.TrimStart('0');
        }
    }
}
