using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Values start at 1, so zero is not a data type. Each one has a title tag from 6907 to 6909.
    /// </summary>
    public enum EnumTipoDadoAnonimizacaoGuardian
    {
        /// <summary>
        /// Dado dos campos da pessoa
        /// </summary>
        [TraducaoTituloTag(6907)]
        Pessoa = 1,

        /// <summary>
        /// Dado dos campos da transportadora.
        /// </summary>
        [TraducaoTituloTag(6908)]
        Transportadora = 2,

        /// <summary>
        /// Dado dos campos do emissor.
        /// </summary>
        [TraducaoTituloTag(6909)]
        Emissor = 3
    }
}
