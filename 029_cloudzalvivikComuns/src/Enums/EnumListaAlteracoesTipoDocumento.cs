namespace cloud.zalvivik.comuns.Enums
{
    using cloud.zalvivik.comuns.portable.Traducao;

    /// <summary>Enum EnumListaAlteracoesTipoDocumento</summary>
    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumListaAlteracoesTipoDocumento
    {
        /// <summary>PMC</summary>
        [TraducaoTag(7551)]
        PMC = 7551,

        /// <summary>Issue</summary>
        [TraducaoTag(7552)]
        Issue = 7552,

        /// <summary>Especificação de Produto</summary>
        [TraducaoTag(7553)]
        EP = 7553,

        /// <summary>Email</summary>
        [TraducaoTag(794)]
        Email = 794
    }

}
