using System;

namespace Alnolor.MIT.Comuns.TO
{
    /// <summary>
    /// Representa os dados da alteração das posições a serem avisadas
    /// </summary>
    public class AlertaMITTO
    {
        public Boolean AlertaAtivo { get; set; }
        /// <summary>
        /// Posicoes is held as one string; this class does not interpret it.
        /// </summary>
        public String Posicoes { get; set; }
    }
}
