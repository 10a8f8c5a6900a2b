using System;

namespace Alnolor.Componentes.Enum
{
    /// <summary>
    /// Esta classe criada para ser utilizada em conjunto com alguns objetos e serve para adicionar
    /// atributos a essas classes.
    /// </summary>
    public class TraducaoAlertaDosador : Attribute
    {
        private string _ValorTAG;

        /// <summary>
        /// Inseri no objeto as informações de qual o nome da TAG está identificada no XML e vincula ela
        /// ao atributo da classe para prosseguir utilizando.
        /// </summary>
        /// <param name="TAG">
        /// Nome da TAG.
        /// </param>
        public TraducaoAlertaDosador(string TAG)
        {
            // Goes through the property setter; no check is made, so null or empty tags are
            // accepted.
            this.ValorTAG = TAG;
        }

        /// <summary>
        /// Nome do atributo que será utilizado em toda a classe.
        /// </summary>
        public string ValorTAG
        {
            get { return this._ValorTAG; }
            set { this._ValorTAG = value; }
        }
    }

    /// <summary>
    /// Essa classe traz o estado em string do dosador.
    /// </summary>
    public class TraducaoEstadoDosador : Attribute
    {
        private string _ValorTAG;
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="TAG">TAG do formato string.</param>
        public TraducaoEstadoDosador(string TAG)
        {
            // Stores the tag used to translate the dispenser state; no check is made.
            this.ValorTAG = TAG;
        }

        /// <summary>
        /// Nome do atributo que será utilizado em toda a classe.
        /// </summary>
        public string ValorTAG
        {
            get { return this._ValorTAG; }
            set { this._ValorTAG = value; }
        }
    }
}
