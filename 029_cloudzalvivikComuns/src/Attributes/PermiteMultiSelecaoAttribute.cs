using System;

namespace cloud.zalvivik.comuns.Attributes
{
    /// <summary>
    /// Whether a zone may hold more than one item of the content type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PermiteMultiSelecaoAttribute : Attribute
    {
        public PermiteMultiSelecaoAttribute(bool permite)
        {
            Permite = permite;
        }

        public bool Permite { get; }
    }
}
