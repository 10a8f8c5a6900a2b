using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using System;
using System.Collections.Generic;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Imports extra-text type 3 records: skips duplicate codes, optionally unlinks and removes
    /// stored records missing from the file, then saves new or changed records.
    /// </summary>
    class ImportacaoCampoExtra3 : ImportacaoTemplateAbstract
    {

        /// <summary>
        /// Created on first use by Negocio and shared by every save, so each SalvaCampoExtra3 call
        /// reuses and overwrites the same business object's state.
        /// </summary>
        private CampoExtra3Negocio FNegocio;

        private CampoExtra3Negocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new CampoExtra3Negocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                }

                return FNegocio;
            }
        }
        private IDictionary<string, AbstractTO> FListaCampoExtra3Cadastrados;
        private IDictionary<string, AbstractTO> ListaCampoExtra3Cadastrados
        {
            get
            {
                // Loaded once per import and never refreshed, so records saved during this run do
                // not appear in it.
                if (FListaCampoExtra3Cadastrados == null)
                {
                    CampoExtra3Negocio campoExtra3 = new CampoExtra3Negocio(NumeroUnidadeNegocio);
                    campoExtra3.Conexao = ConexaoBD;
                    FListaCampoExtra3Cadastrados = campoExtra3.SelecionaDicionarioTOs();
                }

                return FListaCampoExtra3Cadastrados;
            }
        }

        public ImportacaoCampoExtra3(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoCampoExtra3.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");

            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            CampoExtra3Negocio campoExtra3sNegocio = Negocio;
            Dictionary<string, AbstractTO> listaCampoExtra3Importados = new Dictionary<string, AbstractTO>();
            // Every occurrence of a duplicated code is skipped, not only the later ones; a code
            // that appears twice in the file imports nothing.
            Dictionary<string, int> listaCodigosDuplicados = ListaCodigosDuplicados(lista);
            Dictionary<string, int> logCodigosDuplicados = new Dictionary<string, int>();

            foreach (AbstractTO campoExtra3 in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();

                BarraProgresso.IncrementaProgresso();

                if (listaCodigosDuplicados.ContainsKey(campoExtra3.Codigo))
                {
                    // Logs each duplicated code once, however many times it repeats.
                    if (!logCodigosDuplicados.ContainsKey(campoExtra3.Codigo))
                    {
                        logCodigosDuplicados.Add(campoExtra3.Codigo, 0);

                        LogErroImportacao.InformacoesLog infoLog = new LogErroImportacao.InformacoesLog();
                        infoLog.Codigo = campoExtra3.Codigo;
                        infoLog.TagOuMensagem = "14156";
                        infoLog.InfoAuxiliar = new string[] { campoExtra3.Codigo };
                        infoLog.TagInfoMensagem = Convert.ToInt32("14156");

                        LogErro.RegistraLog(infoLog);
                    }

                    continue;
                }

                // Safe from a key clash because every code that occurs more than once was skipped
                // above.
                listaCampoExtra3Importados.Add(campoExtra3.Codigo, campoExtra3);
            }

            BarraProgresso.FinalizaProgresso();

            Comuns.TOs.ExclusaoEntidadesTO exclusaoEntidadesTO;

            // Only in add-only mode are stored records absent from the file unlinked and removed;
            // other modes leave them in place.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra3] == ManutencaoArquivoEnum.Incluindo)
            {
                exclusaoEntidadesTO = new Comuns.TOs.ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaCampoExtra3Cadastrados.Values);
                exclusaoEntidadesTO.ListaEntidadesImportadas = listaCampoExtra3Importados;
                exclusaoEntidadesTO.TagMensagemExibicao = "14159";
                exclusaoEntidadesTO.NomeTabela = "tbCE3";
                exclusaoEntidadesTO.NomeColuna = "CE3_CODIGO";

                // Products are unlinked before the records are removed so that no product still
                // points at a removed code.
                DesassociaItem(exclusaoEntidadesTO);
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, campoExtra3sNegocio);
            }

            lista = new List<AbstractTO>(listaCampoExtra3Importados.Values);
            Salva(lista);

            BarraProgresso.FinalizaProgresso();
        }

        private void DesassociaItem(Comuns.TOs.ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;

            List<AbstractTO> listaItens = null;

            foreach (CampoExtra3TO produtoUniversal in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(produtoUniversal.Codigo))
                {
                    // Products are loaded lazily, only when at least one stored code is missing
                    // from the file, and then reused for every such code.
                    if (listaItens == null)
                        listaItens = itemNegocio.SelecionaTOs();

                    itemNegocio.DesassociaCampoExtra3(listaItens, produtoUniversal.Codigo);
                }
            }
        }

        private void Salva(List<AbstractTO> lista)
        {
            // With an empty list the progress counters are not restarted, and the loop below does
            // nothing.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "14159");

                BarraProgresso.ExibeProgresso("14159");
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            foreach (AbstractTO campoExtra3TO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();

                BarraProgresso.IncrementaProgresso();

                SalvaCampoExtra3(campoExtra3TO);
            }
        }

        private void SalvaCampoExtra3(AbstractTO campoExtra3)
        {
            try
            {
                CampoExtra3TO campoExtra3TO = (CampoExtra3TO)campoExtra3;
                CampoExtra3TO campoExtra3Cadastrado = new CampoExtra3TO();
                CampoExtra3Negocio campoExtra3Negocio = Negocio;

                bool atualizaRegistro = true;
                bool cadastraRegistroNaoAlterado = true;

                // Wraps the text at 56 columns up to NumeroLinhas lines, centres each line, then
                // pads it on the right to 56, so every line ends up exactly 56 characters wide.
                if (!String.IsNullOrEmpty(campoExtra3TO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra3])
                {
                    campoExtra3TO.Dados = campoExtra3TO.Dados.InsereQuebraDeLinha(56, campoExtra3TO.NumeroLinhas, "\r\n");
                    campoExtra3TO.Dados = campoExtra3TO.Dados.AlinharTexto(56, TipoAlinhamentoEnum.Centralizado, "\r\n");
                    campoExtra3TO.Dados = campoExtra3TO.Dados.PreencheEspacoBrancoDireitaLinha(56, "\r\n");
                }

                if (!ListaCampoExtra3Cadastrados.ContainsKey(campoExtra3TO.Codigo))
                {
                    campoExtra3Negocio.NovoRegistro = true;
                }
                else
                {
                    campoExtra3Cadastrado = (CampoExtra3TO)ListaCampoExtra3Cadastrados[campoExtra3TO.Codigo];
                    campoExtra3Negocio.NovoRegistro = false;

                    // The comparison uses the text after formatting, so a stored record that was
                    // formatted the same way counts as unchanged.
                    atualizaRegistro = CampoExtra3Alterado(campoExtra3Cadastrado, campoExtra3TO);

                    // Loads the stored record into the shared business object so that Salva
                    // updates it instead of inserting a new one.
                    campoExtra3Negocio.AtualizaDados(campoExtra3Cadastrado);
                }

                // When the text-file registration setting is off, existing records are never
                // rewritten, even if they changed; only new codes are saved.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CampoExtra3] && campoExtra3Negocio.NovoRegistro == false)
                {
                    cadastraRegistroNaoAlterado = false;
                }

                if (atualizaRegistro && cadastraRegistroNaoAlterado)
                {
                    campoExtra3Negocio.Codigo = campoExtra3TO.Codigo;
                    campoExtra3Negocio.FCampoExtra3TO.Codigo = campoExtra3TO.Codigo;
                    campoExtra3Negocio.FCampoExtra3TO.Dados = campoExtra3TO.Dados;
                    campoExtra3Negocio.FCampoExtra3TO.Observacao = campoExtra3TO.Observacao;

                    campoExtra3Negocio.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                LogErroImportacao.InformacoesLog logInfo = new LogErroImportacao.InformacoesLog();

                logInfo.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(logInfo);
            }
            catch (Exception)
            {
                LogErroImportacao.InformacoesLog logInfo = new LogErroImportacao.InformacoesLog();

                logInfo.Codigo = campoExtra3.Codigo;
                logInfo.TagOuMensagem = "14152";
                logInfo.InfoAuxiliar = new string[] { logInfo.Codigo };

                LogErro.RegistraLog(logInfo);
            }
        }

        private bool CampoExtra3Alterado(CampoExtra3TO campoExtra3Cadastrado, CampoExtra3TO campoExtra3TO)
        {
            if
            (
                campoExtra3Cadastrado.Codigo != campoExtra3TO.Codigo
                || campoExtra3Cadastrado.Observacao != campoExtra3TO.Observacao

                || campoExtra3Cadastrado.Dados != campoExtra3TO.Dados
            )

            {
                return true;
            }
            else
                return false;
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110032");
        }
    }
}
