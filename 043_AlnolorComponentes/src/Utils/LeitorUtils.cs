using Alnolor.Componentes.MCA;

namespace Alnolor.Componentes.Utils
{
    /// <summary>
    /// Classe contendo utilitários mais simples e "corrigidos" para serem utilizados na Care.
    /// </summary>
    public class LeitorUtils
    {
        #region Construtores.

        public LeitorUtils()
        {
        }
        #endregion

        /// <summary>
        /// Traduz as informações vindo do leitor físico para o enum utilizado em vários fontes C#.
        /// Retorna Desligado caso o código seja enviado de forma incorreta.
        /// </summary>
        /// <param name="valorLeitorParaMCA"></param>
        /// <returns></returns>
        public static ModeloLeitorEthernet TrataLeitorRecebido(string valorLeitorParaMCA)
        {
            int valorLeitor = -1;
            ModeloLeitorEthernet valorRetorno = ModeloLeitorEthernet.Desligado;

            // Text that is not a number leaves valorLeitor at 0, so it maps to enum value 0, not
            // to the string lookup.
            int.TryParse(valorLeitorParaMCA, out valorLeitor);
                     
            // Values 0 to 9 are cast straight to the enum; other numbers go to the string
            // equivalence table.
            if (valorLeitor >= 0 && valorLeitor < 10)
            {
                valorRetorno = (ModeloLeitorEthernet)valorLeitor;
            }
            else
            {
                // When the key is missing, TryGetValue sets the default enum value, not
                // necessarily Desligado.
                ModeloLeitorEthernetConstantesEquivalentes.ModeloLeitorEthernetEnumPelaStringEquivalente.TryGetValue(valorLeitorParaMCA, out valorRetorno);
            }
            return valorRetorno;
        }
    }
}
