/*
 * Marker for classes or methods. Inherited = true lets inherited attribute lookups report it on
 * derived classes and overrides as well.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class RealizaAuditoriaAPIAttribute : Attribute
    {
        public RealizaAuditoriaAPIAttribute() { }
    }
}
