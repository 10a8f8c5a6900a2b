/*
 * Three operation kinds, inclusao, alteracao and exclusao, implicitly numbered 0, 1 and 2.
 */
namespace Alnolor.Componentes.Enum
{
    using System;

    public enum TipoOperacaoEnum
    {
        inclusao,
        alteracao,
        exclusao
    }
}
