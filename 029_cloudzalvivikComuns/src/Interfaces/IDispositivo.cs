namespace cloud.zalvivik.comuns.Interfaces
{
    /// <summary>
    /// Identificação de um dispositivo (Dispositivo).
    /// </summary>
    public interface IDispositivo
    {

    }
}
