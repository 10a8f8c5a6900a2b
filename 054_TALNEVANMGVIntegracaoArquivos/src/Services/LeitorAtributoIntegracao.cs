/*
 * Reads attributes attached to enum members through reflection: the value's name is looked up as a
 * field or member of its enum type, and the first matching attribute is read. A missing attribute
 * gives a neutral result (an empty string, false or default) instead of an error.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using cloud.zalvivik.MGV.Shared.Enum;
namespace TALNEVAN.MGV.Integracao.Arquivos.Services
{
    public static class LeitorAtributoIntegracao
    {
        public static string RecuperaDescricao(Enum valor)
        {
            // A value with no named member of its own, such as a combined flags value, makes
            // GetField return null, and the next line then throws.
            FieldInfo fi = valor.GetType().GetField(valor.ToString());
            DescriptionAttribute[] atris = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return (atris.Length == 0) ? string.Empty : atris[0].Description ?? string.Empty;
        }

        public static bool PossuiAtributoIsentoDeCriptografia(Enum valor)
        {
            FieldInfo fi = valor.GetType().GetField(valor.ToString());
            IsentoCriptografiaAttribute[] atris = (IsentoCriptografiaAttribute[])fi.GetCustomAttributes(typeof(IsentoCriptografiaAttribute), false);
            if (atris.Length != 0)
                return (atris[0].IsentoCriptografia);
            return false;
        }

        public static T ObtemAtributoPeloTipo<T>(this Enum enumVal) where T : Attribute
        {
            Type type = enumVal.GetType();
            MemberInfo[] memInfo = type.GetMember(enumVal.ToString());
            object[] attributes = memInfo[0].GetCustomAttributes(typeof(T), false);
            return (attributes.Length > 0) ? (T)attributes[0] : default(T);
        }
    }
}
