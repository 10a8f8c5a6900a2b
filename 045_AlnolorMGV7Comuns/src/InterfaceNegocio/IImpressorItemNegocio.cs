/*
 * Declares a link between an impressor code and an item code, with a parameterless ValidaSalvar.
 */
namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IImpressorItemNegocio : IAbstractNegocio
    {
        int CodImpressor { get; set; }
        int CodItem { get; set; }

        void ValidaSalvar();
    }
}
