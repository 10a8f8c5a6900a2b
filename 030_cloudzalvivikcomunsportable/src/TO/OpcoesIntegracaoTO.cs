using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    #region Classe OpcoesIntegracaoTO

    /// <summary>
    /// Classe referente as opções de integração com o servidor ZALVIVIK
    /// </summary>
    public class OpcoesIntegracaoTO
    {
        /// <summary>
        /// Verifica se deve solicitar a integração dos dados de manutenção
        /// </summary>
        public bool Manutencao { get; set; } = true;

        /// <summary>
        /// Verifica se deve solicitar a integração de alertas
        /// </summary>
        public bool Alertas { get; set; } = true;

        /// <summary>
        /// Verifica se deve solicitar a integração de operações sintetizadas
        /// </summary>
        public bool OperacoesSintetizadas { get; set; } = true;

        /// <summary>
        /// Verifica se deve solicitar a integração de operações on line
        /// </summary>
        public bool OperacoesOnLine { get; set; } = true;

        /// <summary>
        /// Verifica se deve solicitar a integração de informações de tempo real
        /// </summary>
        public bool TempoReal { get; set; } = false;
    }

    #endregion Classe OpcoesIntegracaoTO
}
