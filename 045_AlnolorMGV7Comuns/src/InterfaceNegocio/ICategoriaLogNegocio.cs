using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Delecração de Metódos para os Negócios da Entidade CategoriaLog
    /// </summary>
	public interface ICategoriaLogNegocio: IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        /// <summary>
        /// Holds a VO, where the other contracts hold a TO.
        /// </summary>
        CategoriaLogVO FCategoriaLogVO { get; set; }

        /// <summary>
        /// Builds the default instance.
        /// </summary>
        CategoriaLogVO ValorPadrao();
    }
}
