/*
 * Lists the cases in which an e-mail is sent, with Desativado (0) as the DefaultValue. Members 0
 * to 6 are numbered explicitly and the rest continue from 7 to 28.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(Desativado)]
    public enum TipoEmailEnum
    {
        [Description("DesativadoXX")]
        [TraducaoTag(21002)]
        Desativado = 0,

        /// <summary>
        /// Sobrecarga and ZonaCriticaCapturaZero have no Description or TraducaoTag, unlike the
        /// attributed members from 0 to 5.
        /// </summary>
        Sobrecarga = 1,

        ZonaCriticaCapturaZero = 2,

        [Description("Apos Comunicação - Balanças com sucesso")]
        [TraducaoTag(21003)]
        Sucesso = 3,

        [Description("Apos Comunicação - Balanças com falha")]
        [TraducaoTag(21004)]
        Falha = 4,

        [Description("Apos Comunicação - Todas as Balanças")]
        [TraducaoTag(21005)]
        TodasBalancas = 5,

        TodosCasos =6,
        TODOS,
        OcorrenciaSobrecarga,
        TodosCasosAlerta,
        ComunicacaoComBalancaSucesso,
        AposComunicaoBalangaFalha,
        AposComunicaoTodasBalancas,
        TOLERANCIA,
        /// <summary>
        /// SOBRECARGA (14) and SUCESSO (16) are distinct members from Sobrecarga (1) and Sucesso
        /// (3), because C# names are case-sensitive.
        /// </summary>
        SOBRECARGA,
        ERRO,
        SUCESSO,
        ERRO_SUCESSO,
        FalhaComunicacao,
        FalhaListaPrecos,
        FalhaAtualizacaoFirmware,
        FalhaPacotes,
        DefinicaoFaixaCapturaZero,
        Ruptura,
        ReexibicaoAvisos,
        Zerou,
        AposComunicacaoComSucesso,
        AposComunicacaoComFalha,
        AposTodasAsComunicacoes,
    }
}
