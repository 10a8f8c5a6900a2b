/*
 * Imports Campo Extra 4 records passed in by the base template, taking them through three steps.
 * First it drops every record whose code is listed as duplicated and logs each such code once.
 * Then, when the configuration for CAMPOEXTRA4 is MANUTENCAOARQUIVO, it unlinks items from stored
 * codes missing from the import and hands the lists to ProcessaExclusaoIncluindo. Last it saves
 * each remaining record, but only if it is new, or changed and allowed by ListaCadArquivoTexto.
 * One CampoExtra4Negocio, built on first use, and one stored-record dictionary, read once, are
 * shared by every save in the run.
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
    /// Classe responsável por importar os dados para Campo Extra 4
    /// </summary>
    internal class ImportacaoCampoExtra4 : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Negocio Campo Extra 4 com conexao com a unidade do.
        /// </summary>
        private CampoExtra4Negocio FNegocio;

        /// <summary>
        /// Negocio Campo Extra 4 com conexao com a unidade do.
        /// </summary>
        private CampoExtra4Negocio Negocio
        {
            get
            {
                // Because the instance is created once and reused, each SalvaCampoExtra4 call
                // resets NovoRegistro, and resets Codigo and the FCampoExtra4TO fields before
                // Salva, so no values carry over from the previous record.
                if (FNegocio == null)
                {
                    this.FNegocio = new CampoExtra4Negocio(NumeroUnidadeNegocio);
                    this.FNegocio.Conexao = this.ConexaoBD;
                }
                return FNegocio;
            }
        }

        /// <summary>
        /// Dicionario de todas os Campo Extra 4 do sistema
        /// </summary>
        private IDictionary<string, AbstractTO> FListaCampoExtra4Cadastrados;
        /// <summary>
        /// Dicionario de todas os Campo Extra 4 do sistema
        /// </summary>
        private IDictionary<string, AbstractTO> ListaCampoExtra4Cadastrados
        {
            get
            {
                // This is a snapshot taken at first read and kept for the whole run. New codes
                // saved later are not added, which is harmless because duplicates never reach the
                // save step.
                if (FListaCampoExtra4Cadastrados == null)
                {
                    var campoExtra4 = new CampoExtra4Negocio(NumeroUnidadeNegocio);
                    campoExtra4.Conexao = ConexaoBD;
                    FListaCampoExtra4Cadastrados = campoExtra4.SelecionaDicionarioTOs();
                }
                return FListaCampoExtra4Cadastrados;
            }
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="layoutArquivo">Layout do arquivo</param>
        /// <param name="unidadeNegocio">Unidade de Negócio que estará executando o processo</param>
        public ImportacaoCampoExtra4(ILayoutArquivo layoutArquivo, int unidadeNegocio) :
            base(layoutArquivo, unidadeNegocio)
        {
            // Points LogErro at this importer's own file and unit, so duplicate and save errors
            // are recorded there.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoCampoExtra4.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Processa a leitura do aqruivo
        /// </summary>
        /// <param name="lista">Lista de Campo Extra 4 TO</param>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // This progress phase counts every input record, duplicated or not.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");

            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            var balanca = new BalancaNegocio(NumeroUnidadeNegocio);
            balanca.Conexao = ConexaoBD;
            var negocio = Negocio;          
            Dictionary<string, AbstractTO> dicionarioCampoExtra4 = new Dictionary<string, AbstractTO>();
            // Every record whose code appears here is excluded, not only the later copies. If C is
            // listed, input C, D, C saves only D and produces one log entry for C.
            Dictionary<string, int> codigosDuplicados = ListaCodigosDuplicados(lista);
            // Codes already logged are kept here, so a code repeated three times still yields one
            // log entry.
            Dictionary<string, int> codigosDuplicadosLogGravados = new Dictionary<string, int>();

            foreach (AbstractTO campoExtra4 in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                if (codigosDuplicados.ContainsKey(campoExtra4.Codigo))
                {
                    if (!codigosDuplicadosLogGravados.ContainsKey(campoExtra4.Codigo))
                    {
                        codigosDuplicadosLogGravados.Add(campoExtra4.Codigo, 0);

                        var informacoes1 = new InformacoesLog();
                        informacoes1.Codigo = campoExtra4.Codigo;
                        informacoes1.TagOuMensagem = "14256";
                        informacoes1.InfoAuxiliar = new[] { campoExtra4.Codigo };
                        informacoes1.TagInfoMensagem = System.Convert.ToInt32("14256");
                        LogErro.RegistraLog(informacoes1);
                    }
                }
                else
                {
                    // This Add would throw on a repeated key. It stays safe only as long as
                    // codigosDuplicados lists every code seen more than once.
                    dicionarioCampoExtra4.Add(campoExtra4.Codigo, campoExtra4);
                }
            }
            BarraProgresso.FinalizaProgresso();

            // Outside this mode, stored codes missing from the import are left untouched. Inside
            // it, items are unlinked first and then ProcessaExclusaoIncluindo gets the same
            // exclusion data.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CAMPOEXTRA4] == ManutencaoArquivoEnum.MANUTENCAOARQUIVO)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaCampoExtra4Cadastrados.Values);
                exclusaoEntidadesTO.ListaEntidadesImportadas = dicionarioCampoExtra4;
                exclusaoEntidadesTO.TagMensagemExibicao = "14259";
                exclusaoEntidadesTO.NomeTabela = "tbCE4";
                exclusaoEntidadesTO.NomeColuna = "CE4_CODIGO";
                DesassociaItem(exclusaoEntidadesTO);
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, negocio);
            }
            // Only the unique records, taken in the dictionary's enumeration order, go on to be
            // saved.
            lista = new List<AbstractTO>(dicionarioCampoExtra4.Values);
            Salva(lista);
            // Called a second time even if Salva showed no progress because nothing was left to
            // save.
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
            foreach (CampoExtra4TO campoExtra4TO in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                // The item list is loaded lazily, at most once, and only when some stored code has
                // no matching imported record. DesassociaCampoExtra4 then gets that same list for
                // each missing code.
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(campoExtra4TO.Codigo))
                {
                    if (listaItemTO == null)
                        listaItemTO = negocio.SelecionaTOs();
                    negocio.DesassociaCampoExtra4(listaItemTO, campoExtra4TO.Codigo);
                }
            }
        }

        /// <summary>
        /// Salva os dados do campo extra 4
        /// </summary>
        /// <param name="lista">Lista campo extra 4 TO</param>
        private void Salva(List<AbstractTO> lista)
        {
            // An empty list skips the second progress phase, and no save is attempted.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "14259");
                BarraProgresso.ExibeProgresso("14259");
                BarraProgresso.CalculaIncremento(lista.Count);
            }
            foreach (var campoExtra4TO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                // Each record's errors are handled inside SalvaCampoExtra4, so saving continues
                // after a failure.
                SalvaCampoExtra4(campoExtra4TO);
            }
        }

        /// <summary>
        /// Salva os Dados do CampoExtra4
        /// </summary>
        /// <param name="campoExtra4"></param>
        private void SalvaCampoExtra4(AbstractTO campoExtra4)
        {
            try
            {
                CampoExtra4TO campoExtra4TO = (CampoExtra4TO)campoExtra4;
                var campoExtra4CadastradoTO = new CampoExtra4TO();
                CampoExtra4Negocio negocioCampoExtra = Negocio;                

                bool salvaCampoExtra4 = true;
                bool atualizaCampoExtra4 = true;

                // Centering rewrites Dados in place before the change check, so the stored text is
                // compared with the reformatted text. It is skipped when Dados is null or empty or
                // when centering is off for CAMPOEXTRA4.
                if (!string.IsNullOrEmpty(campoExtra4TO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CAMPOEXTRA4])
                {
                    campoExtra4TO.Dados = Formatacao.InsereQuebraDeLinha(campoExtra4TO.Dados, 56, campoExtra4TO.NumeroLinhas, "\r\n");
                    campoExtra4TO.Dados = Formatacao.AlinharTexto(campoExtra4TO.Dados, 56, TipoAlinhamentoEnum.Centralizado, "\r\n");
                    campoExtra4TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(campoExtra4TO.Dados, 56, "\r\n");
                }

                if (!ListaCampoExtra4Cadastrados.ContainsKey(campoExtra4TO.Codigo))
                {
                    negocioCampoExtra.NovoRegistro = true;
                }
                else
                {
                    campoExtra4CadastradoTO = (CampoExtra4TO)ListaCampoExtra4Cadastrados[campoExtra4TO.Codigo];
                    negocioCampoExtra.NovoRegistro = false;
                    // atualizaCampoExtra4 is false only when Codigo, Observacao and Dados equal
                    // the stored record. The stored record is passed to AtualizaDados before the
                    // imported fields are assigned.
                    atualizaCampoExtra4 = CampoExtra4Alterado(campoExtra4CadastradoTO, campoExtra4TO);
                    negocioCampoExtra.AtualizaDados(campoExtra4CadastradoTO);
                }
                // New records ignore this flag. An existing record that changed is written only
                // when ListaCadArquivoTexto is on for CAMPOEXTRA4, and an unchanged one is never
                // written.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CAMPOEXTRA4] && !negocioCampoExtra.NovoRegistro)
                {
                    salvaCampoExtra4 = false;
                }

                if (atualizaCampoExtra4 && salvaCampoExtra4)
                {
                    negocioCampoExtra.Codigo = campoExtra4TO.Codigo;
                    negocioCampoExtra.FCampoExtra4TO.Codigo = campoExtra4TO.Codigo;
                    negocioCampoExtra.FCampoExtra4TO.Dados = campoExtra4TO.Dados;
                    negocioCampoExtra.FCampoExtra4TO.Observacao = campoExtra4TO.Observacao;                    
                    negocioCampoExtra.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                // Logs the translated message from the exception and leaves the code unset.
                var informacao = new InformacoesLog();
                informacao.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(informacao);
            }
            catch (System.Exception)
            {
                // Every other exception, such as a failed cast to CampoExtra4TO, logs this tag
                // with the record code attached.
                var informacoes1 = new InformacoesLog();
                informacoes1.Codigo = campoExtra4.Codigo;
                informacoes1.TagOuMensagem = "14252";
                informacoes1.InfoAuxiliar = new[] { informacoes1.Codigo };
                LogErro.RegistraLog(informacoes1);
            }
        }

        /// <summary>
        /// Verifica se o Campo Extra 4 foi alterado
        /// </summary>
        /// <param name="campoExtra4Cadastrado">Campo Extra 4 cadastrado no sistema</param>
        /// <param name="campoExtra4TO">Campo Extra 4 novo</param>
        /// <returns></returns>
        private bool CampoExtra4Alterado(CampoExtra4TO campoExtra4Cadastrado, CampoExtra4TO campoExtra4TO)
        {
            // Values are compared with !=, so for the string Dados a null stored value against an
            // empty imported one still counts as changed.
            if (campoExtra4Cadastrado.Codigo != campoExtra4TO.Codigo ||
                campoExtra4Cadastrado.Observacao != campoExtra4TO.Observacao ||
                campoExtra4Cadastrado.Dados != campoExtra4TO.Dados)
                return true;

            return false;
        }

        /// <summary>
        /// Descrição da Entidade
        /// </summary>
        /// <returns></returns>
        protected override string DescricaoEntidade()
        {
            // This translated description names the entity when each progress phase starts.
            return TraducaoAlnolor.TraduzTagCache("110033");
        }
    }
}
