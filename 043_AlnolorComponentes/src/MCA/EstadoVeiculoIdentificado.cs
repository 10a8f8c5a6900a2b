/*
 * Which side, if any, identified the vehicle: none 0, side A 1, side B 2.
 */
namespace Alnolor.Componentes.MCA
{
    public enum EstadoVeiculoIdentificado
    {
        NaoIdentificado = 0,
        IdentificadoLadoA = 1,
        IdentificadoLadoB = 2
    }
}
