namespace cloud.zalvivik.comuns.Enums
{
    using cloud.zalvivik.comuns.portable.Traducao;
    using System.ComponentModel;

    /// <summary>EnumOpcaoImpressaoImagem</summary>
    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    [DefaultValue(EnumOpcaoImpressaoImagem.NaoImprime)]
    public enum EnumOpcaoImpressaoImagem
    {
        /// <summary>NaoImprime</summary>
        [Description("Não Imprime")]
        NaoImprime = 0,

        /// <summary>PrimeiraEtiqueta</summary>
        [Description("Imprime na primeira etiqueta")]
        PrimeiraEtiqueta = 1,

        /// <summary>SegundaEtiqueta</summary>
        [Description("Imprime na segunda etiqueta")]
        SegundaEtiqueta = 2,

        /// <summary>NasDuasEtiqueta</summary>
        [Description("Imprime nas duas etiquetas")]
        NasDuasEtiqueta = 3
    }
}
