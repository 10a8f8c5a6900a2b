/*
 * Three protocol error kinds: CKS is 0, BCC is 1, Desconhecido is 2.
 */
namespace Alnolor.Componentes;

public enum TipoErroProtocolo
{
    CKS,
    BCC,
    Desconhecido
}
