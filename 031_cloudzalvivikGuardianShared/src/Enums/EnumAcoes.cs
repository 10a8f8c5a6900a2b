/*
 * Defines the integer codes for the actions the shared Guardian layer can name, grouped by member
 * prefix into MCA, Camera, CSE111, CSE448, Display and Guardian targets. Each member carries a
 * Display attribute from System.ComponentModel.DataAnnotations with its Portuguese label and a
 * TraducaoTag attribute with a translation tag number. Code that reflects over a member can
 * therefore read both a default label and a translation key. Values run from 1 to 118, with every
 * number assigned except 88, for 117 members. Inside each prefix group the tag numbers climb in
 * step with the values, and they jump between groups.
 */
using System.ComponentModel.DataAnnotations;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// There is no member at 0, so default(EnumAcoes) or an unassigned field holds 0, which matches
    /// no named action and makes Enum.IsDefined return false; the same holds for 88 and for
    /// anything above 118. Each value is given explicitly, so reordering these declarations changes
    /// nothing, but renumbering a member changes which action an existing integer maps to.
    /// </summary>
    public enum EnumAcoes
    {
        /// <summary>
        /// The MCA group runs from 1 to 28 and mostly pairs each command as A and B variants with
        /// consecutive values, for example barrier A opens with 1 and barrier B with 2. Its tags
        /// are the value plus 1438, so 1 maps to 1439 and 28 maps to 1466.
        /// </summary>
        [Display(Name = "Abrir cancela A")]
        [TraducaoTag(1439)]
        MCAAbrirCancelaA = 1,

        [Display(Name = "Abrir cancela B")]
        [TraducaoTag(1440)]
        MCAAbrirCancelaB = 2,

        /// <summary>
        /// The light commands 3 to 14 are ordered by colour, then by device (panel lamp, external
        /// traffic light, internal traffic light), then by side. Green is therefore 3 to 8 and red
        /// is 9 to 14; for example, red on internal light B is 14.
        /// </summary>
        [Display(Name = "Acender verde na lâmpada painel A")]
        [TraducaoTag(1441)]
        MCAAcenderVerdeLampadaPainelA = 3,

        [Display(Name = "Acender verde na lâmpada painel B")]
        [TraducaoTag(1442)]
        MCAAcenderVerdeLampadaPainelB = 4,

        [Display(Name = "Acender verde no semáforo externo A")]
        [TraducaoTag(1443)]
        MCAAcenderVerdeSemaforoExternoA = 5,

        [Display(Name = "Acender verde no semáforo externo B")]
        [TraducaoTag(1444)]
        MCAAcenderVerdeSemaforoExternoB = 6,

        [Display(Name = "Acender verde no semáforo interno A")]
        [TraducaoTag(1445)]
        MCAAcenderVerdeSemaforoInternoA = 7,

        [Display(Name = "Acender verde no semáforo interno B")]
        [TraducaoTag(1446)]
        MCAAcenderVerdeSemaforoInternoB = 8,

        [Display(Name = "Acender vermelho na lâmpada painel A")]
        [TraducaoTag(1447)]
        MCAAcenderVermelhoLampadaPainelA = 9,

        [Display(Name = "Acender vermelho na lâmpada painel B")]
        [TraducaoTag(1448)]
        MCAAcenderVermelhoLampadaPainelB = 10,

        [Display(Name = "Acender vermelho no semáforo externo A")]
        [TraducaoTag(1449)]
        MCAAcenderVermelhoSemaforoExternoA = 11,

        [Display(Name = "Acender vermelho no semáforo externo B")]
        [TraducaoTag(1450)]
        MCAAcenderVermelhoSemaforoExternoB = 12,

        [Display(Name = "Acender vermelho no semáforo interno A")]
        [TraducaoTag(1451)]
        MCAAcenderVermelhoSemaforoInternoA = 13,

        [Display(Name = "Acender vermelho no semáforo interno B")]
        [TraducaoTag(1452)]
        MCAAcenderVermelhoSemaforoInternoB = 14,

        /// <summary>
        /// Values 15 and 16 differ only in that the label of 16 adds a set time; switching the
        /// outputs off is 23, which has no timed variant.
        /// </summary>
        [Display(Name = "Acionar múltiplas saídas genéricas do MCA")]
        [TraducaoTag(1453)]
        MCAAcionarMultiplasSaidasMca = 15,

        [Display(Name = "Acionar múltiplas saídas genéricas do MCA com tempo determinado")]
        [TraducaoTag(1454)]
        MCAAcionarMultiplasSaidasMcaTempo = 16,

        /// <summary>
        /// Message handling for MCA displays A and B is split across 17 and 18 (clear after
        /// showing), 21 and 22 (show a message) and 27 and 28 (return to the background message),
        /// so no single value range selects all of them.
        /// </summary>
        [Display(Name = "Apagar a mensagem após apresentação no display A")]
        [TraducaoTag(1455)]
        MCAApagarMensagemDisplayA = 17,

        [Display(Name = "Apagar a mensagem após apresentação no display B")]
        [TraducaoTag(1456)]
        MCAApagarMensagemDisplayB = 18,

        [Display(Name = "Apresentar o peso coletado no display A")]
        [TraducaoTag(1457)]
        MCAApresentarPesoDisplayA = 19,

        [Display(Name = "Apresentar o peso coletado no display B")]
        [TraducaoTag(1458)]
        MCAApresentarPesoDisplayB = 20,

        [Display(Name = "Apresentar uma mensagem no display A")]
        [TraducaoTag(1459)]
        MCAApresentarMensagemDisplayA = 21,

        [Display(Name = "Apresentar uma mensagem no display B")]
        [TraducaoTag(1460)]
        MCAApresentarMensagemDisplayB = 22,

        [Display(Name = "Desacionar múltiplas saídas genéricas do MCA")]
        [TraducaoTag(1461)]
        MCADesacionarMultiplasSaidasMca = 23,

        [Display(Name = "Fechar cancela A")]
        [TraducaoTag(1462)]
        MCAFecharCancelaA = 24,

        [Display(Name = "Fechar cancela B")]
        [TraducaoTag(1463)]
        MCAFecharCancelaB = 25,

        /// <summary>
        /// Value 26 is labelled as delaying the triggering of the remaining actions, and unlike its
        /// neighbours it names no A or B side.
        /// </summary>
        [Display(Name = "Retardar o acionamento das demais ações")]
        [TraducaoTag(1464)]
        MCARetardarAcionamento = 26,

        [Display(Name = "Voltar para a mensagem de background no display A")]
        [TraducaoTag(1465)]
        MCAVoltarMensagemBackgroundDisplayA = 27,

        [Display(Name = "Voltar para a mensagem de background no display B")]
        [TraducaoTag(1466)]
        MCAVoltarMensagemBackgroundDisplayB = 28,

        /// <summary>
        /// The Camera group runs from 29 to 34 with tags equal to the value plus 2486, so 29 maps
        /// to 2515 and 34 maps to 2520. The labels of 29, 30, 32 and 33 repeat labels used in other
        /// groups, so the Display name alone cannot identify a member; the tag and the value stay
        /// distinct.
        /// </summary>
        [Display(Name = "Executar Evento Avulso")]
        [TraducaoTag(2515)]
        CameraExecutarEventoAvulso = 29,

        [Display(Name = "Finalizar Janela de Análise")]
        [TraducaoTag(2516)]
        CameraFinalizarJanelaAnalise = 30,

        [Display(Name = "Gravar vídeo")]
        [TraducaoTag(2517)]
        CameraGravarVideo = 31,

        [Display(Name = "Iniciar Janela de Análise")]
        [TraducaoTag(2518)]
        CameraIniciarJanelaAnalise = 32,

        [Display(Name = "Solicitar Imagem")]
        [TraducaoTag(2519)]
        CameraSolicitarImagem = 33,

        [Display(Name = "Tirar foto")]
        [TraducaoTag(2520)]
        CameraTirarFoto = 34,

        /// <summary>
        /// The CSE111 group runs from 35 to 38 with tags at the value plus 2487, so 35 maps to 2522
        /// and tag 2521 belongs to no member of this enum.
        /// </summary>
        [Display(Name = "Acionar saída por tempo indeterminado")]
        [TraducaoTag(2522)]
        CSE111AcionarSaidaTempoIndeterminado = 35,

        [Display(Name = "Executar Evento Avulso")]
        [TraducaoTag(2523)]
        CSE111ExecutarEventoAvulso = 36,

        /// <summary>
        /// The label gives this timed output's duration in milliseconds; 35 is its untimed
        /// counterpart.
        /// </summary>
        [Display(Name = "Ligar saída por um tempo determinado em ms")]
        [TraducaoTag(2524)]
        CSE111LigarSaidaTempoDeterminado = 37,

        [Display(Name = "Solicitar pesagem")]
        [TraducaoTag(2525)]
        CSE111SolicitarPesagem = 38,

        /// <summary>
        /// The CSE448 group runs from 39 to 55 and numbers outputs 1 to 8 twice. Untimed outputs
        /// are 38 plus the output number (output 3 is 41) and timed outputs are 47 plus the output
        /// number (output 3 is 50), with the free event action 47 between them. Tags are the value
        /// plus 2488, so 39 maps to 2527.
        /// </summary>
        [Display(Name = "Acionar saída 1 por tempo indeterminado")]
        [TraducaoTag(2527)]
        CSE448AcionarSaida1TempoIndeterminado = 39,

        [Display(Name = "Acionar saída 2 por tempo indeterminado")]
        [TraducaoTag(2528)]
        CSE448AcionarSaida2TempoIndeterminado = 40,

        [Display(Name = "Acionar saída 3 por tempo indeterminado")]
        [TraducaoTag(2529)]
        CSE448AcionarSaida3TempoIndeterminado = 41,

        [Display(Name = "Acionar saída 4 por tempo indeterminado")]
        [TraducaoTag(2530)]
        CSE448AcionarSaida4TempoIndeterminado = 42,

        [Display(Name = "Acionar saída 5 por tempo indeterminado")]
        [TraducaoTag(2531)]
        CSE448AcionarSaida5TempoIndeterminado = 43,

        [Display(Name = "Acionar saída 6 por tempo indeterminado")]
        [TraducaoTag(2532)]
        CSE448AcionarSaida6TempoIndeterminado = 44,

        [Display(Name = "Acionar saída 7 por tempo indeterminado")]
        [TraducaoTag(2533)]
        CSE448AcionarSaida7TempoIndeterminado = 45,

        [Display(Name = "Acionar saída 8 por tempo indeterminado")]
        [TraducaoTag(2534)]
        CSE448AcionarSaida8TempoIndeterminado = 46,

        [Display(Name = "Executar Evento Avulso")]
        [TraducaoTag(2535)]
        CSE448ExecutarEventoAvulso = 47,

        [Display(Name = "Ligar saída 1 por um tempo determinado em ms")]
        [TraducaoTag(2536)]
        CSE448LigarSaida1TempoDeterminado = 48,

        [Display(Name = "Ligar saída 2 por um tempo determinado em ms")]
        [TraducaoTag(2537)]
        CSE448LigarSaida2TempoDeterminado = 49,

        [Display(Name = "Ligar saída 3 por um tempo determinado em ms")]
        [TraducaoTag(2538)]
        CSE448LigarSaida3TempoDeterminado = 50,

        [Display(Name = "Ligar saída 4 por um tempo determinado em ms")]
        [TraducaoTag(2539)]
        CSE448LigarSaida4TempoDeterminado = 51,

        [Display(Name = "Ligar saída 5 por um tempo determinado em ms")]
        [TraducaoTag(2540)]
        CSE448LigarSaida5TempoDeterminado = 52,

        [Display(Name = "Ligar saída 6 por um tempo determinado em ms")]
        [TraducaoTag(2541)]
        CSE448LigarSaida6TempoDeterminado = 53,

        [Display(Name = "Ligar saída 7 por um tempo determinado em ms")]
        [TraducaoTag(2542)]
        CSE448LigarSaida7TempoDeterminado = 54,

        [Display(Name = "Ligar saída 8 por um tempo determinado em ms")]
        [TraducaoTag(2543)]
        CSE448LigarSaida8TempoDeterminado = 55,

        /// <summary>
        /// The Display group runs from 56 to 60 and names no A or B side. Tags are the value plus
        /// 2489, so 56 maps to 2545 and 60 maps to 2549.
        /// </summary>
        [Display(Name = "Apagar a mensagem após apresentação")]
        [TraducaoTag(2545)]
        DisplayApagarAposApresentacao = 56,

        [Display(Name = "Apresentar o peso coletado")]
        [TraducaoTag(2546)]
        DisplayApresentarPesoColetado = 57,

        /// <summary>
        /// The label of 58 shows a message defined during execution, while 59 shows a
        /// pre-registered message.
        /// </summary>
        [Display(Name = "Apresentar uma mensagem definida em execução")]
        [TraducaoTag(2547)]
        DisplayApresentarMensagemExecucao = 58,

        [Display(Name = "Apresentar uma mensagem pré-cadastrada")]
        [TraducaoTag(2548)]
        DisplayApresentarMensagemPreCadastrada = 59,

        [Display(Name = "Executar Evento Avulso")]
        [TraducaoTag(2549)]
        DisplayExecutarEventoAvulso = 60,

        /// <summary>
        /// The Guardian group runs from 61 to 118 with tags at the value plus 2490, so 61 maps to
        /// 2551 and 118 maps to 2608. Quick-access mode is switched on by 61 and off by 82, so
        /// paired on and off actions in this group are not adjacent.
        /// </summary>
        [Display(Name = "Acionar modo acesso rápido")]
        [TraducaoTag(2551)]
        GuardianAcionarModoAcessoRapido = 61,

        /// <summary>
        /// Outputs OUT-0 to OUT-4 each have an untimed member and a timed member at adjacent
        /// values. The untimed value is 62 plus twice the output number and the timed value is one
        /// more, so OUT-3 is 68 untimed and 69 timed. CSE448 instead keeps its untimed and timed
        /// outputs in separate blocks.
        /// </summary>
        [Display(Name = "Acionar saída OUT-0 do MCA por tempo indeterminado")]
        [TraducaoTag(2552)]
        GuardianAcionarSaidaOUT0TempoIndeterminado = 62,

        [Display(Name = "Acionar saída OUT-0 do MCA por um tempo determinado em ms")]
        [TraducaoTag(2553)]
        GuardianAcionarSaidaOUT0TempoDeterminado = 63,

        [Display(Name = "Acionar saída OUT-1 do MCA por tempo indeterminado")]
        [TraducaoTag(2554)]
        GuardianAcionarSaidaOUT1TempoIndeterminado = 64,

        [Display(Name = "Acionar saida OUT-1 do MCA por um tempo determinado em ms")]
        [TraducaoTag(2555)]
        GuardianAcionarSaidaOUT1TempoDeterminado = 65,

        [Display(Name = "Acionar saída OUT-2 do MCA por tempo indeterminado")]
        [TraducaoTag(2556)]
        GuardianAcionarSaidaOUT2TempoIndeterminado = 66,

        [Display(Name = "Acionar saída OUT-2 do MCA por um tempo determinado em ms")]
        [TraducaoTag(2557)]
        GuardianAcionarSaidaOUT2TempoDeterminado = 67,

        [Display(Name = "Acionar saída OUT-3 do MCA por tempo indeterminado")]
        [TraducaoTag(2558)]
        GuardianAcionarSaidaOUT3TempoIndeterminado = 68,

        [Display(Name = "Acionar saída OUT-3 do MCA por um tempo determinado em ms")]
        [TraducaoTag(2559)]
        GuardianAcionarSaidaOUT3TempoDeterminado = 69,

        [Display(Name = "Acionar saída OUT-4 do MCA por tempo indeterminado")]
        [TraducaoTag(2560)]
        GuardianAcionarSaidaOUT4TempoIndeterminado = 70,

        [Display(Name = "Acionar saída OUT-4 do MCA por um tempo determinado em ms")]
        [TraducaoTag(2561)]
        GuardianAcionarSaidaOUT4TempoDeterminado = 71,

        /// <summary>
        /// 72 to 75, 117 and 118 act on displays A and B of the MCA from the Guardian side, beside
        /// the MCA group's own 17, 18, 21, 22, 27 and 28, which carry similar labels.
        /// </summary>
        [Display(Name = "Apagar mensagem após apresentação no display A do MCA")]
        [TraducaoTag(2562)]
        GuardianApagarMensagemDisplayALadoMCA = 72,

        [Display(Name = "Apagar mensagem após apresentação no display B do MCA")]
        [TraducaoTag(2563)]
        GuardianApagarMensagemDisplayBLadoMCA = 73,

        [Display(Name = "Apresentar mensagem no display A do MCA")]
        [TraducaoTag(2564)]
        GuardianApresentarMensagemDisplayALadoMCA = 74,

        [Display(Name = "Apresentar mensagem no display B do MCA")]
        [TraducaoTag(2565)]
        GuardianApresentarMensagemDisplayBLadoMCA = 75,

        /// <summary>
        /// Test mode on the MCA is switched on by 76 and off by 83, railway mode by 77 and 84, and
        /// Tombador mode by 87 and 112.
        /// </summary>
        [Display(Name = "Ativar modo teste no MCA")]
        [TraducaoTag(2566)]
        GuardianAtivarModoTesteMCA = 76,

        [Display(Name = "Ativar o modo ferroviário")]
        [TraducaoTag(2567)]
        GuardianAtivarModoFerroviario = 77,

        [Display(Name = "Cancelar Ticket")]
        [TraducaoTag(2568)]
        GuardianCancelarTicket = 78,

        [Display(Name = "Colocar veículo na fila")]
        [TraducaoTag(2569)]
        GuardianColocarVeiculoFila = 79,

        [Display(Name = "Criar e identificar novo Ticket (Lado A)")]
        [TraducaoTag(2570)]
        GuardianCriarIdentificarTicketLadoA = 80,

        [Display(Name = "Criar e identificar novo Ticket (Lado B)")]
        [TraducaoTag(2571)]
        GuardianCriarIdentificarTicketLadoB = 81,

        [Display(Name = "Desacionar modo acesso rápido")]
        [TraducaoTag(2572)]
        GuardianDesacionarModoAcessoRapido = 82,

        [Display(Name = "Desativar modo teste no MCA")]
        [TraducaoTag(2573)]
        GuardianDesativarModoTesteMCA = 83,

        [Display(Name = "Desativar o modo ferroviário")]
        [TraducaoTag(2574)]
        GuardianDesativarModoFerroviario = 84,

        [Display(Name = "Desbloqueia caixa coletora de tag lado A")]
        [TraducaoTag(2575)]
        GuardianDesbloqueiaCaixaColetoraTagLadoA = 85,

        [Display(Name = "Desbloqueia caixa coletora de tag lado B")]
        [TraducaoTag(2576)]
        GuardianDesbloqueiaCaixaColetoraTagLadoB = 86,

        [Display(Name = "Entrar no modo Tombador")]
        [TraducaoTag(2577)]
        GuardianEntrarModoTombador = 87,

        /// <summary>
        /// No member has the value 88, and tag 2578 is likewise not used by any member. Casting 88
        /// to EnumAcoes still compiles and runs, but the result has no name: ToString returns "88"
        /// and a reflection lookup for its Display attribute finds no field.
        /// </summary>
        [Display(Name = "Enviar mensagem chamada - Guardian Fácil")]
        [TraducaoTag(2579)]
        GuardianEnviarMensagemChamadaGuardianFacil = 89,

        [Display(Name = "Enviar mensagem para o(a) Caminhoneiro(a) - Guardian Fácil")]
        [TraducaoTag(2580)]
        GuardianEnviarMensagemCaminhoneiroGuardianFacil = 90,

        /// <summary>
        /// 91 sends a notification whose label names no type, while 92, 93 and 94 are the
        /// attention, error and information kinds.
        /// </summary>
        [Display(Name = "Enviar notificação")]
        [TraducaoTag(2581)]
        GuardianEnviarNotificacao = 91,

        [Display(Name = "Enviar notificação tipo atenção")]
        [TraducaoTag(2582)]
        GuardianEnviarNotificacaoAtencao = 92,

        [Display(Name = "Enviar notificação tipo erro")]
        [TraducaoTag(2583)]
        GuardianEnviarNotificacaoErro = 93,

        [Display(Name = "Enviar notificação tipo informação")]
        [TraducaoTag(2584)]
        GuardianEnviarNotificacaoInformacao = 94,

        [Display(Name = "Executar Evento Avulso")]
        [TraducaoTag(2585)]
        GuardianExecutarEventoAvulso = 95,

        [Display(Name = "Executar Programa")]
        [TraducaoTag(2586)]
        GuardianExecutarPrograma = 96,

        /// <summary>
        /// 97 and 98 are labelled as the active REST and SOAP web-service exports, separate from
        /// 99, which exports a ticket, and 106, which marks a ticket for export.
        /// </summary>
        [Display(Name = "Exportação WS Rest Ativo")]
        [TraducaoTag(2587)]
        GuardianExportacaoWSRestAtivo = 97,

        [Display(Name = "Exportação WS Soap Ativo")]
        [TraducaoTag(2588)]
        GuardianExportacaoWSSoapAtivo = 98,

        [Display(Name = "Exportar Ticket")]
        [TraducaoTag(2589)]
        GuardianExportarTicket = 99,

        [Display(Name = "Finalizar Janela de Análise")]
        [TraducaoTag(2590)]
        GuardianFinalizarJanelaAnalise = 100,

        [Display(Name = "Imprimir Etiqueta")]
        [TraducaoTag(2591)]
        GuardianImprimirEtiqueta = 101,

        [Display(Name = "Imprimir Etiqueta Teste no MCA")]
        [TraducaoTag(2592)]
        GuardianImprimirEtiquetaTesteMCA = 102,

        [Display(Name = "Imprimir Relatório")]
        [TraducaoTag(2593)]
        GuardianImprimirRelatorio = 103,

        [Display(Name = "Imprimir Ticket")]
        [TraducaoTag(2594)]
        GuardianImprimirTicket = 104,

        [Display(Name = "Iniciar Janela de Análise")]
        [TraducaoTag(2595)]
        GuardianIniciarJanelaAnalise = 105,

        [Display(Name = "Marca ticket para exportar")]
        [TraducaoTag(2596)]
        GuardianMarcaTicketParaExportar = 106,

        /// <summary>
        /// Reidentification has four members, 107 and 108 for sides A and B and 109 and 110 for the
        /// entry and exit sides, so this group mixes A/B and entry/exit side naming.
        /// </summary>
        [Display(Name = "Reidentificar Lado A")]
        [TraducaoTag(2597)]
        GuardianReidentificarLadoA = 107,

        [Display(Name = "Reidentificar Lado B")]
        [TraducaoTag(2598)]
        GuardianReidentificarLadoB = 108,

        [Display(Name = "Reidentificar Lado Entrada")]
        [TraducaoTag(2599)]
        GuardianReidentificarLadoEntrada = 109,

        [Display(Name = "Reidentificar Lado Saída")]
        [TraducaoTag(2600)]
        GuardianReidentificarLadoSaida = 110,

        [Display(Name = "Retirar veículo da fila")]
        [TraducaoTag(2601)]
        GuardianRetirarVeiculoFila = 111,

        [Display(Name = "Sair do modo Tombador")]
        [TraducaoTag(2602)]
        GuardianSairModoTombador = 112,

        [Display(Name = "Solicitar Imagem")]
        [TraducaoTag(2603)]
        GuardianSolicitarImagem = 113,

        [Display(Name = "Solicitar pesagem ao MCA")]
        [TraducaoTag(2604)]
        GuardianSolicitarPesagemMCA = 114,

        /// <summary>
        /// By its label, 115 asks the MCA for a weighing only after OCR validation, while 114 asks
        /// for it without that step.
        /// </summary>
        [Display(Name = "Solicitar pesagem ao MCA após validação do OCR")]
        [TraducaoTag(2605)]
        GuardianSolicitarPesagemMCAValidaOCR = 115,

        [Display(Name = "Trocar de fluxo")]
        [TraducaoTag(2606)]
        GuardianTrocarDeFluxo = 116,

        [Display(Name = "Voltar para a mensagem de background do display A do MCA")]
        [TraducaoTag(2607)]
        GuardianVoltarMensagemBackgroundDisplayA = 117,

        [Display(Name = "Voltar para a mensagem de background do display B do MCA")]
        [TraducaoTag(2608)]
        GuardianVoltarMensagemBackgroundDisplayB = 118,
    }
}
