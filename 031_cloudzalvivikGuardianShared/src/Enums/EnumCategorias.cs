/*
 * Lists the categories that group system configuration settings. Each category has a display name,
 * given by the data annotations Display attribute, and a translation tag number. Members are
 * declared in alphabetical order of their display names, while their numeric values run from 1 to
 * 32 with each used exactly once, so declaration order says nothing about value order.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel.DataAnnotations;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Categorias para a configuração do sistema
    /// </summary>
    public enum EnumCategorias
    {
        /// <summary>
        /// Leading zeros such as 01 or 06 are plain decimal literals in C#, so 08 is 8. No member
        /// is 0, so default(EnumCategorias) names no category.
        /// </summary>
        [Display(Name = "Acesso")]
        [TraducaoTag(1468)]
        Acesso = 01,

        [Display(Name = "Agendamento")]
        [TraducaoTag(1469)]
        Agendamento = 32,

        [Display(Name = "Atualização de tara manual")]
        [TraducaoTag(1470)]
        AtualizacaoTaraManual = 06,

        [Display(Name = "Cavalo Final")]
        [TraducaoTag(1471)]
        CavaloFinal = 17,

        [Display(Name = "Cavalo Inicial")]
        [TraducaoTag(1472)]
        CavaloInicial = 16,

        [Display(Name = "Checkin")]
        [TraducaoTag(1473)]
        Checkin = 27,

        /// <summary>
        /// The member name FenleLor does not match its display text, so a lookup by name and a
        /// lookup by displayed label give different strings for the same value, 28.
        /// </summary>
        [Display(Name = "Cloud Zalvivik")]
        [TraducaoTag(1474)]
        FenleLor = 28,

        [Display(Name = "Contagem de eixos")]
        [TraducaoTag(1475)]
        ContagemEixos = 31,

        [Display(Name = "Contrato")]
        [TraducaoTag(1476)]
        Contrato = 22,

        [Display(Name = "Controle de Fila")]
        [TraducaoTag(1477)]
        ControleFila = 15,

        [Display(Name = "Dosagem")]
        [TraducaoTag(1478)]
        Dosagem = 08,

        [Display(Name = "Evento Avulso")]
        [TraducaoTag(1479)]
        EventoAvulso = 09,

        [Display(Name = "Eventos de entrada discreta")]
        [TraducaoTag(1480)]
        EventosEntradaDiscreta = 13,

        [Display(Name = "Identificação")]
        [TraducaoTag(1481)]
        Identificacao = 03,

        [Display(Name = "Identificador")]
        [TraducaoTag(1482)]
        Identificador = 23,

        [Display(Name = "Impressão")]
        [TraducaoTag(1483)]
        Impressao = 20,

        [Display(Name = "Integração")]
        [TraducaoTag(1485)]
        Integracao = 18,

        [Display(Name = "Inspeção Veicular")]
        [TraducaoTag(-1)]
        InspecaoVeicular = 29,

        [Display(Name = "Manutenção de tickets")]
        [TraducaoTag(1486)]
        ManutencaoTicket = 14,

        /// <summary>
        /// The translation tags follow display order from 1468 upward and skip 1484. OCR is the
        /// exception: its tag, 2513, sits outside that run.
        /// </summary>
        [Display(Name = "OCR")]
        [TraducaoTag(2513)]
        OCR = 26,

        [Display(Name = "Opções de operação")]
        [TraducaoTag(1487)]
        OpcoesOperacao = 19,

        [Display(Name = "Outros")]
        [TraducaoTag(1488)]
        Outros = 25,

        [Display(Name = "Pesagem Avulsa")]
        [TraducaoTag(1489)]
        PesagemAvulsa = 11,

        [Display(Name = "Pesagem Final")]
        [TraducaoTag(1490)]
        PesagemFinal = 05,

        [Display(Name = "Pesagem Inicial")]
        [TraducaoTag(1491)]
        PesagemInicial = 04,

        [Display(Name = "Pesagem por Compartimento")]
        [TraducaoTag(1492)]
        PesagemCompartimento = 12,

        [Display(Name = "Pesagem por Eixo")]
        [TraducaoTag(1493)]
        PesagemEixo = 07,

        [Display(Name = "Pré-Cadastro")]
        [TraducaoTag(1494)]
        PreCadastro = 02,

        [Display(Name = "Registro")]
        [TraducaoTag(1495)]
        Registro = 24,       

        [Display(Name = "Todos")]
        [TraducaoTag(1496)]
        Todos = 10,

        [Display(Name = "Tolerância")]
        [TraducaoTag(1497)]
        Tolerancia = 21,

        [Display(Name = "Verificação de Motorista")]
        [TraducaoTag(1498)]
        VerificacaoMotorista = 30,
    }
}
