/*
 * Lists camera protocols with explicit, non-sequential numeric codes, so reordering members leaves
 * the codes unchanged; DefaultValue marks FlexWatch3 as the default.
 */
using System;
using System.ComponentModel;

namespace Alnolor.Componentes.Enum
{
    [DefaultValue(ProtocoloCamera.FlexWatch3)]
    public enum ProtocoloCamera
    {
        FlexWatch3 = 4119,
        ServidorGeoVision = 303388,
        PlacaGeoVision = 303462,
        Bosch = 303390,
        Pumatronix = 304801,
        AxisP1343 = 306400,
        GeoVisionABL2701 = 309033,
        Generico = 310333,
        Intelbras = 312630,
        Hikvision = 313300,
        GeoVisionRBL = 313621
    }
}
