/*
 * Describes one table that can be cleaned: its physical name, translated label, a tag, an optional
 * log event, a cleanup condition and a day count. DescricaoTO returns the translated label, which
 * starts empty rather than null.
 */
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class TabelasParaLimpezaTO : AbstractTO
    {
        private string FNomeFisicoTabela = string.Empty;
        private string FDescricaoTraduzida = string.Empty;
        private int FTag = 0;

        public string NomeFisicoTabela
        {
            get { return FNomeFisicoTabela; }
            set { FNomeFisicoTabela = value; }
        }

        public string DescricaoTraduzida
        {
            get { return FDescricaoTraduzida; }
            set { FDescricaoTraduzida = value; }
        }

        public int Tag
        {
            get { return FTag; }
            set { FTag = value; }
        }

        /// <summary>
        /// Nullable, so null means no log event is set for this table.
        /// </summary>
        public EventosLogEnumP10? EventoParaLog { set; get; }


        public override string DescricaoTO
        {
            get
            {
                return FDescricaoTraduzida;
            }
        }

        public string CondicaoLimpeza { get; set; }

        /// <summary>
        /// Plain int with no range check; zero or negative values are stored as given.
        /// </summary>
        public int DiasAntesDeApagar { get; set; }
    }
}
