/*
 * Declares lookup of an AppsMGV7TO by integer code, with the current one held in AppsMGV7.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IAppsMGV7Negocio : IAbstractNegocio
    {
        AppsMGV7TO AppsMGV7 { get; set; }
        AppsMGV7TO SelecionaPorCodigo(int codigo);
    }
}
