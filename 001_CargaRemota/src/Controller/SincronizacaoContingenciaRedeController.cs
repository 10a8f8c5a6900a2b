/*
 * Pushes global synchronization data from this installation to each store through that store's
 * web-service client, handling several stores at once when configured. SincronizaDadosDasLojas
 * runs once per store detail: it opens the client and picks the data types to send. It then loads
 * the synchronizations, opens an import on the store, runs SincronizaDadosDaLoja over them and
 * closes the import, marking the store's cached dates with the current time on success. Manual
 * runs send every tagged type; automatic runs send only types whose recorded change date is newer
 * than the cached date for that store. A static, lock-guarded dictionary of per-store, per-type
 * send dates is shared by all instances for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WebService.Negocio;
using Alnolor.MGV7.WebService.Negocio.MGVService;
using System.Data;

namespace CargaRemota.Controller
{
    public class SincronizacaoContingenciaRedeController : SincronizacaoController
    {
        /// <summary>
        /// Being private, this constructor cannot be used outside the class, so callers must supply
        /// the request, the contingency configuration and the system configuration.
        /// </summary>
        private SincronizacaoContingenciaRedeController(){}

        public SincronizacaoContingenciaRedeController(PedidoSincronizacaoTO pedidoSincronizacao, ConfiguracaoContingenciaRedeTO configuracaoContingenciaRede, ConfiguracaoSistemaNegocio configuracaoSistemaNegocio)
            : base(pedidoSincronizacao, configuracaoSistemaNegocio)
        {
            ConfiguracaoContingenciaRede = configuracaoContingenciaRede;
        }

        public ConfiguracaoContingenciaRedeTO ConfiguracaoContingenciaRede { get; private set; }

        /// <summary>
        /// Static, so it is shared by every instance; each call to SincronizaDadosDasLojas
        /// overwrites it with that call's detail count.
        /// </summary>
        private static int _numeroDePedidosDeDetalhesAguardandoFinalizacao = 0;
        public override bool SincronizaDadosDasLojas(IEnumerable<PedidoSincronizacaoDetalheTO> detalhes, bool sincronizaManual = false)
        {
            bool retorno = false;
            bool falhou = false;
            // Count() walks the sequence once and Parallel.ForEach walks it again. With no details
            // the method returns false before reloading configuration.
            _numeroDePedidosDeDetalhesAguardandoFinalizacao = detalhes.Count();
            if (_numeroDePedidosDeDetalhesAguardandoFinalizacao <= 0) return retorno;

            // Reloaded before the loop so the origin key read for every store comes from the
            // current settings.
            ConfiguracaoSistemaNegocio.CarregaConfiguracaoAtual();

            // With 1, stores are processed one after another. When Simultaneidade is set,
            // QuantidadeAtualizacaoSimultanea caps how many stores run at once, and
            // ParallelOptions accepts only a positive value or -1 for no limit.
            int maxDegreeOfParallelism = 1;
            if (ConfiguracaoContingenciaRede.ConfiguracaoBasicaDeContingencia.Simultaneidade)
            {
                maxDegreeOfParallelism = ConfiguracaoContingenciaRede.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea;
            }

            ParallelOptions parallelOptions = new ParallelOptions { MaxDegreeOfParallelism = maxDegreeOfParallelism };

            // Each store is handled on its own iteration, and an exception is caught per store so
            // one failing store does not stop the others. Iterations only ever set the shared
            // flags to true, so the value returned is true only when some store was pushed and no
            // store failed.
            Parallel.ForEach(detalhes, parallelOptions, (detalhe) =>
            {
                try
                {
                    string erro = string.Empty;
                    MGVServiceClient client = null;
                    // When no client can be created for the store, erro carries the reason and the
                    // store is recorded as failed.
                    if (WSClientHelper.InicialServico(detalhe.Loja, out client, out erro))
                    {
                        ParametroDaSincronizacao parametros = new ParametroDaSincronizacao();
                        parametros.CodigoDaLojaDeOrigem = detalhe.CodiogoDaLoja;
                        // Manual runs take every tagged type without consulting or registering the
                        // store in the date cache. Automatic runs register the store first and
                        // keep only changed types.
                        if (sincronizaManual)
                        {
                            parametros.TipoDeDados = ObtemTiposDeDados().ToList();
                        }
                        else
                        {
                            parametros.TipoDeDados = ObtemTiposDeDadosPorLoja(detalhe.CodiogoDaLoja).ToList();
                        }
                        parametros.MGVServiceLoja = client;
                        parametros.MGVServiceGlobal = this.MGVService;
                        parametros.PalavraChaveOrigem = ConfiguracaoSistemaNegocio.PalavraChaveWS;
                        parametros.PalavraChaveDestino = detalhe.Loja.PalavraChave;
                        // Each SincronizacaoDados carries its own record count; their sum is the
                        // total the store is told to expect when the import opens.
                        List<SincronizacaoDados> sincronizacoesDados = SincronizacaoController.CarregaSincronizacoes(parametros).ToList();
                        int total = sincronizacoesDados.Sum(p => p.Total);
                        // With a total of 0 nothing is sent and neither flag is touched, so such a
                        // store counts as neither success nor failure.
                        if (total > 0)
                        {
                            // The import code returned here is given to every synchronization of
                            // this store and is used again to close the import.
                            ERetornoImp iniciaImportacao = client.IniciaImportacao(detalhe.CodiogoDaLoja, parametros.PalavraChaveDestino, total, (int)TipoDeImportacaoEnum.SincronizacaoGlobal);
                            if (iniciaImportacao.Importado)
                            {
                                retorno = true;
                                SincronizacaoDeLojaArgument paramSincGv = new SincronizacaoDeLojaArgument();
                                paramSincGv.Detalhe = detalhe;
                                paramSincGv.NumeroDaImportacao = Convert.ToInt32(iniciaImportacao.Codigo);
                                paramSincGv.SincronizacoesDados = sincronizacoesDados;

                                this.SincronizaDadosDaLoja(paramSincGv);

                                // The import is closed whether or not the individual types
                                // succeeded, but not when SincronizaDadosDaLoja throws; that case
                                // goes to the catch below.
                                client.FinalizaImportacao(Convert.ToInt32(iniciaImportacao.Codigo));
                                // Only a fully successful store has its cached dates moved to now,
                                // so after a failure the same types are selected again on the next
                                // automatic run.
                                if (!paramSincGv.Resultado) falhou = true;
                                detalhe.Mensagem = paramSincGv.Mensagens;
                                //Atualiza Data
                                if (paramSincGv.Resultado)
                                    AtualizaDataLoja(detalhe.CodiogoDaLoja);
                            }
                            else
                            {
                                falhou = true;
                                detalhe.Mensagem = iniciaImportacao.Msg;
                                string nomeDoMetodo = System.Reflection.MethodBase.GetCurrentMethod().Name;
                                TrataErro(new Exception(iniciaImportacao.Msg), nomeDoMetodo);
                            }
                        }
                    }
                    else
                    {
                        detalhe.Mensagem = erro;
                        falhou = true;
                        string nomeDoMetodo = System.Reflection.MethodBase.GetCurrentMethod().Name;
                        TrataErro(new Exception(erro), nomeDoMetodo);
                    }
                }
                catch (Exception ex)
                {
                    string mensagem = ex.Message;
                    // A missing endpoint or a malformed store address is replaced by a translated
                    // message formatted with the store code; any other exception keeps its own
                    // message.
                    if ((ex is System.ServiceModel.EndpointNotFoundException || (ex is UriFormatException)))
                    {
                        mensagem = string.Format(TraducaoAlnolor.TraduzTagCache(CONSTANTES.NAO_FOI_POSSIVEL_ESTABELECER_CONEXAO, ""), detalhe.CodiogoDaLoja);
                    }
                    string nomeDoMetodo = System.Reflection.MethodBase.GetCurrentMethod().Name;
                    TrataErro(ex, nomeDoMetodo);
                    detalhe.Mensagem = mensagem;
                    falhou = true;
                }
            });
            return retorno && !falhou;

        }

        /// <summary>
        /// Maps store code to a map of type code to the moment its data was last sent successfully.
        /// Every read and write takes the lock below because stores run in parallel.
        /// </summary>
        private static Dictionary<int, IDictionary<int, DateTime>> htLojaTipoDadosCache = new Dictionary<int, IDictionary<int, DateTime>>();
        private static readonly object _htLojaTipoDadosCacheLock = new object();
        protected override void SincronizaDadosDaLoja(SincronizacaoDeLojaArgument argument)
        {
            SincronizacaoDeLojaArgument argument2 = argument;
            bool resultado = true;
            // Types are sent in ascending Ordem.
            List<SincronizacaoDados> sincronizacoesDadosOrdenada = argument2.SincronizacoesDados.OrderBy(p => p.Ordem).ToList();
            using (PedidoSincronizacaoDetalheNegocio psdn = new PedidoSincronizacaoDetalheNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                int count = sincronizacoesDadosOrdenada.Count;
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < count; i++)
                {
                    SincronizacaoDados sincronizacao = sincronizacoesDadosOrdenada[i];
                    // Each synchronization must know the store's import number before Sincroniza
                    // runs.
                    sincronizacao.Parametro.NumeroDaImportacao = argument2.NumeroDaImportacao;
                    // A failing type does not stop the loop; later types are still attempted and
                    // the accumulated messages are collected in sb.
                    if (sincronizacao.Sincroniza())
                    {
                        argument2.Detalhe.AtualizaPercentual(argument2.Total, sincronizacao.Total);
                    }
                    else
                    {
                        sb.Append(argument2.Mensagens);
                        argument2.Detalhe.Mensagem = argument2.Mensagens;
                        resultado = false;
                    }
                    // Progress and status are saved after every type, so the stored detail
                    // reflects partial progress while the store is still running.
                    psdn.AtualizaPercentual(argument2.Detalhe);
                    psdn.AtualizaStatus(argument2.Detalhe);
                }

                if (sb.Length > 0)
                {
                    //Passamos para 8000 pois é o tamanho dado e usado pra exibir a mensagem no banco
                    int qtdChracter = 8000;
                    // Caps the saved text at 8000 characters: a 9500-character message keeps its
                    // first 8000, while a 300-character one is saved whole.
                    if (sb.Length < qtdChracter)
                        qtdChracter = sb.Length;
                    psdn.AtualizaStatus(sb.ToString().Substring(0, qtdChracter), argument2.Detalhe.Codigo);
                }
            }

            // Resultado is false when any type failed, even if the others succeeded.
            argument2.Resultado = resultado;
        }

        /// <summary>
        /// On a store's first visit it is added with every type dated MinValue. Because any
        /// recorded change is later than MinValue, every type present in the store's table is
        /// sent the first time.
        /// </summary>
        private static IEnumerable<AbstractTO> ObtemTiposDeDadosPorLoja(int CodigoLoja)
        {
            AddLojaEmCache(CodigoLoja);
            return ObtemTiposDeDadosPorData(CodigoLoja);
        }

        private static List<TipoDadoEnum> _tiposDadosSincGlobal = null;

        /// <summary>
        /// Built on first read and reused afterwards; since enum members do not change, every build
        /// yields the same list.
        /// </summary>
        private static List<TipoDadoEnum> ObtemTiposDeDadosSincGlobal
        {
            get
            {
                if (_tiposDadosSincGlobal == null)
                {
                    // Busca os campos que possuem o atributo [SincGlobalAttribute]
                    var attributeType = typeof(SincGlobalAttribute);
                    // An enum's public static fields are its members, so this keeps each member
                    // marked with SincGlobalAttribute, read without inheritance.
                    List<TipoDadoEnum> tipos = typeof(TipoDadoEnum)
                        .GetFields(BindingFlags.Public | BindingFlags.Static)
                        .Where(o => o.IsDefined(attributeType, false))
                        .Select(o => (TipoDadoEnum)o.GetValue(null))
                        .ToList();
                    _tiposDadosSincGlobal = tipos;
                }
                return _tiposDadosSincGlobal;
            }
        }

        /// <summary>
        /// Returns the cached send date for the store and type. When either is not cached it
        /// returns now, so only a change dated later than this moment would be seen as newer.
        /// </summary>
        public static DateTime ObtemDataTipoCadastro(int CodigoLoja, int tipoDado)
        {
            DateTime data = DateTime.Now;
            lock (_htLojaTipoDadosCacheLock)
            {
                if (htLojaTipoDadosCache.ContainsKey(CodigoLoja))
                {
                    var htTipoData = htLojaTipoDadosCache[CodigoLoja];
                    if (htTipoData != null)
                    {
                        if (htTipoData.ContainsKey(tipoDado))
                        {
                            data = Convert.ToDateTime(htTipoData[tipoDado]);
                        }
                    }
                }
            }

            return data;
        }

        /*
         * Método para obter todos os cadastros (com data de atualização) via consulta referente a loja.
        */
        private static Dictionary<int, DateTime> ObtemUltimaDataAtualizacaoCadastros(int CodigoLoja)
        {
            // A query on the store's own database. A null table yields an empty map, and a
            // repeated TPD_DADO value makes ToDictionary throw ArgumentException.
            using (MetodosBD metodosBD = new MetodosBD(CodigoLoja))
            {
                DataTable dt = metodosBD.ObtemUltimaAtualizacaoCadastros(false);
                if (dt != null)
                {
                    var htCadastrosLoja = dt.AsEnumerable().ToDictionary(
                        row => row.Field<int>("TPD_DADO"), //key: codigo tipo dado cadastro
                        row => row.Field<DateTime>("DT_ULTIMA_ALTERACAO") //value: data de atualizacao do cadastro
                    );
                    return htCadastrosLoja;
                }
            }
            return new Dictionary<int, DateTime>(); //empty
        }

        /// <summary>
        /// The store's configuration date is read with false and the headquarters' with true, and
        /// the later of the two is returned. For example, store 10:00 and headquarters 11:30 gives
        /// 11:30; with no rows in either, MinValue is returned.
        /// </summary>
        private static DateTime ObtemUltimaAtualizacaoConfiguracao(int CodigoLoja)
        {
            //Pega configuracao da loja e da matriz (mantendo a mais atualizada)
            DateTime dtLoja = DateTime.MinValue;
            using (MetodosBD metodosBD = new MetodosBD(CodigoLoja))
            {
                DataTable dt = metodosBD.ObtemUltimaAtualizacaoConfiguracao(false); //Obtem configuracao da loja
                if (dt != null && dt.Rows.Count > 0)
                {
                    dtLoja = Metodos.DBNullAsDateTime(dt.Rows[0]["DT_ULTIMA_ALTERACAO"]);
                }
            }
            DateTime dtMatriz = DateTime.MinValue;
            using (MetodosBD metodosBD = new MetodosBD(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                DataTable dt = metodosBD.ObtemUltimaAtualizacaoConfiguracao(true); //Obtem configuracao da matriz
                if (dt != null && dt.Rows.Count > 0)
                {
                    dtMatriz = Metodos.DBNullAsDateTime(dt.Rows[0]["DT_ULTIMA_ALTERACAO"]);
                }
            }
            //Retorna a mais atualizada
            if (dtMatriz > dtLoja)
            {
                return dtMatriz;
            }
            return dtLoja;
        }

        public static IEnumerable<AbstractTO> ObtemTiposDeDadosPorData(int CodigoLoja)
        {
            var tipos = ObtemTiposDeDadosSincGlobal;

            var lstCadastrosLoja = ObtemUltimaDataAtualizacaoCadastros(CodigoLoja);

            //Adiciona configuracao
            var dataConfiguracao = ObtemUltimaAtualizacaoConfiguracao(CodigoLoja);
            // Key 26 carries the configuration date next to the table's types; Add throws if the
            // table query already returned a row with that key.
            lstCadastrosLoja.Add(26, dataConfiguracao);

            // The body runs lazily, only as the caller enumerates; the ToList in
            // SincronizaDadosDasLojas forces it within the parallel iteration.
            foreach (var tipo in tipos)
            {
                int index = (int)tipo;
                // A type found in the store's table is sent only when its change date is later
                // than the cached date. For example, a change at 09:00 against a cache of MinValue
                // is sent, but the same change against a cache of 10:00 is not.
                if (lstCadastrosLoja.ContainsKey(index))
                {
                    DateTime data = lstCadastrosLoja[index];
                    if (data > ObtemDataTipoCadastro(CodigoLoja, index))
                    {
                        var tipoDadoRetorno = tipo;
                        var tipoDadoTO = new TipoDadoTO { Codigo = ((int)tipoDadoRetorno).ToString(), Descricao = TraducaoAlnolor.TraduzTagCache(LeitorAtributo.RecuperaTraducaoTagAttribute(tipoDadoRetorno).ToString()) };
                        yield return tipoDadoTO;
                    }
                }
                else
                {
                    // caso algum tipo não exista na tabela, então verifica se a configuração mudou
                    var tipoDadoRetorno = tipo;
                    EnvioNaConfiguracao attr = LeitorAtributoMGV.ObtemAtributoPeloTipo<EnvioNaConfiguracao>(tipoDadoRetorno);
                    // Key 26 was added above, so this check depends only on the attribute. Types
                    // that are sent with the configuration follow the configuration's date instead
                    // of their own.
                    if (attr != null && attr.EnviadoNaConfiguracao && lstCadastrosLoja.ContainsKey(26))
                    {
                        DateTime data = lstCadastrosLoja[26];
                        if (data > ObtemDataTipoCadastro(CodigoLoja, 26))
                        {
                            var tipoDadoTO = new TipoDadoTO { Codigo = ((int)tipoDadoRetorno).ToString(), Descricao = TraducaoAlnolor.TraduzTagCache(LeitorAtributo.RecuperaTraducaoTagAttribute(tipoDadoRetorno).ToString()) };
                            yield return tipoDadoTO;
                        }
                    }
                    else //atualiza
                    {
                        // A type missing from the table and not marked as sent with the
                        // configuration is selected on every run.
                        var tipoDadoTO = new TipoDadoTO { Codigo = ((int)tipoDadoRetorno).ToString(), Descricao = TraducaoAlnolor.TraduzTagCache(LeitorAtributo.RecuperaTraducaoTagAttribute(tipoDadoRetorno).ToString()) };
                        yield return tipoDadoTO;
                    }
                }
            }
        }

        /// <summary>
        /// Returns every tagged type regardless of dates and leaves the date cache untouched.
        /// </summary>
        public static IEnumerable<AbstractTO> ObtemTiposDeDados()
        {
            var tipos = ObtemTiposDeDadosSincGlobal;
            foreach (var tipo in tipos)
            {
                var tipoDadoRetorno = tipo;
                var tipoDadoTO = new TipoDadoTO { Codigo = ((int)tipoDadoRetorno).ToString(), Descricao = TraducaoAlnolor.TraduzTagCache(LeitorAtributo.RecuperaTraducaoTagAttribute(tipoDadoRetorno).ToString()) };
                yield return tipoDadoTO;
            }
        }

        /// <summary>
        /// Only a store's first visit adds it; later calls keep the dates already stored for it.
        /// </summary>
        public static void AddLojaEmCache(int CodigoLoja)
        {
            lock (_htLojaTipoDadosCacheLock)
            {
                if (!htLojaTipoDadosCache.ContainsKey(CodigoLoja))
                {
                    IDictionary<int, DateTime> htTiposDado = new Dictionary<int, DateTime>();
                    var tipos = ObtemTiposDeDadosSincGlobal;
                    foreach (var tipo in tipos)
                    {
                        htTiposDado.Add((int)tipo, DateTime.MinValue);
                    }
                    htLojaTipoDadosCache.Add(CodigoLoja, htTiposDado);
                }
            }
        }

        /// <summary>
        /// Every type of the store is set to now, including types not selected on this run. A store
        /// never added to the cache, as after only manual runs, is left unchanged.
        /// </summary>
        public static void AtualizaDataLoja(int CodigoLoja)
        {
            lock (_htLojaTipoDadosCacheLock)
            {
                if (htLojaTipoDadosCache.ContainsKey(CodigoLoja))
                {
                    IDictionary<int, DateTime> htTiposDado = htLojaTipoDadosCache[CodigoLoja];
                    foreach (var key in htTiposDado.Keys.ToList())
                    {
                        htTiposDado[key] = DateTime.Now;
                    }
                }
            }
        }

        internal static class CONSTANTES
        {
            /// <summary>
            /// Translation tag key passed to TraduzTagCache; the translated text is then formatted
            /// with the store code as its argument.
            /// </summary>
            public const int NAO_FOI_POSSIVEL_ESTABELECER_CONEXAO = 119712;
        }
    }
}
