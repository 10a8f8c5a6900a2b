namespace cloud.zalvivik.comuns.Interfaces
{
    /// <summary>
    /// Base dos dados trocados em JSON com as functions (DadosLoja, DadosNovoBD, DadosUpdateBD, EmailData, LimiteMensagens).
    /// </summary>
    public abstract class AbstractSerializavel<T>
    {

    }
}
