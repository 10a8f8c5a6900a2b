/*
 * Imports a parsed list of CampoExtra2 records for one business unit. Codes that appear more than
 * once are logged once and dropped, and the rest are keyed by code. When the configuration for
 * this data type is SalvarExcluir, stored records missing from the import are first detached from
 * items and then passed to the base exclusion routine. The remaining records are saved one at a
 * time: new codes are created, and existing ones are updated only when a field differs and
 * configuration allows it. One lazily built CampoExtra2Negocio and one lazily loaded dictionary of
 * stored records, both bound to ConexaoBD, are shared across the whole run.
 */
using System;
using System.Collections.Generic;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class ImportacaoCampoExtra2 : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Built on first use and then reused for every record. SalvaCampoExtra2 overwrites its
        /// NovoRegistro flag and fields each time, so records must be saved one after another.
        /// </summary>
        private CampoExtra2Negocio FNegocio;
        private CampoExtra2Negocio Negocio
        {
            get
            {
                if (this.FNegocio == null)
                {
                    this.FNegocio = new CampoExtra2Negocio(NumeroUnidadeNegocio);
                    this.FNegocio.Conexao = ConexaoBD;
                }
                return this.FNegocio;
            }
        }

        /// <summary>
        /// Snapshot of stored records keyed by code, loaded once on first access and never
        /// refreshed. Records saved during this run do not appear in it.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaCampoExtra2Cadastrados;
        private IDictionary<string, AbstractTO> ListaCampoExtra2Cadastrados
        {
            get
            {
                if (this.FListaCampoExtra2Cadastrados == null)
                {
                    CampoExtra2Negocio campoextra2Negocio = new CampoExtra2Negocio(NumeroUnidadeNegocio);
                    campoextra2Negocio.Conexao = ConexaoBD;
                    this.FListaCampoExtra2Cadastrados = campoextra2Negocio.SelecionaDicionarioTOs();
                }
                return this.FListaCampoExtra2Cadastrados;
            }
        }

        public ImportacaoCampoExtra2(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            // Errors from this import go to their own log file for the given unit.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoCampoExtra2.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Processa a importação de CampoExtra2.
        /// </summary>
        /// <param name="lista"></param>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            #region Verifica códigos duplicados.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");

            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            BalancaNegocio novoBalancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            novoBalancaNegocio.Conexao = ConexaoBD;
            CampoExtra2Negocio novoCampoExtra2Negocio = this.Negocio;
            Dictionary<string, AbstractTO> listaCampoExtra2Importados = new Dictionary<string, AbstractTO>();
            // Codes reported here are excluded completely, not only their repeated occurrences.
            Dictionary<string, int> lisaCodigosDuplicados = ListaCodigosDuplicados(lista);
            Dictionary<string, int> listaCodigosLogados = new Dictionary<string, int>();

            foreach (var item in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                // Example: for codes 5, 5, 7, code 5 is logged once and skipped both times, and
                // only 7 goes on to be saved.
                if (lisaCodigosDuplicados.ContainsKey(item.Codigo))
                {
                    // listaCodigosLogados ensures each duplicated code produces a single log
                    // entry, however many times it repeats.
                    if (!listaCodigosLogados.ContainsKey(item.Codigo))
                    {
                        listaCodigosLogados.Add(item.Codigo, 0);
                        InformacoesLog informacoesLog = new InformacoesLog();
                        informacoesLog.Codigo = item.Codigo;
                        informacoesLog.TagOuMensagem = "47505";
                        informacoesLog.InfoAuxiliar = new string[] { item.Codigo };
                        informacoesLog.TagInfoMensagem = Convert.ToInt32(informacoesLog.TagOuMensagem);
                        LogErro.RegistraLog(informacoesLog);
                    }
                }
                else
                {
                    // Depends on ListaCodigosDuplicados having reported every repeated code. A
                    // repeat it missed would make Add throw.
                    listaCampoExtra2Importados.Add(item.Codigo, item);
                }
            }
            BarraProgresso.FinalizaProgresso();
            #endregion Verifica códigos duplicados.


            #region EXCLUSAO DE ENTIDADE
            // Stored records absent from the file are only removed when this data type is
            // configured as SalvarExcluir. Otherwise they are left untouched.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra2] == ManutencaoArquivoEnum.SalvarExcluir)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(this.ListaCampoExtra2Cadastrados.Values);
                exclusaoEntidadesTO.ListaEntidadesImportadas = listaCampoExtra2Importados;
                exclusaoEntidadesTO.TagMensagemExibicao = "47508";
                //Informações para a criação do SQL
                exclusaoEntidadesTO.NomeTabela = "tbCE2";
                exclusaoEntidadesTO.NomeColuna = "CE2_CODIGO";
                // Items are unlinked from missing codes before the base routine handles their
                // exclusion.
                DesassociaItem(exclusaoEntidadesTO);
                base.ProcessaExclusaoIncluindo(exclusaoEntidadesTO, novoCampoExtra2Negocio);
            }
            #endregion EXCLUSAO DE ENTIDADE

            // Only the deduplicated records go on to be saved.
            lista = new List<AbstractTO>(listaCampoExtra2Importados.Values);
            this.Salva(lista);
            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// For each stored record whose code is not among the imported ones, removes its link from
        /// items. The item list is queried only when the first such code is found, and that same
        /// list is reused for every later code.
        /// </summary>
        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            //Efetua a exclusão, que nesse caso é a desassociação, desde que não tenha sido reimportada.
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;

            List<AbstractTO> listaItemCadastrados = null;

            foreach (CampoExtra2TO item in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(item.Codigo))
                {
                    if (listaItemCadastrados == null)
                        listaItemCadastrados = itemNegocio.SelecionaTOs();

                    itemNegocio.DesassociaCampoExtra2(listaItemCadastrados, item.Codigo);
                }
            }
        }

        private void Salva(List<AbstractTO> lista)
        {
            // With an empty list, progress and import state are not restarted, and the loop below
            // does nothing.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "47508");

                BarraProgresso.ExibeProgresso("47508");
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            foreach (var item in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaCampoExtra2(item);
            }
        }

        private void SalvaCampoExtra2(AbstractTO campoExtra2)
        {
            try
            {
                CampoExtra2TO campoExtra2TO = (CampoExtra2TO)campoExtra2;
                CampoExtra2TO campoExtra2TOCadastrado = new CampoExtra2TO();
                CampoExtra2Negocio novoCampoExtra2Negocio = this.Negocio;

                bool camposAlterados = true;
                bool alterarCampos = true;

                // With centralization on, the text is wrapped at 56 columns up to NumeroLinhas
                // lines, centered, and each line is right-padded to 56. This happens before the
                // comparison, so the stored text is compared with the formatted text.
                if (!string.IsNullOrEmpty(campoExtra2TO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra2])
                {
                    campoExtra2TO.Dados = Formatacao.InsereQuebraDeLinha(campoExtra2TO.Dados, 56, campoExtra2TO.NumeroLinhas, "\r\n");
                    campoExtra2TO.Dados = Formatacao.AlinharTexto(campoExtra2TO.Dados, 56, TipoAlinhamentoEnum.Centralizado, "\r\n");
                    campoExtra2TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(campoExtra2TO.Dados, 56, "\r\n");
                }

                // The code alone decides between insert and update, using the snapshot loaded at
                // the start.
                if (!ListaCampoExtra2Cadastrados.ContainsKey(campoExtra2TO.Codigo))
                {
                    novoCampoExtra2Negocio.NovoRegistro = true;
                }
                else
                {
                    campoExtra2TOCadastrado = (CampoExtra2TO)ListaCampoExtra2Cadastrados[campoExtra2TO.Codigo];
                    novoCampoExtra2Negocio.NovoRegistro = false;
                    camposAlterados = CampoExtra2Alterado(campoExtra2TOCadastrado, campoExtra2TO);
                    // Hands the stored record to the shared business object before its fields are
                    // overwritten below.
                    novoCampoExtra2Negocio.AtualizaDados(campoExtra2TOCadastrado);
                }

                // When text-file updates are off for this type, existing codes are never
                // rewritten, and only new codes are created.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CampoExtra2] && !novoCampoExtra2Negocio.NovoRegistro)
                {
                    alterarCampos = false;
                }

                // Example: an existing record whose code, observation and data all match gives
                // camposAlterados false, so Salva is skipped.
                if (camposAlterados && alterarCampos)
                {
                    novoCampoExtra2Negocio.Codigo = campoExtra2TO.Codigo;
                    novoCampoExtra2Negocio.Dados = campoExtra2TO.Dados;
                    novoCampoExtra2Negocio.Observacao = campoExtra2TO.Observacao;
                    novoCampoExtra2Negocio.Salva();
                }
            }
            catch (DadosInvalidosException DEx)
            {
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.TagOuMensagem = DEx.MensagemTraduzida;
                LogErro.RegistraLog(informacoesLog);
            }
            catch (Exception)
            {
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.Codigo = campoExtra2.Codigo;
                informacoesLog.TagOuMensagem = "47501";
                informacoesLog.InfoAuxiliar = new string[] { informacoesLog.Codigo };
                LogErro.RegistraLog(informacoesLog);
            }
        }

        /// <summary>
        /// Returns false only when code, observation and data are all equal as strings. Any
        /// difference, including null versus empty, counts as changed.
        /// </summary>
        private bool CampoExtra2Alterado(CampoExtra2TO campoExtra2Cadastrado, CampoExtra2TO campoExtra2TO)
        {
            if (campoExtra2Cadastrado.Codigo == campoExtra2TO.Codigo &&
                campoExtra2Cadastrado.Observacao == campoExtra2TO.Observacao &&
                campoExtra2Cadastrado.Dados == campoExtra2TO.Dados)
                return false;

            return true;
        }

        protected override string DescricaoEntidade()
        {
            // The translated entity name is used when registering each phase of the import state.
            return TraducaoAlnolor.TraduzTagCache("110003");
        }
    }
}
