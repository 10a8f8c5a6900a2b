/*
 * Holds process-wide settings and a per-store cache shared by the services: the common data
 * folder, limits, the ThreadsRunning flag that ends the waiting loops in SegurancaIntegracao, and
 * one StoreInfo per subscription and store pair.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.Enum;

namespace TALNEVAN.MGV.Integracao.Arquivos.Services
{
    public static class StaticData
    {
        public static string AreaSalvacaoDadosComum { get; set; }

        public const int MAX_IMPORTACOES_SIMULTANEAS = 5;
        public const int MAX_PASTAS_PARA_DECRIPTO = 10;

        public static bool ThreadsRunning { get; set; } = true;

        private static ConcurrentDictionary<string, StoreInfo> informacaoLojas = new ConcurrentDictionary<string, StoreInfo>();
        /// <summary>
        /// The key is the subscription and store joined by an underscore, so 12 and 3 give 12_3.
        /// The first call stores an empty StoreInfo whose properties stay null until set, and later
        /// calls return that same instance.
        /// </summary>
        public static StoreInfo InformacaoLoja(int assinatura, int numeroUnidadeNegocio)
        {
            string key = $"{assinatura}_{numeroUnidadeNegocio}";

            return informacaoLojas.GetOrAdd(key, new StoreInfo());
        }

        public static object lockTotalImportacoesEmAndamento = new object();
        public static int TotalImportacoesEmAndamento = 0;
    }

    //Tipos de informações que precisam estar em memória para cada assinatura
    public class StoreInfo
    {
        public PoliticaSegurancaTO PoliticaSeguranca { get; set; }

        public ConfiguracaoAplicacaoTO ConfiguracaoAplicacao { get; set; }

        public Dictionary<EnumTipoDado, bool> ListaIgnorar { get; set; }

    }
}
