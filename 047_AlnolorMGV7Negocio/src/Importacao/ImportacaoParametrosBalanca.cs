/*
 * Imports scale parameter records from a file and saves those that are new or differ from what is
 * registered. ProcessaImportacao drops every record whose code is flagged as duplicated, logs each
 * such code once, and then passes the rest to Salva one by one. SalvaParametrosBalanca looks each
 * record up in a cached dictionary of registered parameters using its code without leading zeros.
 * It compares a fixed set of fields through ParametroBalancaAlterado, and only when something
 * differs does it fill the shared ParametroBalancaNegocio and call Salva on it. Errors are logged
 * per record and do not stop the import.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Enums;
using Newtonsoft.Json;
using ParametrosEspeciaisIATO = cloud.zalvivik.MGV.Shared.TO.ParametrosEspeciaisIATO;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class ImportacaoParametrosBalanca : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Backing field for Negocio, created on first read.
        /// </summary>
        private ParametroBalancaNegocio FParametrosBalanca;

        /// <summary>
        /// Lazily creates one business object for the unit and returns it on every later read, so
        /// each saved record overwrites the previous record's data on it.
        /// </summary>
        public ParametroBalancaNegocio Negocio
        {
            get
            {
                if (FParametrosBalanca == null)
                {
                    FParametrosBalanca = new ParametroBalancaNegocio(NumeroUnidadeNegocio);
                }
                return FParametrosBalanca;
            }
        }

        private IDictionary<string, AbstractTO> FListaParametrosBalancaCadastrados;
        /// <summary>
        /// Registered parameters keyed by code, loaded through a separate ParametroBalancaNegocio
        /// on first read and cached for the whole import. Lookups strip leading zeros from the
        /// incoming code, so "0003" is looked up as "3".
        /// </summary>
        private IDictionary<string, AbstractTO> ListaParamentrosBalancaCadastrados
        {
            get
            {
                if (FListaParametrosBalancaCadastrados == null)
                {
                    ParametroBalancaNegocio teclaFuncaoNegocio = new ParametroBalancaNegocio(NumeroUnidadeNegocio);
                    FListaParametrosBalancaCadastrados = teclaFuncaoNegocio.SelecionaDicionarioTOs();
                }
                return FListaParametrosBalancaCadastrados;
            }
        }
        public ImportacaoParametrosBalanca(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoParamentrosBalanca.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // Processing state is started here, but no progress bar is shown for the deduplication
            // pass; Salva opens the bar only when records survive.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            
            BalancaNegocio fBalanca = new BalancaNegocio(NumeroUnidadeNegocio);

            // Forces creation of the shared business object before any record is saved.
            _ = Negocio;

            Dictionary<string, AbstractTO> itensImportar = new Dictionary<string, AbstractTO>();
            // Every record whose code is a key here is skipped entirely, not only its extra
            // copies.
            Dictionary<string, int> duplicados = ListaCodigosDuplicados(lista);
            Dictionary<string, int> duplicadosRemovidos = new Dictionary<string, int>();

            foreach (AbstractTO paramentroBalanca in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
#pragma warning disable HG1001 // Verificar mudanças dos códigos para versão 7.
                if (duplicados.ContainsKey(paramentroBalanca.Codigo))
#pragma warning restore HG1001 // Verificar mudanças dos códigos para versão 7.
                {
#pragma warning disable HG1003 // Hardcoded of string type: Unique Key of a Dictionary.
                    //se for o primeiro duplicado que achar no arquivo, adiciona no log.
                    if (!duplicadosRemovidos.ContainsKey(paramentroBalanca.Codigo))
#pragma warning restore HG1003 // Hardcoded of string type: Unique Key of a Dictionary.
                    {
#pragma warning disable HG1003 // Hardcoded of string type: Unique Key of a Dictionary.
                        duplicadosRemovidos.Add(paramentroBalanca.Codigo, 0);
#pragma warning restore HG1003 // Hardcoded of string type: Unique Key of a Dictionary.
                        // The code is passed as auxiliary info to the tag-based log; later copies
                        // of the same code are not logged again.
                        LogErro.GravaLogErro("61501", new string[] { paramentroBalanca.Codigo });
                    }
                }
                else
                {
                    itensImportar.Add(paramentroBalanca.Codigo, paramentroBalanca);
                }
            }

            // Only the deduplicated records reach Salva.
            lista = new List<AbstractTO>(itensImportar.Values);

            Salva(lista);

            // Closes the progress bar after saving, whether or not Salva opened it.
            BarraProgresso.FinalizaProgresso(null);
        }

        private void Salva(List<AbstractTO> lista)
        {
            // The progress bar for the save pass is opened only when there are records to save.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "61500");
                BarraProgresso.ExibeProgresso("61500", null, false);
                BarraProgresso.CalculaIncremento(lista.Count);
            }
            
            foreach (AbstractTO paramentroBalanca in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                // Exceptions are handled inside SalvaParametrosBalanca, so the loop continues
                // after a failing record.
                SalvaParametrosBalanca(paramentroBalanca);
            }
        }

        private void SalvaParametrosBalanca(AbstractTO paramentroBalanca)
        {
            try
            {
                ParametroBalancaTO paramentroBalancaTO = (ParametroBalancaTO)paramentroBalanca;
                // For new records this stays a fresh empty TO, and its TipoDescritivo and
                // AtivaAcumulados defaults are what get passed as the current values further down.
                ParametroBalancaTO parametroBalancaCadastrado = new ParametroBalancaTO();

                ParametroBalancaNegocio fParametrosBalanca = Negocio;

                // New records keep mudou true and are always saved; existing ones are saved only
                // when ParametroBalancaAlterado finds a difference.
                bool mudou = true;

                // Leading zeros are removed only for the lookup, so code "0012" is searched as
                // "12" while the incoming TO's own Codigo is left unchanged.
                if (!ListaParamentrosBalancaCadastrados.ContainsKey(paramentroBalancaTO.Codigo.TrimStart(new char[] { '0' })))
                {
                    fParametrosBalanca.NovoRegistro = true;
                }
                else
                {
                    parametroBalancaCadastrado = (ParametroBalancaTO)ListaParamentrosBalancaCadastrados[paramentroBalancaTO.Codigo.TrimStart(new char[] { '0' })];

                    fParametrosBalanca.NovoRegistro = false;
                    mudou = ParametroBalancaAlterado(parametroBalancaCadastrado, paramentroBalancaTO);
                }

                if (mudou)
                {
                    // CamposCode128 is adjusted only when the record will be saved, and before
                    // AtualizaDados copies the TO into the business object.
                    paramentroBalancaTO.CamposCode128 = ConfiguracaoAplicacaoNegocio.AdicionaOuRemoveCampoZero(paramentroBalancaTO.CamposCode128);
                    fParametrosBalanca.AtualizaDados(paramentroBalancaTO);
                    // The stored TipoDescritivo and AtivaAcumulados are handed over as the current
                    // values, alongside the new values loaded by AtualizaDados.
                    fParametrosBalanca.TipoDescritivoAtual = parametroBalancaCadastrado.TipoDescritivo;
                    fParametrosBalanca.AtivaAcumuladosAtual = parametroBalancaCadastrado.AtivaAcumulados;
                    // Serialises the business object's special parameters after AtualizaDados,
                    // falling back to a new empty ParametrosEspeciaisIATO when they are null. This
                    // way the data string is always a JSON object and never null.
                    fParametrosBalanca.ParametrosEspeciaisIAData = JsonConvert.SerializeObject(fParametrosBalanca.ParametrosEspeciaisIA ?? new ParametrosEspeciaisIATO());

                    fParametrosBalanca.Salva();
                }
            }
            catch (DadosInvalidosException exc)
            {
                // Validation failures log only their translated message and are not rethrown.
                InformacoesLog informacoes = new InformacoesLog();

                informacoes.TagOuMensagem = exc.MensagemTraduzida;
                LogErro.RegistraLog(informacoes);
            }
            catch (Exception exc)
            {
#pragma warning disable HG1002 //Traduzir string: LogErro.GravaLogErro
                // Any other failure logs tag 61503 formatted with the record's code, followed by
                // the exception text, and the import goes on.
                LogErro.GravaLogErro(String.Format(TraducaoAlnolor.TraduzTagCache("61503"), paramentroBalanca.Codigo) + " " + exc.Message);
#pragma warning restore HG1002 //Traduzir string
            }
        }

        /// <summary>
        /// Returns true when any listed field differs between the stored and incoming record; a
        /// field outside this list never triggers a save on its own. When the DataRetroativa
        /// feature is inactive, the incoming retroactive-date flag is treated as false. With the
        /// feature off, a stored true therefore counts as a change and a stored false does not,
        /// whatever the file says.
        /// </summary>
        private bool ParametroBalancaAlterado(ParametroBalancaTO parametroBalancaCadastrado, ParametroBalancaTO parametroBalancaTO)
        {
            bool dataRetroativa;
            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.DataRetroativa))
            {
                dataRetroativa = parametroBalancaTO.AtivaDataRetroativa;
            }
            else
            {
                dataRetroativa = false;
            }

            // ParametrosEspeciaisIAData is a string compared as text, so any difference in the
            // JSON text counts as a change.
            return parametroBalancaCadastrado.AdiantaDataEmbalagem != parametroBalancaTO.AdiantaDataEmbalagem ||
                    parametroBalancaCadastrado.AtivaAcumulados != parametroBalancaTO.AtivaAcumulados ||
                    parametroBalancaCadastrado.AtivaApresentacaoRelogio != parametroBalancaTO.AtivaApresentacaoRelogio ||
                    parametroBalancaCadastrado.AtivaBeeper != parametroBalancaTO.AtivaBeeper ||
                    parametroBalancaCadastrado.AtivaComandoImpr != parametroBalancaTO.AtivaComandoImpr ||
                    parametroBalancaCadastrado.AtivaDataRetroativa != dataRetroativa ||
                    parametroBalancaCadastrado.AtivaImprDataEmbalagem != parametroBalancaTO.AtivaImprDataEmbalagem ||
                    parametroBalancaCadastrado.AtivaImprDataValidade != parametroBalancaTO.AtivaImprDataValidade ||
                    parametroBalancaCadastrado.AtivaImprHora != parametroBalancaTO.AtivaImprHora ||
                    parametroBalancaCadastrado.AtivaImprImagemCabecalho != parametroBalancaTO.AtivaImprImagemCabecalho ||
                    parametroBalancaCadastrado.AtivaImprImagemRodape != parametroBalancaTO.AtivaImprImagemRodape ||
                    parametroBalancaCadastrado.AtivaImprInformacaoExtra != parametroBalancaTO.AtivaImprInformacaoExtra ||
                    parametroBalancaCadastrado.AtivaImprInformacaoNutricional != parametroBalancaTO.AtivaImprInformacaoNutricional ||
                    parametroBalancaCadastrado.AtivaImprLote != parametroBalancaTO.AtivaImprLote ||
                    parametroBalancaCadastrado.AtivaImprPLU != parametroBalancaTO.AtivaImprPLU ||
                    parametroBalancaCadastrado.AtivaImprTara != parametroBalancaTO.AtivaImprTara ||
                    parametroBalancaCadastrado.AtivaImprTextoGenerico != parametroBalancaTO.AtivaImprTextoGenerico ||
                    parametroBalancaCadastrado.AtivaModoCodigo != parametroBalancaTO.AtivaModoCodigo ||
                    parametroBalancaCadastrado.AtivaReimpressao != parametroBalancaTO.AtivaReimpressao ||
                    parametroBalancaCadastrado.AtivaTaraProgramada != parametroBalancaTO.AtivaTaraProgramada ||
                    parametroBalancaCadastrado.AtivaModoComunicaOpera != parametroBalancaTO.AtivaModoComunicaOpera ||
                    parametroBalancaCadastrado.DigitacaoLote != parametroBalancaTO.DigitacaoLote ||
                    parametroBalancaCadastrado.InverteImprEtiqueta != parametroBalancaTO.InverteImprEtiqueta ||
                    parametroBalancaCadastrado.Senha != parametroBalancaTO.Senha ||
                    parametroBalancaCadastrado.TipoDescritivo != parametroBalancaTO.TipoDescritivo ||
                    parametroBalancaCadastrado.TipoLote != parametroBalancaTO.TipoLote ||
                    parametroBalancaCadastrado.ContarDia != parametroBalancaTO.ContarDia ||
                    parametroBalancaCadastrado.ControleSupervisao != parametroBalancaTO.ControleSupervisao ||
                    parametroBalancaCadastrado.AvancaEtiqueta != parametroBalancaTO.AvancaEtiqueta ||
                    parametroBalancaCadastrado.PreTaraPermanentementeAtiva != parametroBalancaTO.PreTaraPermanentementeAtiva ||
                    parametroBalancaCadastrado.Descricao != parametroBalancaTO.Descricao ||
                    parametroBalancaCadastrado.SolicitacaoFornecedor != parametroBalancaTO.SolicitacaoFornecedor ||
                    parametroBalancaCadastrado.ParametrosEspeciaisIAData != parametroBalancaTO.ParametrosEspeciaisIAData ||
                    parametroBalancaCadastrado.DesativarImpressao != parametroBalancaTO.DesativarImpressao;

        }

        protected override string DescricaoEntidade()
        {
            // Translates tag 110012 through the translation instance, converting the tag to an
            // integer first.
            return TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("110012"));
        }
    }
}
