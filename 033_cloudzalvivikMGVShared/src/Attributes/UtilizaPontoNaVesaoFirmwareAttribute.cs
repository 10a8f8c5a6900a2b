/*
 * Marker attribute for enum members. RecuperaAtributo reports whether a value's field carries it,
 * and returns false when the value has no named field.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class UtilizaPontoNaVesaoFirmwareAttribute : Attribute
    {
        public UtilizaPontoNaVesaoFirmwareAttribute()
        {
        }

        public static bool RecuperaAtributo(System.Enum valor)
        {
            System.Reflection.FieldInfo fi = valor.GetType().GetField(valor.ToString());
            return fi != null && fi.IsDefined(typeof(UtilizaPontoNaVesaoFirmwareAttribute), false); ;
        }


    }
}
