/*
 * Handler signature for plugin exception events, receiving the sender and the wrapped exception.
 */
namespace VelsaTec.Exceptions
{
    public delegate void PluginExceptionEventHandler(object sender, PluginExceptionEventArgs e);
}
