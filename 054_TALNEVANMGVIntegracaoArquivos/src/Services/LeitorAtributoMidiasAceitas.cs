/*
 * Reads the description and the accepted media types attached to enum members by reflection,
 * looking up the member named by the value and taking the first matching attribute. A member
 * without the attribute yields an empty string, an empty media array or default(T), so callers of
 * the first two need no null check.
 */
using System;
using System.Reflection;
using cloud.zalvivik.MGV.Shared.Attributes;
using cloud.zalvivik.MGV.Shared.Enum;

namespace TALNEVAN.MGV.Integracao.Arquivos.Services
{
    public static class LeitorAtributoMidiasAceitas
    {
        public static string RecuperaDescricao(Enum valor)
        {
            FieldInfo fi = valor.GetType().GetField(valor.ToString());
            System.ComponentModel.DescriptionAttribute[] atris = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            return (atris.Length == 0) ? string.Empty : atris[0].Description ?? string.Empty;
        }

        public static EnumTipoMidia[] MidiasAceitas(Enum valor)
        {
            FieldInfo fi = valor.GetType().GetField(valor.ToString());
            MidiasAceitasAttribute[] atris = (MidiasAceitasAttribute[])fi.GetCustomAttributes(typeof(MidiasAceitasAttribute), false);
            return (atris.Length > 0) ? atris[0].enumTipoMidia : new EnumTipoMidia[0];
        }

        public static T ObtemAtributoPeloTipo<T>(this Enum enumVal) where T : Attribute
        {
            Type type = enumVal.GetType();
            System.Reflection.MemberInfo[] memInfo = type.GetMember(enumVal.ToString());
            // GetMember returns an empty array for a value with no named member, so memInfo[0]
            // throws IndexOutOfRangeException in that case.
            object[] attributes = memInfo[0].GetCustomAttributes(typeof(T), false);
            return (attributes.Length > 0) ? (T)attributes[0] : default(T);
        }
    }
}
