/*
 * Schema filter that uses reflection to collect instance fields and properties, public or not,
 * that carry SwaggerIgnoreAttribute, including inherited ones. It converts each name to the
 * schema's camel-case key form and deletes matching keys.
 */
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using System;
using System.Linq;
using System.Reflection;
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Swagger
{
    /// <summary>
    /// Removes members marked with [SwaggerIgnore] from the documented schema.
    /// </summary>
    public class SwaggerIgnoreFilter : ISchemaFilter
    {
        public SwaggerIgnoreFilter()
        {
        }

        public void Apply(OpenApiSchema schema, SchemaFilterContext schemaFilterContext)
        {
            // A schema with no properties has nothing to remove, so reflection is skipped.
            if (schema.Properties.Count == 0) return;

            // Names are matched to schema keys by removing every "Llast_" occurrence and lowering
            // the first letter, so a field "Llast_Nome" becomes "nome".
            foreach (var prop in schemaFilterContext.Type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Cast<MemberInfo>()
                .Concat(schemaFilterContext.Type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)).Where(t => t.IsDefined(typeof(SwaggerIgnoreAttribute), true)).Select(t=> ToCamelCase(t.Name.Replace("Llast_", ""))))
            {
                if (schema.Properties.ContainsKey(prop))
                    schema.Properties.Remove(prop);
            }
        }

        /// <summary>
        /// Only the first character changes, so "IDCliente" becomes "iDCliente". Null or empty
        /// input is returned unchanged.
        /// </summary>
        internal static string ToCamelCase(string s)
        {
            if (string.IsNullOrEmpty(s)) return s;

            return char.ToLowerInvariant(s[0]) + s.Substring(1);
        }
    }
}
