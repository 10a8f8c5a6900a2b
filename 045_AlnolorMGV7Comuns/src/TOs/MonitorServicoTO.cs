/*
 * Records, for a service on a station, its situation, the task it is on and the time of the last
 * update, and DescricaoTO returns the service name.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class MonitorServicoTO : AbstractTO
    {        
        public DateTime DataUltimaAtualizacao { get; set; }

        public  string Estacao { get; set; }

        public  string NomeServico { get; set; }

        public EnumSituacaoServicoWindows SituacaoServico { get; set; }

        public EnumTarefaServico Tarefa { get; set; }

        public override string DescricaoTO
        {
            get { return this.NomeServico; }
        }
    }
}
