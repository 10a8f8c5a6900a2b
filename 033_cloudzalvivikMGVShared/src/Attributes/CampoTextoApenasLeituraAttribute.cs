/*
 * Marker attribute for enum fields, allowed at most once per field, with no lookup helper of its
 * own.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class CampoTextoApenasLeituraAttribute : Attribute
    {
        public CampoTextoApenasLeituraAttribute()
        {
        }
    }
}
