/*
 * FenleLor service message kinds: command, synoptic connected and synoptic disconnected, valued 1
 * to 3.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoMensagemFenleLorService
    {
        Comando = 1,
        SinoticoConectado = 2,
        SinoticoDesconectado = 3
    }
}
