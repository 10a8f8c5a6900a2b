using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel.DataAnnotations;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Catalogue of event codes. Each member's numeric value is the event code, the Display name is
    /// the Portuguese text, and TraducaoTag is the translation key. Values are set explicitly, so
    /// reordering members changes nothing, but changing a value changes which code the member
    /// stands for. Every code must stay unique within the enum. If two members ever share a value,
    /// converting that number back to the enum returns only one of them.
    /// </summary>
    public enum EnumEventos
    {
        /// <summary>
        /// Após acesso com sucesso
        /// </summary>
        [Display(Name = "Após acesso com sucesso"), TraducaoTag(1407)]
        //10020
        AcessoSucesso = 10020,

        /// <summary>
        /// Após atualização da tara com sucesso
        /// </summary>
        [Display(Name = "Após atualização da tara com sucesso"), TraducaoTag(1512)]
        //10030
        TaraManualAtualizacaoTaraSucesso = 10030,

        /// <summary>
        /// Sucesso ao alterar a posição do veículo na fila via integração.
        /// </summary>
        [Display(Name = "Sucesso ao alterar a posição do veículo na fila via integração."), TraducaoTag(1898)]
        //312_623
        SucessoAlterarPosicaoFilaIntegracao = 312623,
        /// <summary>
        /// Sucesso ao liberar manualmente o veículo na fila via integração.
        /// </summary>
        [Display(Name = "Sucesso ao liberar manualmente o veículo na fila via integração."), TraducaoTag(1900)]
        //312_625
        SucessoLiberarManualVeiculoFilaIntegracao = 312625,
        /// <summary>
        /// Sucesso ao cancelar a liberação manual do veículo na fila via integração.
        /// </summary>
        [Display(Name = "Sucesso ao cancelar a liberação manual do veículo na fila via integração."), TraducaoTag(1899)]
        //312_624
        SucessoCancelarLiberacaoManualFilaIntegracao = 312624,

        /// <summary>
        /// Erro de confirmação da pesagem
        /// </summary>
        [Display(Name = "Erro de confirmação da pesagem lado A, devido a falta de saldo de contrato."), TraducaoTag(1645)]
        //308.065
        ErroConfirmacaoPesagemFaltaContratoLadoA = 308065, //Lado A
        /// <summary>
        /// Erro de confirmação da pesagem
        /// </summary>
        [Display(Name = "Erro de confirmação da pesagem lado B, devido a falta de saldo de contrato."), TraducaoTag(1646)]
        //308076
        ErroConfirmacaoPesagemFaltaContratoLadoB = 308076, //Lado B

        /// <summary>
        /// Após checkin com sucesso
        /// </summary>
        [Display(Name = "Após checkin com sucesso"), TraducaoTag(1591)]
        CheckinSucesso = 309375,

        /// <summary>
        /// Erro ao iniciar dosagem
        /// </summary>
        [Display(Name = "Erro ao iniciar a dosagem"), TraducaoTag(1676)]
        DosagemErroInicio = 309384,

        /// <summary>
        /// Após dosagem realizada com sucesso
        /// </summary>
        [Display(Name = "Após dosagem realizada com sucesso"), TraducaoTag(1665)]
        DosagemSucesso = 306572,


        /// <summary>
        /// Erro ao realizar o checkin
        /// </summary>
        [Display(Name = "Erro ao realizar o checkin"), TraducaoTag(1592)]
        ErroCheckin = 309376,


        /// <summary>
        /// Erro de saldo insuficiente
        /// </summary>
        [Display(Name = "Erro de saldo insuficiente de contrato"), TraducaoTag(1647)]
        ErroSaldoInsuficiente = 308066,

        /// <summary>
        /// Erro de validação da pesagem final menor que a tara
        /// </summary>
        [Display(Name = "Erro de validação da pesagem final menor que a tara"), TraducaoTag(2260)]
        //307953
        ErroValidacaoPesagemFinalMenorTara = 307953,

        /// <summary>
        /// Erro de tolerância do peso da última operação  lado A.
        /// </summary>
        [Display(Name = "Erro de tolerância do peso da última operação lado A"), TraducaoTag(2478)]
        ErroPesoUltimaOperacaoLadoA = 306424,
        /// <summary>
        /// Lado A counterpart of the code that follows. Lado A and lado B codes differ by one here,
        /// 309773 and 309774. That pairing holds for most tolerance divergences below, so keep new
        /// pairs adjacent.
        /// </summary>
        [Display(Name = "Divergência de validação de tolerância do peso da última operação lado A"), TraducaoTag(2451)]
        //309773
        DivergenciaValidacaoPesoUltimaOperacaoLadoA = 309773,

        /// <summary>
        /// Lado B counterpart of the previous member: same text except the side, and the next
        /// translation tag.
        /// </summary>
        [Display(Name = "Divergência de validação de tolerância do peso da última operação lado B"), TraducaoTag(2452)]
        //309774
        DivergenciaValidacaoPesoUltimaOperacaoLadoB = 309774,

        /// <summary>
        /// Tolerance check against the average of the last three weighings, lado A. Its sibling
        /// lado B code is 309778.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância da média das últimas 3 pesagens lado A"), TraducaoTag(2453)]
        //309777
        DivergenciaValidacaoMediaUltimas3PesagensLadoA = 309777,

        /// <summary>
        /// Lado B counterpart of the last-three-weighings average check.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância da média das últimas 3 pesagens lado B"), TraducaoTag(2454)]
        //309778
        DivergenciaValidacaoMediaUltimas3PesagensLadoB = 309778,

        /// <summary>
        /// The N in the text is not fixed by this enum. Only the event is named here.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância da média das últimas N atualizações de tara lado A"), TraducaoTag(2455)]
        //309791
        DivergenciaValidacaoMediaUltimasNAtualizacoesTaraLadoA = 309791,

        /// <summary>
        /// Lado B counterpart of the last-N tare updates average check.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância da média das últimas N atualizações de tara lado B"), TraducaoTag(2456)]
        //309792
        DivergenciaValidacaoMediaUltimasNAtualizacoesTaraLadoB = 309792,

        /// <summary>
        /// Divergence on a single tare update, lado A. This is separate from the average-based
        /// checks above.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de atualização de tara lado A"), TraducaoTag(2457)]
        //309789
        DivergenciaValidacaoAtualizacaoTaraLadoA = 309789,

        /// <summary>
        /// Lado B counterpart of the single tare update divergence.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de atualização de tara lado B"), TraducaoTag(2458)]
        //309790
        DivergenciaValidacaoAtualizacaoTaraLadoB = 309790,

        /// <summary>
        /// Axle tolerance divergence, lado A. It pairs with 309780 for lado B.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de eixos lado A"), TraducaoTag(2459)]
        //309779
        DivergenciaValidacaoEixosLadoA = 309779,

        /// <summary>
        /// Lado B counterpart of the axle tolerance divergence.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de eixos lado B"), TraducaoTag(2460)]
        //309780
        DivergenciaValidacaoEixosLadoB = 309780,

        /// <summary>
        /// Divergence in the range between tare and gross weight, lado A.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de faixa entre tara e peso bruto lado A"), TraducaoTag(2461)]
        //309775
        DivergenciaValidacaoFaixaTaraPesoBrutoLadoA = 309775,

        /// <summary>
        /// Lado B counterpart of the tare-to-gross range divergence.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de faixa entre tara e peso bruto lado B"), TraducaoTag(2462)]
        //309776
        DivergenciaValidacaoFaixaTaraPesoBrutoLadoB = 309776,

        /// <summary>
        /// Gross weight tolerance divergence, lado A. It is distinct from the "origem" variant two
        /// pairs below.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de peso bruto lado A"), TraducaoTag(2463)]
        //309781
        DivergenciaValidacaoPesoBrutoLadoA = 309781,

        /// <summary>
        /// Lado B counterpart of the gross weight divergence.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de peso bruto lado B"), TraducaoTag(2464)]
        //309782
        DivergenciaValidacaoPesoBrutoLadoB = 309782,

        /// <summary>
        /// Gross weight at origin, lado A. Its code 309783 is separate from the plain gross weight
        /// code 309781.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de peso bruto origem lado A"), TraducaoTag(2465)]
        //309783
        DivergenciaValidacaoPesoBrutoOrigemLadoA = 309783,

        /// <summary>
        /// Lado B counterpart of the origin gross weight divergence.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de peso bruto origem lado B"), TraducaoTag(2466)]
        //309784
        DivergenciaValidacaoPesoBrutoOrigemLadoB = 309784,

        /// <summary>
        /// Net weight at origin divergence, lado A.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de peso líquido de origem lado A"), TraducaoTag(2467)]
        //309785
        DivergenciaValidacaoPesoLiquidoOrigemLadoA = 309785,

        /// <summary>
        /// Lado B counterpart of the origin net weight divergence.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância de peso líquido de origem lado B"), TraducaoTag(2468)]
        //309786
        DivergenciaValidacaoPesoLiquidoOrigemLadoB = 309786,

        /// <summary>
        /// Compartment tolerance divergence, lado A. It closes the 309773 to 309792 block of
        /// divergence codes.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância do compartimento lado A"), TraducaoTag(2469)]
        //309787
        DivergenciaValidacaoCompartimentoLadoA = 309787,

        /// <summary>
        /// Lado B counterpart of the compartment divergence.
        /// </summary>
        [Display(Name = "Divergência na validação de tolerância do compartimento lado B"), TraducaoTag(2470)]
        //309788
        DivergenciaValidacaoCompartimentoLadoB = 309788,

        /// <summary>
        /// Erro de tolerância do peso da última operação lado B.
        /// </summary>
        [Display(Name = "Erro de tolerância do peso da última operação lado B"), TraducaoTag(2479)]
        ErroPesoUltimaOperacaoLadoB = 306425,

        /// <summary>
        /// Passagem do Veículo pelo Acesso
        /// </summary>
        [Display(Name = "Passagem do Veículo pelo Acesso"), TraducaoTag(1421)]
        PassagemVeiculoAcesso = 10033,

        /// <summary>
        /// Pedido de acesso
        /// </summary>
        [Display(Name = "Pedido de acesso"), TraducaoTag(1422)]
        PedidoAcesso = 10027,

        /// <summary>
        /// Registra Acesso
        /// </summary>
        [Display(Name = "Registra Acesso"), TraducaoTag(1426)]
        RegistraAcesso = 10034,

        /// <summary>
        /// Pedido de Identificação do Lado A
        /// </summary>
        [Display(Name = "Pedido de Identificação do Lado A"), TraducaoTag(1780)]
        IdentificacaoPedidoLadoA = 10000,

        /// <summary>
        /// Pedido de Identificação do Lado B
        /// </summary>
        [Display(Name = "Pedido de Identificação do Lado B"), TraducaoTag(1781)]
        IdentificacaoPedidoLadoB = 10001,

        /// <summary>
        /// Veículo Identificado do Lado A
        /// </summary>
        [Display(Name = "Veículo Identificado do Lado A"), TraducaoTag(1789)]
        VeiculoIdentificadoLadoA = 10002,

        /// <summary>
        /// Veículo Identificado do Lado B
        /// </summary>
        [Display(Name = "Veículo Identificado do Lado B"), TraducaoTag(1790)]
        VeiculoIdentificadoLadoB = 10003,

        /// <summary>
        /// Ponto de acesso liberado para identificação
        /// </summary>
        [Display(Name = "Ponto de acesso liberado para identificação"), TraducaoTag(1423)]
        PontoLiberadoIdentificacao = 10004,

        /// <summary>
        /// Ponto de acesso liberado para identificação lado A
        /// </summary>
        [Display(Name = "Ponto de acesso liberado para identificação lado A"), TraducaoTag(1424)]
        PontoLiberadoIdentificacaoLadoA = 313765,

        /// <summary>
        /// Ponto de acesso liberado para identificação lado B
        /// </summary>
        [Display(Name = "Ponto de acesso liberado para identificação lado B"), TraducaoTag(2303)]
        PontoAcessoLiberadoIdentificacaoLadoB = 313766,

        /// <summary>
        /// Veículo Posicionado
        /// </summary>
        [Display(Name = "Veículo Posicionado"), TraducaoTag(2246)]
        VeiculoPosicionado = 10008,

        /// <summary>
        /// Pesagem Solicitada
        /// </summary>
        [Display(Name = "Pesagem Solicitada"), TraducaoTag(2241)]
        PesagemSolicitada = 10005,

        /// <summary>
        /// Plataforma vazia
        /// </summary>
        [Display(Name = "Plataforma vazia"), TraducaoTag(2242)]
        PlataformaVazia = 10006,

        /// <summary>
        /// Entrada do veículo
        /// </summary>
        [Display(Name = "Entrada do veículo"), TraducaoTag(2238)]
        EntradaVeiculo = 10007,

        /// <summary>
        /// Antes de confirmar pesagem ferroviária
        /// </summary>
        [Display(Name = "Antes de confirmar pesagem ferroviária"), TraducaoTag(2229)]
        AntesConfirmarPesagemFerroviaria = 304035,

        /// <summary>
        /// Antes de confirmar pesagem rodoviária
        /// </summary>
        [Display(Name = "Antes de confirmar pesagem rodoviária"), TraducaoTag(2230)]
        AntesConfirmarPesagemRodoviaria = 304036,

        /// <summary>
        /// Confirmação da pesagem Lado A
        /// </summary>
        [Display(Name = "Confirmação da pesagem Lado A"), TraducaoTag(2236)]
        ConfirmacaoPesagemLadoA = 10011,

        /// <summary>
        /// Confirmação da pesagem Lado B
        /// </summary>
        [Display(Name = "Confirmação da pesagem Lado B"), TraducaoTag(2237)]
        ConfirmacaoPesagemLadoB = 10012,

        /// <summary>
        /// Registro da Pesagem no Guardian Lado A
        /// </summary>
        [Display(Name = "Registro da Pesagem no Guardian Lado A"), TraducaoTag(2243)]
        RegistroPesagemGuardianLadoA = 10009,

        /// <summary>
        /// Registro da Pesagem no Guardian Lado B
        /// </summary>
        [Display(Name = "Registro da Pesagem no Guardian Lado B"), TraducaoTag(2244)]
        RegistroPesagemGuardianLadoB = 10010,

        /// <summary>
        /// Erro na Confirmação da Pesagem Lado A"
        /// </summary>
        [Display(Name = "Erro na Confirmação da Pesagem Lado A"), TraducaoTag(2239)]
        ErroConfirmacaoPesagemLadoA = 10016,

        /// <summary>
        /// Erro na Confirmação da Pesagem Lado B"
        /// </summary>
        [Display(Name = "Erro na Confirmação da Pesagem Lado B"), TraducaoTag(2240)]
        ErroConfirmacaoPesagemLadoB = 10017,

        /// <summary>
        /// Erro de tolerância na confirmação da pesagem lado A.
        /// </summary>
        [Display(Name = "Erro de tolerância na confirmação da pesagem lado A"), TraducaoTag(2480)]
        ToleranciaErroConfirmacaoPesagemLadoA = 10028,

        /// <summary>
        /// Erro de tolerância na confirmação da pesagem lado B.
        /// </summary>
        [Display(Name = "Erro de tolerância na confirmação da pesagem lado B"), TraducaoTag(2481)]
        ToleranciaErroConfirmacaoPesagemLadoB = 10029,

        /// <summary>
        /// Cancela Identificação Lado A
        /// </summary>
        [Display(Name = "Cancela Identificação Lado A"), TraducaoTag(1752)]
        CancelaLadoA = 10031,

        /// <summary>
        /// Cancela Identificação Lado B
        /// </summary>
        [Display(Name = "Cancela Identificação Lado B"), TraducaoTag(1753)]
        CancelaLadoB = 10032,

        /// <summary>
        /// Erro na identificação do lado A
        /// </summary>
        [Display(Name = "Erro na Identificação do veículo Lado A"), TraducaoTag(1764)]
        IdentificacaoErroLadoA = 10014,

        /// <summary>
        /// Erro na identificação do lado B
        /// </summary>
        [Display(Name = "Erro na Identificação do veículo Lado B"), TraducaoTag(1765)]
        IdentificacaoErroLadoB = 10015,

        /// <summary>
        /// Sucesso de autorização durante a validação do agendamento na Cloud Zalvivik
        /// </summary>
        [Display(Name = "Sucesso de autorização durante a validação do agendamento na Cloud Zalvivik"), TraducaoTag(1509)]
        SucessoAutorizacao = 313747,

        /// <summary>
        /// Erro de comunicação com a Cloud Zalvivik
        /// </summary>
        [Display(Name = "Erro de comunicação com a Cloud Zalvivik"), TraducaoTag(1504)]
        ErroComunicacaoFenleLor = 313750,

        /// <summary>
        /// Erro na criação do Ticket por agendamento
        /// </summary>
        [Display(Name = "Erro na criação do Ticket por agendamento"), TraducaoTag(1505)]
        ErroCriacaoTicket = 313751,

        /// <summary>
        /// Não Autorização por atraso durante a validação do agendamento na Cloud Zalvivik
        /// </summary>
        [Display(Name = "Não Autorização por atraso durante a validação do agendamento na Cloud Zalvivik"), TraducaoTag(1508)]
        NaoAutorizacaoPorAtraso = 313749,

        /// <summary>
        /// Não Autorização por antecipação durante a validação do agendamento na Cloud Zalvivik
        /// </summary>
        [Display(Name = "Não Autorização por antecipação durante a validação do agendamento na Cloud Zalvivik"), TraducaoTag(1507)]
        NaoAutorizacaoPorAntecipacao = 313748,

        /// <summary>
        /// Consultando autorização de agendamento
        /// </summary>
        [Display(Name = "Consultando autorização de agendamento"), TraducaoTag(1756)]
        ConsultandoAutorizacao = 313752,

        /// <summary>
        /// Agendamento encontrado no estado Aguardando Correção
        /// </summary>
        [Display(Name = "Agendamento encontrado no estado Aguardando Correção"), TraducaoTag(1500)]
        AgendamentoAguardandoCorrecao = 313754,

        /// <summary>
        /// Agendamento encontrado no estado Liberado Parcialmente
        /// </summary>
        [Display(Name = "Agendamento encontrado no estado Liberado Parcialmente"), TraducaoTag(1501)]
        AgendamentoLiberadoParcialmente = 313755,

        /// <summary>
        /// Agendamento não encontrado
        /// </summary>
        [Display(Name = "Agendamento não encontrado"), TraducaoTag(1502)]
        //"313753"
        AgendamentoNaoEncontrado = 313753,

        /// <summary>
        /// Devolução de Identificador com sucesso lado A
        /// </summary>
        [Display(Name = "Devolução de Identificador com sucesso lado A"), TraducaoTag(1802)]
        //"304210"
        DevolucaoSucessoLadoA = 304210,

        /// <summary>
        /// Devolução de Identificador com sucesso lado B
        /// </summary>
        [Display(Name = "Devolução de Identificador com sucesso lado B"), TraducaoTag(1803)]
        //"304288"
        DevolucaoSucessoLadoB = 304288,

        /// <summary>
        /// Erro na devolução do Identificador lado A
        /// </summary>
        [Display(Name = "Erro na devolução do Identificador lado A"), TraducaoTag(1806)]
        ErroDevolucaoLadoA = 304296,

        /// <summary>
        /// Erro na devolução do Identificador lado B
        /// </summary>
        [Display(Name = "Erro na devolução do Identificador lado B"), TraducaoTag(1807)]
        ErroDevolucaoLadoB = 304297,

        /// <summary>
        /// Placa Encontrada pelo OCR para identificação Lado A
        /// </summary>
        [Display(Name = "Placa Encontrada pelo OCR para identificação Lado A"), TraducaoTag(1782)]
        //"313834"
        OCRPlacaEncontradaLadoA = 313834,

        /// <summary>
        /// Identificação do veículo não encontrada na imagem lado A
        /// </summary>
        [Display(Name = "Identificação do veículo não encontrada na imagem lado A"), TraducaoTag(2133)]
        //"313813"
        OCRIdentificacaoNaoEncontradaLadoA = 313813,

        /// <summary>
        /// Erro ao identificar veículo por OCR lado B.
        /// </summary>
        [Display(Name = "Erro ao identificar veículo por OCR lado B."), TraducaoTag(2130)]
        //"313810"
        OCRErroIdentificarVeiculoLadoB = 313810,
        /// <summary>
        /// Erro na validação do OCR pelo Lado A
        /// </summary>
        [Display(Name = "Erro na validação do OCR pelo Lado A"), TraducaoTag(2131)]
        //"303619"
        OCRErroValidacaoLadoA = 303619,
        /// <summary>
        /// Erro na validação do OCR pelo Lado B
        /// </summary>
        [Display(Name = "Erro na validação do OCR pelo Lado B"), TraducaoTag(2132)]
        //"303620"
        OCRErroValidacaoLadoB = 303620,
        /// <summary>
        /// Veículo identificado por OCR lado A.
        /// </summary>
        [Display(Name = "Veículo identificado por OCR lado A."), TraducaoTag(1791)]
        //"313811"
        VeiculoOCRLadoA = 313811,

        /// <summary>
        /// Placa encontrada pelo OCR para identificação do lado Lado B
        /// </summary>
        [Display(Name = "Placa Encontrada pelo OCR para identificação Lado B"), TraducaoTag(2136)]
        //"313835"
        OCRPlacaEncontradaLadoB = 313835,

        /// <summary>
        /// Identificação do veículo não encontrada na imagem lado B
        /// </summary>
        [Display(Name = "Identificação do veículo não encontrada na imagem lado B"), TraducaoTag(2134)]
        //"313814"
        OCRIdentificacaoNaoEncontradaLadoB = 313814,

        /// <summary>
        /// Ticket/Veículo não encontrado por OCR lado A
        /// </summary>
        [Display(Name = "Ticket/Veículo não encontrado por OCR lado A"), TraducaoTag(2137)]
        OCRTicketVeiculoNaoEncontradoLadoA = 313815,

        /// <summary>
        /// Ticket/Veículo não encontrado por OCR lado B
        /// </summary>
        [Display(Name = "Ticket/Veículo não encontrado por OCR lado B"), TraducaoTag(2138)]
        OCRTicketVeiculoNaoEncontradoLadoB = 313816,
        /// <summary>
        /// Erro ao identificar veículo por OCR lado A.
        /// </summary>
        [Display(Name = "Erro ao identificar veículo por OCR lado A."), TraducaoTag(2129)]
        //"313808"
        OCRErroIdentificarVeiculoLadoA = 313808,
        /// <summary>
        /// Veículo identificado por OCR lado B.
        /// </summary>
        [Display(Name = "Veículo identificado por OCR lado B."), TraducaoTag(1792)]
        VeiculoOCRLadoB = 313812,
        /// <summary>
        /// Validação do OCR com sucesso pelo lado A
        /// </summary>
        [Display(Name = "Validação do OCR com sucesso pelo lado A"), TraducaoTag(2139)]
        //"304193"
        OCRValidacaoSucessoLadoA = 304193,
        /// <summary>
        /// Validação do OCR com sucesso pelo lado B
        /// </summary>
        [Display(Name = "Validação do OCR com sucesso pelo lado B"), TraducaoTag(2140)]
        //"304194"
        OCRValidacaoSucessoLadoB = 304194,
        /// <summary>
        /// Veículo liberado automaticamente na Fila
        /// </summary>
        [Display(Name = "Veículo liberado automaticamente na Fila"), TraducaoTag(1736)]
        //"310647"
        FilaLiberadoAutomaticamente = 310647,
        /// <summary>
        /// Veículo não posicionado corretamente
        /// </summary>
        [Display(Name = "Veículo não posicionado corretamente"), TraducaoTag(1686)]
        //"303563"
        VeiculoNaoPosicionado = 303563,
        /// <summary>
        /// Fórmula não enviada para o dosador
        /// </summary>
        [Display(Name = "Fórmula não enviada para o dosador"), TraducaoTag(1681)]
        //"303561"
        FormulaNaoEnviada = 303561,
        /// <summary>
        /// Dosagem concluída
        /// </summary>
        [Display(Name = "Dosagem concluída"), TraducaoTag(1669)]
        DosagemConcluida = 303567,
        /// <summary>
        /// Pronto para iniciar a dosagem
        /// </summary>
        [Display(Name = "Pronto para iniciar a dosagem"), TraducaoTag(1683)]
        DosagemProntoParaIniciar = 303549,
        /// <summary>
        /// Dosagem iniciada
        /// </summary>
        [Display(Name = "Dosagem iniciada"), TraducaoTag(1670)]
        //"303550"
        DosagemIniciada = 303550,
        /// <summary>
        /// Dosagem já em Execução
        /// </summary>
        [Display(Name = "Dosagem já em Execução"), TraducaoTag(1671)]
        //"303554"
        DosagemJaEmExecucao = 303554,
        /// <summary>
        /// Erro de classificação do tipo de operação lado B
        /// </summary>
        [Display(Name = "Erro de classificação do tipo de operação lado B"), TraducaoTag(2368)]
        //"312753"
        ErroClassificacaoTipoOperacaoLadoB = 312753,
        /// <summary>
        /// Dosagem Parada
        /// </summary>
        [Display(Name = "Dosagem Parada"), TraducaoTag(1672)]
        //"303551"
        DosagemParada = 303551,
        /// <summary>
        /// Dosagem Terminada
        /// </summary>
        [Display(Name = "Dosagem Terminada"), TraducaoTag(1673)]
        //"303568"
        DosagemTerminada = 303568,
        /// <summary>
        /// Erro ao iniciar a dosagem por motivo de ticket bloqueado
        /// </summary>
        [Display(Name = "Erro ao iniciar a dosagem por motivo de ticket bloqueado"), TraducaoTag(1677)]
        //"309383"
        DosagemErroInicioTicketBloqueado = 309383,
        /// <summary>
        /// Erro devido tara desatualizada
        /// </summary>
        [Display(Name = "Erro de identificação do veículo devido tara desatualizada"), TraducaoTag(1762)]
        //"307956"
        ErroTaraDesatualizada = 307956,
        /// <summary>
        /// Erro devido pátio cheio lado A
        /// </summary>
        [Display(Name = "Erro de Identificação devido a pátio cheio lado A"), TraducaoTag(1760)]
        //"310567"
        ErroPatioCheioLadoA = 310567,
        /// <summary>
        /// Erro devido pátio cheio lado B
        /// </summary>
        [Display(Name = "Erro de Identificação devido a pátio cheio lado B"), TraducaoTag(1761)]
        //"310568"
        ErroPatioCheioLadoB = 310568,
        /// <summary>
        /// Falha ao validar tolerância do peso líquido lado A.
        /// </summary>
        [Display(Name = "Erro de peso líquido inválido lado A"), TraducaoTag(1531)]
        //"312282"
        ErroPesoLiquidoInvalidoLadoA = 312282,
        /// <summary>
        /// Falha ao validar tolerância do peso líquido lado B.
        /// </summary>
        [Display(Name = "Erro de peso líquido inválido lado B"), TraducaoTag(2370)]
        //"312283"
        EixoErroPesoLiquidoInvalidoLadoB = 312283,
        /// <summary>
        /// Falha ao validar tolerância do peso líquido lado A.
        /// </summary>
        [Display(Name = "Erro de peso liquido dentro da faixa de zero (Passagem) lado A"), TraducaoTag(2472)]
        //"312352"
        ErroPesoLiquidoFaixaZeroPassagemLadoA = 312352,
        /// <summary>
        /// Falha ao validar tolerância do peso líquido lado B.
        /// </summary>
        [Display(Name = "Erro de peso liquido dentro da faixa de zero (Passagem) lado B"), TraducaoTag(2473)]
        //"312353"
        ErroPesoLiquidoFaixaZeroPassagemLadoB = 312353,

        /// <summary>
        /// Falha ao validar tolerância do peso líquido com base na tara das embalagens lado A.
        /// </summary>
        [Display(Name = "Erro de peso líquido inválido devido a tara das embalagens lado A"), TraducaoTag(2474)]
        //"312354"
        ErroPesoLiquidoInvalidoTaraEmbalagensLadoA = 312354,
        /// <summary>
        /// Falha ao validar tolerância do peso líquido com base na tara das embalagens lado B.
        /// </summary>
        [Display(Name = "Erro de peso líquido inválido devido a tara das embalagens lado B"), TraducaoTag(2475)]
        //"312355"
        ErroPesoLiquidoInvalidoTaraEmbalagensLadoB = 312355,
        /// <summary>
        /// Falha ao validar tolerância do peso bruto lado A.
        /// </summary>
        [Display(Name = "Erro de tolerância do peso bruto lado A"), TraducaoTag(2476)]
        ErroPesoBrutoLadoA = 310710,
        /// <summary>
        /// Falha ao validar tolerância do peso bruto lado B.
        /// </summary>
        [Display(Name = "Erro de tolerância do peso bruto lado B"), TraducaoTag(2477)]
        ErroPesoBrutoLadoB = 310711,
        /// <summary>
        /// Falha de comunicação com o impressor lado A
        /// </summary>
        [Display(Name = "Falha de Comunicação com o Impressor Lado A"), TraducaoTag(1815)]
        //"306242"
        ImpressorFalhaComunicacaoLadoA = 306242,
        /// <summary>
        /// Falha de comunicação com o impressor lado B
        /// </summary>
        [Display(Name = "Falha de Comunicação com o Impressor Lado B"), TraducaoTag(1816)]
        //"306243"
        ImpressorFalhaComunicacaoLadoB = 306243,
        /// <summary>
        /// Papel acabando no impressor(primeira detecção) lado A
        /// </summary>
        [Display(Name = "Papel acabando no Impressor (primeira detecção) Lado A"), TraducaoTag(1819)]
        //"306247"
        PapelAcabandoPrimeiraDeteccaoLadoA = 306247,
        /// <summary>
        /// Papel acabando no impressor(primeira detecção) lado B
        /// </summary>
        [Display(Name = "Papel acabando no Impressor (primeira detecção) Lado B"), TraducaoTag(1820)]
        //"306248"
        PapelAcabandoPrimeiraDeteccaoLadoB = 306248,
        /// <summary>
        /// Papel acabando no impressor lado A
        /// </summary>
        [Display(Name = "Papel acabando no Impressor Lado A"), TraducaoTag(1821)]
        //"306249"
        PapelAcabandoLadoA = 306249,
        /// <summary>
        /// Papel acabando no impressor lado B
        /// </summary>
        [Display(Name = "Papel acabando no Impressor Lado B"), TraducaoTag(1822)]
        //"306250"
        PapelAcabandoLadoB = 306250,
        /// <summary>
        /// Sucesso na impressão do ticket lado A
        /// </summary>
        [Display(Name = "Sucesso na impressão do Ticket Lado A"), TraducaoTag(1823)]
        //"306253"
        SucessoTicketLadoA = 306253,
        /// <summary>
        /// Sucesso na impressão do ticket lado B
        /// </summary>
        [Display(Name = "Sucesso na impressão do Ticket Lado B"), TraducaoTag(1824)]
        //"306254"
        SucessoTicketLadoB = 306254,

        /// <summary>
        /// Impressão do ticket falhou lado A
        /// </summary>
        [Display(Name = "Erro de impressão Lado A"), TraducaoTag(1813)]
        //"306251"
        ImpressaoErroLadoA = 306251,
        /// <summary>
        /// Impressão do ticket falhou lado B
        /// </summary>
        [Display(Name = "Erro de impressão Lado B"), TraducaoTag(1814)]
        //"306252"
        ImpressaoErroLadoB = 306252,
        /// <summary>
        /// Falta de papel no impressor lado A
        /// </summary>
        [Display(Name = "Falta de Papel no Impressor Lado A"), TraducaoTag(1817)]
        //"306245"
        FaltaPapelLadoA = 306245,
        /// <summary>
        /// Falta de papel no impressor lado B
        /// </summary>
        [Display(Name = "Falta de Papel no Impressor Lado B"), TraducaoTag(1818)]
        //"306246"
        FaltaPapelLadoB = 306246,
        /// <summary>
        /// Término da entrada do veículo no acesso lado A
        /// </summary>
        [Display(Name = "Término da entrada do veículo no acesso lado A"), TraducaoTag(1432)]
        //"313614"
        TerminoEntradaAcessoLadoA = 313614,
        /// <summary>
        /// Término da entrada do veículo no acesso lado B
        /// </summary>
        [Display(Name = "Término da entrada do veículo no acesso lado B"), TraducaoTag(1433)]
        //"313615"
        TerminoEntradaAcessoLadoB = 313615,
        /// <summary>
        /// Alocação de vaga temporária removida incorretamente lado A
        /// </summary>
        [Display(Name = "Alocação de vaga temporária removida incorretamente lado A"), TraducaoTag(1741)]
        //"310569"
        AlocacaoVagaRemovidaLadoA = 310569,
        /// <summary>
        /// Alocação de vaga temporária removida incorretamente lado B
        /// </summary>
        [Display(Name = "Alocação de vaga temporária removida incorretamente lado B"), TraducaoTag(1742)]
        //"310570"
        AlocacaoVagaRemovidaLadoB = 310570,
        /// <summary>
        /// Após pesagem inicial com sucesso
        /// </summary>
        [Display(Name = "Após pesagem inicial com sucesso"), TraducaoTag(2289)]
        AposPesagemInicialComSucesso = 10018,
        /// <summary>
        /// Após pesagem final com sucesso
        /// </summary>
        [Display(Name = "Após pesagem final com sucesso"), TraducaoTag(2251)]
        SucessoPesagemFinal = 10019,
        /// <summary>
        /// Erro na pesagem inicial
        /// </summary>
        [Display(Name = "Erro na pesagem inicial"), TraducaoTag(2294)]
        ErroNaPesagemInicial = 10023,
        /// <summary>
        /// Erro na pesagem final
        /// </summary>
        [Display(Name = "Erro na pesagem final"), TraducaoTag(2261)]
        ErroPesagemFinal = 10024,
        /// <summary>
        /// Fase 1 do cancelamento da identificação lado A
        /// </summary>
        [Display(Name = "Fase 1 de Cancelamento da Identificação Lado A"), TraducaoTag(1773)]
        //"313640"
        Fase1CancelamentoLadoA = 313640,
        /// <summary>
        /// Fase 1 do cancelamento da identificação lado B
        /// </summary>
        [Display(Name = "Fase 1 de Cancelamento da Identificação Lado B"), TraducaoTag(1774)]
        //"313641"
        Fase1CancelamentoLadoB = 313641,
        /// <summary>
        /// Tamanho do Veículo identificado é excentente a da balança lado A
        /// </summary>
        [Display(Name = "Tamanho do veículo identificado é excedente ao da balança lado A"), TraducaoTag(1785)]
        //"312486"
        TamanhoExcedenteLadoA = 312486,
        /// <summary>
        /// Tamanho do Veículo identificado é excentente a da balança lado B
        /// </summary>
        [Display(Name = "Tamanho do veículo identificado é excedente ao da balança lado B"), TraducaoTag(1786)]
        //"312497"
        TamanhoExcedenteLadoB = 312497,
        /// <summary>
        /// Quantidade de eixos identificados é menor do que os eixos do veículo lado A
        /// </summary>
        [Display(Name = "Quantidade de eixos identificados a menos do que a quantidade de eixos do veículo lado A"), TraducaoTag(1639)]
        //"312472"
        EixosIdentificadosAMenosLadoA = 312472,
        /// <summary>
        /// Quantidade de eixos identificados é menor do que os eixos do veículo lado B
        /// </summary>
        [Display(Name = "Quantidade de eixos identificados a menos do que a quantidade de eixos do veículo lado B"), TraducaoTag(1640)]
        //"312496"
        EixosIdentificadosAMenosLadoB = 312496,
        /// <summary>
        /// Quantidade de eixos identificados é maior do que os eixos do veículo lado A
        /// </summary>
        [Display(Name = "Quantidade de eixos identificados a mais do que a quantidade de eixos do veículo lado A"), TraducaoTag(1637)]
        //"312471"
        EixosIdentificadosAMaisLadoA = 312471,
        /// <summary>
        /// Quantidade de eixos identificados é maior do que os eixos do veículo lado B
        /// </summary>
        [Display(Name = "Quantidade de eixos identificados a mais do que a quantidade de eixos do veículo lado B"), TraducaoTag(1638)]
        //"312495"
        EixosIdentificadosAMaisLadoB = 312495,
        /// <summary>
        /// Falha na obtenção dos eixos lado A
        /// </summary>
        [Display(Name = "Falha na obtenção dos eixos lado A"), TraducaoTag(1635)]
        EixosFalhaObtencaoLadoA = 312470,
        /// <summary>
        /// Falha na obtenção dos eixos lado B
        /// </summary>
        [Display(Name = "Falha na obtenção dos eixos lado B"), TraducaoTag(1636)]
        EixosFalhaObtencaoLadoB = 312494,
        /// <summary>
        /// Falha na validação de tempo máximo entre operações lado B
        /// </summary>
        [Display(Name = "Falha na validação de tempo máximo entre operações lado B"), TraducaoTag(1770)]
        //"313853"
        FalhaValidacaoTempoMaximoEntreOperacoesLadoB = 313853,
        /// <summary>
        /// Falha na validação de tempo máximo entre operações lado A
        /// </summary>
        [Display(Name = "Falha na validação de tempo máximo entre operações lado A"), TraducaoTag(1769)]
        //"313852"
        FalhaValidacaoTempoMaximoEntreOperacoesLadoA = 313852,
        /// <summary>
        /// Falha na validação de tempo máximo após operação cancelada lado B
        /// </summary>
        [Display(Name = "Falha na validação de tempo máximo após operação cancelada lado B"), TraducaoTag(1768)]
        //"313885"
        FalhaValidacaoTempoMaximoCanceladaLadoB = 313885,
        /// <summary>
        /// Falha na validação de tempo máximo após operação cancelada lado A
        /// </summary>
        [Display(Name = "Falha na validação de tempo máximo após operação cancelada lado A"), TraducaoTag(1767)]
        //"313884"
        FalhaValidacaoTempoMaximoCanceladaLadoA = 313884,
        /// <summary>
        /// Falha na validação de tempo mínimo entre operações lado B
        /// </summary>
        [Display(Name = "Falha na validação de tempo mínimo entre operações lado B"), TraducaoTag(1772)]
        //"313851"
        FalhaValidacaoTempoMinimoEntreOperacoesLadoB = 313851,
        /// <summary>
        /// Falha na validação de tempo mínimo entre operações lado A
        /// </summary>
        [Display(Name = "Falha na validação de tempo mínimo entre operações lado A"), TraducaoTag(1771)]
        //"313850"
        FalhaValidacaoTempoMinimoEntreOperacoesLadoA = 313850,
        /// <summary>
        /// Bloquear ticket após sensor obstruido
        /// </summary>
        [Display(Name = "Ao bloquear ticket após obstrução de sensor durante dosagem"), TraducaoTag(1661)]
        //"309400"
        BloquearTicketSensorObstruido = 309400,
        /// <summary>
        /// Sensor de entrada da balança obstruido
        /// </summary>
        [Display(Name = "Sensor de entrada da balança obstruído"), TraducaoTag(1545)]
        //"313643"
        SensorEntradaBalancaObstruido = 313643,
        /// <summary>
        /// Sensor de entrada da balança desobstruido
        /// </summary>
        [Display(Name = "Sensor de entrada da balança desobstruído"), TraducaoTag(1544)]
        //"313644"
        SensorEntradaBalancaDesobstruido = 313644,
        /// <summary>
        /// Sensor de saída da balança obstruido
        /// </summary>
        [Display(Name = "Sensor de saída da balança obstruído"), TraducaoTag(1547)]
        //"313645"
        SensorSaidaBalancaObstruido = 313645,
        /// <summary>
        /// Sensor de saída da balança desobstruido
        /// </summary>
        [Display(Name = "Sensor de saída da balança desobstruído"), TraducaoTag(1546)]
        //"313646"
        SensorSaidaBalancaDesobstruido = 313646,
        /// <summary>
        /// Sensor longitudinal (lateral) da balança obstruido
        /// </summary>
        [Display(Name = "Sensor longitudinal (lateral) da balança obstruído"), TraducaoTag(1549)]
        //"313647"
        SensorLongitudinalBalancaObstruido = 313647,
        /// <summary>
        /// Sensor longitudinal (lateral) da balança desobstruido
        /// </summary>
        [Display(Name = "Sensor longitudinal (lateral) da balança desobstruído"), TraducaoTag(1548)]
        //"313648"
        SensorLongitudinalBalancaDesobstruido = 313648,
        /// <summary>
        /// Ao cancelar manualmente veículo na fila
        /// </summary>
        [Display(Name = "Ao cancelar manualmente veículo na fila"), TraducaoTag(1726)]
        //"309812"
        CancelarManualVeiculo = 309812,
        /// <summary>
        /// Saída do Veículo
        /// </summary>
        [Display(Name = "Saída do Veículo"), TraducaoTag(2245)]
        SaidaVeiculo = 10013,
        /// <summary>
        /// Ao retirar papel impresso do Impressor 1
        /// </summary>
        [Display(Name = "Ao retirar papel impresso do Impressor Lado A"), TraducaoTag(1810)]
        //"312661"
        RetirarPapelLadoA = 312661,
        /// <summary>
        /// Ao retirar papel impresso do Impressor 2
        /// </summary>
        [Display(Name = "Ao retirar papel impresso do Impressor Lado B"), TraducaoTag(1811)]
        //"312662"
        RetirarPapelLadoB = 312662,
        /// <summary>
        /// Timeout da entrada de veículo por Sensor de Operação Lado A
        /// </summary>
        [Display(Name = "Timeout da entrada de veículo por Sensor de Operação Lado A"), TraducaoTag(1554)]
        //"313632"
        TimeoutEntradaVeiculoSensorOperacaoLadoA = 313632,
        /// <summary>
        /// Timeout da entrada de veículo por Sensor de Operação Lado B
        /// </summary>
        [Display(Name = "Timeout da entrada de veículo por Sensor de Operação Lado B"), TraducaoTag(1555)]
        //"313636"
        TimeoutEntradaVeiculoSensorOperacaoLadoB = 313636,
        /// <summary>
        /// Início da entrada de veículo por Sensor de Operação Lado A
        /// </summary>
        [Display(Name = "Início da entrada de veículo por Sensor de Operação Lado A"), TraducaoTag(1567)]
        //"313631"
        InicioEntradaVeiculoSensorOperacaoLadoA = 313631,
        /// <summary>
        /// Início da entrada de veículo por Sensor de Operação Lado B
        /// </summary>
        [Display(Name = "Início da entrada de veículo por Sensor de Operação Lado B"), TraducaoTag(1568)]
        //"313635"
        InicioEntradaVeiculoSensorOperacaoLadoB = 313635,
        /// <summary>
        /// Início da saída de veículo por Sensor de Operação Lado A
        /// </summary>
        [Display(Name = "Início da saída de veículo por Sensor de Operação Lado A"), TraducaoTag(1569)]
        //"313637"
        InicioSaidaVeiculoSensorOperacaoLadoA = 313637,
        /// <summary>
        /// Início da saída de veículo por Sensor de Operação Lado B
        /// </summary>
        [Display(Name = "Início da saída de veículo por Sensor de Operação Lado B"), TraducaoTag(1570)]
        //"313633"
        InicioSaidaVeiculoSensorOperacaoLadoB = 313633,
        /// <summary>
        /// Término da entrada do veículo na balança lado A
        /// </summary>
        [Display(Name = "Término da entrada do veículo na balança lado A"), TraducaoTag(1550)]
        //"313612"
        TerminoEntradaVeiculoBalancaLadoA = 313612,
        /// <summary>
        /// Término da entrada do veículo na balança lado B
        /// </summary>
        [Display(Name = "Término da entrada do veículo na balança lado B"), TraducaoTag(1551)]
        //"313613"
        TerminoEntradaVeiculoBalancaLadoB = 313613,
        /// <summary>
        /// Término da saída de veículo por Sensor de Operação Lado A
        /// </summary>
        [Display(Name = "Término da saída de veículo por Sensor de Operação Lado A"), TraducaoTag(1552)]
        //"313638"
        TerminoSaidaVeiculoSensorOperacaoLadoA = 313638,
        /// <summary>
        /// Término da saída de veículo por Sensor de Operação Lado B
        /// </summary>
        [Display(Name = "Término da saída de veículo por Sensor de Operação Lado B"), TraducaoTag(1553)]
        //"313634"
        TerminoSaidaVeiculoSensorOperacaoLadoB = 313634,
        /// <summary>
        /// Mudança de fila
        /// </summary>
        [Display(Name = "Mudança de Fila"), TraducaoTag(1734)]
        //"304997"
        FilaMudanca = 304997,
        /// <summary>
        /// Ao entrar na fila de veículos
        /// </summary>
        [Display(Name = "Ao entrar na fila de veículos"), TraducaoTag(1404)]
        //"309725"
        EntrarFila = 309725,
        /// <summary>
        /// Ao sair da fila de veículos
        /// </summary>
        [Display(Name = "Ao sair da fila de veículos"), TraducaoTag(1406)]
        //"309726"
        SairFila = 309726,
        /// <summary>
        /// Ao cancelar a operação após erro de Ocr lado A
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de Ocr lado A"), TraducaoTag(1835)]
        CancelarOperacaoErroOcrLadoACTV14 = 308732,
        /// <summary>
        /// Shares Display name and TraducaoTag 1835 with the member above. The code 308737 and the
        /// suffix are all that distinguish it. Looking a member up by its text or tag cannot tell
        /// these apart.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de Ocr lado A"), TraducaoTag(1835)]
        CancelarOperacaoErroOcrLadoACTV19 = 308737,
        /// <summary>
        /// Same text and tag as the two members above, under code 308742.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de Ocr lado A"), TraducaoTag(1835)]
        CancelarOperacaoErroOcrLadoACTV18 = 308742,
        /// <summary>
        /// Same text and tag again, under code 309759. Its code lies outside the 3087xx range of
        /// its siblings, so range checks on codes would split this group.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de Ocr lado A"), TraducaoTag(1835)]
        CancelarOperacaoErroOcrLadoACTV28 = 309759,
        /// <summary>
        /// Ao cancelar a operação após erro de Ocr
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de Ocr lado B"), TraducaoTag(2153)]
        CancelarOperacaoErroOcrLadoBCTV14 = 308753,
        /// <summary>
        /// Shares text and tag 2153 with CancelarOperacaoErroOcrLadoBCTV14. Only the value differs.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de Ocr lado B"), TraducaoTag(2153)]
        CancelarOperacaoErroOcrLadoBCTV18 = 308764,
        /// <summary>
        /// Same text and tag as the lado B members above, under code 308775.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de Ocr lado B"), TraducaoTag(2153)]
        CancelarOperacaoErroOcrLadoBCTV19 = 308775,
        /// <summary>
        /// Same text and tag, under code 309760. It sits next to the lado A member 309759 rather
        /// than with its lado B siblings.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de Ocr lado B"), TraducaoTag(2153)]
        CancelarOperacaoErroOcrLadoBCTV28 = 309760,
        /// <summary>
        /// Ao cancelar a operação após erro de contagem de eixos lado A"
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro na contagem de eixos lado A"), TraducaoTag(1839)]
        //"312499"
        CancelarOperacaoErroContagemEixosLadoA = 312499,
        /// <summary>
        /// Ao cancelar a operação após erro de contagem de eixos lado B"
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro na contagem de eixos lado B"), TraducaoTag(1840)]
        //"312500"
        CancelarOperacaoErroContagemEixosLadoB = 312500,
        /// <summary>
        /// Marcar para cancelar a operação após erro de contagem de eixos lado A"
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro na contagem de eixos lado A"), TraducaoTag(1623)]
        //"312507"
        MarcarCancelarTicketErroContagemEixosLadoA = 312507,
        /// <summary>
        /// Marcar para cancelar a operação após erro de contagem de eixos lado B"
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro na contagem de eixos lado B"), TraducaoTag(1624)]
        //"312508"
        MarcarCancelarTicketErroContagemEixosLadoB = 312508,
        /// <summary>
        /// Liberar a operação após erro de contagem de eixos lado A"
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro na contagem de eixos lado A"), TraducaoTag(2077)]
        //"312503"
        LiberarOperacaoErroContagemEixosLadoA = 312503,
        /// <summary>
        /// Liberar a operação após erro de contagem de eixos lado B"
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro na contagem de eixos lado B"), TraducaoTag(1880)]
        //"312504"
        LiberarOperacaoErroContagemEixosLadoB = 312504,
        /// <summary>
        /// Liberar a operação após erro de contagem de eixos lado A"
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro na contagem de eixos lado A"), TraducaoTag(2204)]
        //"312505"
        LiberarParcialTicketErroContagemEixosLadoA = 312505,
        /// <summary>
        /// Liberar a operação após erro de contagem de eixos lado B"
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro na contagem de eixos lado B"), TraducaoTag(2205)]
        //"312506"
        LiberarParcialTicketErroContagemEixosLadoB = 312506,
        /// <summary>
        /// Cancelar a operação após erro de peso líquido inválido
        /// </summary>
        [Display(Name = "Ao cancelar operação após erro de peso líquido inválido"), TraducaoTag(2058)]
        //"312401"
        CancelarOperacaoErroPesoLiquidoInvalido = 312401,

        /// <summary>
        /// Liberar a operação após erro de peso líquido inválido
        /// </summary>
        [Display(Name = "Ao liberar operação após erro de peso líquido inválido"), TraducaoTag(2083)]
        LiberarOperacaoErroPesoLiquidoInvalido = 312400,


        /// <summary>
        /// Cancelar a operação após erro de passegem"
        /// </summary>
        [Display(Name = "Ao cancelar operação após erro de passagem"), TraducaoTag(2057)]
        CancelarOperacaoErroPassagem = 312403,
        /// <summary>
        /// Liberar a operação após erro de passagem
        /// </summary>
        [Display(Name = "Ao liberar operação após erro de passagem"), TraducaoTag(2082)]
        //"312402"
        LiberarOperacaoErroPassagem = 312402,
        /// <summary>
        /// Aguardando a chegada de eixos
        /// </summary>
        [Display(Name = "Aguardando a chegada de eixos"), TraducaoTag(2358)]
        AguardandoChegadaEixos = 310430,
        /// <summary>
        /// Erro na contagem de eixos
        /// </summary>
        [Display(Name = "Erro na captura de eixos"), TraducaoTag(2371)]
        //"310431"
        ErroNaCapturaEixos = 310431,
        /// <summary>
        /// Acionamento sensor indutivo Lado A
        /// </summary>
        [Display(Name = "Entrada 1 do CSE-488 acionada"), TraducaoTag(1700)]
        //"304130"
        CSE488Entrada1 = 304130,
        /// <summary>
        /// Acionamento sensor indutivo Lado A
        /// </summary>
        [Display(Name = "Entrada 2 do CSE-488 acionada"), TraducaoTag(1701)]
        //"304131"
        CSE488Entrada2 = 304131,
        /// <summary>
        /// Acionamento sensor indutivo Lado A
        /// </summary>
        [Display(Name = "Entrada 3 do CSE-488 acionada"), TraducaoTag(1702)]
        //"304132"
        CSE488Entrada3 = 304132,
        /// <summary>
        /// Acionamento sensor indutivo Lado A
        /// </summary>
        [Display(Name = "Entrada 4 do CSE-488 acionada"), TraducaoTag(1703)]
        //"304133"
        CSE488Entrada4 = 304133,
        /// <summary>
        /// Acionamento sensor indutivo Lado A
        /// </summary>
        [Display(Name = "Entrada 5 do CSE-488 acionada"), TraducaoTag(1704)]
        //"304134"
        CSE488Entrada5 = 304134,
        /// <summary>
        /// Acionamento sensor indutivo Lado A
        /// </summary>
        [Display(Name = "Entrada 6 do CSE-488 acionada"), TraducaoTag(1705)]
        //"304135"
        CSE488Entrada6 = 304135,
        /// <summary>
        /// Acionamento sensor indutivo Lado A
        /// </summary>
        [Display(Name = "Entrada 7 do CSE-488 acionada"), TraducaoTag(1706)]
        //"304137"
        CSE488Entrada7 = 304137,
        /// <summary>
        /// Acionamento sensor indutivo Lado A
        /// </summary>
        [Display(Name = "Entrada 8 do CSE-488 acionada"), TraducaoTag(1707)]
        //"304138"
        CSE488Entrada8 = 304138,
        /// <summary>
        /// Bloquear Ticket
        /// </summary>
        [Display(Name = "Ao bloquear o ticket"), TraducaoTag(1826)]
        //"308721"
        BloquearTicket = 308721,


        /// <summary>
        /// Desbloquear ticket
        /// </summary>
        [Display(Name = "Ao desbloquear o ticket"), TraducaoTag(2059)]
        //"308719"
        DesbloquearTicketCTV14 = 308719,
        /// <summary>
        /// Shares text and tag 2059 with DesbloquearTicketCTV14. The codes are consecutive, 308719
        /// and 308720.
        /// </summary>
        [Display(Name = "Ao desbloquear o ticket"), TraducaoTag(2059)]
        //"308720"
        DesbloquearTicketCTV18 = 308720,
        /// <summary>
        /// Encerrar ticket
        /// </summary>
        [Display(Name = "Ao encerrar o ticket"), TraducaoTag(1863)]
        //"308700"
        EncerrarTicketCTV14 = 308700,
        /// <summary>
        /// Shares text and tag 1863 with EncerrarTicketCTV14. Its code is 308712 against 308700.
        /// </summary>
        [Display(Name = "Ao encerrar o ticket"), TraducaoTag(1863)]
        //"308712"
        EncerrarTicketCTV18 = 308712,
        /// <summary>
        /// Cancelar ticket
        /// </summary>
        [Display(Name = "Ao cancelar o ticket"), TraducaoTag(2039)]
        CancelarTicket = 308730,
        /// <summary>
        /// Sensor indutivo CSE-111 - Posição 1
        /// </summary>
        [Display(Name = "Entrada do CSE-111 posição P1 acionada"), TraducaoTag(1708)]
        //"304122"
        CSE111P1 = 304122,
        /// <summary>
        /// Sensor indutivo CSE-111 - Posição 2
        /// </summary>
        [Display(Name = "Entrada do CSE-111 posição P2 acionada"), TraducaoTag(1709)]
        //"304123"
        CSE111P2 = 304123,
        /// <summary>
        /// Sensor indutivo CSE-111 - Posição 3
        /// </summary>
        [Display(Name = "Entrada do CSE-111 posição P3 acionada"), TraducaoTag(1710)]
        //"304124"
        CSE111P3 = 304124,
        /// <summary>
        /// Sensor indutivo CSE-111 - Posição 4
        /// </summary>
        [Display(Name = "Entrada do CSE-111 posição P4 acionada"), TraducaoTag(1711)]
        //"304125"
        CSE111P4 = 304125,
        /// <summary>
        /// Acionamento sensor indutivo
        /// </summary>
        [Display(Name = "Entrada do CSE-111 posição P5 acionada"), TraducaoTag(1712)]
        //"304126"
        CSE111P5 = 304126,
        /// <summary>
        /// Sensor indutivo CSE-111 - Posição 6
        /// </summary>
        [Display(Name = "Entrada do CSE-111 posição P6 acionada"), TraducaoTag(1713)]
        //"304127"
        CSE111P6 = 304127,
        /// <summary>
        /// Sensor indutivo CSE-111 - Posição 7
        /// </summary>
        [Display(Name = "Entrada do CSE-111 posição P7 acionada"), TraducaoTag(1714)]
        //"304128"
        CSE111P7 = 304128,
        /// <summary>
        /// Sensor indutivo CSE-111 - Posição 8
        /// </summary>
        [Display(Name = "Entrada do CSE-111 posição P8 acionada"), TraducaoTag(1715)]
        //"304129"
        CSE111P8 = 304129,
        /// <summary>
        /// Entrada IN 0 do MCA acionada
        /// </summary>
        [Display(Name = "Entrada IN 0 do MCA acionada"), TraducaoTag(1716)]
        //"309347"
        MCAIN0 = 309347,
        /// <summary>
        /// Entrada IN 1 do MCA acionada
        /// </summary>
        [Display(Name = "Entrada IN 1 do MCA acionada"), TraducaoTag(1717)]
        //"309348"
        MCAIN1 = 309348,
        /// <summary>
        /// Entrada IN 2 do MCA acionada
        /// </summary>
        [Display(Name = "Entrada IN 2 do MCA acionada"), TraducaoTag(1718)]
        //"309349"
        aMCAIN2 = 309349,
        /// <summary>
        /// Entrada IN 3 do MCA acionada
        /// </summary>
        [Display(Name = "Entrada IN 3 do MCA acionada"), TraducaoTag(1719)]
        //"309350"
        MCAIN3 = 309350,
        /// <summary>
        /// Entrada IN 4 do MCA acionada
        /// </summary>
        [Display(Name = "Entrada IN 4 do MCA acionada"), TraducaoTag(1720)]
        //"309351"
        MCAIN4 = 309351,
        /// <summary>
        /// Entrada IN 5 do MCA acionada
        /// </summary>
        [Display(Name = "Entrada IN 5 do MCA acionada"), TraducaoTag(1721)]
        //"309352"
        MCAIN5 = 309352,
        /// <summary>
        /// Evento avulso 01
        /// </summary>
        [Display(Name = "Evento avulso 01"), TraducaoTag(1688)]
        EventoAvulso01 = 303610,
        /// <summary>
        /// Evento avulso 02
        /// </summary>
        [Display(Name = "Evento avulso 02"), TraducaoTag(1689)]
        EventoAvulso02 = 303611,
        /// <summary>
        /// Evento avulso 03
        /// </summary>
        [Display(Name = "Evento avulso 03"), TraducaoTag(1690)]
        EventoAvulso03 = 303612,
        /// <summary>
        /// Evento avulso 04
        /// </summary>
        [Display(Name = "Evento avulso 04"), TraducaoTag(1691)]
        EventoAvulso04 = 303613,
        /// <summary>
        /// Evento avulso 05
        /// </summary>
        [Display(Name = "Evento avulso 05"), TraducaoTag(1692)]
        EventoAvulso05 = 303614,
        /// <summary>
        /// Evento avulso 06
        /// </summary>
        [Display(Name = "Evento avulso 06"), TraducaoTag(1693)]
        EventoAvulso06 = 303615,
        /// <summary>
        /// Evento avulso 07
        /// </summary>
        [Display(Name = "Evento avulso 07"), TraducaoTag(1694)]
        EventoAvulso07 = 303616,
        /// <summary>
        /// Evento avulso 08
        /// </summary>
        [Display(Name = "Evento avulso 08"), TraducaoTag(1695)]
        EventoAvulso08 = 303617,
        /// <summary>
        /// Liberar manualmente veículo na fila
        /// </summary>
        [Display(Name = "Ao liberar manualmente veículo na fila"), TraducaoTag(1729)]
        //"309811"
        FilaLiberarManualVeiculo = 309811,
        /// <summary>
        /// Ao executar o botão magico na fila
        /// </summary>
        [Display(Name = "Ao executar o botão mágico"), TraducaoTag(2063)]
        //"308931"
        ExecutarBotaoMagico = 308931,

        /// <summary>
        /// Após sucesso na inspeção
        /// </summary>
        [Display(Name = "Após sucesso na inspeção"), TraducaoTag(1627)]
        //"309984"
        SucessoInspecao = 309984,
        /// <summary>
        /// Erro na inspeção
        /// </summary>
        [Display(Name = "Erro na inspeção"), TraducaoTag(1628)]
        //"309983"
        ErroInspecao = 309983,
        /// <summary>
        /// Ao cancelar a operação após erro na inspeção veicular
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro na inspeção veicular"), TraducaoTag(2036)]
        CancelarOperacaoErroInspecaoVeicularCTV18 = 309964,
        /// <summary>
        /// Shares text and tag 2036 with the CTV18 member above. The three codes step by four:
        /// 309964, 309968, 309972.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro na inspeção veicular"), TraducaoTag(2036)]
        CancelarOperacaoErroInspecaoVeicularCTV28 = 309968,
        /// <summary>
        /// Third member of the same group, code 309972.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro na inspeção veicular"), TraducaoTag(2036)]
        CancelarOperacaoErroInspecaoVeicularCTV14 = 309972,
        /// <summary>
        /// Ao cancelar o ticket após erro na inspeção veicular
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro na inspeção veicular"), TraducaoTag(2054)]
        CancelarTicketErroInspecaoVeicularCTV18 = 309965,
        /// <summary>
        /// Shares text and tag 2054. These codes also step by four: 309965, 309969, 309973.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro na inspeção veicular"), TraducaoTag(2054)]
        CancelarTicketErroInspecaoVeicularCTV28 = 309969,
        /// <summary>
        /// Third member of the same group, code 309973.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro na inspeção veicular"), TraducaoTag(2054)]
        CancelarTicketErroInspecaoVeicularCTV14 = 309973,
        /// <summary>
        /// Ao liberar a operação após erro na inspeção veicular
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro na inspeção veicular"), TraducaoTag(1881)]
        LiberarOperacaoErroInspecaoVeicularCTV18 = 309966,
        /// <summary>
        /// Shares text and tag 1881. The codes are 309966, 309970 and 309974.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro na inspeção veicular"), TraducaoTag(1881)]
        LiberarOperacaoErroInspecaoVeicularCTV28 = 309970,
        /// <summary>
        /// Third member of the same group, code 309974.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro na inspeção veicular"), TraducaoTag(1881)]
        LiberarOperacaoErroInspecaoVeicularCTV14 = 309974,
        /// <summary>
        /// Ao liberar parcialmente o ticket após erro na inspeção veicular
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro na inspeção veicular"), TraducaoTag(1913)]
        LiberarParcialErroInspecaoVeicularCTV18 = 309967,
        /// <summary>
        /// Shares text and tag 1913. The codes are 309967, 309971 and 309975.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro na inspeção veicular"), TraducaoTag(1913)]
        LiberarParcialErroInspecaoVeicularCTV28 = 309971,
        /// <summary>
        /// Third member of the same group, code 309975. It closes the interleaved 309964 to 309975
        /// block.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro na inspeção veicular"), TraducaoTag(1913)]
        LiberarParcialErroInspecaoVeicularCTV14 = 309975,
        /// <summary>
        ///Ao registrar operação com veículo próximo de realizar atualização de tara
        /// </summary>
        [Display(Name = "Ao registrar operação com veículo próximo de realizar atualização de tara"), TraducaoTag(2445)]
        //307955
        RegistrarOperacaoComVeiculoProximoDeRealizarAtualizacaoDeTara = 307955,
        /// <summary>
        /// Ao identificar veículo próximo de realizar a atualização de tara
        /// </summary>
        [Display(Name = "Ao identificar veículo próximo de realizar a atualização de tara"), TraducaoTag(1747)]
        //307954
        ProximoAtualizacaoTara = 307954,
        /// <summary>
        /// Ao registrar operação na condição de atualização de tara
        /// </summary>
        [Display(Name = "Ao registrar operação na condição de atualização de tara"), TraducaoTag(2446)]
        //307952
        RegistrarOperacaoNaCondicaoDeAtualizacaoDeTara = 307952,
        /// <summary>
        ///Ao identificar veículo na condição de atualização de tara
        /// </summary>
        [Display(Name = "Ao identificar veículo na condição de atualização de tara"), TraducaoTag(1746)]
        //307951
        AtualizacaoTara = 307951,
        /// <summary>
        /// Ao registrar operação na condição próximo do fim de saldo de contrato
        /// </summary>
        [Display(Name = "Ao registrar operação na condição próximo do fim de saldo de contrato"), TraducaoTag(1644)]
        //308064
        RegistrarOperacaoProximoFimSaldo = 308064,
        /// <summary>
        /// Ao identificar veículo na condição próximo do fim de saldo de contrato
        /// </summary>
        [Display(Name = "Ao identificar veículo na condição próximo do fim de saldo de contrato"), TraducaoTag(1642)]
        //308050
        IdentificacaoVeiculoProximoFimSaldo = 308050,
        /// <summary>
        /// Ao descartar identificação do lado B, por identificação vigente no lado A
        /// </summary>
        [Display(Name = "Ao descartar identificação do lado B, por identificação vigente no lado A"), TraducaoTag(1744)]
        //313136
        DescartarLadoB = 313136,
        /// <summary>
        /// Ao descartar identificação do lado A, por identificação vigente no lado B
        /// </summary>
        [Display(Name = "Ao descartar identificação do lado A, por identificação vigente no lado B"), TraducaoTag(1743)]
        //313137
        DescartarLadoA = 313137,

        /// <summary>
        /// Confirmação do Acesso Lado A
        /// </summary>
        [Display(Name = "Confirmação do Acesso Lado A"), TraducaoTag(1411)]
        //304216
        ConfirmacaoAcessoLadoA = 304216,

        /// <summary>
        /// Confirmação do Acesso Lado b
        /// </summary>
        [Display(Name = "Confirmação do Acesso Lado B"), TraducaoTag(1412)]
        //304217
        ConfirmacaoAcessoLadoB = 304217,

        /// <summary>
        /// Erro na Confirmação do Acesso Lado A
        /// </summary>
        [Display(Name = "Erro na Confirmação do Acesso Lado A"), TraducaoTag(1415)]
        //304218
        ErroConfirmacaoAcessoLadoA = 304218,


        /// <summary>
        /// Erro na Confirmação do Acesso Lado B
        /// </summary>
        [Display(Name = "Erro na Confirmação do Acesso Lado B"), TraducaoTag(1416)]
        //304219
        ErroConfirmacaoAcessoLadoB = 304219,

        /// <summary>
        /// Registro de Acesso Lado A
        /// </summary>
        [Display(Name = "Registro de Acesso Lado A"), TraducaoTag(1428)]
        //304214
        RegistroAcessoLadoA = 304214,

        /// <summary>
        /// Registro de Acesso Lado B
        /// </summary>
        [Display(Name = "Registro de Acesso Lado B"), TraducaoTag(1429)]
        //304215
        RegistroAcessoLadoB = 304215,

        /// <summary>
        /// Entrada do veículo no componente pátio lado A.
        /// </summary>
        [Display(Name = "Entrada de veículo no pátio lado A"), TraducaoTag(1413)]
        //310689
        EntradaPatioLadoA = 310689,

        /// <summary>
        /// Entrada do veículo no componente pátio lado B.
        /// </summary>
        [Display(Name = "Entrada de veículo no pátio lado B"), TraducaoTag(1414)]
        //310690
        EntradaPatioLadoB = 310690,

        /// <summary>
        /// Saída do veículo no componente pátio lado A.
        /// </summary>
        [Display(Name = "Saída de veículo no pátio lado A"), TraducaoTag(1575)]
        //310693
        SaidaVeiculoPatioLadoA = 310693,

        /// <summary>
        /// Saída do veículo no componente pátio lado B.
        /// </summary>
        [Display(Name = "Saída de veículo no pátio lado B"), TraducaoTag(1576)]
        //310692
        SaidaVeiculoPatioLadoB = 310692,
        /// <summary>
        /// Ao exportar o ticket
        /// </summary>
        [Display(Name = "Ao exportar o ticket"), TraducaoTag(2064)]
        //308715
        ExportarTicketCTV18 = 308715,
        /// <summary>
        /// Shares text and tag 2064 with ExportarTicketCTV18. The CTV14 code is 308703 and the
        /// CTV18 code is 308715.
        /// </summary>
        [Display(Name = "Ao exportar o ticket"), TraducaoTag(2064)]
        //308703
        ExportarTicketCTV14 = 308703,

        /// <summary>
        /// Ao repesar
        /// </summary>
        [Display(Name = "Ao repesar"), TraducaoTag(1892)]
        //308714
        RepesarCTV18 = 308714,
        /// <summary>
        /// Shares text and tag 1892. The codes are 308702 and 308714.
        /// </summary>
        [Display(Name = "Ao repesar"), TraducaoTag(1892)]
        //308702
        RepesarCTV14 = 308702,

        /// <summary>
        /// Ao refazer a operação
        /// </summary>
        [Display(Name = "Ao refazer a operação"), TraducaoTag(1891)]
        //308711
        RefazerOperacaoCTV18 = 308711,
        /// <summary>
        /// Shares text and tag 1891. The codes are 308699 and 308711.
        /// </summary>
        [Display(Name = "Ao refazer a operação"), TraducaoTag(1891)]
        //308699
        RefazerOperacaoCTV14 = 308699,

        /// <summary>
        ///Ao estornar a operação
        /// </summary>
        [Display(Name = "Ao estornar a operação"), TraducaoTag(1865)]
        //308713
        EstornarOperacaoCTV18 = 308713,
        /// <summary>
        /// Shares text and tag 1865. The codes are 308701 and 308713.
        /// </summary>
        [Display(Name = "Ao estornar a operação"), TraducaoTag(1865)]
        //308701
        EstornarOperacaoCTV14 = 308701,

        /// <summary>
        /// Ao cancelar a última operação ativa
        /// </summary>
        [Display(Name = "Ao cancelar a última operação ativa"), TraducaoTag(1844)]
        //309939
        CancelarUltimaOperacaoAtiva = 309939,

        /// <summary>
        /// Após erro na identificação
        /// </summary>
        [Display(Name = "Após erro na identificação"), TraducaoTag(1750)]
        //303581
        IdentificacaoErro = 303581,
        /// <summary>
        /// Após sucesso na identificação
        /// </summary>
        [Display(Name = "Após sucesso na identificação"), TraducaoTag(1751)]
        //303580
        IdentificacaoSucesso = 303580,

        /// <summary>
        /// Associação de um Identificador a um veículo
        /// </summary>
        [Display(Name = "Associação de um Identificador a um veículo"), TraducaoTag(1801)]
        AssociacaoVeiculo = 10022,

        /// <summary>
        /// Sucesso ao associar o motorista
        /// </summary>
        [Display(Name = "Sucesso ao associar o motorista"), TraducaoTag(2506)]
        //310180
        MotoristaSucessoAssociar = 310180,
        /// <summary>
        /// Sucesso ao validar motorista associado ao ticket
        /// </summary>
        [Display(Name = "Sucesso ao validar motorista associado ao ticket"), TraducaoTag(2507)]
        //310178
        MotoristaSucessoValidarAssociadoTicket = 310178,

        /// <summary>
        /// Timeout ao validar ou associar motorista lado A
        /// </summary>
        [Display(Name = "Timeout ao validar ou associar motorista lado A"), TraducaoTag(2508)]
        //310335
        MotoristaTimeoutLadoA = 310335,
        /// <summary>
        /// Timeout ao validar ou associar motorista lado b
        /// </summary>
        [Display(Name = "Timeout ao validar ou associar motorista lado B"), TraducaoTag(2509)]
        //310336
        MotoristaTimeoutLadoB = 310336,

        /// <summary>
        /// Divergência ao associar o motorista lado A
        /// </summary>
        [Display(Name = "Divergência ao associar o motorista lado A"), TraducaoTag(2491)]
        MotoristaDivergenciaAssociarLadoA = 310205,
        /// <summary>
        /// Erro ao associar o motorista lado A
        /// </summary>
        [Display(Name = "Erro ao associar o motorista lado A"), TraducaoTag(2495)]
        MotoristaErroAssociarLadoA = 310181,
        /// <summary>
        /// Erro ao associar o motorista. Motorista inválido
        /// </summary>
        [Display(Name = "Erro ao associar o motorista. Motorista inválido"), TraducaoTag(2498)]
        //310202
        MotoristaErroAssociarMotoristaInvalido = 310202,
        /// <summary>
        /// Erro ao associar o motorista. Motorista com problemas
        /// </summary>
        [Display(Name = "Erro ao associar o motorista. Motorista com problemas"), TraducaoTag(2497)]
        //310203
        MotoristaErroAssociarMotoristaComProblemas = 310203,

        /// <summary>
        /// Divergência ao validar o motorista lado A
        /// </summary>
        [Display(Name = "Divergência ao validar o motorista lado A"), TraducaoTag(2493)]
        //310206
        MotoristaDivergenciaValidarLadoA = 310206,
        /// <summary>
        /// Erro ao validar o motorista lado A
        /// </summary>
        [Display(Name = "Erro ao validar o motorista lado A"), TraducaoTag(2501)]
        //310207
        MotoristaErroValidarLadoA = 310207,
        /// <summary>
        /// Erro ao validar o motorista. Motorista inválido.
        /// </summary>
        [Display(Name = "Erro ao validar o motorista. Motorista inválido"), TraducaoTag(2504)]
        //310230
        MotoristaErroValidarMotoristaInvalido = 310230,
        /// <summary>
        /// Erro ao validar o motorista. Motorista com problemas.
        /// </summary>
        [Display(Name = "Erro ao validar o motorista. Motorista com problemas"), TraducaoTag(2503)]
        //310204
        MotoristaErroValidarMotoristaComProblemas = 310204,
        /// <summary>
        /// Erro ao validar o motorista associado ao ticket
        /// </summary>
        [Display(Name = "Erro ao validar o motorista associado ao ticket"), TraducaoTag(2500)]
        //310177
        MotoristaErroValidarMotoristaAssociadoTicket = 310177,

        /// <summary>
        /// Divergência ao associar o motorista no lado B
        /// </summary>
        [Display(Name = "Divergência ao associar o motorista lado B"), TraducaoTag(2492)]
        MotoristaDivergenciaAssociarLadoB = 310247,
        /// <summary>
        /// Erro ao associar o motorista no lado B
        /// </summary>
        [Display(Name = "Erro ao associar o motorista lado B"), TraducaoTag(2496)]
        MotoristaErroAssociarLadoB = 310246,

        /// <summary>
        /// Divergência ao validar o motorista lado B
        /// </summary>
        [Display(Name = "Divergência ao validar o motorista lado B"), TraducaoTag(2494)]
        MotoristaDivergenciaValidarLadoB = 310248,
        /// <summary>
        /// Erro ao validar o motorista lado B
        /// </summary>
        [Display(Name = "Erro ao validar o motorista lado B"), TraducaoTag(2502)]
        MotoristaErroValidarLadoB = 310245,

        /// <summary>
        /// Ao cancelar a operação após divergência de identificador adicional lado A
        /// </summary>
        [Display(Name = "Ao cancelar a operação após divergência de identificador adicional lado A"), TraducaoTag(2022)]
        CancelarOperacaoDivergenciaIdentificadorAdicionalLadoA = 308903,
        /// <summary>
        /// Ao cancelar a operação após divergência de identificador adicional lado B
        /// </summary>
        [Display(Name = "Ao cancelar a operação após divergência de identificador adicional lado B"), TraducaoTag(2023)]
        CancelarOperacaoDivergenciaIdentificadorAdicionalLadoB = 308904,
        /// <summary>
        /// Ao marcar para cancelar o ticket após erro de divergência de identificador adicional lado A
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de divergência de identificador adicional lado A"), TraducaoTag(2101)]
        MarcarCancelarTicketErroDivergenciaIdentificadorAdicionalLadoA = 308907,
        /// <summary>
        /// Ao marcar para cancelar o ticket após erro de divergência de identificador adicional lado B
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de divergência de identificador adicional lado B"), TraducaoTag(2102)]
        MarcarCancelarTicketErroDivergenciaIdentificadorAdicionalLadoB = 308908,
        /// <summary>
        /// Ao cancelar a operação após divergência na quantidade de identificadores adicionais lado A
        /// </summary>
        [Display(Name = "Ao cancelar a operação após divergência na quantidade de identificadores adicionais lado A"), TraducaoTag(2024)]
        CancelarOperacaoDivergenciaQuantidadeIdentificadoresAdicionaisLadoA = 309665,
        /// <summary>
        /// Ao cancelar a operação após divergência na quantidade de identificadores adicionais lado B
        /// </summary>
        [Display(Name = "Ao cancelar a operação após divergência na quantidade de identificadores adicionais lado B"), TraducaoTag(2025)]
        CancelarOperacaoDivergenciaQuantidadeIdentificadoresAdicionaisLadoB = 309666,
        /// <summary>
        /// Ao cancelar o ticket após divergência na quantidade de identificadores adicionais lado A
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após divergência na quantidade de identificadores adicionais lado A"), TraducaoTag(2040)]
        //309667
        CancelarTicketDivergenciaQuantidadeIdentificadoresAdicionaisLadoA = 309667,
        /// <summary>
        /// Ao cancelar o ticket após divergência na quantidade de identificadores adicionais lado B
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após divergência na quantidade de identificadores adicionais lado B"), TraducaoTag(2041)]
        //309668
        CancelarTicketDivergenciaQuantidadeIdentificadoresAdicionaisLadoB = 309668,
        /// <summary>
        /// Ao marcar para cancelar o ticket após divergência na quantidade de identificadores adicionais lado A
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após divergência na quantidade de identificadores adicionais lado A"), TraducaoTag(2208)]
        MarcarCancelarTicketDivergenciaQtdIdentificadoresAdicionaisLadoACTV19 = 309661,
        /// <summary>
        /// Shares text and tag 2208 with the CTV19 member above. The codes are 309661 and 309669.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após divergência na quantidade de identificadores adicionais lado A"), TraducaoTag(2208)]
        //309669
        MarcarCancelarTicketDivergenciaQtdIdentificadoresAdicionaisLadoACTV14 = 309669,

        /// <summary>
        /// Ao marcar para cancelar o ticket após divergência na quantidade de identificadores adicionais lado B
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após divergência na quantidade de identificadores adicionais lado B"), TraducaoTag(2096)]
        MarcarCancelarTicketDivergenciaQtdIdentificadoresAdicionaisLadoBCTV19 = 309662,
        /// <summary>
        /// Shares text and tag 2096. The codes are 309662 and 309670.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após divergência na quantidade de identificadores adicionais lado B"), TraducaoTag(2096)]
        //309670
        MarcarCancelarTicketDivergenciaQtdIdentificadoresAdicionaisLadoBCTV14 = 309670,
        /// <summary>
        /// Ao cancelar o ticket após erro ao associar motorista lado A
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao associar motorista lado A"), TraducaoTag(2162)]
        CancelarTicketErroAssociarMotoristaLadoACTV14 = 310253,
        /// <summary>
        /// Shares text and tag 2162. The codes step by 24: 310253, 310277, 310301.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao associar motorista lado A"), TraducaoTag(2162)]
        CancelarTicketErroAssociarMotoristaLadoACTV19 = 310277,
        /// <summary>
        /// Third member of the same group, code 310301.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao associar motorista lado A"), TraducaoTag(2162)]
        CancelarTicketErroAssociarMotoristaLadoACTV18 = 310301,
        /// <summary>
        /// Ao cancelar o ticket após erro ao associar motorista lado B
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao associar motorista lado B"), TraducaoTag(2043)]
        CancelarTicketErroAssociarMotoristaLadoBCTV14 = 310254,
        /// <summary>
        /// Shares text and tag 2043. The codes are 310254, 310278 and 310302.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao associar motorista lado B"), TraducaoTag(2043)]
        CancelarTicketErroAssociarMotoristaLadoBCTV19 = 310278,
        /// <summary>
        /// Third member of the same group, code 310302.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao associar motorista lado B"), TraducaoTag(2043)]
        CancelarTicketErroAssociarMotoristaLadoBCTV18 = 310302,
        /// <summary>
        /// Ao cancelar o ticket após erro ao validar motorista lado A
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao validar motorista lado A"), TraducaoTag(1849)]
        CancelarTicketErroValidarMotoristaLadoACTV14 = 310265,
        /// <summary>
        /// Shares text and tag 1849. The codes are 310265, 310289 and 310313.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao validar motorista lado A"), TraducaoTag(1849)]
        CancelarTicketErroValidarMotoristaLadoACTV19 = 310289,
        /// <summary>
        /// Third member of the same group, code 310313.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao validar motorista lado A"), TraducaoTag(1849)]
        CancelarTicketErroValidarMotoristaLadoACTV18 = 310313,
        /// <summary>
        /// Ao cancelar o ticket após erro ao validar motorista lado B
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao validar motorista lado B"), TraducaoTag(2165)]
        CancelarTicketErroValidarMotoristaLadoBCTV14 = 310266,
        /// <summary>
        /// Shares text and tag 2165. The codes are 310266, 310290 and 310314.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao validar motorista lado B"), TraducaoTag(2165)]
        CancelarTicketErroValidarMotoristaLadoBCTV19 = 310290,
        /// <summary>
        /// Third member of the same group, code 310314.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro ao validar motorista lado B"), TraducaoTag(2165)]
        CancelarTicketErroValidarMotoristaLadoBCTV18 = 310314,

        /// <summary>
        /// Ao marcar para cancelar o ticket após erro ao associar motorista lado A
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao associar motorista lado A"), TraducaoTag(2097)]
        MarcarCancelarTicketErroAssociarMotoristaLadoACTV14 = 310259,
        /// <summary>
        /// Shares text and tag 2097. The codes are 310259, 310283 and 310307.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao associar motorista lado A"), TraducaoTag(2097)]
        MarcarCancelarTicketErroAssociarMotoristaLadoACTV19 = 310283,
        /// <summary>
        /// Third member of the same group, code 310307.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao associar motorista lado A"), TraducaoTag(2097)]
        MarcarCancelarTicketErroAssociarMotoristaLadoACTV18 = 310307,
        /// <summary>
        /// Ao marcar para cancelar o ticket após erro ao associar motorista lado B
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao associar motorista lado B"), TraducaoTag(2098)]
        MarcarCancelarTicketErroAssociarMotoristaLadoBCTV14 = 310260,
        /// <summary>
        /// Shares text and tag 2098. The codes are 310260, 310284 and 310308.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao associar motorista lado B"), TraducaoTag(2098)]
        MarcarCancelarTicketErroAssociarMotoristaLadoBCTV19 = 310284,
        /// <summary>
        /// Third member of the same group, code 310308.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao associar motorista lado B"), TraducaoTag(2098)]
        MarcarCancelarTicketErroAssociarMotoristaLadoBCTV18 = 310308,
        /// <summary>
        /// Ao marcar para cancelar o ticket após erro ao validar motorista lado A
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao validar motorista lado A"), TraducaoTag(1918)]
        //310271
        MarcarCancelarTicketErroValidarMotoristaLadoACTV14 = 310271,
        /// <summary>
        /// Shares text and tag 1918. The codes are 310271, 310295 and 310319.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao validar motorista lado A"), TraducaoTag(1918)]
        //310295
        MarcarCancelarTicketErroValidarMotoristaLadoACTV19 = 310295,
        /// <summary>
        /// Third member of the same group, code 310319.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao validar motorista lado A"), TraducaoTag(1918)]
        //310319
        MarcarCancelarTicketErroValidarMotoristaLadoACTV18 = 310319,
        /// <summary>
        /// Ao marcar para cancelar o ticket após erro ao validar motorista lado B
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao validar motorista lado B"), TraducaoTag(1919)]
        //310272
        MarcarCancelarTicketErroValidarMotoristaLadoBCTV14 = 310272,
        /// <summary>
        /// Shares text and tag 1919. The codes are 310272, 310296 and 310320.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao validar motorista lado B"), TraducaoTag(1919)]
        //310296
        MarcarCancelarTicketErroValidarMotoristaLadoBCTV19 = 310296,
        /// <summary>
        /// Third member of the same group, code 310320.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro ao validar motorista lado B"), TraducaoTag(1919)]
        //310320
        MarcarCancelarTicketErroValidarMotoristaLadoBCTV18 = 310320,

        /// <summary>
        /// Ao marcar para não validar o ticket após erro ao associar motorista lado A
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao associar motorista lado A"), TraducaoTag(1884)]
        MarcarNaoValidarErroAssociarMotoristaLadoACTV14 = 310261,
        /// <summary>
        /// Shares text and tag 1884. The codes are 310261, 310285 and 310309.
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao associar motorista lado A"), TraducaoTag(1884)]
        MarcarNaoValidarErroAssociarMotoristaLadoACTV19 = 310285,
        /// <summary>
        /// Third member of the same group, code 310309.
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao associar motorista lado A"), TraducaoTag(1884)]
        MarcarNaoValidarErroAssociarMotoristaLadoACTV18 = 310309,
        /// <summary>
        /// Ao marcar para não validar o ticket após erro ao associar motorista lado B
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao associar motorista lado B"), TraducaoTag(1885)]
        MarcarNaoValidarErroAssociarMotoristaLadoBCTV14 = 310262,
        /// <summary>
        /// Shares text and tag 1885. The codes are 310262, 310286 and 310310.
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao associar motorista lado B"), TraducaoTag(1885)]
        MarcarNaoValidarErroAssociarMotoristaLadoBCTV19 = 310286,
        /// <summary>
        /// Third member of the same group, code 310310.
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao associar motorista lado B"), TraducaoTag(1885)]
        MarcarNaoValidarErroAssociarMotoristaLadoBCTV18 = 310310,
        /// <summary>
        /// Ao marcar para não validar o ticket após erro ao validar motorista lado A
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao validar motorista lado A"), TraducaoTag(2113)]
        MarcarNaoValidarTicketErroValidarMotoristaLadoACTV14 = 310273,
        /// <summary>
        /// Shares text and tag 2113. The codes are 310273, 310297 and 310321.
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao validar motorista lado A"), TraducaoTag(2113)]
        MarcarNaoValidarTicketErroValidarMotoristaLadoACTV19 = 310297,
        /// <summary>
        /// Third member of the same group, code 310321.
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao validar motorista lado A"), TraducaoTag(2113)]
        MarcarNaoValidarTicketErroValidarMotoristaLadoACTV18 = 310321,
        /// <summary>
        /// Ao marcar para não validar o ticket após erro ao validar motorista lado B
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao validar motorista lado B"), TraducaoTag(2114)]
        MarcarNaoValidarTicketErroValidarMotoristaLadoBCTV14 = 310274,
        /// <summary>
        /// Shares text and tag 2114. The codes are 310274, 310298 and 310322.
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao validar motorista lado B"), TraducaoTag(2114)]
        MarcarNaoValidarTicketErroValidarMotoristaLadoBCTV19 = 310298,
        /// <summary>
        /// Third member of the same group, code 310322.
        /// </summary>
        [Display(Name = "Ao marcar para não validar o ticket após erro ao validar motorista lado B"), TraducaoTag(2114)]
        MarcarNaoValidarTicketErroValidarMotoristaLadoBCTV18 = 310322,

        /// <summary>
        /// Ao cancelar a operação após erro ao associar motorista lado A
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao associar motorista lado A"), TraducaoTag(1829)]
        //310251
        CancelarOperacaoErroAssociarMotoristaLadoACTV14 = 310251,
        /// <summary>
        /// Shares text and tag 1829. The codes are 310251, 310275 and 310299.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao associar motorista lado A"), TraducaoTag(1829)]
        //310275
        CancelarOperacaoErroAssociarMotoristaLadoACTV19 = 310275,
        /// <summary>
        /// Third member of the same group, code 310299.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao associar motorista lado A"), TraducaoTag(1829)]
        //310299
        CancelarOperacaoErroAssociarMotoristaLadoACTV18 = 310299,
        /// <summary>
        /// Ao cancelar a operação após erro ao associar motorista lado B
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao associar motorista lado B"), TraducaoTag(1830)]
        //310252
        CancelarOperacaoErroAssociarMotoristaLadoBCTV14 = 310252,
        /// <summary>
        /// Shares text and tag 1830. The codes are 310252, 310276 and 310300.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao associar motorista lado B"), TraducaoTag(1830)]
        //310276
        CancelarOperacaoErroAssociarMotoristaLadoBCTV19 = 310276,
        /// <summary>
        /// Third member of the same group, code 310300.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao associar motorista lado B"), TraducaoTag(1830)]
        //310300
        CancelarOperacaoErroAssociarMotoristaLadoBCTV18 = 310300,
        /// <summary>
        /// Ao cancelar a operação após erro ao validar motorista lado A
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao validar motorista lado A"), TraducaoTag(1831)]
        //310263
        CancelarOperacaoErroValidarMotoristaLadoACTV14 = 310263,
        /// <summary>
        /// Shares text and tag 1831. The codes are 310263, 310287 and 310311.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao validar motorista lado A"), TraducaoTag(1831)]
        //310287
        CancelarOperacaoErroValidarMotoristaLadoACTV19 = 310287,
        /// <summary>
        /// Third member of the same group, code 310311.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao validar motorista lado A"), TraducaoTag(1831)]
        //310311
        CancelarOperacaoErroValidarMotoristaLadoACTV18 = 310311,
        /// <summary>
        /// Ao cancelar a operação após erro ao validar motorista lado B
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao validar motorista lado B"), TraducaoTag(1832)]
        //310264
        CancelarOperacaoErroValidarMotoristaLadoBCTV14 = 310264,
        /// <summary>
        /// Shares text and tag 1832. The codes are 310264, 310288 and 310312.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao validar motorista lado B"), TraducaoTag(1832)]
        //310288
        CancelarOperacaoErroValidarMotoristaLadoBCTV19 = 310288,
        /// <summary>
        /// Third member of the same group, code 310312.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro ao validar motorista lado B"), TraducaoTag(1832)]
        //310312
        CancelarOperacaoErroValidarMotoristaLadoBCTV18 = 310312,

        /// <summary>
        /// Ao liberar a operação após erro ao associar motorista lado A
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao associar motorista lado A"), TraducaoTag(2178)]
        //310255
        LiberarErroAssociarMotoristaLadoACTV14 = 310255,
        /// <summary>
        /// Shares text and tag 2178. The codes are 310255, 310279 and 310303.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao associar motorista lado A"), TraducaoTag(2178)]
        //310279
        LiberarErroAssociarMotoristaLadoACTV19 = 310279,
        /// <summary>
        /// Third member of the same group, code 310303.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao associar motorista lado A"), TraducaoTag(2178)]
        //310303
        LiberarErroAssociarMotoristaLadoACTV18 = 310303,
        /// <summary>
        /// Ao liberar a operação após erro ao associar motorista lado B
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao associar motorista lado B"), TraducaoTag(2179)]
        //310256
        LiberarErroAssociarMotoristaLadoBCTV14 = 310256,
        /// <summary>
        /// Shares text and tag 2179. The codes are 310256, 310280 and 310304.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao associar motorista lado B"), TraducaoTag(2179)]
        //310280
        LiberarErroAssociarMotoristaLadoBCTV19 = 310280,
        /// <summary>
        /// Third member of the same group, code 310304.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao associar motorista lado B"), TraducaoTag(2179)]
        //310304
        LiberarErroAssociarMotoristaLadoBCTV18 = 310304,
        /// <summary>
        /// Ao liberar a operação após erro ao validar motorista lado A
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao validar motorista lado A"), TraducaoTag(1871)]
        //310267
        LiberarOperacaoErroValidarMotoristaLadoACTV14 = 310267,
        /// <summary>
        /// Shares text and tag 1871. The codes are 310267, 310291 and 310315.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao validar motorista lado A"), TraducaoTag(1871)]
        //310291
        LiberarOperacaoErroValidarMotoristaLadoACTV19 = 310291,
        /// <summary>
        /// Third member of the same group, code 310315.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao validar motorista lado A"), TraducaoTag(1871)]
        //310315
        LiberarOperacaoErroValidarMotoristaLadoACTV18 = 310315,
        /// <summary>
        /// Ao liberar a operação após erro ao validar motorista lado B
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao validar motorista lado B"), TraducaoTag(1872)]
        //310268
        LiberarOperacaoErroValidarMotoristaLadoBCTV14 = 310268,
        /// <summary>
        /// Shares text and tag 1872. The codes are 310268, 310292 and 310316.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao validar motorista lado B"), TraducaoTag(1872)]
        //310292
        LiberarOperacaoErroValidarMotoristaLadoBCTV19 = 310292,
        /// <summary>
        /// Third member of the same group, code 310316.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro ao validar motorista lado B"), TraducaoTag(1872)]
        //310316
        LiberarOperacaoErroValidarMotoristaLadoBCTV18 = 310316,

        /// <summary>
        /// Ao liberar parcialmente o ticket após erro ao associar motorista lado A
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao associar motorista lado A"), TraducaoTag(1901)]
        //310257
        LiberarParcialErroAssociarMotoristaLadoACTV14 = 310257,
        /// <summary>
        /// Shares text and tag 1901. The codes are 310257, 310281 and 310305.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao associar motorista lado A"), TraducaoTag(1901)]
        //310281
        LiberarParcialErroAssociarMotoristaLadoACTV19 = 310281,
        /// <summary>
        /// Third member of the same group, code 310305.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao associar motorista lado A"), TraducaoTag(1901)]
        //310305
        LiberarParcialErroAssociarMotoristaLadoACTV18 = 310305,
        /// <summary>
        /// Ao liberar parcialmente o ticket após erro ao associar motorista lado B
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao associar motorista lado B"), TraducaoTag(1902)]
        //310258
        LiberarParcialErroAssociarMotoristaLadoBCTV14 = 310258,
        /// <summary>
        /// Shares text and tag 1902. The codes are 310258, 310282 and 310306.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao associar motorista lado B"), TraducaoTag(1902)]
        //310282
        LiberarParcialErroAssociarMotoristaLadoBCTV19 = 310282,
        /// <summary>
        /// Third member of the same group, code 310306.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao associar motorista lado B"), TraducaoTag(1902)]
        //310306
        LiberarParcialErroAssociarMotoristaLadoBCTV18 = 310306,
        /// <summary>
        /// Ao liberar parcialmente o ticket após erro ao validar motorista lado A
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao validar motorista lado A"), TraducaoTag(1903)]
        //310269
        LiberarParcialErroValidarMotoristaLadoACTV14 = 310269,
        /// <summary>
        /// Shares text and tag 1903. The codes are 310269, 310293 and 310317.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao validar motorista lado A"), TraducaoTag(1903)]
        //310293
        LiberarParcialErroValidarMotoristaLadoACTV19 = 310293,
        /// <summary>
        /// Third member of the same group, code 310317.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao validar motorista lado A"), TraducaoTag(1903)]
        //310317
        LiberarParcialErroValidarMotoristaLadoACTV18 = 310317,
        /// <summary>
        /// Ao liberar parcialmente o ticket após erro ao validar motorista lado B
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao validar motorista lado B"), TraducaoTag(2089)]
        //310270
        LiberarParcialErroValidarMotoristaLadoBCTV14 = 310270,
        /// <summary>
        /// Shares text and tag 2089. The codes are 310270, 310294 and 310318.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao validar motorista lado B"), TraducaoTag(2089)]
        //310294
        LiberarParcialErroValidarMotoristaLadoBCTV19 = 310294,
        /// <summary>
        /// Third member of the same group, code 310318.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro ao validar motorista lado B"), TraducaoTag(2089)]
        //310318
        LiberarParcialErroValidarMotoristaLadoBCTV18 = 310318,

        /// <summary>
        /// Após divergência quantidade de identificadores adicionais no lado A
        /// </summary>
        [Display(Name = "Após divergência na quantidade de identificadores adicionais lado A"), TraducaoTag(1795)]
        //309673
        DivergenciaQuantidadeAdicionaisLadoA = 309673,

        /// <summary>
        /// Após divergência na quantidade de identificadores adicionais no lado B
        /// </summary>
        [Display(Name = "Após divergência na quantidade de identificadores adicionais lado B"), TraducaoTag(1796)]
        //309674
        DivergenciaQuantidadeAdicionaisLadoB = 309674,

        /// <summary>
        /// Após identificador adicional associado a outro ticket lado A
        /// </summary>
        [Display(Name = "Após identificador adicional associado a outro ticket lado A"), TraducaoTag(1797)]
        AssociadoOutroTicketLadoA = 309745,

        /// <summary>
        /// Após identificador adicional associado a outro ticket lado B
        /// </summary>
        [Display(Name = "Após identificador adicional associado a outro ticket lado B"), TraducaoTag(1798)]
        AssociadoOutroTicketLadoB = 309746,

        /// <summary>
        /// Erro de divergência de identificadores cadastrados lado A
        /// </summary>
        [Display(Name = "Erro de divergência de identificadores cadastrados lado A"), TraducaoTag(1804)]
        ErroDivergenciaCadastradosLadoA = 308890,

        /// <summary>
        /// Erro de divergência de identificadores cadastrados lado B
        /// </summary>
        [Display(Name = "Erro de divergência de identificadores cadastrados lado B"), TraducaoTag(1805)]
        ErroDivergenciaCadastradosLadoB = 308929,
        /// <summary>
        /// Ao liberar a operação após divergência de identificador adicional lado A
        /// </summary>
        [Display(Name = "Ao liberar a operação após divergência de identificador adicional lado A"), TraducaoTag(2065)]
        //308901
        LiberarOperacaoDivergenciaIdentificadorAdicionalLadoA = 308901,
        /// <summary>
        /// Ao liberar a operação após divergência de identificador adicional lado B
        /// </summary>
        [Display(Name = "Ao liberar a operação após divergência de identificador adicional lado B"), TraducaoTag(2066)]
        //308902
        LiberarOperacaoDivergenciaIdentificadorAdicionalLadoB = 308902,
        /// <summary>
        /// Ao liberar parcialmente a operação após divergência de identificador adicional lado A
        /// </summary>
        [Display(Name = "Ao liberar parcialmente a operação após divergência de identificador adicional lado A"), TraducaoTag(2084)]
        LiberarParcialOperacaoDivergenciaIdentificadorAdicionalLadoA = 309588,
        /// <summary>
        /// Ao liberar parcialmente a operação após divergência de identificador adicional lado B
        /// </summary>
        [Display(Name = "Ao liberar parcialmente a operação após divergência de identificador adicional lado B"), TraducaoTag(2085)]
        LiberarParcialOperacaoDivergenciaIdentificadorAdicionalLadoB = 309589,
        /// <summary>
        /// Ao liberar a operação após divergência na quantidade de identificadores adicionais lado A
        /// </summary>
        [Display(Name = "Ao liberar a operação após divergência na quantidade de identificadores adicionais lado A"), TraducaoTag(2067)]
        LiberarOperacaoDivergenciaQuantidadeIdentificadoresAdicionaisLadoACTV19 = 309655,
        /// <summary>
        /// Shares text and tag 2067 with the CTV19 member above. The codes are 309655 and 309663.
        /// </summary>
        [Display(Name = "Ao liberar a operação após divergência na quantidade de identificadores adicionais lado A"), TraducaoTag(2067)]
        LiberarOperacaoDivergenciaQuantidadeIdentificadoresAdicionaisLadoACTV14 = 309663,
        /// <summary>
        /// Ao liberar a operação após divergência na quantidade de identificadores adicionais lado B
        /// </summary>
        [Display(Name = "Ao liberar a operação após divergência na quantidade de identificadores adicionais lado B"), TraducaoTag(2068)]
        //309656
        LiberarOperacaoDivergenciaQuantidadeIdentificadoresAdicionaisLadoBCTV19 = 309656,
        /// <summary>
        /// Shares text and tag 2068. The codes are 309656 and 309664.
        /// </summary>
        [Display(Name = "Ao liberar a operação após divergência na quantidade de identificadores adicionais lado B"), TraducaoTag(2068)]
        //309664
        LiberarOperacaoDivergenciaQuantidadeIdentificadoresAdicionaisLadoBCTV14 = 309664,
        /// <summary>
        /// Ao liberar parcialmente o ticket após divergência na quantidade de identificadores adicionais lado A
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após divergência na quantidade de identificadores adicionais lado A"), TraducaoTag(2192)]
        LiberarParcialTicketDivergenciaQtdIdentificadoresAdicionaisLadoA = 309699,
        /// <summary>
        /// Ao liberar parcialmente o ticket após divergência na quantidade de identificadores adicionais lado B
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após divergência na quantidade de identificadores adicionais lado B"), TraducaoTag(2193)]
        LiberarParcialTicketDivergenciaQtdIdentificadoresAdicionaisLadoB = 309700,
        /// <summary>
        /// Ao liberar a operação após divergência na quantidade de identificadores lado A
        /// </summary>
        [Display(Name = "Ao liberar a operação após divergência na quantidade de identificadores lado A"), TraducaoTag(1867)]
        //309647
        LiberarOperacaoDivergenciaIdentificadoresLadoA = 309647,
        /// <summary>
        /// Ao liberar a operação após divergência na quantidade de identificadores lado B
        /// </summary>
        [Display(Name = "Ao liberar a operação após divergência na quantidade de identificadores lado B"), TraducaoTag(1868)]
        //309648
        LiberarOperacaoDivergenciaIdentificadoresLadoB = 309648,

        /// <summary>
        /// Ao cancelar o ticket após divergência na quantidade de identificadores lado A
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após divergência na quantidade de identificadores lado A"), TraducaoTag(2160)]
        //309651
        CancelarTicketDivergenciaQtdIdentificadoresLadoACTV18 = 309651,
        /// <summary>
        /// Shares text and tag 2160. The codes are 309651 and 309659.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após divergência na quantidade de identificadores lado A"), TraducaoTag(2160)]
        //309659
        CancelarTicketDivergenciaQtdIdentificadoresLadoACTV19 = 309659,
        /// <summary>
        /// Ao cancelar o ticket após divergência na quantidade de identificadores lado B
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após divergência na quantidade de identificadores lado B"), TraducaoTag(2161)]
        //309652
        CancelarTicketDivergenciaQtdIdentificadoresLadoBCTV18 = 309652,
        /// <summary>
        /// Shares text and tag 2161. The codes are 309652 and 309660.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após divergência na quantidade de identificadores lado B"), TraducaoTag(2161)]
        //309660
        CancelarTicketDivergenciaQtdIdentificadoresLadoBCTV19 = 309660,

        /// <summary>
        /// Ao cancelar a operação após divergência na quantidade de identificadores lado A
        /// </summary>
        [Display(Name = "Ao cancelar a operação após divergência na quantidade de identificadores lado A"), TraducaoTag(1827)]
        //309649
        CancelarOperacaoDivergenciaIdentificadoresLadoACTV18 = 309649,
        /// <summary>
        /// Shares text and tag 1827. The codes are 309649 and 309657.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após divergência na quantidade de identificadores lado A"), TraducaoTag(1827)]
        //309657
        CancelarOperacaoDivergenciaIdentificadoresLadoACTV19 = 309657,
        /// <summary>
        /// Ao cancelar a operação após divergência na quantidade de identificadores lado B
        /// </summary>
        [Display(Name = "Ao cancelar a operação após divergência na quantidade de identificadores lado B"), TraducaoTag(1828)]
        //309650
        CancelarOperacaoDivergenciaIdentificadoresLadoBCTV18 = 309650,
        /// <summary>
        /// Shares text and tag 1828. The codes are 309650 and 309658.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após divergência na quantidade de identificadores lado B"), TraducaoTag(1828)]
        //309658
        CancelarOperacaoDivergenciaIdentificadoresLadoBCTV19 = 309658,

        /// <summary>
        /// Ao marcar para cancelar o ticket após divergência na quantidade de identificadores lado A
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após divergência na quantidade de identificadores lado A"), TraducaoTag(1914)]
        MarcarCancelarTicketDivergenciaIdentificadoresLadoA = 309653,
        /// <summary>
        /// Ao marcar para cancelar o ticket após divergência na quantidade de identificadores lado B
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após divergência na quantidade de identificadores lado B"), TraducaoTag(1915)]
        MarcarCancelarTicketDivergenciaIdentificadoresLadoB = 309654,

        /// <summary>
        /// Ao cancelar o ticket após identificador adicional associado a outro ticket lado A
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após identificador adicional associado a outro ticket lado A"), TraducaoTag(2055)]
        CancelarTicketIdentificadorAdicionalOutroTicketLadoACTV18 = 309679,
        /// <summary>
        /// Shares text and tag 2055. The codes step by eight: 309679, 309687, 309695.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após identificador adicional associado a outro ticket lado A"), TraducaoTag(2055)]
        CancelarTicketIdentificadorAdicionalOutroTicketLadoACTV19 = 309687,
        /// <summary>
        /// Third member of the same group, code 309695.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após identificador adicional associado a outro ticket lado A"), TraducaoTag(2055)]
        CancelarTicketIdentificadorAdicionalOutroTicketLadoACTV14 = 309695,
        /// <summary>
        /// Ao cancelar a operação após identificador adicional associado a outro ticket lado A
        /// </summary>
        [Display(Name = "Ao cancelar a operação após identificador adicional associado a outro ticket lado A"), TraducaoTag(2037)]
        //309677
        CancelarOperacaoIdentificadorAdicionalOutroTicketLadoACTV18 = 309677,
        /// <summary>
        /// Shares text and tag 2037. The codes are 309677, 309685 and 309693.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após identificador adicional associado a outro ticket lado A"), TraducaoTag(2037)]
        //309685
        CancelarOperacaoIdentificadorAdicionalOutroTicketLadoACTV19 = 309685,
        /// <summary>
        /// Third member of the same group, code 309693.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após identificador adicional associado a outro ticket lado A"), TraducaoTag(2037)]
        //309693
        CancelarOperacaoIdentificadorAdicionalOutroTicketLadoACTV14 = 309693,
        /// <summary>
        /// Ao cancelar a operação após identificador adicional associado a outro ticket lado B
        /// </summary>
        [Display(Name = "Ao cancelar a operação após identificador adicional associado a outro ticket lado B"), TraducaoTag(1843)]
        //309678
        CancelarOperacaoIdentificadorAssociadoOutroTicketLadoBCTV18 = 309678,
        /// <summary>
        /// Shares text and tag 1843. The codes are 309678, 309686 and 309694.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após identificador adicional associado a outro ticket lado B"), TraducaoTag(1843)]
        //309686
        CancelarOperacaoIdentificadorAssociadoOutroTicketLadoBCTV19 = 309686,
        /// <summary>
        /// Third member of the same group, code 309694.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após identificador adicional associado a outro ticket lado B"), TraducaoTag(1843)]
        //309694
        CancelarOperacaoIdentificadorAssociadoOutroTicketLadoBCTV14 = 309694,
        /// <summary>
        /// Ao cancelar o ticket após identificador adicional associado a outro ticket lado B
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após identificador adicional associado a outro ticket lado B"), TraducaoTag(2175)]
        CancelarTicketIdentificadorAdicionalOutroTicketLadoBCTV18 = 309680,
        /// <summary>
        /// Shares text and tag 2175. The codes are 309680, 309688 and 309696.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após identificador adicional associado a outro ticket lado B"), TraducaoTag(2175)]
        CancelarTicketIdentificadorAdicionalOutroTicketLadoBCTV19 = 309688,
        /// <summary>
        /// Third member of the same group, code 309696.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após identificador adicional associado a outro ticket lado B"), TraducaoTag(2175)]
        CancelarTicketIdentificadorAdicionalOutroTicketLadoBCTV14 = 309696,

        /// <summary>
        /// Ao liberar a operação após identificador adicional associado a outro lado A
        /// </summary>
        [Display(Name = "Ao liberar a operação após identificador adicional associado a outro ticket lado A"), TraducaoTag(2190)]
        LiberarIdentificadorAdicionalOutroTicketLadoACTV18 = 309675,
        /// <summary>
        /// Shares text and tag 2190. The codes are 309675, 309683 and 309691.
        /// </summary>
        [Display(Name = "Ao liberar a operação após identificador adicional associado a outro ticket lado A"), TraducaoTag(2190)]
        LiberarIdentificadorAdicionalOutroTicketLadoACTV19 = 309683,
        /// <summary>
        /// Third member of the same group, code 309691.
        /// </summary>
        [Display(Name = "Ao liberar a operação após identificador adicional associado a outro ticket lado A"), TraducaoTag(2190)]
        LiberarIdentificadorAdicionalOutroTicketLadoACTV14 = 309691,
        /// <summary>
        /// Ao liberar a operação após identificador adicional associado a outro lado B
        /// </summary>
        [Display(Name = "Ao liberar a operação após identificador adicional associado a outro ticket lado B"), TraducaoTag(2081)]
        LiberardentificadorAdicionalOutroTicketLadoBCTV18 = 309676,
        /// <summary>
        /// Shares text and tag 2081. The codes are 309676, 309684 and 309692. The member names are
        /// used as they stand.
        /// </summary>
        [Display(Name = "Ao liberar a operação após identificador adicional associado a outro ticket lado B"), TraducaoTag(2081)]
        LiberardentificadorAdicionalOutroTicketLadoBCTV19 = 309684,
        /// <summary>
        /// Third member of the same group, code 309692.
        /// </summary>
        [Display(Name = "Ao liberar a operação após identificador adicional associado a outro ticket lado B"), TraducaoTag(2081)]
        //309692
        LiberardentificadorAdicionalOutroTicketLadoBCTV14 = 309692,

        /// <summary>
        /// Ao liberar parcialmente o ticket após identificador adicional associado a outro lado A
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após identificador adicional associado a outro ticket lado A"), TraducaoTag(2206)]
        LiberarParcialTicketIdentificadorAdicionalOutroTicketLadoA = 309701,
        /// <summary>
        /// Ao liberar parcialmente o ticket após identificador adicional associado a outro lado B
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após identificador adicional associado a outro ticket lado B"), TraducaoTag(2207)]
        LiberarParcialTicketIdentificadorAdicionalOutroTicketLadoB = 309702,
        /// <summary>
        /// Ao cancelar a operação após erro de tolerância lado A
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de tolerância lado A"), TraducaoTag(2154)]
        //308697
        CancelarErroToleranciaLadoACTV14 = 308697,
        /// <summary>
        /// Shares text and tag 2154 with CancelarErroToleranciaLadoACTV14. This group has four
        /// codes: 308697, 308709, 308724 and 309749.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de tolerância lado A"), TraducaoTag(2154)]
        //308709
        CancelarErroToleranciaLadoACTV18 = 308709,
        /// <summary>
        /// Third member of the same group, code 308724.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de tolerância lado A"), TraducaoTag(2154)]
        //308724
        CancelarErroToleranciaLadoACTV19 = 308724,
        /// <summary>
        /// Fourth member of the same group, code 309749, outside the 3087xx range of the others.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de tolerância lado A"), TraducaoTag(2154)]
        CancelarErroToleranciaLadoACTV28 = 309749,
        /// <summary>
        /// Ao cancelar a operação após erro de tolerância lado B
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de tolerância lado B"), TraducaoTag(2155)]
        //308748
        CancelarErroToleranciaLadoBCTV14 = 308748,
        /// <summary>
        /// Shares text and tag 2155. The codes are 308748, 308759, 308770 and 309750.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de tolerância lado B"), TraducaoTag(2155)]
        //308759
        CancelarErroToleranciaLadoBCTV18 = 308759,
        /// <summary>
        /// Third member of the same group, code 308770.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de tolerância lado B"), TraducaoTag(2155)]
        //308770
        CancelarErroToleranciaLadoBCTV19 = 308770,
        /// <summary>
        /// Fourth member of the same group, code 309750.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de tolerância lado B"), TraducaoTag(2155)]
        //309750
        CancelarErroToleranciaLadoBCTV28 = 309750,
        /// <summary>
        /// Ao cancelar o ticket após erro de tolerância lado A
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de tolerância lado A"), TraducaoTag(1604)]
        //308698
        CancelarTicketErroToleranciaLadoACTV14 = 308698,
        /// <summary>
        /// Shares text and tag 1604. The codes are 308698, 308710, 308729 and 309753.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de tolerância lado A"), TraducaoTag(1604)]
        //308710
        CancelarTicketErroToleranciaLadoACTV18 = 308710,
        /// <summary>
        /// Third member of the same group, code 308729.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de tolerância lado A"), TraducaoTag(1604)]
        //308729
        CancelarTicketErroToleranciaLadoACTV19 = 308729,
        /// <summary>
        /// Fourth member of the same group, code 309753.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de tolerância lado A"), TraducaoTag(1604)]
        CancelarTicketErroToleranciaLadoACTV28 = 309753,
        /// <summary>
        /// Ao cancelar o ticket após erro de tolerância lado B
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de tolerância lado B"), TraducaoTag(1605)]
        //308749
        CancelarTicketErroToleranciaLadoBCTV14 = 308749,
        /// <summary>
        /// Shares text and tag 1605. The codes are 308749, 308760, 308773 and 309754.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de tolerância lado B"), TraducaoTag(1605)]
        //308760
        CancelarTicketErroToleranciaLadoBCTV18 = 308760,
        /// <summary>
        /// Third member of the same group, code 308773.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de tolerância lado B"), TraducaoTag(1605)]
        //308773
        CancelarTicketErroToleranciaLadoBCTV19 = 308773,
        /// <summary>
        /// Fourth member of the same group, code 309754.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de tolerância lado B"), TraducaoTag(1605)]
        CancelarTicketErroToleranciaLadoBCTV28 = 309754,
        /// <summary>
        /// Ao liberar a operação após erro de Ocr lado A
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de Ocr lado A"), TraducaoTag(1609)]
        //308731
        LiberarOperacaoErroOcrLadoACTV14 = 308731,
        /// <summary>
        /// Shares text and tag 1609. The codes are 308731, 308736, 308741 and 309761.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de Ocr lado A"), TraducaoTag(1609)]
        //308736
        LiberarOperacaoErroOcrLadoACTV19 = 308736,
        /// <summary>
        /// Third member of the same group, code 308741.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de Ocr lado A"), TraducaoTag(1609)]
        //308741
        LiberarOperacaoErroOcrLadoACTV18 = 308741,
        /// <summary>
        /// Fourth member of the same group, code 309761.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de Ocr lado A"), TraducaoTag(1609)]
        LiberarOperacaoErroOcrLadoACTV28 = 309761,
        /// <summary>
        /// Ao liberar a operação após erro de Ocr lado B
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de Ocr lado B"), TraducaoTag(1610)]
        //308752
        LiberarOperacaoErroOcrLadoBCTV14 = 308752,
        /// <summary>
        /// Shares text and tag 1610. The codes are 308752, 308763, 308774 and 309762.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de Ocr lado B"), TraducaoTag(1610)]
        //308763
        LiberarOperacaoErroOcrLadoBCTV18 = 308763,
        /// <summary>
        /// Third member of the same group, code 308774.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de Ocr lado B"), TraducaoTag(1610)]
        //308774
        LiberarOperacaoErroOcrLadoBCTV19 = 308774,
        /// <summary>
        /// Fourth member of the same group, code 309762.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de Ocr lado B"), TraducaoTag(1610)]
        LiberarOperacaoErroOcrLadoBCTV28 = 309762,
        /// <summary>
        /// Ao cancelar o ticket após erro de Ocr lado A
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de Ocr lado A"), TraducaoTag(2168)]
        //308733
        CancelarTicketErroOcrLadoACTV14 = 308733,
        /// <summary>
        /// Shares text and tag 2168. The codes are 308733, 308740, 308743 and 309763.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de Ocr lado A"), TraducaoTag(2168)]
        CancelarTicketErroOcrLadoACTV19 = 308740,
        /// <summary>
        /// Third member of the same group, code 308743.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de Ocr lado A"), TraducaoTag(2168)]
        //308743
        CancelarTicketErroOcrLadoACTV18 = 308743,
        /// <summary>
        /// Fourth member of the same group, code 309763.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de Ocr lado A"), TraducaoTag(2168)]
        CancelarTicketErroOcrLadoACTV28 = 309763,
        /// <summary>
        /// Ao cancelar o ticket após erro de Ocr lado B
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de Ocr lado B"), TraducaoTag(2169)]
        //308754
        CancelarTicketErroOcrLadoBCTV14 = 308754,
        /// <summary>
        /// Shares text and tag 2169. The codes are 308754, 308765, 308778 and 309764.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de Ocr lado B"), TraducaoTag(2169)]
        //308765
        CancelarTicketErroOcrLadoBCTV18 = 308765,
        /// <summary>
        /// Third member of the same group, code 308778.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de Ocr lado B"), TraducaoTag(2169)]
        //308778
        CancelarTicketErroOcrLadoBCTV19 = 308778,
        /// <summary>
        /// Fourth member of the same group, code 309764.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de Ocr lado B"), TraducaoTag(2169)]
        CancelarTicketErroOcrLadoBCTV28 = 309764,

        /// <summary>
        /// Marcar para cancelar a operação após identificador adicional associado a outro ticket lado A
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após identificador adicional associado a outro ticket lado A"), TraducaoTag(1928)]
        MarcarCancelarTicketIdentificadorAssociadoOutroTicketLadoACTV18 = 309681,
        /// <summary>
        /// Shares text and tag 1928. The codes are 309681 and 309697.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após identificador adicional associado a outro ticket lado A"), TraducaoTag(1928)]
        MarcarCancelarTicketIdentificadorAssociadoOutroTicketLadoACTV14 = 309697,
        /// <summary>
        /// Marcar para cancelar a operação após identificador adicional associado a outro ticket lado B
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após identificador adicional associado a outro ticket lado B"), TraducaoTag(1929)]
        MarcarCancelarTicketIdentificadorAssociadoOutroTicketLadoBCTV18 = 309682,
        /// <summary>
        /// Shares text and tag 1929. The codes are 309682 and 309698.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após identificador adicional associado a outro ticket lado B"), TraducaoTag(1929)]
        MarcarCancelarTicketIdentificadorAssociadoOutroTicketLadoBCTV14 = 309698,

        /// <summary>
        /// Ao liberar a operação após erro de tolerância lado A
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de tolerância lado A"), TraducaoTag(1794)]
        //308696
        LiberarOperacaoErroToleranciaLadoACTV14 = 308696,
        /// <summary>
        /// Shares text and tag 1794. The codes are 308696, 308708, 308723 and 309751.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de tolerância lado A"), TraducaoTag(1794)]
        //308708
        LiberarOperacaoErroToleranciaLadoACTV18 = 308708,
        /// <summary>
        /// Third member of the same group, code 308723.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de tolerância lado A"), TraducaoTag(1794)]
        //308723
        LiberarOperacaoErroToleranciaLadoACTV19 = 308723,
        /// <summary>
        /// Fourth member of the same group, code 309751. Its suffix is used as it stands.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de tolerância lado A"), TraducaoTag(1794)]
        LiberarOperacaoErroToleranciaLadoACTVALL = 309751,
        /// <summary>
        /// Ao liberar a operação após erro de tolerância lado B
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de tolerância lado B"), TraducaoTag(1612)]
        //308747
        LiberarOperacaoErroToleranciaLadoBCTV14 = 308747,
        /// <summary>
        /// Shares text and tag 1612. The codes are 308747, 308758, 308769 and 309752.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de tolerância lado B"), TraducaoTag(1612)]
        //308758
        LiberarOperacaoErroToleranciaLadoBCTV18 = 308758,
        /// <summary>
        /// Third member of the same group, code 308769.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de tolerância lado B"), TraducaoTag(1612)]
        //308769
        LiberarOperacaoErroToleranciaLadoBCTV19 = 308769,
        /// <summary>
        /// Fourth member of the same group, code 309752.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de tolerância lado B"), TraducaoTag(1612)]
        LiberarOperacaoErroToleranciaLadoBCTV28 = 309752,

        /// <summary>
        /// Ao liberar a operação após erro identificador lado A
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de identificador lado A"), TraducaoTag(1873)]
        //308909
        LiberarOperacaoErroIdentificadorLadoACTV18 = 308909,
        /// <summary>
        /// Shares text and tag 1873. The codes are 308909 and 308919.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de identificador lado A"), TraducaoTag(1873)]
        //308919
        LiberarOperacaoErroIdentificadorLadoACTV19 = 308919,
        /// <summary>
        /// Ao liberar a operação após erro identificador lado B
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de identificador lado B"), TraducaoTag(2183)]
        //308910
        LiberarErroIdentificadorLadoBCTV18 = 308910,
        /// <summary>
        /// Shares text and tag 2183. The codes are 308910 and 308920.
        /// </summary>
        [Display(Name = "Ao liberar a operação após erro de identificador lado B"), TraducaoTag(2183)]
        //308920
        LiberarErroIdentificadorLadoBCTV19 = 308920,

        /// <summary>
        /// Marcar para cancelar o ticket após erro de tolerância lado A
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de tolerância lado A"), TraducaoTag(1924)]
        //308705
        MarcarCancelarTicketErroToleranciaLadoACTV14 = 308705,
        /// <summary>
        /// Shares text and tag 1924. The codes are 308705, 308717, 308726 and 309755.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de tolerância lado A"), TraducaoTag(1924)]
        //308717
        MarcarCancelarTicketErroToleranciaLadoACTV18 = 308717,
        /// <summary>
        /// Third member of the same group, code 308726.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de tolerância lado A"), TraducaoTag(1924)]
        //308726
        MarcarCancelarTicketErroToleranciaLadoACTV19 = 308726,
        /// <summary>
        /// Fourth member of the same group, code 309755.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de tolerância lado A"), TraducaoTag(1924)]
        MarcarCancelarTicketErroToleranciaLadoACTV28 = 309755,
        /// <summary>
        /// Marcar para cancelar o ticket após erro de tolerância lado B
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de tolerância lado B"), TraducaoTag(2219)]
        //308751
        MarcarCancelarTicketErroToleranciaLadoBCTV14 = 308751,
        /// <summary>
        /// Shares text and tag 2219. The codes are 308751, 308762, 308772 and 309756.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de tolerância lado B"), TraducaoTag(2219)]
        //308762
        MarcarCancelarTicketErroToleranciaLadoBCTV18 = 308762,
        /// <summary>
        /// Third member of the same group, code 308772.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de tolerância lado B"), TraducaoTag(2219)]
        //308772
        MarcarCancelarTicketErroToleranciaLadoBCTV19 = 308772,
        /// <summary>
        /// Fourth member of the same group, code 309756.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de tolerância lado B"), TraducaoTag(2219)]
        MarcarCancelarTicketErroToleranciaLadoBCTV28 = 309756,

        /// <summary>
        /// Liberar parcialmente o ticket após erro de tolerância lado A
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de tolerância lado A"), TraducaoTag(2202)]
        //308704
        LiberarParcialTicketErroToleranciaLadoACTV14 = 308704,
        /// <summary>
        /// Shares text and tag 2202. The codes are 308704, 308716 and 308725.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de tolerância lado A"), TraducaoTag(2202)]
        //308716
        LiberarParcialTicketErroToleranciaLadoACTV18 = 308716,
        /// <summary>
        /// Third member of the same group, code 308725.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de tolerância lado A"), TraducaoTag(2202)]
        //308725
        LiberarParcialTicketErroToleranciaLadoACTV19 = 308725,
        /// <summary>
        /// Liberar parcialmente o ticket após erro de tolerância lado B
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de tolerância lado B"), TraducaoTag(2203)]
        //308750
        LiberarParcialTicketErroToleranciaLadoBCTV14 = 308750,
        /// <summary>
        /// Shares text and tag 2203. The codes are 308750, 308761 and 308771.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de tolerância lado B"), TraducaoTag(2203)]
        //308761
        LiberarParcialTicketErroToleranciaLadoBCTV18 = 308761,
        /// <summary>
        /// Third member of the same group, code 308771.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de tolerância lado B"), TraducaoTag(2203)]
        //308771
        LiberarParcialTicketErroToleranciaLadoBCTV19 = 308771,
        /// <summary>
        ///  Liberar parcialmente o ticket após erro de Ocr lado A
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de Ocr lado A"), TraducaoTag(2233)]
        //308734
        LiberarParcialTicketErroOcrLadoACTV25 = 308734,
        /// <summary>
        /// Shares text and tag 2233. The codes are 308734, 308738 and 308744.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de Ocr lado A"), TraducaoTag(2233)]
        //308738
        LiberarParcialTicketErroOcrLadoACTV19 = 308738,
        /// <summary>
        /// Third member of the same group, code 308744.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de Ocr lado A"), TraducaoTag(2233)]
        //308744
        LiberarParcialTicketErroOcrLadoACTV18 = 308744,
        /// <summary>
        ///  Liberar parcialmente o ticket após erro de Ocr lado B
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de Ocr lado B"), TraducaoTag(2201)]
        //308755
        LiberarParcialTicketErroOcrLadoBCTV25 = 308755,
        /// <summary>
        /// Shares text and tag 2201. The codes are 308755, 308766 and 308776.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de Ocr lado B"), TraducaoTag(2201)]
        //308766
        LiberarParcialTicketErroOcrLadoBCTV18 = 308766,
        /// <summary>
        /// Third member of the same group, code 308776.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de Ocr lado B"), TraducaoTag(2201)]
        //308776
        LiberarParcialTicketErroOcrLadoBCTV19 = 308776,

        /// <summary>
        /// Ao liberar parcialmente o ticket após erro identificador lado A
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de identificador lado A"), TraducaoTag(2198)]
        //308913
        LiberarParcialTicketErroIdentificadorLadoACTV18 = 308913,
        /// <summary>
        /// Shares text and tag 2198. The codes are 308913 and 308923.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de identificador lado A"), TraducaoTag(2198)]
        //308923
        LiberarParcialTicketErroIdentificadorLadoACTV19 = 308923,
        /// <summary>
        /// Ao liberar parcialmente o ticket após erro identificador lado B
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de identificador lado B"), TraducaoTag(1906)]
        //308914
        LiberarParcialTicketErroIdentificadorLadoBCTV18 = 308914,
        /// <summary>
        /// Shares text and tag 1906. The codes are 308914 and 308924.
        /// </summary>
        [Display(Name = "Ao liberar parcialmente o ticket após erro de identificador lado B"), TraducaoTag(1906)]
        //308924
        LiberarParcialTicketErroIdentificadorLadoBCTV19 = 308924,

        /// <summary>
        /// Ao cancelar a operação após erro de identificador lado A
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de identificador lado A"), TraducaoTag(1833)]
        CancelarOperacaoErroIdentificadorLadoACTV18 = 308911,
        /// <summary>
        /// Shares text and tag 1833. The codes are 308911 and 308921.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de identificador lado A"), TraducaoTag(1833)]
        CancelarOperacaoErroIdentificadorLadoACTV19 = 308921,
        /// <summary>
        /// Ao cancelar a operação após erro de identificador lado B
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de identificador lado B"), TraducaoTag(1834)]
        CancelarOperacaoErroIdentificadorLadoBCTV18 = 308912,
        /// <summary>
        /// Shares text and tag 1834. The codes are 308912 and 308922.
        /// </summary>
        [Display(Name = "Ao cancelar a operação após erro de identificador lado B"), TraducaoTag(1834)]
        CancelarOperacaoErroIdentificadorLadoBCTV19 = 308922,

        /// <summary>
        /// Ao cancelar o ticket após erro identificador lado A
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de identificador lado A"), TraducaoTag(1851)]
        //308905
        CancelarTicketErroIdentificadorLadoACTV14 = 308905,
        /// <summary>
        /// Shares text and tag 1851. The codes are 308905, 308915 and 308925.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de identificador lado A"), TraducaoTag(1851)]
        //308915
        CancelarTicketErroIdentificadorLadoACTV18 = 308915,
        /// <summary>
        /// Third member of the same group, code 308925.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de identificador lado A"), TraducaoTag(1851)]
        //308925
        CancelarTicketErroIdentificadorLadoACTV19 = 308925,
        /// <summary>
        /// Ao cancelar o ticket após erro identificador lado B
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de identificador lado B"), TraducaoTag(2047)]
        //308906
        CancelarTicketErroIdentificadorLadoBCTV14 = 308906,
        /// <summary>
        /// Shares text and tag 2047. The codes are 308906, 308916 and 308926.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de identificador lado B"), TraducaoTag(2047)]
        //308916
        CancelarTicketErroIdentificadorLadoBCTV18 = 308916,
        /// <summary>
        /// Third member of the same group, code 308926.
        /// </summary>
        [Display(Name = "Ao cancelar o ticket após erro de identificador lado B"), TraducaoTag(2047)]
        //308926
        CancelarTicketErroIdentificadorLadoBCTV19 = 308926,

        /// <summary>
        /// Ao marcar para cancelar o ticket após erro de identificador lado A
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de identificador lado A"), TraducaoTag(1920)]
        //308917
        MarcarCancelarTicketErroIdentificadorLadoACTV18 = 308917,
        /// <summary>
        /// Shares text and tag 1920. The codes are 308917 and 308927.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de identificador lado A"), TraducaoTag(1920)]
        //308927
        MarcarCancelarTicketErroIdentificadorLadoACTV19 = 308927,
        /// <summary>
        /// Ao marcar para cancelar o ticket após erro de identificador lado B
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de identificador lado B"), TraducaoTag(1921)]
        //308918
        MarcarCancelarTicketErroIdentificadorLadoBCTV18 = 308918,
        /// <summary>
        /// Shares text and tag 1921. The codes are 308918 and 308928.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de identificador lado B"), TraducaoTag(1921)]
        //308928
        MarcarCancelarTicketErroIdentificadorLadoBCTV19 = 308928,

        /// <summary>
        /// Ao cancelar operação após erro de tolerância lado A
        /// </summary>
        [Display(Name = "Ao cancelar operação manualmente no erro de tolerância"), TraducaoTag(1597)]
        CancelarOperacaoErroToleranciaLadoA = 304921,

        /// <summary>
        /// Ao receber peso bom
        /// </summary>
        [Display(Name = "Ao Receber Peso Bom"), TraducaoTag(1890)]
        ReceberPesoBom = 308808,
        /// <summary>
        /// Falha na obtenção da classificação no SPAR
        /// </summary>
        [Display(Name = "Falha na obtenção da classificação do SPAR"), TraducaoTag(2373)]
        //309912
        FalhaObtencaoClassificacaoSpar = 309912,

        /// <summary>
        /// Botão ajuda acionado (Impressor)
        /// </summary>
        [Display(Name = "Botão ajuda acionado (Impressor)"), TraducaoTag(1812)]
        //308875
        BotaoAjudaAcionado = 308875,
        /// <summary>
        /// Botão de emergência acionado
        /// </summary>
        [Display(Name = "Botão de Emergência Acionado"), TraducaoTag(1666)]
        BotaoEmergenciaAcionado = 303560,

        /// <summary>
        /// Ao exibir tela de Erro de OCR na Operação
        /// </summary>
        [Display(Name = "Ao exibir tela de Erro de OCR na Operação"), TraducaoTag(2231)]
        ExibirTelaErroOcrOperacao = 306974,
        /// <summary>
        /// Ao exibir tela de erro de tolerância na operação
        /// </summary>
        [Display(Name = "Ao exibir tela de erro de tolerância na operação"), TraducaoTag(2449)]
        //305114
        ExibirTelaErroToleranciaOperacao = 305114,

        /// <summary>
        /// Após pesagem do cavalo inicial com sucesso
        /// </summary>
        [Display(Name = "Após Pesagem de Cavalo Inicial com Sucesso"), TraducaoTag(1560)]
        //"306585"
        PesagemCavaloInicialSucesso = 306585,
        /// <summary>
        /// Após pesagem do cavalo final com sucesso
        /// </summary>
        [Display(Name = "Após Pesagem de Cavalo Final com Sucesso"), TraducaoTag(1524)]
        PesagemCavaloFinalSucesso = 306588,

        /// <summary>
        /// Erro ao pesar o cavalo inicial
        /// </summary>
        [Display(Name = "Erro na Pesagem de Cavalo Inicial"), TraducaoTag(1565)]
        //"306586"
        ErroPesagemCavaloInicial = 306586,
        /// <summary>
        /// Erro ao pesar o cavalo final
        /// </summary>
        [Display(Name = "Erro na Pesagem de Cavalo Final"), TraducaoTag(1532)]
        //"306589"
        ErroPesagemCavaloFinal = 306589,

        /// <summary>
        /// Erro na atualização da Tara
        /// </summary>
        [Display(Name = "Erro na Atualização da Tara"), TraducaoTag(1515)]
        //"303403"
        TaraManualErroAtualizacaoTara = 303403,

        /// <summary>
        /// Obtendo classificação do veículo
        /// </summary>
        [Display(Name = "Obtendo classificação do veículo"), TraducaoTag(1517)]
        //"309911"
        TaraManualObtendoClassificacaoVeiculo = 309911,

        /// <summary>
        /// Classificação automática inválida
        /// </summary>
        [Display(Name = "Classificação automática inválida"), TraducaoTag(1409)]
        //"309913"
        ClassificacaoAutomaticaInvalida = 309913,
        /// <summary>
        /// Classificação do veículo obtida com sucesso
        /// </summary>
        [Display(Name = "Classificação do veículo obtida com sucesso"), TraducaoTag(1410)]
        //"309916"
        ClassificacaoObtidaSucesso = 309916,

        /// <summary>
        /// Erro de classificação do tipo de operação no lado A
        /// </summary>
        [Display(Name = "Erro de classificação do tipo de operação lado A"), TraducaoTag(1529)]
        //312752
        ErroClassificacaoTipoOperacaoLadoA = 312752,

        /// <summary>
        /// Origin weight tolerance error, lado A. This code, 304078, is distinct from the origin
        /// gross weight code 304072 below.
        /// </summary>
        [Display(Name = "Erro de tolerância no peso origem lado A"), TraducaoTag(2488)]
        //304078
        ErroPesoOrigemLadoA = 304078,
        /// <summary>
        /// Lado B counterpart of the origin weight tolerance error, code 304079.
        /// </summary>
        [Display(Name = "Erro de tolerância no peso origem lado B"), TraducaoTag(2489)]
        ErroPesoOrigemLadoB = 304079,
        /// <summary>
        /// Origin gross weight tolerance error, lado A. It pairs with 304073.
        /// </summary>
        [Display(Name = "Erro de tolerância no peso bruto origem lado A"), TraducaoTag(2486)]
        ErroPesoBrutoOrigemLadoA = 304072,
        /// <summary>
        /// Lado B counterpart of the origin gross weight tolerance error.
        /// </summary>
        [Display(Name = "Erro de tolerância no peso bruto origem lado B"), TraducaoTag(2487)]
        ErroPesoBrutoOrigemLadoB = 304073,
        /// <summary>
        /// Error for the average of the last N tare updates, lado A. It is distinct from the
        /// divergence code 309791 above.
        /// </summary>
        [Display(Name = "Erro de tolerância na média das últimas N atualizações de tara lado A"), TraducaoTag(2482)]
        ErroMediaUltimasNAtualizacoesTaraLadoA = 309012,
        /// <summary>
        /// Lado B counterpart of the last-N tare average error.
        /// </summary>
        [Display(Name = "Erro de tolerância na média das últimas N atualizações de tara lado B"), TraducaoTag(2483)]
        ErroMediaUltimasNAtualizacoesTaraLadoB = 309013,
        /// <summary>
        /// Theoretical tare tolerance error, lado A. It pairs with 312749.
        /// </summary>
        [Display(Name = "Erro de tolerância na tara teórica lado A"), TraducaoTag(2484)]
        ErroTaraTeoricaLadoA = 312748,
        /// <summary>
        /// Lado B counterpart of the theoretical tare tolerance error.
        /// </summary>
        [Display(Name = "Erro de tolerância na tara teórica lado B"), TraducaoTag(2485)]
        ErroTaraTeoricaLadoB = 312749,

        /// <summary>
        /// Erro no pedido de acesso
        /// </summary>
        [Display(Name = "Erro no acesso"), TraducaoTag(1417)]
        ErroAcesso = 10025,
        /// <summary>
        /// Erro no pré cadastro
        /// </summary>
        [Display(Name = "Erro no pré-cadastro"), TraducaoTag(2438)]
        ErroNoPreCadastro = 10026,
        /// <summary>
        /// Após pré-cadastro com sucesso
        /// </summary>
        [Display(Name = "Após pré-cadastro com sucesso"), TraducaoTag(2433)]
        AposPreCadastroComSucesso = 10021,

        /// <summary>
        /// Success after per-axle weighing. It pairs with the error code 303583.
        /// </summary>
        [Display(Name = "Após pesagem por eixo com sucesso"), TraducaoTag(2362)]
        AposPesagemPorEixoComSucesso = 303582,

        /// <summary>
        /// Success for an intermediate compartment. The last compartment has its own code, 313263.
        /// </summary>
        [Display(Name = "Após pesagem de compartimento intermediário com sucesso"), TraducaoTag(2320)]
        AposPesagemCompartimentoIntermediarioComSucesso = 313900,

        /// <summary>
        /// Success for the last compartment weighed, as opposed to an intermediate one.
        /// </summary>
        [Display(Name = "Após pesagem do último compartimento com sucesso"), TraducaoTag(2321)]
        AposPesagemUltimoCompartimentoComSucesso = 313263,

        /// <summary>
        /// Overall per-compartment weighing success. It pairs with the error code 303952.
        /// </summary>
        [Display(Name = "Após pesagem por compartimento com sucesso"), TraducaoTag(2322)]
        AposPesagemPorCompartimentoComSucesso = 303951,

        /// <summary>
        /// Per-axle weighing error, paired with 303582.
        /// </summary>
        [Display(Name = "Erro na pesagem por eixo"), TraducaoTag(2372)]
        ErroNaPesagemPorEixo = 303583,

        /// <summary>
        /// Per-compartment weighing error, paired with 303951.
        /// </summary>
        [Display(Name = "Erro na pesagem por compartimento"), TraducaoTag(2333)]
        ErroNaPesagemPorCompartimento = 303952,

        /// <summary>
        /// Compartment tolerance error, lado A, paired with 304885.
        /// </summary>
        [Display(Name = "Erro de tolerância no compartimento lado A"), TraducaoTag(2331)]
        ErroToleranciaCompartimentoLadoA = 304884,

        /// <summary>
        /// Lado B counterpart of the compartment tolerance error.
        /// </summary>
        [Display(Name = "Erro de tolerância no compartimento lado B"), TraducaoTag(2332)]
        ErroToleranciaCompartimentoLadoB = 304885,

        [Display(Name = "Divergência na validação de tolerância do peso da última operação lado A"), TraducaoTag(2715)]
        DivergenciaNaValidacaoPesoUltimaOperacaoLadoA = 309772,

        /// <summary>
        /// Raised when more than one open ticket has the same driver.
        /// </summary>
        [Display(Name = "Erro ao identificar a existência de mais de um ticket aberto com o mesmo motorista"), TraducaoTag(2499)]
        //310340
        MotoristaErroIdentificarMaisDeUmTicket = 310340,

        /// <summary>
        /// Raised when a driver identifier is past its expiry date.
        /// </summary>
        [Display(Name = "Identificador com data de validade vencida"), TraducaoTag(2505)]
        MotoristaIdentificadorDataValidadeVencida = 310330,

        /// <summary>
        /// Passagem de veículo não identificado
        /// </summary>
        [Display(Name = "Passagem de veículo não identificado"), TraducaoTag(1420)]
        PassagemNaoIdentificado = 313879,

        /// <summary>
        /// Após botão ajuda acionado 
        /// </summary>
        [Display(Name = "Botão ajuda acionado (Caixa coletora)"), TraducaoTag(2235)]
        BotaoAjudaCaixaColetora = 304211,

        /// <summary>
        /// Success for a standalone weighing, paired with the error code 303732.
        /// </summary>
        [Display(Name = "Após sucesso na pesagem avulsa"), TraducaoTag(2400)]
        SucessoPesagemAvulsa = 303731,

        /// <summary>
        /// Error for a standalone weighing, paired with 303731.
        /// </summary>
        [Display(Name = "Erro na pesagem avulsa"), TraducaoTag(2405)]
        ErroPesagemAvulsa = 303732,

        /// <summary>
        /// MarcarCancelarTicketErroOcrLadoA
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de Ocr lado A"), TraducaoTag(1619)]
        //"308735"
        MarcarCancelarTicketErroOcrLadoACTV14 = 308735,
        /// <summary>
        /// Shares text and tag 1619. The codes are 308735, 308739, 308745 and 309765.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de Ocr lado A"), TraducaoTag(1619)]
        //"308739"
        MarcarCancelarTicketErroOcrLadoACTV19 = 308739,
        /// <summary>
        /// Third member of the same group, code 308745.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de Ocr lado A"), TraducaoTag(1619)]
        //"308745"
        MarcarCancelarTicketErroOcrLadoACTV18 = 308745,
        /// <summary>
        /// Fourth member of the same group, code 309765.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de Ocr lado A"), TraducaoTag(1619)]
        MarcarCancelarTicketErroOcrLadoACTV28 = 309765,
        /// <summary>
        /// MarcarCancelarTicketErroOcrLadoB
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de Ocr lado B"), TraducaoTag(1620)]
        //"308756"
        MarcarCancelarTicketErroOcrLadoBCTV14 = 308756,
        /// <summary>
        /// Shares text and tag 1620. The codes are 308756, 308767, 308777 and 309766.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de Ocr lado B"), TraducaoTag(1620)]
        //"308767"
        MarcarCancelarTicketErroOcrLadoBCTV18 = 308767,
        /// <summary>
        /// Third member of the same group, code 308777.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de Ocr lado B"), TraducaoTag(1620)]
        //"308777"
        MarcarCancelarTicketErroOcrLadoBCTV19 = 308777,
        /// <summary>
        /// Fourth member of the same group, code 309766. Its suffix is used as it stands.
        /// </summary>
        [Display(Name = "Ao marcar para cancelar o ticket após erro de Ocr lado B"), TraducaoTag(1620)]
        MarcarCancelarTicketErroOcrLadoBCTV8 = 309766,
        /// <summary>
        /// MarcarNaoValidarOcrLadoA
        /// </summary>
        [Display(Name = "Ao marcar para não validar Ocr lado A"), TraducaoTag(1888)]
        MarcarNaoValidarOcrLadoACTV14 = 308706,
        /// <summary>
        /// Shares text and tag 1888. The codes are 308706, 308718, 308727 and 309757.
        /// </summary>
        [Display(Name = "Ao marcar para não validar Ocr lado A"), TraducaoTag(1888)]
        MarcarNaoValidarOcrLadoACTV18 = 308718,
        /// <summary>
        /// Third member of the same group, code 308727.
        /// </summary>
        [Display(Name = "Ao marcar para não validar Ocr lado A"), TraducaoTag(1888)]
        MarcarNaoValidarOcrLadoACTV19 = 308727,
        /// <summary>
        /// Fourth member of the same group, code 309757.
        /// </summary>
        [Display(Name = "Ao marcar para não validar Ocr lado A"), TraducaoTag(1888)]
        MarcarNaoValidarOcrLadoACTV28 = 309757,
        /// <summary>
        /// MarcarNaoValidarOcrLadoB
        /// </summary>
        [Display(Name = "Ao marcar para não validar Ocr lado B"), TraducaoTag(1889)]
        MarcarNaoValidarOcrLadoBCTV14 = 308757,
        /// <summary>
        /// Shares text and tag 1889. The codes are 308757, 308768, 308779 and 309758.
        /// </summary>
        [Display(Name = "Ao marcar para não validar Ocr lado B"), TraducaoTag(1889)]
        MarcarNaoValidarOcrLadoBCTV18 = 308768,
        /// <summary>
        /// Third member of the same group, code 308779.
        /// </summary>
        [Display(Name = "Ao marcar para não validar Ocr lado B"), TraducaoTag(1889)]
        MarcarNaoValidarOcrLadoBCTV19 = 308779,
        /// <summary>
        /// Fourth member of the same group, code 309758.
        /// </summary>
        [Display(Name = "Ao marcar para não validar Ocr lado B"), TraducaoTag(1889)]
        MarcarNaoValidarOcrLadoBCTV28 = 309758,
        // CancelarTicketErroContagemEixosLadoA
        [Display(Name = "Ao cancelar o ticket após erro na contagem de eixos lado A"), TraducaoTag(1606)]
        CancelarTicketErroContagemEixosLadoA = 312501,
        // CancelarTicketErroContagemEixosLadoB
        [Display(Name = "Ao cancelar o ticket após erro na contagem de eixos lado B"), TraducaoTag(1607)]
        CancelarTicketErroContagemEixosLadoB = 312502,

        /// <summary>
        /// Read of an additional identifier on lado A, paired with 309644.
        /// </summary>
        [Display(Name = "Após leitura do identificador adicional realizada pelo lado A"), TraducaoTag(1799)]
        LeituraAdicionalLadoA = 309643,

        /// <summary>
        /// Last member, with no trailing comma. A new member appended after it needs a comma added
        /// to this line.
        /// </summary>
        [Display(Name = "Após leitura do identificador adicional realizada pelo lado B"), TraducaoTag(1800)]
        LeituraAdicionalLadoB = 309644
    }
}
