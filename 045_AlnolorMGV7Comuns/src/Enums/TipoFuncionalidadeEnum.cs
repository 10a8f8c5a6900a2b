/*
 * Lists functionality kinds; after Funcionalidade = 70 the remaining members follow as 71 to 73.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoFuncionalidadeEnum
    {
        Cadastro = 67,
        Funcionalidade = 70,
        IntegracaoPriX,
        GravarArquivoLoja,
        Formulario,
    }
}
