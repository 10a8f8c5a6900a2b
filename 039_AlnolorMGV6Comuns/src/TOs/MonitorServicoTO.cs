/*
 * Records the last reported situation and task of a Windows service on a station, with the time of
 * that report. DescricaoTO gives the service name.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade MonitorServicoTO
    /// </summary>
    public class MonitorServicoTO : AbstractTO
    {
        public DateTime DataUltimaAtualizacao { get; set; }

        public String Estacao { get; set; }

        public String NomeServico { get; set; }

        public EnumSituacaoServicoWindows SituacaoServico { get; set; }

        public EnumTarefaServico Tarefa { get; set; }

        public override string DescricaoTO
        {
            get { return NomeServico; }
        }
    }
}
