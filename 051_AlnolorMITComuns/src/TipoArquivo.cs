/*
 * File types for the hardkey: SolicitacaoHK is 0 and the default.
 */
namespace Alnolor.MIT.Comuns {

    public enum TipoArquivo {
        SolicitacaoHK = 0,
        AutorizacaoHK = 1
    }
}
