using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alnolor.Componentes.Atributos.ProvedoresValidacao
{
    /// <summary>
    /// Base for field validators. Valida checks finished text, and ValidaEntrada returns the new
    /// text after one keystroke.
    /// </summary>
    public abstract class AbstractProvedorValidacao  : Component
    {
        /// <summary>
        /// Vai indicar se o backspace deve ou não ser tratado como qualquer outro caractere, ou se deverá excluir a mascara que foi plotada.
        /// </summary>
        private Boolean _trataBackspace = false;


        protected AbstractProvedorValidacao()
        {
        }

        /// <summary>
        /// The default accepts everything.
        /// </summary>
        public virtual Boolean Valida(string texto)
        {
            return true;
        }

        /// <summary>
        /// The default appends the character and ignores the index.
        /// </summary>
        public virtual String ValidaEntrada(string texto, char novoCaractere, int indice)
        {
            return texto + novoCaractere;
        }

        /// <summary>
        /// False means backspace is treated like any other character rather than removing mask
        /// characters.
        /// </summary>
        public virtual Boolean TrataBackspace
        {
            get { return _trataBackspace; }
        }
    }
}
