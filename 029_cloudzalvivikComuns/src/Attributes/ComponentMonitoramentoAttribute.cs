/*
 * Marks a field with a controller name that is read-only after construction. Applying it twice to
 * one field fails to compile because AllowMultiple is false.
 */
using System;

namespace cloud.zalvivik.comuns.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ComponentMonitoramentoAttribute : Attribute
    {
        private readonly string _controller;

        public ComponentMonitoramentoAttribute(string controller)
        {
            _controller = controller;
        }

        public string Controller
        {
            get { return _controller; }
        }
    }
}
