using System;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Marks a property or field that SwaggerIgnoreFilter removes from the documented schema.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class SwaggerIgnoreAttribute : Attribute
    {
    }
}
