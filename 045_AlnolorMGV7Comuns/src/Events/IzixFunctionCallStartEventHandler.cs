/*
 * Event arguments for the start of a call, carrying the class and method names and a parameter
 * dictionary. The dictionary is stored by reference, so later changes to it show through
 * Parameters.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.MGV7.Comuns.Events
{
    public class IzixFunctionCallStartEventHandler : EventArgs
    {
        private Dictionary<string, object> _parameters = null;
        public Dictionary<string, Object> Parameters { get { return _parameters; } }

        public string ClassName { get; }
        public string MethodName { get; }

        public IzixFunctionCallStartEventHandler(Dictionary<string, object> parameters, string className, string methodName)
        {
            this._parameters = parameters;
            this.ClassName = className;
            this.MethodName = methodName;
        }
    }
}
