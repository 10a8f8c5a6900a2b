/*
 * Sale types with explicit values, so reordering members changes no stored number. Peso (0)
 * through EAN13PorUnidade (5) carry translation labels. ModoQuebraPeso (14) and ModoQuebraUnidade
 * (15) carry none, and the values 6 to 13 are unused.
 */
using System;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoVendaEnum
    {
        [TraducaoTag((int)TraducaoGeralEnum.lblTipoVendaPeso)]
        Peso = 0,
        [TraducaoTag((int)TraducaoGeralEnum.lblTipoVendaUnidade)]
        Unidade = 1,
        [TraducaoTag((int)TraducaoGeralEnum.lblTipoVendaEAN13PorPeso)]
        EAN13PorPeso = 2,
        [TraducaoTag((int)TraducaoGeralEnum.lblTipoVendaGlaciado)]
        Glaciado = 3,
        [TraducaoTag((int)TraducaoGeralEnum.lblTipoVendaDrenado)]
        Drenado = 4,
        [TraducaoTag((int)TraducaoGeralEnum.lblTipoVendaEAN13PorUnidade)]
        EAN13PorUnidade = 5,
        ModoQuebraPeso = 14,
        ModoQuebraUnidade = 15,
    }
}
