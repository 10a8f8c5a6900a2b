using System;

namespace VelsaTec.Enum
{
    public enum EnumTipoAgentMGV7
    {
        Default,
        VendaBalcao,
    }
}
