using System;
using Alnolor.MIT.Comuns.Implementation;

namespace Alnolor.MIT.Comuns.TO
{
    /// <summary>
    /// Representa os dados da alteração das posições a serem avisadas
    /// </summary>
    public class FBAlertaPosicoesMITTO : ConteudoFeedbackMIT
    {
        /// <summary>
        /// Sucesso defaults to false, so an unset result reads as failure.
        /// </summary>
        public Boolean Sucesso { get; set; }

    }
}
