namespace cloud.zalvivik.comuns.Enums
{
    using System.Reflection;
    using portable.Traducao;

    /// <summary>EnumMesAbreviado</summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum EnumMesAbreviado
    {
        /// <summary>Janeiro</summary>
        Jan = 1,

        /// <summary>Fevereiro</summary>
        Fev = 2,

        /// <summary>Março</summary>
        Mar = 3,

        /// <summary>Abril</summary>
        Abr = 4,

        /// <summary>Maio</summary>
        Mai = 5,

        /// <summary>Junho</summary>
        Jun = 6,

        /// <summary>Julho</summary>
        Jul = 7,

        /// <summary>Agosto</summary>
        Ago = 8,

        /// <summary>Setembro</summary>
        Set = 9,

        /// <summary>Outubro</summary>
        Out = 10,

        /// <summary>Novembro</summary>
        Nov = 11,

        /// <summary>Dezembro</summary>
        Dez = 12
    }
}
