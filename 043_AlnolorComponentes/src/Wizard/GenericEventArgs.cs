using System;
using System.ComponentModel;

namespace Alnolor.Componentes.Wizard
{
    /// <summary>Argumentos de evento com um valor do tipo T.</summary>
    public class GenericEventArgs<T> : EventArgs
    {
        public GenericEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }

    /// <summary>Argumentos de evento cancelável com um valor do tipo T.</summary>
    public class GenericCancelEventArgs<T> : CancelEventArgs
    {
        public GenericCancelEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; private set; }
    }
}
