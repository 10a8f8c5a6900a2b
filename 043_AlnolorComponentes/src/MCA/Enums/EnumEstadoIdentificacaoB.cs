/*
 * Mirrors the side A states under the same numbers, with sides A and B exchanged in codes 1, 2, 6,
 * 12 and 13.
 */
namespace Alnolor.Componentes.MCA.Enums
{
    public enum EnumEstadoIdentificacaoB
    {
        /// <summary>
        /// SemInformacao is zero, so an unassigned field of this type reads as SemInformacao.
        /// </summary>
        SemInformacao = 0,
        EventoDisparado = -1,
        AguardandoTempoRetardoOcorrencia = -2,
        SemDadosLeitura = -3,
        ModoAcessoRapido = -4,
        LeitorBDesabilitado = 1,
        OcorreuPedidoIdentificacaoA = 2,
        OcorreuVeiculoIdentificadoA = 3,
        OcorreuVeiculoIdentificadoB = 4,
        SensorTransversalObstruido = 5,
        OcorreuPedidoIdentificacaoB = 6,
        PesoForaFaixaZero = 7,
        CancelasForaEstadoIDLE = 8,
        SemConexaoGuardianService = 9,
        SemConexaoLeitor = 10,
        ErroNaLeituraDados = 11,
        EntradaSensorAdicionalA = 12,
        TagJaIdentificadoLadoA = 13,
        SensorLogitudinalObstruido = 14,
        SensorDoMeioNaoObstruido = 15,
    }
}
