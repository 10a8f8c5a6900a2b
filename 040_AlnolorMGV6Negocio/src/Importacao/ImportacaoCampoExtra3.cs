/*
 * Imports Campo Extra 3 records passed in by the base template. ProcessaImportacao drops every
 * record whose code is listed as duplicated and logs each such code once. When the configuration
 * for CAMPOEXTRA3 is MANUTENCAOARQUIVO, it unlinks items from stored codes that are missing from
 * the import and hands both lists to ProcessaExclusaoIncluindo. It then saves the remaining
 * records one by one. Saving reuses one lazily built CampoExtra3Negocio and a dictionary of stored
 * records that is read once, so every record goes through the same business object and is compared
 * against that single snapshot.
 */
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Classe responsável por importar os dados para Campo Extra 3
    /// </summary>
    internal class ImportacaoCampoExtra3 : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Negocio Campo Extra 3 com conexao com a unidade do.
        /// </summary>
        private CampoExtra3Negocio FNegocio;

        /// <summary>
        /// Negocio Campo Extra 3 com conexao com a unidade do.
        /// </summary>
        private CampoExtra3Negocio Negocio
        {
            get
            {
                // The instance is built on first read and then kept, so every save in the run
                // shares it. SalvaCampoExtra3 sets NovoRegistro on each call, and sets Codigo and
                // the FCampoExtra3TO fields again before each Salva.
                if (FNegocio == null)
                {
                    this.FNegocio = new CampoExtra3Negocio(NumeroUnidadeNegocio);
                    this.FNegocio.Conexao = this.ConexaoBD;
                }
                return FNegocio;
            }
        }

        /// <summary>
        /// Dicionario de todas os Campo Extra 3 do sistema
        /// </summary>
        private IDictionary<string, AbstractTO> FListaCampoExtra3Cadastrados;
        /// <summary>
        /// Dicionario de todas os Campo Extra 3 do sistema
        /// </summary>
        private IDictionary<string, AbstractTO> ListaCampoExtra3Cadastrados
        {
            get
            {
                // The stored records are loaded once and never refreshed, so records saved during
                // this run do not appear here. Repeated codes are removed before saving, so each
                // code is still saved at most once.
                if (FListaCampoExtra3Cadastrados == null)
                {
                    var campoExtra3 = new CampoExtra3Negocio(NumeroUnidadeNegocio);
                    campoExtra3.Conexao = ConexaoBD;
                    FListaCampoExtra3Cadastrados = campoExtra3.SelecionaDicionarioTOs();
                }
                return FListaCampoExtra3Cadastrados;
            }
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="layoutArquivo">Layout do arquivo</param>
        /// <param name="unidadeNegocio">Unidade de Negócio que estará executando o processo</param>
        public ImportacaoCampoExtra3(ILayoutArquivo layoutArquivo, int unidadeNegocio) :
            base(layoutArquivo, unidadeNegocio)
        {
            // Every error logged by this importer, including duplicates and save failures, goes to
            // this log file for the given unit.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoCampoExtra3.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Processa a leitura do aqruivo
        /// </summary>
        /// <param name="lista">Lista de Campo Extra 3 TO</param>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // The first progress phase covers the whole input list, duplicates included. Salva
            // starts a second phase with its own tag.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");

            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            var balanca = new BalancaNegocio(NumeroUnidadeNegocio);
            balanca.Conexao = ConexaoBD;
            var negocio = Negocio;          
            Dictionary<string, AbstractTO> dicionarioCampoExtra3 = new Dictionary<string, AbstractTO>();
            // Any record whose code is listed here is left out entirely, not only its extra
            // copies. If A is listed, input A, B, A imports only B and logs A once.
            Dictionary<string, int> codigosDuplicados = ListaCodigosDuplicados(lista);
            // This dictionary only remembers which duplicated codes already have a log entry, so
            // each code is logged once however often it repeats.
            Dictionary<string, int> codigosDuplicadosLogGravados = new Dictionary<string, int>();

            foreach (AbstractTO campoExtra3 in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                if (codigosDuplicados.ContainsKey(campoExtra3.Codigo))
                {
                    if (!codigosDuplicadosLogGravados.ContainsKey(campoExtra3.Codigo))
                    {
                        codigosDuplicadosLogGravados.Add(campoExtra3.Codigo, 0);

                        var informacoes1 = new InformacoesLog();
                        informacoes1.Codigo = campoExtra3.Codigo;
                        informacoes1.TagOuMensagem = "14156";
                        informacoes1.InfoAuxiliar = new[] { campoExtra3.Codigo };
                        informacoes1.TagInfoMensagem = System.Convert.ToInt32("14156");
                        LogErro.RegistraLog(informacoes1);
                    }
                }
                else
                {
                    // Dictionary.Add throws on a repeated key, so this step relies on every code
                    // that occurs more than once being listed in codigosDuplicados.
                    dicionarioCampoExtra3.Add(campoExtra3.Codigo, campoExtra3);
                }
            }
            BarraProgresso.FinalizaProgresso();

            // Stored codes that are absent from the import are handled only in this mode.
            // DesassociaItem runs before ProcessaExclusaoIncluindo, and both receive the same
            // lists.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CAMPOEXTRA3] == ManutencaoArquivoEnum.MANUTENCAOARQUIVO)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaCampoExtra3Cadastrados.Values);
                exclusaoEntidadesTO.ListaEntidadesImportadas = dicionarioCampoExtra3;
                exclusaoEntidadesTO.TagMensagemExibicao = "14159";
                exclusaoEntidadesTO.NomeTabela = "tbCE3";
                exclusaoEntidadesTO.NomeColuna = "CE3_CODIGO";
                DesassociaItem(exclusaoEntidadesTO);
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, negocio);
            }
            // The list is rebuilt from the dictionary, so only unique codes reach Salva, in the
            // dictionary's enumeration order.
            lista = new List<AbstractTO>(dicionarioCampoExtra3.Values);
            Salva(lista);
            // This runs even when Salva started no progress phase because the list was empty.
            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// Desassocia um item casos seja necessario
        /// </summary>
        /// <param name="exclusaoEntidadesTO"></param>
        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio negocio = new ItemNegocio(NumeroUnidadeNegocio);
            negocio.Conexao = ConexaoBD;
            List<AbstractTO> listaItemTO = null;
            foreach (CampoExtra3TO campoExtra3TO in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                // A stored code counts as missing when no imported record has the same code. The
                // item list is read at the first missing code and reused for all later ones, and
                // it is never read if no code is missing.
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(campoExtra3TO.Codigo))
                {
                    if (listaItemTO == null)
                        listaItemTO = negocio.SelecionaTOs();
                    negocio.DesassociaCampoExtra3(listaItemTO, campoExtra3TO.Codigo);
                }
            }
        }

        /// <summary>
        /// Salva os dados do campo extra 3
        /// </summary>
        /// <param name="lista">Lista campo extra 3 TO</param>
        private void Salva(List<AbstractTO> lista)
        {
            // With an empty list no progress phase starts and the loop below does nothing.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "14159");
                BarraProgresso.ExibeProgresso("14159");
                BarraProgresso.CalculaIncremento(lista.Count);
            }
            foreach (var campoExtra3TO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                // Failures are caught inside SalvaCampoExtra3, so a bad record is logged and the
                // loop goes on to the next one.
                SalvaCampoExtra3(campoExtra3TO);
            }
        }

        /// <summary>
        /// Salva os Dados do CampoExtra3
        /// </summary>
        /// <param name="campoExtra3"></param>
        private void SalvaCampoExtra3(AbstractTO campoExtra3)
        {
            try
            {
                CampoExtra3TO campoExtra3TO = (CampoExtra3TO)campoExtra3;
                var campoExtra3CadastradoTO = new CampoExtra3TO();
                CampoExtra3Negocio negocioCampoExtra = Negocio;                

                bool salvaCampoExtra3 = true;
                bool atualizaCampoExtra3 = true;

                // Reformatting overwrites the input's Dados before the comparison below, so a
                // stored record is compared with the formatted text. It is skipped when Dados is
                // null or empty or when centering is off for CAMPOEXTRA3.
                if (!string.IsNullOrEmpty(campoExtra3TO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CAMPOEXTRA3])
                {
                    campoExtra3TO.Dados = Formatacao.InsereQuebraDeLinha(campoExtra3TO.Dados, 56, campoExtra3TO.NumeroLinhas, "\r\n");
                    campoExtra3TO.Dados = Formatacao.AlinharTexto(campoExtra3TO.Dados, 56, TipoAlinhamentoEnum.Centralizado, "\r\n");
                    campoExtra3TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(campoExtra3TO.Dados, 56, "\r\n");
                }

                if (!ListaCampoExtra3Cadastrados.ContainsKey(campoExtra3TO.Codigo))
                {
                    negocioCampoExtra.NovoRegistro = true;
                }
                else
                {
                    campoExtra3CadastradoTO = (CampoExtra3TO)ListaCampoExtra3Cadastrados[campoExtra3TO.Codigo];
                    negocioCampoExtra.NovoRegistro = false;
                    // atualizaCampoExtra3 becomes false only when Codigo, Observacao and Dados all
                    // match the stored record. AtualizaDados receives the stored record before the
                    // imported fields are copied onto the business object.
                    atualizaCampoExtra3 = CampoExtra3Alterado(campoExtra3CadastradoTO, campoExtra3TO);
                    negocioCampoExtra.AtualizaDados(campoExtra3CadastradoTO);
                }
                // The ListaCadArquivoTexto flag applies only to existing records, since new ones
                // are always saved. A stored code with changed Dados is skipped when the flag is
                // off and saved when it is on. A stored code with no change is never saved.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CAMPOEXTRA3] && !negocioCampoExtra.NovoRegistro)
                {
                    salvaCampoExtra3 = false;
                }

                if (atualizaCampoExtra3 && salvaCampoExtra3)
                {
                    negocioCampoExtra.Codigo = campoExtra3TO.Codigo;
                    negocioCampoExtra.FCampoExtra3TO.Codigo = campoExtra3TO.Codigo;
                    negocioCampoExtra.FCampoExtra3TO.Dados = campoExtra3TO.Dados;
                    negocioCampoExtra.FCampoExtra3TO.Observacao = campoExtra3TO.Observacao;                    
                    negocioCampoExtra.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                // Only the exception's translated message is logged, without the record code.
                var informacao = new InformacoesLog();
                informacao.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(informacao);
            }
            catch (System.Exception)
            {
                // Any other failure, including a failed cast to CampoExtra3TO, is logged with the
                // record code as auxiliary information.
                var informacoes1 = new InformacoesLog();
                informacoes1.Codigo = campoExtra3.Codigo;
                informacoes1.TagOuMensagem = "14152";
                informacoes1.InfoAuxiliar = new[] { informacoes1.Codigo };
                LogErro.RegistraLog(informacoes1);
            }
        }

        /// <summary>
        /// Verifica se o Campo Extra 3 foi alterado
        /// </summary>
        /// <param name="campoExtra3Cadastrado">Campo Extra 3 cadastrado no sistema</param>
        /// <param name="campoExtra3TO">Campo Extra 3 novo</param>
        /// <returns></returns>
        private bool CampoExtra3Alterado(CampoExtra3TO campoExtra3Cadastrado, CampoExtra3TO campoExtra3TO)
        {
            // Each field is compared with !=. For Dados, a string, null versus empty counts as a
            // change, and so does any difference in case or spacing.
            if (campoExtra3Cadastrado.Codigo != campoExtra3TO.Codigo ||
                campoExtra3Cadastrado.Observacao != campoExtra3TO.Observacao ||
                campoExtra3Cadastrado.Dados != campoExtra3TO.Dados)
                return true;

            return false;
        }

        /// <summary>
        /// Descrição da Entidade
        /// </summary>
        /// <returns></returns>
        protected override string DescricaoEntidade()
        {
            // This translated text is used as the entity name whenever a progress phase starts.
            return TraducaoAlnolor.TraduzTagCache("110032");
        }
    }
}
