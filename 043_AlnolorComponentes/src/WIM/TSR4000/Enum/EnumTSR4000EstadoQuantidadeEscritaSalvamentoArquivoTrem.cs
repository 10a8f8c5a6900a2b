/*
 * File write outcomes, each tied to a Flag character. Indefinido uses a space and is the zero
 * value.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000EstadoQuantidadeEscritaSalvamentoArquivoTrem
    {
        [Flag(' ')]
        Indefinido,

        [Flag('0')]
        NenhumArquivosEscrito,

        [Flag('<')]
        ArquivoNaoEscritoEmTodosDiscos,

        [Flag('=')]
        ArquivoEscritoSucesso
    }
}
