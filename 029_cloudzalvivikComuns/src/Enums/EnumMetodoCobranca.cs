namespace cloud.zalvivik.comuns.Enums
{
    using System;
    using System.Reflection;

    /// <summary>Enum de Método de Cobrança.</summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum EnumMetodoCobranca
    {
        /// <summary>Contínuo, repetitivo, sem fim.</summary>
        CONTINUO = 0,

        /// <summary>Único, somente um parcelamento no plano.</summary>
        UNICO = 1,

        /// <summary>Parcelamento com n vezes do plano.</summary>
        NVEZES = 2
    }
}
