/*
 * Names the fields of a TAG text file, numbered explicitly from 0 to 7.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumArquivoTextoTAGs
    {
        Serie = 0,
        Tag = 1,
        DataFabricacao = 2,
        CaixaFilha = 3,
        Produto = 4,
        CaixaMae = 5,
        NotaFiscal = 6,
        Preco = 7
    }
}
