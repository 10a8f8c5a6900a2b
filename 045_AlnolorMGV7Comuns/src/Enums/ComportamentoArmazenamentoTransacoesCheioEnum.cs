/*
 * Numbers five behaviours for a full transaction store, 0 to 4; only the first two carry
 * Description and TraducaoTag, and the first is the zero-initialized value.
 */
using Alnolor.Componentes.Atributos;
using System.ComponentModel;

#nullable disable
namespace Alnolor.MGV7.Comuns.Enums;

public enum ComportamentoArmazenamentoTransacoesCheioEnum
{
    [Description("Descartar transações mais antigas e continuarXX")]
    [TraducaoTag(2002836)]
    DescartarTransacoesMaisAntigasEContinuar,
    [Description("Parar operaçãoXX")]
    [TraducaoTag(2002837)]
    PararOperacao,
        SolicitarAprovacaoDados,
        SALVAR_NOVA_E_APAGAR_MAIS_ANTIGA,
        ApagarTodasTransacoes,
    }
