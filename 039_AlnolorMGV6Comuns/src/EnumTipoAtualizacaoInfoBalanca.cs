/*
 * Bit values meant to be OR-combined, e.g. AlteraSomenteIG | AlteraDadosMIT = 5; zero means
 * nothing changes.
 */
namespace Alnolor.MGV6.Comuns
{
    public enum EnumTipoAtualizacaoInfoBalanca
    {
        NaoAlteraNada = 0,
        AlteraSomenteIG = 1 << 0,
        AlteraPortaGW = 1 << 1, //Para 9091
        AlteraDadosMIT = 1 << 2, //Para MIT200
        AlteraChaveComunicao = 1 << 3, //Para MIT200
        AlteraPortaTCPPrix5 = 1 << 4
    }
}
