/*
 * Serializable pair of values for an additional field whose kind is an EnumINCampoAdicional value:
 * a Decimal Valor and an integer ValorDiario, both unchecked.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public class INCamposAdicionaisRDC429TO
    {	
        public INCamposAdicionaisRDC429TO()
        {
        }
        public cloud.zalvivik.comuns.Enums.EnumINCampoAdicional TipoCampo { get; set; }
        public Decimal Valor { get; set; }
        public int ValorDiario { get; set; }
    }
}
