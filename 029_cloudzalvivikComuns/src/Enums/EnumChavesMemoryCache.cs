/*
 * Keys for memory cache entries, numbered 0 to 13 without gaps or repeats, so no two members share
 * a key value. Most names begin with MGV or Izix.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumChavesMemoryCache
    {
        MGVMacAddressValidoParaAssinatura = 0,
        MGVObtemCargasDeAssinaturasELojas = 1,
        MGVAssinaturaEstaComChaveAtiva = 2,
        MGVUtilizaBaseDeSupervisao = 3,
        MGVFuncionalideCargaAutomaticaAtiva = 4,
        MGVParametrosBase = 5,
        NomeUsuario = 6,
        IzixTagsUsuario = 7,
        MGVFuncionalidadeMITAtiva = 8,
        CACHE_FLAG_SALVAR_ESTATISTICA_IOT = 9,
        ADM_ID_USR = 10,
        IzixProdutoVersaoBlackList = 11,
        IzixUltimoPerfilUtilizadoPlataforma = 12,
        IzixAutorizacaoPlugin = 13
    }
}
