using System;
using Alnolor.MIT.Comuns.Implementation;

namespace Alnolor.MIT.Comuns.TO
{
    /// <summary>
    /// Representa o retorno de uma ação na fila de atendimento
    /// </summary>
    public class FBFilaAtendimentoMITTO : ConteudoFeedbackMIT
    {
        /// <summary>
        /// Atrasar and Desistir are independent flags; nothing here stops both being true.
        /// </summary>
        public Boolean Atrasar { get; set; }
        public Boolean Desistir { get; set; }
        public String Hash { get; set; }
    }
}
