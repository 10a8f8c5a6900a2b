/*
 * Enumerates the nutrition-table rows with fixed integer codes 0 to 29. Each row is tagged with a
 * Nivel level, and ten of them also carry Obrigatorio. Each Principal entry is followed by its
 * sub-entries at deeper levels: for example, GordurasTotais, then GordurasPoliInsaturadas at
 * Nivel1, Omega6 at Nivel2 and AcidoLinoleico at Nivel3.
 */
namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Values are explicit, so a member's code does not change if entries are reordered. Casting a
    /// member to int gives that code; for example, Sodio gives 28.
    /// </summary>
    internal enum EnumConfiguracaoInformacaoNutricional : int
    {
        [Obrigatorio, Nivel(EnumNivelNutricional.Principal)]
        ValorEnergetico = 0,
        [Nivel(EnumNivelNutricional.Principal), Obrigatorio]
        Carboidratos = 1,
        [Nivel(EnumNivelNutricional.Nivel1), Obrigatorio]
        AcucaresTotais = 2,
        [Obrigatorio, Nivel(EnumNivelNutricional.Nivel2)]
        AcucaresAdicionados = 3,
        [Nivel(EnumNivelNutricional.Nivel2)]
        DissacarideosEspecificos = 4,
        [Nivel(EnumNivelNutricional.Nivel2)]
        MonossacaridiosEspecificos = 5,
        [Nivel(EnumNivelNutricional.Nivel1)]
        PolioisTotais = 6,
        [Nivel(EnumNivelNutricional.Nivel2)]
        PolioisEspecificos = 7,
        [Nivel(EnumNivelNutricional.Nivel1)]
        OutrosCarboidratos = 8,
        [Nivel(EnumNivelNutricional.Principal), Obrigatorio]
        Proteinas = 9,
        [Nivel(EnumNivelNutricional.Nivel1)]
        AminoacidosEspecificos = 10,
        /// <summary>
        /// Of the Nivel1 entries after GordurasTotais, only GordurasSaturadas and GordurasTrans
        /// carry Obrigatorio.
        /// </summary>
        [Nivel(EnumNivelNutricional.Principal), Obrigatorio]
        GordurasTotais = 11,
        [Obrigatorio, Nivel(EnumNivelNutricional.Nivel1)]
        GordurasSaturadas = 12,
        [Obrigatorio, Nivel(EnumNivelNutricional.Nivel1)]
        GordurasTrans = 13,
        [Nivel(EnumNivelNutricional.Nivel1)]
        GordurasMonoinsaturadas = 14,
        [Nivel(EnumNivelNutricional.Nivel2)]
        Omega9 = 15,
        [Nivel(EnumNivelNutricional.Nivel3)]
        AcidoOleico = 16,
        [Nivel(EnumNivelNutricional.Nivel1)]
        GordurasPoliInsaturadas = 17,
        [Nivel(EnumNivelNutricional.Nivel2)]
        Omega6 = 18,
        [Nivel(EnumNivelNutricional.Nivel3)]
        AcidoLinoleico = 19,
        [Nivel(EnumNivelNutricional.Nivel3)]
        ARA = 20,
        [Nivel(EnumNivelNutricional.Nivel2)]
        Omega3 = 21,
        [Nivel(EnumNivelNutricional.Nivel3)]
        AcidoLinolenico = 22,
        [Nivel(EnumNivelNutricional.Nivel3)]
        EPA = 23,
        [Nivel(EnumNivelNutricional.Nivel3)]
        DHA = 24,
        [Nivel(EnumNivelNutricional.Nivel1)]
        Colesterol = 25,
        [Obrigatorio, Nivel(EnumNivelNutricional.Principal)]
        Fibras = 26,
        [Nivel(EnumNivelNutricional.Nivel1)]
        FibrasEspecificas = 27,
        [Nivel(EnumNivelNutricional.Principal), Obrigatorio]
        Sodio = 28,
        /// <summary>
        /// The only Principal entry without Obrigatorio, and the highest code.
        /// </summary>
        [Nivel(EnumNivelNutricional.Principal)]
        DemaisConstituintes = 29
    }
}
