namespace Alnolor.MGV6.Formularios.Controles.VOs
{
    /// <summary>
    /// Value Object que armazena os atributos dos itens da combo box.
    /// </summary>
    public class ItemComboBoxVO
    {
        private object FTexto;
        private object FValor;

        /// <summary>
        /// Texto a ser exibido na combo box.
        /// </summary>
        public object Texto
        {
            get { return FTexto; }
            set { FTexto = value; }
        }

        /// <summary>
        /// Valor a ser mantido pelo item da combobonx.
        /// </summary>
        public object Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        public ItemComboBoxVO(string texto, object valor)
        {
            Texto = texto;
            Valor = valor;

        }
    }
}
