/*
 * Table alignments numbered from 1, so the default value 0 names no member.
 */
namespace Alnolor.MIT.Comuns.Enumerates {

    public enum EnumAlinhamentoTabela {

        Centralizado = 1,
        Esquerda = 2,
        Direita = 3
    }
}
