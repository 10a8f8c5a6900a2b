using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Delegate para informar erros retornados pela impressora.
    /// 
    ///Erros comuns:
    /// * ErroDaImpressora
    /// * PapelInsuficiente
    /// * FitaInsuficiente
    /// * ErroDesconhecido
    /// </summary>
    /// <param name="sender">
    /// Quem chamou este evento.
    /// </param>
    /// <param name="e">
    /// Tipo do erro e dados da excessão.
    /// </param>
    public delegate void ErroImpressoraEventHandler(object sender, ErroImpressaoEventArgs e);
    /// <summary>
    /// Classe que guarda as informações do erro da impressora.
    /// </summary>
    public class ErroImpressaoEventArgs : EventArgs
    {
        /// <summary>
        /// Without a value being set, this holds the default ProblemaDoImpressor.
        /// </summary>
        private ProblemaDoImpressor _tipoErro;

        /// <summary>
        /// Construtor da classe ErroImpressaoEventArgs.
        /// </summary>
        public ErroImpressaoEventArgs()
        {
        }

        /// <summary>
        /// Variavel que guarda que tipo de erro ocorreu na impressora.
        /// </summary>
        public ProblemaDoImpressor tipoErro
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
    }
}
