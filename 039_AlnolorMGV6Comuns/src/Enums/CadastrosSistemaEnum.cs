/*
 * Assigns explicit numeric codes to system registries, declared out of numeric order; for example,
 * CampoExtra2 is 29 while Imagem is 17.
 */
namespace Alnolor.MGV6.Comuns.Enums
{
    public enum CadastrosSistemaEnum
    {
        InformacaoExtra = 11,
        InformacaoNutricional = 12,
        Fornecedor = 13,
        Fracionador = 14,
        Conservacao = 15,
        CampoExtra1 = 16,
        CampoExtra2 = 29,
        Imagem = 17,
        TextoGenerico = 18,
        Tara = 19,
        Som = 20,
        MensagemPublicitaria = 21,
        Teclado = 22,
        /// <summary>
        /// Numbers 23 to 26, 30, 31 and 36 are unused, so casting them gives a value with no name.
        /// </summary>
        Operadores = 27,
        Glaciamento = 28,
        CampoExtra3 = 32,
        CampoExtra4 = 33,
        Midias = 34,
        AutoManager = 35,
        ExclusaoItem = 37,
        WebService = 38
    }
}
