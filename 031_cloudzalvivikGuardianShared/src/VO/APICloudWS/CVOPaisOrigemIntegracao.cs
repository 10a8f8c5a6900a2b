/*
 * Wraps a country name for person integration payloads. The empty constructor leaves Descricao
 * null.
 */
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOPaisOrigemIntegracao
    {
        #region Propriedades

        [DataMember]
        [SwaggerSchema(Description = "Nome do País, valor padrão caso não preenchido = Brasil.")]
        public String Descricao { get; set; }
        #endregion

        #region Construtor
        public CVOPaisOrigemIntegracao()
        {
        }
        #endregion
    }
}
