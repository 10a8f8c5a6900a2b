/*
 * Access areas numbered 1 to 16 without gaps. Zero, the default value of the type, names no area,
 * so an unset field matches none of them.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoAcessoEnum
    {
        Configuracao = 1,
        Lojas = 2,
        TrocarLoja = 3,
        Status = 4,
        Departamento = 5,
        Itens = 6,
        Tabelas = 7,
        AssociarItensTabelas = 8,
        Midias = 9,
        Noticias = 10,
        Grades = 11,
        MITPlayer = 12,
        Balancas = 13,
        ConteudoWeb = 14,
        MITPlayerLight = 15,
        Cartazes = 16
    }
}
