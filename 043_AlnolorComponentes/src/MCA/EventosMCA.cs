/*
 * Event codes for the MCA, one member per event with explicit values from 0x01 to 0x5C and no
 * gaps. Each member carries a TraducaoEventoMCA number, a VersaoMCA string and a VersaoMCA8
 * string. Most events come as side A and side B variants at adjacent values, A first. The version
 * strings rise in blocks down the enum, from 2.00/8.00 at the top to 7.9110/8.1580 at the end, so
 * value order follows version-block order.
 */
namespace Alnolor.Componentes.MCA
{
    public enum EventosMCA
    {
        /// <summary>
        /// The first block, 0x01 to 0x22, is tagged VersaoMCA 2.00 and VersaoMCA8 8.00; it runs
        /// from identification requests on each side through weighing, confirmation, errors,
        /// cancellation, access and the OCR validation errors.
        /// </summary>
        [TraducaoEventoMCA(10000)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        PedidoIdentificacaoLadoA = 0x01,

        [TraducaoEventoMCA(10001)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        PedidoIdentificacaoLadoB = 0x02,

        /// <summary>
        /// VeiculoIdentificadoLadoA and LadoB (0x03, 0x04) follow the matching request events 0x01
        /// and 0x02, keeping the A-then-B order used throughout.
        /// </summary>
        [TraducaoEventoMCA(10002)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        VeiculoIdentificadoLadoA = 0x03,

        [TraducaoEventoMCA(10003)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        VeiculoIdentificadoLadoB = 0x04,

        [TraducaoEventoMCA(10004)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        PontoAcessoLiberadoIdentificacao = 0x05,

        /// <summary>
        /// Among 0x06 to 0x0E only the registration pair 0x0A/0x0B and the confirmation pair
        /// 0x0C/0x0D name a side.
        /// </summary>
        [TraducaoEventoMCA(10005)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        PesagemSolicitada = 0x06,

        [TraducaoEventoMCA(10006)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        PlataformaVazia = 0x07,

        [TraducaoEventoMCA(10007)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        EntradaVeiculo = 0x08,

        [TraducaoEventoMCA(10008)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        VeiculoPosicionado = 0x09,

        [TraducaoEventoMCA(10009)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        RegistroPesagemLadoA = 0x0A,

        [TraducaoEventoMCA(100010)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        RegistroPesagemLadoB = 0x0B,

        [TraducaoEventoMCA(10011)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        ConfirmacaoPesagemLadoA = 0x0C,

        [TraducaoEventoMCA(10012)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        ConfirmacaoPesagemLadoB = 0x0D,

        [TraducaoEventoMCA(10013)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        SaidaVeiculo = 0x0E,

        /// <summary>
        /// The error events 0x0F to 0x12 mirror identification (0x01, 0x02) and confirmation (0x0C,
        /// 0x0D), one per side.
        /// </summary>
        [TraducaoEventoMCA(10014)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        ErroIdentificacaoLadoA = 0x0F,

        [TraducaoEventoMCA(10015)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        ErroIdentificacaoLadoB = 0x10,

        [TraducaoEventoMCA(10016)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        ErroConfirmacaoPesagemLadoA = 0x11,

        [TraducaoEventoMCA(10017)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        ErroConfirmacaoPesagemLadoB = 0x12,

        /// <summary>
        /// The tolerance errors jump to translation numbers 10028 and 10029, so translation numbers
        /// are not derived from the event value; read them from the attribute.
        /// </summary>
        [TraducaoEventoMCA(10028)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        ErroToleranciaConfirmacaoPesagemLadoA = 0x13,

        [TraducaoEventoMCA(10029)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]        
        ErroToleranciaConfirmacaoPesagemLadoB = 0x14,

        [TraducaoEventoMCA(10031)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        CancelamentoIdentificacaoLadoA = 0x15,

        [TraducaoEventoMCA(10032)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        CancelamentoIdentificacaoLadoB = 0x16,

        /// <summary>
        /// 0x017 and 0x018 equal 0x17 and 0x18 (23 and 24); the leading zero does not change the
        /// value, so the sequence stays unbroken.
        /// </summary>
        [TraducaoEventoMCA(10033)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        PassagemVeiculoPontoAcesso = 0x017,

        [TraducaoEventoMCA(10034)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        RegistroAcesso = 0x018,

        /// <summary>
        /// EventoAvulso01 to 08 take 0x19 to 0x20 with translation numbers 303610 to 303617, so the
        /// number is 303609 plus the suffix, e.g. EventoAvulso05 gives 303614 at value 0x1D.
        /// </summary>
        [TraducaoEventoMCA(303610)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        EventoAvulso01 = 0x19,

        [TraducaoEventoMCA(303611)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]        
        EventoAvulso02 = 0x1A,

        [TraducaoEventoMCA(303612)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        EventoAvulso03 = 0x1B,

        [TraducaoEventoMCA(303613)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        EventoAvulso04 = 0x1C,

        [TraducaoEventoMCA(303614)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        EventoAvulso05 = 0x1D,

        [TraducaoEventoMCA(303615)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        EventoAvulso06 = 0x1E,

        [TraducaoEventoMCA(303616)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        EventoAvulso07 = 0x1F,

        [TraducaoEventoMCA(303617)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        EventoAvulso08 = 0x20,

        /// <summary>
        /// The OCR validation errors close the 2.00 block at 0x21 and 0x22.
        /// </summary>
        [TraducaoEventoMCA(303619)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        ErroValidacaoOCRLadoA = 0x21,

        [TraducaoEventoMCA(303620)]
        [VersaoMCA("2.00")]
        [VersaoMCA8("8.00")]
        ErroValidacaoOCRLadoB = 0x22,

        /// <summary>
        /// From here to 0x2D VersaoMCA is 3.00 while VersaoMCA8 stays at 8.00, so this block and
        /// the first share a VersaoMCA8 value and only VersaoMCA tells them apart.
        /// </summary>
        [TraducaoEventoMCA(304210)]
        [VersaoMCA("3.00")]
        [VersaoMCA8("8.00")]
        DevolucaoTAGPesagemLadoA = 0x23,

        [TraducaoEventoMCA(304288)]
        [VersaoMCA("3.00")]
        [VersaoMCA8("8.00")]
        DevolucaoTAGPesagemLadoB = 0x24,

        [TraducaoEventoMCA(304296)]
        [VersaoMCA("3.00")]
        [VersaoMCA8("8.00")]
        ErroDevolucaoTAGPesagemLadoA = 0x25,

        [TraducaoEventoMCA(304297)]
        [VersaoMCA("3.00")]
        [VersaoMCA8("8.00")]
        ErroDevolucaoTAGPesagemLadoB = 0x26,

        /// <summary>
        /// RegistroAcessoLadoA and LadoB (0x27, 0x28) are side-specific forms of RegistroAcesso,
        /// which keeps its own value 0x18.
        /// </summary>
        [TraducaoEventoMCA(304214)]
        [VersaoMCA("3.00")]
        [VersaoMCA8("8.00")]
        RegistroAcessoLadoA = 0x27,

        [TraducaoEventoMCA(304215)]
        [VersaoMCA("3.00")]
        [VersaoMCA8("8.00")]
        RegistroAcessoLadoB = 0x28,

        [TraducaoEventoMCA(304216)]
        [VersaoMCA("3.00")]
        [VersaoMCA8("8.00")]
        ConfirmacaoAcessoLadoA = 0x29,

        /// <summary>
        /// This member has no VersaoMCA8 attribute.
        /// </summary>
        [TraducaoEventoMCA(304217)]
        [VersaoMCA("3.00")]
        ConfirmacaoAcessoLadoB = 0x2A,

        [TraducaoEventoMCA(304218)]
        [VersaoMCA("3.00")]
        [VersaoMCA8("8.00")]
        ErroConfirmacaoAcessoLadoA = 0x2B,

        [TraducaoEventoMCA(304219)]
        [VersaoMCA("3.00")]
        [VersaoMCA8("8.00")]
        ErroConfirmacaoAcessoLadoB = 0x2C,

        /// <summary>
        /// VeiculoNaoPosicionadoCorretamente is the only 3.00 event whose name carries no side.
        /// </summary>
        [TraducaoEventoMCA(303563)]
        [VersaoMCA("3.00")]
        [VersaoMCA8("8.00")]
        VeiculoNaoPosicionadoCorretamente = 0x2D,

        /// <summary>
        /// 0x2E to 0x32 form the 7.80/8.13 block: CfgQuantidadeEventos followed by end-of-entry
        /// events for the scale and the access point on each side.
        /// </summary>
        [TraducaoEventoMCA(313612)]
        [VersaoMCA("7.80")]
        [VersaoMCA8("8.13")]
        CfgQuantidadeEventos = 0x2E,

        [TraducaoEventoMCA(313612)]
        [VersaoMCA("7.80")]
        [VersaoMCA8("8.13")]
        TerminoEntradaBalancaA = 0x2F,

        [TraducaoEventoMCA(313613)]
        [VersaoMCA("7.80")]
        [VersaoMCA8("8.13")]
        TerminoEntradaBalancaB = 0x30,

        [TraducaoEventoMCA(313614)]
        [VersaoMCA("7.80")]
        [VersaoMCA8("8.13")]
        TerminoEntradaAcessoA = 0x31,

        [TraducaoEventoMCA(313615)]
        [VersaoMCA("7.80")]
        [VersaoMCA8("8.13")]
        TerminoEntradaAcessoB = 0x32,

        /// <summary>
        /// 0x33 to 0x3A (7.9030/8.1501) cover the additional sensors in two groups of four:
        /// entering at A, its timeout, then the start and end of exit at B; then the same with
        /// sides swapped, entering at B and exiting at A.
        /// </summary>
        [TraducaoEventoMCA(313631)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        VeiculoEntrandoSensorAdicionalLadoA = 0x33,

        [TraducaoEventoMCA(313632)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        TimeoutVeiculoEntrandoSensorAdicionalLadoA = 0x34,

        [TraducaoEventoMCA(313633)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        InicioSaidaSensorAdicionalLadoB = 0x35,

        [TraducaoEventoMCA(313634)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        TerminoSaidaSensorAdicionalLadoB = 0x36,

        [TraducaoEventoMCA(313635)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        VeiculoEntrandoSensorAdicionalLadoB = 0x37,

        [TraducaoEventoMCA(313636)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        TimeoutVeiculoEntrandoSensorAdicionalLadoB = 0x38,

        [TraducaoEventoMCA(313637)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        InicioSaidaSensorAdicionalLadoA = 0x39,

        [TraducaoEventoMCA(313638)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        TerminoSaidaSensorAdicionalLadoA = 0x3A,

        /// <summary>
        /// Fase1CancelamentoIdentificacaoA and B (0x3B, 0x3C) are separate members alongside the
        /// cancellation events 0x15 and 0x16.
        /// </summary>
        [TraducaoEventoMCA(313640)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        Fase1CancelamentoIdentificacaoA = 0x3B,

        [TraducaoEventoMCA(313641)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        Fase1CancelamentoIdentificacaoB = 0x3C,

        /// <summary>
        /// 0x3D to 0x42 are three obstructed/cleared pairs for the entry, exit and side sensors of
        /// the scale; each obstructed code is odd and its cleared code is the next even value.
        /// </summary>
        [TraducaoEventoMCA(313643)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        SensorEntradaBalancaObstruido = 0x3D,

        [TraducaoEventoMCA(313644)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        SensorEntradaBalancaDesobstruido = 0x3E,

        [TraducaoEventoMCA(313645)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        SensorSaidaBalancaObstruido = 0x3F,

        [TraducaoEventoMCA(313646)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        SensorSaidaBalancaDesobstruido = 0x40,

        [TraducaoEventoMCA(313647)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        SensorLateralBalancaObstruido = 0x41,

        [TraducaoEventoMCA(313648)]
        [VersaoMCA("7.9030")]
        [VersaoMCA8("8.1501")]
        SensorLateralBalancaDesobstruido = 0x42,

        /// <summary>
        /// PontoAcessoLiberadoIdentificacaoA and B (7.9042/8.1535) are per-side counterparts of
        /// 0x05, which has no side and stays in the 2.00 block.
        /// </summary>
        [TraducaoEventoMCA(313765)]
        [VersaoMCA("7.9042")]
        [VersaoMCA8("8.1535")]
        PontoAcessoLiberadoIdentificacaoA = 0x43,

        [TraducaoEventoMCA(313766)]
        [VersaoMCA("7.9042")]
        [VersaoMCA8("8.1535")]
        PontoAcessoLiberadoIdentificacaoB = 0x44,

        /// <summary>
        /// The last block, 7.9110/8.1580, lists why an identification request was not triggered:
        /// twelve reasons for side A at 0x45 to 0x50, then the same twelve reasons in the same
        /// order for side B at 0x51 to 0x5C. A side B code is therefore the side A code plus 0x0C,
        /// e.g. ForaDaFaixaDeZero is 0x4B on A and 0x4B + 0x0C = 0x57 on B.
        /// </summary>
        [TraducaoEventoMCA(314047)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoJaDisparadoNoLadoBLadoA = 0x45,

        [TraducaoEventoMCA(314048)]  
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoVeiculoIdentificadoNoLadoALadoA = 0x46,

        [TraducaoEventoMCA(314049)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoVeiculoIdentificadoNoLadoBLadoA = 0x47,

        /// <summary>
        /// Translation numbers here do not follow value order: the transversal, longitudinal and
        /// middle sensor reasons use 314067 to 314069 on side A and 314070 to 314072 on side B,
        /// while the others run 314047 to 314049, 314051 to 314056, 314057 to 314059 and 314061 to
        /// 314066.
        /// </summary>
        [TraducaoEventoMCA(314067)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoSensorTransversalObstruidoLadoA = 0x48,

        [TraducaoEventoMCA(314068)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoSensorLongitudinalObstruidoLadoA = 0x49,

        [TraducaoEventoMCA(314069)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoSensorDoMeioNaoObstruidoLadoA = 0x4A,

        [TraducaoEventoMCA(314051)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoForaDaFaixaDeZeroLadoA = 0x4B,

        [TraducaoEventoMCA(314052)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoCancelasForaDeRepousoLadoA = 0x4C,

        [TraducaoEventoMCA(314053)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoSemConexaoComGuardianLadoA = 0x4D,

        [TraducaoEventoMCA(314054)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoSemConexaoComLeitorLadoA = 0x4E,

        /// <summary>
        /// EntradaPeloSensorAdicionalB on side A (0x4F) pairs with EntradaPeloSensorAdicionalA on
        /// side B (0x5B): each names the opposite side's additional sensor.
        /// </summary>
        [TraducaoEventoMCA(314055)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoEntradaPeloSensorAdicionalBLadoA = 0x4F,

        [TraducaoEventoMCA(314056)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoAcessoTagJaIdentificadoNoLadoBLadoA = 0x50,

        /// <summary>
        /// The side B block starts here; JaDisparadoNoLadoA mirrors 0x45, which names side B.
        /// </summary>
        [TraducaoEventoMCA(314057)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoJaDisparadoNoLadoALadoB = 0x51,

        [TraducaoEventoMCA(314058)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoVeiculoIdentificadoNoLadoALadoB = 0x52,

        [TraducaoEventoMCA(314059)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoVeiculoIdentificadoNoLadoBLadoB = 0x53,

        [TraducaoEventoMCA(314070)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoSensorTransversalObstruidoLadoB = 0x54,

        [TraducaoEventoMCA(314071)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoSensorLongitudinalObstruidoLadoB = 0x55,

        [TraducaoEventoMCA(314072)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoSensorDoMeioNaoObstruidoLadoB = 0x56,

        [TraducaoEventoMCA(314061)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoForaDaFaixaDeZeroLadoB = 0x57,

        [TraducaoEventoMCA(314062)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoCancelasForaDeRepousoLadoB = 0x58,

        [TraducaoEventoMCA(314063)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoSemConexaoComGuardianLadoB = 0x59,

        [TraducaoEventoMCA(314064)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoSemConexaoComLeitorLadoB = 0x5A,

        [TraducaoEventoMCA(314065)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoEntradaPeloSensorAdicionalALadoB = 0x5B,

        /// <summary>
        /// 0x5C is the highest value; zero, which default(EventosMCA) yields, and any value above
        /// 0x5C are not named members, so Enum.IsDefined returns false for them.
        /// </summary>
        [TraducaoEventoMCA(314066)]
        [VersaoMCA("7.9110")]
        [VersaoMCA8("8.1580")]
        PedidoIdentNaoDisparadoAcessoTagJaIdentificadoNoLadoALadoB = 0x5C
    }
}
