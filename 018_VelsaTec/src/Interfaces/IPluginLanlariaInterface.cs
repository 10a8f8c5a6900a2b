/*
 * Declares a contract that maps an untyped parameter to an untyped plugin object.
 */
using System;

namespace VelsaTec.Interfaces
{
    public interface IPluginLanlariaInterface
    {
        /// <summary>
        /// Callers must cast the returned object to the type they expect.
        /// </summary>
        object GetPluginObject(Object pluginParameter);
    }
}
