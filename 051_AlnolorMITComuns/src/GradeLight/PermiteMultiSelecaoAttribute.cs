using System;

namespace Alnolor.MIT.Comuns.GradeLight
{
    /// <summary>
    /// Marks whether a zone may hold more than one item of a content type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class PermiteMultiSelecaoAttribute : Attribute
    {
        public bool Valor { get; private set; }

        public PermiteMultiSelecaoAttribute(bool valor)
        {
            Valor = valor;
        }
    }
}
