/*
 * Numbers the timed events of a vehicle's pass through weighing and access points, from
 * identification requests and sensor changes to weighing confirmation, errors and exit. Many
 * events come in Lado A and Lado B pairs, so code that handles one side usually needs the matching
 * member for the other. Each member carries only a Description text, with no translation tag
 * attached.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Values are not contiguous: 1 to 18, then a few in the 30s, then codes in the 303000s,
    /// 304000s and 313000s. None is 0, so default(EnumEventoTemporizacao) matches no event.
    /// </summary>
    public enum EnumEventoTemporizacao
    {
        [Description("Pedido de Identificação do Lado A")]
        PedidoIdentificacaoLadoA = 1,

        [Description("Pedido de Identificação do Lado B")]
        PedidoIdentificacaoLadoB = 2,

        [Description("Veículo Identificado do Lado A")]
        VeiculoIdentificadoLadoA = 3,

        [Description("Veículo Identificado do Lado B")]
        VeiculoIdentificadoLadoB = 4,

        /// <summary>
        /// The identifier contains ç, so Enum.Parse or a string comparison on the name must use
        /// that exact spelling.
        /// </summary>
        [Description("Ponto de acesso liberado para identificação")]
        PontoAcessoLiberadoParaIdentificação = 5,

        [Description("Pesagem Solicitada")]
        PesagemSolicitada = 6,

        [Description("Plataforma Vazia")]
        PlataformaVazia = 7,

        [Description("Entrada do veículo")]
        EntradaVeiculo = 8,

        [Description("Veículo Posicionado")]
        VeiculoPosicionado = 9,

        [Description("Registro da Pesagem no Guardian Lado A")]
        RegistroPesagemGuardianLadoA = 10,

        [Description("Registro da Pesagem no Guardian Lado B")]
        RegistroPesagemGuardianLadoB = 11,

        [Description("Confirmação da pesagem Lado A")]
        ConfirmacaoPesagemLadoA = 12,

        [Description("Confirmação da pesagem Lado B")]
        ConfirmacaoPesagemLadoB = 13,

        [Description("Saída do Veículo")]
        SaidaVeiculo = 14,

        [Description("Erro na Identificação do veículo Lado A")]
        ErroIdentificacaoVeiculoLadoA = 15,

        [Description("Erro na Identificação do veículo Lado B")]
        ErroIdentificacaoVeiculoLadoB = 16,

        [Description("Erro na Confirmação da Pesagem Lado A")]
        ErroConfirmacaoPesagemLadoA = 17,

        [Description("Erro na Confirmação da Pesagem Lado B")]
        ErroConfirmacaoPesagemLadoB = 18,

        /// <summary>
        /// The tolerance error pair jumps from 18 to 29 and 30, leaving 19 to 28 unassigned. The
        /// value 31 is also skipped before CancelaIdentificacaoLadoA.
        /// </summary>
        [Description("Erro de tolerância na confirmação da pesagem lado A")]
        ErroToleranciaConfirmacaoPesagemLadoA = 29,

        [Description("Erro de tolerância na confirmação da pesagem lado B")]
        ErroToleranciaConfirmacaoPesagemLadoB = 30,

        [Description("Cancela Identificação Lado A")]
        CancelaIdentificacaoLadoA = 32,

        [Description("Cancela Identificação Lado B")]
        CancelaIdentificacaoLadoB = 33,

        [Description("Passagem do Veículo pelo Acesso")]
        PassagemVeiculoAcesso = 34,

        [Description("Registra Acesso")]
        RegistraAcesso = 35,

        /// <summary>
        /// The eight loose events take consecutive codes from 303610 to 303617, so loose event n is
        /// 303610 plus n minus 1; for example, EventoAvulso05 is 303610 + 4 = 303614. The code
        /// 303618 is unused before the OCR errors.
        /// </summary>
        [Description("Evento avulso 01")]
        EventoAvulso01 = 303610,

        [Description("Evento avulso 02")]
        EventoAvulso02 = 303611,

        [Description("Evento avulso 03")]
        EventoAvulso03 = 303612,

        [Description("Evento avulso 04")]
        EventoAvulso04 = 303613,

        [Description("Evento avulso 05")]
        EventoAvulso05 = 303614,

        [Description("Evento avulso 06")]
        EventoAvulso06 = 303615,

        [Description("Evento avulso 07")]
        EventoAvulso07 = 303616,

        [Description("Evento avulso 08")]
        EventoAvulso08 = 303617,

        [Description("Erro na validação do OCR pelo Lado A")]
        ErroValidacaoOCRPeloLadoA = 303619,

        [Description("Erro na validação do OCR pelo Lado B")]
        ErroValidacaoOCRPeloLadoB = 303620,

        /// <summary>
        /// The side A and side B codes here are not adjacent: success is 304210 and 304288, and
        /// errors are 304296 and 304297. The side therefore cannot be derived by adding 1.
        /// </summary>
        [Description("Devolução de Identificador com sucesso lado A")]
        DevolucaoIdentificadorSucessoLadoA = 304210,

        [Description("Devolução de Identificador com sucesso lado B")]
        DevolucaoIdentificadorSucessoLadoB = 304288,

        [Description("Erro na devolução do Identificador lado A")]
        ErroDevolucaoIdentificadorLadoA = 304296,

        [Description("Erro na devolução do Identificador lado B")]
        ErroDevolucaoIdentificadorLadoB = 304297,

        [Description("Registro de Acesso Lado A")]
        RegistroAcessoLadoA = 304214,

        [Description("Registro de Acesso Lado B")]
        RegistroAcessoLadoB = 304215,

        [Description("Confirmação do Acesso Lado A")]
        ConfirmacaoAcessoLadoA = 304216,

        [Description("Confirmação do Acesso Lado B")]
        ConfirmacaoAcessoLadoB = 304217,

        [Description("Erro na Confirmação do Acesso Lado A")]
        ErroConfirmacaoAcessoLadoA = 304218,

        [Description("Erro na Confirmação do Acesso Lado B")]
        ErroConfirmacaoAcessoLadoB = 304219,

        /// <summary>
        /// This member is declared out of numeric order: 303563 is lower than every earlier 303xxx
        /// and 304xxx code, so declaration order does not sort by value.
        /// </summary>
        [Description("Veículo não posicionado corretamente")]
        VeiculoNaoPosicionadoCorretamente = 303563,

        [Description("Término da entrada do veículo na balança lado A")]
        TerminoEntradaVeiculoBalancaLadoA = 313612,

        [Description("Término da entrada do veículo na balança lado B")]
        TerminoEntradaVeiculoBalancaLadoB = 313613,

        [Description("Término da entrada do veículo no acesso lado A")]
        TerminoEntradaVeiculoAcessoLadoA = 313614,

        [Description("Término da entrada do veículo no acesso lado B")]
        TerminoEntradaVeiculoAcessoLadoB = 313615,

        /// <summary>
        /// The operation-sensor events pair an entry on one side with an exit on the other. Side A
        /// entry is 313631 and 313632, side B exit is 313633 and 313634, side B entry is 313635 and
        /// 313636, and side A exit is 313637 and 313638. Entries end in a Timeout event, while
        /// exits end in a Término event.
        /// </summary>
        [Description("Início da entrada de veículo por Sensor de Operação Lado A")]
        InicioEntradaVeiculoSensorOperacaoLadoA = 313631,

        [Description("Timeout da entrada de veículo por Sensor de Operação Lado A")]
        TimeoutEntradaVeiculoSensorOperacaoLadoA = 313632,

        [Description("Início da saída de veículo por Sensor de Operação Lado B")]
        InicioSaidaVeiculoSensorOperacaoLadoB = 313633,

        [Description("Término da saída de veículo por Sensor de Operação Lado B")]
        TerminoSaidaVeiculoSensorOperacaoLadoB = 313634,

        [Description("Início da entrada de veículo por Sensor de Operação Lado B")]
        InicioEntradaVeiculoSensorOperacaoLadoB = 313635,

        [Description("Timeout da entrada de veículo por Sensor de Operação Lado B")]
        TimeoutEntradaVeiculoSensorOperacaoLadoB = 313636,

        [Description("Início da saída de veículo por Sensor de Operação Lado A")]
        InicioSaidaVeiculoSensorOperacaoLadoA = 313637,

        [Description("Término da saída de veículo por Sensor de Operação Lado A")]
        TerminoSaidaVeiculoSensorOperacaoLadoA = 313638,

        /// <summary>
        /// The code 313639 is skipped before the cancellation phase pair, 313640 and 313641.
        /// </summary>
        [Description("Fase 1 de Cancelamento da Identificação Lado A")]
        Fase1CancelamentoIdentificacaoLadoA = 313640,

        [Description("Fase 1 de Cancelamento da Identificação Lado B")]
        Fase1CancelamentoIdentificacaoLadoB = 313641,

        /// <summary>
        /// These six sensor events carry no side. Each sensor has an obstructed code and a cleared
        /// code, consecutive from 313643, and 313642 is unused.
        /// </summary>
        [Description("Sensor de entrada da balança obstruído")]
        SensorEntradaBalancaObstruido = 313643,

        [Description("Sensor de entrada da balança desobstruído")]
        SensorEntradaBalancaDesobstruido = 313644,

        [Description("Sensor de saída da balança obstruído")]
        SensorSaidaBalancaObstruido = 313645,

        [Description("Sensor de saída da balança desobstruído")]
        SensorSaidaBalancaDesobstruido = 313646,

        [Description("Sensor longitudinal (lateral) da balança obstruído")]
        SensorLongitudinalLateralBalancaObstruido = 313647,

        [Description("Sensor longitudinal (lateral) da balança desobstruído")]
        SensorLongitudinalLateralBalancaDesobstruido = 313648
    }
}
