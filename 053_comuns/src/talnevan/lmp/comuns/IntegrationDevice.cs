using Newtonsoft.Json;
using cloud.zalvivik.comuns.portable.TO;
using talnevan.lmp.comuns.TOs;


namespace talnevan.lmp.comuns
{
    /// <summary>
    /// <see cref="ConfigIntegracaoTO"/> com os dados extended.
    /// </summary>
    public sealed class IntegrationDevice
    {
        /// <inheritdoc cref="ConfigIntegracaoTO.Id"/>
        public int Id { get; set; }

        /// <inheritdoc cref="ConfigIntegracaoTO.AssinaturaId"/>
        public int AssinaturaId { get; set; }

        /// <inheritdoc cref="ConfigIntegracaoTO.Descricao"/>
        public string Descricao { get; set; }

        /// <inheritdoc cref="ConfigIntegracaoTO.Estado"/>
        public bool Estado { get; set; }

        /// <inheritdoc cref="ConfigIntegracaoTO.DispositivoId"/>
        public int DispositivoId { get; set; }

        /// <inheritdoc cref="ConfigIntegracaoTO.OpcoesIntegracao"/>
        public string OpcoesIntegracao { get; set; }

        /// <inheritdoc cref="ConfigIntegracaoTO.ProdutoTALNEVANId"/>
        public int ProdutoTALNEVANId { get; set; }

        /// <inheritdoc cref="ConfigIntegracaoTO.ProdutoTALNEVANDescricao"/>
        public string ProdutoTALNEVANDescricao { get; set; }

        /// <inheritdoc cref="ConfigIntegracaoTO.Dispositivo_ID"/>
        public string Dispositivo_ID { get; set; }

        /// <inheritdoc cref="ConfigIntegracaoTO.Chave"/>
        public string Chave { get; set; }

        /// <inheritdoc cref="ConfigIntegracaoTO.CfgIntegracaoExtended"/>
        public string CfgIntegracaoExtended { get; set; }

        /// <summary>
        /// Retorna o campo <see cref="CfgIntegracaoExtended"/> convertido para um objeto do tipo <see cref="IntegrationSettings"/>
        /// </summary>
        /// <returns>Objeto do tipo <see cref="IntegrationSettings"/></returns>
        internal IntegrationSettings GetExtendedConfig()
        {
            // A null field gives a default-constructed object, so callers never receive null for a
            // missing value. Malformed JSON is not caught here, and the Newtonsoft.Json exception
            // reaches the caller.
            if (CfgIntegracaoExtended == null) return new IntegrationSettings();

            // A new object is built from the stored JSON on every call. Changes made to the
            // returned instance are not written back to CfgIntegracaoExtended.
            return JsonConvert.DeserializeObject<IntegrationSettings>(CfgIntegracaoExtended);
        }

        /// <summary>
        /// Retorna o campo <see cref="OpcoesIntegracao"/> convertido para um objeto do tipo <see cref="OpcoesIntegracaoTO"/>
        /// </summary>
        /// <returns>Objeto do tipo <see cref="OpcoesIntegracaoTO"/></returns>
        internal OpcoesIntegracaoTO GetIntegrationOptions()
        {
            // Same rule as GetExtendedConfig: a null field yields new OpcoesIntegracaoTO(), and
            // invalid JSON throws to the caller.
            if (OpcoesIntegracao == null) return new OpcoesIntegracaoTO();

            return JsonConvert.DeserializeObject<OpcoesIntegracaoTO>(OpcoesIntegracao);
        }


    }
}
