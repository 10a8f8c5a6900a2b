using System;
using System.Reflection;
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.AuditoriaAlnolor
{
    /// <summary>
    /// Reads the audit attribute from a property; every method treats a missing attribute as "not
    /// audited".
    /// </summary>
    public class LeitorAtributoAuditoria
    {
        public LeitorAtributoAuditoria() { }

        /// <summary>
        /// Método para auxiliar a obter o atributo de auditoria.
        /// </summary>
        /// <param name="propriedade">Propriedade atributo</param>
        /// <returns></returns>
        public static int? RecuperaAuditoriaTagAttribute(PropertyInfo propriedade)
        {
            // Only the first matching attribute is read; GetCustomAttribute throws if more than
            // one is applied.
            AuditoriaAttribute attributo = (AuditoriaAttribute)Attribute.GetCustomAttribute(propriedade, typeof(AuditoriaAttribute));
            // Null rather than zero, so an unmarked property is distinct from one with Tag 0.
            if (attributo == null) return null;
                        
            return attributo.Tag;
        }
        /// <summary>
        /// Verifica se a propriedade marcada com o atributo de auditoria é auditavel.
        /// </summary>
        /// <param name="propriedade">Propriedade objeto</param>
        /// <returns></returns>
        public static bool RecuperaAuditoriaAuditavelAttribute(PropertyInfo propriedade)
        {
            AuditoriaAttribute attributo = (AuditoriaAttribute)Attribute.GetCustomAttribute(propriedade, typeof(AuditoriaAttribute));
            // Unmarked properties are never auditable.
            if (attributo == null) return false;

            return attributo.Auditavel;
        }
        /// <summary>
        /// Verifica se as propriedades dos tipos lista e tipo complexo devem ser auditadas.
        /// </summary>
        /// <param name="propriedade">Propriedade objeto</param>
        /// <returns></returns>
        public static bool RecuperaAuditoriaAuditaListaETipoComplexo(PropertyInfo propriedade)
        {
            AuditoriaAttribute attributo = (AuditoriaAttribute)Attribute.GetCustomAttribute(propriedade, typeof(AuditoriaAttribute));
            // Unmarked properties never have their lists or complex types audited.
            if (attributo == null) return false;

            return attributo.AuditarListasETipoComplexo;
        }
    }
}
