/*
 * Implicit values 0 to 2 follow declaration order, so reordering renumbers them.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoProcessoFinalizacao
    {
        AbrirCancela,
        AguardandoTempoCancelaAberta,
        FecharCancela
    }
}
