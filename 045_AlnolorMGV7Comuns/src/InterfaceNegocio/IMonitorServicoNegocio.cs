/*
 * Declares the business contract for MonitorServicoTO records, each addressed by a pair of
 * EnumServicosWindows and EnumTarefaServico values. On top of the shared data-access interfaces it
 * offers per-pair lookups, monitoring calls for one or all services, listing and clean-up of
 * service states, and a read-only cached contingency configuration.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IMonitorServicoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        MonitorServicoTO Entidade { get; set; }

        IConfiguracaoContingencia ConfiguracaoContingenciaCached { get; }
        #endregion

        #region Metodos

        DateTime ObtemDataUltimaAtualizacaoServico(EnumServicosWindows servico, EnumTarefaServico tarefa);

        /// <summary>
        /// Fornece um service TO do serviço requisitado.
        /// </summary>
        /// <param name="servico">Servico Desejado</param>
        /// <param name="tarefa">Tarefa Requisitada</param>
        MonitorServicoTO ConsultaServico(EnumServicosWindows servico, EnumTarefaServico tarefa);
        /// <summary>
        /// The flag is passed by reference, so the caller's own variable is shared with the
        /// implementation for the length of the call.
        /// </summary>
        void MonitoraTodosOsServicos(ref bool emExecucao);

        void MonitoraServico(EnumServicosWindows servico, EnumTarefaServico tarefa, ref bool emExecucao);

        IEnumerable<ERetornoServico> ObtemTodosServicos();

        void ExcluiTodosStatusServicosDesconhecidos();

        #endregion
    }
}
