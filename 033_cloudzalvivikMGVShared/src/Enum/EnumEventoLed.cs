/*
 * Maps scale events to LED settings. Every member has a description, a default colour as a
 * six-character hexadecimal string, and CorLedConfiguravel set to false. Members 0 to 10 also
 * carry a translation tag; members 11 to 16 do not. Several events share a default string, for
 * example Inicializacao and Encerramento, or SemPapel, IzixFalhaReconhecendoOperador, ProblemaRede
 * and ProblemaFuncionamento.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

public enum EnumEventoLed
{
    /// <summary>
    /// Value 0, so an unset field reads as Inicializacao.
    /// </summary>
    [Description("Inicialização da Balança")]
    [TraducaoTag(123261)]
    [CorLedConfiguravel(false)]
    [CorLedDefault("8c8c8c")]
    Inicializacao = 0,

    [Description("Balança Pronta para Uso")]
    [TraducaoTag(123262)]
    [CorLedConfiguravel(false)]
    [CorLedDefault("008c00")]
    ProntaParaUso = 1,

    /// <summary>
    /// Shares its default string with IzixReconhecendoItensCorrelatos, while
    /// RecebendoCargaCompleto, value 16, uses a different one.
    /// </summary>
    [Description("Balança Recebendo Carga do MGV")]
    [TraducaoTag(123263)]
    [CorLedConfiguravel(false)]
    [CorLedDefault("b48c00")]
    RecebendoCarga = 2,

    [Description("Imprimindo")]
    [TraducaoTag(123264)]
    [CorLedConfiguravel(false)]
    [CorLedDefault("008c00")]
    Imprimindo = 3,

    [Description("Impressor Sem Papel")]
    [TraducaoTag(123265)]
    [CorLedConfiguravel(false)]
    [CorLedDefault("8c0000")]
    SemPapel = 4,

    [Description("Encerramento da Balança")]
    [TraducaoTag(123266)]
    [CorLedConfiguravel(false)]
    [CorLedDefault("8c8c8c")]
    Encerramento = 5,

    [Description("Ízix Ouvindo")]
    [TraducaoTag(123267)]
    [CorLedConfiguravel(false)]
    [CorLedDefault("00008c")]
    IzixOuvindo = 6,

    [Description("Ízix Falando em Resposta a um Comando")]
    [TraducaoTag(123268)]
    [CorLedConfiguravel(false)]
    [CorLedDefault("00008c")]
    IzixFalando = 7,

    [Description("Ízix Reconhecendo um Item")]
    [TraducaoTag(123269)]
    [CorLedConfiguravel(false)]
    [CorLedDefault("008c00")]
    IzixReconhecendoItem = 8,

    [Description("Ízix Reconhecendo Operador")]
    [TraducaoTag(123270)]
    [CorLedConfiguravel(false)]
    [CorLedDefault("00008c")]
    IzixReconhecendoOperador = 9,

    [Description("Ízix Falha no Reconhecimento de um Operador")]
    [TraducaoTag(123271)]
    [CorLedConfiguravel(false)]
    [CorLedDefault("8c0000")]
    IzixFalhaReconhecendoOperador = 10,

    /// <summary>
    /// Named Default but numbered 11; the enum's zero value is Inicializacao.
    /// </summary>
    [Description("Default")]
    [CorLedConfiguravel(false)]
    [CorLedDefault("000000")]
    Default = 11,

    [Description("Ízix Reconhecendo Itens Correlatos")]
    [CorLedConfiguravel(false)]
    [CorLedDefault("b48c00")]
    IzixReconhecendoItensCorrelatos = 12,

    [Description("Problema de Conexão")]
    [CorLedConfiguravel(false)]
    [CorLedDefault("8c0000")]
    ProblemaRede = 13,

    [Description("Ízix Sucesso no Reconhecimento de um Operador")]
    [CorLedConfiguravel(false)]
    [CorLedDefault("008c00")]
    IzixSucessoReconhecendoOperador = 14,

    [Description("Problema de Funcionamento")]
    [CorLedConfiguravel(false)]
    [CorLedDefault("8c0000")]
    ProblemaFuncionamento = 15,

    /// <summary>
    /// Last value, 16. A new event takes the next free number and, to match the rest, a
    /// CorLedConfiguravel and CorLedDefault pair.
    /// </summary>
    [Description("Recebendo Carga Completo")]
    [CorLedConfiguravel(false)]
    [CorLedDefault("008c00")]
    RecebendoCargaCompleto = 16
}
