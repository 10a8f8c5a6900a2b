/*
 * Event data that carries one exception raised while validating or loading plugins.
 */
using System;

namespace VelsaTec.Exceptions
{
    public class PluginExceptionEventArgs : EventArgs
    {
        public Exception Exception { get; }

        public PluginExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }
    }
}
