/*
 * Lists LED events with explicit values 0 to 16. Each member has a Description, a six-hex-digit
 * CorLedDefault string and CorLedConfiguravel(false), and only 0 through 10 also carry a
 * TraducaoTag. Several events share one default string, so the string alone does not identify an
 * event.
 */
using System.ComponentModel;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumEventoLed
    {
        /// <summary>
        /// Inicializacao and Encerramento share 8c8c8c.
        /// </summary>
        [Description("Inicialização da Balança")]
        [Alnolor.Componentes.Atributos.TraducaoTag(123261)]
        [CorLedConfiguravel(false)]
        [CorLedDefault("8c8c8c")]
        Inicializacao = 0,

        /// <summary>
        /// ProntaParaUso, Imprimindo, IzixReconhecendoItem, IzixSucessoReconhecendoOperador and
        /// RecebendoCargaCompleto all use 008c00.
        /// </summary>
        [Description("Balança Pronta para Uso")]
        [Alnolor.Componentes.Atributos.TraducaoTag(123262)]
        [CorLedConfiguravel(false)]
        [CorLedDefault("008c00")]
        ProntaParaUso = 1,

        /// <summary>
        /// Only IzixReconhecendoItensCorrelatos shares b48c00 with RecebendoCarga.
        /// </summary>
        [Description("Balança Recebendo Carga do MGV")]
        [Alnolor.Componentes.Atributos.TraducaoTag(123263)]
        [CorLedConfiguravel(false)]
        [CorLedDefault("b48c00")]
        RecebendoCarga = 2,

        [Description("Imprimindo")]
        [Alnolor.Componentes.Atributos.TraducaoTag(123264)]
        [CorLedConfiguravel(false)]
        [CorLedDefault("008c00")]
        Imprimindo = 3,

        /// <summary>
        /// SemPapel shares 8c0000 with IzixFalhaReconhecendoOperador, ProblemaRede and
        /// ProblemaFuncionamento.
        /// </summary>
        [Description("Impressor Sem Papel")]
        [Alnolor.Componentes.Atributos.TraducaoTag(123265)]
        [CorLedConfiguravel(false)]
        [CorLedDefault("8c0000")]
        SemPapel = 4,

        [Description("Encerramento da Balança")]
        [Alnolor.Componentes.Atributos.TraducaoTag(123266)]
        [CorLedConfiguravel(false)]
        [CorLedDefault("8c8c8c")]
        Encerramento = 5,

        /// <summary>
        /// IzixOuvindo, IzixFalando and IzixReconhecendoOperador share 00008c.
        /// </summary>
        [Description("Ízix Ouvindo")]
        [Alnolor.Componentes.Atributos.TraducaoTag(123267)]
        [CorLedConfiguravel(false)]
        [CorLedDefault("00008c")]
        IzixOuvindo = 6,

        [Description("Ízix Falando em Resposta a um Comando")]
        [Alnolor.Componentes.Atributos.TraducaoTag(123268)]
        [CorLedConfiguravel(false)]
        [CorLedDefault("00008c")]
        IzixFalando = 7,

        [Description("Ízix Reconhecendo um Item")]
        [Alnolor.Componentes.Atributos.TraducaoTag(123269)]
        [CorLedConfiguravel(false)]
        [CorLedDefault("008c00")]
        IzixReconhecendoItem = 8,
                
        [Description("Ízix Reconhecendo Operador")]
        [Alnolor.Componentes.Atributos.TraducaoTag(123270)]
        [CorLedConfiguravel(false)]
        [CorLedDefault("00008c")]
        IzixReconhecendoOperador = 9,        

        [Description("Ízix Falha no Reconhecimento de um Operador")]
        [Alnolor.Componentes.Atributos.TraducaoTag(123271)]
        [CorLedConfiguravel(false)]
        [CorLedDefault("8c0000")]
        IzixFalhaReconhecendoOperador = 10,

        /// <summary>
        /// The member named Default is 11, not 0; the type's zero default is Inicializacao. Its
        /// 000000 string is the only one no other member uses, and no member from here to the end
        /// has a TraducaoTag.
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
        /// RecebendoCargaCompleto is the highest value, so a member appended after it without an
        /// explicit value would take 17.
        /// </summary>
        [Description("Recebendo Carga Completo")]
        [CorLedConfiguravel(false)]
        [CorLedDefault("008c00")]
        RecebendoCargaCompleto = 16,
    }
}
