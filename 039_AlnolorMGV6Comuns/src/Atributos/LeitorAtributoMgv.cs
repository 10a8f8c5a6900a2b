/*
 * Static helpers that read custom attributes off enum members by reflection. Most take an enum
 * value, fetch the public field whose name equals value.ToString(), and read the first matching
 * attribute declared on that field, with inherit set to false. Methods that index attributes[0]
 * throw IndexOutOfRangeException when the member lacks the attribute. The Possui methods,
 * RecuperaOpcaoTransmissaoAttribute and RecuperaEventoLogAttribute fall back to false or null
 * instead. RecuperaCodigosTipoBalancaAtrribute scans every field of TipoBalancaEnum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Atributos;

namespace Alnolor.MGV6.Comuns.Atributos
{
    public static class LeitorAtributoMGV
    {
        #region Métodos

        public static TipoMidiaAttribute.CategoriaMidiaEnum RecuperaCategoriaMidiaAttribute(Enum valor)
        {
            // A value with no named member, such as an out-of-range number, turns into digits
            // under ToString. GetField then returns null, and the next line throws
            // NullReferenceException.
            FieldInfo fieldInfo = valor.GetType().GetField(valor.ToString());
            var attributes = (TipoMidiaAttribute[])fieldInfo.GetCustomAttributes(typeof(TipoMidiaAttribute), false);

            return attributes[0].Categoria;
        }

        public static bool RecuperaOpcaoTransmissaoAttribute(Enum valor)
        {
            FieldInfo fieldInfo = valor.GetType().GetField(valor.ToString());

            // IsDefined guards the lookup, so a member without the attribute yields false rather
            // than an exception.
            if (fieldInfo.IsDefined(typeof(Alnolor.MGV7.Comuns.Atributos.OpcaoTransmissaoAttribute), false))
            {
                // FirstOrDefault finds the attribute here because IsDefined has just confirmed it
                // with the same type and inherit flag.
                var attribute = ((Alnolor.MGV7.Comuns.Atributos.OpcaoTransmissaoAttribute)fieldInfo.GetCustomAttributes(typeof(Alnolor.MGV7.Comuns.Atributos.OpcaoTransmissaoAttribute), false).FirstOrDefault());
                return attribute.EhOpcaoTransmissao;
            }

            return false;

        }

        public static bool RecuperaOperadorAttribute(Enum valor)
        {
            System.Reflection.FieldInfo fieldInfo = valor.GetType().GetField(valor.ToString());
            var attributes = (Alnolor.MGV7.Comuns.Atributos.OperadorAttribute[])fieldInfo.GetCustomAttributes(typeof(Alnolor.MGV7.Comuns.Atributos.OperadorAttribute), false);

            return attributes[0].AceitaOperacaoComOperador;
        }

        public static TipoInformativaEnum RecuperaTipoInformativaAttribute(Enum valor)
        {
            FieldInfo fieldInfo = valor.GetType().GetField(valor.ToString());
            var attributes = (TipoInformativaAttribute[])fieldInfo.GetCustomAttributes(typeof(TipoInformativaAttribute), false);

            return attributes[0].TipoInformativa;
        }

        public static String RecuperaCodigoInformaAttribute(Enum valor)
        {
            FieldInfo fieldInfo = valor.GetType().GetField(valor.ToString());
            var attributes = (CodigoInformaAttribute[])fieldInfo.GetCustomAttributes(typeof(CodigoInformaAttribute), false);

            return attributes[0].CodigoInformativa;
        }

        public static IEnumerable<int> RecuperaCodigosTipoBalancaAtrribute()
        {
            var type = typeof(TipoBalancaEnum);
            // GetFields() without flags also returns the instance value__ field of the enum, but
            // it carries no attribute, so the IsDefined test drops it. Only members whose
            // attribute has UtilizaAcumulados set to true remain.
            var fields= type.GetFields().Where(f => Attribute.IsDefined(f, typeof(Alnolor.MGV7.Comuns.Atributos.AcumuladoAttribute)) && ((Alnolor.MGV7.Comuns.Atributos.AcumuladoAttribute)Attribute.GetCustomAttribute(f, typeof(Alnolor.MGV7.Comuns.Atributos.AcumuladoAttribute))).UtilizaAcumulados);
            // GetValue on a static field ignores its argument. Each value is unboxed to
            // TipoBalancaEnum and cast to int, so a member declared as 3 contributes 3.
            var valuesEnum = fields.ToList().Select(p => (int)(TipoBalancaEnum)p.GetValue(p)).ToList();
            return valuesEnum;
        }

        public static EventosLogEnumP10? RecuperaEventoLogAttribute(Enum valor)
        {
            System.Reflection.FieldInfo fieldInfo = valor.GetType().GetField(valor.ToString());
            var attributes = (EventoLogAttribute[])fieldInfo.GetCustomAttributes(typeof(EventoLogAttribute), false);

            // An empty array means the member maps to no log event, reported as null.
            if (attributes.Length > 0)
                return attributes[0].Evento;

            return null;
        }

        public static bool PossuiAtributoTipoHardkey(Enum valor)
        {
            System.Reflection.FieldInfo fieldInfo = valor.GetType().GetField(valor.ToString());
            var attributes = (TipoHardKeyAttribute[])fieldInfo.GetCustomAttributes(typeof(TipoHardKeyAttribute), false);

            // Only presence counts; the TiposHardKey list on the attribute is never inspected.
            if (attributes.Length > 0)
                return true;

            return false;
        }

        public static bool PossuiAtributoIsentoDeCriptografia(Enum valor)
        {
            System.Reflection.FieldInfo fieldInfo = valor.GetType().GetField(valor.ToString());
            var attributes = (Alnolor.MGV7.Comuns.Atributos.IsentoCriptografiaAttribute[])fieldInfo.GetCustomAttributes(typeof(Alnolor.MGV7.Comuns.Atributos.IsentoCriptografiaAttribute), false);

            // An absent attribute counts as not exempt.
            if (attributes.Length > 0)
                return attributes[0].IsentoCriptografia;

            return false;
        }

        public static T ObtemAtributoPeloTipo<T>(this Enum enumVal) where T : System.Attribute
        {
            System.Type type = enumVal.GetType();
            MemberInfo[] memInfo = type.GetMember(enumVal.ToString());
            object[] attributes = memInfo[0].GetCustomAttributes(typeof(T), false);
            // Returns null when the member lacks T, so callers must check. memInfo[0] throws first
            // if no member has the value's name.
            return (attributes.Length > 0)
                ? (T)attributes[0]
                : null;
        }
        #endregion

    }
}
