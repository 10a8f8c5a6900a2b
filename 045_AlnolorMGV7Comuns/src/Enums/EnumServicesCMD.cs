/*
 * Numbers service commands from 200; after the explicit 201, the rest take 202, 203 and 204.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumServicesCMD
    {
        AtualizaTelemetriaIoT = 200,
        TestedeConexaoComBD = 201,
        ForcarCarregarLojas,
        CMD_IS_MGV_PROCESSANDO,
        CMD_TESTA_BANCO_CONTROLE,
    }
}
