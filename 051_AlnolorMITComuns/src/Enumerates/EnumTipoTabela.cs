/*
 * Table types numbered from 1, so the default value 0 names no member.
 */
namespace Alnolor.MIT.Comuns.Enumerates {

    public enum EnumTipoTabela {
        Tradicional = 1,
        PrecosCompostos = 2
    }
}
