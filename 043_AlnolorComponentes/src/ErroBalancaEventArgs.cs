using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Delegate para informar erros topados na balança.
    /// Erros comuns:
    /// * ErroQueueFull
    /// * ErroQueueEmpty.
    /// </summary>
    /// <param name="sender">
    /// Quem chamou este evento.
    /// </param>
    /// <param name="e">
    /// Tipo do erro e a exceção caso tenha.
    /// </param>
    public delegate void ErroBalancaEventHandler(object sender, ErroBalancaEventArgs e);
    /// <summary>
    /// Classe que carrega as informações de erro que são enviadas no Evento que fica invocado na balança.
    /// </summary>
    public class ErroBalancaEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to the first ProblemaNaBalanca value until it is set.
        /// </summary>
        private ProblemaNaBalanca _tipoErro;
        /// <summary>
        /// Null when the error did not come from an exception.
        /// </summary>
        private Exception _excecaoGerada;

        /// <summary>
        /// Construtor da classe ErroBalancaEventArgs.
        /// </summary>
        public ErroBalancaEventArgs()
        {
        }

        /// <summary>
        /// Retorna o tipo de erro que a balança encontrou.
        /// </summary>
        public ProblemaNaBalanca tipoErro
        {
            get
            {
                return this._tipoErro;
            }
            set
            {
                this._tipoErro = value;
            }
        }

        /// <summary>
        /// Retorna o tipo da exceção que a balança encontrou.
        /// </summary>
        public Exception ExcecaoGerada
        {
            get
            {
                return this._excecaoGerada;
            }
            set
            {
                this._excecaoGerada = value;
            }
        }
    }
}
