/*
 * TCP port situations from portaSemUso at 0 to conectadoConhecido at 3.
 */
namespace Alnolor.Componentes.WiFi
{
    public enum EnumSituacaoconexaoTCP
    {
        portaSemUso = 0,
        portaAbertaSemConexao = 1,
        conectadoDesconhecido = 2,
        conectadoConhecido = 3,
    }
}
