/*
 * Lists the alert messages for a control point, each with display text in its Description
 * attribute that reflection over System.ComponentModel can read. No member sets a value, so they
 * count up from 0 in declaration order: FuncionamentoNormal is 0, FalhaCancelaA 3, FalhaCancelaB 7
 * and VeiculoParadoNoPontoControleAguardandoSaida 19.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared
{
    /// <summary>
    /// Classe que enumera as mensagens de alerta para o monitoramento dos Pontos de Controle (Qualidade de serviço/estado da operação em andamento)
    /// </summary>
    public enum EnumMsgsAlertas
    {
        [Description("Funcionamento normal")]
        FuncionamentoNormal,
        [Description("Possível falha no sensor longitudinal")]
        PossivelFalhaSensorLongitudinal,
        [Description("Possível falha no sensor transversal")]
        PossivelFalhaSensorTransversal,
        /// <summary>
        /// The four barrier-A failures and the four barrier-B failures follow the same order as the
        /// failure members of StatusCancela, from FalhaCancela to FalhaAguardandoTempoMinimo.
        /// </summary>
        [Description("Falha na cancela A")]
        FalhaCancelaA,
        [Description("Falha sensor obstruído cancela A")]
        FalhaSensorObstruidoA,
        [Description("Cancela A em curso não solicitado")]
        FalhaEmCursoNaoSolicitadoA,
        [Description("Cancela A aguardando tempo mínimo")]
        FalhaAguardandoTempoMinimoA,

        [Description("Falha na cancela B")]
        FalhaCancelaB,
        [Description("Falha sensor obstruído cancela B")]
        FalhaSensorObstruidoB,
        [Description("Cancela B em curso não solicitado")]
        FalhaEmCursoNaoSolicitadoB,
        [Description("Cancela B aguardando tempo mínimo")]
        FalhaAguardandoTempoMinimoB,

        [Description("Veículo não identificado parado no ponto")]
        VeiculoNaoIdentificadoParadoNoPontoControle,
        [Description("Veículo parado no ponto aguardando desobstrução do sensor")]
        VeiculoParadoNoPontoControleAguardandoDesobstrucaoSensor,
        [Description("Veículo parado no ponto aguardando estabilização")]
        VeiculoParadoNoPontoControleAguardandoEstabilizacao,
        [Description("Falha balança desligada")]
        FalhaBalancaDesligada,
        [Description("Falha balança em sobrecarga")]
        FalhaBalancaSobrecarga,
        [Description("Falha balança iniciando")]
        FalhaBalancaIniciando,
        [Description("Falha erro de CheckSum")]
        FalhaBalancaCKS,
        [Description("Falha balança desconectada")]
        FalhaBalancaDesconectada,
        /// <summary>
        /// This member sits after the scale failures, not with the other stopped-vehicle entries;
        /// inserting a member anywhere above it would shift every later number, so stored or sent
        /// values would change meaning.
        /// </summary>
        [Description("Veículo parado no ponto aguardando saída")]
        VeiculoParadoNoPontoControleAguardandoSaida

    }
}
