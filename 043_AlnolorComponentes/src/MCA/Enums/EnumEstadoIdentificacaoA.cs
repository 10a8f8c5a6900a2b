/*
 * Identification states for side A. Zero and the negative values -1 to -4 form one group, and the
 * positive codes 1 to 15 form the other.
 */
namespace Alnolor.Componentes.MCA.Enums
{
    public enum EnumEstadoIdentificacaoA
    {
        SemInformacao = 0,
        EventoDisparado = -1,
        AguardandoTempoRetardoOcorrencia = -2,
        SemDadosLeitura = -3,
        ModoAcessoRapido = -4,
        LeitorADesabilitado = 1,
        /// <summary>
        /// Codes 1, 2, 6, 12 and 13 name the opposite side from the same numbers in
        /// EnumEstadoIdentificacaoB, so casting between the two by number swaps sides.
        /// </summary>
        OcorreuPedidoIdentificacaoB = 2,
        OcorreuVeiculoIdentificadoA = 3,
        OcorreuVeiculoIdentificadoB = 4,
        SensorTransversalObstruido = 5,
        OcorreuPedidoIdentificacaoA = 6,
        PesoForaFaixaZero = 7,
        CancelasForaEstadoIDLE = 8,
        SemConexaoGuardianService = 9,
        SemConexaoLeitor = 10,
        ErroNaLeituraDados = 11,
        EntradaSensorAdicionalB = 12,
        TagJaIdentificadoLadoB = 13,
        SensorLogitudinalObstruido = 14,
        SensorDoMeioNaoObstruido = 15,
    }
}
