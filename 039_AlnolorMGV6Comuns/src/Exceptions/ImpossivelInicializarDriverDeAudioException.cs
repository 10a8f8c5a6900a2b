using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando não for possível inicializar o driver de áudio.
    /// </summary>
    public class ImpossivelInicializarDriverDeAudioException :ApplicationException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="ImpossivelInicializarDriverDeAudioException"/>.
        /// </summary>        
        public ImpossivelInicializarDriverDeAudioException()
        {
        }
    }
}
