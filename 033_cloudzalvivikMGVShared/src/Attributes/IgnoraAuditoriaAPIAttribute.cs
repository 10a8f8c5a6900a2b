/*
 * Marker for classes or methods. Inherited = false keeps inherited attribute lookups from
 * reporting it on derived classes or overrides.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class IgnoraAuditoriaAPIAttribute : Attribute
    {
        public IgnoraAuditoriaAPIAttribute() { }
    }
}
