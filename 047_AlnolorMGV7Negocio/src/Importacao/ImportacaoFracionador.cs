using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Enums;
using System.Text.Json;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class ImportacaoFracionador : ImportacaoTemplateAbstract
    {
        #region atributos
        /// <summary>
        /// Backing field for Negocio; it stays null until the property is first read.
        /// </summary>
        private FracionadorNegocio FNegocio;
        /// <summary>
        /// Creates the business object once, bound to this import's unit and connection, and
        /// returns the same instance on every later read. SalvaFracionador overwrites its
        /// NovoRegistro, Codigo, Dados and Observacao for each record before calling Salva.
        /// </summary>
        private FracionadorNegocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new FracionadorNegocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                }
                return FNegocio;
            }
        }
        private IDictionary<string, AbstractTO> FListaFracionadorCadastrados;
        /// <summary>
        /// Registered fractionators keyed by code, loaded through a separate FracionadorNegocio on
        /// first read and cached for the rest of the import. Records saved later are not added, so
        /// the dictionary reflects the database as it was when first read.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaFracionadorCadastrados
        {
            get
            {
                if (FListaFracionadorCadastrados == null)
                {
                    FracionadorNegocio fracionadorNegocio = new FracionadorNegocio(NumeroUnidadeNegocio);
                    fracionadorNegocio.Conexao = ConexaoBD;
                    FListaFracionadorCadastrados = fracionadorNegocio.SelecionaDicionarioTOs();
                }
                return FListaFracionadorCadastrados;
            }
        }
        #endregion

        #region construtores

        public ImportacaoFracionador(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoFracionador.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion

        #region metodos protegidos
        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");
            BarraProgresso.ExibeProgresso("116601", null, false);
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

            BalancaNegocio fBalanca = new BalancaNegocio(NumeroUnidadeNegocio);
            fBalanca.Conexao = ConexaoBD;

            // Reads the property only to build the shared business object before the loop and the
            // exclusion step use it.
            _ = Negocio;

            Dictionary<string, AbstractTO> itensImportar = new Dictionary<string, AbstractTO>();
            // Any code found in this dictionary is left out of the import entirely, not just its
            // extra copies. For example, codes 1, 2, 2 import only 1 and log 2 once.
            Dictionary<string, int> duplicados = ListaCodigosDuplicados(lstAbstractTO);
            Dictionary<string, int> duplicadosRemovidos = new Dictionary<string, int>();

            foreach (FracionadorTO fracionadorFor in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
#pragma warning disable HG1001 // Verificar mudanças dos códigos para versão 7.
                if (duplicados.ContainsKey(fracionadorFor.Codigo))
#pragma warning restore HG1001 // Verificar mudanças dos códigos para versão 7.
                {
#pragma warning disable HG1003 // Hardcoded of string type: Unique Key of a Dictionary.
                    //se for o primeiro duplicado que achar no arquivo, adiciona no log.
                    if (!duplicadosRemovidos.ContainsKey(fracionadorFor.Codigo))
#pragma warning restore HG1003 // Hardcoded of string type: Unique Key of a Dictionary.
                    {
#pragma warning disable HG1003 // Hardcoded of string type: Unique Key of a Dictionary.
                        duplicadosRemovidos.Add(fracionadorFor.Codigo, 0);
#pragma warning restore HG1003 // Hardcoded of string type: Unique Key of a Dictionary.
                        // The log entry carries the code in the formatted message and as auxiliary
                        // info, and stores the tag number as an integer.
                        InformacoesLog informacoes = new InformacoesLog();
                        string traducao = TraducaoAlnolor.TraduzTagCache("49505");//"Fracionador com código {0} duplicado.";

#pragma warning disable HG1002 //Traduzir string: informacoes.Mensagem
                        informacoes.Codigo = fracionadorFor.Codigo;
                        informacoes.TagOuMensagem = string.Format(traducao, fracionadorFor.Codigo);
                        informacoes.InfoAuxiliar = new string[] { fracionadorFor.Codigo };
                        informacoes.TagInfoMensagem = Convert.ToInt32("49505");
                        LogErro.RegistraLog(informacoes);
#pragma warning restore HG1002 //Traduzir string
                    }
                }
                else
                {
                    itensImportar.Add(fracionadorFor.Codigo, fracionadorFor);
                }
            }

            BarraProgresso.FinalizaProgresso(null);

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fracionador] == ManutencaoArquivoEnum.TODOS)
            {
                ExclusaoEntidadesTO dadosExcluir = new ExclusaoEntidadesTO();
                dadosExcluir.ListaEntidadesCadastradas = new List<AbstractTO>(ListaFracionadorCadastrados.Values);
                // Only codes that survived deduplication count as imported, so DesassociaItem
                // treats a registered fractionator whose code was duplicated in the file as
                // missing.
                dadosExcluir.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(itensImportar.Values);
                dadosExcluir.TagMensagemExibicao = "49510";
                dadosExcluir.NomeTabela = "tbFracionador";
                dadosExcluir.NomeColuna = "FRC_CODIGO";

                DesassociaItem(dadosExcluir);
                base.ProcessaExclusaoIncluindo(dadosExcluir, Negocio);
            }
            // Rebuilds the list from the deduplicated dictionary so that Salva never sees the
            // dropped records.
            lstAbstractTO = new List<AbstractTO>(itensImportar.Values);
            Salva(lstAbstractTO);
        }

        /// <summary>
        /// For each registered fractionator whose code, converted to an integer, is not a key of
        /// the imported dictionary, asks ItemNegocio to detach it from the items. Because the
        /// lookup uses the integer value, a stored "007" is found under key 7.
        /// </summary>
        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;

            List<AbstractTO> ListaEntidadesCadastradas = null;

            foreach (FracionadorTO fracionadorCadastrado in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(Convert.ToInt32(fracionadorCadastrado.Codigo)))
                {
                    // The item list is loaded at most once, and only when at least one
                    // fractionator needs detaching; the same list is then passed to every call.
                    if (ListaEntidadesCadastradas == null)
                        ListaEntidadesCadastradas = itemNegocio.SelecionaTOs();

                    itemNegocio.DesassociaFracionador(ListaEntidadesCadastradas, fracionadorCadastrado.Codigo);
                }
            }
        }

        private void Salva(List<AbstractTO> lstAbstractTO)
        {
            // Progress is started only when there is something to save, but FinalizaProgresso
            // below runs even for an empty list.
            if (lstAbstractTO.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "49510");
                BarraProgresso.ExibeProgresso("49510", null, false);
                BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            }

            foreach (AbstractTO abstractTO in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                // Errors are caught inside SalvaFracionador, so a bad record is logged and the
                // loop moves on to the next one.
                SalvaFracionador(abstractTO);
            }
            BarraProgresso.FinalizaProgresso(null);
        }

        private void SalvaFracionador(AbstractTO fracionador)
        {
            try
            {
                FracionadorTO fracionadorTO = (FracionadorTO)fracionador;
                FracionadorTO fracionadorCadastrado = new FracionadorTO();
                FracionadorNegocio fFracionador = Negocio;

                // mudou stays true for new records, so they are always candidates for saving;
                // salvar can turn false only for existing ones.
                bool mudou = true;
                bool salvar = true;

                // Reflowing applies only when centralisation is on: the text is broken into
                // NumeroLinhas lines of 56 columns, centred and padded right.
                if (!string.IsNullOrEmpty(fracionadorTO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fracionador])
                {
                    fracionadorTO.Dados = Formatacao.InsereQuebraDeLinha(fracionadorTO.Dados, 56, fracionadorTO.NumeroLinhas, "\r\n");
                    fracionadorTO.Dados = Formatacao.AlinharTexto(fracionadorTO.Dados, 56, TipoAlinhamentoEnum.Centralizado, "\r\n");
                    fracionadorTO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(fracionadorTO.Dados, 56, "\r\n");
                }

                // The lookup uses the code exactly as read. Because the reflow above has already
                // run, change detection compares the formatted text with the stored text.
                if (!ListaFracionadorCadastrados.ContainsKey(fracionadorTO.Codigo))
                {
                    fFracionador.NovoRegistro = true;
                }
                else
                {
                    fracionadorCadastrado = (FracionadorTO)ListaFracionadorCadastrados[fracionadorTO.Codigo];
                    fFracionador.NovoRegistro = false;
                    mudou = FracionadorAlterado(fracionadorCadastrado, fracionadorTO);

                    // AtualizaDados runs only for existing records, after the comparison and
                    // before the configuration check decides whether to save.
                    fFracionador.AtualizaDados(fracionadorTO);
                }

                //Se for inclusão salva, se for alteração analisa pela config RpsCadTextoAtualizaDeArquivo
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_FRACIONADOR] && !(fFracionador.NovoRegistro))
                {
                    salvar = false;
                }

                // Both flags are already computed, so the non-short-circuit & behaves like &&. A
                // new record is always saved; an existing record is saved only when it changed and
                // updating from file is enabled.
                if (mudou & salvar)
                {
                    fFracionador.Codigo = fracionadorTO.Codigo;
                    fFracionador.Dados = fracionadorTO.Dados;
                    fFracionador.Observacao = fracionadorTO.Observacao;
                    fFracionador.Salva();
                }
            }

            catch (DadosInvalidosException exc)
            {
                // Validation failures are logged with their translated message only and are not
                // rethrown, so the import continues.
                InformacoesLog informacoes = new InformacoesLog();

                informacoes.TagOuMensagem = exc.MensagemTraduzida;
                LogErro.RegistraLog(informacoes);
            }
            catch (System.Exception exc)
            {
                // Any other failure is logged with tag 49501 formatted with the record's code,
                // followed by the exception text, and is not rethrown.
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("49501"), fracionador.Codigo) + " " + exc.Message);
            }
        }

        /// <summary>
        /// Reports a change when Observacao differs, or when the stored Dados differs from the
        /// incoming Dados with trailing whitespace trimmed. For example, stored "ABC" and incoming
        /// "ABC   " count as unchanged. A null incoming Dados is compared as null, and the stored
        /// side is never trimmed.
        /// </summary>
        private bool FracionadorAlterado(FracionadorTO fracionadorCadastrado, FracionadorTO fracionadorTO)
        {
            if (fracionadorCadastrado.Observacao != fracionadorTO.Observacao
                || fracionadorCadastrado.Dados != (fracionadorTO.Dados == null ? fracionadorTO.Dados : fracionadorTO.Dados.TrimEnd()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Translated entity name passed when progress and processing state are started.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110005");// "Fracionador";
        }
    }
    #endregion
}
