/*
 * Marker attribute for enum members, checked by reflection to tell whether a member carries it.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class AtualizacaoAutomaticaFirmwareAttribute : Attribute
    {
        public AtualizacaoAutomaticaFirmwareAttribute()
        {
        }

        public static bool RecuperaAtributo(System.Enum valor)
        {
            var field = valor.GetType().GetField(valor.ToString());
            // The null check on the field comes first, so an undefined value returns false instead
            // of throwing.
            return field != null && field.IsDefined(typeof(AtualizacaoAutomaticaFirmwareAttribute), false);
        }
    }
}
