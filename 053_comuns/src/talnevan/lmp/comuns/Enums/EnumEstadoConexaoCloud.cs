/*
 * Three cloud connection states; zero, the default value, means still connecting.
 */
namespace talnevan.lmp.comuns.Enums
{
    public enum EnumEstadoConexaoCloud
    {
        EstabelecendoConexaoCloud = 0,
        SucessoConexaoCloud = 1,
        FalhaConexaoCloud = 2,
    }
}
