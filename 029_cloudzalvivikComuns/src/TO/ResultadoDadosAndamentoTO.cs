/*
 * Holds one progress step for coupons in receipts: its order, its step and flow ids, the operator
 * and when the step was created.
 */
using System;

namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Objeto que traz os dados de andamento dos cupons em comprovantes. 
    /// </summary>
    public class ResultadoDadosAndamentoTO
    {
        public long Id { get; set; }

        public int Ordem { get; set; }

        public long IdEtapa { get; set; }

        public long IdFluxo { get; set; }

        public string Operador { get; set; }

        /// <summary>
        /// Nullable, so a missing time stays null; the text fields below are plain strings and
        /// nothing here computes them.
        /// </summary>
        public DateTime? DataCriacao { get; set; }

        public string DataFormatada { get; set; }

        public string TempoEntrePostos { get; set; }

        public string TempoDecorrido { get; set; }

        public string ResultadoTexto { get; set; }

        public string DescricaoEtapa { get; set; }
    }
}
