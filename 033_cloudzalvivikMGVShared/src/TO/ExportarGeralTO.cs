namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// General export choice between every item and one specific item.
    /// </summary>
    public class ExportarGeralTO
    {
        public ExportarGeralTO()
        {
        }

        /// <summary>
        /// Nothing couples this flag to Item. A true flag alongside a non-null Item is accepted as
        /// is.
        /// </summary>
        public bool TodosItens
        {
            get
            {
                return _todosItens;
            }

            set
            {
                _todosItens = value;
            }
        }

        public ItemTO Item
        {
            get
            {
                return _item;
            }

            set
            {
                _item = value;
            }
        }

        private bool _todosItens;
        private ItemTO _item;
    }
}
