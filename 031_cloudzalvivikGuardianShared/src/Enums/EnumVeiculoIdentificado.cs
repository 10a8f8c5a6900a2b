using System;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enum que indica se o veiculo foi identificado.
    /// </summary>
    public enum EnumVeiculoIdentificado
    {
        /// <summary>
        /// O veiculo não foi identificado.
        /// </summary>
        NaoIdentificado = 0,

        /// <summary>
        /// O veiculo foi identificado e o ticket de pesagem está aguardando ser liberado para pesagem.
        /// </summary>
        Identificado = 1
    }
}
