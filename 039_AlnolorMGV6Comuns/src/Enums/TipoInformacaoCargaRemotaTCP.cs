using System;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.PRIRALIX.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Members carry no explicit values, so each is numbered by position from zero; inserting or
    /// reordering members renumbers every later one.
    /// </summary>
    public enum TipoInformacaoCargaRemotaTCP
    {
        [TraducaoTag((UInt32)TraducaoGeralEnum.Desconhecido)]
        Desconhecido,
        [TraducaoTag((UInt32)TraducaoGeralEnum.RecepcaoDadoCru)]
        RecepcaoDadoCru,
        [TraducaoTag((UInt32)TraducaoGeralEnum.RecepcaoDadoTratado)]
        RecepcaoDadoTratado,
        /// <summary>
        /// The member name is spelled differently from its translation tag key; the tag still
        /// points at ErroDetectado.
        /// </summary>
        [TraducaoTag((UInt32)TraducaoGeralEnum.ErroDetectado)]
        ErroDectectado,
        [TraducaoTag((UInt32)TraducaoGeralEnum.DadosInternos)]
        DadosInternos,
        [TraducaoTag((UInt32)TraducaoGeralEnum.Excecao)]
        Excecao,
        [TraducaoTag((UInt32)TraducaoGeralEnum.Aviso)]
        Aviso,
        [TraducaoTag((UInt32)TraducaoGeralEnum.InformacaoSmart)]
        InformacaoSmart,
    }
}
