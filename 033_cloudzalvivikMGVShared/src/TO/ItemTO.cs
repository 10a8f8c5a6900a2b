using System;
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Item (PLU) as the integration files and the cloud carry it.
    /// </summary>
    public class ItemTO : AbstractTO
    {
        public decimal Preco { get; set; }
        public decimal PrecoPromocional { get; set; }
        public EnumTipoVenda TipoVenda { get; set; }
        public int CodDepartamento { get; set; }
        public string Descricao { get; set; }
        public bool AtivaImprDataEmbalagem { get; set; }
        public bool AtivaImprDataValidade { get; set; }
        public bool Ativo { get; set; }
        public int DiasValidade { get; set; }
        public string Lote { get; set; }
        public string CodEAN { get; set; }
        public string CodEspecial { get; set; }
        public string IndicadorUso { get; set; }
        public int? CodInfoExtra { get; set; }
        public int? CodImagem { get; set; }
        public int? CodTara { get; set; }
        public int? CodFornecedor { get; set; }
        public int? CodSom { get; set; }
        public int? CodFracionador { get; set; }
        public int? CodConservacao { get; set; }
        public int? CodGlaciamento { get; set; }
        public int? CodCampoExtra1 { get; set; }
        public int? CodCampoExtra2 { get; set; }
        public int? CodCampoExtra3 { get; set; }
        public int? CodCampoExtra4 { get; set; }
        public int? CodInfoNutricional { get; set; }
        public int? CodMidia { get; set; }
        public int CodImagemCabecalho { get; set; }
        public int CodImagemRodape { get; set; }
        public int CodEtiqueta { get; set; }
        public EnumImpressaoBalancas OpcaoImpressaoCabecalho { get; set; }
        public EnumImpressaoBalancas OpcaoImpressaoRodape { get; set; }
        public bool SolicitaFornecedorNaBalanca { get; set; }
        public bool SolicitaTaraOpereracao { get; set; }
        public decimal? PercentualGlaciamento { get; set; }
        public string DescricaoExtra { get; set; }
        public string InformacaoExtraDescricao { get; set; }
        public string Descritivo1aLinha { get; set; }
        public string Descritivo2aLinha { get; set; }
        public string Descritivo3aLinha { get; set; }
        public string Descritivo4aLinha { get; set; }
        public List<DeptosItemTO> ListaDeptosAssociados { get; set; } = new List<DeptosItemTO>();
        public List<FornecedorItemTO> ListaFornecedoressAssociados { get; set; } = new List<FornecedorItemTO>();
        public List<BalancaItemDesativadoTO> ListaBalancaItemDesativado { get; set; }

        /// <summary>
        /// Lot as written to the scale files: trimmed and zero-padded to 12 digits.
        /// </summary>
        public static string FormataLote(string lote)
        {
            return lote.Trim().PadLeft(12, '0');
        }
    }
}
