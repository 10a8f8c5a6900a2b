/*
 * An exception type that adds only a parameterless constructor and no data.
 */
using System;

namespace Alnolor.MIT.Comuns
{
    public class BDException : Exception
    {
        public BDException() : base()
        {
        }
    }
}
