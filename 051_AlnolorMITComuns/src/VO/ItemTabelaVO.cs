/*
 * Wraps a single ItemVO as a PadraoVO; Item stays null until assigned.
 */
namespace Alnolor.MIT.Comuns.VO
{
    public class ItemTabelaVO : PadraoVO
    {
        private ItemVO _Item;

        public ItemVO Item
        {
            get { return _Item; }
            set { _Item = value; }
        }

    }
}
