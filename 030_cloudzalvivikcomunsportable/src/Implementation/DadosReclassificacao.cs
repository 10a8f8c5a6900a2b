/*
 * Auto-properties derived from ConteudoFeedbackBase. The members pbt and cmt are strings, so no
 * numeric check applies to them.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class DadosReclassificacao : ConteudoFeedbackBase
    {
        public long sequencialPesagem { get; set; }
        public string placa { get; set; }
        public string tipoVeiculo { get; set; }
        public string pbt { get; set; }
        public string cmt { get; set; }
        public int statusAnalise { get; set; }
        public string idAgente { get; set; }
        /// <summary>
        /// Never initialized here, so it is null until assigned. Check for null before iterating.
        /// </summary>
        public List<DadosReclassificacaoGrupoEixos> GrupoEixos { get; set; }
    }
}
