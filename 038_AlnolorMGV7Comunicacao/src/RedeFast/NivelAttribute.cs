using System;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Indentation level of a nutrition-table row (EnumConfiguracaoInformacaoNutricional).
    /// </summary>
    internal enum EnumNivelNutricional
    {
        Principal,
        Nivel1,
        Nivel2,
        Nivel3
    }

    internal class NivelAttribute : Attribute
    {
        public NivelAttribute(EnumNivelNutricional nivel)
        {
            Nivel = nivel;
        }

        public EnumNivelNutricional Nivel { get; private set; }
    }
}
