/*
 * Two enums assign fixed integer codes, one for each kind of scale reception data and one for each
 * kind of reception reply.
 */
namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Every member has an explicit, distinct value from 65 to 86.
    /// </summary>
    public enum TipoRecepcao
    {
        Acumulados = 65,
        TransacoesPorHora = 84,
        AcumuladoGeral = 71,
        AcumuladoGeralComLimpeza = 76,
        StatusBancoDaBalanca = 66,
        InformacaoDaBalanca = 86,
        ImpressoesPorHora = 80,
        Sobrecargas = 82,
        PesoMedio = 77,
        DadosFlex = 70
    }

    /// <summary>
    /// All eleven values are distinct multiples of 16, from 32 to 240.
    /// </summary>
    public enum TipoRespostaRecepcao
    {
        Recebe_Acumulados_Novo = 160,
        Recebe_Acumulado_Geral_Novo = 224,
        Recebe_Acumulado_Geral_Limpa_Novo = 208,
        Recebe_Status_Banco_Balanca_Novo = 176,
        Recebe_Status_Banco_Balanca_Flex_Novo = 240,
        Recebe_Status_Versao_Balanca_Novo = 192,
        Recebe_Transacoes_Hora_Novo = 144,
        Recebe_Etiquetas_Hora_Novo = 128,
        Recebe_Sobrecargas_Prix5_Plus = 32,
        Recebe_Peso_Medio_Novo = 96,
        Recebe_Log_Novo = 80
    }
}
