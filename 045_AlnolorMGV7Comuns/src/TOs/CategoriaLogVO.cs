/*
 * Describes one log category: a description and its translated form, a numeric tag, whether its
 * messages are shown, and a retention count. DescricaoTO reports the untranslated Descricao, not
 * DescricaoTraduzida.
 */
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs {
    public class CategoriaLogVO : AbstractTO {
        public CategoriaLogVO() {
        }

        private string FDescricaoTraduzida = string.Empty;

        public string DescricaoTraduzida {
            get { return FDescricaoTraduzida; }
            set { FDescricaoTraduzida = value; }
        }

        private string FDescricao = string.Empty;
        public string Descricao {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        private int FTagDescricao = 0;
        public int TagDescricao {
            get { return FTagDescricao; }
            set { FTagDescricao = value; }
        }

        /// <summary>
        /// New categories show their messages unless a caller turns ExibeMsg off.
        /// </summary>
        private bool FExibeMsg = true;
        public bool ExibeMsg {
            get { return FExibeMsg; }
            set { FExibeMsg = value; }
        }

        /// <summary>
        /// Each new instance starts at 30; no range check is applied, so zero or negative values
        /// are stored as given.
        /// </summary>
        private int FQtdeDiasAntesApagar = 30;
        public int QtdeDiasAntesApagar {
            get { return FQtdeDiasAntesApagar; }
            set { FQtdeDiasAntesApagar = value; }
        }

        public override string DescricaoTO {
            get { return Descricao; }
        }
    }
}
