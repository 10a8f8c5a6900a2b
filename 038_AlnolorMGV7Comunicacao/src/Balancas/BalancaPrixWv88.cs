using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    /// <summary>
    /// Implementacao da Balanca Prix 5 Plus 3R
    /// </summary>
    public class BalancaPrixWv88 : BalancaPrix5PlusV88
    {
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public BalancaPrixWv88()
            : base()
        {
            //5Plus 3R
            DivisorPesoBalanca = 100;
        }
    }
}
