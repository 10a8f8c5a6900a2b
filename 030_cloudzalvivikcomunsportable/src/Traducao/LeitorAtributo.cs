/*
 * Reads TraducaoTag and Description attributes from enum members by reflection. It also maps a tag
 * number back to the enum member that carries it. Each lookup turns the enum value into its name,
 * finds the public static field with that name, and reads the first matching attribute without
 * inheritance.
 */
using System;
using System.ComponentModel;
using System.Reflection;
namespace cloud.zalvivik.comuns.portable.Traducao
{
    /// <summary>
    /// Attribute reader.
    /// </summary>
    public class LeitorAtributo
    {
        #region 构造方法
        public LeitorAtributo()
        { }
        #endregion

        #region 静态方法
        /// <summary>
        /// Traducao tag attribute
        /// </summary>
        /// <param name="valor"></param>
        public static object RecuperaTraducaoTagAttribute(Enum valor)
        {
            // For a value that is not a named member, such as (EnumPeriodoAnalise)9, ToString
            // gives "9" and GetField returns null.
            FieldInfo fi = valor.GetType().GetField(valor.ToString());
            TraducaoTagAttribute[] attributes;
            // A null field is treated as having no attributes, so an unnamed value yields null
            // instead of throwing.
            object val = fi != null
                ? attributes = (TraducaoTagAttribute[])fi.GetCustomAttributes(typeof(TraducaoTagAttribute), false)
                : attributes = System.Array.Empty<TraducaoTagAttribute>();
            // The int? result is boxed into object, so a missing tag comes back as null and a
            // present tag as a boxed int. For example, EnumPeriodoAnalise.Dia returns 974.
            return attributes.Length == 0 ? new int?() : attributes[0].Tag;
        }
        public static string RecuperaDescriptionAttribute(Enum valor)
        {
            // There is no null check on the field here, so the value must be a named member or the
            // call throws.
            DescriptionAttribute[] attributes = (DescriptionAttribute[])valor.GetType()
                       .GetField(valor.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            // When there is no attribute, or its Description is null, the member name is returned.
            // An empty Description is returned as "".
            return attributes.Length == 0 ? valor.ToString() : attributes[0].Description ?? valor.ToString();
        }
        /// <summary>
        /// Recupera description attribute without translation
        /// </summary>
        /// <param name="value"></param>
        public static string RecuperaDescriptionSemTraducao(Enum value)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().
                GetField(value.ToString()).
                GetCustomAttributes(typeof(DescriptionAttribute), false);
            // Unlike the method above, an empty Description also falls back to the name. For
            // example, a member named X with Description "" returns "X".
            return attributes != null && attributes.Length != 0 && !string.IsNullOrEmpty(attributes[0].Description) ? attributes[0].Description : value.ToString();
        }
        /// <summary>
        /// Recupera enum por tag
        /// </summary>
        /// <typeparam name="TEnum">type parameter</typeparam>
        /// <param name="tag"></param>
        public static TEnum? RecuperaEnumPorTag<TEnum>(int tag) where TEnum : struct, Enum
        {
            // Scans the members in declaration order and returns the first one whose TraducaoTag
            // equals tag. Duplicate tags therefore resolve to the earliest member.
            Type type = typeof(TEnum);
            string[] names = Enum.GetNames(type);
            foreach (string item in names)
            {
                FieldInfo field = type.GetField(item);
                if (field != null)
                {
                    TraducaoTagAttribute[] attributes = (TraducaoTagAttribute[])field.GetCustomAttributes(typeof(TraducaoTagAttribute), false);
                    // Parsing the name gives back the member itself. EnumPeriodoAnalise with tag
                    // 975 returns Mes.
                    if (attributes.Length != 0 && attributes[0].Tag == tag)
                        return (TEnum)Enum.Parse(type, item);
                }
            }
            // When no member carries the tag, such as 999 for EnumPeriodoAnalise, the result is
            // null.
            return new TEnum?();
        }
        #endregion
    }
}
