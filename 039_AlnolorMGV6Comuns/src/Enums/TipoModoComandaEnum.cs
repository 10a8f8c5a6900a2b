/*
 * Lists the comanda modes: off, or on with or without barcode printing. DefaultValue marks
 * Desligado (0) as the default.
 */
using System;
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    [DefaultValue(TipoModoComandaEnum.Desligado)]
    public enum TipoModoComandaEnum
    {
        [TraducaoTag((int)TraducaoGeralEnum.Desligado)]
        [Description("DesligadoXX")]
        Desligado,
        [TraducaoTag((int)TraducaoGeralEnum.LigadoSemBarcode)]
        [Description("Ligado, sem impressão do código de barrasXX")]
        LigadoSemBarcode,
        /// <summary>
        /// Set explicitly to 3, while the first two take 0 and 1, so no member has the value 2.
        /// </summary>
        [TraducaoTag((int)TraducaoGeralEnum.LigadoComBarcode)]
        [Description("Ligado, com impressão do código de barrasXX")]
        LigadoComBarcode = 3
    }
}
