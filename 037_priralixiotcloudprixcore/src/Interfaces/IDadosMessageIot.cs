/*
 * Contract for IoT message data that produces its own serialized string form.
 */
namespace priralix.iot.cloud.prix.core.Interfaces
{
    public interface IDadosMessageIoT
    {
        string GeraDadosSerializados();
    }
}
