/*
 * Holds one additional RDC429 nutrition field, identified by TipoCampo, with its decimal value.
 */
using cloud.zalvivik.comuns.Enums;

using System;

namespace cloud.zalvivik.MGV.Shared.TO.Integracao
{
    [Serializable]
    public class INCamposAdicionaisRDC429TO
    {
        public EnumINCampoAdicional TipoCampo { get; set; }
        public decimal Valor { get; set; }
    }
}
