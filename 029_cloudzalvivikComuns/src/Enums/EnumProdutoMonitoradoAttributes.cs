/*
 * Reads, by reflection, the ComponentMonitoramentoAttribute on an EnumProdutoMonitorado member and
 * returns its Controller; a value with no named member or no such attribute gives null.
 */
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Enums
{
    public static class EnumProdutoMonitoradoExtensions
    {
        public static string GetController(this EnumProdutoMonitorado value)
        {
            System.Reflection.MemberInfo[] memInfo = value.GetType().GetMember(value.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                // Only the first attribute found is used, and inherited attributes are not looked
                // up.
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(ComponentMonitoramentoAttribute), false);
                if (attrs != null && attrs.Length > 0)

                {
                    return ((ComponentMonitoramentoAttribute)attrs[0]).Controller;
                }
            }

            return null;
        }
    }
}
