/*
 * Event arguments for the end of a call, carrying the returned object and the class and method
 * names, all set at construction and read-only afterwards.
 */
using System;

namespace Alnolor.MGV7.Comuns.Events
{
    public class IzixFunctionCallEndEvent : EventArgs
    {
        private object retorno;
        public object Retorno { get { return retorno; } }

        public string ClassName { get; }
        public string MethodName { get; }

        public IzixFunctionCallEndEvent(object retorno, string className, string methodName)
        {
            this.retorno = retorno;
            this.ClassName = className;
            this.MethodName = methodName;
        }
    }
}
