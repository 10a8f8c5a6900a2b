/*
 * Static helpers that use reflection to read single values from attributes in this namespace and
 * in System.ComponentModel. The enum readers look up the field whose name equals the value's
 * ToString. The value must therefore be one named member: a combined flags value or an undefined
 * number finds no field, and the call throws NullReferenceException. Each reader uses only the
 * first attribute found. When there is none, it falls back to null, false, a caller default or a
 * fixed string.
 */
#region

using System;
using System.ComponentModel;
using System.Reflection;

#endregion

namespace Alnolor.Componentes.Atributos
{
    public class LeitorAtributo
    {
        public static Object RecuperaDefaultValueAttribute(Type tipo)
        {
            // Inherited attributes are ignored (second argument false), so only a
            // DefaultValueAttribute declared on the type itself counts.
            var atributo = (DefaultValueAttribute[]) tipo.GetCustomAttributes(typeof (DefaultValueAttribute), false);
            if (atributo.Length == 0)
                return null;
            return (atributo[0].Value != null) ? atributo[0].Value : null;
        }

        public static string RecuperaDescriptionAttribute(System.Enum valor)
        {
            var atributo =
                (DescriptionAttribute[])
                 valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof (DescriptionAttribute), false);

                // A member without DescriptionAttribute, or with a null Description, yields the
                // same bt.xx string rather than null.
                if (atributo.Length == 0)
                {
                    return bt.xx(-742170205);
                }
                return (atributo[0].Description != null) ? atributo[0].Description : bt.xx(-742170205);
        }

        public static object RecuperaTraducaoTagAttribute(System.Enum valor)
        {
            var atributo = (TraducaoTagAttribute[])
                           valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof (TraducaoTagAttribute), false);

            // The missing case is cast to int? so the object return still comes out as null.
            if (atributo.Length == 0)
                return (int?) null;
            return atributo[0].Tag;
        }

        public static int? RecuperaAuditoriaTagAttribute(PropertyInfo propriedade)
        {

            var atributo = (AuditoriaAttribute)Attribute.GetCustomAttribute(propriedade, typeof(AuditoriaAttribute));
            if (atributo == null) return null;
            return atributo.Tag;
        }

        public static object RecuperaAuditoriaTagAttribute(Type tipo)
        {
            // This overload for a type reads TraducaoTagAttribute, not AuditoriaAttribute, and
            // returns its Tag boxed as object.
            var atributo = (TraducaoTagAttribute) Attribute.GetCustomAttribute(tipo, typeof (TraducaoTagAttribute));
            if (atributo == null)
                return null;
            return atributo.Tag;
        }

        public static Boolean RecuperaAuditoriaAuditavelAttribute(PropertyInfo propriedade)
        {
            var atributo = (AuditoriaAttribute)Attribute.GetCustomAttribute(propriedade, typeof(AuditoriaAttribute));
            // A property without AuditoriaAttribute gives false, even though the attribute itself
            // defaults Auditavel to true.
            if (atributo == null) return false;
            return atributo.Auditavel;
        }

        public static Byte[] RecuperaByteAttribute(System.Enum valor)
        {
            var atributo =
                (ByteAttribute[])
                 valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof (ByteAttribute), false);

            if (atributo == null || atributo.Length == 0)
                return null;
            return atributo[0].Dados;
        }

        public static Boolean RecuperaDadosbinariosAttribute(System.Enum valor)
        {
            var atributo =
                (DadosbinariosAttribute[])
                 valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof (DadosbinariosAttribute), false);

            if (atributo == null || atributo.Length == 0)
                return false;
            return atributo[0].Dadosbinarios;
        }

        public static int RecuperaSizeAttribute(System.Enum valor, int valorDefault)
        {
            var atributo =
                (SizeAttribute[])
                 valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof (SizeAttribute), false);

            // valorDefault is used only when no SizeAttribute exists; an attribute holding 0 still
            // returns 0.
            if (atributo == null || atributo.Length == 0)
                return valorDefault;
            return atributo[0].Size;
        }
    }
}
