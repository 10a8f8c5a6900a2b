namespace cloud.zalvivik.comuns.Basis.Formulario
{
    /// <summary>
    /// Carries a display text and a value together for a selection item. Both are typed object, so
    /// callers cast them when reading.
    /// </summary>
    public class ItemTraducao
    {
        // Usado em Selects que aceitem mais de um valor. Apenas transfere valores do Banco para o ViewModel / da 
        //Exibição para o ViewModel.

        public ItemTraducao(string texto, object valor)
        {
            
            Texto = texto;
            Valor = valor;
        }

        private object _texto;
        public object Texto
        {
            get { return _texto; }
            set { _texto = value; }
        }

        private object _valor;
        public  object Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

    }




}
