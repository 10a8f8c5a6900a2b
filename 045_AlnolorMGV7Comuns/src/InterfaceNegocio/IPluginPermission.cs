/*
 * Delegate type that lets a handler approve a plugin's method call by setting the ref flag.
 */
namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public delegate void RequisitarAutorizacaoHandler(string pluginName, string methodName, object arguments, ref bool autorizado);
}
