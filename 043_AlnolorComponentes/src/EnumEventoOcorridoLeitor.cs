/*
 * Five reader event kinds numbered 0 to 4; KeepAlive is the default.
 */
namespace Alnolor.Componentes;

public enum EnumEventoOcorridoLeitor
{
    KeepAlive,
    TAG,
    Timeout,
    ErroDeProtocolo,
    ErroDeLeitura
}
