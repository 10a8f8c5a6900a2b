using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    /// <summary>
    /// Implementacao da Balanca Prix 5 V8.9
    /// </summary>
    public class BalancaPrixWv89 : BalancaPrix5V89
    {
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public BalancaPrixWv89()
            : base()
        {
            //5R
            DivisorPesoBalanca = 100;
        }
    }
}
