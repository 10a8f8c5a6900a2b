/*
 * Imports operator records for one business unit. ProcessaImportacao takes the parsed records and
 * logs every code that appears more than once, writing one entry per code. It also logs every
 * non-numeric code, and keeps the remaining records in a dictionary keyed by code. If the
 * configuration for operator import asks for deletion, the registered operators and the kept
 * records are handed to the base class's exclusion routine. Salva then saves each kept record, and
 * SalvaOperador inserts new operators or updates existing ones only when a compared field differs.
 * The dictionary of registered operators is loaded lazily and shared by the exclusion and save
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class ImportacaoOperador : ImportacaoTemplateAbstract
    {        
        #region Atributos

        /// <summary>
        /// Null until ListaOperadoresCadastrados is first read and never reset in this class, so it
        /// holds the database contents as of that first read, not the rows saved later in the same
        /// import.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaOperadoresCadastrados;

        public IDictionary<string, AbstractTO> ListaOperadoresCadastrados
        {
            get
            {
                if (FListaOperadoresCadastrados == null)
                {
                    OperadorNegocio operadorNegocio = new OperadorNegocio(base.NumeroUnidadeNegocio);
                    operadorNegocio.Conexao = ConexaoBD;
                    // Keys are matched against OperadorTO.Codigo in SalvaOperador, so an imported
                    // code counts as existing only if it is written exactly as the key returned
                    // here.
                    FListaOperadoresCadastrados = operadorNegocio.SelecionaDicionarioTOs();
                }

                return FListaOperadoresCadastrados;
            }
        }

        #endregion Atributos
                
        #region Construtor
        public ImportacaoOperador(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            // Errors from this entity go to their own log file, tagged with the business unit.
            base.LogErro.NomeArquivoLogImportacao = "ErroImportacaoOperador.log";
            base.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion

        /// <summary>
        /// The translated text of tag 110228 serves as the progress title in both phases; the same
        /// tag is the progress tag in Salva and the message tag for exclusion.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110228");
        }

        #region Métodos
        /// <summary>
        /// Processa a importação, removendo registros duplicados do arquivo e serão salvos apenas
        /// os operadores modificados ou registros novos.
        /// </summary>
        /// <param name="lstAbstractTO">Lista de registros que serão salvos</param>
        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {            
            #region Barra de progresso
            // This first progress phase counts every record in the file, including the duplicated
            // and invalid ones that will be discarded.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            #endregion
            
            OperadorNegocio operadorNegocio = new OperadorNegocio(base.NumeroUnidadeNegocio);
            operadorNegocio.Conexao = ConexaoBD;

            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            // Each record whose code is a key here is skipped entirely, so all copies of a
            // repeated code are dropped, not just the later ones. For example, with codes 5, 7, 5
            // and 5 reported as duplicated, only 7 is kept.
            Dictionary<string, int> listaRegistroDuplicado = ListaCodigosDuplicados(lstAbstractTO);
            //Lista auxiliar para controlar os registros duplicados já exibidos no log de importação, impedindo assim
            //que sejam exibidos multiplas vezes.
            Dictionary<string, int> listaAuxiliarCodigoDuplicado = new Dictionary<string, int>();

            #region Processa registros importados
            // The foreach casts each element to OperadorTO, so an element of another type throws
            // InvalidCastException here.
            foreach (OperadorTO operadorTO in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                if (listaRegistroDuplicado.ContainsKey(operadorTO.Codigo))
                {
                    #region Grava log do registro duplicado
                    //Se o registro ainda não foi gravado no log, então grava a informação
                    if (!listaAuxiliarCodigoDuplicado.ContainsKey(operadorTO.Codigo))
                    {
                        // The dictionary acts as a set of codes already logged; the stored value 0
                        // is never read.
                        listaAuxiliarCodigoDuplicado.Add(operadorTO.Codigo, 0);
                        string mensagem = string.Format(TraducaoAlnolor.TraduzTagCache("64504".ToString()), operadorTO.Codigo);

                        InformacoesLog logErro = new InformacoesLog();
                        logErro.TagOuMensagem = mensagem;

                        LogErro.RegistraLog(logErro);
                    }
                    #endregion
                }
                else
                {
                    // Codes that Funcoes.IsNumeric rejects are logged with tag 116800 and left out
                    // of both the exclusion and the save.
                    if (Funcoes.IsNumeric(operadorTO.Codigo))
                        listaRegistroSemDuplicidade.Add(operadorTO.Codigo, operadorTO);
                    else
                    {
                        //Mensagem para código inválido:
                        string mensagem = string.Format(TraducaoAlnolor.TraduzTagCache("116800"), operadorTO.Codigo);

                        InformacoesLog logErro = new InformacoesLog();
                        logErro.TagOuMensagem = mensagem;

                        LogErro.RegistraLog(logErro);
                    }
                }
            }
            #endregion

            // The first progress bar is closed before the exclusion and save phases open their
            // own.
            BarraProgresso.FinalizaProgresso();

            #region Processa exclusão de registros

            //Obtém flag que controla exclusão de registros e verifica se foi para excluir
            bool excluirRegistos = ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.OperadorImport] == ManutencaoArquivoEnum.ExcluirRegistro;
            if (excluirRegistos)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                // Reading the lazy property here loads the registered operators from the database
                // if they were not loaded yet; its values are copied into a new list.
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaOperadoresCadastrados.Values);
                // The filtered dictionary is passed, not the raw list, so discarded duplicate and
                // non-numeric records are not counted as imported.
                exclusaoEntidadesTO.ListaEntidadesImportadas = listaRegistroSemDuplicidade;
                exclusaoEntidadesTO.TagMensagemExibicao = "110228";

                tbOperador tb = new tbOperador();
                exclusaoEntidadesTO.NomeTabela = tb.Nome;
                // Registered rows are identified in the database by this column, matched against
                // the operator codes.
                exclusaoEntidadesTO.NomeColuna = "OPE_CODIGO";

                //Efetua a exclusao dos operadores que não estão no arquivo de importação
                base.ProcessaExclusaoIncluindo(exclusaoEntidadesTO, operadorNegocio);
            }

            #endregion

            // This instance is used only for exclusion; SalvaOperador opens a separate
            // OperadorNegocio for each record.
            operadorNegocio.Dispose();

            #region Processa inclusão ou alteração de registros
            // Saving runs after any exclusion, so operators in the file are written once the rows
            // missing from it have been handled.
            Salva(listaRegistroSemDuplicidade);
            #endregion
        }

        /// <summary>
        /// Grava as informações dos operadores
        /// </summary>
        /// <param name="listaRegistroSemDuplicidade"></param>
        private void Salva(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            // The progress bar is set up only for a non-empty dictionary; with zero records the
            // loop does nothing and FinalizaProgresso is still called.
            if (listaRegistroSemDuplicidade.Count > 0)
            {
                #region Barra de progresso
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), listaRegistroSemDuplicidade.Count, "110228");
                BarraProgresso.ExibeProgresso("110228");
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
                #endregion
            }

            foreach (AbstractTO registroTO in listaRegistroSemDuplicidade.Values)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                SalvaOperador(registroTO);
            }

            BarraProgresso.FinalizaProgresso();
        }

        private void SalvaOperador(AbstractTO entidade)
        {
            try
            {
                // The cast sits inside the try block, so a failed cast is caught by the general
                // handler below and logged as tag 54505.
                OperadorTO operadorTO = (OperadorTO)entidade;

                //Cria a instância de OperadorNegocio
                using (OperadorNegocio operadorNegocio = new OperadorNegocio(base.NumeroUnidadeNegocio))
                {
                    operadorNegocio.Conexao = ConexaoBD;

                    //Indica se o operador foi modificado
                    bool salvar = true;

                    //Se o operador não existia na base, então indica que o operador é um registro novo
                    if (!ListaOperadoresCadastrados.ContainsKey(operadorTO.Codigo))
                    {
                        // A code absent from the cached dictionary is saved as an insert,
                        // unconditionally.
                        operadorNegocio.NovoRegistro = true;
                    }
                    else
                    {
                        OperadorTO operadorCadastrado = (OperadorTO)ListaOperadoresCadastrados[operadorTO.Codigo];
                        operadorNegocio.NovoRegistro = false;
                        // An existing operator is rewritten only if OperadorAlterado finds a
                        // difference; otherwise the record is skipped silently.
                        salvar = OperadorAlterado(operadorCadastrado, operadorTO);
                    }

                    //Se foi modificado, então salva
                    if (salvar)
                    {
                        operadorNegocio.Entidade = operadorTO;
                        operadorNegocio.Salva();
                    }
                }
            }
            catch (DadosInvalidosException ex)
            {
                // Validation failures are logged with their translated message, and the import
                // goes on with the next record.
                InformacoesLog logErro = new InformacoesLog();
                logErro.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(logErro);
            }
            catch (Exception)
            {
                // Any other failure is logged with tag 54505 and the operator code as auxiliary
                // data, so one bad record does not stop the loop.
                InformacoesLog logErro = new InformacoesLog();
                logErro.Codigo = entidade.Codigo;
                logErro.TagOuMensagem = "54505";
                logErro.InfoAuxiliar = new string[] { logErro.Codigo };
                LogErro.RegistraLog(logErro);
            }
        }

        /// <summary>
        /// Compares nine fields with the != operator, and any single difference returns true. For
        /// example, a stored Nome of "ANA" against an imported "ANA " triggers a save, while fields
        /// not listed here never do.
        /// </summary>
        private bool OperadorAlterado(OperadorTO operadorCadastrado, OperadorTO operadorTO)
        {
            return
                ((operadorCadastrado.Codigo != operadorTO.Codigo)
                || (operadorCadastrado.Bloqueado != operadorTO.Bloqueado)
                || (operadorCadastrado.Estado != operadorTO.Estado)
                || (operadorCadastrado.Logoff != operadorTO.Logoff)
                || (operadorCadastrado.Nome != operadorTO.Nome)
                || (operadorCadastrado.Operador != operadorTO.Operador)
                || (operadorCadastrado.Senha != operadorTO.Senha)
                || (operadorCadastrado.TempoLogoff != operadorTO.TempoLogoff)
                || (operadorCadastrado.TipoUsuario != operadorTO.TipoUsuario)
                );
        }

        #endregion                

    }
}
