using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Each name lists the data encoded in the GS1 barcode.
    /// </summary>
    public enum TipoGS1Enum
    {
        [TraducaoTag(1231)]
        [Description("EAN_DATA")]
        EAN_DATA = 0,
        [TraducaoTag(1232)]
        [Description("EAN_PESO_OU_UNIDADE")]
        EAN_PESO_OU_UNIDADE = 1,
        [TraducaoTag(1233)]
        [Description("EAN_DATA_PESO_OU_UNIDADE")]
        EAN_DATA_PESO_OU_UNIDADE = 2,
        Nenhum,
        NaoGS1,
        CodigoEPLUEAN13,
        Desativa,
    }
}
