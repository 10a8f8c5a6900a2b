namespace Alnolor.Componentes.Logger
{
    /// <summary>
    /// Classe abstrata que representa a entidade de envio de logs par o serviço
    /// </summary>
    public abstract class LogAppAbstrato
    {
        /// <summary>
        /// Construtor da classe
        /// </summary>
        protected LogAppAbstrato()
        {
        }
    }
}
