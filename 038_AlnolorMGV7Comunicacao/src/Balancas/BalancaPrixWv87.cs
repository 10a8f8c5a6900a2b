using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    /// <summary>
    /// Implementacao da Balanca Prix 4U LC
    /// </summary>
    public class BalancaPrixWv87 : BalancaPrix5PlusLC
    {
        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public BalancaPrixWv87()
            : base()
        {
            //4U.LC
            DivisorPesoBalanca = 100;
        }
    }
}
