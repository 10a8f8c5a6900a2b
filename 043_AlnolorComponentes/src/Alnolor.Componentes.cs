/*
 * Marker attribute limited to fields; it carries no data or behavior.
 */
namespace Alnolor.Componentes
{
    using System;

    [AttributeUsage(AttributeTargets.Field)]
    public class DataBDAttribute : Attribute
    {
        public DataBDAttribute()
        {
        }
    }
}
