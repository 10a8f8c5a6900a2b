/*
 * Replicates data from the principal store to each store in a synchronization request, then
 * mirrors selected application settings from the central store onto each destination store.
 * SincronizaDadosDasLojas runs one worker per request detail, bounded by the contingency
 * concurrency setting. Each worker builds a ParametroDaSincronizacao, loads the per-type
 * synchronizers, opens an import on the web service and hands them to SincronizaDadosDaLoja. That
 * method runs the synchronizers in Ordem order, records progress and status after each step, and
 * calls RealizaEspelhamentoConfiguracaoAplicacao after every successful step. Mirroring turns the
 * replication flags into property names to skip, copies the rest plus some collections chosen by
 * type, and saves the destination configuration.
 */
namespace CargaRemota.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.EntidadesImportacao;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio;
    using Alnolor.MGV7.Negocio.Persistencia;
    using Alnolor.MGV7.WebService.Negocio;
    using cloud.zalvivik.comuns.portable.Static;

    /// <summary>
    /// Classe de sincronização da loja principal.
    /// </summary>
    public class SincronizacaoLojaPrincipalController : SincronizacaoController
    {
        /// <summary>
        /// Variavel de controle do número de pedidos aguardando finalização.
        /// </summary>
        private static int _numeroDePedidosDeDetalhesAguardandoFinalizacao = 0;

        /// <summary>
        /// Backing cache for the replication flags, filled on the first read of
        /// listaParaReplicarConfiguracaoAplicacao and kept for the life of this controller
        /// instance.
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> FlistaParaReplicarConfiguracaoAplicacao;

        public SincronizacaoLojaPrincipalController(PedidoSincronizacaoTO pedidoSincronizacao, ConfiguracaoLojaPrincipalTO configuracaoLojaPrincipal, ConfiguracaoSistemaNegocio configuracaoSistemaNegocio) : base(pedidoSincronizacao, configuracaoSistemaNegocio)
        {
            this.ConfiguracaoLojaPrincipal = configuracaoLojaPrincipal;
        }

        /// <summary>
        /// Propriedade que armazena a configuração da loja principal.
        /// </summary>
        public ConfiguracaoLojaPrincipalTO ConfiguracaoLojaPrincipal { get; private set; }

        private Dictionary<TipoDadoEnum, bool> listaParaReplicarConfiguracaoAplicacao
        {
            get
            {
                // The principal store configuration is loaded only once; later reads return the
                // cached dictionary, so flag changes saved after the first read are not seen by
                // this instance.
                if (FlistaParaReplicarConfiguracaoAplicacao == null)
                {
                    using (ConfiguracaoLojaPrincipalNegocio nLojaPrincipal = new ConfiguracaoLojaPrincipalNegocio(-1))
                    {
                        nLojaPrincipal.CarregaConfiguracaoAtual();
                        FlistaParaReplicarConfiguracaoAplicacao = nLojaPrincipal.Entidade.RecuperaDicionarioCamposParaReplicarConfiguracaoAplicacao();
                    }
                }

                return FlistaParaReplicarConfiguracaoAplicacao;
            }
        }

        /// <summary>
        /// Obter Mapa Campos Para Replicar
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        public static Dictionary<TipoDadoEnum, HashSet<string>> ObterMapaCamposParaReplicar(Dictionary<TipoDadoEnum, bool> flags)
        {
            // Keeps only the entries of _camposPorEspelho whose type has a flag set to true; a
            // type missing from flags counts as false. For example, flags {Imagem: true,
            // CadastroManual: false} leave at most the Imagem entry. The new dictionary holds the
            // same HashSet instances as _camposPorEspelho.
            return SincronizacaoConfiguracaoMGV._camposPorEspelho
              .Where(kvp => flags.TryGetValue(kvp.Key, out bool val) && val)
              .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// Sincroniza dados das lojas conforme a tabela do pedido de sincronização detalhe.
        /// </summary>
        /// <param name="detalhes">Lista com os detalhes para esincronização.</param>
        /// <param name="sincronizaManual"> Verifica se é uma chamada de sincronização manual.</param>
        /// <returns>Indica o sucesso da tarefa.</returns>
        public override bool SincronizaDadosDasLojas(IEnumerable<PedidoSincronizacaoDetalheTO> detalhes, bool sincronizaManual = false)
        {
            bool retorno = false;
            // The counter is static, so every call overwrites it with its own detail count and all
            // instances share the value.
            _numeroDePedidosDeDetalhesAguardandoFinalizacao = detalhes.Count();

            // With no details nothing runs and the method returns false rather than true.
            if (_numeroDePedidosDeDetalhesAguardandoFinalizacao <= 0)
            {
                return retorno;
            }

            // Details are processed one at a time unless the contingency setting enables
            // simultaneity, in which case QuantidadeAtualizacaoSimultanea sets the cap; a value of
            // 4, for instance, lets up to four stores run concurrently.
            int maxDegreeOfParallelism = 1;
            if (ConfiguracaoLojaPrincipal.ConfiguracaoBasicaDeContingencia.Simultaneidade)
            {
                maxDegreeOfParallelism = ConfiguracaoLojaPrincipal.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea;
            }

            // retorno starts true and workers only ever set it to false, so one failing detail
            // makes the whole call return false while the other details still run.
            retorno = true;
            ParallelOptions Ooptions = new ParallelOptions() { MaxDegreeOfParallelism = maxDegreeOfParallelism };
            Parallel.ForEach(detalhes, Ooptions, detalhe =>
            {
                ManualResetEvent oManualResetEvent = new ManualResetEvent(false);

                try
                {
                    // Each worker builds its own parameter, so the synchronizers loaded below
                    // belong to this store alone; origin and destination keywords are both the
                    // system web service keyword.
                    ParametroDaSincronizacao parametroDaSincronizacao = new ParametroDaSincronizacao();
                    parametroDaSincronizacao.CodigoDaLojaDeOrigem = this.ConfiguracaoLojaPrincipal.CodigoDaLojaPrincipal;
                    parametroDaSincronizacao.TipoDeDados = this.ConfiguracaoLojaPrincipal.TipoDeDados.ToList<AbstractTO>();
                    parametroDaSincronizacao.MGVServiceGlobal = this.MGVService;
                    parametroDaSincronizacao.PalavraChaveOrigem = this.ConfiguracaoSistemaNegocio.PalavraChaveWS;
                    parametroDaSincronizacao.PalavraChaveDestino = this.ConfiguracaoSistemaNegocio.PalavraChaveWS;

                    List<SincronizacaoDados> listaSicronizaDados = CarregaSincronizacoes(parametroDaSincronizacao).ToList<SincronizacaoDados>();

                    // The import is opened with the sum of all synchronizer totals; for example,
                    // 120 images plus 30 other records give 150.
                    int total = listaSicronizaDados.Sum(p => p.Total);

                    ERetornoImp loRetIniImp = this.MGVService.IniciaImportacao(
                        detalhe.CodiogoDaLoja,
                        this.ConfiguracaoSistemaNegocio.PalavraChaveWS,
                        total,
                        (int)TipoDeImportacaoEnum.ReplicacaoDeLojaPrincipal);

                    // Only an accepted start provides the Codigo used as the import number for
                    // every synchronizer and later to close the import; a rejected start stores
                    // the service message on the detail.
                    if (loRetIniImp.Importado)
                    {
                        SincronizacaoDeLojaArgument sincronizacaoDeLojaArgument = new SincronizacaoDeLojaArgument();
                        sincronizacaoDeLojaArgument.Detalhe = detalhe;
                        sincronizacaoDeLojaArgument.NumeroDaImportacao = Convert.ToInt32(loRetIniImp.Codigo);
                        sincronizacaoDeLojaArgument.SincronizacoesDados = listaSicronizaDados;

                        this.SincronizaDadosDaLoja(sincronizacaoDeLojaArgument);

                        // The import is closed after SincronizaDadosDaLoja whatever its Resultado,
                        // but this is skipped when an exception is thrown before reaching it.
                        this.MGVService.FinalizaImportacao(Convert.ToInt32(loRetIniImp.Codigo));
                    }
                    else
                    {
                        retorno = false;
                        detalhe.Mensagem = loRetIniImp.Msg;
                    }
                }
                catch (Exception ex)
                {
                    string msgErro = ex.Message;
                    // When the endpoint cannot be reached, the raw exception message is replaced
                    // by the translated connection message formatted with the store code.
                    if (ex is System.ServiceModel.EndpointNotFoundException || ex is System.ServiceModel.EndpointNotFoundException)
                    {
                        msgErro = string.Format(TraducaoAlnolor.TraduzTagCache(CONSTANTES.NAO_FOI_POSSIVEL_ESTABELECER_CONEXAO), detalhe.CodiogoDaLoja); //ATENÇÃO, não foi possível estabelecer conexão para {0}!
                    }

                    // The error is logged and stored on the detail instead of rethrown, so
                    // Parallel.ForEach goes on with the remaining details.
                    TrataErro(ex, MethodBase.GetCurrentMethod().Name);
                    detalhe.Mensagem = msgErro;
                    retorno = false;
                    return;
                }
                finally
                {
                    oManualResetEvent.Dispose();
                }
            });

            return retorno;
        }

        protected override void SincronizaDadosDaLoja(SincronizacaoDeLojaArgument argument)
        {
            SincronizacaoDeLojaArgument sincronizacaoArgument = argument;
            bool isSucesso = true;

            // Ordering by Ordem fixes the sequence of data types; SincronizaImagem, for instance,
            // takes its position from OrdemDeSincronizacaoEnum.ImportaImagem.
            List<SincronizacaoDados> listaSincronizacaoDados = sincronizacaoArgument.SincronizacoesDados.OrderBy(p => p.Ordem).ToList();

            using (PedidoSincronizacaoDetalheNegocio nDetalhe = new PedidoSincronizacaoDetalheNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                int numeroDeSincronizacoes = listaSincronizacaoDados.Count();
                for (int i = 0; i < numeroDeSincronizacoes; i++)
                {
                    SincronizacaoDados sincronizacao = listaSincronizacaoDados[i];
                    // The import number exists only after IniciaImportacao, so it is written into
                    // each parameter here, just before Sincroniza uses it.
                    sincronizacao.Parametro.NumeroDaImportacao = sincronizacaoArgument.NumeroDaImportacao;

                    // A failing synchronizer does not stop the loop; later types are still
                    // attempted and Resultado ends false.
                    if (sincronizacao.Sincroniza())
                    {
                        // Mirroring follows each successful step, so for one store it runs once
                        // per successful synchronizer.
                        sincronizacaoArgument.Detalhe.AtualizaPercentual(sincronizacaoArgument.Total, sincronizacao.Total);

                        // Realiza espelhamento da configuração de cada loja.
                        RealizaEspelhamentoConfiguracaoAplicacao(sincronizacaoArgument.Detalhe.Loja);
                    }
                    else
                    {
                        sincronizacaoArgument.Detalhe.Mensagem = sincronizacaoArgument.Mensagens;
                        isSucesso = false;
                    }

                    // Progress and status are persisted after every step, successful or not, so
                    // the stored detail reflects partial progress.
                    nDetalhe.AtualizaPercentual(sincronizacaoArgument.Detalhe);
                    nDetalhe.AtualizaStatus(sincronizacaoArgument.Detalhe);
                }
            }

            sincronizacaoArgument.Resultado = isSucesso;
        }

        /// <summary>
        /// Copies the central store's application configuration onto the store of lojaDestino,
        /// limited to the fields of the types enabled for replication.
        /// </summary>
        public void RealizaEspelhamentoConfiguracaoAplicacao(LojaTO lojaDestino)
        {
            // carrega central
            LojaTO centralLoja = LojaNegocio.RetornaDadosCentral();

            // Valida conexao com central
            if (!Validador.ValidaConexao(false, centralLoja.StringConexaoSenhaDesmascarada))
            {
                // Without a reachable central database nothing is mirrored and the call returns
                // silently.
                return;
            }
           
            //verifica se importa algo
            var listaCamposParaUpdateSet = VerificaSeImportaOuSemDados(out var listaConfigParaEspelhar);
            // When no type is enabled the set list is empty, so every property of
            // ConfiguracaoAplicacaoTO lands in the ignore list.
            var propsParaIgnorar = ObterPropsPorTipo(listaCamposParaUpdateSet);



            // The set is turned back into a list in EspelharConfiguracao before the reflective
            // copy.
            HashSet<string> hashConfigsParaIgnorar = new HashSet<string>(propsParaIgnorar);

            // verifica se a loja de destino é central
            List<LojaTO> listaLojas = LojaNegocio.RetornaListaLojas(true);
            // SingleOrDefault throws if more than one store is marked as principal and yields null
            // when none is.
            LojaTO lojaCentral = listaLojas.SingleOrDefault(l => l.EstaMarcadaComoPrincipal.GetValueOrDefault());



            // The destination is matched by comparing CodigoInt as text with lojaDestino.Codigo,
            // so a code written as "05" does not match store 5.
            LojaTO lojaAlocada = listaLojas.SingleOrDefault(l => l.CodigoInt.ToString() == lojaDestino.Codigo);

            // se o temrinal nao encontrou central ou loja alocada
            if (lojaCentral == null || lojaAlocada == null)
            {
                return;
            }

            // obtem configuracao da loja central
            ConfiguracaoAplicacaoTO configCentral = CarregaConfig(lojaCentral.CodigoInt);
            ConfiguracaoAplicacaoTO configDestino = CarregaConfig(lojaAlocada.CodigoInt);
                        
            EspelharConfiguracao(configCentral, configDestino, hashConfigsParaIgnorar, listaConfigParaEspelhar);

            // Only the destination configuration is saved; the central configuration is read but
            // never written.
            SalvaConfig(configDestino, lojaAlocada.CodigoInt);
        }

        /// <summary>
        /// Copies in two passes: a reflective copy of every property not in propsParaIgnorar, then
        /// type-specific collections chosen by the names in listaConfigParaEspelhar, which must
        /// match TipoDadoEnum.ToString() values.
        /// </summary>
        private void EspelharConfiguracao(
          ConfiguracaoAplicacaoTO origem,
          ConfiguracaoAplicacaoTO destino,
          HashSet<string> propsParaIgnorar, List<string> listaConfigParaEspelhar)
        {
            // 1) Copiar tudo numa única chamada, passando o HashSet


            Alnolor.MIT.Comuns.Helper.MetodosShared.CopiaPropriedades(origem, destino, propsParaIgnorar.ToList());

            // atíbutos que precisar tratar separadamente, copiando algo que ficou de fora via reflection



            if (listaConfigParaEspelhar.Contains(TipoDadoEnum.ImportacaoCentralizada.ToString()))
            {
                // These are reference assignments, so after this destination and origin share the
                // same instances.
                destino.ListaCentralizacao = origem.ListaCentralizacao;
                destino.EncodingAlnolor = origem.EncodingAlnolor;
            }

            if (listaConfigParaEspelhar.Contains(TipoDadoEnum.CadastroManual.ToString()))
            {
                destino.ListaCadManual = origem.ListaCadManual;

                // The dictionary and list constructors copy the entries into new collections, so
                // adding or removing entries on the destination leaves the origin's collections
                // unchanged; the element objects themselves are shared.
                destino.ListaCadArquivoTexto = new Dictionary<TipoDadoEnum, bool>(origem.ListaCadArquivoTexto);

                destino.ListaOpcoesIgnorarArqTexto = new List<OpcoesIgnorarArqTextoTO>(origem.ListaOpcoesIgnorarArqTexto);
                MetodosShared.CopiaPropriedades(origem.ListaOpcoesIgnorarArqTexto, destino.ListaOpcoesIgnorarArqTexto);

                MetodosShared.CopiaPropriedades(origem.ListaCadArquivoTexto, destino.ListaCadArquivoTexto);
            }

            if (listaConfigParaEspelhar.Contains(TipoDadoEnum.ManutencaoArquivoTexto.ToString()))
            {
                // Dicionário será copiado aqui...
                destino.ListaManutencaoArquivo = new Dictionary<TipoDadoEnum, ManutencaoArquivoEnum>(
                  origem.ListaManutencaoArquivo
                );

                MetodosShared.CopiaPropriedades(origem.ListaManutencaoArquivo, destino.ListaManutencaoArquivo);
            }
        }

        /// <summary>
        /// Each call opens and disposes its own business object for the given store code and
        /// returns the TO it loaded.
        /// </summary>
        private ConfiguracaoAplicacaoTO CarregaConfig(int codigoLoja)
        {
            using (var nConfigAp = new ConfiguracaoAplicacaoNegocio(codigoLoja))
            {
                nConfigAp.CarregaConfiguracaoAtual();
                return nConfigAp.FConfiguracaoAplicacaoTO;
            }
        }

        private void SalvaConfig(ConfiguracaoAplicacaoTO cfg, int codigoLoja)
        {
            using (var nConfigAp = new ConfiguracaoAplicacaoNegocio(codigoLoja))
            {
                nConfigAp.CarregaConfiguracaoAtual();
                // The freshly loaded TO is replaced by cfg, so Salva writes the mirrored values
                // for codigoLoja.
                nConfigAp.FConfiguracaoAplicacaoTO = cfg;
                nConfigAp.Salva();
            }
        }

        /// <summary>
        /// Example: if the enabled sets are {A, B} and {B, C} and ConfiguracaoAplicacaoTO has
        /// properties A, B, C and D, the union is {A, B, C} and the result is [D]. GetProperties()
        /// with no arguments lists all public properties.
        /// </summary>
        private List<string> ObterPropsPorTipo(List<HashSet<string>> listaDeCamposPermitidosSets)
        {
            // 1) Une todos os nomes de propriedade permitidos em um HashSet<string>
            var camposPermitidos = listaDeCamposPermitidosSets
              .SelectMany(set => set)
              .ToHashSet();

            // 2) Reflexão para pegar todos os nomes de propriedade da TO
            var todasProps = typeof(ConfiguracaoAplicacaoTO)
              .GetProperties()
              .Select(p => p.Name);

            // 3) Remove os permitidos deixando apenas o que NÃO deve ser copiado

            var camposParaIgnorar = todasProps.Except(camposPermitidos).ToList();

            return camposParaIgnorar;
        }


        /// <summary>
        /// Returns the field-name sets of the enabled types and, through listaConfigParaEspelhar,
        /// the names of those same types as strings; both come from the cached replication flags.
        /// </summary>
        private List<HashSet<string>> VerificaSeImportaOuSemDados(out List<string> listaConfigParaEspelhar)
        {
            // 1) Carrega a lista de flags (ex.: CadEmpresa = true, CadLoja = false, etc):
            var flags = listaParaReplicarConfiguracaoAplicacao; // Dictionary<TipoDadoEnum,bool>

            // 2) Monta o dicionário que mapeia cada TipoDadoEnum ao seu HashSet<string>:
            var mapaTipoParaCampos = ObterMapaCamposParaReplicar(flags);

            // 3) Gere a lista de nomes dos tipos de dado para espelhar:
            listaConfigParaEspelhar = mapaTipoParaCampos.Keys
                .Select(k => k.ToString())
                .ToList();

            // 4) Somente guarde os HashSet<string> correspondentes a flags==true:
            var listaCamposParaUpdateSet = mapaTipoParaCampos
                .Where(kvp => flags.TryGetValue(kvp.Key, out bool val) && val)
                .Select(kvp => kvp.Value)
                .ToList();

            // Se, por exemplo, você quiser abortar caso não tenha nada para atualizar:
            if (!listaCamposParaUpdateSet.Any())
                return new List<HashSet<string>>();
            

            // Each set belongs to one enabled type; the list is empty when no type is enabled.
            return listaCamposParaUpdateSet;
        }


        /// <summary>
        /// Translation tag codes passed to TraducaoAlnolor.TraduzTagCache.
        /// </summary>
        internal static class CONSTANTES
        {
            public const int NAO_FOI_POSSIVEL_ESTABELECER_CONEXAO = 119712; // Refente a palavra - ATENÇÃO, não foi possível estabelecer conexão para {0}!
            public const int EDERECO_INFORMADO_INVALIDO = 119713; // Refente a palavra - Endereço informado inválido! Verifique o endereço do webservice e a chave de segurança informada
        }
    }
}
