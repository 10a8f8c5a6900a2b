/*
 * Selects which RFID tag memory field identifies a tag: EPC (0) or TID (1).
 */
namespace Alnolor.Componentes.Enum
{
    using System;

    public enum enumTipoIdentificacaoTagRFID
    {
        EPC,
        TID
    }
}
