using System;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    /// <summary>
    /// Feedback that marks a latency record as sent to the cloud.
    /// </summary>
    public class ConteudoFeedbackEnvioLatencia : ConteudoFeedbackGuardian
    {
        long _idLatencia;
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue. The DateTimeKind is not fixed by
        /// this type.
        /// </summary>
        DateTime _dataEnvioCloud;

        /// <summary>
        /// Registro de latência a ser atualizado
        /// </summary>
        public long IdLatencia { get => _idLatencia; set => _idLatencia = value; }
        
        /// <summary>
        /// Data/hora em que o registro foi enviado ao zalvivik cloud
        /// </summary>
        public DateTime DataEnvioCloud { get => _dataEnvioCloud; set => _dataEnvioCloud = value; }
        }
}
