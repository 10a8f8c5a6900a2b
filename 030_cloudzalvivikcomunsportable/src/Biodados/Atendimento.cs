using System;
using System.Collections.Generic;
using cloud.zalvivik.comuns.portable.Biodados.Exame;
using cloud.zalvivik.comuns.portable.Biodados.Prontuario;

namespace cloud.zalvivik.comuns.portable.Biodados.Analise
{
    /// <summary>
    /// Atendimento de um cidadão (MetodosShared.AtendimentoNulo).
    /// </summary>
    public class Atendimento
    {
        public int Id { get; set; }
        public string CondicaoAvaliada { get; set; }
        public string CondutasOrientacoes { get; set; }
        public string DescConsultaRetorno { get; set; }
        public string Desfecho { get; set; }
        public DateTimeOffset DataHoraFechamento { get; set; }
        public List<Estabelecimento> Estabelecimento { get; set; }
        public List<Profissionais> Profissionais { get; set; }
        public DateTime ChegadaCidadao { get; set; }
        public List<RelatorioExame> ProntuariosExames { get; set; }
        public List<ExameFisico> ExamesFisicos { get; set; }
        public decimal MotivoAtendimento { get; set; }
        public string NomeInformante { get; set; }
        public string NumeroAtendimento { get; set; }
        public DateTimeOffset SinaisVitaisDataHoraAfericao { get; set; }
        public int TipoChegada { get; set; }
        public int TipoIdentificacaoInformante { get; set; }
    }
}
