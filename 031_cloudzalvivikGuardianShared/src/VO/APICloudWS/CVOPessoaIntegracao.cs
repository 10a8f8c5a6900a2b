/*
 * Extends the shared person payload with a country of origin, which the base's Cpf description
 * uses to decide whether a CPF is required.
 */
#region Import

using Swashbuckle.AspNetCore.Annotations;
using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOPessoaIntegracao : CVOPessoaIntegracaoBase
    {
        #region Atributos de Serialização
        [DataMember]
        [SwaggerSchema(Description = "País de origem da Pessoa.")]
        public CVOPaisOrigemIntegracao PaisOrigem { get; set; }

        /// <summary>
        /// Arquivos and Emissor carry no access modifier, so they are private and reachable only
        /// inside this class.
        /// </summary>
        [SwaggerSchema(Description = "Arquivos da Pessoa motorista.")]
        List<CVOArquivosIntegracao> Arquivos { get; set; }

        [SwaggerSchema(Description = "Emissor da Pessoa visitante.")]
        CVOEmissor Emissor { get; set; }

        #endregion

        #region Construtores
        public CVOPessoaIntegracao()
        {
        }
        #endregion
    }
}
