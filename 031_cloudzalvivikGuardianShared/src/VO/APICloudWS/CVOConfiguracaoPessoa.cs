/*
 * Extends the base request configuration, which supplies the return URL, with one flag asking for
 * the photo background to be removed. The flag is false unless set.
 */
using cloud.zalvivik.Guardian.Shared.VO.VOsBase;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOConfiguracaoPessoa : CVOConfiguracao
    {
        private bool _removerFundoFoto;

        public CVOConfiguracaoPessoa() : base() { }

        [DataMember]
        [SwaggerSchema(Description = "Flag para definir se deve remover o fundo da foto")]
        public bool RemoverFundoFoto
        {
            get => _removerFundoFoto;
            set => _removerFundoFoto = value;
        }
    }
}
