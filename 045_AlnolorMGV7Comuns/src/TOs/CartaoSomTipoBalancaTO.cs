/*
 * Links a scale type code to a sound card code and carries the sound card's description, which
 * also serves as DescricaoTO.
 */
namespace Alnolor.MGV7.Comuns.TOs {
    public class CartaoSomTipoBalancaTO : AbstractTO {
        public CartaoSomTipoBalancaTO() {
        }

        private int FCodigoTipoBal = 0;
        public int CodigoTipoBal {
            get { return FCodigoTipoBal; }
            set { FCodigoTipoBal = value; }
        }

        private int FCodigoCartaoSom = 0;
        public int CodigoCartaoSom {
            get { return FCodigoCartaoSom; }
            set { FCodigoCartaoSom = value; }
        }

        private string FDescricaoCartaoSom = string.Empty;
        public string DescricaoCartaoSom {
            get { return FDescricaoCartaoSom; }
            set { FDescricaoCartaoSom = value; }
        }

        /// <summary>
        /// Returns DescricaoCartaoSom, so it follows every change to that property; both codes
        /// start at 0 until they are set.
        /// </summary>
        public override string DescricaoTO {
            get { return FDescricaoCartaoSom; }
        }
    }
}
