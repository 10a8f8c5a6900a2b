/*
 * Lists the report types. Each member carries a TraducaoTag number and a Display name read through
 * DataAnnotations. Together the members cover every value from 1 to 29, although they are not
 * declared in numeric order.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel.DataAnnotations;

namespace cloud.zalvivik.Guardian.Shared.Enums;

/// <summary>
/// Zero matches no member, so default(EnumRelatorio) is not a valid report.
/// </summary>
public enum EnumRelatorio
{
	/// <summary>
	/// Up to value 13 each tag is 2656 plus the value, so 1 gives 2657 and 13 gives 2669. From 15
	/// to 29 each tag is also 2656 plus the value, so 15 gives 2671. This rule does not hold for
	/// every member, so read the tag from the attribute instead of computing it.
	/// </summary>
	[TraducaoTag(2657)]
	[Display(Name = "Relatório de Observações")]
	RelatorioObservacoes = 1,

	[TraducaoTag(2658)]
	[Display(Name = "Relatório de Dados da Pesagem")]
	RelatorioDadosPesagem = 2,

	[TraducaoTag(2659)]
	[Display(Name = "Consulta de Log de Auditoria")]
	ConsultaLogAuditoria = 3,

	[TraducaoTag(2660)]
	[Display(Name = "Tickets Pendentes de Pesagem Final")]
	TicketsPendentesPesagemFinal = 4,

	[TraducaoTag(2661)]
	[Display(Name = "Permanências")]
	Permanencias = 5,

	[TraducaoTag(2662)]
	[Display(Name = "Pesagens Iniciais de um Veículo")]
	PesagensIniciaisVeiculo = 6,

	[TraducaoTag(2663)]
	[Display(Name = "Pesagens Liberadas")]
	PesagensLiberadas = 7,

	[TraducaoTag(2664)]
	[Display(Name = "Visitantes")]
	Visitantes = 8,

	[TraducaoTag(2665)]
	[Display(Name = "Relatório Ticket por Placa")]
	RelatorioTicketPorPlaca = 9,

	[TraducaoTag(2666)]
	[Display(Name = "Histórico de Observações")]
	HistoricoObservacoes = 10,

	[TraducaoTag(2667)]
	[Display(Name = "Relatórios Cadastrados")]
	RelatoriosCadastrados = 11,

	[TraducaoTag(2668)]
	[Display(Name = "Veículos por Fila")]
	VeiculosPorFila = 12,

	[TraducaoTag(2669)]
	[Display(Name = "Movimento Dosagem")]
	MovimentoDosagem = 13,

	/// <summary>
	/// Value 14 is skipped here. It belongs to MovimentoPesagem2, which is declared at the end of
	/// the enum.
	/// </summary>
	[TraducaoTag(2671)]
	[Display(Name = "OCR por Placa e Período")]
	OCRPorPlacaEPeriodo = 15,

	[TraducaoTag(2672)]
	[Display(Name = "Movimentação de Mercadorias I")]
	MovimentacaoMercadoriasI = 16,

	[TraducaoTag(2673)]
	[Display(Name = "Movimentação de Mercadorias II")]
	MovimentacaoMercadoriasII = 17,

	[TraducaoTag(2674)]
	[Display(Name = "Movimentação de Mercadorias III")]
	MovimentacaoMercadoriasIII = 18,

	[TraducaoTag(2675)]
	[Display(Name = "Acompanhamento de Expedição")]
	AcompanhamentoExpedicao = 19,

	[TraducaoTag(2676)]
	[Display(Name = "Movimentação de Expedição")]
	MovimentacaoExpedicao = 20,

	[TraducaoTag(2677)] [Display(Name = "Acionamento Manual de Cancelas")]
	AcionamentoManualCancelas = 21,

	[TraducaoTag(2678)] [Display(Name = "Diferenças de Pesagem")]
	DiferencasPesagem = 22,

	[TraducaoTag(2679)] [Display(Name = "Movimento de Veículos Com Tara Cadastrada - RLT")]
	MovimentoVeiculosComTaraCadastradaRLT = 23,

	[TraducaoTag(2680)] [Display(Name = "Movimento De Pesagens I")]
	MovimentoDePesagens = 24,

	[TraducaoTag(2681)] [Display(Name = "Movimento De Pesagens II")]
	MovimentoDePesagensII = 25,

	[TraducaoTag(2682)] [Display(Name = "Total Pesado por Período")]
	TotalPesadoPorPeriodo = 26,

	[TraducaoTag(2683)] [Display(Name = "Relatório de Movimento de Pesagem")]
	RelatorioMovimentoPesagem = 27,

	[TraducaoTag(2684)]
	[Display(Name = "Relatório de integração")]
	RelatorioIntegracao = 28,

	[TraducaoTag(2685)]
	[Display(Name = "Histórico de passagem sem registro de pesagem em ticket")]
	HistoricoPassagemSemRegistroPesagemTicket =29,
	/// <summary>
	/// This member is declared last but is numbered 14, which fills the gap between 13 and 15. Its
	/// tag 2686 follows on from 2685 and is not derived from its value.
	/// </summary>
	[TraducaoTag(2686)]
	[Display(Name = "Movimento de Pesagem 2")]
	MovimentoPesagem2 = 14
}
