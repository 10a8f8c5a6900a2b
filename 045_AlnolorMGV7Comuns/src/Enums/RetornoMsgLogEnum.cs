/*
 * Maps process events to code texts held in Description; members 0 to 16 are numbered in order,
 * and their codes are not consecutive. Reading the Description gives the code, so FimProcesso (1)
 * yields A99999.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum RetornoMsgLogEnum : int
    {
        [Description("A00000")]
        InicioProcesso = 0,

        [Description("A99999")]
        FimProcesso = 1,

        [Description("A00022")]
        ExistemCamposInconsistentesArqItens = 2,

        [Description("A00027")]
        CargaParcial = 3,

        [Description("A00028")]
        BalancaNaoComportaDados = 4,

        [Description("A00035")]
        ExistemCamposInconsistentesArqMsgm = 5,

        [Description("A00036")]
        ExistemCamposInconsistentesArqTeclado = 6,

        [Description("A00037")]
        ExistemCamposInconsistentesArqInfExtra = 7,

        [Description("A00038")]
        ExistemCamposInconsistentesArqInfNutricional = 8,

        [Description("A00039")]
        ExistemCamposInconsistentesArqFornecedores = 9,

        [Description("A00040")]
        ExistemCamposInconsistentesArqTaras = 10,

        [Description("A00041")]
        Reservado = 11,

        [Description("A00042")]
        ExistemCamposInconsistesArqGlaciamento = 12,

        [Description("A00050")]
        ExecutandoProcesso = 13,

        /// <summary>
        /// This is the only code in the list that starts with E rather than A.
        /// </summary>
        [Description("E00083")]
        BalancaComProblemasOuNaoConectada = 14,

        [Description("A00084")]
        BalancaNaoConcluida = 15,

        [Description("A00085")]
        OcorreuAbend = 16,
        /// <summary>
        /// Members from here have no Description and count on from 16: Normal is 17, Sucesso is 19,
        /// Erro is 22 and InicioProcessoRetirada is 43.
        /// </summary>
        Normal,
        Finalizado,
        Sucesso,
        ACK,
        Geracao,
        Erro,
        SemRetorno,
        Importacao,
        Confirmado,
        Retorno,
        importado,
        RetornoComandoFinalizado,
        importando,
        RetornoComandoIniciando,
        Iniciado,
        TerminoProcessoRetirada,
        PROCESSADO,
        Confirmou,
        MSAutomaticaImportanteP10,
        OK,
        TratadoSucesso,
        C01_RetornoOK,
        /// <summary>
        /// SUCESSO is 39 and RETORNO_SUCESSO is 42, each a separate value from Sucesso's 19.
        /// </summary>
        SUCESSO,
        Comando,
        Nenhum,
        RETORNO_SUCESSO,
        InicioProcessoRetirada,
    }

}
