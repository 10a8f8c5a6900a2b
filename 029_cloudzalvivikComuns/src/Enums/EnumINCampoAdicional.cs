/*
 * Lists 43 nutrient fields with values 0 to 42 and no gaps. Each of the first 42 carries a
 * Description text, a TraducaoTag translation key and a NivelIdentacao level, and most also carry
 * an INValorDiario number, so one member holds its label, key, level and daily figure together.
 * Sodio, the last member, carries none of these attributes. Any code that reads them finds nothing
 * for it.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;
using System.Reflection;

namespace cloud.zalvivik.comuns.Enums
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum EnumINCampoAdicional
    {
        /// <summary>
        /// Each translation key is 3700 plus the member value: AcLinoleico 0 gets 3700 and Zinco 41
        /// gets 3741. A new member breaks this pattern unless it takes the next key. The four Ac
        /// members sit at level 3 and have no INValorDiario.
        /// </summary>
        [Description("AcLinoleicoXX")]
        [TraducaoTag(3700)]
        [NivelIdentacao(3)]
        AcLinoleico = 0,

        [Description("AcLinolênicoXX")]
        [TraducaoTag(3701)]
        [NivelIdentacao(3)]
        AcLinolênico = 1,

        [Description("AcOleicoXX")]
        [TraducaoTag(3702)]
        [NivelIdentacao(3)]
        AcOleico = 2,

        [Description("AcAraquidonicooXX")]
        [TraducaoTag(3703)]
        [NivelIdentacao(3)]
        AcAraquidonico = 3,

        /// <summary>
        /// Calcio and most other members sit at level 0. Levels in this enum range from 0 to 3: 1
        /// is used by Colesterol alone, 2 by the two Gorduras members and the three Omega members,
        /// and 3 by the four Ac members, DHA and EPA.
        /// </summary>
        [Description("CalcioXX")]
        [TraducaoTag(3704)]
        [INValorDiario(1000)]
        [NivelIdentacao(0)]
        Calcio = 4,

        [Description("CloretoXX")]
        [TraducaoTag(3705)]
        [INValorDiario(2300)]
        [NivelIdentacao(0)]
        Cloreto = 5,

        [Description("CobreXX")]
        [TraducaoTag(3706)]
        [INValorDiario(900)]
        [NivelIdentacao(0)]
        Cobre = 6,

        /// <summary>
        /// Colesterol is the only member at NivelIdentacao 1.
        /// </summary>
        [Description("ColesterolXX")]
        [TraducaoTag(3707)]
        [INValorDiario(300)]
        [NivelIdentacao(1)]
        Colesterol = 7,

        [Description("ColinaXX")]
        [TraducaoTag(3708)]
        [INValorDiario(550)]
        [NivelIdentacao(0)]
        Colina = 8,

        [Description("CromoXX")]
        [TraducaoTag(3709)]
        [INValorDiario(35)]
        [NivelIdentacao(0)]
        Cromo = 9,

        /// <summary>
        /// DHA and EPA, like the Ac members, are level 3 and have no daily figure.
        /// </summary>
        [Description("DHAXX")]
        [TraducaoTag(3710)]
        [NivelIdentacao(3)]
        DHA = 10,

        [Description("EPAXX")]
        [TraducaoTag(3711)]
        [NivelIdentacao(3)]
        EPA = 11,

        [Description("FerroXX")]
        [TraducaoTag(3712)]
        [INValorDiario(14)]
        [NivelIdentacao(0)]
        Ferro = 12,

        [Description("FluorXX")]
        [TraducaoTag(3713)]
        [INValorDiario(4)]
        [NivelIdentacao(0)]
        Fluor = 13,

        [Description("FosforoXX")]
        [TraducaoTag(3714)]
        [INValorDiario(700)]
        [NivelIdentacao(0)]
        Fosforo = 14,

        [Description("Gorduras MonoinsaturadasXX")]
        [TraducaoTag(3715)]
        [INValorDiario(20)]
        [NivelIdentacao(2)]
        GordurasMonoinsaturadas = 15,

        [Description("Gorduras PoliinsaturadasXX")]
        [TraducaoTag(3716)]
        [INValorDiario(20)]
        [NivelIdentacao(2)]
        GordurasPoliinsaturadas = 16,

        [Description("IodoXX")]
        [TraducaoTag(3717)]
        [INValorDiario(150)]
        [NivelIdentacao(0)]
        Iodo = 17,

        [Description("MagnesioXX")]
        [TraducaoTag(3718)]
        [INValorDiario(420)]
        [NivelIdentacao(0)]
        Magnesio = 18,

        [Description("ManganesXX")]
        [TraducaoTag(3719)]
        [INValorDiario(3)]
        [NivelIdentacao(0)]
        Manganes = 19,

        [Description("MolibdenioXX")]
        [TraducaoTag(3720)]
        [INValorDiario(45)]
        [NivelIdentacao(0)]
        Molibdenio = 20,

        /// <summary>
        /// Nucleotidios has no INValorDiario. Counting it, nine members lack one: the four Ac
        /// members, DHA, EPA, Nucleotidios, Omega9 and Taurina.
        /// </summary>
        [Description("NucleotidiosXX")]
        [TraducaoTag(3721)]
        [NivelIdentacao(0)]
        Nucleotidios = 21,

        /// <summary>
        /// Omega3 and Omega6 carry daily figures while Omega9, at the same level 2, does not.
        /// </summary>
        [Description("Omega3XX")]
        [TraducaoTag(3722)]
        [INValorDiario(4000)]
        [NivelIdentacao(2)]
        Omega3 = 22,

        [Description("Omega6XX")]
        [TraducaoTag(3723)]
        [INValorDiario(18)]
        [NivelIdentacao(2)]
        Omega6 = 23,

        [Description("Omega9XX")]
        [TraducaoTag(3724)]
        [NivelIdentacao(2)]
        Omega9 = 24,

        [Description("PotassioXX")]
        [TraducaoTag(3725)]
        [INValorDiario(3500)]
        [NivelIdentacao(0)]
        Potassio = 25,

        [Description("SelenioXX")]
        [TraducaoTag(3726)]
        [INValorDiario(60)]
        [NivelIdentacao(0)]
        Selenio = 26,

        [Description("TaurinaXX")]
        [TraducaoTag(3727)]
        [NivelIdentacao(0)]
        Taurina = 27,

        [Description("Vitamina AXX")]
        [TraducaoTag(3728)]
        [INValorDiario(800)]
        [NivelIdentacao(0)]
        VitaminaA = 28,

        /// <summary>
        /// The fractional arguments 1.2 here and 2.4 and 1.3 below show that INValorDiario accepts
        /// a non-integer number. An attribute constructor that took only whole numbers would not
        /// compile these lines.
        /// </summary>
        [Description("Vitamina B1XX")]
        [TraducaoTag(3729)]
        [INValorDiario(1.2)]
        [NivelIdentacao(0)]
        VitaminaB1 = 29,

        [Description("Vitamina B12XX")]
        [TraducaoTag(3730)]
        [INValorDiario(2.4)]
        [NivelIdentacao(0)]
        VitaminaB12 = 30,

        [Description("Vitamina B2XX")]
        [TraducaoTag(3731)]
        [INValorDiario(1.2)]
        [NivelIdentacao(0)]
        VitaminaB2 = 31,

        [Description("Vitamina B3XX")]
        [TraducaoTag(3732)]
        [INValorDiario(15)]
        [NivelIdentacao(0)]
        VitaminaB3 = 32,

        [Description("Vitamina B5XX")]
        [TraducaoTag(3733)]
        [INValorDiario(5)]
        [NivelIdentacao(0)]
        VitaminaB5 = 33,

        [Description("Vitamina B6XX")]
        [TraducaoTag(3734)]
        [INValorDiario(1.3)]
        [NivelIdentacao(0)]
        VitaminaB6 = 34,

        [Description("Vitamina B7XX")]
        [TraducaoTag(3735)]
        [INValorDiario(30)]
        [NivelIdentacao(0)]
        VitaminaB7 = 35,

        [Description("Vitamina B9XX")]
        [TraducaoTag(3736)]
        [INValorDiario(400)]
        [NivelIdentacao(0)]
        VitaminaB9 = 36,

        [Description("Vitamina C")]
        [TraducaoTag(3737)]
        [INValorDiario(100)]
        [NivelIdentacao(0)]
        VitaminaC = 37,

        [Description("Vitamina DXX")]
        [TraducaoTag(3738)]
        [INValorDiario(15)]
        [NivelIdentacao(0)]
        VitaminaD = 38,

        [Description("Vitamina EXX")]
        [TraducaoTag(3739)]
        [INValorDiario(15)]
        [NivelIdentacao(0)]
        VitaminaE = 39,

        [Description("Vitamina KXX")]
        [TraducaoTag(3740)]
        [INValorDiario(120)]
        [NivelIdentacao(0)]
        VitaminaK = 40,

        [Description("ZincoXX")]
        [TraducaoTag(3741)]
        [INValorDiario(11)]
        [NivelIdentacao(0)]
        Zinco = 41,
        /// <summary>Sodium, as 047 InformacaoNutricionalNegocio rounds it; its number is not known.</summary>
        Sodio = 42, 
    }
}
