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
    /// Imports extra-text type 4 records: skips duplicate codes, optionally unlinks and removes
    /// stored records missing from the file, then saves new or changed records.
    /// </summary>
    class ImportacaoCampoExtra4 : ImportacaoTemplateAbstract
    {

        /// <summary>
        /// Created on first use by Negocio and shared by every save, so each SalvaCampoExtra4 call
        /// reuses and overwrites the same business object's state.
        /// </summary>
        private CampoExtra4Negocio FNegocio;

        private CampoExtra4Negocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new CampoExtra4Negocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                }

                return FNegocio;
            }
        }
        private IDictionary<string, AbstractTO> FListaCampoExtra4Cadastrados;
        private IDictionary<string, AbstractTO> ListaCampoExtra4Cadastrados
        {
            get
            {
                // Loaded once per import and never refreshed, so records saved during this run do
                // not appear in it.
                if (FListaCampoExtra4Cadastrados == null)
                {
                    CampoExtra4Negocio campoExtra4 = new CampoExtra4Negocio(NumeroUnidadeNegocio);
                    campoExtra4.Conexao = ConexaoBD;
                    FListaCampoExtra4Cadastrados = campoExtra4.SelecionaDicionarioTOs();
                }

                return FListaCampoExtra4Cadastrados;
            }
        }

        public ImportacaoCampoExtra4(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoCampoExtra4.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");

            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            CampoExtra4Negocio campoExtra4sNegocio = Negocio;
            Dictionary<string, AbstractTO> listaCampoExtra4Importados = new Dictionary<string, AbstractTO>();
            // Every occurrence of a duplicated code is skipped, not only the later ones; a code
            // that appears twice in the file imports nothing.
            Dictionary<string, int> listaCodigosDuplicados = ListaCodigosDuplicados(lista);
            Dictionary<string, int> logCodigosDuplicados = new Dictionary<string, int>();

            foreach (AbstractTO campoExtra4 in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();

                BarraProgresso.IncrementaProgresso();

                if (listaCodigosDuplicados.ContainsKey(campoExtra4.Codigo))
                {
                    // Logs each duplicated code once, however many times it repeats.
                    if (!logCodigosDuplicados.ContainsKey(campoExtra4.Codigo))
                    {
                        logCodigosDuplicados.Add(campoExtra4.Codigo, 0);

                        LogErroImportacao.InformacoesLog infoLog = new LogErroImportacao.InformacoesLog();
                        infoLog.Codigo = campoExtra4.Codigo;
                        infoLog.TagOuMensagem = "14256";
                        infoLog.InfoAuxiliar = new string[] { campoExtra4.Codigo };
                        infoLog.TagInfoMensagem = Convert.ToInt32("14256");

                        LogErro.RegistraLog(infoLog);
                    }

                    continue;
                }

                // Safe from a key clash because every code that occurs more than once was skipped
                // above.
                listaCampoExtra4Importados.Add(campoExtra4.Codigo, campoExtra4);
            }

            BarraProgresso.FinalizaProgresso();

            Comuns.TOs.ExclusaoEntidadesTO exclusaoEntidadesTO;

            // Only in add-only mode are stored records absent from the file unlinked and removed;
            // other modes leave them in place.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra4] == ManutencaoArquivoEnum.Incluindo)
            {
                exclusaoEntidadesTO = new Comuns.TOs.ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaCampoExtra4Cadastrados.Values);
                exclusaoEntidadesTO.ListaEntidadesImportadas = listaCampoExtra4Importados;
                exclusaoEntidadesTO.TagMensagemExibicao = "14259";
                exclusaoEntidadesTO.NomeTabela = "tbCE4";
                exclusaoEntidadesTO.NomeColuna = "CE4_CODIGO";

                // Products are unlinked before the records are removed so that no product still
                // points at a removed code.
                DesassociaItem(exclusaoEntidadesTO);
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, campoExtra4sNegocio);
            }

            lista = new List<AbstractTO>(listaCampoExtra4Importados.Values);
            Salva(lista);

            BarraProgresso.FinalizaProgresso();
        }

        private void DesassociaItem(Comuns.TOs.ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;

            List<AbstractTO> listaItens = null;

            foreach (CampoExtra4TO produtoUniversal in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(produtoUniversal.Codigo))
                {
                    // Products are loaded lazily, only when at least one stored code is missing
                    // from the file, and then reused for every such code.
                    if (listaItens == null)
                        listaItens = itemNegocio.SelecionaTOs();

                    itemNegocio.DesassociaCampoExtra4(listaItens, produtoUniversal.Codigo);
                }
            }
        }

        private void Salva(List<AbstractTO> lista)
        {
            // With an empty list the progress counters are not restarted, and the loop below does
            // nothing.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "14259");

                BarraProgresso.ExibeProgresso("14259");
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            foreach (AbstractTO campoExtra4TO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();

                BarraProgresso.IncrementaProgresso();

                SalvaCampoExtra4(campoExtra4TO);
            }
        }

        private void SalvaCampoExtra4(AbstractTO campoExtra4)
        {
            try
            {
                CampoExtra4TO campoExtra4TO = (CampoExtra4TO)campoExtra4;
                CampoExtra4TO campoExtra4Cadastrado = new CampoExtra4TO();
                CampoExtra4Negocio campoExtra4Negocio = Negocio;

                bool atualizaRegistro = true;
                bool cadastraRegistroNaoAlterado = true;

                // Wraps the text at 56 columns up to NumeroLinhas lines, centres each line, then
                // pads it on the right to 56, so every line ends up exactly 56 characters wide.
                if (!String.IsNullOrEmpty(campoExtra4TO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra4])
                {
                    campoExtra4TO.Dados = campoExtra4TO.Dados.InsereQuebraDeLinha(56, campoExtra4TO.NumeroLinhas, "\r\n");
                    campoExtra4TO.Dados = campoExtra4TO.Dados.AlinharTexto(56, TipoAlinhamentoEnum.Centralizado, "\r\n");
                    campoExtra4TO.Dados = campoExtra4TO.Dados.PreencheEspacoBrancoDireitaLinha(56, "\r\n");
                }

                if (!ListaCampoExtra4Cadastrados.ContainsKey(campoExtra4TO.Codigo))
                {
                    campoExtra4Negocio.NovoRegistro = true;
                }
                else
                {
                    campoExtra4Cadastrado = (CampoExtra4TO)ListaCampoExtra4Cadastrados[campoExtra4TO.Codigo];
                    campoExtra4Negocio.NovoRegistro = false;

                    // The comparison uses the text after formatting, so a stored record that was
                    // formatted the same way counts as unchanged.
                    atualizaRegistro = CampoExtra4Alterado(campoExtra4Cadastrado, campoExtra4TO);

                    // Loads the stored record into the shared business object so that Salva
                    // updates it instead of inserting a new one.
                    campoExtra4Negocio.AtualizaDados(campoExtra4Cadastrado);
                }

                // When the text-file registration setting is off, existing records are never
                // rewritten, even if they changed; only new codes are saved.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CampoExtra4] && campoExtra4Negocio.NovoRegistro == false)
                {
                    cadastraRegistroNaoAlterado = false;
                }

                if (atualizaRegistro && cadastraRegistroNaoAlterado)
                {
                    campoExtra4Negocio.Codigo = campoExtra4TO.Codigo;
                    campoExtra4Negocio.FCampoExtra4TO.Codigo = campoExtra4TO.Codigo;
                    campoExtra4Negocio.FCampoExtra4TO.Dados = campoExtra4TO.Dados;
                    campoExtra4Negocio.FCampoExtra4TO.Observacao = campoExtra4TO.Observacao;

                    campoExtra4Negocio.Salva();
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

                logInfo.Codigo = campoExtra4.Codigo;
                logInfo.TagOuMensagem = "14252";
                logInfo.InfoAuxiliar = new string[] { logInfo.Codigo };

                LogErro.RegistraLog(logInfo);
            }
        }

        private bool CampoExtra4Alterado(CampoExtra4TO campoExtra4Cadastrado, CampoExtra4TO campoExtra4TO)
        {
            if
            (
                campoExtra4Cadastrado.Codigo != campoExtra4TO.Codigo
                || campoExtra4Cadastrado.Observacao != campoExtra4TO.Observacao

                || campoExtra4Cadastrado.Dados != campoExtra4TO.Dados
            )

            {
                return true;
            }
            else
                return false;
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110033");
        }
    }
}
